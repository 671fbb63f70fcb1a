namespace ObveVex.Revit.Excel2R.Commands
{
    using Ac.AppApi.Controllers.Interfaces;
    using ObveVex.Common.Command;
    using ObveVex.Common.UI;
    using ObveVex.ElementExtentions;
    using ObveVex.Revit.Excel2R.Core;
    using ObveVex.Revit.Excel2R.UI.ViewModel.Create;
    using ObveVex.Revit.Excel2R.UI.Views.Create;
    using ObveVex.Utilities.AppDomainUtils;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using Localization = Ac.Mui.Localization;

    /// <summary>
    /// Manual mode: transactions are opened and closed through DocumentContainer inside Start.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CommandExcel2R : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// The tool settings injection.
        /// </summary>
        private Action _toolSettingsInjection;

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
            return Start(UiApp, null);
        }

        /// <summary>
        /// The start.
        /// </summary>
        /// <param name="UiApp">
        /// The ui app.
        /// </param>
        /// <param name="toolSettingsInjection">
        /// The tool Settings Injection.
        /// </param>
        /// <param name="checkForLicence">
        /// The check For Licence.
        /// </param>
        /// <returns>
        /// The <see cref="Result"/>.
        /// </returns>
        public Result Start(UIApplication UiApp, Action toolSettingsInjection = null, bool checkForLicence = true)
        {
            // Stored before the core runs because the licence check calls the parameterless Start
            // later, which reads these fields.
            _toolSettingsInjection = toolSettingsInjection;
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
                var docH = new DocumentContainer(UiApp, false, true);
                // The group wraps all edits made from the window so that one commit or rollback
                // covers them as a whole.
                docH.StartTransactionGroup(Localization.GetString("commandExcel2Revit"));

                try
                {
                    if (_toolSettingsInjection != null)
                    {
                        // Runs inside the transaction group, before the window opens, so its
                        // changes are rolled back with the rest on cancel.
                        _toolSettingsInjection();
                    }

                    var win = new CreateMainView(new Excel2RevitViewModel(docH))
                                  {
                                      SizeToContent = SizeToContent.Manual, Height = 500, Width = 400
                                  };
                    WindowHelpCommand.SetWindowHelpCommand(win, CommandEHelp.GetHelpURL());
                    ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(win, "CreateE2RViewWindowSettings.xml", true, true);
                    // Only a true dialog result keeps the changes; false or null rolls back both
                    // the transaction and the group.
                    if (win.ShowDialog().GetValueOrDefault())
                    {
                        // The transaction is committed before its group; reversing the order would
                        // close the group while a transaction is still open.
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
                catch (Exception)
                {
                    // Any exception from the window or the injection rolls everything back, and
                    // the result stays Cancelled.
                    docH.CommitTransaction(true);
                    docH.CommitTransactionGroup(true);
                }
            }
            catch
            {
            }

            // Errors from creating the container or starting the group are swallowed and report
            // Cancelled.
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
            // Available in every context, with or without a selection.
            return true;
        }
    }
}
