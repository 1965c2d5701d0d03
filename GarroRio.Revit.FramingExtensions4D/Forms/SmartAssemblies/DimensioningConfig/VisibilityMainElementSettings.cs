using System.ComponentModel;
using GarroRio.Wpf.Extensions.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// Whether the main element is shown in the assembly views.
    /// </summary>
    public class VisibilityMainElementSettings : NotifyPropertyChangedBase
    {
        private bool _isVisible = true;

        public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

        /// <summary>
        /// Set once any of these settings changes after loading.
        /// </summary>
        public bool HasChanges { get; private set; }

        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            HasChanges = true;
        }
    }
}
