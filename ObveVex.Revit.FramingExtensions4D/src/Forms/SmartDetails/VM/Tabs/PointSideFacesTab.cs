/*
 * Builds the point side faces tab the same way as the end-face tab. The base class gets the weak
 * add/remove delegates and their guards, and the constructor assigns a tag and a resource image
 * URI.
 */
using System;
using System.Runtime.InteropServices;
using ObveVex.CommonControls.Classes.Localization;
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Wpf.Extensions.EventsHandlers.WeakAction;

namespace ObveVex.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) 
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // TAG and TabInnerImage are assigned in the constructor body, which runs after the
            // base constructor, so code in the base constructor cannot see these values.
            TAG = "PointSideFacesTab";
            // Only the file name goes through GetLocalizedFileName, while the pack prefix stays
            // fixed. Whatever name it returns must therefore exist in this Tabs resource folder
            // for the image to resolve.
            TabInnerImage = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" +
                                             LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
