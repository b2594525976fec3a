using System.Collections.Generic;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// One segment of a bracing group: the UniqueIds of its beams.
    /// </summary>
    public class BracingGroupSegment
    {
        public List<string> BeamUids { get; set; } = new();
    }
}
