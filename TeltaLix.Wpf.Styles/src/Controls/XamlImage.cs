using System.Windows.Controls;

namespace TeltaLix.Wpf.Styles.Controls;

/// <summary>
/// An image drawn in XAML: its picture is the control template, set by resource key.
/// </summary>
public class XamlImage : Control
{
}
