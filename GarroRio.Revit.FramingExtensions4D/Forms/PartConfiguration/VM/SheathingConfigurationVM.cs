namespace GarroRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing configuration that the sheathing tabs refresh their images from.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
