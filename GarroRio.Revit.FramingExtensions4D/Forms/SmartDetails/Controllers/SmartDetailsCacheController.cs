using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB;
using GarroRio.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    public static class SmartDetailsCacheController
    {
        private static readonly ConditionalWeakTable<Document, Dictionary<string, List<ElementAndIdAndName>>> Cache =
            new ConditionalWeakTable<Document, Dictionary<string, List<ElementAndIdAndName>>>();

        /// <summary>
        /// The element types of the categories in the document, as picker entries, not filtered
        /// any further. With useCache, the first list for a document and set of categories is kept
        /// (as long as the document lives) and handed out again.
        /// </summary>
        public static List<ElementAndIdAndName> GetNonFilteredElementsByCategory(Document doc,
            ICollection<BuiltInCategory> categories, bool useCache)
        {
            var documentCache = Cache.GetOrCreateValue(doc);
            var key = string.Join(",", categories.OrderBy(category => category));
            if (useCache && documentCache.TryGetValue(key, out var cached))
            {
                return cached;
            }

            var entries = new FilteredElementCollector(doc)
                .WhereElementIsElementType()
                .WherePasses(new ElementMulticategoryFilter(categories))
                .Select(element => new ElementAndIdAndName(element, element.Id, element.Name))
                .ToList();
            if (useCache)
            {
                documentCache[key] = entries;
            }

            return entries;
        }
    }
}
