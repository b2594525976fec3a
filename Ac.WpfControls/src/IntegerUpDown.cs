namespace Ac.WpfControls;

/// <summary>
/// Integer up-down of the Ac controls; the preloader constructs it to load this assembly.
/// </summary>
public class IntegerUpDown
{
}
