namespace ObveVex.Revit.Excel2R.Commands
{
    using Ac.AppApi.Controllers.Interfaces;
    using ObveVex.Utilities.AppDomainUtils;
    using ObveVex.Utilities.WebUtils;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;

    /// <summary>
    /// The command e help.
    /// </summary>
    [Transaction(TransactionMode.ReadOnly)]
    [Journaling(JournalingMode.NoCommandData)]
    public class CommandEHelp : IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="commandData">
        /// The command data.
        /// </param>
        /// <param name="message">
        /// The message.
        /// </param>
        /// <param name="elements">
        /// The elements.
        /// </param>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Execute(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            return Start(commandData.Application);
        }

        /// <summary>
        /// The start.
        /// </summary>
        /// <param name="UiApp">
        /// The ui app.
        /// </param>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Start(UIApplication UiApp)
        {
            HttpLinkLauncher.OpenLink(GetHelpURL());
            return Result.Succeeded;
        }

        /// <summary>
        /// The get help url.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string GetHelpURL()
        {
            // Order of precedence: configured help address, then the component's EHelpUrl
            // parameter, then a fixed default.
            var helpAddress = ConfigAppDomain.GetHelpAdress(CurrentComponent.Component);
            if (!string.IsNullOrWhiteSpace(helpAddress))
            {
                return helpAddress;
            }

            var parameterUrl = CurrentComponent.Component.Parameters.GetValue("EHelpUrl");
            // An empty parameter value is still returned; only null falls through to the default.
            if (parameterUrl != null)
            {
                return parameterUrl;
            }

            return "https://help.example/import-data-from-excel-excel2r";
        }
    }
}
