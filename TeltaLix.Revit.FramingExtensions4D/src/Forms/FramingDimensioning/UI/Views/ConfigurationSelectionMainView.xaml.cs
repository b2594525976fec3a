/*
 * Shows a details view model in a dialog window and closes it with the result carried by the view
 * model's Close event. That handler is detached on both the programmatic close and the
 * user-initiated close.
 */
using TeltaLix.Common.UI.ViewInitialization;
using TeltaLix.Common.UI.ViewInitialization.ViewInitiliazers;
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.ComponentModel;
using System.Windows;
using TeltaLix.Wpf.Preload;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView : Window
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer()) { }
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            viewInitializer.InitializeView(this);
            this.DataContext = viewModel;
            // Both handlers cast DataContext to ConfigurationSelectionMainViewModel, so any other
            // view model passed in fails at that cast.
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }

        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            // DialogResult can only be set on a window shown with ShowDialog.
            DialogResult = result;
            Close();
        }
    }
}
