using GarroRio.Revit.FramingExtensions4D.Classes.DataClasses;

namespace GarroRio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One settings tab of a tree node: its rules for one member type.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }
}
