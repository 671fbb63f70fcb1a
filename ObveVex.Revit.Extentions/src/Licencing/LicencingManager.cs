namespace ObveVex.Revit.Extentions.Licencing
{
    public static class LicencingManager
    {
        /// <summary>
        /// Mutable static flag, false until a caller sets it; shared across the AppDomain.
        /// </summary>
        public static bool ShowLicButton = false;
    }
}
