/*
 * Sets up a top/bottom copy tab that passes its add/remove delegates and optional guards to
 * MouseMoveChangeImageTabBase.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedCopyTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool>? canAddTab, WeakFunc<bool>? canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag matches the class name and sets this tab apart from LineTopBottomBasedTab.
            TAG = "LineTopBottomBasedCopyTab";
            // This uses the same top/bottom faces image file as LineTopBottomBasedTab, so only the
            // tag tells the two apart.
            TabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
