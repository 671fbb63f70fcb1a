using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace ObveVex.Revit.MenuBuilder
{
    /// <summary>Something a panel or a drop-down holds.</summary>
    public abstract class MenuItem
    {
    }

    /// <summary>A ribbon panel and what it holds.</summary>
    public class Panel
    {
        /// <summary>A panel with the id and the name shown on the ribbon.</summary>
        public Panel(string id, string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<MenuItem> Items { get; } = new List<MenuItem>();
    }

    /// <summary>A drop-down button of commands and separators.</summary>
    public class DropDownButton : MenuItem
    {
        /// <summary>A drop-down with the id and the text shown.</summary>
        public DropDownButton(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        /// <summary>The button's image.</summary>
        public Image LargeImage { get; set; }

        public List<MenuItem> Items { get; } = new List<MenuItem>();

        /// <summary>The ribbon button MenuCreator made for it.</summary>
        public PulldownButton CreatedButton { get; internal set; }
    }

    /// <summary>A command button: the class of the assembly it runs.</summary>
    public class Command : MenuItem
    {
        /// <summary>A command running the class of the assembly, shown with the text and image.</summary>
        public Command(string id, string text, string assemblyPath, string className, Image image)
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

    /// <summary>A line between commands of a drop-down.</summary>
    public class Separator : MenuItem
    {
    }
}
