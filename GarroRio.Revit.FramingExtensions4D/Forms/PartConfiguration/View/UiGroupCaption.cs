namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// The caption of a settings group in a configuration tab, naming the preview images (2D and
    /// 3D suffixes) shown while the group is hovered.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }
        public string DisplayImageSecondary { get; set; }
    }
}
