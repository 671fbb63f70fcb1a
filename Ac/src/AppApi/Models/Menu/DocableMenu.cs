using System.Collections.Generic;
using System.Drawing;

namespace Ac.AppApi.Models.Menu
{
    /// <summary>An add-in's menu in the docked window: groups of items.</summary>
    public class DocableMenu
    {
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }

    /// <summary>A titled group of menu items.</summary>
    public class DocableMenuGroup
    {
        public DocableMenuGroupDefinition Definition { get; } = new DocableMenuGroupDefinition();

        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }

    /// <summary>What a group shows.</summary>
    public class DocableMenuGroupDefinition
    {
        public string Text { get; set; }
    }

    /// <summary>A menu item that starts a command class of an assembly.</summary>
    public class DockableMenuItem
    {
        public DockableMenuItem(string id, string text, string assemblyPath, string className, Image image)
        {
            Id = id;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            Image = image;
        }

        public string Id { get; }

        public string Text { get; }

        public string AssemblyPath { get; }

        public string ClassName { get; }

        public Image Image { get; }
    }
}
