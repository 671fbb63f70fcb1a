namespace ObveVex.Revit.Excel2R.Commands
{
    using System.Linq;
    using Ac.AppApi.Controllers.Interfaces;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using ObveVex.Common.Command;
    using ObveVex.CommonControls.About;
    using ObveVex.Revit.Excel2R.Core;
    using ObveVex.Revit.Excel2R.Properties;
    using ObveVex.Utilities.AppDomainUtils;
    using Localization = Ac.Mui.Localization;
    using Utils = Ac.Mui.Utils;

    /// <summary>
    /// The command about.
    /// </summary>
    [Transaction(TransactionMode.ReadOnly)]
    [Journaling(JournalingMode.NoCommandData)]
    public class CommandAbout : IExternalCommand, ISmartRevitAppWithResult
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
        /// The <see cref="UIApplication"/> current UiApp.
        /// </param>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Start(UIApplication UiApp)
        {
            // Set before InitAppDomain, which receives it, and set again after the culture reset
            // below.
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            ConfigAppDomain.InitAppDomain(
                Localization.Language,
                Resources.ApplicationData_ProductE30,
                Resources.ApplicationData_SubProductE30,
                CommandEHelp.GetHelpURL());

            // run ResetCurrentCultureToOriginal to have a correct language for tooltips and MUI
            Utils.Culture.ResetCurrentCultureToOriginal();

            // set the language again as it was deleted previously
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            // get the language sensitive about settings from the resource files
            var aboutText = Localization.GetString("labelAboutText");

            // start the framework's about form
            FormAbout.ShowAboutInfo(
                CurrentPackage.InstalledPackage,
                CurrentPackage.Package,
                CurrentComponentId.Id,
                aboutText);
            // Always reports success; the about form's outcome is not checked.
            return Result.Succeeded;
        }
    }
}
