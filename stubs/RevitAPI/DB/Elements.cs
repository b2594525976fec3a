// Revit stand-in: a plain replacement for the host's element API, with only the members that the
// built code calls and the constructors that a caller acting as Revit needs to make its model.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>The model: it hands out element ids and finds its elements by UniqueId.</summary>
    public class Document
    {
        private readonly Dictionary<string, Element> _elements = new();

        public Element GetElement(string uniqueId) =>
            uniqueId != null && _elements.TryGetValue(uniqueId, out var element) ? element : null;

        internal ElementId Add(Element element)
        {
            _elements.Add(element.UniqueId, element);
            return new ElementId(_elements.Count);
        }
    }

    public class ElementId
    {
        private readonly long _value;

        public ElementId(long value) => _value = value;

        public override string ToString() => _value.ToString();
    }

    /// <summary>An element of the model, with the text parameters that its family defines.</summary>
    public class Element
    {
        private readonly List<Parameter> _parameters;

        public Element(Document document, params string[] parameterNames)
        {
            Document = document;
            UniqueId = Guid.NewGuid().ToString();
            _parameters = parameterNames.Select(name => new Parameter(name)).ToList();
            Id = document.Add(this);
        }

        public Document Document { get; }

        public ElementId Id { get; }

        public string UniqueId { get; }

        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Name == name);
    }

    /// <summary>A text parameter of an element.</summary>
    public class Parameter
    {
        private string _value;

        internal Parameter(string name) => Name = name;

        internal string Name { get; }

        public string AsString() => _value;

        public bool Set(string value)
        {
            _value = value;
            return true;
        }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document) : base(document) { }
    }

    public class Dimension : Element
    {
        public Dimension(Document document) : base(document) { }
    }

    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
    }

    public class XYZ { }

    public abstract class Curve { }

    public class Reference { }

    public class Transform { }
}
