/*
 * Window exposing one bindable EndType property, defaulting to _0Y2X, that raises PropertyChanged
 * each time it is set, even to the same value.
 */
using TeltaLix.Revit.FramingExtensions4D.FramingJoins;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl1.xaml
    /// </summary>
    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        public UserControl1()
        {
            InitializeComponent();
        }
        private FrameEndType _endType = FrameEndType._0Y2X;
        public FrameEndType EndType { get => _endType; set { _endType = value; RaisePropertyChanged(nameof(EndType)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot make the call fail.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
