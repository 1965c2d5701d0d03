/*
 * Log severity categories, each tagged with a Description attribute giving its display text.
 */
using System.ComponentModel;

namespace GarroRio.LoggingUtility.Enums
{
    public enum LoggingType
    {
        /// <summary>
        /// Empty is member zero, so it is the default value of any unset LoggingType.
        /// </summary>
        [Description("EMPTY")]
        Empty,
        [Description("DEBUG")]
        Debug,
        [Description("ERROR")]
        Error,
        [Description("SOFT ERROR")]
        SoftError,
        [Description("HARD ERROR")]
        HardError
    }
}
