/*
 * Holds one named frame configuration for the UI and for XML serialization: name, identifier
 * string, configuration type, structural material and an optional display label. The serializer
 * uses the empty constructor and code uses the full one, while GetNone builds the placeholder
 * entry named after the NONE description.
 */
using System.Xml.Serialization;
using TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using TeltaLix.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB.Structure;

namespace Ac.Revit.Framing4D.UI.ViewModels;

public class FrameConfigurationBase
{
    private string _name;
    private string _displayName;
    private string _guid;
    private ConfigurationType _ct;

    public ConfigurationType Ct
    {
        get => _ct;
        set => _ct = value;
    }

    public string Name
    {
        get => _name;
        set => _name = value;
    }

    [XmlIgnore]
    public string DisplayName
    {
        // Not serialized; a null, empty or whitespace label falls back to Name.
        get => string.IsNullOrWhiteSpace(_displayName) ? Name : _displayName;
        set => _displayName = value;
    }

    public string Guid
    {
        get => _guid;
        set => _guid = value;
    }

    /// <summary>
    /// A public field, so XmlSerializer writes it as well; defaults to Wood.
    /// </summary>
    public StructuralMaterialType StrMaterialType = StructuralMaterialType.Wood;

    public FrameConfigurationBase()
    {
    }

    public FrameConfigurationBase(string name, string guid, ConfigurationType configurationType, int structuralMaterialType,
        string displayName = null)
    {

        _name = name;
        _guid = guid;
        Ct = configurationType;
        try
        {
            // The cast keeps any integer, even one that matches no enum member.
            StrMaterialType = (StructuralMaterialType)structuralMaterialType;
        }
        catch
        {
        }

        _displayName = displayName;
    }

    public static FrameConfigurationBase GetNone()
    {
        return new FrameConfigurationBase(GetNoneString(), "-1",
            ConfigurationType.NONE, 0);
    }

    public static string GetNoneString()
    {
        return ConfigurationType.NONE.GetDescription();
    }
}
