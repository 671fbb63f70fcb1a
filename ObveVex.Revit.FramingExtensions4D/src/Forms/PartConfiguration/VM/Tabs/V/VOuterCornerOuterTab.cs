/*
 * Defines the V-connection tab for outer corner, outer sheathing, with LConnectionTree_Tab3 images
 * from the V folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public VOuterCornerOuterTab()
        {
            // Same TAG as the other V and L connection tabs and ConnectionTabProvider.
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }
        #endregion

        public bool IsModification { get; set; }
    }
}
