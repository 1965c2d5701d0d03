/*
 * Acts as a XAML multi-value converter that turns a selected category into the list of family
 * types offered for choice. Convert parses the first bound value as a SelectCategory. It then
 * picks one of two filters by the global tool type. Both filters ask SmartDetailsCacheController
 * for the document's types in that category and put a None entry first. A static helper maps a
 * type's family placement to a DetailPlacementType.
 */
using GarroRio.ElementUtils;
using GarroRio.Revit.FramingExtensions4D.Classes.WorkShop.VM;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Model;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations;
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class StaticSmartDetailsCacheConverter : MarkupExtension, IMultiValueConverter
    {
        /// <summary>
        /// Only values[0] is read, so any extra bindings only make the converter run again when
        /// they change. Any exception, including an empty values array, is swallowed and gives
        /// null.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The value's text has to parse as a SelectCategory; otherwise the method falls
                // through to null.
                if (Enum.TryParse(values[0].ToString(), out SelectCategory selectedCategory))
                {

                    // In smart-details mode the types are line- or point-placed; in any other mode
                    // the point-based rules apply.
                    if (SmartDetailsGlobalSettings.SmartDetailsToolType.IsSmartDetails())
                            return  GetValidTypes(selectedCategory);

                    return GetPointBasedTypes(selectedCategory);

                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Keeps only FamilySymbols whose family is WorkPlaneBased or CurveBased. A symbol with a
        /// null Family fails every test and is dropped.
        /// </summary>
        private List<ElementAndIdAndName> GetValidTypes(SelectCategory selectedCategory)
        {
            var preList = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc,
                selectedCategory.ToBuiltinCategories(), true);


            // The None entry, with a null element and InvalidElementId, always comes first, so the
            // list is never empty.
            var output = new List<ElementAndIdAndName> { new ElementAndIdAndName(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone")) };
            output.AddRange(preList.Where(fs => fs.Elem is FamilySymbol familySymbol &&
                                                (familySymbol.Family?.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased || fs.Elem is FamilySymbol curveSymbol && curveSymbol.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased)
                                                || fs.Elem is FamilySymbol lineSymbol && lineSymbol.Family?.FamilyPlacementType == FamilyPlacementType.CurveBased));
            return output;
        }

        /// <summary>
        /// Picks one filter by category and applies it to the cached types. The result starts with
        /// the same None entry.
        /// </summary>
        private List<ElementAndIdAndName> GetPointBasedTypes(SelectCategory selectedCategory)
        {
            var preList = SmartDetailsCacheController.GetNonFilteredElementsByCategory(DetailSettings.doc,
                selectedCategory.ToBuiltinCategories(), true);

            // By default only work-plane-based family symbols pass.
            Func<ElementAndIdAndName, bool> filterExpression = (fs) =>  fs.Elem is FamilySymbol familySymbol &&
                                            familySymbol.Family.FamilyPlacementType == FamilyPlacementType.WorkPlaneBased;

            // Fabrication ductwork keeps every cached element, including ones that are not
            // FamilySymbols.
            if (selectedCategory == SelectCategory.FabricationDuctwork)
            {
                filterExpression = (_) => true;
            }

            // This check runs after the ductwork one, so a fitting category ends up using this
            // filter. It requires level-based placement and a part type that
            // SmartDetailSupportedCategories accepts.
            if (selectedCategory.IsFitting())
            { 
                filterExpression = (fs) => fs.Elem is FamilySymbol familySymbol &&
                                           familySymbol.Family.FamilyPlacementType == FamilyPlacementType.OneLevelBased &&
                                           SmartDetailSupportedCategories.IsValidFittingPartType(PartTypeUtils.GetPartType(familySymbol));

            }


            var output = new List<ElementAndIdAndName> { new ElementAndIdAndName(null, ElementId.InvalidElementId, Ac.Mui.Localization.GetString("cNone")) };
            output.AddRange(preList.Where(filterExpression));
            return output;
        }
        /// <summary>
        /// For example, a curve-based symbol gives LineBased and a work-plane-based one gives
        /// PointBased. Any other placement, a non-FamilySymbol, null or a null Family gives
        /// Undefined.
        /// </summary>
        public static DetailPlacementType GetDetailPlacementType(ElementType fs)
        {
            var familyPlacementType = (fs as FamilySymbol)?.Family?.FamilyPlacementType;
            if (familyPlacementType == FamilyPlacementType.CurveBased)
                return DetailPlacementType.LineBased;

            if (familyPlacementType == FamilyPlacementType.WorkPlaneBased)
                return DetailPlacementType.PointBased;

            return DetailPlacementType.Undefined;
        }

        /// <summary>
        /// Conversion works in one direction only, so a two-way binding can't write back through
        /// it.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter,
            CultureInfo culture) => null;

        /// <summary>
        /// Returning the instance lets XAML use the converter inline as a markup extension, without
        /// a resource entry.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
