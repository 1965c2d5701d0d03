/*
 * Keeps one process-wide list of report entries, each a type, an element and a message; Log
 * appends to it while holding a lock on the list.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using GarroRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

namespace GarroRio.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// Collects the entries of the assembly error report.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        private static readonly List<(ReportItemType Type, Element Element, string Message)> _items =
            new List<(ReportItemType, Element, string)>();

        /// <summary>
        /// Items is the same list that Log adds to, exposed read-only. The class has no member that
        /// removes entries.
        /// </summary>
        public static IReadOnlyList<(ReportItemType Type, Element Element, string Message)> Items => _items;

        public static void Log(ReportItemType type, Element element, string message)
        {
            lock (_items)
            {
                _items.Add((type, element, message));
            }
        }
    }
}
