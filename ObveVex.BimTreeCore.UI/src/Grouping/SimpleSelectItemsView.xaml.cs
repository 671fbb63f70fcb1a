using System.Windows.Controls;
using ObveVex.Wpf.Preload;

namespace ObveVex.BimTreeCore.UI.Grouping
{
    /// <summary>
    /// Interaction logic for SimpleSelectItemsView.xaml <see cref="UserControl"/>
    /// </summary>
    public partial class SimpleSelectItemsView
    {
        #region Constructors

        /// <inheritdoc />
        public SimpleSelectItemsView()
        {
	        // Preloader.Load has to run before InitializeComponent, because the markup is parsed
	        // there.
	        Preloader.Load();
            InitializeComponent();
        }

        #endregion
    }
}
