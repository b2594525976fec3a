/*
 * Code-behind for the MeasureNearDetailsView control; its constructor only loads the XAML layout.
 */
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.Windows.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureNearDetailsView : UserControl
    {
        public MeasureNearDetailsView()
        {
            InitializeComponent();
        }
    }
}
