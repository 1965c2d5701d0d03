/*
 * Plain tree tab that gets its caption and tag from the caller and has no images.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class TreeWindowTab : TreeViewTabProviderBase
    {
        public TreeWindowTab(string displayName, string tag)
        {
            this.TAG = tag;
            this.DisplayName = displayName;
        }
    }
}
