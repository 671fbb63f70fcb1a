/*
 * Sets up the sheathing dimensions tab with a caption from a single localization key and images
 * from the SheatingDimensions folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    /// <summary>
    /// All in one usable sheathing tab where you can change primary and secondary tab images
    /// </summary>
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public SheatingDimensionsTabProvider()
        {
            // The TAG equals BaseImageName, SheathingDimensionsTree_Tab1, even though the folder
            // name is spelled SheatingDimensions.
            TAG = "SheathingDimensionsTree_Tab1";

            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");

            BaseImagePath = ("pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\");
            BaseImageName = "SheathingDimensionsTree_Tab1";
            // Must follow the path and name assignments, which it reads.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

}
