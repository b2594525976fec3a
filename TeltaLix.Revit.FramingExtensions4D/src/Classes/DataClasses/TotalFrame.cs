using System.Collections.Generic;
using System.Linq;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// A wall frame's data, as the framing tool saves it on the model.
    /// </summary>
    public class TotalFrame
    {
        public CommonWallFrameInfo CommonWallFrameInfo { get; set; }

        public List<BracingGroup> BracingGroups { get; set; } = new();

        /// <summary>
        /// The bracing-group segment that lists the beam's UniqueId, or null.
        /// </summary>
        public BracingGroupSegment FindBracingGroupSegmentByBeamUid(string beamUid)
        {
            return BracingGroups.SelectMany(g => g.Segments).FirstOrDefault(s => s.BeamUids.Contains(beamUid));
        }
    }
}
