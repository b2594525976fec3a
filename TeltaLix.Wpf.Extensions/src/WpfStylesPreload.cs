namespace TeltaLix.Wpf.Extensions;

/// <summary>
/// Constructed before a window loads its XAML so that this assembly is loaded first.
/// </summary>
public class WpfStylesPreload
{
}
