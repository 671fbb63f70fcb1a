// Stand-in for the Revit API (RevitAPIUI.dll): ribbon panels, buttons and their data, recorded in memory.
// Images are System.Drawing images here (Revit uses WPF ImageSource), so nothing WPF loads under Mono.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType
    {
        Url
    }

    /// <summary>Help shown for a ribbon item (F1).</summary>
    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath)
        {
        }
    }

    /// <summary>A panel of a ribbon tab.</summary>
    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string tabName, string name)
        {
            TabName = tabName;
            Name = name;
        }

        public string Name { get; }

        internal string TabName { get; }

        /// <summary>Adds a pull-down button made from the data (the only item the add-ins add to a panel).</summary>
        public RibbonItem AddItem(RibbonItemData itemData)
        {
            var item = new PulldownButton((PulldownButtonData)itemData);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems()
        {
            return _items.ToList();
        }
    }

    /// <summary>What every ribbon item has.</summary>
    public abstract class RibbonItem
    {
        internal RibbonItem(RibbonItemData data)
        {
            Name = data.Name;
            ToolTip = data.ToolTip;
        }

        public string Name { get; }

        public string ItemText { get; set; }

        public string ToolTip { get; set; }

        /// <summary>The stand-in shows no help, so the help is not kept.</summary>
        public void SetContextualHelp(ContextualHelp contextualHelp)
        {
        }
    }

    /// <summary>A ribbon button with its images.</summary>
    public abstract class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data)
        {
            ItemText = data.Text;
        }
    }

    /// <summary>A button that runs a command class of an assembly.</summary>
    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    /// <summary>A button that drops down a list of push buttons.</summary>
    public class PulldownButton : RibbonButton
    {
        private readonly List<PushButton> _items = new List<PushButton>();
        private readonly List<int> _separators = new List<int>();

        internal PulldownButton(PulldownButtonData data) : base(data)
        {
        }

        /// <summary>For each separator, the number of buttons before it (the stand-in's record).</summary>
        public IReadOnlyList<int> SeparatorPositions => _separators;

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            _items.Add(button);
            return button;
        }

        public void AddSeparator()
        {
            _separators.Add(_items.Count);
        }

        public IList<PushButton> GetItems()
        {
            return _items.ToList();
        }
    }

    /// <summary>What an item is made from.</summary>
    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public string ToolTip { get; set; }
    }

    /// <summary>What a button is made from.</summary>
    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text) : base(name)
        {
            Text = text;
        }

        public string Text { get; }

        public Image Image { get; set; }

        public Image LargeImage { get; set; }
    }

    public class PushButtonData : ButtonData
    {
        public PushButtonData(string name, string text, string assemblyName, string className) : base(name, text)
        {
            AssemblyName = assemblyName;
            ClassName = className;
        }

        public string AssemblyName { get; }

        public string ClassName { get; }
    }

    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text)
        {
        }
    }
}
