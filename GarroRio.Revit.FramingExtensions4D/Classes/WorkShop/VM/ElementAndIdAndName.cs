using Autodesk.Revit.DB;

namespace GarroRio.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// An entry of a type picker: the element (null for "none"), its id and the name shown.
    /// </summary>
    public class ElementAndIdAndName
    {
        public ElementAndIdAndName(Element elem, ElementId id, string name)
        {
            Elem = elem;
            Id = id;
            Name = name;
        }

        public Element Elem { get; }
        public ElementId Id { get; }
        public string Name { get; }
    }
}
