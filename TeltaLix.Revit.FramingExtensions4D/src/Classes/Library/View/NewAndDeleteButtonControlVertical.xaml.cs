/*
 * Code-behind for a WPF user control. Its constructor only loads the markup, so its arrangement
 * and bindings are all defined in that markup.
 */
using TeltaLix.Wpf.Extensions;
using TeltaLix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;
using TeltaLix.Wpf.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        /// <summary>
        /// Parameterless so the control can be used from markup.
        /// </summary>
        public NewAndDeleteButtonControlVertical()
        {
            // Builds the control's elements from its compiled markup. The control has no content
            // before this call.
            InitializeComponent();
        }
    }
}
