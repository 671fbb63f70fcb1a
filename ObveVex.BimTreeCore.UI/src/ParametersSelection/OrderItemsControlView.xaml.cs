/*
 * Holds no state or handlers: the constructor only calls InitializeComponent, so the markup
 * defines this control entirely.
 */
using System.Windows.Controls;

namespace ObveVex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlView.xaml
    /// </summary>
    public partial class OrderItemsControlView : UserControl
    {
        #region Constructors

        /// <inheritdoc />
        public OrderItemsControlView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
