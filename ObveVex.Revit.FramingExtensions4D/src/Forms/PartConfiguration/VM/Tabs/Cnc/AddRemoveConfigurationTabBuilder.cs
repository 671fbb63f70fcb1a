/*
 * Builds a TreeViewTabProviderWithAddRemove step by step. InitNew gives an empty builder, and each
 * Set method stores one value and returns the same builder so calls can be chained. Build copies
 * the stored values into a new tab: the add and remove actions go to the tab's constructor, and
 * the other values are assigned through an object initializer.
 */
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        /// <summary>
        /// Becomes the built tab's Data, and stays null unless SetDataContext is called.
        /// </summary>
        private object _dataContext;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;

        /// <summary>
        /// Each call gives a separate builder, so values set on one never carry over to another.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        /// <summary>
        /// Default inner image used when SetTabInnerImage is never called; calling that method with
        /// null replaces this default with null.
        /// </summary>
        private string _tabInnerImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\SidingNailing_Tab_2D.png";

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }

        /// <summary>
        /// Reads the fields at call time, so one builder can produce several tabs, each reflecting
        /// the setters called before it.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }

        private string _tagName;
        private string _displayName;
        /// <summary>
        /// No method of this class assigns this field or _groupBoxDisplayName, so Build always
        /// passes false and null for them.
        /// </summary>
        private bool _tabOutterImageVisible;
        private string _groupBoxDisplayName;
    }
}
