using GarroRio.Wpf.Extensions.ObservableCollections;

namespace GarroRio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// A node of the settings tree with its caption, icon and tabs.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }
}
