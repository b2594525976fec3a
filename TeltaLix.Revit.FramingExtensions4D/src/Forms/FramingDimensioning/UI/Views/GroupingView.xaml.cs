/*
 * Code-behind for the grouping control; its constructor only loads the XAML layout and attaches no
 * handlers.
 */
using TeltaLix.HelpWindow;
using System.Windows;
using System.Windows.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GroupingView.xaml
    /// </summary>
    public partial class GroupingView : UserControl
    {
        public GroupingView()
        {
            InitializeComponent();
        }
    }
}
