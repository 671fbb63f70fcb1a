using System;
using System.IO;
using System.Linq;
using Ac.Products;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.Revit.Excel2R.Applications;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Revit.Excel2R.Menu;
using ObveVex.Utilities.AppDomainUtils;
using Xunit;

namespace ObveVex.Tests.AddIn
{
    [Collection(AddInState.Name)]
    public class StartUpTests
    {
        private static readonly string AddInFolder = Path.GetDirectoryName(typeof(StartUp).Assembly.Location);

        private static readonly string[] Buttons =
        {
            "Create tables -> " + typeof(CommandExcel2R).FullName,
            "Manage tables -> " + typeof(CommandExcel2RUpdate).FullName,
            "ToolTip On -> " + typeof(CommandToolTipOn).FullName,
            "ToolTip Off -> " + typeof(CommandToolTipOff).FullName,
            "Help -> " + typeof(CommandEHelp).FullName,
            "About -> " + typeof(CommandAbout).FullName
        };

        [Fact]
        public void StartUpBuildsTheRibbonOfTheCommands()
        {
            var dropDown = StartUpDropDown();

            Assert.Equal(Buttons, dropDown.GetItems().Select(b => b.ItemText + " -> " + b.ClassName));
            Assert.Equal(new[] { 1, 2, 4 }, dropDown.SeparatorPositions);
            Assert.All(dropDown.GetItems(), b => Assert.Equal(typeof(StartUp).Assembly.Location, b.AssemblyName));
        }

        [Fact]
        public void NewerBuildInTheUpdateFeedAddsTheUpdateButtonLast()
        {
            var feed = Path.Combine(AddInFolder, "UpdateFeed.xml");
            File.WriteAllText(feed, $"<Updates><App Id=\"{AddInState.ComponentId}\" Version=\"1.0.1\" Url=\"https://example.test/e2r\" /></Updates>");
            PulldownButton dropDown;
            try
            {
                dropDown = StartUpDropDown();
            }
            finally
            {
                File.Delete(feed);
            }

            Assert.Equal(Buttons.Concat(new[] { "Update available -> " + typeof(CommandUpdate).FullName }),
                dropDown.GetItems().Select(b => b.ItemText + " -> " + b.ClassName));
            Assert.Equal("https://example.test/e2r", CommandUpdate.UpdateUrl);
            // The component's own UpdateUrl comes before the feed's.
            Assert.Equal(Component().Parameters.GetValue("UpdateUrl"), CommandUpdate.GetUpdateURL());
        }

        [Fact]
        public void WithoutThePackageDefinitionStartUpFailsWithItsMessagesAndMakesNoRibbon()
        {
            // CurrentPackage reads the definition once per AppDomain: start in one whose folder lacks it.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (var file in Directory.GetFiles(AddInFolder, "*.dll"))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }

            var domain = AppDomain.CreateDomain("No package", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                var start = (StartWithoutPackage)domain.CreateInstanceAndUnwrap(
                    typeof(StartWithoutPackage).Assembly.FullName, typeof(StartWithoutPackage).FullName);

                Assert.Equal(new[] { "Failed", "0 tabs", "2 messages" }, start.Run());
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void DocableMenuGroupsTheCommands()
        {
            var menu = new DocableAppLauncher().CreateDocableAplicationMenus(new UIApplication(new Document()));

            Assert.Equal(new[] { "Create/Modify", "Settings", "Help" }, menu.MenuGroups.Select(g => g.Definition.Text));
            Assert.Equal(new[] { Buttons.Take(2), Buttons.Skip(2).Take(2), Buttons.Skip(4) },
                menu.MenuGroups.Select(g => g.MenuItems.Select(i => i.Text + " -> " + i.ClassName)));
            Assert.All(menu.MenuGroups.SelectMany(g => g.MenuItems), i => Assert.Equal(typeof(StartUp).Assembly.Location, i.AssemblyPath));
        }

        [Fact]
        public void HelpOpensTheAddressSetForTheRunningComponentElseTheComponentsHelpUrl()
        {
            ConfigAppDomain.InitAppDomain("en", "ObveVex", "Excel2R", "https://help.example/configured");

            ConfigAppDomain.SetComponentName("Other");
            Assert.Equal(Component().Parameters.GetValue("EHelpUrl"), CommandEHelp.GetHelpURL());
            ConfigAppDomain.SetComponentName(Component().Definition.Name);
            Assert.Equal("https://help.example/configured", CommandEHelp.GetHelpURL());
        }

        private static PulldownButton StartUpDropDown()
        {
            var application = new UIControlledApplication();
            Assert.Equal(Result.Succeeded, new StartUp().OnStartup(application));

            Assert.Equal(new[] { "ObveVex" }, application.RibbonTabs);
            var panel = Assert.Single(application.GetRibbonPanels("ObveVex"));
            Assert.Equal("Excel2R", panel.Name);
            var dropDown = Assert.IsType<PulldownButton>(Assert.Single(panel.GetItems()));
            Assert.Equal("Excel2R", dropDown.ItemText);
            return dropDown;
        }

        private static Component Component()
        {
            return Package.Load().Components.GetComponent(AddInState.ComponentId);
        }

        /// <summary>Starts the add-in in the AppDomain it is made in, closing the messages it shows.</summary>
        public class StartWithoutPackage : MarshalByRefObject
        {
            public string[] Run()
            {
                var application = new UIControlledApplication();
                var result = Result.Succeeded;
                var messages = ModalForms.CloseWhileRunning(() => result = new StartUp().OnStartup(application));
                return new[] { result.ToString(), $"{application.RibbonTabs.Count} tabs", $"{messages.Count} messages" };
            }
        }
    }
}
