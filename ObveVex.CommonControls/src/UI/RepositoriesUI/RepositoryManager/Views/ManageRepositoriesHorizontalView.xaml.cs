using System.Windows.Controls;

namespace ObveVex.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    /// <summary>
    /// The repository manager laid out in one row, as the BIM representer window places it.
    /// </summary>
    public partial class ManageRepositoriesHorizontalView : UserControl
    {
        /// <inheritdoc />
        public ManageRepositoriesHorizontalView()
        {
            InitializeComponent();
        }
    }
}
