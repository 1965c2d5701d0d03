namespace GarroRio.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a settings-tree node, with its caption and preview images.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; set; }
        string DisplayName { get; set; }
        string TabInnerImage { get; set; }
        string TabOutterImage { get; set; }
    }
}
