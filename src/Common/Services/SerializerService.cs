/*
 * Converts objects to and from XML strings with XmlSerializer; GameStatisticService uses it to
 * keep its history in preferences.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Assets.Scripts.Common.Services
{
    public static class SerializerService
    {
        public static string Serialize<T>(T data)
            where T : class
        {
            var serializer = new XmlSerializer(typeof(T));

            var result = new StringBuilder();
            using (TextWriter writer = new StringWriter(result))
            {
                serializer.Serialize(writer, data);
            }

            return result.ToString();
        }

        public static T Deserialize<T>(string data)
            where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            // DTD processing is prohibited and no resolver is set, so a document type declaration
            // makes reading fail and external entities are not fetched.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };

            using (TextReader reader = new StringReader(data))
            using (var xmlReader = XmlReader.Create(reader, settings))
            {
                // Returns null when the result is not a T, and malformed text makes Deserialize
                // throw.
                var result = serializer.Deserialize(xmlReader) as T;
                return result;
            }
        }
    }
}
