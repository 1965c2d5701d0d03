namespace GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// What a main element's dimensions measure.
    /// </summary>
    public enum DimensionPositioningRules
    {
        TotalLength,
        NominalSize
    }
}
