/*
 * Defines a tab whose constructor only sets a fixed tag and a localized image pack URI. The
 * add/remove actions and their availability checks go unchanged to MouseMoveChangeImageTabBase.
 */
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool>? canAddTab, WeakFunc<bool>? canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineEndFacesTab";
            // The pack URI points into this assembly's Tabs image folder. The localized file name
            // is appended as is, so each name GetLocalizedFileName returns has to exist there.
            TabInnerImage = @"pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
    }
}
