/*
 * Code-behind for a WPF window. Constructing it only loads its markup, and the caller then decides
 * whether to show it modally or not.
 */
using TeltaLix.Wpf.Extensions;
using TeltaLix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;
using TeltaLix.Wpf.Controls;
using System.Security.Cryptography;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        /// <summary>
        /// Creating the window does not show it.
        /// </summary>
        public MultiSelectOkCancelWindow()
        {
            // Builds the window's elements from its markup. Fields for named elements stay null
            // until this returns.
            InitializeComponent();
        }
    }
}
