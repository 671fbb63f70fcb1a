/*
 * Defines the inner sheathing tab for additional opening offsets, with a localized caption and
 * images named Sheathing_LayoutTree_Tab1 from the SheathingLayout folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.Static;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public AdditionalOpeningOffsetInnerTabProvider()
        {
            // AdditionalOpeningOffsetOutterTabProvider uses this same TAG, so the caption and
            // image number are what separate the two tabs.
            TAG = "AdditionalOpeningOffsetTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Composes the default images from the fields just set.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
