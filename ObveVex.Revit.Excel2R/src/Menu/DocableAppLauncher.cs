/*
 * Builds the grouped menu used in dockable window mode, as an alternative to the ribbon. It uses
 * the same command types and localized names as CreateMenu. Groups are added in order:
 * Create/Modify, an optional Settings group, and Help. The Settings group appears only when
 * CreateMenu._toolTipOn is true, so this menu and the ribbon show or hide the tooltip commands
 * together.
 */
using System.Reflection;
using Ac.AppApi.Controllers.Interfaces;
using ObveVex.Revit.Excel2R.Commands;
using Ac.AppApi.Models.Menu;
using ObveVex.Revit.Excel2R.Properties;
using ObveVex.Utilities.AppDomainUtils;
using Autodesk.Revit.UI;

namespace ObveVex.Revit.Excel2R.Menu
{
	/// <summary>
	/// Implements IDocableMenuCreator; its single method builds a fresh DocableMenu on each call.
	/// </summary>
	public class DocableAppLauncher : IDocableMenuCreator
	{
        /// <summary>
        /// Creates the menu for the panel in Dockable Window mode.
        /// </summary>
        /// <param name="uiApp">UI Application to be used for the menu creation.</param>
        /// <returns>The menu for the panel in Dockable Window mode.</returns>
	    public DocableMenu CreateDocableAplicationMenus(UIApplication uiApp)
	    {
            // The language is set here as well, so labels are localized even if this runs without
            // StartUp having set it.
            Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

	        // Every item points at this assembly's file and a command type's full name, matching
	        // the ribbon entries.
	        var myAssembly = Assembly.GetExecutingAssembly().Location;
            var menu = new DocableMenu();


            // Both create/modify entries and both settings entries use the same E2R_16x16 icon;
            // only the help group has distinct icons.
            var createTables = new DockableMenuItem(
                typeof(CommandExcel2R).FullName,
                       Ac.Mui.Localization.GetString("commandExcel2Revit"),
                       myAssembly,
                       typeof(CommandExcel2R).FullName,
                       Resources .E2R_16x16);
            var manageButton = new DockableMenuItem(
                             typeof(CommandExcel2RUpdate).FullName,
                             Ac.Mui.Localization.GetString("commandExcel2RevitUpdate"),
                             myAssembly,
                             typeof(CommandExcel2RUpdate).FullName,
                             Resources .E2R_16x16);
	        var createGroup = new DocableMenuGroup();
            // Group labels pass an English text next to the localization key.
            createGroup.Definition.Text = Ac.Mui.Localization.GetString("labelCreateModify", "Create/Modify");
            createGroup.MenuItems.Add(createTables);
	        createGroup.MenuItems.Add(manageButton);
            menu.MenuGroups.Add(createGroup);
            
            // Reads the same static switch as the ribbon.
            if (CreateMenu._toolTipOn)
            {
                var settingsOnButton = new DockableMenuItem(typeof(CommandToolTipOn).FullName,
                    Ac.Mui.Localization.GetString("commandToolTipOn"),
                    myAssembly,
                    typeof(CommandToolTipOn).FullName,
                    Resources. E2R_16x16);

                var settingsOffButton = new DockableMenuItem(typeof(CommandToolTipOff).FullName,
                     Ac.Mui.Localization.GetString("commandToolTipOff"),
                     myAssembly,
                     typeof(CommandToolTipOff).FullName,
                     Resources .E2R_16x16);
                var settingsGroup = new DocableMenuGroup();
                settingsGroup.Definition.Text = Ac.Mui.Localization.GetString("labelSettings", "Settings");
                settingsGroup.MenuItems.Add(settingsOnButton );
	            settingsGroup.MenuItems.Add(settingsOffButton);
                menu.MenuGroups.Add(settingsGroup);
            }

             // The help group is always added last, after the optional settings group.
             var helpButton = new DockableMenuItem(typeof(CommandEHelp).FullName,
                    Ac.Mui.Localization.GetString("commandEHelp"),
                    myAssembly,
                    typeof(CommandEHelp).FullName,
                    Resources.icon_16x16_help);

                var aboutUsButton = new DockableMenuItem(typeof(CommandAbout).FullName,
                    Ac.Mui.Localization.GetString("commandAboutUs"),
                    myAssembly,
                    typeof(CommandAbout).FullName,
                    Resources.icon_16x16_about11);

                var helpGroup = new DocableMenuGroup();
                helpGroup.Definition.Text = Ac.Mui.Localization.GetString("labelHelp", "Help");
                helpGroup.MenuItems.Add(helpButton);
	            helpGroup.MenuItems.Add(aboutUsButton);
                menu.MenuGroups.Add(helpGroup);


            // The menu is returned unbuilt; the caller turns it into UI.
            return menu;
	    }
	}
}
