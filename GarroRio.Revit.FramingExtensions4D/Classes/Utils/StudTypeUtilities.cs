using System.Linq;
using Autodesk.Revit.DB.Structure;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses;
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of a member type for the configuration and material, read from the first
        /// key found of "enumStudType" + (Steel) + (configuration other than Wood) + member type,
        /// "enumStudType" + (Steel) + member type and "enumStudType" + member type, e.g.
        /// "enumStudTypeWoodLogNoggingStud", "enumStudTypeSteelTopStud" or "enumStudTypeKingStud".
        /// Blank where no caption applies.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType,
            StructuralMaterialType materialType, string tabTag)
        {
            if (studType == StudType.INVALID)
            {
                return "";
            }

            var material = materialType == StructuralMaterialType.Steel ? "Steel" : "";
            var configuration = configurationType == Config.ConfigurationType.Wood ? "" : configurationType.ToString();
            foreach (var key in new[] { material + configuration, material, "" }.Distinct())
            {
                var name = FramingLocalizationUtils.GetString("enumStudType" + key + studType, "");
                if (!string.IsNullOrEmpty(name))
                {
                    return name;
                }
            }

            return "";
        }
    }
}
