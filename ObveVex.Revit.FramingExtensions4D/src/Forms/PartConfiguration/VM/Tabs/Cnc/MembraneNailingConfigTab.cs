/*
 * Defines the membrane nailing tab with a localized caption, an English default, and images from
 * the CNC folder named after MembraneNailing_Tab.
 */
using ObveVex.BimTreeCore.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using Ac.Mui;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Yields default paths ending in MembraneNailing_Tab_2D.png and
            // MembraneNailing_Tab_3D.png; the base class may rewrite the folder for the current
            // host type and tool.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
