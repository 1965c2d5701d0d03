using Ac.Mui;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// This assembly's text for the key, else the default.
        /// </summary>
        public static string GetString(string key, string defaultValue)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, key, defaultValue, null, false, false);
        }
    }
}
