/*
 * Revit command that shows the tooltip form inside a transaction named with a localized string.
 * Execute and the one-argument Start go to the three-argument Start, which stores the UI
 * application and optional form host and then hands this object to Core with the licence flag. The
 * result is whatever Core reports. The parameterless Start does the actual work and returns
 * Succeeded only after a clean commit.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObveVex.Common.Command;
using Ac.AppApi.Controllers.Interfaces;
using ObveVex.Revit.Excel2R.Core;
using Ac.Mui;

namespace ObveVex.Revit.Excel2R.Commands
{
    [TransactionAttribute(TransactionMode.Manual)]
    public class CommandToolTipOn : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        /// <summary>
        /// Optional host passed to Start; when null, the parameterless Start creates a new
        /// WinTooltip.App each time.
        /// </summary>
        private ObveVex.Revit.Excel2R.WinTooltip.App _tooltipApp;
        public UIApplication UiApp { get; set; }
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }
        public Result Start(UIApplication UiApp)
        {
            return Start(UiApp, null, true);
        }
        public Result Start(UIApplication UiApp, ObveVex.Revit.Excel2R.WinTooltip.App tooltipApp = null, bool checkForLicence = true)
        {
            // Both fields are stored before Core.Start, so the parameterless Start can read them.
            _tooltipApp = tooltipApp;
            this.UiApp = UiApp;
            Core.Core Core = new Core.Core();
            Core.Start(this, checkForLicence);
            return Core.Result;
        }
        public Result Start()
        {
            // Stays Cancelled if anything throws, including failing to open the transaction on the
            // active document.
            var res = Result.Cancelled;
            
                try
                {
                    using (Transaction ts = new Transaction(UiApp.ActiveUIDocument.Document))
                    {
                        try
                        {
                            ts.Start(Localization.GetString("commandToolTipOn"));
                            (_tooltipApp ?? new WinTooltip.App()).ShowForm(UiApp);
                            ts.Commit();
                            res = Result.Succeeded;
                        }
                        catch
                        {
                            // Rollback runs only while the transaction is still open; if the
                            // failure came after it closed, nothing is undone here.
                            if (ts.GetStatus() == TransactionStatus.Started)
                            {
                                ts.RollBack();
                            }
                        }
                    }
                }
                catch { }
            
            return res;
        }
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            // The command is enabled in every context, whatever the document or selection.
            return true;
        }

    }
}
