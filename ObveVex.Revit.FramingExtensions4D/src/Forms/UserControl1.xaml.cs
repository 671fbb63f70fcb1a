/*
 * Code-behind for a WPF window that loads its XAML and exposes one bindable EndType property,
 * raising PropertyChanged each time it is set.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ObveVex.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Логика взаимодействия для UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }

        private FramingJoins.FrameEndType _endType = FramingJoins.FrameEndType._0Y2X;

        public FramingJoins.FrameEndType EndType
        {
            get { return _endType; }
            // The event is raised on every set, even when the new value equals the old one.
            set { _endType = value; RaisePropertyChanged("EndType"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the handler to a local keeps the null check and the call on the same
            // delegate if a listener unsubscribes in between.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

    }

}
