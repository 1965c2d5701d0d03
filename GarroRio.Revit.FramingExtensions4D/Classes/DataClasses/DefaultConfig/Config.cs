/*
 * Nests the ConfigurationType enumeration in Config; StudTypeUtilities puts the name of every
 * value but Wood inside its caption keys.
 */
namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        /// <summary>
        /// What a framing configuration builds.
        /// </summary>
        public enum ConfigurationType
        {
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting,
            HorizontalNailer,
            VerticalNailer
        }
    }
}
