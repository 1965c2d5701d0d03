namespace GarroRio.Revit.FramingExtensions4D.Classes
{
    /// <summary>
    /// The host a frame is built in. The names are also the folder names of the hosts' tree icons.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
