// Stand-in for the CAD host's API (Autodesk.Revit.DB): the host is a Windows-only native program
// that can't run here. Only the members that the parts call, with the plain behaviour they rely on.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A model: the elements added to it. Add stands for the host creating an element in the model.
    /// </summary>
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        internal IEnumerable<Element> Elements => _elements;

        public T Add<T>(T element) where T : Element
        {
            element.Document = this;
            _elements.Add(element);
            return element;
        }
    }

    public class ElementId
    {
        public static ElementId InvalidElementId { get; } = new ElementId(-1);

        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; }

        public override bool Equals(object obj) => obj is ElementId other && other.IntegerValue == IntegerValue;

        public override int GetHashCode() => IntegerValue;

        public override string ToString() => IntegerValue.ToString();
    }

    public class Element
    {
        private static int _lastId;

        public Element()
        {
            Id = new ElementId(System.Threading.Interlocked.Increment(ref _lastId));
        }

        public ElementId Id { get; }

        public Document Document { get; internal set; }

        public virtual string Name { get; set; }

        public Category Category { get; set; }
    }

    /// <summary>
    /// An element category; BuiltInCategory says which of the host's own categories it is.
    /// </summary>
    public class Category
    {
        public Category(BuiltInCategory builtInCategory)
        {
            BuiltInCategory = builtInCategory;
        }

        public BuiltInCategory BuiltInCategory { get; }
    }

    public class ElementType : Element
    {
    }

    public enum FamilyPlacementType
    {
        OneLevelBased,
        WorkPlaneBased,
        CurveBased
    }

    public class Family : Element
    {
        public FamilyPlacementType FamilyPlacementType { get; set; }

        /// <summary>
        /// The family's part type (the host keeps it in the family's part-type parameter).
        /// </summary>
        public PartType PartType { get; set; }
    }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }
    }

    /// <summary>
    /// A view's name is unique among the views of its document: setting a taken name throws, as in
    /// the host.
    /// </summary>
    public class View : Element
    {
        private string _name;

        public override string Name
        {
            get => _name;
            set
            {
                if (Document != null && Document.Elements.Any(e => e is View && e != this && e.Name == value))
                {
                    throw new System.ArgumentException("The name \"" + value + "\" is already in use.");
                }

                _name = value;
            }
        }
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }
}
