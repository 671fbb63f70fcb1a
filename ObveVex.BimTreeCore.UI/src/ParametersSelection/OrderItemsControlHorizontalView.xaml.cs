/*
 * Code-behind with no logic beyond InitializeComponent, which loads the control's XAML, so all
 * behavior comes from that markup.
 */
using System.Windows.Controls;

namespace ObveVex.BimTreeCore.UI.ParametersSelection
{
    /// <summary>
    /// Interaction logic for OrderItemsControlHorizontalView.xaml
    /// </summary>
    public partial class OrderItemsControlHorizontalView : UserControl
    {
        #region Constructors

        /// <inheritdoc />
        public OrderItemsControlHorizontalView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
