using System;
using Autodesk.Revit.UI;

namespace ObveVex.Revit.MenuBuilder
{
    /// <summary>Makes a described panel on the Revit ribbon.</summary>
    public static class MenuCreator
    {
        /// <summary>
        /// Makes the tab unless it exists (add-ins share tabs), the panel in it, and each drop-down
        /// of the panel with its push buttons (tooltip = text) and separators.
        /// </summary>
        public static void Create(UIControlledApplication application, Panel panel, string tab)
        {
            try
            {
                application.CreateRibbonTab(tab);
            }
            catch (ArgumentException)
            {
                // The tab exists already.
            }

            var ribbonPanel = application.CreateRibbonPanel(tab, panel.Name);
            foreach (var item in panel.Items)
            {
                if (item is DropDownButton dropDown)
                {
                    var data = new PulldownButtonData(dropDown.Id, dropDown.Name)
                    {
                        LargeImage = dropDown.LargeImage,
                        Image = dropDown.LargeImage
                    };
                    var button = (PulldownButton)ribbonPanel.AddItem(data);
                    AddItems(button, dropDown);
                    dropDown.CreatedButton = button;
                }
            }
        }

        private static void AddItems(PulldownButton button, DropDownButton dropDown)
        {
            foreach (var item in dropDown.Items)
            {
                if (item is Separator)
                {
                    button.AddSeparator();
                }
                else if (item is Command command)
                {
                    button.AddPushButton(new PushButtonData(command.Id, command.Text, command.AssemblyPath, command.ClassName)
                    {
                        ToolTip = command.Text,
                        LargeImage = command.Image,
                        Image = command.Image
                    });
                }
            }
        }
    }
}
