namespace GarroRio.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// The kinds of items that dimensions can be placed on, in priority lists.
    /// </summary>
    public enum DimensionableItemType
    {
        MainElementThickness,
        MainElementHeight,
        Opening,
        Heel,
        TopOrBottomDetail,
        SecondaryElement,
        SheathingOrPlanking,
        WSliceLength,
        MainElementCutDetail,
        RaftersBrackets
    }
}
