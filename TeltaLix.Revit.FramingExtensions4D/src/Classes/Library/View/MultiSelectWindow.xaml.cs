/*
 * Code-behind for a WPF window whose constructor calls Preloader.Load before loading its markup.
 * The window's elements are created only after that call returns.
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
    /// Логика взаимодействия для MultiSelectWindow.xaml
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        /// <summary>
        /// The two calls run in a fixed order on each construction.
        /// </summary>
        public MultiSelectWindow()
        {
            // Runs before InitializeComponent, so whatever this call prepares is in place before
            // the window's markup is loaded.
            Preloader.Load();
            // Loads the window's compiled markup and assigns its named elements.
            InitializeComponent();
        }
    }
}
