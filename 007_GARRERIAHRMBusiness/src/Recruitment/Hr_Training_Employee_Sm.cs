/*
 * Loads, validates and imports employee training records from the HR_TRAINING_EMPLOYEE_SM table,
 * on top of the shared ObjectBase data-object machinery. LoadFields describes the columns, and
 * LoadData fills the table for the date range in Start_Date and End_Date. Both loaders then call
 * LoadOtherDm, which adds lookup tables for organizations, calendar events and months to the same
 * DataSet. CheckBusinessRules runs before saving and rejects rows without an employee, and
 * ImportData normalises spreadsheet rows before passing them to the base import. SetRole picks the
 * permission entry from whichever security scheme is active.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Training_Employee_Sm : ObjectBase
    {
        /// <summary>
        /// Inclusive range passed as the start_date parameter of the filtered query. Both bounds
        /// default to the day the object is created, so callers that want another range must set
        /// these fields and then call LoadData again.
        /// </summary>
        public System.DateTime Start_Date = System.DateTime.Today;
        /// <summary>
        /// Upper bound passed as the end_date parameter; it is read only when LoadData runs, so
        /// changing it has no effect on rows already loaded.
        /// </summary>
        public System.DateTime End_Date = System.DateTime.Today;

        /// <summary>
        /// Describes the fields first and then loads the rows for today's range, since both date
        /// fields still hold their defaults at this point.
        /// </summary>
        public Hr_Training_Employee_Sm(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_TRAINING_EMPLOYEE_SM")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isempty is true, neither LoadData nor LoadEmptyData is called, so only the field
        /// list is built and the caller must load rows itself. When it is false, rows load before
        /// the fields are described, the reverse of the other constructor.
        /// </summary>
        public Hr_Training_Employee_Sm(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_TRAINING_EMPLOYEE_SM")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        public override void LoadFields()
        {
            // Builds a new list on every call, so calling LoadFields again replaces the field list
            // instead of adding duplicates to it. Each entry pairs this table's name with a column
            // name, its DbType and a boolean flag whose meaning lives in FieldManager.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "calendar_event_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "department_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "employee_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "skill_sm_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "emp_code",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "emp_name",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "organization_name",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "organization_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_objective_name",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_content",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_type",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_method",
                                                                  DbType.String,
                                                                  true));
            // The two date columns share their names with the query parameters added in LoadData,
            // but the values that go into the query come from the Start_Date and End_Date fields,
            // not from these field entries.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "start_date",
                                                                  DbType.DateTime,
                                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "end_date",
                                                                  DbType.DateTime,
                                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_result",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "comment",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "note",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "month",
                                                                  DbType.Int32,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "year",
                                                                  DbType.Int32,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "updated_date",
                                                                  DbType.DateTime,
                                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "updated_by",
                                                                  DbType.String,
                                                                  false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "currency",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "price",
                                                                  DbType.Double,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "vat",
                                                                  DbType.Double,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "price_pretax",
                                                                  DbType.Double,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "price_deductible",
                                                                  DbType.Double,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "city",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "status",
                                                                  DbType.Int32,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "person_responsible",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "country_code",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "skill_sm_name",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "training_place",
                                                                  DbType.String,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "skill_group_id",
                                                                  DbType.Guid,
                                                                  true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,
                                                                  "file_attach",
                                                                  DbType.String,
                                                                  true));
            // Comma-separated column names handed to the base class; the name record_status_id
            // appears here even though no field entry above declares it.
            ExcludedFieldList = "updated_by,record_status_id,updated_date,record_status_id";
        }
        public override void LoadData()
        {
            string sql = string.Empty;
            // The stored query text is followed by the two provider-specific parameter names
            // separated by a comma, so the resource must end where a two-argument call expects its
            // arguments. The values are bound below rather than concatenated into the text.
            sql = SQLStringResource.LINK_PR_HR_TRAINING_EMPLOYEE_SM + GARRERIAMain.BuildParameterName("start_date") + ", " + GARRERIAMain.BuildParameterName("end_date");
            // Clears earlier rows so that rows from a previous date range do not mix with the new
            // ones when LoadDataSet writes into the same table name.
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "start_date", DbType.DateTime, Start_Date);
            GARRERIAMain.DbMain.AddInParameter(cmd, "end_date", DbType.DateTime, End_Date);

            // DataTable is reassigned after loading because the table may not have existed in the
            // DataSet until LoadDataSet created it.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Lookups are added after the main rows so they sit in the same DataSet, and each one
            // is skipped if an earlier load already added it.
            LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            string sql = string.Empty;
            // Uses a separate stored statement that takes no parameters, so the date fields play
            // no part here.
            sql = SQLStringResource.LINK_PR_HR_TRAINING_EMPLOYEE_SM_EMPTY;
            if (DataSet.Tables[TableName] != null) DataSet.Tables[TableName].Clear();

            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {

            // Base rules run first, so their exceptions surface before the employee check below.
            base.CheckBusinessRules();

            //Check dieu kien truoc khi luu
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a row in the Deleted state
                // throws in ADO.NET.
                if (row.RowState != DataRowState.Deleted)
                {
                    // A database null reads as DBNull, whose ToString is an empty string, so
                    // IsNullOrEmpty catches both a missing value and a null column.
                    if (row["employee_id"] == null || string.IsNullOrEmpty(row["employee_id"].ToString()))
                    {
                        // The exception carries the message code, the table, the column and the
                        // row's position in DataTable.Rows. For example, a missing employee in the
                        // third row reports index 2. The first failing row stops the loop, so
                        // later rows go unchecked.
                        throw new GARRERIAException(null,
                                               "R10008",
                                               TableName,
                                               "employee_id",
                                               DataTable.Rows.IndexOf(row));
                    }
                }
            }
        }
        /// <summary>
        /// Every lookup is guarded by a name check on the DataSet, so repeated LoadData calls add
        /// each table at most once and never refresh it. As a result, the year-filtered events keep
        /// the working year that was current when they were first loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load DM_Organization
            if (DataSet.Tables.IndexOf(GARRERIAMain.TablePr_Hr_Organization.TableName) < 0) DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            //Load DM_Calendar_Event_info_Training
            if (DataSet.Tables.IndexOf("DM_CALENDAR_EVENT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                        "DM_CALENDAR_EVENT",
                                                        "calendar_event_id ",
                                                        "DM_CALENDAR_EVENT");

            //Load DM_Calendar_Event_info_Training_Year
            if (DataSet.Tables.IndexOf("DM_CALENDAR_EVENT_YEAR") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                                                        "DM_CALENDAR_EVENT_YEAR",
                                                        "calendar_event_id ",
                                                        "DM_CALENDAR_EVENT_YEAR where year = " +
                                                        GARRERIAMain.WorkingYear);
            //Load DM_Month
            if (DataSet.Tables.IndexOf("dm_month") < 0)
            {
                // Numbers the SD_MONTH rows with ROW_NUMBER ordered by name, so month_id follows
                // the alphabetical order of the names. For example, rows named A, B and C get 1, 2
                // and 3, whatever order they are stored in. The varchar round trip ends in a cast
                // back to int.
                string sqldup = "select month_id = cast(CONVERT(varchar(10),ROW_NUMBER() OVER(ORDER BY name)) as int), "
                                + "* from SD_MONTH ";
                // The result is stored under the name dm_month with month_id as key and name as
                // the display column, matching the name check above.
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet,
                                   "dm_month",
                                   "month_id ",
                                   "name",
                                   sqldup);
            }
        }

        /// <summary>
        /// Returns a new list on each call with two entries: code "1" with the text found under
        /// hr_trainingresult_1, falling back to "Passed", and code "2" with the text under
        /// hr_trainingresult_2, falling back to "Failed". Being static, it needs a GARRERIAMain
        /// only for its ResourceManager.
        /// </summary>
        public static List<ItemCombobox> List_Training_Result(GARRERIAMain garreRiaMain)
        {
            return new List<ItemCombobox>
            {
                new ItemCombobox("1", garreRiaMain.ResourceManager.GetLocalizedText("hr_trainingresult_1", "Passed")),
                new ItemCombobox("2", garreRiaMain.ResourceManager.GetLocalizedText("hr_trainingresult_2", "Failed")),
            };
        }

        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            // Requires excelData to have a training_method column, since the indexer throws for an
            // unknown column name.
            foreach (DataRow dr in excelData.Rows)
            {
                // Upper-cases each method value in place before the base import sees it, so
                // "online" and "Online" arrive as the same text. A DBNull cell becomes an empty
                // string, because DBNull.ToString returns an empty string.
                dr["training_method"] = dr["training_method"].ToString().ToUpper();
            }
            // The base import runs only after every row has been normalised, and it receives the
            // modified excelData.
            base.ImportData(excelData, dm_template_detail, is_modify);
        }

        public override void SetRole()
        {
            // Exactly one of the two permission fields is set, depending on which security scheme
            // GARRERIAMain reports as active, so the other field is left as it was.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_EMPLOYEE_SM;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_TRAINING_EMPLOYEE_SM;
            }
        }
    }
}
