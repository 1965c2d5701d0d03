/*
 * Configures a side-faces tab whose constructor passes the add/remove delegates and their optional
 * guards to MouseMoveChangeImageTabBase.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool>? canAddTab, WeakFunc<bool>? canRemoveTab) 
                                                : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag is set before the image, and its text differs from the class name.
            TAG = "LineSideFacesTab";
            // The image comes from a localized variant of the side-faces file name, resolved
            // inside this assembly's Tabs resource folder.
            TabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
    }
}
