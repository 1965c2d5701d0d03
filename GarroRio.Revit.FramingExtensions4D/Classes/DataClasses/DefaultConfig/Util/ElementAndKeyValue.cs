/*
 * Pairs a Revit element with a KeyValue so the two travel together as one object.
 */
using Autodesk.Revit.DB;
using GarroRio.ElementExtentions.StorageClasses;

namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;



public class ElementAndKeyValue(Element element, KeyValue keyValue)
{
    /// <summary>
    /// Both fields take the constructor arguments unchanged and stay public and reassignable.
    /// </summary>
    public Element Element = element;
    public KeyValue KeyValue = keyValue;
}
