/*
 * Shows an AsyncMainViewModel in a window that a template button toggles between a fixed narrow
 * width and the width the window first settled at. Once the native window handle exists, DWM
 * corner rounding is turned off and the minimize and maximize buttons are hidden. The first size
 * change with a nonzero previous width records the expanded width. A collapse requested earlier
 * through SetStartAsCollapsed is applied at that same moment.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using TeltaLix.CommonControls;
using TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using TeltaLix.Wpf.Extensions;
using TeltaLix.Wpf.Preload;
using TeltaLix.Wpf.Styles.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView : Window
    {
        /// <summary>
        /// Stays zero until OnWindowSizeChanged captures the expanded width, and that zero test is
        /// what makes the capture run only once.
        /// </summary>
        private double _widthOnStart;
        private double _widthCollapsed = 59;
        /// <summary>
        /// Lets a collapse requested before the width capture be applied again once the capture
        /// happens.
        /// </summary>
        private bool _startCollapsed;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title = title;
            Preloader.Load();

            this.InitializeComponent();
            this.DataContext = viewModel;
            this.SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }
      

        private void OnSourceInitialized(object sender, EventArgs e)
        {
            var hwnd = new System.Windows.Interop.WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private void SetWindowSharpCorners(IntPtr hwnd)
        {
            var prefs = DwmWindowCornerPreference.DWMWCP_DONOTROUND;  // No rounding = sharp
            DwmSetWindowAttribute(hwnd, 33, ref prefs, sizeof(int));
        }

        [DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        enum DwmWindowCornerPreference : int
        {
            DWMWCP_DEFAULT = 0,
            DWMWCP_DONOTROUND = 1,
            DWMWCP_ROUND = 2,
            DWMWCP_ROUNDSMALL = 3,
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // Expects a sender inside the window's control template, whose TemplatedParent is the
            // window itself.
            Window window = (Window)((FrameworkElement)sender).TemplatedParent;
            window.Close();
        }

        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double actual = e.NewSize.Width;
            double prev = e.PreviousSize.Width;

            // The first event has a zero previous width and is skipped; a later change from 300 to
            // 420 records 420, and the SizeChanged raised by setting Width below is ignored.
            if (_widthOnStart == 0 && prev != 0)
            {
                _widthOnStart = actual;
                // From here on only the height follows content, so the toggle can set Width
                // freely.
                SizeToContent = SizeToContent.Height;
                Width = actual;
                if (_startCollapsed)
                {
                    SetStartAsCollapsed();
                    _startCollapsed = false;
                }
            }
        }

        public override void OnApplyTemplate()
        {
            var collapseButton = GetTemplateChild("btnCollapse");
            if (collapseButton != null)
            {
                ((Button)collapseButton).Click += btnCollapseClick;
            }

            base.OnApplyTemplate();
        }
        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            // Before the template is applied the button is null, so only the width changes.
            var collapseButton = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;

            if (collapseButton != null)
            {
                (((Button)collapseButton).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
            }
        }
        /// <summary>
        /// A width of 59.4 counts as collapsed, while 60.2 does not.
        /// </summary>
        public bool IsCollapsed() => Math.Abs(Width - _widthCollapsed) < 1;

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            // The arrow icon points right while collapsed and left while expanded.
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
                this.Title = _title;
            }
            else
            {
                Width = _widthCollapsed;
                (((Button)sender).Content as XamlImage).SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
                this.Title = "";
            }
        }


        protected override void OnSourceInitialized(EventArgs e)
        {
            // The base call raises SourceInitialized, so the corners are squared before the
            // buttons are hidden.
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }

    }
}
