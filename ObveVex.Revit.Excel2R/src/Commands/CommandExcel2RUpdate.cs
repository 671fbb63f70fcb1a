namespace ObveVex.Revit.Excel2R.Commands
{
    using Ac.AppApi.Controllers.Interfaces;
    using ObveVex.Common.Command;
    using ObveVex.Common.UI;
    using ObveVex.ElementExtentions;
    using ObveVex.Revit.Excel2R.Core;
    using ObveVex.Revit.Excel2R.UI.ViewModel.Update;
    using ObveVex.Revit.Excel2R.UI.Views.Update;
    using ObveVex.Utilities.AppDomainUtils;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using Localization = Ac.Mui.Localization;

    /// <summary>
    /// The command excel 2R update.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CommandExcel2RUpdate : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether check for licence.
        /// </summary>
        public bool CheckForLicence { get; set; } = true;

        /// <summary>
        /// Gets or sets the ui app.
        /// </summary>
        public UIApplication UiApp { get; set; }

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
            this.UiApp = UiApp;
            var core = new ObveVex.Revit.Excel2R.Core.Core();
            // CheckForLicence defaults to true; callers can set it beforehand to skip the check.
            core.Start(this, CheckForLicence);
            return core.Result;
        }

        /// <summary>
        /// The start.
        /// </summary>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Start()
        {
            Result result = Result.Cancelled;
            try
            {
                var docH = new DocumentContainer(UiApp, false, true);
                docH.StartTransactionGroup(Localization.GetString("commandExcel2RevitUpdate"));
                try
                {
                    // Unlike the create command, a transaction is opened here, inside the group,
                    // before the window is shown.
                    docH.StartTransaction(Localization.GetString("commandExcel2RevitUpdate"));
                    var win = new Excel2RUpdateView(new Excel2RUpdateViewModel(docH));
                    WindowHelpCommand.SetWindowHelpCommand(win, CommandEHelp.GetHelpURL());
                    // Window size and position are saved to a file only in these configurations.
                    if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
                    {
                        ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(win, "Manage Tables WinSettings.xml", true, true);
                    }

                    if (win.ShowDialog().GetValueOrDefault())
                    {
                        // The transaction is committed before its group, as in the create command;
                        // on cancel both are rolled back.
                        docH.CommitTransaction(false);
                        docH.CommitTransactionGroup();
                        result = Result.Succeeded;
                    }
                    else
                    {
                        docH.CommitTransaction(true);
                        docH.CommitTransactionGroup(true);
                    }
                }
                catch
                {
                    docH.CommitTransaction(true);
                    docH.CommitTransactionGroup(true);
                    // Already the starting value; set again to make clear that a failure counts as
                    // a cancel.
                    result = Result.Cancelled;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// The is command available.
        /// </summary>
        /// <param name="applicationData">
        /// The application data.
        /// </param>
        /// <param name="selectedCategories">
        /// The selected categories.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
