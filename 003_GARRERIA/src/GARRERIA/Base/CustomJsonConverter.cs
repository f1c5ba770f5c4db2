/*
 * Reads a JSON array of objects into a DataTable during Json.NET deserialization and does not
 * support writing. ReadJson buffers the whole array. DetermineSchema then walks every object once,
 * settling one .NET type per property name by mapping each token kind through DetermineToType.
 * CreateDataTable walks the array a second time: it adds those columns and fills one row per
 * object. The schema must be complete before any row is built, because a column's type is fixed
 * when the column is added.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.Base
{
    /// <summary>
    /// CanConvert accepts only DataTable, and ReadJson expects the reader to be positioned on a
    /// JSON array, since JArray.Load requires one.
    /// </summary>
    public class CustomJsonConverter : JsonConverter
    {
        /// <summary>
        /// Determine whether this converter can convert the specified object type 
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DataTable);
        }

        /// <summary>
        /// Read DataTable from the Json object
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the array into memory lets it be walked twice, first for types and then for
            // values.
            JArray jsonRows = JArray.Load(reader);
            // Get schema of data table
            var schemaDictionary = DetermineSchema(jsonRows);
            // Create new data table
            var dataTable = CreateDataTable(jsonRows, schemaDictionary);            
            return dataTable;
        }

        /// <summary>
        /// Create a data table from JArray
        /// </summary>
        private DataTable CreateDataTable(JArray array, Dictionary<string, Type> schema)
        {
            var dataTable = new DataTable();
            foreach (var item in schema)
            {
                dataTable.Columns.Add(item.Key, item.Value);
            }
            // Elements that are not JSON objects are skipped here just as in DetermineSchema, so
            // every property name met below already has a column.
            foreach (JObject jsonRow in array.Children<JObject>())
            {
                DataRow row = dataTable.NewRow();
                foreach (JProperty cell in jsonRow.Properties())
                {
                    // Null cells are never assigned, which leaves the column's DBNull default and
                    // avoids converting null into a value type such as long.
                    if (cell.Value.Type != JTokenType.Null)
                    {
                        Type type = schema[cell.Name];
                        // When a column has been widened to string but this cell is an object or
                        // array, the cell is stored as compact JSON text; for example, {"b":1} is
                        // kept as that text instead of going through ToObject.
                        row[cell.Name] = type == typeof(string) && (cell.Value.Type == JTokenType.Object || cell.Value.Type == JTokenType.Array)
                            ? cell.Value.ToString(Formatting.None)
                            : cell.Value.ToObject(type);
                    }                    
                }
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        /// <summary>
        /// Determine schema of data table from JArray
        /// </summary>
        /// <returns>Dictionary Key as ColumnName and Value as DataType</returns>
        private Dictionary<string, Type> DetermineSchema(JArray array)
        {
            Dictionary<string, Type> schema = new Dictionary<string, Type>();

            foreach (JObject jsonRow in array.Children<JObject>())
            {
                foreach (JProperty item in jsonRow.Properties())
                {
                    var jtokenType = DetermineToType(item.Value.Type);
                    Type existingType;
                    // The first value seen for a name fixes its type, and a first null gives
                    // string because DetermineToType returns null for it.
                    if (!schema.TryGetValue(item.Name, out existingType))
                        schema[item.Name] = jtokenType ?? typeof(string);
                    else
                    {
                        // Integer and float values in one column widen to decimal: 1 then 2.5
                        // gives decimal, and 2.5 then 1 keeps decimal.
                        if (existingType == typeof(long) && jtokenType == typeof(decimal))
                        {
                            schema[item.Name] = typeof(decimal);
                        }
                        else if (existingType == typeof(decimal) && jtokenType == typeof(long))
                        {
                            schema[item.Name] = existingType;
                        }
                        else if (existingType != jtokenType)
                        {
                            schema[item.Name] = typeof(string);
                        }
                    }
                }
            }
            return schema;
        }
        /// <summary>
        /// Map JToken type to .NET Type
        /// </summary>
        private Type DetermineToType(JTokenType token)
        {            
            // Objects and arrays map to object, and token kinds not listed here map to string.
            switch (token)
            {
                case JTokenType.Null:
                    {
                        return null;
                    }
                case JTokenType.String:
                    {
                        return typeof(string);
                    }
                case JTokenType.Integer:
                    {
                        return typeof(long);
                    }
                case JTokenType.Float:
                    {
                        return typeof(decimal);
                    }
                case JTokenType.Boolean:
                    {
                        return typeof(bool);
                    }
                case JTokenType.Date:
                    {
                        return typeof(DateTime);
                    }
                case JTokenType.TimeSpan:
                    {
                        return typeof(TimeSpan);
                    }
                case JTokenType.Guid:
                    {
                        return typeof(Guid);
                    }
                case JTokenType.Bytes:
                    {
                        return typeof(byte[]);
                    }
                case JTokenType.Array:
                    {
                        return typeof(object);
                    }
                case JTokenType.Object:
                    {
                        return typeof(object);
                    }
                default:
                    {
                        return typeof(string);
                    }
            }
        }

        /// <summary>
        /// Returning false tells Json.NET not to use this converter when serializing, so WriteJson
        /// is not reached through the serializer.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        /// <summary>
        /// Write implementation is not perform in this class
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
