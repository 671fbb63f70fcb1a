/*
 * Defines a tab with the same TAG, caption and images as ElementIdNameConfigTab; the two differ
 * only in the settings type taken by RefreshTabImages.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ObveVex.Revit.FramingExtensions4D.Classes.Uniformat;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public ElementNamingConfigTab()
        {
            // This TAG is the string "ElementIdNameConfigTab", not this class's name, so the two
            // tabs carry identical TAG values.
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Composes the default images from the values just set.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
