using GarroRio.Revit.FramingExtensions4D.Classes.Utils;

namespace GarroRio.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// Texts of the smart-assemblies tools, from this assembly's string resources.
    /// </summary>
    public static class SmartAssembliesML
    {
        public static string GetString(string key)
        {
            return FramingLocalizationUtils.GetString(key, key);
        }
    }

    /// <summary>
    /// Keys of the smart-assemblies texts.
    /// </summary>
    public static class SmartAssemblies
    {
        public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
    }
}
