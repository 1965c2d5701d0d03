namespace GarroRio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// The kinds of entries in the assembly error report.
    /// </summary>
    public enum ReportItemType
    {
        Warning
    }
}
