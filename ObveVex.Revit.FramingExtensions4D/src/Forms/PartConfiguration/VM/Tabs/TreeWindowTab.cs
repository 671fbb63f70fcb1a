/*
 * Defines a plain tree tab with no images or mouse commands, whose caption and TAG are both
 * supplied by the caller.
 */
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        #region Constructors
        public TreeWindowTab(string displayName, string tag)
        {
            TAG = tag;
            DisplayName = displayName;
        }
        #endregion
    }
}
