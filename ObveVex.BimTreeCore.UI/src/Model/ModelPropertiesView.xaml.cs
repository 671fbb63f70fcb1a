using System.Windows.Controls;

namespace ObveVex.BimTreeCore.UI.Model
{
    /// <summary>
    /// The list of the selected elements' parameters in the BIM representer window.
    /// </summary>
    public partial class ModelPropertiesView : UserControl
    {
        /// <inheritdoc />
        public ModelPropertiesView()
        {
            InitializeComponent();
        }
    }
}
