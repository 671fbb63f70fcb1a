using System;
using System.IO;
using Ac.Mui;
using Ac.Mui.Utils;
using Ac.Products;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Utilities.AppDomainUtils;
using Xunit;

namespace ObveVex.Tests.AddIn
{
    [Collection(AddInState.Name)]
    public class CoreTests
    {
        [Theory]
        [InlineData(nameof(CommandExcel2R))]
        [InlineData(nameof(CommandExcel2RUpdate))]
        [InlineData(nameof(CommandToolTipOn))]
        [InlineData(nameof(CommandToolTipOff))]
        public void RibbonCommandWithoutALicenceIsCancelledBeforeItsSetUp(string commandName)
        {
            ConfigAppDomain.InitAppDomain("en", "ObveVex", "Excel2R", "", "Not started");
            var command = (IExternalCommand)Activator.CreateInstance(
                typeof(CommandAbout).Assembly.GetType("ObveVex.Revit.Excel2R.Commands." + commandName, true));
            var result = Result.Failed;

            var shown = ModalForms.CloseWhileRunning(() =>
            {
                var message = "";
                result = command.Execute(new ExternalCommandData(new UIApplication(new Document())), ref message, new ElementSet());
            });

            Assert.Equal(Result.Cancelled, result);
            Assert.Empty(shown);
            // The protected start would have set the component's display name.
            Assert.Equal("Not started", ConfigAppDomain.GetComponentDisplayName());
        }

        [Fact]
        public void BehindTheLicenceTheSetUpRunsBeforeTheCommandsOwnStart()
        {
            ConfigAppDomain.InitAppDomain("fr", "ObveVex", "Excel2R", "", "Not started");
            Localization.Language = "en";
            try
            {
                // Hiding the tooltip (the command's own Start) succeeds only after the set-up.
                var result = new CommandToolTipOff().Start(new UIApplication(new Document()), null, checkForLicence: false);

                var component = Package.Load().Components.GetComponent(AddInState.ComponentId);
                Assert.Equal(Result.Succeeded, result);
                Assert.Equal("fr", Localization.Language);
                Assert.Equal(component.DisplayName, ConfigAppDomain.GetComponentDisplayName());
                Assert.Equal(component.Parameters.GetValue("EHelpUrl"), ConfigAppDomain.GetHelpAdress(component));
            }
            finally
            {
                ConfigAppDomain.InitAppDomain("en", "ObveVex", "Excel2R", "");
                Culture.ResetCurrentCultureToOriginal();
            }
        }

        [Fact]
        public void SetUpThatCannotMakeTheWorkFolderFailsTheCommandBeforeItsStart()
        {
            var workFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "ObveVex", "Excel2R");
            var aside = workFolder + "." + Guid.NewGuid().ToString("N");
            if (Directory.Exists(workFolder))
            {
                Directory.Move(workFolder, aside);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(workFolder));
            File.WriteAllText(workFolder, "");
            try
            {
                Assert.Equal(Result.Failed, new CommandToolTipOff().Start(new UIApplication(new Document()), null, checkForLicence: false));
            }
            finally
            {
                File.Delete(workFolder);
                if (Directory.Exists(aside))
                {
                    Directory.Move(aside, workFolder);
                }
            }
        }

        [Fact]
        public void AboutShowsTheProductNameVersionComponentAndAboutText()
        {
            var result = Result.Failed;
            var shown = ModalForms.CloseWhileRunning(() =>
            {
                var message = "";
                result = new CommandAbout().Execute(new ExternalCommandData(new UIApplication(new Document())), ref message, new ElementSet());
            });

            Assert.Equal(Result.Succeeded, result);
            var texts = Assert.Single(shown);
            Assert.Contains("ObveVex Excel2R", texts);
            Assert.Contains("Version 1.0.0", texts);
            Assert.Contains("Component ID: " + AddInState.ComponentId, texts);
            Assert.Contains(texts, t => t.StartsWith("Excel2R draws Excel sheets into Revit drafting views"));
        }
    }
}
