/*
 * Collects tab settings through chained setters and turns them into a
 * TreeViewTabProviderWithAddRemove. Start with InitNew, call any of the setters in any order, then
 * call Build.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class AddRemoveConfigurationTabBuilder
    {
        private string _tagName;
        private string _displayName;
        /// <summary>
        /// Default inner image, used when SetTabInnerImage is never called.
        /// </summary>
        private string _tabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\SidingNailing_Tab_2D.png";
        private bool _tabOutterImageVisible = false;
        /// <summary>
        /// No setter assigns this field or _tabOutterImageVisible, so every built tab gets null for
        /// GroupBoxDisplayName and false for TabOutterImageVisible.
        /// </summary>
        private string _groupBoxDisplayName;
        private WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private object _dataContext;

        /// <summary>
        /// Each call returns a fresh builder, so settings from an earlier tab never carry over.
        /// </summary>
        public static AddRemoveConfigurationTabBuilder InitNew()
        {
            return new AddRemoveConfigurationTabBuilder();
        }

        public AddRemoveConfigurationTabBuilder SetTagName(string tagName)
        {
            _tagName = tagName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDisplayName(string displayName)
        {
            _displayName = displayName;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetTabInnerImage(string tabInnerImage)
        {
            _tabInnerImage = tabInnerImage;
            return this;
        }


        public AddRemoveConfigurationTabBuilder SetAddTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _addTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetRemoveTabAction(WeakAction<TreeViewTabProviderWithAddRemove> action)
        {
            _removeTabAction = action;
            return this;
        }

        public AddRemoveConfigurationTabBuilder SetDataContext(object dataContext)
        {
            _dataContext = dataContext;
            return this;
        }

        /// <summary>
        /// Creates a new provider on each call from the current field values and passes the two
        /// weak actions to its constructor. A setter that was never called leaves null in the
        /// matching property. Calling Build again yields another, separate tab with the same
        /// settings.
        /// </summary>
        public TreeViewTabProviderWithAddRemove Build()
        {
            return new TreeViewTabProviderWithAddRemove(_addTabAction, _removeTabAction)
            {
                TAG = _tagName,
                DisplayName = _displayName,
                TabInnerImage = _tabInnerImage,
                TabOutterImageVisible = _tabOutterImageVisible,
                GroupBoxDisplayName = _groupBoxDisplayName,
                Data = _dataContext
            };
        }
    }
}
