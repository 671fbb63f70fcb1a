/*
 * Defines the outer sheathing tab for additional opening offsets; it matches the inner one except
 * for the caption key and the Sheathing_LayoutTree_Tab2 images.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.Static;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public AdditionalOpeningOffsetOutterTabProvider()
        {
            TAG = "AdditionalOpeningOffsetTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Reads BaseImagePath and BaseImageName, so it stays after them; the default paths end
            // in Sheathing_LayoutTree_Tab2_2D.png and _3D.png.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
