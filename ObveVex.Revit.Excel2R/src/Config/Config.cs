/*
 * Holds two user options, an XLS filter value and a tooltip flag, and reads and writes them as XML
 * application data under E2RConstants.File_Config. Open returns null when reading fails for any
 * reason, so callers must handle a missing or unreadable file. SaveConfiguration does not throw:
 * it reports a failure with a localized error box.
 */
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using System;
using System.Windows.Forms;

namespace ObveVex.Revit.Excel2R.Config 
{
    public class Config
    {
        public int XLSFilter = 1;
        public bool tooltip = true;

        public static bool CYREDORInstall = false;

        public Config()
        {
            XLSFilter = 1;
            tooltip = true;
        }

        public Config(int filter, bool tip)
        {
            XLSFilter = filter;
            tooltip = tip;
        }

        public static Config Open()
        {
            Config cfg = null;
            try
            {
                cfg = (Config)ApplicationData.DeserializeXml(typeof(Config), E2RConstants.File_Config);
            }
            catch
            {
                cfg = null;
            }
            return cfg;
        }

        public void SaveConfiguration()
        {
            try
            {
                ApplicationData.SerializeXml(
                    this,
                    E2RConstants.File_Config);
            }
            catch (Exception)
            {
                MessageBoxUtilities.ShowMessage1(Ac.Mui.Localization.GetString("messageErrorFailesToSaveConfig"), MessageBoxIcon.Error, true, false); 
            }
        }
    }
}
