/*
 * Defines the V-connection tab for inner corner, outer sheathing, with LConnectionTree_Tab4 images
 * taken from the V folder rather than the L folder.
 */
using ObveVex.BimTreeCore.Interfaces;
using Ac.Mui;
namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";

            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
        // Runs after the path and name are set, because it reads both.
        SetDefaultImages();
        }
        #endregion

        public bool IsModification { get; set; }
    }
}
