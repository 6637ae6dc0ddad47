/*
 * Adds a ToJSON extension that serializes any value with DataContractJsonSerializer into a UTF-8
 * string. It creates a new serializer and memory stream on each call.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.UI;


namespace JavaScriptSerializerTest
{
    public static class SerializationExtensions
    {
        public static string ToJSON<T>(this T obj)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                // typeof(T) is the static type at the call site, so a derived instance passed as
                // its base type needs known types or serialization throws.
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(stream, obj);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
            finally
            {
                stream.Close();
                stream.Dispose();
            }
        }
    }
}
