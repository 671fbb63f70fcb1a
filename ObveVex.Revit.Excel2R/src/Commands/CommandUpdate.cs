/*
 * Opens the update download page in the browser under a read-only transaction. A non-null
 * component parameter "UpdateUrl" wins. Otherwise the static UpdateUrl is used, which CreateMenu
 * overwrites at startup with the URL returned by the version check.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace ObveVex.Revit.Excel2R.Commands
{
    [Transaction(TransactionMode.ReadOnly), Journaling(JournalingMode.NoCommandData)]
    public class CommandUpdate : IExternalCommand, Ac.AppApi.Controllers.Interfaces.ISmartRevitAppWithResult
    {
        public static string UpdateUrl = "http://www.vendor.example/products/tools4revit/excel2r/download";
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }
        public Result Start(UIApplication UiApp)
        {
            ObveVex.Utilities.WebUtils.HttpLinkLauncher.OpenLink(GetUpdateURL());
            return Result.Succeeded;
        }
        public static string GetUpdateURL()
        {
            // Only null falls through; an empty parameter value is returned as is.
            if (CurrentComponent.Component.Parameters.GetValue("UpdateUrl") != null)
            {
                return CurrentComponent.Component.Parameters.GetValue("UpdateUrl");
            }
            else
            {
                return UpdateUrl;
            }
            
        }
    }
}
