namespace TeltaLix.HelpWindow.ToolTipModlessWindow;

/// <summary>
/// An item of the help tool-tip window; the preloader constructs it to load this assembly.
/// </summary>
public class HelpItem
{
}
