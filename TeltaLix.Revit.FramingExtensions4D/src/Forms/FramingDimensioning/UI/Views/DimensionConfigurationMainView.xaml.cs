/*
 * Shows the dimension configuration view model in a dialog and calls its Load once the window has
 * loaded. A view-model Close sets the dialog result and closes the window. Any other close
 * detaches the handlers, reports false to the view model through CloseView and clears the
 * DataContext.
 */
using TeltaLix.Common.UI.ViewInitialization;
using TeltaLix.Common.UI.ViewInitialization.ViewInitiliazers;
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TeltaLix.Wpf.Preload;
using System;
using System.ComponentModel;
using System.Windows;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView : Window
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer()) { }
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();

            InitializeComponent();
            viewInitializer.InitializeView(this);
            this.DataContext = viewModel;
            Loaded += Load;
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }
        
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // The view model's Close handler is removed before its CloseView runs, so any Close
            // event raised there no longer reaches CloseView here.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(false);
            DialogResult = false;
            this.DataContext = null;
        }

        private void CloseView(bool result)
        {
            // Removing Closing first leaves the chosen DialogResult and the DataContext untouched
            // when Close runs.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult = result;
            Close();
        }

        private void Load(object sender, EventArgs args)
        {
            // Detaching here keeps Load from running a second time if Loaded fires again later.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
