/*
 * Checks BraceGroupElementSelectionFilter on a model laid out as the framing tool leaves it: studs
 * naming their wall's UniqueId, and the wall holding its frame as XML. xUnit makes a new instance
 * of the class for each test, so each test starts with its own model and wall.
 */
using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses;
using TeltaLix.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups.Modify;
using TeltaLix.Revit.FramingExtensions4D.Classes.Services.Search;
using Xunit;

namespace TeltaLix.Tests;

public class BraceGroupSelectionTests
{
    /// <summary>
    /// Passes every element but Refused, so a test can make the inner filter turn down a stud that
    /// the frame lists.
    /// </summary>
    private class AnyStud : ISelectionFilter
    {
        public Element Refused;
        public bool AllowElement(Element elem) => elem != Refused;
        public bool AllowReference(Reference reference, XYZ position) => false;
    }

    private readonly Document _model = new();
    private readonly Element _wall;
    private readonly AnyStud _studFilter = new();

    public BraceGroupSelectionTests()
    {
        _wall = new Element(_model, ExtractFrameRelatedDataFromElement.FrameDataParameterName);
    }

    /// <summary>A stud of the wall, as the framing tool leaves it.</summary>
    private Element Stud()
    {
        var stud = new Element(_model, ExtractFrameRelatedDataFromElement.FrameHostParameterName);
        stud.LookupParameter(ExtractFrameRelatedDataFromElement.FrameHostParameterName).Set(_wall.UniqueId);
        return stud;
    }

    /// <summary>
    /// Writes one group with one segment holding the given studs, and replaces whatever frame the
    /// wall held before.
    /// </summary>
    private void SaveFrame(params Element[] bracedStuds)
    {
        var segment = new BracingGroupSegment();
        foreach (var stud in bracedStuds)
            segment.BeamUids.Add(stud.UniqueId);
        var frame = new TotalFrame { CommonWallFrameInfo = new CommonWallFrameInfo() };
        frame.BracingGroups.Add(new BracingGroup { Segments = { segment } });

        var xml = new StringWriter();
        new XmlSerializer(typeof(TotalFrame)).Serialize(xml, frame);
        _wall.LookupParameter(ExtractFrameRelatedDataFromElement.FrameDataParameterName).Set(xml.ToString());
    }

    [Fact]
    public void StudInABraceGroupSegmentMayBePicked()
    {
        var braced = Stud();
        SaveFrame(braced);

        Assert.True(new BraceGroupElementSelectionFilter(_studFilter).AllowElement(braced));
    }

    [Fact]
    public void OtherElementsAreRefused()
    {
        var braced = Stud();
        var free = Stud();
        SaveFrame(braced);
        var filter = new BraceGroupElementSelectionFilter(_studFilter);

        Assert.False(filter.AllowElement(free));
        // An element without the host parameter gives GetElement a null UniqueId, so no wall and
        // no frame are found.
        Assert.False(filter.AllowElement(new Element(_model)));
        Assert.False(filter.AllowReference(new Reference(), new XYZ()));
        _studFilter.Refused = braced;
        // The inner filter's refusal holds even for a braced stud.
        Assert.False(filter.AllowElement(braced));
    }

    [Fact]
    public void StudWithUnreadableFrameDataIsRefused()
    {
        var stud = Stud();
        // Unclosed XML makes XmlSerializer throw inside GetFrameFromStud; the filter is expected
        // to refuse rather than let the exception through.
        _wall.LookupParameter(ExtractFrameRelatedDataFromElement.FrameDataParameterName).Set("<TotalFrame><BracingGroups>");

        Assert.False(new BraceGroupElementSelectionFilter(_studFilter).AllowElement(stud));
    }
}
