/*
 * Sets up the point side faces tab in the same way as its end faces sibling. It forwards the four
 * weak delegates to MouseMoveChangeImageTabBase, then sets its own tag and its own tab image.
 */
using System;
using System.Runtime.InteropServices;
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;


namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Same GDI DeleteObject import. It releases a native GDI object handle and reports failure
        /// as false.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        #region constructor
        public PointSideFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab
        )
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // The tag comes from nameof, so it always matches this class's name at compile time.
            TAG = nameof(PointSideFacesTab);

            // This builds a pack URI into this assembly's Tabs image folder. The localized name of
            // the side faces PNG is added to the end; the path prefix does not change.
            TabInnerImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
        #endregion
    }
}
