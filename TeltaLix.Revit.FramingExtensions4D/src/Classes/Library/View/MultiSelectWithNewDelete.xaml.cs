/*
 * Code-behind for a WPF user control. Its constructor only loads the control's markup, so the
 * markup defines its behaviour through bindings rather than handlers in this class.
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
    /// Логика взаимодействия для MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        /// <summary>
        /// Public and parameterless, so the control can be placed directly in other markup.
        /// </summary>
        public MultiSelectWithNewDelete()
        {
            // Creates the control's elements from its markup. Named elements can be used only
            // after this call.
            InitializeComponent();
        }
    }
}
