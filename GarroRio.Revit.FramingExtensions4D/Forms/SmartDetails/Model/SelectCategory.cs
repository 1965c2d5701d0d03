/*
 * Ties each selectable category to one host built-in category and sorts the selections into
 * groups. ToBuiltinCategories looks the choice up in a fixed table and wraps the match in a new
 * one-item list. IsFitting marks the four MEP fitting choices, and IsValidFittingPartType accepts
 * six fitting part types and rejects the rest.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Model
{
    /// <summary>
    /// The categories a detail's family type can be picked from.
    /// </summary>
    public enum SelectCategory
    {
        GenericModels,
        DetailItems,
        StructuralFraming,
        SpecialtyEquipment,
        DuctFittings,
        PipeFittings,
        CableTrayFittings,
        ConduitFittings,
        FabricationDuctwork
    }

    /// <summary>
    /// How a detail is placed: at a point or along a line.
    /// </summary>
    public enum DetailPlacementType
    {
        /// <summary>
        /// Undefined is the enum's zero value, so an unset DetailPlacementType field reads as
        /// Undefined.
        /// </summary>
        Undefined,
        PointBased,
        LineBased
    }

    public static class SelectCategoryExtensions
    {
        /// <summary>
        /// The table has one entry for each of the nine SelectCategory members, and each entry maps
        /// to a single built-in category.
        /// </summary>
        private static readonly Dictionary<SelectCategory, BuiltInCategory> Categories = new Dictionary<SelectCategory, BuiltInCategory>
        {
            { SelectCategory.GenericModels, BuiltInCategory.OST_GenericModel },
            { SelectCategory.DetailItems, BuiltInCategory.OST_DetailComponents },
            { SelectCategory.StructuralFraming, BuiltInCategory.OST_StructuralFraming },
            { SelectCategory.SpecialtyEquipment, BuiltInCategory.OST_SpecialityEquipment },
            { SelectCategory.DuctFittings, BuiltInCategory.OST_DuctFitting },
            { SelectCategory.PipeFittings, BuiltInCategory.OST_PipeFitting },
            { SelectCategory.CableTrayFittings, BuiltInCategory.OST_CableTrayFitting },
            { SelectCategory.ConduitFittings, BuiltInCategory.OST_ConduitFitting },
            { SelectCategory.FabricationDuctwork, BuiltInCategory.OST_FabricationDuctwork }
        };

        /// <summary>
        /// The host categories the selection stands for.
        /// </summary>
        public static List<BuiltInCategory> ToBuiltinCategories(this SelectCategory category)
        {
            // The indexer throws KeyNotFoundException for a value outside the table, such as an
            // integer cast to SelectCategory. Each call returns a new list.
            return new List<BuiltInCategory> { Categories[category] };
        }

        public static bool IsFitting(this SelectCategory category)
        {
            // FabricationDuctwork is not in this test, so IsFitting returns false for it, as it
            // does for the first four members.
            return category == SelectCategory.DuctFittings || category == SelectCategory.PipeFittings ||
                   category == SelectCategory.CableTrayFittings || category == SelectCategory.ConduitFittings;
        }
    }

    public static class SmartDetailSupportedCategories
    {
        /// <summary>
        /// The fitting part types a detail can be placed on.
        /// </summary>
        public static bool IsValidFittingPartType(PartType partType)
        {
            // Elbow, tee, cross, transition, union and cap pass; any other part type falls to
            // default and gives false.
            switch (partType)
            {
                case PartType.Elbow:
                case PartType.Tee:
                case PartType.Cross:
                case PartType.Transition:
                case PartType.Union:
                case PartType.Cap:
                    return true;
                default:
                    return false;
            }
        }
    }
}
