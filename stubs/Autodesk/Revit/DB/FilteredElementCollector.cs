// Stand-in for the CAD host's API (Autodesk.Revit.DB): categories, part types and the element
// collector over a stand-in document. The host is a Windows-only native program that can't run here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_GenericModel,
        OST_DetailComponents,
        OST_StructuralFraming,
        OST_SpecialityEquipment,
        OST_DuctFitting,
        OST_PipeFitting,
        OST_CableTrayFitting,
        OST_ConduitFitting,
        OST_FabricationDuctwork
    }

    public enum PartType
    {
        Undefined,
        Elbow,
        Tee,
        Transition,
        Cross,
        Cap,
        Union
    }

    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    /// <summary>
    /// Passes elements of any of the given categories.
    /// </summary>
    public class ElementMulticategoryFilter : ElementFilter
    {
        private readonly HashSet<BuiltInCategory> _categories;

        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories)
        {
            _categories = new HashSet<BuiltInCategory>(categories);
        }

        public override bool PassesFilter(Element element) =>
            element.Category != null && _categories.Contains(element.Category.BuiltInCategory);
    }

    /// <summary>
    /// The elements of a document, narrowed by each filter applied.
    /// </summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(element => element is ElementType);
            return this;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            _elements = _elements.Where(filter.PassesFilter);
            return this;
        }

        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
