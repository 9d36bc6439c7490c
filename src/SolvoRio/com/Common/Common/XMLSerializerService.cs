/*
 * Saves an object to a file as XML with XmlSerializer and reads it back as a given type.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SolvoRio.com.Common.Common
{
    /// <summary>
    /// Writes objects to XML files and reads them back.
    /// </summary>
    public class XMLSerializerService
    {
        public void SerializeToFile(string file, object obj)
        {
            // The writer creates the file or overwrites an existing one.
            using (StreamWriter writer = new StreamWriter(file))
            {
                // The object's runtime type drives the XML, so reading back needs that same type;
                // a null obj throws here.
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            }
        }

        public object DeserializeFromFile(string file, Type type)
        {
            using (StreamReader reader = new StreamReader(file))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
