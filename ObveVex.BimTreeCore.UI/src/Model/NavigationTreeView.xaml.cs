using System.Windows.Controls;

namespace ObveVex.BimTreeCore.UI.Model
{
    /// <summary>
    /// Interaction logic for NavigationTreeView.xaml <see cref="UserControl"/>
    /// </summary>
    public partial class NavigationTreeView
    {
        #region Constructors

        /// <inheritdoc />
        public NavigationTreeView()
        {
            // No code-behind handlers; SelectedItemChanged is exposed through a named XAML
            // trigger.
            InitializeComponent();
        }

        #endregion
    }
}
