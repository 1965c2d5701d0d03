namespace GarroRio.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One rule parameter and its value.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }
}
