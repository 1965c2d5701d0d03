using System.Globalization;
using System.IO;

namespace GarroRio.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// The file name for the current UI language: the "_X" before the extension becomes "_"
        /// and the two-letter language code, e.g. "Tab_2D_X.png" gives "Tab_2D_de.png" in German.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            var name = fileName.Substring(0, fileName.Length - extension.Length);
            if (!name.EndsWith("_X"))
            {
                return fileName;
            }

            return name.Substring(0, name.Length - 1) + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + extension;
        }
    }
}
