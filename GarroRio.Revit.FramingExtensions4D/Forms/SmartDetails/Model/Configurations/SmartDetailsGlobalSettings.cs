using Autodesk.Revit.DB;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.Model.Configurations
{
    /// <summary>
    /// The variants of the details tool: smart details places point- and line-based details,
    /// smart fittings places details on MEP fittings.
    /// </summary>
    public enum SmartDetailsToolType
    {
        SmartDetails,
        SmartFittings
    }

    public static class SmartDetailsToolTypeExtensions
    {
        public static bool IsSmartDetails(this SmartDetailsToolType toolType) => toolType == SmartDetailsToolType.SmartDetails;
    }

    public static class SmartDetailsGlobalSettings
    {
        /// <summary>
        /// The variant of the tool that runs.
        /// </summary>
        public static SmartDetailsToolType SmartDetailsToolType { get; set; } = SmartDetailsToolType.SmartDetails;
    }

    public static class DetailSettings
    {
        /// <summary>
        /// The document the details are placed in.
        /// </summary>
        public static Document doc;
    }
}
