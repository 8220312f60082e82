// Stand-in for Autodesk Revit's API (Autodesk.Revit.DB): the host CAD program is not rebuilt.
// An in-memory document with its elements, holding only the members that the project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int value)
        {
            IntegerValue = value;
        }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;
    }

    public class Document
    {
        internal List<Element> Elements { get; } = new List<Element>();
    }

    public class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        /// <summary>
        /// Adds the new element to the document, with the next free id.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            Id = new ElementId(document.Elements.Count + 1);
            document.Elements.Add(this);
        }

        public ElementId Id { get; }

        public Document Document { get; }

        public virtual string Name { get; set; }

        /// <summary>
        /// The parameter of that name, or null when the element has none.
        /// </summary>
        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Name == name);

        internal void AddParameter(Parameter parameter) => _parameters.Add(parameter);
    }

    public class Parameter
    {
        private string _value;

        /// <summary>
        /// Adds a text parameter of that name to the element.
        /// </summary>
        public Parameter(Element element, string name)
        {
            Name = name;
            element.AddParameter(this);
        }

        internal string Name { get; }

        public string AsString() => _value;

        public bool Set(string value)
        {
            _value = value;
            return true;
        }
    }

    public class View : Element
    {
        public View(Document document) : base(document)
        {
        }

        public int Scale { get; set; }
    }

    public class ViewDrafting : View
    {
        public ViewDrafting(Document document) : base(document)
        {
        }
    }

    public class FamilyInstance : Element
    {
        public FamilyInstance(Document document) : base(document)
        {
        }

        public Mechanical.Space Space { get; set; }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        /// <summary>
        /// Keeps the elements of that class or of a class derived from it.
        /// </summary>
        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : Element
    {
        public Space(Document document) : base(document)
        {
        }
    }
}
