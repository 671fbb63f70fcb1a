/*
 * Defines the V-connection tab for outer corner, inner sheathing, which shares the common
 * connection TAG and uses LConnectionTree_Tab1 images from the V folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }
        #endregion

        /// <summary>
        /// A plain flag that nothing in this class reads.
        /// </summary>
        public bool IsModification { get; set; }
    }
}
