/*
 * Sets up the tree-view tab for point end faces. The constructor passes the weak add/remove
 * actions and their can-add/can-remove checks to MouseMoveChangeImageTabBase, then sets the tab's
 * tag and inner image.
 */
using System;
using System.Runtime.InteropServices;
using ObveVex.CommonControls.Classes.Localization;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace ObveVex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) 
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "PointEndFacesTab";
            // The image is a WPF pack URI into this assembly's Tabs image resources. Its last
            // segment comes from LocalizedFileNameProvider.GetLocalizedFileName rather than from
            // the literal file name.
            TabInnerImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\"+
                LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
