/*
 * Mark parameters that also write the element's "Framing" and "Framing Layer" parameters before
 * the base class applies its own.
 */
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.FramingExtensions4D;

public class MarkParametersWithFramingLayer : Classes.Mark.MarkParameters
{
    public string Framing { get; set; }

    /// <summary>
    /// Defaults to empty, so Apply writes an empty layer when none is set.
    /// </summary>
    public string FramingLayer { get; set; } = "";

    public MarkParametersWithFramingLayer()
    {
    }

    public void Apply(Element element, bool applyFmWoodGrade = false)
    {
        FramingParameterUtils.SetParameterValue(element, "Framing", Framing);
        FramingParameterUtils.SetParameterValue(element, "Framing Layer", FramingLayer);

        base.Apply(element, applyFmWoodGrade);
    }
}
