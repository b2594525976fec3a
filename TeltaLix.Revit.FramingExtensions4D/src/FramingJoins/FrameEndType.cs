namespace TeltaLix.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How a frame member ends at a join.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}
