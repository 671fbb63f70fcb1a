/*
 * Builds the add-in's ribbon. The tab name comes from component or package parameters. One
 * drop-down button holds command entries, and each entry is keyed by its command type's full name.
 * When started from Revit, a version check decides the main button's bitmap, whether an update
 * command is added, and CommandUpdate's URL. MenuCreator then creates the tab and panel, and the
 * created push buttons are revisited to set tooltips and contextual help.
 */
using System;
using System.Reflection;
using Autodesk.Revit.UI;

using ObveVex.Revit.MenuBuilder;
using ObveVex.Utilities.WebUtils;
using ObveVex.Utilities.AppDomainUtils;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Revit.Excel2R.Properties;
using Ac.Mui;
using Ac.AppApi.Models.Menu;
using Ac.AppApi.Controllers.Interfaces;
using ObveVex.Revit.Extentions.AppVerCheckUtils;
using VersionCheck = ObveVex.Revit.Extentions.AppVerCheckUtils.VersionCheck;


namespace ObveVex.Revit.Excel2R.Menu
{
    class CreateMenu
    {

        /// <summary>
        /// StartUp sets this to true before calling Create; while false, no version check runs and
        /// no update button appears.
        /// </summary>
        static public bool InitializedFromRevitStartUp = false;
        private static bool _appStoreInstall = false;
        /// <summary>
        /// Internal so DocableAppLauncher reads the same switch; it decides whether the tooltip
        /// on/off commands appear in either menu.
        /// </summary>
        internal static bool _toolTipOn = true;

        public static void Create(UIControlledApplication application)
        {

            // A blank or whitespace component value falls back to the package's "RibbonTabName".
            string ribbonTabName = !string.IsNullOrWhiteSpace(CurrentComponent.Component.Parameters.GetValue("RibbonTabName")) ? CurrentComponent.Component.Parameters.GetValue("RibbonTabName") : CurrentPackage.Package.Parameters.GetValue("RibbonTabName");
            CreateMenu.CreateRibbon(application, ribbonTabName, CurrentComponent.Component.Definition.Id, CurrentComponent.Component.DisplayName);
        }

        public static void CreateRibbon(UIControlledApplication application, string ribbonTabName, string panelId, string panelName)
        {
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            var myAssembly = Assembly.GetExecutingAssembly().Location;
            Panel panel = null;


            panel = new Panel(panelId, panelName);


            // One help object, built from CommandEHelp's URL, is attached to the main button and
            // to every push button after creation.
            ContextualHelp contextHelp = new ContextualHelp(ContextualHelpType.Url, CommandEHelp.GetHelpURL());

            DropDownButton addinMenu = new DropDownButton(panelId, panelName);

            addinMenu.LargeImage = Resources.E2R;

            bool showUpdateButton = false;
            if (InitializedFromRevitStartUp)
            {
                string updateUrl = "";
                string appShortName = "";

                // If reading the parameter throws, the short name stays empty and the version
                // check still runs with it.
                try
                {
                    appShortName = CurrentComponent.Component.Parameters.GetValue("AppShortName");
                }
                catch { }

                // updateUrl is filled through ref and then copied into CommandUpdate.UpdateUrl
                // even when no update is required, replacing its default.
                showUpdateButton = ObveVex.Revit.Extentions.AppVerCheckUtils.VersionCheck.IsUpdateRequiredForCurrentBuild(appShortName, ref updateUrl, panelId, CurrentPackage.Package.VersionMinor, CurrentPackage.Package.Definition.VersionMajor, CurrentPackage.Package.VersionBuild);
                CommandUpdate.UpdateUrl = updateUrl;

            }
            // The main button's bitmap differs depending on whether an update was found.
            CurrentComponent.SetBitmapForMainButton(addinMenu, showUpdateButton);
            panel.Items.Add(addinMenu);




            // The first argument, the type's full name, is what the loop below compares against
            // pushButton.Name.
            addinMenu.Items.Add(new Command(typeof(CommandExcel2R).FullName,
            Localization.GetString("commandExcel2Revit"),
            myAssembly,
            typeof(CommandExcel2R).FullName,
            Resources.create_tables));
            addinMenu.Items.Add(new Separator());

            addinMenu.Items.Add(new Command(typeof(CommandExcel2RUpdate).FullName,
            Localization.GetString("commandExcel2RevitUpdate"),
            myAssembly,
            typeof(CommandExcel2RUpdate).FullName,
            Resources.manage_tables));

            addinMenu.Items.Add(new Separator());




            // When the switch is off, both tooltip commands and their trailing separator are
            // skipped together.
            if (_toolTipOn)
            {
                addinMenu.Items.Add(new Command(typeof(CommandToolTipOn).FullName,
                Localization.GetString("commandToolTipOn"),
                myAssembly,
                typeof(CommandToolTipOn).FullName,
                Resources.tooltips_on
                ));

                addinMenu.Items.Add(new Command(typeof(CommandToolTipOff).FullName,
                Localization.GetString("commandToolTipOff"),
                myAssembly,
                typeof(CommandToolTipOff).FullName,
                Resources.tooltips_off
                ));

                addinMenu.Items.Add(new Separator());
            }



            addinMenu.Items.Add(new Command(typeof(CommandEHelp).FullName,
            Localization.GetString("commandEHelp"),
            myAssembly,
            typeof(CommandEHelp).FullName,
            Resources.help));

            addinMenu.Items.Add(new Command(typeof(CommandAbout).FullName,
               Localization.GetString("commandAboutUs"),
               myAssembly,
               typeof(CommandAbout).FullName,
            Resources.tooltips_on));


            // The update entry's label comes from VersionCheck using the package's component count
            // and display name.
            if (showUpdateButton)
            {
                addinMenu.Items.Add(new Command(typeof(CommandUpdate).FullName,
                     VersionCheck.GetUpdateFunctionName(CurrentPackage.Package.Components.Count, CurrentPackage.Package.DisplayName),
                    myAssembly,
                     typeof(CommandUpdate).FullName,
                    Resources.RecommendedUpdate));
            }


            //create the ribbon tab and panel
            MenuCreator.Create(application, panel, ribbonTabName);



            //add contextual help to the main button and to every command button
            addinMenu.CreatedButton.SetContextualHelp(contextHelp);

            // Items are only available after MenuCreator.Create has built the real Revit button,
            // so this loop must stay after that call.
            foreach (PushButton pushButton in addinMenu.CreatedButton.GetItems())
            {
                if (pushButton.Name == typeof(CommandToolTipOn).FullName)
                {
                    pushButton.ToolTip = Localization.GetString("tooltipTTOn"); //overwriting the tooltip from the constructor
                }
                if (pushButton.Name == typeof(CommandExcel2R).FullName)
                {
                    pushButton.ToolTip = Localization.GetString("tooltipCreateTables"); //overwriting the tooltip from the constructor
                }

                pushButton.SetContextualHelp(contextHelp);
            }

        }

    }
}
