/*
 * Groups a Revit view, the elements to tag in it and the tagging settings into one settable holder
 * with no logic.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using GarroRio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

namespace GarroRio.Revit.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }

    public TaggingConfiguration TagConfig { get; set; }
}
