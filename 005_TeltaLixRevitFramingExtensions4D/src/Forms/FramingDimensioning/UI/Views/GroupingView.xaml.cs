using TeltaLix.GeometryAnalyzer.Models;
using TeltaLix.GeometryAnalyzer.ViewModel;
using TeltaLix.GlobalConstants.Commands;
using TeltaLix.HelpWindow;
using TeltaLix.HelpWindow.Presenters;
using TeltaLix.Revit.Extentions.HostEvents;
using TeltaLix.Utilities.Exceptions.Wpf;
using System.Windows;
using System.Windows.Controls;
using TestWindows;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    /// <summary>
    /// Interaction logic for GroupingView.xaml
    /// </summary>
    public partial class GroupingView : UserControl
    {
        /// <summary>
        /// The UI and its bindings are defined entirely in the XAML; the code-behind only builds
        /// it.
        /// </summary>
        public GroupingView()
        {
            InitializeComponent();
        }
    }
}
