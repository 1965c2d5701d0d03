namespace GarroRio.GeometryAnalyzer.Models
{
    /// <summary>
    /// One face of an element's geometry.
    /// </summary>
    public class FaceInfo
    {
    }
}
