/*
 * Extends the frame configuration with a wall thickness taken from the API, which is kept only in
 * memory.
 */
using System.Xml.Serialization;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace Ac.Revit.Framing4D.UI.ViewModels;

public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
{
    /// <summary>
    /// Excluded from XML, so a deserialized instance keeps -1 until something sets it.
    /// </summary>
    [XmlIgnore]
    public double ThicknessApi = -1;


    public FrameConfigurationBaseSmartWalls()
    {
    }

    public FrameConfigurationBaseSmartWalls(string name, string guid, ConfigurationType configurationType, int structuralMaterialType,
        double thicknessApi) : base(name, guid, configurationType,
        structuralMaterialType)
    {
        ThicknessApi = thicknessApi;
    }
}
