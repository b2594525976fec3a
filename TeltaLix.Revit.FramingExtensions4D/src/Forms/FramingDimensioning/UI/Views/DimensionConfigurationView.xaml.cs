/*
 * Code-behind for the dimension configuration control; the constructor only loads the XAML layout
 * and adds no behavior.
 */
using System.Windows.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for DimensionConfigurationView.xaml
    /// </summary>
    public partial class DimensionConfigurationView : UserControl
    {
        public DimensionConfigurationView()
        {
            InitializeComponent();
        }
    }
}
