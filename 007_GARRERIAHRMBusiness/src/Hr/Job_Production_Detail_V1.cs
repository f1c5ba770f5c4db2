/*
 * Loads rows of the Job_Production_Detail table into a DataSet for the ObjectBase framework and
 * describes that table's fields. Constructors call LoadData and LoadFields. LoadFields registers
 * each field with its DbType and sets ExcludedFieldList. SqlSelect and SqlColumns build one shared
 * SELECT, which LoadData filters by employee and transaction year and LoadEmptyData uses to fetch
 * only the schema. IsLoad_FILE_JPD decides whether the binary FILE_JPD column appears in the field
 * list and in the select. LoadOtherDm then adds lookup tables to the same DataSet, each one only
 * when a table of that name is not already there.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Hr
{
    /// <summary>
    /// Maps one table, Job_Production_Detail, and its lookup data; the table name passed to the
    /// base constructors is the TableName used by every query and field lookup below.
    /// </summary>
    public class Job_Production_Detail_V1 : ObjectBase
    {
        public string fr_key = string.Empty;
        public string pr_key_parent = string.Empty;
        public string order_id = string.Empty;
        /// <summary>
        /// A non-empty employee_id makes LoadData drop draft rows; set it before calling LoadData.
        /// </summary>
        public string employee_id = string.Empty;
        public string Pr_Key = string.Empty;
        public DateTime Day_Start = DateTime.MinValue;
        public DateTime Day_End = DateTime.MinValue;
        public bool is_select = false;
        /// <summary>
        /// DateTime.MinValue means no year filter; any other value restricts LoadData to rows whose
        /// tran_date falls in the same calendar year.
        /// </summary>
        public DateTime TranDate = DateTime.MinValue;
        /// <summary>
        /// Controls whether the FILE_JPD binary column is read, by LoadFields, SqlColumns and
        /// therefore LoadData and LoadEmptyData.
        /// </summary>
        public bool IsLoad_FILE_JPD = false;

        /// <summary>
        /// Queries at once, before any filter field can be set, so LoadData here runs with an empty
        /// employee_id and TranDate at MinValue.
        /// </summary>
        public Job_Production_Detail_V1(GARRERIAMain ftsmain) : base(ftsmain, "Job_Production_Detail")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips LoadData, so no query runs in this constructor.
        /// </summary>
        public Job_Production_Detail_V1(GARRERIAMain ftsmain, bool isempty, bool isLoad_FILE_JPD = false) : base(ftsmain, "Job_Production_Detail")
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
            this.IsLoad_FILE_JPD = isLoad_FILE_JPD;
        }

        /// <summary>
        /// Builds on a DataSet and table name supplied by the caller; no query runs here, only the
        /// field list is set up.
        /// </summary>
        public Job_Production_Detail_V1(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Job_Production_Detail")
        {
            this.LoadFields();
        }

        /// <summary>
        /// Rebuilds FieldCollection from scratch on each call, so fields are never duplicated. Each
        /// field is looked up in FieldManager by TableName and column name with the DbType given
        /// here.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key_parent", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "order_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_start", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_end", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_status", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "qty0", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "qty1", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "qty2", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_path", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "file_name", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "jpd_type_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cd_mac", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "machine_print", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adddate", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "moddate", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "divisionid", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ctrl_start", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "day_target", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "contract_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id_reason", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "completion_time_old", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key_use", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "report_qtys", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "reason_reject", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "report_status", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "admin_accept", DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id_accept", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_accept", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "percent_completion", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id_reject", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_reject", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mac_address", DbType.String, true));
            // FILE_JPD is registered as Binary only when IsLoad_FILE_JPD is set, matching
            // SqlColumns, which selects the column under the same condition.
            if (IsLoad_FILE_JPD)
                this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FILE_JPD", DbType.Binary, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "fr_key", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_order_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tran_time", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_code", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "quantity", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "num1", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "value1", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "value2", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "value3", DbType.Double, true));
            // A comma-separated list of column names held for the base class; it includes pr_key
            // and the order, day, transaction and value columns.
            this.ExcludedFieldList = "pr_key,order_id,day_start,day_end,job_status,tran_id,tran_date,tran_time,shift_code,job_id,quantity,num1,value1,value2,value3";
            // When the binary column is not loaded, its name is also appended to the list, giving
            // "...,value3,FILE_JPD".
            if (!IsLoad_FILE_JPD)
            {
                ExcludedFieldList += ",FILE_JPD";
            }
        }
        /// <summary>
        /// Returns the column list plus a computed job_status_name column. The SQL ends in "where
        /// 1=1 " so callers can append conditions that each start with " AND ".
        /// </summary>
        private string SqlSelect()
        {
            // The CASE turns each of five Hr_Job_Status codes into a localized label, read from
            // the resource manager when the SQL is built. A status matching none of the five has
            // no ELSE branch, so its job_status_name is NULL.
            string[] sqlString = {"SELECT ",
                SqlColumns(),
                ",case when (a.job_status='", Hr_Job_Status.DRAFT, "')then (\"", this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Job_Order_Status_Form_", "DRAFT"),
                "\") when (a.job_status='", Hr_Job_Status.PENDING, "')then (\"", this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Job_Order_Status_Form_", "A"),
                "\") when (a.job_status='", Hr_Job_Status.ACCEPTED, "')then (\"", this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Job_Order_Status_Form_", "B"),
                "\") when (a.job_status='", Hr_Job_Status.REJECTED, "')then (\"", this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Job_Order_Status_Form_", "C"),
                "\") when (a.job_status='", Hr_Job_Status.COMPLETED, "')then (\"", this.GARRERIAMain.ResourceManager.GetLocalizedText("Hr_Job_Order_Status_Form_", "D"),
                "\") end job_status_name from Job_Production_Detail a  where 1=1 ",
            };
            return string.Concat(sqlString);
        }
        /// <summary>
        /// Lists every column with the alias a, the alias used by SqlSelect's FROM clause.
        /// </summary>
        private string SqlColumns()
        {
            string columns = " a.pr_key,a.pr_key_parent,a.order_id,a.day_start,a.day_end" +
                ",a.description,a.qty0,a.qty1,a.qty2" +
                ",a.file_path,a.file_name,a.jpd_type_id,a.user_id" +
                ",a.cd_mac,a.machine_print,a.adddate,a.moddate,a.divisionid" +
                ",a.ctrl_start,a.day_target,a.description_code,a.contract_code,a.employee_id" +
                ",a.employee_id_reason,a.completion_time_old,a.pr_key_use,a.report_qtys,a.reason_reject,a.report_status" +
                ",a.admin_accept,a.user_id_accept,a.time_accept,a.percent_completion,a.user_id_reject,a.date_reject" +
                ",a.mac_address,a.fr_key,a.job_order_id,a.tran_id,a.tran_date,a.tran_time,a.shift_code" +
                ",a.job_id,a.quantity,a.num1,a.value1,a.value2,a.value3";
            // The binary column is fetched only on request, so ordinary loads do not read file
            // contents.
            if (IsLoad_FILE_JPD)
            {
                columns = columns + ",a.FILE_JPD";
            }
            return columns;
        }
        /// <summary>
        /// Builds the SELECT, appends the optional filters, then refills DataSet under TableName
        /// and points DataTable at that table.
        /// </summary>
        public override void LoadData()
        {
            string sql = SqlSelect();
            // With an employee_id, rows whose status equals Job_Tran_Status.DRAFT are left out;
            // ISNULL turns a NULL job_status into '', so rows with no status still pass.
            if (!string.Empty.Equals(this.employee_id))
            {
                sql = sql + " AND ISNULL(a.job_status,'') <> '" + Job_Tran_Status.DRAFT + "'";
            }
            // Compares years only. For example, a TranDate in March of some year keeps every row
            // whose tran_date lies anywhere in that year.
            if (TranDate != DateTime.MinValue)
            {
                sql = sql + " AND YEAR(a.tran_date) = YEAR(@tran_date)";
            }
            // Rows come back in start order, and rows with the same day_start are ordered by
            // day_end.
            sql = sql + " ORDER BY a.day_start,a.day_end ";
            // Clears the old rows first because LoadDataSet fills into the existing table; without
            // this, reloads would pile rows onto the previous result.
            this.DataTable?.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this.employee_id);
            // MinValue is sent as DBNull so the parameter still exists even when the year filter
            // above is not in the SQL.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_date", DbType.DateTime, TranDate == DateTime.MinValue ? DBNull.Value : TranDate); 
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the table's columns, including job_status_name, with no rows, then adds the lookup
        /// tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = SqlSelect();
            // 1=0 is never true, so the query returns the result's column layout and zero rows.
            sql = sql + " AND 1=0 ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are loaded only on this path; LoadData does not call LoadOtherDm.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Each block checks the DataSet for a table of that name first, so calling this again or
        /// on a shared DataSet adds no duplicate tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            // Loading Hr_Department here depends on NoDanhmuc being false.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("Hr_Department") < 0)
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Department", "department_id", "description");
            }
            // Job_Data_Type is built in memory with code and name columns from the items returned
            // by Hr_Job_DataType.GetJobDataTypeList, one row per item.
            if (this.DataSet.Tables.IndexOf("Job_Data_Type") < 0)
            {
                DataTable dt = new DataTable("Job_Data_Type");
                DataColumn col1 = dt.Columns.Add("code", typeof(string));
                DataColumn col2 = dt.Columns.Add("name", typeof(string));
                foreach (ItemCombobox idm in Hr_Job_DataType.GetJobDataTypeList(this.GARRERIAMain))
                {
                    DataRow nRow = dt.NewRow();
                    nRow["code"] = idm.Id;
                    nRow["name"] = idm.Name;
                    dt.Rows.Add(nRow);
                }
                this.DataSet.Tables.Add(dt);
            }

            // Same code and name layout as above, filled from the Hr_Job_Status list.
            if (this.DataSet.Tables.IndexOf("Hr_Job_Status") < 0)
            {
                DataTable dt = new DataTable("Hr_Job_Status");
                DataColumn col1 = dt.Columns.Add("code", typeof(string));
                DataColumn col2 = dt.Columns.Add("name", typeof(string));
                foreach (ItemCombobox idm in Hr_Job_Status.GetJobStatusList(this.GARRERIAMain))
                {
                    DataRow nRow = dt.NewRow();
                    nRow["code"] = idm.Id;
                    nRow["name"] = idm.Name;
                    dt.Rows.Add(nRow);
                }
                this.DataSet.Tables.Add(dt);
            }
            // Same code and name layout again, filled from the Hr_Production_Order_Status list.
            if (this.DataSet.Tables.IndexOf("Hr_Production_Order_Status") < 0)
            {
                DataTable dt = new DataTable("Hr_Production_Order_Status");
                DataColumn col1 = dt.Columns.Add("code", typeof(string));
                DataColumn col2 = dt.Columns.Add("name", typeof(string));
                foreach (ItemCombobox idm in Hr_Production_Order_Status.GetProductionOrderStatusList(this.GARRERIAMain))
                {
                    DataRow nRow = dt.NewRow();
                    nRow["code"] = idm.Id;
                    nRow["name"] = idm.Name;
                    dt.Rows.Add(nRow);
                }
                this.DataSet.Tables.Add(dt);
            }
            // Loads Job_Order through TableManager and then sets order_id as its primary key, so
            // rows can be looked up by order_id with Rows.Find.
            if (this.DataSet.Tables.IndexOf("Job_Order") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Job_Order", "order_id");
                DataColumn[] pks = { this.DataSet.Tables["Job_Order"].Columns["order_id"]};
                this.DataSet.Tables["Job_Order"].PrimaryKey = pks;
            }
            // Hr_Employee is loaded through TableManager.LoadTableByFilter; no key is set on it
            // here.
            if (this.DataSet.Tables.IndexOf("Hr_Employee") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Employee", "full_name");
            }
            // Checked again without the NoDanhmuc condition; when the earlier block already added
            // Hr_Department, this block does nothing.
            if (this.DataSet.Tables.IndexOf("Hr_Department") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Department", "department_id", "description");
            }
            // JPD_File, Hr_Division and Job_Production_Type are loaded through LoadLocalizedTable,
            // each with its own key column and display column.
            if (this.DataSet.Tables.IndexOf("JPD_File") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "JPD_File", "pr_key", "value1");
            }
            if (this.DataSet.Tables.IndexOf("Hr_Division") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Division", "division_id", "description");
            }
            if (this.DataSet.Tables.IndexOf("Job_Production_Type") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Job_Production_Type", "jpd_type_id", "description");
            }
        }
    }
}
