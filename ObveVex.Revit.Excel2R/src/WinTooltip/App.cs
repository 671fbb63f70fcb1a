using Ac.Mui;
using Autodesk.Revit.UI;
using ObveVex.Revit.Excel2R.Providers.ViewsPersistance;

namespace ObveVex.Revit.Excel2R.WinTooltip
{
    /// <summary>
    /// Shows and hides the session's tooltip form, which names the Excel file and sheet of the
    /// active view's table.
    /// </summary>
    public class App
    {
        /// <summary>
        /// One form for the session, shared by every App.
        /// </summary>
        private static JtTooltipForm2 _form;

        /// <summary>
        /// Shows the form next to the cursor with the active view's table source.
        /// </summary>
        public void ShowForm(UIApplication uiApp)
        {
            if (_form == null || _form.IsDisposed)
            {
                _form = new JtTooltipForm2();
            }

            var settings = new SettingsDataProvider().Provide(uiApp.ActiveUIDocument.Document.ActiveView);
            _form.SetText(settings == null
                              ? Localization.GetString("tooltipNoTable")
                              : string.Format(Localization.GetString("tooltipTableSource"), settings.ExcelFileName, settings.ExcelSheet));
            _form.Show();
        }

        /// <summary>
        /// Hides the form; it stays for the next ShowForm.
        /// </summary>
        public void HideForm(UIApplication uiApp)
        {
            _form?.Hide();
        }
    }
}
