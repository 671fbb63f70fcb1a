/*
 * Defines inner and outer sheathing mark tabs tagged SheatingMarkTab, told apart by caption key
 * and by the Sheathing_LayoutTree_Tab1 or Tab2 images.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.Static;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    /// <summary>
    /// The inner variant, which shares its caption and images with the inner sheathing layout tab,
    /// so only the TAG distinguishes the two.
    /// </summary>
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SheatingMarkInnerTabProvider()
        {
            TAG = "SheatingMarkTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// The outer variant, with the outer sheathing caption and the Tab2 images.
    /// </summary>
    public class SheatingMarkOuterTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SheatingMarkOuterTabProvider()
        {
            TAG = "SheatingMarkTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // Must run after BaseImagePath and BaseImageName are set, because the image paths are
            // composed from their current values.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
