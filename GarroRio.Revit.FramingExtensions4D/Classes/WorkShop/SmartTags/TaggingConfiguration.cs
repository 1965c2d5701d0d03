namespace GarroRio.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags
{
    /// <summary>
    /// The settings of a tagging job.
    /// </summary>
    public class TaggingConfiguration
    {
    }
}
