using GarroRio.Wpf.Extensions.ObservableCollections;

namespace GarroRio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A settings window with a tree of nodes; Data holds the settings the tree edits.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(object data)
        {
            Data = data;
        }

        public object Data { get; }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
