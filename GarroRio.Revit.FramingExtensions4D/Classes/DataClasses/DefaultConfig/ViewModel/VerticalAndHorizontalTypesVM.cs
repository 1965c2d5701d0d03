/*
 * Holds separate type settings for vertical and horizontal elements, each a settable group of
 * RuleParameterExtended properties with no logic or validation of its own.
 */
using GarroRio.Revit.FramingExtensions4D.Forms.RP;

namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
public class VerticalAndHorizontalTypesVM {
  public TypeSettingsVM VerticalElementsSettings { get; set; }
  public TypeSettingsVM HorizontalElementsSettings { get; set; }
}

/// <summary>
/// One shape serves both the vertical and horizontal properties above.
/// </summary>
public class TypeSettingsVM {
  public RuleParameterExtended SelectedType { get; set; }
  public RuleParameterExtended Width { get; set; }
  public RuleParameterExtended Depth { get; set; }
  public RuleParameterExtended DepthByLayer { get; set; }
  public RuleParameterExtended UseForAll { get; set; }
}
