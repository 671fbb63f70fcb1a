using System.IO;
using ObveVex.Utilities.AppDomainUtils;

namespace ObveVex.Revit.Extentions.Utilities
{
    /// <summary>Errors of the add-in's set-up that forbid running a command.</summary>
    public static class GlobalErrorHandler
    {
        /// <summary>
        /// True when ConfigAppDomain.InitAppDomain has set no work folder or could not make it.
        /// </summary>
        public static bool HaveGlobalErrors()
        {
            var workFolder = ConfigAppDomain.GetWorkFolder();
            return workFolder == null || !Directory.Exists(workFolder);
        }
    }
}
