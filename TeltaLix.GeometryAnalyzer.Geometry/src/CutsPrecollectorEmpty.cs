/*
 * Implements ICutsPrecollector without any geometry analysis: it ignores both arguments and
 * returns the Cuts list, which stays empty unless set.
 */
using System.Collections.Generic;
using TeltaLix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TeltaLix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TeltaLix.GeometryAnalyzer.Models;

namespace TeltaLix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = [];

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Returns the stored list itself, so any change the caller makes to it also changes
            // Cuts.
            return Cuts;
        }
    }
}
