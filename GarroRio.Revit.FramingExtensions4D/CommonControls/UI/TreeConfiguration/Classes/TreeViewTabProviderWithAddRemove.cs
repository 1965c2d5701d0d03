/*
 * Builds a tab whose add and remove commands pass the tab itself to handlers given as WeakAction
 * values, with optional WeakFunc guards deciding whether each command can run.
 */
using System.Windows.Input;
using GarroRio.Wpf.Extensions.Base;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tree tab that the user can add again or remove: its commands hand the tab to the add and
    /// remove actions, while the can-functions allow it (no function: always allowed).
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        /// <summary>
        /// A null action leaves its command doing nothing; because the handler receives the tab,
        /// one handler can serve many tabs.
        /// </summary>
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private string _groupBoxDisplayName;
        private bool _tabOutterImageVisible = true;

        /// <summary>
        /// Chains to the full constructor with null guards, so both commands can always run.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
            // The command parameter is ignored and the handler gets this tab; with no guard the
            // null-coalescing fallback makes the command runnable.
            AddTabCommand = new RelayCommandWithRS(_ => _addTabAction?.Execute(this), _ => _canAddTab?.Execute() ?? true);
            RemoveTabCommand = new RelayCommandWithRS(_ => _removeTabAction?.Execute(this), _ => _canRemoveTab?.Execute() ?? true);
        }

        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetProperty(ref _groupBoxDisplayName, value); }
        /// <summary>
        /// Starts true, so the outer preview image shows until it is turned off.
        /// </summary>
        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetProperty(ref _tabOutterImageVisible, value); }
        /// <summary>
        /// An untyped payload set without SetProperty, so bindings are not told when it changes.
        /// </summary>
        public object Data { get; set; }

        public ICommand AddTabCommand { get; }
        public ICommand RemoveTabCommand { get; }
    }
}
