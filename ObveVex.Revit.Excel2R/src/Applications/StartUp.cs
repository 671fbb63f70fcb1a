/*
 * Entry point Revit calls when the add-in loads. On startup it resets the UI culture and returns
 * Failed, with no menu, if the package/software check fails. Otherwise it picks the localization
 * language and builds the ribbon through CreateMenu. Shutdown does no work and always succeeds.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using ObveVex.Revit.MenuBuilder;
using ObveVex.Utilities.AppDomainUtils;
using ObveVex.Revit.Excel2R.Menu;
using Ac.Mui.Utils;
using ObveVex.Utilities;


namespace ObveVex.Revit.Excel2R.Applications
{
    [TransactionAttribute(TransactionMode.Manual)]
    public class StartUp: IExternalApplication
    {
        /// <summary>
        /// Static and false by default; when true, OnStartup takes the language from the current
        /// culture's two-letter code instead of ConfigAppDomain.
        /// </summary>
        static public bool useCurrentCultureInfoToSetLanguage;

        public Result OnStartup(UIControlledApplication application)
        {
            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();
            if (!CheckCurrentPackageAndSoftware.Check())
            {
                return Result.Failed;
            }

            if (useCurrentCultureInfoToSetLanguage)
            {
                Ac.Mui.Localization.Language = ObveVex.Utilities.RegionUtils.GetCurrentCultureInfoTwoLettersForLanguageSet();
            }
            else
            {
                Ac.Mui.Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");
            }

            
            // Must be set before Create, because CreateRibbon runs the version check and may add
            // the update button only when this flag is true.
            CreateMenu.InitializedFromRevitStartUp = true;
            CreateMenu.Create(application);

            return Result.Succeeded;
        }

        
        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
