using System.Collections.Generic;
using GarroRio.Revit.FramingExtensions4D.Forms.RP;

namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// An opening tab split in two sub-tabs; the sub-tabs' providers are collections held in the
    /// values of RuleParameters.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}
