namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The data that a wall frame has in common; a frame saved without it is incomplete.
    /// </summary>
    public class CommonWallFrameInfo
    {
    }
}
