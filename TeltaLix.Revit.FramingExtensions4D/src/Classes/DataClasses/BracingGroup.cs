/*
 * Groups a frame's bracing segments; TotalFrame searches every group's segments for a beam's
 * UniqueId.
 */
using System.Collections.Generic;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class BracingGroup
    {
        public List<BracingGroupSegment> Segments { get; set; } = new();
    }
}
