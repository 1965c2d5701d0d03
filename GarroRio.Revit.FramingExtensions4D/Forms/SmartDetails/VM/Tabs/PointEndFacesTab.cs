/*
 * Sets up a tree view tab that shows an image for point end faces, built on
 * MouseMoveChangeImageTabBase. The constructor passes the add and remove callbacks and their
 * availability checks unchanged to the base. It then sets the tab's tag and its inner image.
 */
using System;
using System.Runtime.InteropServices;
using GarroRio.CommonControls.UI.TreeConfiguration.Classes;
using GarroRio.Revit.FramingExtensions4D.Classes.Utils;
using GarroRio.Wpf.Extensions.EventsHandlers.WeakAction;


namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// Binds to the Win32 GDI DeleteObject function, which frees a GDI handle such as a bitmap
        /// and returns false if the handle is not valid.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        #region constructor
        public PointEndFacesTab(
        WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
        WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
        WeakFunc<bool> canAddTab,
        WeakFunc<bool> canRemoveTab
        )
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // nameof keeps the tag equal to the class name even if the class is renamed.
            TAG = nameof(PointEndFacesTab);

            // The pack URI's assembly and folder are fixed. Only the file name goes through
            // LocalizedFileNameProvider, so only that part can vary.
            TabInnerImage = "pack://application:,,,/GarroRio.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
        #endregion
    }
}
