/*
 * Gives the configuration selection dialog the close request of its base.
 */
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
