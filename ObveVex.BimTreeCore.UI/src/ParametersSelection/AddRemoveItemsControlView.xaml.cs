/*
 * Code-behind for a user control with no logic of its own: only InitializeComponent runs, and the
 * XAML supplies the rest.
 */
using System.Windows.Controls;

namespace ObveVex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for AddRemoveItemsControlView.xaml
    /// </summary>
    public partial class AddRemoveItemsControlView : UserControl
    {
        #region Constructors

        /// <inheritdoc />
        public AddRemoveItemsControlView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
