/*
 * Implements the tab contract with backing fields, routing every setter through SetProperty from
 * the notifying base so bound captions and preview images update.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using GarroRio.Wpf.Extensions.Base;

namespace GarroRio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tree tab whose caption and images notify their bindings when they change.
    /// </summary>
    public class TreeViewTabProviderBase : NotifyPropertyChangedBase, ITreeViewTabProvider
    {
        private string _tag;
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;

        /// <summary>
        /// All four values start null; a new tab has no caption, tag or images until they are set.
        /// </summary>
        public string TAG { get => _tag; set => SetProperty(ref _tag, value); }
        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
        public string TabInnerImage { get => _tabInnerImage; set => SetProperty(ref _tabInnerImage, value); }
        public string TabOutterImage { get => _tabOutterImage; set => SetProperty(ref _tabOutterImage, value); }
    }
}
