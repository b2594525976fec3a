namespace TeltaLix.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the collapsable dimensioning window.
    /// </summary>
    public class AsyncMainViewModel
    {
    }
}
