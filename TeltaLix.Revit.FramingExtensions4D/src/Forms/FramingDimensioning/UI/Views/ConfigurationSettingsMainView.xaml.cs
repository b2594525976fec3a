/*
 * Shows the settings view model in a dialog. A view-model Close sets the dialog result from its
 * argument, while any other close reports false to the view model and clears the DataContext.
 */
using TeltaLix.Common.UI.ViewInitialization;
using TeltaLix.Common.UI.ViewInitialization.ViewInitiliazers;
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.ComponentModel;
using System.Windows;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{

    public partial class ConfigurationSettingsMainView : Window
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer()) { }
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            viewInitializer.InitializeView(this);
            this.DataContext = viewModel;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // Both handlers detach before acting, so any Close event raised from the view model's
            // CloseView no longer reaches this window.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            this.DataContext = null;
        }
        private void CloseView(bool result)
        {
            // Detaching Closing first keeps ViewClosing from overriding the result and clearing
            // the DataContext during Close.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }
    }
}
