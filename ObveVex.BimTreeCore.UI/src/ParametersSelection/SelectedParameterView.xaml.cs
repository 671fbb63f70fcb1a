/*
 * Code-behind whose two PreviewKeyDown handlers each pass the pressed key to the
 * SelectRowByKeyPress extension of the sending DataGrid.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using ObveVex.Common.ExtensionMethods;

namespace ObveVex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for SelectedParameterView.xaml
    /// </summary>
    public partial class SelectedParameterView : UserControl
    {
        #region Constructors

        /// <inheritdoc />
        public SelectedParameterView()
        {
            InitializeComponent();
        }

        #endregion

        #region EventHandlers

        private void AvailableParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any exception from the row lookup is swallowed, so a failure ends the handler
            // quietly instead of propagating out of the key event.
            try
            {
                // Senders that are not DataGrids are ignored. Because this is a Preview event, it
                // runs before the grid's own key handling.
                if (sender is DataGrid dataGrid)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SelectedParametersDatagrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (sender is DataGrid dataGrid)
                {
                    dataGrid.SelectRowByKeyPress(e.Key);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
