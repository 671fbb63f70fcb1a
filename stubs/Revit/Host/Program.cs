// Stand-in for the Revit host: reads an add-in manifest (.addin), starts the add-in's application with a
// stand-in UIControlledApplication, prints the ribbon it made and presses a button named on the command line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RevitHost
{
    public static class Program
    {
        /// <summary>
        /// Usage: RevitHost.exe path/to/AddIn.addin ["button text"]. Exit code 1 when the start-up
        /// fails or the button is missing.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: RevitHost.exe <manifest.addin> [\"button text\"]");
                return 2;
            }

            var manifest = Path.GetFullPath(args[0]);
            var addIn = XDocument.Load(manifest).Root.Elements("AddIn")
                .First(e => (string)e.Attribute("Type") == "Application");
            var assemblyPath = Path.Combine(Path.GetDirectoryName(manifest), (string)addIn.Element("Assembly"));
            var className = (string)addIn.Element("FullClassName");
            Console.WriteLine($"Add-in: {(string)addIn.Element("Name")} ({className}, vendor {(string)addIn.Element("VendorId")})");

            var application = (IExternalApplication)Activator.CreateInstance(Assembly.LoadFrom(assemblyPath).GetType(className, true));
            var uiApplication = new UIControlledApplication();
            var started = application.OnStartup(uiApplication);
            Console.WriteLine($"OnStartup: {started}");
            PrintRibbon(uiApplication);

            var exitCode = started != Result.Succeeded ? 1 : args.Length > 1 ? Press(uiApplication, args[1]) : 0;
            application.OnShutdown(uiApplication);
            return exitCode;
        }

        private static void PrintRibbon(UIControlledApplication application)
        {
            foreach (var tab in application.RibbonTabs)
            {
                Console.WriteLine($"Tab: {tab}");
                foreach (var panel in application.GetRibbonPanels(tab))
                {
                    Console.WriteLine($"  Panel: {panel.Name}");
                    foreach (var item in panel.GetItems())
                    {
                        Console.WriteLine($"    {item.GetType().Name}: {item.ItemText}");
                        if (item is PulldownButton pulldown)
                        {
                            PrintButtons(pulldown);
                        }
                    }
                }
            }
        }

        private static void PrintButtons(PulldownButton pulldown)
        {
            var buttons = pulldown.GetItems();
            for (var i = 0; i <= buttons.Count; i++)
            {
                var separators = pulldown.SeparatorPositions.Count(p => p == i);
                for (var s = 0; s < separators; s++)
                {
                    Console.WriteLine("      ----");
                }

                if (i < buttons.Count)
                {
                    Console.WriteLine($"      {buttons[i].ItemText} -> {buttons[i].ClassName}");
                }
            }
        }

        private static int Press(UIControlledApplication application, string text)
        {
            var button = application.RibbonTabs
                .SelectMany(application.GetRibbonPanels)
                .SelectMany(p => p.GetItems())
                .SelectMany(i => i is PulldownButton p ? p.GetItems().Cast<RibbonItem>() : new[] { i })
                .OfType<PushButton>()
                .FirstOrDefault(b => b.ItemText == text);
            if (button == null)
            {
                Console.Error.WriteLine($"No button \"{text}\" on the ribbon.");
                return 1;
            }

            var command = (IExternalCommand)Activator.CreateInstance(
                Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName, true));
            var message = "";
            var result = command.Execute(new ExternalCommandData(new UIApplication(new Document())), ref message, new ElementSet());
            Console.WriteLine($"Pressed {text}: {result}{(string.IsNullOrEmpty(message) ? "" : " (" + message + ")")}");
            return 0;
        }
    }
}
