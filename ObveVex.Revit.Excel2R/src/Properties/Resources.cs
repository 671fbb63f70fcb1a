using System.Drawing;

namespace ObveVex.Revit.Excel2R.Properties
{
    /// <summary>
    /// The add-in's fixed texts and its images, read from the PNGs embedded from Resources/
    /// (blank placeholders); each image property gives a new Bitmap.
    /// </summary>
    internal static class Resources
    {
        /// <summary>Folder of the maker's products in the application data folder.</summary>
        internal static string ApplicationData_ProductE30 => "ObveVex";

        /// <summary>Folder of Excel2R in the product folder.</summary>
        internal static string ApplicationData_SubProductE30 => "Excel2R";

        internal static Bitmap E2R => Load("E2R");

        internal static Bitmap create_tables => Load("create_tables");

        internal static Bitmap manage_tables => Load("manage_tables");

        internal static Bitmap tooltips_on => Load("tooltips_on");

        internal static Bitmap tooltips_off => Load("tooltips_off");

        internal static Bitmap help => Load("help");

        internal static Bitmap RecommendedUpdate => Load("RecommendedUpdate");

        internal static Bitmap RecommendedUpdate32 => Load("RecommendedUpdate32");

        internal static Bitmap E2R_16x16 => Load("E2R_16x16");

        internal static Bitmap icon_16x16_help => Load("icon_16x16_help");

        internal static Bitmap icon_16x16_about11 => Load("icon_16x16_about11");

        private static Bitmap Load(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("ObveVex.Revit.Excel2R.Resources." + name + ".png"))
            using (var image = new Bitmap(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
