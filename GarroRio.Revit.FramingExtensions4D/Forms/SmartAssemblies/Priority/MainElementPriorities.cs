/*
 * Keeps the three main element sides as checkable entries and answers, per side, whether it is
 * checked; in a new list only Front is.
 */
using System.Linq;
using GarroRio.Wpf.Extensions.Base;
using GarroRio.Wpf.Extensions.ObservableCollections;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    public enum MainElementSide
    {
        Front,
        Side,
        Back
    }

    /// <summary>
    /// A side of the main element, dimensioned when checked.
    /// </summary>
    public class MainElementPriority : NotifyPropertyChangedBase
    {
        private bool _isChecked;

        public MainElementSide Side { get; set; }
        public bool IsChecked { get => _isChecked; set => SetProperty(ref _isChecked, value); }
    }

    /// <summary>
    /// The sides of the main element that common dimensioning measures, in priority order.
    /// </summary>
    public class MainElementPriorities
    {
        /// <summary>
        /// The queries below search by side, so reordering entries does not change their answers.
        /// </summary>
        public ObservableCollectionEx<MainElementPriority> Priorities { get; set; } = new ObservableCollectionEx<MainElementPriority>
        {
            new MainElementPriority { Side = MainElementSide.Front, IsChecked = true },
            new MainElementPriority { Side = MainElementSide.Side },
            new MainElementPriority { Side = MainElementSide.Back }
        };

        public bool Front() => IsChecked(MainElementSide.Front);
        public bool Side() => IsChecked(MainElementSide.Side);
        public bool Back() => IsChecked(MainElementSide.Back);

        /// <summary>
        /// True when any entry for the side is checked; a side with no entry, or only unchecked
        /// duplicates, gives false.
        /// </summary>
        private bool IsChecked(MainElementSide side) => Priorities.Any(p => p.Side == side && p.IsChecked);
    }
}
