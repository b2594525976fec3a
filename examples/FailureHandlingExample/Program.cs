// Plays Revit's part, as the add-in's host would: it hands a transaction's failures to the
// failure preprocessor, then asks the brace-group filter about each stud of a framed wall.
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using TeltaLix.Revit.Extentions.Forms;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses;
using TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;
using TeltaLix.Revit.FramingExtensions4D.Classes.Services.Search;

internal static class Program
{
    /// <summary>
    /// Passes any element that defines the frame-host parameter, whether it is set or not; the wall
    /// defines only the frame-data parameter, so it is refused here.
    /// </summary>
    private class StudFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem) =>
            elem.LookupParameter(ExtractFrameRelatedDataFromElement.FrameHostParameterName) != null;

        public bool AllowReference(Reference reference, XYZ position) => false;
    }

    private static void Main()
    {
        // A new random id, equal to no built-in failure id.
        var joinFailure = new FailureDefinitionId(Guid.NewGuid());
        Commit("no failures");
        Commit("a join warning", new FailureMessageAccessor(joinFailure, FailureResolutionType.Default));
        // FailureHandlingTests expect three attempted resolutions to roll back and show the error
        // dialog, which TaskDialog.Show writes to the console.
        Commit("a failure resolved three times", new FailureMessageAccessor(joinFailure,
            FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.DetachElements));
        // No attempted resolutions; the tests expect this id to roll back without any dialog.
        Commit("a family type that cannot be made", new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB));

        PickBraceGroupMembers();
    }

    private static void Commit(string what, params FailureMessageAccessor[] failures)
    {
        var result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(failures));
        Console.WriteLine($"Commit with {what}: {result}");
    }

    private static void PickBraceGroupMembers()
    {
        // Each Element adds itself to the model in its constructor and takes the model's element
        // count as its id, so the wall gets 1 and the studs get 2 to 5.
        var model = new Document();
        var wall = new Element(model, ExtractFrameRelatedDataFromElement.FrameDataParameterName);
        var studs = new Element[4];
        var segment = new BracingGroupSegment();
        for (int i = 0; i < studs.Length; i++)
        {
            studs[i] = new Element(model, ExtractFrameRelatedDataFromElement.FrameHostParameterName);
            studs[i].LookupParameter(ExtractFrameRelatedDataFromElement.FrameHostParameterName).Set(wall.UniqueId);
            // Only the studs with ids 3 and 4 go into the segment; ids 2 and 5 name the wall as
            // their host but are not braced.
            if (i is 1 or 2)
                segment.BeamUids.Add(studs[i].UniqueId);
        }

        var frame = new TotalFrame { CommonWallFrameInfo = new CommonWallFrameInfo() };
        frame.BracingGroups.Add(new BracingGroup { Segments = { segment } });
        var xml = new StringWriter();
        // Serialized with the same TotalFrame XmlSerializer type that GetFrameFromStud reads back.
        new XmlSerializer(typeof(TotalFrame)).Serialize(xml, frame);
        wall.LookupParameter(ExtractFrameRelatedDataFromElement.FrameDataParameterName).Set(xml.ToString());

        var filter = new BraceGroupElementSelectionFilter(new StudFilter());
        // BraceGroupSelectionTests expect only ids 3 and 4 to be allowed; the wall fails
        // StudFilter.
        foreach (var element in new[] { wall }.Concat(studs))
        {
            string kind = element == wall ? "Wall" : "Stud";
            Console.WriteLine($"{kind} {element.Id}: {(filter.AllowElement(element) ? "may be picked" : "refused")}");
        }
    }
}
