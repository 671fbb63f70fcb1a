using System.Collections.Generic;
using System.Drawing;

namespace Ac.AppApi.Models.Menu
{
    /// <summary>An add-in's menu in the docked window: groups of items.</summary>
    public class DocableMenu
    {
        /// <summary>The groups, in order.</summary>
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }

    /// <summary>A titled group of menu items.</summary>
    public class DocableMenuGroup
    {
        /// <summary>What the group shows.</summary>
        public DocableMenuGroupDefinition Definition { get; } = new DocableMenuGroupDefinition();

        /// <summary>The items, in order.</summary>
        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }

    /// <summary>What a group shows.</summary>
    public class DocableMenuGroupDefinition
    {
        /// <summary>The group's title.</summary>
        public string Text { get; set; }
    }

    /// <summary>A menu item that starts a command class of an assembly.</summary>
    public class DockableMenuItem
    {
        /// <summary>An item running the class of the assembly, shown with the text and image.</summary>
        public DockableMenuItem(string id, string text, string assemblyPath, string className, Image image)
        {
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        /// <summary>The text shown.</summary>
        public string Text { get; }

        /// <summary>Path of the assembly holding the command.</summary>
        public string AssemblyPath { get; }

        /// <summary>Full name of the command class.</summary>
        public string ClassName { get; }
    }
}
