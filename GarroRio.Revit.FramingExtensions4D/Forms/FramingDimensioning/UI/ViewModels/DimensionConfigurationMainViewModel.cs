/*
 * Adds a load flag to the dimension configuration dialog's view model; the flag only ever goes
 * from false to true.
 */
using GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        private bool _isLoaded;

        /// <summary>
        /// Set by Load, once the view is shown.
        /// </summary>
        public bool IsLoaded { get => _isLoaded; private set => SetProperty(ref _isLoaded, value); }

        /// <summary>
        /// Nothing here sets the flag back, so later calls change nothing.
        /// </summary>
        public void Load()
        {
            IsLoaded = true;
        }
    }
}
