/*
 * Gathers the smart assembly dimensioning settings: nested groups for main element sides, main
 * element visibility, equality splitting and item priorities, plus flags for joining cuts and
 * openings and a cut size threshold. The rule, flags and threshold go through SetProperty; the
 * nested groups are plain settable properties, so replacing a whole group is not announced to
 * bindings.
 */
using GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using GarroRio.Wpf.Extensions.Base;
using Prism.Events;

namespace GarroRio.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The dimensioning settings of smart assemblies.
    /// </summary>
    public class SmartAssembliesSettingsVM : NotifyPropertyChangedBase
    {
        internal IEventAggregator _eventAggregator;

        /// <summary>
        /// Defaults to measuring total length rather than nominal size.
        /// </summary>
        private DimensionPositioningRules _positioningRule = DimensionPositioningRules.TotalLength;
        private bool _joinNonStandartCuts;
        /// <summary>
        /// All four join flags start false.
        /// </summary>
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Defaults to 4; the unit is whatever the code comparing cut sizes against it uses.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen = 4;

        /// <summary>
        /// Each group is created with its own defaults, so a new settings object has no null group
        /// unless a setter assigns one.
        /// </summary>
        public MainElementPriorities MainElementPriorities { get; set; } = new MainElementPriorities();
        public VisibilityMainElementSettings VisibilityMainElement { get; set; } = new VisibilityMainElementSettings();
        public SplitOnEqualitySettings MainElementSplitOnEquality { get; set; } = new SplitOnEqualitySettings();
        public DimensionPriorities DimesnionPrioritys { get; set; } = new DimensionPriorities();

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

        /// <summary>
        /// A cut larger than this is dimensioned as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
    }
}
