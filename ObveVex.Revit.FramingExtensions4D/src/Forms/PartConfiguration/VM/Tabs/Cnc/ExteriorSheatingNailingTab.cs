/*
 * Defines the exterior sheathing nailing tab. Its caption and group box title are resolved from
 * localization keys and defaults chosen by the caller, and its images come from the CNC folder.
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
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        #region Constructors

        /// <summary>
        /// The arguments form two key-and-default pairs: the first pair resolves DisplayName and
        /// the second resolves GroupBoxDisplayName.
        /// </summary>
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);

            BaseImagePath = "pack://application:,,,/ObveVex.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // Uses the same base name as CncNailingTab and InteriorSheatingNailingTab, so all
            // three tabs show the same pictures.
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
        #endregion

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
