/*
 * Defines the interior sheathing nailing tab, which differs from ExteriorSheatingNailingTab only
 * in its TAG; the caption and group box title come from the caller's localization keys and
 * defaults.
 */
using ObveVex.CommonControls.UI.TreeConfiguration.Classes;
using ObveVex.CommonControls.UI.TreeConfiguration.Interfaces;
using ObveVex.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ObveVex.Revit.FramingExtensions4D.Classes.Utils;
using ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout;
using ObveVex.Wpf.Extensions.Helpers;
using System.Windows;
using Ac.Mui;

namespace ObveVex.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        /// <summary>
        /// Each key is passed to FramingLocalizationUtils.GetString together with its matching
        /// default, first for the caption and then for the group box title.
        /// </summary>
        public InteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Called after the path and name are set, because it builds the
            // CNC_Nailing_Tab1_2D.png and _3D.png paths from them.
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
