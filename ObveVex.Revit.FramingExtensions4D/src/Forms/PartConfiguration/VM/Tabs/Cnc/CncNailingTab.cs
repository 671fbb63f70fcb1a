/*
 * Defines the CNC nailing tab. Its caption and group box title both come from one localization
 * key, and its 2D and 3D images are built from a CNC folder and the base name CNC_Nailing_Tab1.
 */
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.PropertyGroups;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using Ac.Mui;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public CncNailingTab()
        {
            TAG = "CncNailingTab";

            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Must follow the two assignments above, because the image paths are composed from
            // them at this moment.
            SetDefaultImages();
        }
        #endregion
    }
}
