/*
 * Sets up a top/bottom tab whose constructor hands the add/remove delegates and nullable guards to
 * MouseMoveChangeImageTabBase.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool>? canAddTab, WeakFunc<bool>? canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag matches the class name and sets this tab apart from
            // LineTopBottomBasedCopyTab.
            TAG = "LineTopBottomBasedTab";
            // This builds a pack URI from the localized top/bottom faces file name, which is the
            // same file the copy tab uses.
            TabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");

        }
    }
}
