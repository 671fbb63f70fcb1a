namespace ObveVex.Revit.Excel2R.Commands
{
    using Ac.AppApi.Controllers.Interfaces;
    using ObveVex.Common.Command;
    using ObveVex.Revit.Excel2R.Core;
    using ObveVex.Revit.Excel2R.WinTooltip;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using Localization = Ac.Mui.Localization;

    /// <summary>
    /// The command tool tip off.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CommandToolTipOff : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// The _tooltip app.
        /// </summary>
        private App _tooltipApp;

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
            return this.Start(commandData.Application);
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
            return Start(UiApp, null);
        }

        /// <summary>
        /// The start.
        /// </summary>
        /// <param name="UiApp">
        /// The ui app.
        /// </param>
        /// <param name="tooltipApp">
        /// The tooltip app.
        /// </param>
        /// <param name="checkForLicence">
        /// The check For Licence.
        /// </param>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Start(UIApplication UiApp, App tooltipApp = null, bool checkForLicence = true)
        {
            // Stored for the parameterless Start, which the core calls after the licence check.
            _tooltipApp = tooltipApp;
            this.UiApp = UiApp;
            var core = new ObveVex.Revit.Excel2R.Core.Core();
            core.Start(this, checkForLicence);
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
                // The transaction is disposed even if hiding fails; the active document must exist
                // or the outer catch returns Cancelled.
                using (var t = new Transaction(this.UiApp.ActiveUIDocument.Document))
                {
                    try
                    {
                        t.Start(Localization.GetString("commandToolTipOff"));
                        (_tooltipApp ?? new App()).HideForm(this.UiApp);
                        t.Commit();
                        result = Result.Succeeded;
                    }
                    catch
                    {
                        // Rolls back only when the transaction actually started; a failure in
                        // t.Start itself leaves nothing to undo.
                        if (t.GetStatus() == TransactionStatus.Started)
                        {
                            t.RollBack();
                        }
                    }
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
