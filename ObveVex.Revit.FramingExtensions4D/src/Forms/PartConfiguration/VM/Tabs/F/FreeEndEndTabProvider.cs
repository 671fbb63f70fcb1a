/*
 * Defines the free-end connection tab, with images named after EndConnectionTree_Tab4 in the
 * Free-End-Outer folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public FreeEndEndTabProvider()
        {
            // Shares this TAG with FreeStartEndInner and FreeStartEndOuter; only the caption and
            // images set these tabs apart.
            TAG = "PartEndConnectionSettingsTab";

            DisplayName = Localization.GetString("globalCaptionFreeEndEndConnectionSheathing");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Free-End-Outer\\";
            BaseImageName = "EndConnectionTree_Tab4";
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
