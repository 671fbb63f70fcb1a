/*
 * Holds the Revit document, the main window, the config folder path, the default config name and
 * the config combo box that config screens share. It deletes a config file named by its base name.
 */
using System.IO;
using System.Windows.Controls;
using Autodesk.Revit.DB;
using ObveVex.Revit.FramingExtensions4D.Forms;
using ObveVex.Utilities;

namespace ObveVex.Revit.FramingExtensions4D.Classes.WorkShop.Managers
{
    public class ConfigManagerBaseW
    {
        public ConfigManagerBaseW(Document doc, MainWindow form)
        {
            Doc = doc;
            Window = form;
        }

        public Document Doc { get; set; }
        public MainWindow Window { get; set; }

        public string PathToConfigs { get; set; }
        public string DefaultConfigName { get; set; }

        public ComboBox CbConfigs { get; set; }

        /// <summary>
        /// fileName is passed without an extension, and ".xml" is added after the combine. Any
        /// failure is swallowed, including the exception Path.Combine throws when PathToConfigs is
        /// null.
        /// </summary>
        public void DeleteFile(string fileName)
        {
            try
            {
                AppDomainUtils
                    .ApplicationData
                    .DeleteFileByFullPath(Path.Combine(PathToConfigs, fileName) + ".xml");
            }
            catch
            {
                // ignore
            }
        }
    }
}
