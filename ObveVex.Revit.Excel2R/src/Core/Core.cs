/*
 * Runs an Excel2R command behind an optional licence check: a command builds a Core, calls Start
 * with itself, then returns Result to Revit. Start stores the command so that StartProtected,
 * which is passed to the licence validation as a callback, can reach it. StartProtected sets the
 * UI language, sets up the app domain and, unless global errors are recorded, calls the command's
 * parameterless Start.
 */
using System.Windows.Threading;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using ObveVex.Common.Command;
using ObveVex.ElementExtentions;
using ObveVex.Revit.Excel2R.Applications;
using ObveVex.Revit.Excel2R.Commands;
using ObveVex.Revit.Excel2R.Properties;
using ObveVex.Revit.Extentions.Utilities;
using ObveVex.Utilities.AppDomainUtils;
using ObveVex.Utilities.WebUtils;
using Ac.Mui;

namespace ObveVex.Revit.Excel2R.Core
{
    using ObveVex.Licensing;

    /// <summary>
    /// The core.
    /// </summary>
    internal class Core
    {
        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        public Result Result { get; set; } = Result.Cancelled;

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        public ICommandStart Command { get; set; }

        /// <summary>
        /// The start.
        /// </summary>
        /// <param name="command">
        /// The command.
        /// </param>
        /// <param name="checkForLicence">
        /// The check For Licence.
        /// </param>
        public void Start(ICommandStart command, bool checkForLicence = true)
        {
            Command = command;

            if (checkForLicence)
            {
                // StartProtected is handed over as a callback; if it never runs, Result keeps its
                // default Cancelled.
                LicencingValidation.StartIfValid(StartProtected, Licenses.CheckForExcel2RLicense);
            }
            else
            {
                StartProtected();
            }
        }

        /// <summary>
        /// The start protected.
        /// </summary>
        public void StartProtected()
        {
            // The language is chosen first because InitAppDomain takes it as its first argument.
            Ac.Mui.Localization.Language = StartUp.useCurrentCultureInfoToSetLanguage
                                               ? ObveVex.Utilities.RegionUtils.GetCurrentCultureInfoTwoLettersForLanguageSet()
                                               : ConfigAppDomain.GetDesiredLanguage("en");

            ConfigAppDomain.InitAppDomain(
                Ac.Mui.Localization.Language,
                Resources.ApplicationData_ProductE30,
                Resources.ApplicationData_SubProductE30,
                CommandEHelp.GetHelpURL(),
                CurrentComponent.Component.DisplayName);

            ConfigAppDomain.SetComponentName(CurrentComponent.Component.Definition.Name);

            // When global errors are recorded, the command is never started and Failed is reported
            // instead.
            if (GlobalErrorHandler.HaveGlobalErrors())
            {
                Result = Result.Failed;
                return;
            }

            // The command's own outcome, such as Succeeded after a confirmed dialog, becomes the
            // value the caller returns.
            Result = Command.Start();
        }
    }
}
