using GarroRio.Wpf.Extensions.Base;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    public class SplitOnEqualitySettings : NotifyPropertyChangedBase
    {
        private bool _splitDimensionsOnEquality;

        /// <summary>
        /// Splits a dimension chain into equal parts where its segments are equal.
        /// </summary>
        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
    }
}
