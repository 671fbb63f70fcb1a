/*
 * Defines two start-end connection tabs, one for inner and one for outer sheathing. They share a
 * TAG and differ in caption key, image folder and base name.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    /// <summary>
    /// The inner variant, with images from Start-End-Connection-Inner named EndConnectionTree_Tab1.
    /// </summary>
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public FreeStartEndInner()
        {
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// The outer variant, with images from Start-End-Connection-Outer named EndConnectionTree_Tab2.
    /// </summary>
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public FreeStartEndOuter()
        {
            // Same TAG as the inner variant and FreeEndEndTabProvider.
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            // Must come after the path and name assignments, which it reads to build the 2D and 3D
            // paths.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
