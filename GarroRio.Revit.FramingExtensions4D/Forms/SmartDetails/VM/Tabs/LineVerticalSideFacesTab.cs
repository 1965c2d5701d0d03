/*
 * Sets up a vertical side-faces tab that forwards its add/remove delegates and optional guards to
 * MouseMoveChangeImageTabBase.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        public LineVerticalSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool>? canAddTab, WeakFunc<bool>? canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag matches the class name, unlike LineSideFacesTabProvider, whose tag drops the
            // Provider suffix.
            TAG = "LineVerticalSideFacesTab";
            // The file name here has no Tree part, unlike the other line-based tab images. It is
            // localized and then resolved in the Tabs resource folder.
            TabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png");
        }
    }
}
