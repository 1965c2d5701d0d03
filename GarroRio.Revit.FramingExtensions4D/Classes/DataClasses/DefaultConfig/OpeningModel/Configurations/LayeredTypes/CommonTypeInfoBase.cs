namespace GarroRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// Identifies a family type of a layered configuration by family name, type name and unique id,
    /// with its section sizes.
    /// </summary>
    public abstract class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }

    /// <summary>
    /// A type as saved in a settings file.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
