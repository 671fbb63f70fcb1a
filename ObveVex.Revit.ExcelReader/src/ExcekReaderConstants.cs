namespace ObveVex.Revit.ExcelReader
{
    /// <summary>
    /// Names and values shared with the reader's users.
    /// </summary>
    public static class ExcekReaderConstants
    {
        /// <summary>
        /// Black as ARGB, for a font without a colour.
        /// </summary>
        public const string Color_Black = "FF000000";

        /// <summary>
        /// Words for the font style flags in font names.
        /// </summary>
        public const string Fstyle_Bold = "Bold";
        public const string Fstyle_Italic = "Italic";
        public const string Fstyle_Underline = "Underline";

        /// <summary>
        /// Border style names as the file format spells them.
        /// </summary>
        public const string BorderStyle_Thin = "thin";
        public const string BorderStyle_Medium = "medium";
        public const string BorderStyle_Thick = "thick";
        public const string BorderStyle_DashDot = "dashDot";
        public const string BorderStyle_DashDotDot = "dashDotDot";
        public const string BorderStyle_Dashed = "dashed";
        public const string BorderStyle_Dotted = "dotted";
        public const string BorderStyle_Double = "double";
        public const string BorderStyle_Hair = "hair";
        public const string BorderStyle_MediumDashDot = "mediumDashDot";
        public const string BorderStyle_MediumDashDotDot = "mediumDashDotDot";
        public const string BorderStyle_MediumDashed = "mediumDashed";
    }
}
