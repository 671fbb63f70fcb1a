// Stand-in for the Revit API (RevitAPIUI.dll): UIControlledApplication, whose ribbon calls are recorded in memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    /// <summary>What Revit hands an add-in at start-up: the ribbon is made through it.</summary>
    public class UIControlledApplication
    {
        private readonly List<string> _ribbonTabs = new List<string>();
        private readonly List<RibbonPanel> _ribbonPanels = new List<RibbonPanel>();

        /// <summary>The tabs made so far, in order (the stand-in's record of its ribbon).</summary>
        public IReadOnlyList<string> RibbonTabs => _ribbonTabs;

        /// <summary>Adds a tab; a tab of that name must not exist yet.</summary>
        public void CreateRibbonTab(string tabName)
        {
            if (_ribbonTabs.Contains(tabName))
            {
                throw new ArgumentException($"Tab {tabName} already exists.", nameof(tabName));
            }

            _ribbonTabs.Add(tabName);
        }

        /// <summary>Adds a panel to a tab.</summary>
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            var panel = new RibbonPanel(tabName, panelName);
            _ribbonPanels.Add(panel);
            return panel;
        }

        /// <summary>The panels of the tab, in order.</summary>
        public List<RibbonPanel> GetRibbonPanels(string tabName)
        {
            return _ribbonPanels.Where(p => p.TabName == tabName).ToList();
        }
    }
}
