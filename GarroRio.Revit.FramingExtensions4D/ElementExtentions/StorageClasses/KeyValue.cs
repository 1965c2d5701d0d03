namespace GarroRio.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A key and value stored on an element.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
