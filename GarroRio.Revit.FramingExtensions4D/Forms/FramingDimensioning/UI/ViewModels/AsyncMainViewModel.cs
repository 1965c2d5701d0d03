using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// The view model of the collapsible main window.
    /// </summary>
    public class AsyncMainViewModel : ViewModelBaseForDetails
    {
    }
}
