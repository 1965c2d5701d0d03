using System.Globalization;
using System.Resources;

namespace GarroRio.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx, written by hand because the SDK doesn't generate it.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("GarroRio.Utilities.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Default product folder under the user's application-data folder.
        /// </summary>
        internal static string ApplicationData_ProductH52 => ResourceManager.GetString("ApplicationData_ProductH52", Culture);

        /// <summary>
        /// Default sub-product (tool) folder under the product folder.
        /// </summary>
        internal static string ApplicationData_SubProductH52 => ResourceManager.GetString("ApplicationData_SubProductH52", Culture);
    }
}
