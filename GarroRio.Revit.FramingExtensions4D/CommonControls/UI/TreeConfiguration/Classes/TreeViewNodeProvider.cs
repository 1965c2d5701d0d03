/*
 * Holds one settings-tree node: its caption, tag, icon resource name and tab collection, where the
 * collection is fixed at construction and the other values stay settable.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using GarroRio.Wpf.Extensions.ObservableCollections;

namespace GarroRio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of the settings tree and its tabs.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string name, ObservableCollectionEx<ITreeViewTabProvider> tabsProvider, string tag)
        {
            Name = name;
            TabsProvider = tabsProvider;
            TAG = tag;
        }

        public string Name { get; set; }
        public string TAG { get; set; }
        public string ImageResourceName { get; set; }
        /// <summary>
        /// Only the constructor sets this; tabs are added or removed through the collection itself.
        /// </summary>
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    }
}
