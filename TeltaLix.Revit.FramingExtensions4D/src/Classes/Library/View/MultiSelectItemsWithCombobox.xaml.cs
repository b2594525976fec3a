/*
 * Code-behind for a WPF user control. Its constructor only builds the control's element tree from
 * its markup, so all layout and bindings come from that markup.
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
    /// Логика взаимодействия для MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        /// <summary>
        /// WPF creates this control through this public parameterless constructor when it is
        /// declared in other markup.
        /// </summary>
        public MultiSelectItemsWithCombobox()
        {
            // Loads the compiled markup for this partial class. Until this call returns, named
            // elements are not yet assigned.
            InitializeComponent();
        }
    }
}
