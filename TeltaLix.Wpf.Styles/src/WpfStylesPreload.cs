namespace TeltaLix.Wpf.Styles;

/// <summary>
/// Constructed by the preloader so that this assembly is loaded before XAML needs it.
/// </summary>
public class WpfStylesPreload
{
}
