/*
 * Captures a type's name, family name, UID, width and depth, taken from a CommonTypeInfoBase, a
 * SerializedType or raw values. The two IsEqaulTo overloads then match this record against either
 * source by name, family and UID.
 */
using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;


namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Get-only, so the family name can be set only in a constructor.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
        /// <summary>
        /// Dereferences its argument without a null check, so a null source throws
        /// NullReferenceException.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        /// <summary>
        /// Takes the family name before the type name.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Width and Depth are ignored. The string comparisons are ordinal and case-sensitive, and
        /// two null values count as equal. A null argument yields false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null &&
                   (commonTypeInfo.TypeName == TypeName &&
                    commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                    commonTypeInfo.TypeUID == TypeUID);
        }
        public bool IsEqaulTo(SerializedType commonTypeInfo)
        {
            // The is-null pattern tests for null without calling any == operator overload
            // SerializedType may define.
            return !(commonTypeInfo is null) &&
                   (commonTypeInfo.TypeName == TypeName &&
                    commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                    commonTypeInfo.TypeUID == TypeUID);
        }
    }
}
