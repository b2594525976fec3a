/*
 * Holds a Revit Element together with a KeyValue so both travel as one object.
 */
using TeltaLix.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace TeltaLix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;
    public KeyValue KeyValue;

    /// <summary>
    /// Stores both references as given; the public fields can still be reassigned later.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
        Element = element;
        KeyValue = keyValue;
    }
}
