namespace TeltaLix.TreeListViewControl.TreeListViewCustom;

/// <summary>
/// Text-changed behaviour of the tree list view; the preloader constructs it to load this assembly.
/// </summary>
public class TextChangedBehavior
{
}
