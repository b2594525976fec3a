/*
 * Code-behind for a WPF user control. Its only logic is loading the markup in the constructor, so
 * any change to content or bindings belongs in that markup.
 */
using TeltaLix.Wpf.Extensions;
using TeltaLix.Wpf.Preload;
using System.Windows;
using System.Windows.Controls;
using TeltaLix.Wpf.Controls;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Логика взаимодействия для NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        /// <summary>
        /// WPF calls this parameterless constructor when the control appears in markup.
        /// </summary>
        public NewAndDeleteButtonControl()
        {
            // Loads this partial class's markup and wires its named elements.
            InitializeComponent();
        }
    }
}
