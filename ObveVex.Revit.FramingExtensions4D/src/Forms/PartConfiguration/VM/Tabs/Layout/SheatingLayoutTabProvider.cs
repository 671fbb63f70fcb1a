/*
 * Defines inner and outer sheathing layout tabs, both tagged SheathingLayoutTab, which differ only
 * in caption key and in using Sheathing_LayoutTree_Tab1 or Tab2 images.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.Static;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    /// <summary>
    /// The inner variant, with its caption from globalCaptionInnerSheating and default images
    /// Sheathing_LayoutTree_Tab1_2D.png and _3D.png.
    /// </summary>
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SheatingLayoutInnerTabProvider()
        {
            TAG = "SheathingLayoutTab";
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
    /// The outer variant, with its caption from globalCaptionOuterSheating and the Tab2 images,
    /// which SplitSettingsTabProvider also uses.
    /// </summary>
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SheatingLayoutOuterTabProvider()
        {
            TAG = "SheathingLayoutTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // On a Walls host without the steel tool the folder stays as given; otherwise the base
            // class swaps the Images folder for one that matches the host type and tool.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
