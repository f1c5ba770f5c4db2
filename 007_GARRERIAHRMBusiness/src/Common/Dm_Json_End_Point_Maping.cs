/*
 * Manages the dm_json_end_point_maping configuration rows and uses them to import data. For an API
 * id it reads a stored script, fills in its date placeholders, runs it with node, parses the JSON
 * the script prints and copies mapped fields into a target ObjectBase table. The instance members
 * give ObjectBase this table's fields, permission function and validation. The static methods
 * query the same table directly by SQL, and takeJsonSubPath provides the lookup for nested fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
    public class Dm_Json_End_Point_Maping : ObjectBase
    {
        public Dm_Json_End_Point_Maping(GARRERIAMain ftsmain) : base(ftsmain, "dm_json_end_point_maping")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are loaded, but LoadFields still runs. The DataSet
        /// overloads below wrap data the caller already holds instead of reading the database.
        /// </summary>
        public Dm_Json_End_Point_Maping(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "dm_json_end_point_maping")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        public Dm_Json_End_Point_Maping(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_json_end_point_maping")
        {
            LoadFields();
        }

        public Dm_Json_End_Point_Maping(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_json_end_point_maping")
        {
            LoadFields();
        }

        private string _tableNameConfig;

        public string TableNameConfig
        {
            get { return _tableNameConfig; }
            set { _tableNameConfig = value; }
        }

        private string _aPIIdConfig;

        public string APIIdConfig
        {
            get { return _aPIIdConfig; }
            set { _aPIIdConfig = value; }
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it again does not duplicate entries.
        /// The import path also reads end_point_parameters, column_mapping and API_ID, but only by
        /// plain SQL.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_point", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "target_table_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "json_root_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "json_field_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "column_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "begin_datetime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_datetime", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "date_work", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_save_block", DbType.Boolean, true));
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_JSON_END_POINT_CONFIG;
        }

        /// <summary>
        /// Loads the dm_block lookup (block_code with block_name) into the same DataSet only when
        /// no table of that name exists yet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("dm_block") < 0)
            {
                var dmblock = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_block", "block_code", "block_name");
            }
        }

        /// <summary>
        /// Rejects the first row that is not deleted and whose end_point or target_table_name is
        /// empty after trimming. DBNull converts to an empty string, so NULL fails as well.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // i also counts deleted rows, so the index in the exception matches the row's position
            // in DataTable.Rows.
            var i = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if ((row.RowState) != DataRowState.Deleted)
                {
                    if (string.Equals(row["end_point"].ToString().Trim(), string.Empty))
                    {
                        throw new GARRERIAException("Trường end_point rỗng.", "end_point", i, TableName);
                    }

                    if (string.Equals(row["target_table_name"].ToString().Trim(), string.Empty))
                    {
                        throw new GARRERIAException("Trường target_table_name rỗng.", "target_table_name", i, TableName);
                    }
                }

                i += 1;
            }
        }

        /// <summary>
        /// Returns every mapping row for tableName in a new DataSet table named
        /// dm_json_end_point_maping. The name is bound as a parameter.
        /// </summary>
        public static DataSet LoadAllApiOfTable(GARRERIAMain ftsmain, string tableName)
        {
            var ds = new DataSet();
            var sqlStr = "SELECT * FROM dm_json_end_point_maping WHERE target_table_name = @target_table_name";
            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
            ftsmain.DbMain.AddInParameter(dbCommand, "target_table_name", DbType.String, tableName);
            ftsmain.DbMain.LoadDataSet(dbCommand, ds, "dm_json_end_point_maping");
            return ds;
        }

        /// <summary>
        /// skipOnException decides whether a failed business-rule check discards rows or lets the
        /// exception propagate. The three optional dates replace placeholders in the stored script.
        /// </summary>
        public static void AddJsonDataToTargetTable(GARRERIAMain ftsmain, ObjectBase objBase, string api_id, bool skipOnException = true, DateTime? day_start = null, DateTime? day_end = null, DateTime? date_work = null)
        {
            // Stays empty when no row matches api_id or when end_point_parameters is NULL; in that
            // case an empty script is written and run.
            var endPoint = "";
            var sqlStr = "SELECT end_point_parameters FROM dm_json_end_point_maping WHERE API_ID = @API_ID";
            var dbCommand = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
            ftsmain.DbMain.AddInParameter(dbCommand, "API_ID", DbType.String, api_id);
            var endPointObj = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (endPointObj != null)
            {
                if (!(endPointObj is DBNull))
                {
                    endPoint = endPointObj.ToString();
                }
            }

            var stdoutput = "";
            var strError = "";
            var pi = new ProcessStartInfo();
            pi.FileName = "node";
            // Each placeholder is replaced as plain text in yyyy-MM-dd form. Unset dates default
            // to today, except day_end, which defaults to one month after today; AddMonths clamps
            // to the last day of a shorter month, so the 31st becomes the 30th.
            endPoint = endPoint.Replace("day_start_place_holder", (day_start != null ? day_start.Value : DateTime.Now.Date).ToString("yyyy-MM-dd"));
            endPoint = endPoint.Replace("day_end_place_holder", (day_end != null ? day_end.Value : (DateTime.Now.Date.AddMonths(1))).ToString("yyyy-MM-dd"));
            endPoint = endPoint.Replace("date_work_place_holder", (date_work != null ? date_work.Value : DateTime.Now.Date).ToString("yyyy-MM-dd"));
            // The path is the temp folder, then the 32 hex digits of a GUID without hyphens, then
            // index.js, so concurrent calls write separate files. The path is quoted in Arguments.
            var codeTempPath = string.Concat(Path.GetTempPath(), Guid.NewGuid().ToString().Replace("-", ""), "index.js");
            File.WriteAllText(codeTempPath, endPoint, Encoding.UTF8);
            pi.Arguments = string.Concat("\"", codeTempPath, "\"");
            pi.RedirectStandardOutput = true;
            pi.StandardOutputEncoding = Encoding.UTF8;
            pi.RedirectStandardError = true;
            pi.StandardErrorEncoding = Encoding.UTF8;
            pi.UseShellExecute = false;
            pi.CreateNoWindow = true;
            var exe = new Process();
            exe.StartInfo = pi;
            exe.StartInfo.Verb = "runas";

            // Run the external process & wait for it to finish
            var runned = exe.Start();
            try
            {
                // Standard error is drained asynchronously while standard output is read to the
                // end. Reading the two streams one after the other could block once the child
                // fills the buffer of the pipe that is not being read.
                var errorTask = exe.StandardError.ReadToEndAsync();
                stdoutput = exe.StandardOutput.ReadToEnd();
                strError = errorTask.GetAwaiter().GetResult();
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                    var closed = exe.CloseMainWindow();
                    exe.Close();
                }
                catch
                {
                }
            }

            try
            {
                // The temp script is deleted before the stderr check can throw, and a failed
                // delete is ignored.
                File.Delete(codeTempPath);
            }
            catch (Exception)
            {
            }

            // Any non-whitespace text on standard error aborts the import, with that text as the
            // message, before objBase is changed.
            if (!string.Equals(strError.Trim(), string.Empty))
            {
                throw new Exception(strError);
            }

            var columnmapping = "";
            // The mapping is selected by both API_ID and objBase.TableName. An API that belongs to
            // another table therefore yields no mapping.
            sqlStr = "SELECT column_mapping FROM dm_json_end_point_maping WHERE API_ID = @API_ID AND target_table_name = @target_table_name";
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(sqlStr);
            ftsmain.DbMain.AddInParameter(dbCommand, "target_table_name", DbType.String, objBase.TableName);
            ftsmain.DbMain.AddInParameter(dbCommand, "API_ID", DbType.String, api_id);
            endPointObj = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (endPointObj != null && !(endPointObj is DBNull))
            {
                columnmapping = endPointObj.ToString();
            }

            var columnMap = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ColumnMappingConfig>>(columnmapping);
            // Maps each column name to a raw string and is rebuilt for each output object. Two
            // entries with the same ColumnName make Add throw.
            var columndata = new Dictionary<string, string>();
            var rootTokenContainer = new List<Newtonsoft.Json.Linq.JToken>();
            if (columnMap != null)
            {
                // A top-level object becomes one row. Any other output is treated as an array in
                // which each element, which must be an object, becomes one row.
                var bigJson = Newtonsoft.Json.Linq.JToken.Parse(stdoutput);
                if (bigJson is Newtonsoft.Json.Linq.JObject)
                {
                    var bigObj = bigJson as Newtonsoft.Json.Linq.JObject;
                    foreach (var config in columnMap)
                    {
                        // Only the "#ROOT" comparison uses JsonRootName. For a root entry the
                        // field is read directly, and a missing field fails when ToString is
                        // called on the null result.
                        if (string.Equals(config.JsonRootName, "#ROOT"))
                        {
                            columndata.Add(config.ColumnName, bigObj[config.JsonFieldName].ToString());
                        }
                        else
                        {
                            // Takes the first match in depth-first order from anywhere in the
                            // tree, and First throws if there is none. Clearing the container
                            // keeps matches from carrying over to the next entry.
                            takeJsonSubPath(bigObj, config.JsonFieldName, rootTokenContainer);
                            columndata.Add(config.ColumnName, rootTokenContainer.First().ToString());
                            rootTokenContainer.Clear();
                        }
                    }

                    var row = objBase.AddNew();
                    foreach (var keyValuePair in columndata)
                    {
                        // Converts the string to the column's DataType. The column must exist in
                        // objBase.DataTable, because the Columns lookup returns null for an
                        // unknown name.
                        row[keyValuePair.Key] = JsonDataSetUtil.TryConvertTo(keyValuePair.Value, objBase.DataTable.Columns[keyValuePair.Key].DataType);
                    }

                    // When skipOnException is set, a failed check clears all of objBase.DataTable,
                    // which drops every row added earlier in this call as well.
                    if (skipOnException)
                    {
                        try
                        {
                            objBase.CheckBusinessRules();
                        }
                        catch (Exception)
                        {
                            objBase.DataTable.Clear();
                        }
                    }
                    else
                    {
                        objBase.CheckBusinessRules();
                    }

                    columndata.Clear();
                }
                else
                {
                    foreach (var lineJson in bigJson as Newtonsoft.Json.Linq.JArray)
                    {
                        var jsonObj = (Newtonsoft.Json.Linq.JObject)lineJson;
                        foreach (var config in columnMap)
                        {
                            if (string.Equals(config.JsonRootName, "#ROOT"))
                            {
                                columndata.Add(config.ColumnName, jsonObj[config.JsonFieldName].ToString());
                            }
                            else
                            {
                                takeJsonSubPath(jsonObj, config.JsonFieldName, rootTokenContainer);
                                columndata.Add(config.ColumnName, rootTokenContainer.First().ToString());
                                rootTokenContainer.Clear();
                            }
                        }

                        var row = objBase.AddNew();
                        foreach (var keyValuePair in columndata)
                        {
                            row[keyValuePair.Key] = JsonDataSetUtil.TryConvertTo(keyValuePair.Value, objBase.DataTable.Columns[keyValuePair.Key].DataType);
                        }

                        if (skipOnException)
                        {
                            try
                            {
                                objBase.CheckBusinessRules();
                            }
                            catch (Exception)
                            {
                                objBase.DataTable.Clear();
                            }
                        }
                        else
                        {
                            objBase.CheckBusinessRules();
                        }

                        columndata.Clear();
                    }
                }

                // Rows are saved once, after every object has been processed, so rows removed by a
                // failed check are not saved.
                objBase.UpdateData();
                return;
            }

            // Reached only when the mapping deserializes to null.
            throw new Exception("Không thể load dữ liệu vào bảng tương ứng.");
        }

        /// <summary>
        /// Adds to root the value of every property named jsonField anywhere below jtoken, walking
        /// through objects and arrays. A match is added before its own children are searched, so an
        /// outer match comes before nested ones.
        /// </summary>
        private static void takeJsonSubPath(Newtonsoft.Json.Linq.JToken jtoken, string jsonField, List<Newtonsoft.Json.Linq.JToken> root)
        {
            if (jtoken.Type == Newtonsoft.Json.Linq.JTokenType.Object)
            {
                foreach (var jProperty in jtoken.Children<Newtonsoft.Json.Linq.JProperty>())
                {
                    if (string.Equals(jProperty.Name, jsonField))
                    {
                        root.Add(jProperty.Value);
                    }

                    takeJsonSubPath(jProperty.Value, jsonField, root);
                }
            }
            else if (jtoken.Type == Newtonsoft.Json.Linq.JTokenType.Array)
            {
                foreach (var jToken in jtoken.Children())
                {
                    takeJsonSubPath(jToken, jsonField, root);
                }
            }
        }
    }
}
