/*
 * Holds separate rule-parameter settings for vertical and horizontal elements, each giving a type
 * with its width, depth, depth-by-layer and use-for-all values.
 */
using TeltaLix.Revit.FramingExtensions4D.Forms.RP;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

public class VerticalAndHorizontalTypesVM
{
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
}

/// <summary>
/// Each property starts as null until assigned.
/// </summary>
public class TypeSettingsVM
{
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
}
