/*
 * Loads and shapes employee job summary data for the HR module through the ObjectBase data-object
 * pattern. A constructor can run LoadData, which builds SQL text from status codes and the public
 * filter fields, binds job-id and key parameters, and fills the table named after the class into
 * DataSet. LoadFields then registers column metadata. LoadEmptyData gives a schema-only table with
 * one blank row and pulls lookup tables through LoadOtherDm, and LoadDataByID reloads by the id
 * column. So_Plan separately queries the ERP database for plan counts of one job and adjusts the
 * returned rows in memory. Filter fields must be set before calling LoadData again for them to
 * take effect.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Data.Common;
using System.Data.OleDb;


using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TR;
namespace GARRERIA.HRMBusiness.Hrm_Job
{
    /// <summary>
    /// The public fields below are read by LoadData each time it runs, so callers set them first
    /// and then call LoadData to refresh DataTable.
    /// </summary>
    public class Hr_Employee_Job_Summary : ObjectBase
    {
        public string employee_id = string.Empty;
        /// <summary>
        /// Both range ends default to today; they are formatted with Functions.ParseDate and used
        /// only in the same branch as employee_id.
        /// </summary>
        public DateTime start_date = System.DateTime.Today;
        public DateTime end_date = System.DateTime.Today;
        public string job_id_str = string.Empty;
        /// <summary>
        /// LoadData only tests this for emptiness: empty selects the employee/date filter, and
        /// non-empty lets job_id_str drive an IN clause.
        /// </summary>
        public string job_id = string.Empty;
        /// <summary>
        /// Escaped and written into the query text next to jb.job_id in the employee/date branch.
        /// </summary>
        public string job_id_reference = string.Empty;
        public string pr_key = string.Empty;
        /// <summary>
        /// Field initializers run before the base constructor, so at this LoadData call pr_key and
        /// job_id are still empty. The employee/date branch therefore runs with an empty
        /// employee_id and today's dates.
        /// </summary>
        public Hr_Employee_Job_Summary(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Employee_Job_Summary")
        {

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the initial query, so callers can set filter fields first or call
        /// LoadEmptyData instead. Field metadata is registered either way.
        /// </summary>
        public Hr_Employee_Job_Summary(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Hr_Employee_Job_Summary")
        {

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // Rebuilt from a new list on every call, so repeated calls do not duplicate entries.
            // start_date and end_date use DbType.Date, while job_date, last_update and
            // deleted_date use DbType.DateTime.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_status", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "req_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "so_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "do_process_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "do_process_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "si_no", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "start_date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "salesman_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_type_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_mode_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_result", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "last_update", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "notes", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deleted", DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deleted_user_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deleted_date", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tax_code", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_address", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_tel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_fax", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_email", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_mobile", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_tel", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_title", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contact_email", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "location_job", DbType.String));
            ExcludedFieldList = "last_update";
        }


        /// <summary>
        /// Each lookup table is loaded only when DataSet has no table of that name, so repeated
        /// calls add no duplicates. The localized tables map an id column to a display-name column,
        /// and the two status tables come from Job_Status and Status_TS.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("WorkType_HR") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WorkType_HR", "worktype_id", "worktype_name");
            }
            if (DataSet.Tables.IndexOf("WorkMode_HRM") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WorkMode_HRM", "workmode_id", "workmode_name");
            }
            if (DataSet.Tables.IndexOf("WorkType_HRM") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "WorkType_HRM", "worktype_id", "worktype_name");
            }

            if (DataSet.Tables.IndexOf("DM_RESULT_STATUS") < 0)
            {
                this.DataSet.Tables.Add(Job_Status.DM_RESULT_STATUS(GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf("DM_STATUS") < 0)
            {
                this.DataSet.Tables.Add(Status_TS.DM_STATUS(GARRERIAMain));
            }

            if (DataSet.Tables.IndexOf("Employee") < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Employee", "employee_id", "full_name");
            }
        }

        /// <summary>
        /// Hàm load data theo điều kiện
        /// </summary>
        public override void LoadData()
        {
            // Holds 33 entries in this order: a leading token; then eight statuses (Draft, Check,
            // Checked, Reject, Submit, Approve, RejectBC, Cancel), each given as its code, the
            // marker status_declare and its localized job name, with status_checking between
            // consecutive statuses; and a final object-type token. Functions.BuildString turns the
            // array into the starting text of the query.
            string[] filter_para = new string[33];
            filter_para[0] = "condition";
            filter_para[1] = Status_TS.Draft;
            filter_para[2] = "status_declare";
            filter_para[3] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Draft);
            filter_para[4] = "status_checking";
            filter_para[5] = Status_TS.Check;
            filter_para[6] = "status_declare";
            filter_para[7] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Check);
            filter_para[8] = "status_checking";
            filter_para[9] = Status_TS.Checked;
            filter_para[10] = "status_declare";
            filter_para[11] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Checked);
            filter_para[12] = "status_checking";
            filter_para[13] = Status_TS.Reject;
            filter_para[14] = "status_declare";
            filter_para[15] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Reject);
            filter_para[16] = "status_checking";
            filter_para[17] = Status_TS.Submit;
            filter_para[18] = "status_declare";
            filter_para[19] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Submit);
            filter_para[20] = "status_checking";
            filter_para[21] = Status_TS.Approve;
            filter_para[22] = "status_declare";
            filter_para[23] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Approve);
            filter_para[24] = "status_checking";
            filter_para[25] = Status_TS.RejectBC;
            filter_para[26] = "status_declare";
            filter_para[27] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.RejectBC);
            filter_para[28] = "status_checking";
            filter_para[29] = Status_TS.Cancel;
            filter_para[30] = "status_declare";
            filter_para[31] = Status_TS.GetStatusJobName(GARRERIAMain, Status_TS.Cancel);
            filter_para[32] = "Sys_Object_Type.OT_Task_Req";
            string condition = Functions.BuildString(filter_para);

            // IsNullOrEmpty already covers null, so this branch runs whenever pr_key has no text.
            if (string.IsNullOrEmpty(pr_key) || pr_key == null)
            {
                if (job_id == string.Empty)
                {
                    // With no job_id, the text is scoped by the escaped employee_id and
                    // job_id_reference. These are literals rather than bound parameters, which is
                    // why EscapeSql doubles their quotes.
                    string[] filler_str = new string[6];
                    filler_str[0] = condition;
                    filler_str[1] = "@_employee_id";
                    filler_str[2] = EscapeSql(employee_id);
                    filler_str[3] = "jb.salesman_id";
                    filler_str[4] = EscapeSql(job_id_reference);
                    filler_str[5] = "jb.job_id";
                    condition = Functions.BuildString(filler_str);

                    // The dates go into the text through Functions.ParseDate after the employee
                    // part, so start_date and end_date must be set before LoadData.
                    string[] p_filler_str = new string[5];
                    p_filler_str[0] = condition;
                    p_filler_str[1] = "@_start_date";
                    p_filler_str[2] = Functions.ParseDate(start_date);
                    p_filler_str[3] = "@_end_date";
                    p_filler_str[4] = Functions.ParseDate(end_date);
                    condition = Functions.BuildString(p_filler_str);
                }
                else if (!string.IsNullOrEmpty(job_id_str))
                {
                    // For example, "J1, J2" splits into "J1" and " J2" and gives the clause
                    // jb.job_id IN  (@_jobId0,@_jobId1). The values are trimmed when they are
                    // bound below.
                    string[] job_ids = job_id_str.Split(',');
                    string[] job_params = new string[job_ids.Length];
                    for (int i = 0; i < job_ids.Length; i++)
                    {
                        job_params[i] = "@_jobId" + i;
                    }
                    condition = condition + "jb.job_id IN  (" + string.Join(",", job_params) + ") ";
                }
                // When Condittion has text, it is appended directly after WHERE with no space
                // added, so it must begin with its own leading space.
                if (Condittion.Length > 0)
                {
                    condition = condition + "WHERE" + Condittion;
                }
            }
            else
            {
                // With a key, every other filter is skipped and the single job is selected through
                // the bound @_prKey parameter.
                condition = condition + "@@@ Where 1=1 AND jb.job_id=@_prKey ";
            }

            // Appended in every branch, so rows are ordered by ts.sort ascending and then by
            // newest job_date first.
            condition = condition + "Order By  ts.sort asc,jb.job_date desc";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(condition);
            // Parameters are bound whenever job_id_str has text, whichever branch built the text
            // above. Entries are trimmed, so a space after a comma is not part of the value.
            if (!string.IsNullOrEmpty(job_id_str))
            {
                string[] job_ids = job_id_str.Split(',');
                for (int i = 0; i < job_ids.Length; i++)
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@_jobId" + i, DbType.String, job_ids[i].Trim());
                }
            }
            if (!string.IsNullOrEmpty(pr_key))
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@_prKey", DbType.String, pr_key);
            }
            // Clearing first stops rows from an earlier load from staying in the table alongside
            // the refreshed ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

            // Read back from DataSet so that DataTable points at the table LoadDataSet filled,
            // including on the first load when it was still null.
            DataTable = DataSet.Tables[TableName];
        }


        /// <summary>
        /// Hàm load lên 1 dòng dữ liệu trống của đối tượng nghiệp vụ
        /// </summary>
        public override void LoadEmptyData()
        {
            // WHERE 1=2 matches no rows, so only the schema of TableNameOrig comes back, widened
            // with seven empty-string columns such as pr_key and job_size.
            string condition = Functions.BuildString("SELECT *, '' AS job_size,'' AS job_size_id,'' AS pr_key,'' AS len_width, '' AS len_height,'' AS usable_len_width,'' AS usable_len_height  FROM ", TableNameOrig, " AS org WHERE 1=2");
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(condition), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Adds one blank row that a new record can be entered into.
            DataTable.Rows.Add();
            // Among this class's load methods, only this one loads the lookup tables, and it does
            // so after the blank row exists.
            LoadOtherDm();
        }

        /// <summary>
        /// Hàm load data theo giá trị của Id 
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            // Only @_idValue appears in the text; the extra parameter named after IdField carries
            // the same value.
            string condition = Functions.BuildString("SELECT * FROM ", TableNameOrig, " WHERE ", IdField, "=@_idValue ");
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(condition);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@_idValue", IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Hàm lấy kế hoạch bán hàng
        /// </summary>
        public DataTable So_Plan(string job_id)
        {
            // Both scalar queries count So_Plan_Widthin rows for the first plan linked to the job
            // in So_Plan_So_Job. Their text and bound id are identical, so obj_count_w and
            // obj_count_h hold the same count.
            DbCommand cmd_count_w = GARRERIAMain.DBFTSERP.GetSqlStringCommand("SELECT  COUNT(*) count_w from So_Plan_Widthin wd " +
                                                                                        "WHERE wd.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job Where so_job_id =@id)");
            GARRERIAMain.DBFTSERP.AddInParameter(cmd_count_w, "id", DbType.String, job_id);
            object obj_count_w = GARRERIAMain.DBFTSERP.ExecuteScalar(cmd_count_w);
            DbCommand cmd_count_h = GARRERIAMain.DBFTSERP.GetSqlStringCommand("SELECT  COUNT(*) count_w from So_Plan_Widthin wd " +
                                                                                        "WHERE wd.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job Where so_job_id =@id)");
            GARRERIAMain.DBFTSERP.AddInParameter(cmd_count_h, "id", DbType.String, job_id);
            object obj_count_h = GARRERIAMain.DBFTSERP.ExecuteScalar(cmd_count_h);

            // Built as text, with the escaped job id placed in three quoted literals. The result
            // is loaded into da, whose count columns the steps below rewrite.
            string[] v_colllection = { "Select  da.count_w,db.count_h,dc.count_slit,dd.count_sheet,de.count_split,df.count_xsheet from (Select Top 1 so_job_id from So_Plan_So_Job Where so_job_id='",
                                       EscapeSql(job_id),
                                       "') a left join (Select Count (wd.so_plan_id) count_size,wd.so_plan_id From So_Plan_Widthin wd Where wd.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job Where so_job_id ='",
                                       EscapeSql(job_id),
                                       "') Group by wd.so_plan_id ) as dt on dt.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job a1 Where so_job_id ='",
                                       EscapeSql(job_id),
                                       "')" };
            string deltailed_sql = Functions.BuildString(v_colllection);

            DataTable da = GARRERIAMain.DBFTSERP.LoadDataTable(GARRERIAMain.DBFTSERP.GetSqlStringCommand(deltailed_sql), "tbl");
            // Each block below pairs two filters. When both find rows, count_w and count_h of the
            // first row matching the second filter are copied onto the first row matching the
            // first filter. The blocks run in the order slit, sheet, split/xsheet, then the
            // combined pair, so a later block can overwrite what an earlier one set on the same
            // row.
            DataRow[] rows = da.Select("count_w>0");


            DataRow[] tbl_rows = da.Select("count_slit>0");

            if (rows.Length > 0)
            {
                if (tbl_rows.Length > 0)
                {
                    rows[0]["count_w"] = tbl_rows[0]["count_w"];
                    rows[0]["count_h"] = tbl_rows[0]["count_h"];
                }
            }

            DataRow[] rows_h = da.Select("count_h>0");

            DataRow[] tbl_rows_h = da.Select("count_sheet>0");
            if (rows_h.Length > 0)
            {
                if (tbl_rows_h.Length > 0)
                {
                    rows_h[0]["count_w"] = tbl_rows_h[0]["count_w"];
                    rows_h[0]["count_h"] = tbl_rows_h[0]["count_h"];


                }
            }
            DataRow[] rows_x = da.Select("count_split>0");
            DataRow[] tbl_rows_x = da.Select("count_xsheet>0");
            if (rows_x.Length > 0)
            {
                if (tbl_rows_x.Length > 0)
                {
                    rows_x[0]["count_w"] = tbl_rows_x[0]["count_w"];
                    rows_x[0]["count_h"] = tbl_rows_x[0]["count_h"];


                }
            }
            // Requires positive widths and heights on the target row, and positive slit and sheet
            // counts on the source row.
            DataRow[] rows_s = da.Select("count_w>0 AND count_h>0");
            DataRow[] tbl_rows_s = da.Select("count_slit>0 AND count_sheet>0");
            if (rows_s.Length > 0)
            {
                if (tbl_rows_s.Length > 0)
                {
                    rows_s[0]["count_w"] = tbl_rows_s[0]["count_w"];
                    rows_s[0]["count_h"] = tbl_rows_s[0]["count_h"];
                }
            }

            //Số lượng sản phẩm



            if (obj_count_w != null)
            {
                // The product quantity is the plan's summed slit_quantity times the job's
                // demand_quantity, used for both count_w and count_h. For example, slit quantities
                // 2 and 1 with a demand of 100 give 300. A UNION ALL row adds the scalar count as
                // count_w with count_h 0, and only dt's first row is used.
                string[] v_ColllectionW = { "Select (Sum(m.slit_quantity)*u.demand_quantity) AS count_w, (Sum(m.slit_quantity)*u.demand_quantity) AS count_h from (Select so_job_id,demand_quantity From So_Plan_So_Job) u Left join So_Plan_Widthin m ON m.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job a1 Where a1.so_job_id = u.so_job_id) Where u.so_job_id ='",
                                         EscapeSql(job_id),
                                         "' Group by u.demand_quantity Union ALL Select ",
                                         Functions.PopulateString(obj_count_w.ToString()),
                                         " AS count_w, 0 AS count_h" };

                string deltailed_ColllectionW = Functions.BuildString(v_ColllectionW);
                DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(GARRERIAMain.DBFTSERP.GetSqlStringCommand(deltailed_ColllectionW), "tbl");
                if (dt.Rows.Count > 0)
                {
                    // The target row is looked up again because the copies above may have changed
                    // which row has count_w above zero.
                    DataRow[] row_count = da.Select("count_w>0");

                    if (row_count.Length > 0)
                    {
                        row_count[0]["count_w"] = dt.Rows[0]["count_w"];
                        row_count[0]["count_h"] = dt.Rows[0]["count_h"];

                    }
                }
            }

            if (obj_count_h != null)
            {
                // Same query shape, using the second count. The block above may have set count_h
                // on the count_w row, so Select("count_h>0") can find that same row and overwrite
                // it; for example, both values become 300 again.
                string[] v_ColllectionH = { "Select (Sum(m.slit_quantity)*u.demand_quantity) AS count_w, (Sum(m.slit_quantity)*u.demand_quantity) AS count_h from (Select so_job_id,demand_quantity From So_Plan_So_Job) u Left join So_Plan_Widthin m ON m.so_plan_id=(SELECT TOP 1 so_plan_id FROM So_Plan_So_Job a1 Where a1.so_job_id = u.so_job_id) Where u.so_job_id ='",
                                         EscapeSql(job_id),
                                         "' Group by u.demand_quantity Union ALL Select ",
                                         Functions.PopulateString(obj_count_h.ToString()),
                                         " AS count_w, 0 AS count_h" };
                string deltailed_ColllectionH = Functions.BuildString(v_ColllectionH);
                DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(GARRERIAMain.DBFTSERP.GetSqlStringCommand(deltailed_ColllectionH), "tbl");
                if (dt.Rows.Count > 0)
                {
                    DataRow[] row_count = da.Select("count_h>0");

                    if (row_count.Length > 0)
                    {
                        row_count[0]["count_w"] = dt.Rows[0]["count_w"];
                        row_count[0]["count_h"] = dt.Rows[0]["count_h"];

                    }
                }
            }

            // Returns da with its counts adjusted in memory only; nothing here writes back to the
            // database.
            return da;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
        /// a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
