/*
 * Keeps copies of other ObjectBase tables as JSON strings in this object's rows and moves data
 * between those rows and live ObjectBase instances. AddToTable and UpdateJsonDataFromObjectBase
 * serialize an ObjectBase's whole DataTable with GARRERIACustomDataTableConverter into JSON_DATA
 * and record in FR_LANGUAGE which languages its rows carry. LoadJsonDataToObjectBase,
 * GetTimeKeepingType and GetHrEmployeeImage deserialize such JSON back with the same converter.
 * The update methods reload rows through LoadDataByMasterFrKey, edit the rows now in DataTable and
 * then call UpdateData. UpdateStep advances workflow rows whose target position is among the
 * positions returned for the current user.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : ObjectBase
    {
        #region Load Data By Id

        /// <summary>
        /// Replaces objectBase's table in its DataSet with the table deserialized from the first
        /// row whose FR_KEY text equals objectBase.FrKey as text. If no row matches, objectBase is
        /// left untouched.
        /// </summary>
        public void LoadJsonDataToObjectBase(ObjectBase objectBase)
        {
            if (DataTable.AsEnumerable().Any(o => o[ObjectField.FR_KEY].ToString() == objectBase.FrKey.ToString()))
            {
                var jsonData = DataTable.AsEnumerable().Where(o => o[ObjectField.FR_KEY].ToString() == objectBase.FrKey.ToString()).First()[ObjectField.JSON_DATA].ToString();
                var data = JsonConvert.DeserializeObject<DataTable>(jsonData, new JsonConverter[] { new GARRERIACustomDataTableConverter() });
                var listColumns = new List<string>();
                // Each field the ObjectBase declares but the stored JSON lacks gets an empty typed
                // column, so code that reads the ObjectBase by field name still finds it.
                foreach (GARRERIA.Base.Systems.FieldInfo f in objectBase.ListFieldInfo)
                {
                    if (data.Columns.IndexOf(f.FieldName) < 0)
                    {
                        if (f.FieldType == GARRERIA_DataType.Int)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(int));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.Long)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(long));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.Double)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(double));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.DateTime)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(DateTime));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.Guid)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(Guid));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.Bool || f.FieldType == GARRERIA_DataType.Booleans)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(bool));
                            data.Columns.Add(newColumn);
                        }
                        else if (f.FieldType == GARRERIA_DataType.Short)
                        {
                            var newColumn = new DataColumn(f.FieldName, typeof(int));
                            data.Columns.Add(newColumn);
                        }
                        else
                        {
                            var newColumn = new DataColumn(f.FieldName);
                            data.Columns.Add(newColumn);
                        }
                        listColumns.Add(f.FieldName);
                    }
                }

                // Remove must come before Add, because a DataSet rejects a second table with the
                // same name. The lookup by name below only finds the new table if the converter
                // gave it the name objectBase.TableName.
                objectBase.DataSet.Tables.Remove(objectBase.TableName);
                objectBase.DataSet.Tables.Add(data);
                objectBase.DataTable.Clear();
                objectBase.DataTable = objectBase.DataSet.Tables[objectBase.TableName];
            }
        }

        /// <summary>
        /// Returns "timekeeping_type" from the first row of the JSON stored under fr_key, compared
        /// exactly without trimming. Every exception is swallowed, so the result is "" when no row
        /// matches, the JSON has no rows or lacks that column, or deserialization fails.
        /// </summary>
        public string GetTimeKeepingType(string fr_key)
        {
            var result = "";
            try
            {
                var jsonData = DataTable.AsEnumerable().Where(o => o[ObjectField.FR_KEY].ToString() == fr_key).First()[ObjectField.JSON_DATA].ToString();
                result = JsonConvert.DeserializeObject<DataTable>(jsonData, new JsonConverter[] { new GARRERIACustomDataTableConverter() }).Rows[0]["timekeeping_type"].ToString();
            }
            catch { }

            return result;
        }

        /// <summary>
        /// Loads the hr_e_employee_image rows for the employee id through a parameterized query and
        /// returns the JSON of the first row as a DataTable. A pr_Key that is not a Guid makes
        /// Guid.Parse throw FormatException, and an employee with no image row makes Rows[0] throw.
        /// </summary>
        public DataTable GetHrEmployeeImage(string pr_Key)
        {
            string query = $@"select * from hr_e_employee_image where hr_employee_id = @pr_Key";
            var selectCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(selectCommand, "pr_Key", DbType.Guid, Guid.Parse(pr_Key));
            var dataHr_Image = GARRERIAMain.DbMain.LoadDataTable(selectCommand, "hr_e_employee_image");
            var jsonData = dataHr_Image.Rows[0][ObjectField.JSON_DATA].ToString();
            return JsonConvert.DeserializeObject<DataTable>(jsonData, new JsonConverter[] { new GARRERIACustomDataTableConverter() });
        }

        /// <summary>
        /// Only rows that are both of table hr_e_employee_image and keyed by fr_key get the
        /// serialized image and a new DT_TRANSACTION. If none match, UpdateData still runs with
        /// nothing changed.
        /// </summary>
        public void SetHrEmployeeImage(string fr_key, int step_id, DataTable dataHr_Image)
        {
            LoadDataByMasterFrKey(fr_key, step_id);

            foreach (DataRow dr in DataTable.Rows)
            {
                // Both sides are trimmed here, so stored values with surrounding spaces still
                // match, unlike the untrimmed FR_KEY lookups above.
                if (dr[ObjectField.TABLE_NAME].ToString().Trim() == "hr_e_employee_image")
                {
                    if (fr_key == dr[ObjectField.FR_KEY].ToString().Trim())
                    {
                        dr[ObjectField.JSON_DATA] = JsonConvert.SerializeObject(dataHr_Image, new JsonConverter[] { new GARRERIACustomDataTableConverter() });
                        dr[ObjectField.DT_TRANSACTION] = System.DateTime.Now;                        
                    }

                }
            }

            UpdateData();
        }

        #endregion Load Data By Id

        #region Update From ObjectBase

        /// <summary>
        /// Every reloaded row whose TABLE_NAME matches objectBase.TableName, ignoring surrounding
        /// spaces, receives the same full serialization of objectBase.DataTable.
        /// </summary>
        public void UpdateJsonDataFromObjectBase(ObjectBase objectBase, string fr_key, int step_id)
        {
            LoadDataByMasterFrKey(fr_key, step_id);

            foreach (DataRow dr in DataTable.Rows)
            {
                if (objectBase.TableName.Trim() == dr[ObjectField.TABLE_NAME].ToString().Trim())
                {
                    // FR_LANGUAGE is rebuilt from empty rather than merged, so a language no
                    // longer present in objectBase drops out of the row. Languages are added in
                    // the fixed order vi, en, foreign, whatever order the rows list them in.
                    // Matching uses Contains, so an FT_LANGUAGE of "vi,en" counts for both. A
                    // DBNull cell is not null, but its ToString is "", so it matches nothing.
                    dr[ObjectField.FR_LANGUAGE] = "";
                    if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("vi")).Count() > 0)
                    {
                        dr[ObjectField.FR_LANGUAGE] = dr[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("vi");
                    }
                    if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("en")).Count() > 0)
                    {
                        dr[ObjectField.FR_LANGUAGE] = dr[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("en");
                    }
                    if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("foreign")).Count() > 0)
                    {
                        dr[ObjectField.FR_LANGUAGE] = dr[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("foreign");
                    }

                    // Removes any commas AddLangauge leaves at either end. When no language
                    // matched, the value stays empty.
                    dr[ObjectField.FR_LANGUAGE] = dr[ObjectField.FR_LANGUAGE].ToString().Trim(',');

                    dr[ObjectField.JSON_DATA] = JsonConvert.SerializeObject(objectBase.DataTable, new JsonConverter[] { new GARRERIACustomDataTableConverter() });
                    dr[ObjectField.DT_TRANSACTION] = System.DateTime.Now;
                }
            }

            UpdateData();
        }

        #endregion Update From ObjectBase

        #region Update Step

        /// <summary>
        /// For each given row whose TO_POSITION_ID is among the HrPositionIdTs values returned for
        /// the current user, adds a row through AddNew(dr_1), marks it as the action step in DRAFT,
        /// and marks the given row APPROVED. For example, with ids {A, B} and rows targeting A, C
        /// and B, two DRAFT rows are added and two rows are approved, while C is untouched.
        /// UpdateData runs once after the loop, and not at all when CheckColumnPermission returns
        /// null.
        /// </summary>
        public void UpdateStep(DataRow[] listRows)
        {
            var listPositions_ID_TS = CheckColumnPermission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId);
            if (listPositions_ID_TS != null)
            {
                var listColumns = string.Join(",", listPositions_ID_TS.Select(x => x.HrPositionIdTs).Distinct());
                for (int i = 0; i < listRows.Length; i += 1)
                {
                    var dr_1 = listRows[i];
                    if (listPositions_ID_TS.Select(x => x.HrPositionIdTs).Any(ddd => ddd == dr_1[JobOfferFlowStepField.TO_POSITION_ID].ToString()))
                    {
                        var newDr = this.AddNew(dr_1);

                        // The status is written after AddNew, so whatever AddNew reads from dr_1
                        // sees the state before approval.
                        dr_1[JobOfferFlowStepField.TRAN_STATUS] = Job_Tran_Status.APPROVED;
                        newDr[JobOfferFlowStepField.IS_ACTION_STEP] = 1;
                        newDr[JobOfferFlowStepField.TRAN_STATUS] = Job_Tran_Status.DRAFT;
                    }
                }
                this.UpdateData();
            }
        }

        #endregion Update Step

        /// <summary>
        /// Lưu data của objectBase xuống chuỗi json
        /// </summary>
        /// <param name="objectBase"></param>
        /// <param name="employeeIDCheck"></param>
        /// <param name="employeeIDApprove"></param>
        /// <param name="fr_Key"></param>
        /// <param name="isUpdateData"></param>
        public void AddToTable(GARRERIA.Base.Classes.ObjectBase objectBase, string employeeIDCheck, string employeeIDApprove, Guid fr_Key, bool isUpdateData = true)
        {
            // An empty objectBase adds no row, but UpdateData below still runs when isUpdateData
            // is true.
            if (objectBase.DataTable.Rows.Count > 0)
            {
                var newDR = AddNew();
                // RECRUITMENT_ID comes from objectBase's first row. A DBNull or empty value falls
                // back to the current user's EmployeeId.
                newDR[ObjectField.RECRUITMENT_ID] = !string.IsNullOrEmpty(objectBase.DataTable.Rows[0][ObjectField.RECRUITMENT_ID].ToString()) ?
                    objectBase.DataTable.Rows[0][ObjectField.RECRUITMENT_ID].ToString() :
                    GARRERIAMain.UserInfo.EmployeeId;
                newDR[ObjectField.HR_POSITION_ID_CHECK] = employeeIDCheck;
                newDR[ObjectField.HR_POSITION_ID_APPROVAL] = employeeIDApprove;
                // Copies this object's current isWin value, so callers must set it before calling.
                newDR[ObjectField.IS_WIN] = isWin;

                newDR[ObjectField.FR_LANGUAGE] = "";
                // FR_KEY is stored as a Guid. LoadJsonDataToObjectBase later finds the row by
                // comparing its ToString form with objectBase.FrKey.
                newDR[ObjectField.FR_KEY] = fr_Key;
                // The same language detection as in UpdateJsonDataFromObjectBase: fixed order vi,
                // en, foreign, substring matching, and trailing commas trimmed.
                if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("vi")).Count() > 0)
                {
                    newDR[ObjectField.FR_LANGUAGE] = newDR[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("vi");
                }
                if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("en")).Count() > 0)
                {
                    newDR[ObjectField.FR_LANGUAGE] = newDR[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("en");
                }
                if (objectBase.DataTable.AsEnumerable().Where(f => f[ObjectField.FT_LANGUAGE] != null && f[ObjectField.FT_LANGUAGE].ToString().Contains("foreign")).Count() > 0)
                {
                    newDR[ObjectField.FR_LANGUAGE] = newDR[ObjectField.FR_LANGUAGE]?.ToString().AddLangauge("foreign");
                }

                newDR[ObjectField.FR_LANGUAGE] = newDR[ObjectField.FR_LANGUAGE].ToString().Trim(',');

                newDR[ObjectField.JSON_DATA] = JsonConvert.SerializeObject(objectBase.DataTable, new JsonConverter[] { new GARRERIACustomDataTableConverter() });
            }
            // Passing false lets a caller add several rows and then persist them all with a single
            // UpdateData call.
            if (isUpdateData)
            {
                UpdateData();
            }
        }
    }
}
