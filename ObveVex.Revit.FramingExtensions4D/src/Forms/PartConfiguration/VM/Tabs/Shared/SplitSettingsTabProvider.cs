/*
 * Defines the special layout tab tagged SplitSettingsTab, with a localized caption and an English
 * default.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.Static;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SplitSettingsTabProvider()
        {
            TAG = "SplitSettingsTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            // Reuses the outer sheathing layout images, Sheathing_LayoutTree_Tab2, rather than
            // having its own picture.
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Builds the default 2D and 3D paths from the two values above.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

}
