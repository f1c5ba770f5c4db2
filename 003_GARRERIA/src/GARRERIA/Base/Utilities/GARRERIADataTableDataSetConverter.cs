/*
 * Converts DataTable and DataSet objects to and from JSON with Json.NET while keeping each row's
 * change state, so pending adds, edits and deletes survive the round trip. Writing stores the
 * table name, a schema object mapping each column name to its type's full name, and a Data array
 * of State and Row entries. Reading builds the columns from the schema first, because each value
 * is converted to its column's type. It then adds each row and restores its state. The DataSet
 * converter uses the same per-table layout inside a top-level JSON array.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Data;
using Newtonsoft.Json.Linq;

namespace GARRERIA.Base.Utilities
{
    public class GARRERIACustomDataTableConverter : JsonConverter
    {
        public GARRERIACustomDataTableConverter()
        { }
        /// <summary>
        /// Maps a stored type name back to a column type. It accepts types whose TypeCode is not
        /// Object (for example, "System.Int32" gives TypeCode.Int32), plus Guid, TimeSpan,
        /// DateTimeOffset, byte[] and object. Any other resolved type, such as "System.Uri",
        /// throws, so the schema cannot make the reader create columns of arbitrary types.
        /// </summary>
        private static Type ResolveColumnType(string typeName)
        {
            Type type = System.Type.GetType(typeName);
            if (type == null || Type.GetTypeCode(type) != TypeCode.Object || type == typeof(Guid) || type == typeof(TimeSpan)
                || type == typeof(DateTimeOffset) || type == typeof(byte[]) || type == typeof(object))
            {
                return type;
            }
            throw new JsonSerializationException("Unsupported column data type: " + typeName);
        }
        public override bool CanConvert(Type objectType)
        { 
            return objectType == typeof(DataTable);
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            DataTable dt = (DataTable)value;

            var obj = new JObject();
            JObject schema = new JObject();

            foreach (DataColumn dc in dt.Columns)
            {
                schema.Add(dc.ColumnName, dc.DataType.FullName);
            }
            obj.Add("TableName", dt.TableName);
            obj.Add("Schema", schema);
            var array = new JArray();
            foreach (DataRow dr in dt.Rows)
            {
                JObject t = new JObject();
                t.Add("State", dr.RowState.ToString());
                JObject data = new JObject(); 
                // A deleted row has no Current version, and reading it would throw, so its
                // Original values are written instead; rows in any other state are written from
                // Current.
                DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                foreach (DataColumn dc in dt.Columns)
                {
                    // DBNull values become JSON null, which the reader turns back into DBNull.
                    data.Add(dc.ColumnName, JToken.FromObject(dr[dc, version]));                    
                }
                t.Add("Row", data);
                array.Add(t);

            }
            obj.Add("Data", array);

            obj.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JObject item = JObject.Load(reader);
            String strTableName = item["TableName"].ToString();
            JObject schema = item["Schema"].ToObject<JObject>();

            DataTable dt = new DataTable(strTableName);
            //schema loop
            foreach (JProperty prop in schema.Properties())
            {                
                // Columns are added in the order the schema lists them; an unsupported type name
                // ends the whole read with the exception from ResolveColumnType.
                DataColumn dc =dt.Columns.Add(prop.Name, ResolveColumnType(prop.Value.ToObject<String>()));
            }
            //Data loop
            JArray rows = item["Data"].ToObject<JArray>();
            foreach(JToken token in rows)
            {
                JObject itemRow = token.ToObject<JObject>();
                DataRow row = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    if (itemRow["Row"][col.ColumnName].Type != JTokenType.Null)
                    {
                        // Each value is looked up by column name and converted to that column's
                        // type; for example, a JSON 5 read into an Int32 column gives 5.
                        row[col] = itemRow["Row"][col.ColumnName].ToObject(col.DataType);
                    }
                    else
                    {
                        row[col] = DBNull.Value;
                    }
                }
                dt.Rows.Add(row);
                // Accepting first leaves the row Unchanged, which SetAdded and SetModified
                // require. It also makes Delete mark the row Deleted and keep its values as
                // Original, rather than removing a still-Added row outright.
                row.AcceptChanges();
                if (itemRow["State"].ToString() == DataRowState.Added.ToString())
                {
                    row.SetAdded();
                }
                else if (itemRow["State"].ToString() == DataRowState.Modified.ToString())
                {
                    // Only the written values are restored, so after reading, a Modified row's
                    // Original and Current versions hold the same values.
                    row.SetModified();
                }
                else if (itemRow["State"].ToString() == DataRowState.Deleted.ToString())
                {
                    row.Delete();
                }
                else if (itemRow["State"].ToString() == DataRowState.Unchanged.ToString())
                {
                    // The row is already Unchanged here, and a state string that matches none of
                    // these branches leaves it Unchanged as well.
                    row.AcceptChanges();
                }               
            }
            return dt;
        }
      
    }

    public class GARRERIACustomDataSetConverter : JsonConverter
    {
        public GARRERIACustomDataSetConverter()
        { }
        /// <summary>
        /// This is the same accepted-type list as the table converter's resolver, kept as a
        /// separate copy, so a change to the accepted types must be made in both.
        /// </summary>
        private static Type ResolveColumnType(string typeName)
        {
            Type type = System.Type.GetType(typeName);
            if (type == null || Type.GetTypeCode(type) != TypeCode.Object || type == typeof(Guid) || type == typeof(TimeSpan)
                || type == typeof(DateTimeOffset) || type == typeof(byte[]) || type == typeof(object))
            {
                return type;
            }
            throw new JsonSerializationException("Unsupported column data type: " + typeName);
        }
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DataSet);
        }
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            DataSet ds = (DataSet)value;

            // Tables go straight into a top-level array, so the DataSet's own name is not written;
            // only table names, schemas and rows are.
            JArray tables = new JArray();
            foreach (DataTable dt in ds.Tables)
            {
                var obj = new JObject();
                JObject schema = new JObject();

                foreach (DataColumn dc in dt.Columns)
                {
                    schema.Add(dc.ColumnName, dc.DataType.FullName);
                }
                obj.Add("TableName", dt.TableName);
                obj.Add("Schema", schema);
                var array = new JArray();
                foreach (DataRow dr in dt.Rows)
                {
                    JObject t = new JObject();
                    t.Add("State", dr.RowState.ToString());
                    JObject data = new JObject();
                    DataRowVersion version = dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        data.Add(dc.ColumnName, JToken.FromObject(dr[dc, version]));
                    }
                    t.Add("Row", data);
                    array.Add(t);

                }
                obj.Add("Data", array);

                tables.Add(obj);
            }
            tables.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The input must be a JSON array of table objects in the writer's layout. Each becomes
            // a new DataTable in a fresh DataSet, and existingValue is ignored.
            JArray item = JArray.Load(reader);

            DataSet ds = new DataSet();
            //Load Tables
            foreach (JToken tok in item)
            {
                JObject jObj = tok.ToObject<JObject>();
                String strTableName = jObj["TableName"].ToString();
                JObject schema = jObj["Schema"].ToObject<JObject>();

                DataTable dt = new DataTable(strTableName);
                //schema loop
                foreach (JProperty prop in schema.Properties())
                {
                    DataColumn dc = dt.Columns.Add(prop.Name, ResolveColumnType(prop.Value.ToObject<String>()));
                }
                //Data loop
                JArray rows = jObj["Data"].ToObject<JArray>();
                foreach (JToken token in rows)
                {
                    JObject itemRow = token.ToObject<JObject>();
                    DataRow row = dt.NewRow();
                    foreach (DataColumn col in dt.Columns)
                    {
                        if (itemRow["Row"][col.ColumnName].Type != JTokenType.Null)
                        {
                            row[col] = itemRow["Row"][col.ColumnName].ToObject(col.DataType);
                        }
                        else
                        {
                            row[col] = DBNull.Value;
                        }
                         
                    }
                    dt.Rows.Add(row);
                    // As in the table reader, accepting first makes the state calls below start
                    // from Unchanged.
                    row.AcceptChanges();
                    if (itemRow["State"].ToString() == DataRowState.Added.ToString())
                    {
                        row.SetAdded();
                    }
                    else if (itemRow["State"].ToString() == DataRowState.Modified.ToString())
                    {
                        row.SetModified();
                    }
                    else if (itemRow["State"].ToString() == DataRowState.Deleted.ToString())
                    {
                        row.Delete();
                    }
                    else if (itemRow["State"].ToString() == DataRowState.Unchanged.ToString())
                    {
                        row.AcceptChanges();
                    }
                }
                // Each table is added only after all its rows are loaded; two tables with the same
                // name would make this Add throw.
                ds.Tables.Add(dt);
            }
            return ds;
        }
    }
}
