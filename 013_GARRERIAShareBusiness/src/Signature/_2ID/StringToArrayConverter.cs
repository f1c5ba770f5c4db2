/*
 * Reads a string array from JSON null, a real array, a plain string, or a string holding array
 * text, and writes null, a bare string or an array by item count.
 */
using System;
using Newtonsoft.Json;

namespace GARRERIA.ShareBusiness.Signature._2ID
{
    public class StringToArrayConverter : JsonConverter<string[]>
    {
        public StringToArrayConverter() { }


        public override string[] ReadJson(JsonReader reader, Type objectType, string[] existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            else if (reader.TokenType == JsonToken.String)
            {
                var value = (string)reader.Value;
                try
                {
                    // A string such as ["a","b"] is parsed as embedded JSON and yields two items,
                    // while text such as abc fails to parse and yields a one-item array.
                    return JsonConvert.DeserializeObject<string[]>(value);
                }
                catch (JsonException)
                {
                    var result = new string[1];
                    result[0] = value;
                    return result;
                }
            }
            else
            {
                return (string[])serializer.Deserialize(reader, objectType);
            }
        }

        public override void WriteJson(JsonWriter writer, string[] value, JsonSerializer serializer)
        {
            // An empty array is written as null, so it reads back as null.
            if (value == null || value.Length == 0)
            {
                writer.WriteNull();
            }
            else if (value.Length == 1)
            {
                writer.WriteValue(value[0]);
            }
            else
            {
                serializer.Serialize(writer, value);
            }
        }
    }
}
