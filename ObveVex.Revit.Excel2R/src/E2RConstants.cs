/*
 * Shared string constants: configuration file names, a per-user work folder under the roaming
 * application data folder, pack URIs for status images, an ARGB black value and parameter names
 * such as Text Size and Background.
 */
using System;
using Autodesk.Revit.DB;

namespace ObveVex.Revit.Excel2R
{
    class E2RConstants
    {
        public static string File_Config = "ConfigFile.xml";

        public static string FileNamesEnd = "_XLS.xml";

        public static string WorkFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
            + @"\" + Properties.Resources.ApplicationData_ProductE30
            + @"\" + Properties.Resources.ApplicationData_SubProductE30;

        public static string Pic_exclam = "/ObveVex.Revit.Excel2R;component/Resources/exclam.bmp";
        public static string Pic_exclam_red = "/ObveVex.Revit.Excel2R;component/Resources/exclam_red.bmp";
        public static string Pic_OK = "/ObveVex.Revit.Excel2R;component/Resources/ok.bmp";

        /// <summary>
        /// Alpha byte FF followed by RGB 000000 gives opaque black as an eight-digit hex string.
        /// </summary>
        public static string Color_Black = "FF" + "000000"; //Argb

        public static string NoteType_Param_LB_Offset = "Leader/Border Offset";
        public static string NoteType_Param_Bg = "Background";
        public static string NoteType_Param_TextSize = "Text Size";
        public static string NoteType_Param_TextFont = "Text Font";
    }
}
