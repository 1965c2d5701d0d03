using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace GarroRio.Utilities.SerializationUtils
{
    public static class Serializer
    {
        /// <summary>
        /// Writes the object as XML for its own type, creating or overwriting the file.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string fileName)
        {
            var serializer = new XmlSerializer(oSerializationObject.GetType());
            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                serializer.Serialize(stream, oSerializationObject);
            }
        }

        /// <summary>
        /// Reads an object of the given type from the file. With useCanDeserializeToCheck, a file
        /// whose root doesn't hold that type gives null instead of an exception.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string fileName, bool catchExceptions,
            bool useCanDeserializeToCheck)
        {
            var serializer = new XmlSerializer(oSerializationClass);
            using (var reader = XmlReader.Create(fileName))
            {
                if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                {
                    return null;
                }

                return serializer.Deserialize(reader);
            }
        }
    }
}
