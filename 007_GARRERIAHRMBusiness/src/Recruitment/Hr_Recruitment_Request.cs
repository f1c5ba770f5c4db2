/*
 * Keeps recruitment request rows from tbl_Hr_Recruitment_Request in the base object's DataSet,
 * loads them through several filtered queries, and moves them through workflow states while
 * writing matching job transaction rows. Public fields such as Status, Pr_Org_Id,
 * Step_Employee_Id, ListPrKey and the day range are shared filter state read by LoadDataManager
 * and LoadDataByStep. The workflow methods copy their key argument into ListPrKey before loading
 * through LoadDataByStep. Each load clears any existing request table first, and LoadDataByStep
 * and LoadDataByID then call LoadDetails to fold detail rows into summary columns. Submit, Check,
 * Withdraw, Approval and Cancel each check the current status, save the request and job
 * transaction data in a database transaction, commit, and pass copies of both to a background mail
 * task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Linq;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;
using System.Threading.Tasks;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Hr_Recruitment_Request : ObjectBase
    {
        public bool IsManage = false;
        /// <summary>
        /// LoadDataManager turns this flag into a filter: false keeps rows with type_request 0 and
        /// true keeps rows with type_request 1.
        /// </summary>
        public bool Type_Request = false;
        /// <summary>
        /// Both range ends start at today, so LoadDataManager and LoadDataByStep return only rows
        /// created today unless a caller changes them. Setting either end to the marker DateTime
        /// built in those methods removes the date filter.
        /// </summary>
        public DateTime Day_Start = DateTime.Today;
        public DateTime Day_End = DateTime.Today;
        public string Pr_Org_Id = string.Empty;
        public string UserType = string.Empty;
        /// <summary>
        /// Holds request ids to match as text. When it is not empty, LoadDataByStep matches ids
        /// against it and skips its Status, Pr_Org_Id, Step_Employee_Id and date filters. The
        /// workflow methods set it from their key argument.
        /// </summary>
        public string ListPrKey = string.Empty;
        public string Status = string.Empty;
        /// <summary>
        /// When set, LoadDataByStep keeps rejected rows whose employee_id equals it. With ListPrKey
        /// empty, it also keeps only rows where this id is the owner, step, check or approval
        /// employee.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        public string employee_id = string.Empty;

        /// <summary>
        /// Runs LoadData before LoadFields, so the table is filled as soon as the object exists.
        /// </summary>
        public Hr_Recruitment_Request(GARRERIAMain ftsmain) :
            base(ftsmain, "tbl_Hr_Recruitment_Request")
        {
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData and builds an object with no rows loaded.
        /// LoadFields runs in both cases.
        /// </summary>
        public Hr_Recruitment_Request(GARRERIAMain ftsmain, bool isempty) :
            base(ftsmain, "tbl_Hr_Recruitment_Request")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base constructor. When NoDanhmuc is true, LoadOtherDm adds none of
        /// its lookup tables.
        /// </summary>
        public Hr_Recruitment_Request(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) :
            base(ftsmain, "tbl_Hr_Recruitment_Request", nodanhmuc)
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds and runs no query; only the field list is
        /// built.
        /// </summary>
        public Hr_Recruitment_Request(GARRERIAMain ftsmain, DataSet ds, string tranId) :
            base(ftsmain, ds, "tbl_Hr_Recruitment_Request", true)
        {
            this.LoadFields();
        }

        public override void LoadFields()
        {
            // A new list is built on each call, so calling LoadFields again replaces the field
            // definitions instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "recruitment_request_id", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name_request", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_emp_number", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_type", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "address", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_check_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_approved_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "send_mail_login_headquarters", System.Data.DbType.Boolean, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_by", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date_time", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modified_date_time", System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_computer_ip", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "modify_computer_ip", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_tran_step_id", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "request_Person_manager_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "step_employee_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "number_onboard_List", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name_job", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "number_onboard", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "number_month", System.Data.DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "recruitment_request_detail_List", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Total_need_employee_List", System.Data.DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_company", System.Data.DbType.Boolean, true));

            // These are the columns LoadDetails builds in memory from detail rows, listed here
            // apart from the stored fields.
            this.ExcludedFieldList = "recruitment_request_detail_List,number_onboard_List,number_onboard,Day_Total_need_employee_List,name_job";
        }

        private string _getSqlString()
        {
            // The aliases add columns that the outer queries filter on: type_request from
            // job_tran_type, number_month from job_tran_emp_number, and key_org and Pr_Org_Name
            // from the left-joined pr_Org. Requests with no matching organization still appear,
            // with null organization columns.
            string sql = @"SELECT t.*,
                            t.request_Person_Manager_Name as Request_Person_Manager_Name,
                            t.job_tran_emp_number as number_month,
                            t.job_tran_type as type_request,
                            o.Key as key_org,
                            o.Name as Pr_Org_Name
                            from dbo.tbl_Hr_Recruitment_Request as t
                            left join pr_Org as o on t.pr_org_id = o.Pr_Org_Id";

            return sql;
        }

        private string _getWhereString(string _sql = "")
        {
            if (string.IsNullOrEmpty(_sql))
            {
                _sql = _getSqlString();
            }

            // Wrapping the query as a derived table named t lets outer WHERE clauses use the alias
            // columns. For example, an input X becomes "SELECT * FROM (X) AS t", and an empty
            // input wraps the base query from _getSqlString.
            return "SELECT * FROM (" + _sql + ") AS t";
        }

        private string _getStepString(string _key = "STEP_1")
        {
            // Gives an empty string when Step_Employee_Id is empty, so callers can always add the
            // result. With Step_Employee_Id "E1" and key "t.employee_id", it returns " OR
            // (t.employee_id = " plus the built step_employee_id parameter name plus ")". A null
            // or empty key falls back to t.step_employee_id.
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(_key))
                    return " OR (t.step_employee_id = " + base.GARRERIAMain.BuildParameterName("step_employee_id") + ")";
                string[] arr = new string[5];
                arr[0] = " OR (";
                arr[1] = _key;
                arr[2] = " = ";
                arr[3] = base.GARRERIAMain.BuildParameterName("step_employee_id");
                arr[4] = ")";
                return string.Concat(arr);

            }
            return string.Empty;
        }

        private string _getListKeyString()
        {
            if (!string.IsNullOrEmpty(this.ListPrKey))
            {
                // CHARINDEX finds the request id's 36-character text anywhere inside @ListPrKey. A
                // single parameter can therefore carry any number of ids, and it matches by text
                // containment rather than by exact list items.
                return " AND CHARINDEX(CONVERT(NVARCHAR(36), t.recruitment_request_id), @ListPrKey) > 0";
            }

            return string.Empty;
        }

        public override void LoadEmptyData()
        {
            // The base query gets an always-true inner WHERE, then _getWhereString wraps it. The
            // loaded rows are all requests, newest created first.
            string _where = _getSqlString() + " WHERE 1 = 1";
            string _sql = " " + _getWhereString(_where) + " ORDER BY t.created_date_time desc ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The table is cleared first so that only rows from this query remain in it after the
            // fill.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Lookup tables are added after the main rows. LoadOtherDm skips any table the DataSet
            // already holds.
            LoadOtherDm();
        }

        public void LoadDataManager()
        {
            string _where = _getSqlString() + " WHERE 1 = 1";
            string _sql = " " + _getWhereString(_where) + " WHERE 1 = 1";
            // Type_Request picks exactly one of the two type_request values, so this query never
            // returns both types together.
            if (!Type_Request)
            {
                _sql = _sql + " AND t.type_request = 0";
            }
            else
            {
                _sql = _sql + " AND t.type_request = 1";
            }
            if (!string.IsNullOrEmpty(this.Status))
            {
                _sql = _sql + " AND t.status = @Status";
            }
            // The date filter applies only when neither end equals the marker date. If only one
            // end is the marker, the range is dropped completely.
            if (Day_Start != new DateTime(1999, 1, 1))
            {
                if (Day_End != new DateTime(1999, 1, 1))
                {
                    // Casting @Day_End to a date drops its time, and DATEADD moves to the next
                    // midnight. A Day_End value of 15:30 therefore still covers every row created
                    // on that whole day, and rows from the following midnight onward are left out.
                    _sql = _sql + " AND t.created_date_time >= @Day_Start AND t.created_date_time < DATEADD(day, 1, CAST(@Day_End AS date))";
                }
            }
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
            // All three parameters are added even when the SQL built above does not use them. This
            // query skips LoadDetails and LoadOtherDm, so the summary columns and lookup tables
            // are not refreshed.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", System.Data.DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", System.Data.DbType.DateTime, this.Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Status", System.Data.DbType.String, this.Status);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadOtherDm() 
        {
            // Each lookup table is added only when the DataSet has no table of that name. A
            // DataSet rejects a second table with the same name.
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("dbo.dm_hr_recruitment_request_status") < 0)
                {
                    // Copy is needed because a DataTable can belong to only one DataSet at a time,
                    // and the status table comes from elsewhere.
                    DataTable dt = Job_Tran_Status.LoadStatus2(base.GARRERIAMain).Copy();
                    this.DataSet.Tables.Add(dt);
                }

                if (this.DataSet.Tables.IndexOf("dbo.pr_Party") < 0)
                {
                    // The DataSet is passed into LoadLocalizedTable, and the returned table is not
                    // added here. The same applies to the next two lookups.
                    DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dbo.pr_Party", "pr_Party_Id", "is_deleted = 0");
                }                

                if (this.DataSet.Tables.IndexOf("dbo.pr_EmpMain") < 0)
                {
                    DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dbo.pr_EmpMain", "pr_Party_Id", "is_deleted = 0");
                }

                if (this.DataSet.Tables.IndexOf("dbo.dm_hrm_recruitment_request_type") < 0)
                {
                    DataTable dt3 = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "dbo.dm_hrm_recruitment_request_type", "FrKey", "is_deleted = 0");
                }

                if (this.DataSet.Tables.IndexOf("dbo.pr_Org_Company") < 0)
                {
                    // Only companies that are not deleted and have status WORKING are loaded,
                    // sorted by name.
                    string sql = "SELECT t.pr_org_id,t.Name,t.Code,t.Key FROM [dbo].[pr_Org_Company] AS t WHERE t.Is_Deleted<>1 AND t.Status='WORKING' ORDER BY t.Name";
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    DataTable _dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "dbo.pr_Org_Company");
                    this.DataSet.Tables.Add(_dt);
                }
                
                if (this.DataSet.Tables.IndexOf("dbo.pr_Org") < 0)
                {
                    // The organization table is shared on GARRERIAMain, so a copy is added here
                    // for the same one-owner reason as the status table.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
            }
        }

        public void LoadDataByStep()
        {

            DbCommand cmd = null;
            // With Step_Employee_Id set, the pieces join into: wrapped query, " WHERE 1 = 1", the
            // optional id match, then " AND (t.status <> '<reject>' OR (t.employee_id =
            // <param>))". A rejected request therefore stays in the result only for its own
            // employee. With Step_Employee_Id empty, the parentheses hold the status test alone
            // and every rejected row is dropped.
            string sql = _getSqlString() + " WHERE 1 = 1";
            string[] arr = new string[9];
            arr[0] = " ";
            arr[1] = this._getWhereString(sql);
            arr[2] = " WHERE 1 = 1";
            arr[3] = this._getListKeyString();
            arr[4] = " AND (t.status <> '";
            arr[5] = Job_Tran_Status.REJECT;
            arr[6] = "' ";
            arr[7] = this._getStepString("t.employee_id");
            arr[8] = ")";
            sql = string.Concat(arr);

            // The employee_id filter applies in both modes, including when ListPrKey is set.
            if (!string.IsNullOrEmpty(employee_id))
                sql = sql + " AND t.employee_id = @employee_id";
            // With ids given, the query targets those requests, and the list-screen filters below
            // are skipped.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (!string.IsNullOrEmpty(this.Status))
                {
                    sql = sql + " AND (t.status = " + base.GARRERIAMain.BuildParameterName("status") + ")";
                }
                if (!string.IsNullOrEmpty(Pr_Org_Id))
                {
                    sql = sql + " AND (t.pr_org_id = " + base.GARRERIAMain.BuildParameterName("pr_org_id") + ")";
                }
                if(!string.IsNullOrEmpty(this.Step_Employee_Id))
                {
                    // The approval column is matched with LIKE around the step id, so it matches
                    // when employee_approved_id contains the id anywhere in its text. The other
                    // three columns must equal the id exactly.
                    string[] arr_step = new string[10];
                    arr_step[0] = sql;
                    arr_step[1] = " AND (t.employee_approved_id LIKE ";
                    arr_step[2] = base.GARRERIAMain.BuildParameterName("search_name");
                    arr_step[3] = " OR t.employee_id = ";
                    arr_step[4] = base.GARRERIAMain.BuildParameterName("step_employee_id");
                    arr_step[5] = " OR t.step_employee_id = ";
                    arr_step[6] = base.GARRERIAMain.BuildParameterName("step_employee_id");
                    arr_step[7] = " OR t.employee_check_id = ";
                    arr_step[8] = base.GARRERIAMain.BuildParameterName("step_employee_id");
                    arr_step[9] = ")";
                    sql = string.Concat(arr_step);
                }
                // Same range rule as in LoadDataManager: both ends must differ from the marker,
                // and Day_End covers its whole day.
                if (Day_Start != new DateTime(1999, 1, 1))
                {
                    if (Day_End != new DateTime(1999, 1, 1))
                    {
                        sql = sql + " AND t.created_date_time >= @Day_Start AND t.created_date_time < DATEADD(day, 1, CAST(@Day_End AS date))";
                    }
                }
            }

            sql = sql + " ORDER BY t.created_date_time desc ";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", System.Data.DbType.String, this.employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrKey", System.Data.DbType.String, this.ListPrKey);
            // The search_name value wraps Step_Employee_Id in % signs for the LIKE above. Every
            // parameter is added whether or not the SQL uses it.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "search_name", System.Data.DbType.String, "%" + Step_Employee_Id + "%");
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "step_employee_id", System.Data.DbType.String, Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", System.Data.DbType.DateTime, this.Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", System.Data.DbType.DateTime, this.Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "status", System.Data.DbType.String, this.Status);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_org_id", System.Data.DbType.String, Pr_Org_Id);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Lookup tables are not loaded here. Only the detail summary columns are filled for
            // the rows just read.
            LoadDetails(this.DataTable);

        }

        public override void LoadDataByID(object idvalue)
        {
            // Uses the same select as _getSqlString, limited to the single request id passed in.
            string sql = @"SELECT t.*,
                            t.request_Person_Manager_Name as Request_Person_Manager_Name,
                            t.job_tran_emp_number as number_month,
                            t.job_tran_type as type_request,
                            o.Key as key_org,
                            o.Name as Pr_Org_Name
                            from dbo.tbl_Hr_Recruitment_Request as t
                            left join pr_Org as o on t.pr_org_id = o.Pr_Org_Id
                            where t.recruitment_request_id = " + Functions.PopulateString(idvalue.ToString());
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Clears through the DataSet's table of this name, so any rows already held under the
            // table name are removed before the fill.
            if (this.DataSet.Tables[this.TableName] != null)
            {
                this.DataSet.Tables[this.TableName].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Unlike LoadDataByStep, this also loads the lookup tables, after the detail
            // summaries.
            LoadDetails(this.DataTable);
            LoadOtherDm();
        }

        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The mail body comes from the request template built for this request's id. The job
            // transaction row and the template id are passed on to the step mailer.
            TemplateHtm template = new TempHtml.Rpt_Email_Recruitment_Request_New(GARRERIAMain, Row["recruitment_request_id"].ToString(), null);
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, template, TemplateId);
        }

        /// <summary>
        /// Stops at the first bad row with a GARRERIAException. The reported row number starts at
        /// JobParam.ROW_ERROR_START and counts deleted rows too, so it matches the row position in
        /// the table.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            int i = JobParam.ROW_ERROR_START;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // A null column value reads as an empty string after ToString, so a missing id
                    // fails this check the same way as a blank one.
                    if (row[JobParam.RECRUITMENT_REQUEST_ID].ToString().Trim() == string.Empty)
                    {
                        GARRERIAException ex = new GARRERIAException(null, "common.err_management_id", this.TableName, JobParam.RECRUITMENT_REQUEST_ID, i);
                        throw ex;
                    }

                    if (row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString().Trim() == string.Empty)
                    {
                        GARRERIAException ex = new GARRERIAException(null, "rec.err_fill_name", this.TableName, JobParam.REQUEST_PERSON_MANAGER_ID, i);
                        throw ex;
                    }
                }
                i++;
            }
        }

        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            // The creator and modifier columns get the same user, server time and network name, so
            // a new row starts with equal created and modified stamps.
            string emp_id = this.GARRERIAMain.UserInfo.UserID;
            DateTime now = Functions.GetDateTimeServer(base.GARRERIAMain);
            string ip = this.GARRERIAMain.UserInfo.Local_network;
            row[JobParam.CREATED_BY] = emp_id;
            row[JobParam.MODIFIED_BY] = emp_id;
            row[JobParam.CREATED_DATE_TIME] = now;
            row[JobParam.MODIFIED_DATE_TIME] = now;
            row[JobParam.CREATED_COMPUTER_IP] = ip;
            row[JobParam.MODIFY_COMPUTER_IP] = ip;
            return row;
        }

        public override void EndEdit()
        {
            //START:get date time in db server , and network name 
            DateTime currdatetime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
            // The server time and network name are read once before the loop, so every row stamped
            // in one call gets the same values.
            string NetWorkName = this.GARRERIAMain.UserInfo.Local_network;
            //END
            foreach (DataRow row1 in this.DataTable.Rows)
            {
                // Only rows that IsValidRow accepts are stamped and ended. Other rows keep any
                // pending edit.
                if (this.IsValidRow(row1))
                {
                    switch (row1.RowState)
                    {
                        // Only Modified rows are restamped. Added rows keep the stamps that AddNew
                        // wrote, and deleted rows are left as they are.
                        case DataRowState.Modified:
                            {
                                row1[JobParam.MODIFIED_BY] = this.GARRERIAMain.UserInfo.UserID;
                                row1[JobParam.MODIFIED_DATE_TIME] = currdatetime;
                                row1[JobParam.MODIFY_COMPUTER_IP] = NetWorkName;
                            }
                            break;
                    }
                    row1.EndEdit();
                }
            }
        }

        public override void SetRole()
        {
            // Sets the permission function the base class uses for this object's create, read,
            // update and delete rights.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_RECRUITMENT_REQUEST_NEW;
        }

        public void LoadDetails(DataTable dt)
        {
            // All loaded request ids are joined with commas into one text value, which the query
            // then matches with CHARINDEX.
            string _iSRRItem = string.Join(",", dt.AsEnumerable().Select(r => r.Field<System.Guid>("recruitment_request_id").ToString()).ToArray());
            string sql = Hrm_Recruitment_Request_Details._selectSql;
            // When the table has no rows, the list is empty, no WHERE is added, and nothing is
            // copied afterwards because the row loop below has nothing to visit.
            if (!string.IsNullOrEmpty(_iSRRItem))
            {
                sql += " WHERE CHARINDEX(CONVERT(NVARCHAR(36), t.recruitment_request_id), @ListPrKey) > 0";
            }

            // The extra select text from Job_Tran_Config is added only when the request table has
            // a job_tran_config_id column.
            if (base.DataTable != null)
            {
                if (base.DataTable.Columns.IndexOf("job_tran_config_id") >= 0)
                {
                    sql += Job_Tran_Config.isSelect;
                }
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "ListPrKey", System.Data.DbType.String, _iSRRItem);
            DataTable _dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, Hrm_Recruitment_Request_Details.TableName);

            foreach (DataRow rr in dt.Rows)
            {
                // Detail rows are matched to each request in memory by id text. Requests with no
                // details keep their loaded column values.
                DataRow[] _rs = _dt.Select("recruitment_request_id = '" + rr["recruitment_request_id"].ToString() + "'");
                if (_rs.Length > 0)
                {
                    string inum_Cur = string.Empty;
                    int number_months = (int)0;
                    string sl_trien_khai = string.Empty;
                    string number_onboard = string.Empty;
                    string Day_Total_need_employee = string.Empty;
                    string name_job = string.Empty;

                    foreach (DataRow item in _rs)
                    {
                        inum_Cur += string.Format(" '{0}' , ", item["recruitment_request_detail_id"]);
                        // Detail month counts are added together. For example, details with 3 and
                        // 6 give 9, and that total then replaces the number_month value the main
                        // query aliased from job_tran_emp_number.
                        number_months += Convert.ToInt32(item["number_month"]);
                        // Each detail's number_onboard value becomes a message key after the
                        // "rec." prefix. The localized texts are joined, each followed by a comma.
                        sl_trien_khai = sl_trien_khai + GARRERIAMain.MsgManager.Localize("rec." + item["number_onboard"].ToString()) + ",";
                        number_onboard += string.Format(" '{0}' , ", item["number_onboard"]);
                        Day_Total_need_employee += string.Format(" '{0}' , ", item["Day_Total_need_employee"]);
                        name_job += string.Format(" '{0}' , ", item["name_job"]);
                    }

                    string _temp = inum_Cur;
                    char[] charsToTrim = { ',' };
                    inum_Cur = _temp.TrimEnd(charsToTrim);
                    _temp = sl_trien_khai;
                    charsToTrim = new char[] { ',' };
                    // The trailing comma is trimmed off the localized list. For example, "A,B,"
                    // becomes "A,B".
                    sl_trien_khai = _temp.TrimEnd(charsToTrim);
                    _temp = number_onboard;
                    charsToTrim = new char[] { ',' };
                    number_onboard = _temp.TrimEnd(charsToTrim);
                    _temp = Day_Total_need_employee;
                    charsToTrim = new char[] { ',' };
                    Day_Total_need_employee = _temp.TrimEnd(charsToTrim);
                    _temp = name_job;
                    charsToTrim = new char[] { ',' };
                    name_job = _temp.TrimEnd(charsToTrim);

                    // The summary values are written straight into the loaded request row. These
                    // are the in-memory columns named in ExcludedFieldList, plus number_month.
                    rr["recruitment_request_detail_List"] = inum_Cur;
                    rr["number_month"] = number_months;
                    rr["number_onboard_List"] = sl_trien_khai;
                    rr["number_onboard"] = number_onboard;
                    rr["Day_Total_need_employee_List"] = Day_Total_need_employee;
                    rr["name_job"] = name_job;
                }
            }
        }

        public void SetManager(DataRow row,string job_tran_id ="",string pr_org_id = "")
        {
            // The step id is reset to -1 before the lookup, so the row restarts its workflow step
            // even when no manager is found.
            row["job_tran_step_id"] = -1;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row["job_tran_id"] = job_tran_id;
            }

            // The manager lookup uses the row's job_tran_id after the optional override above,
            // together with the row's current employee_id and the given organization.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["job_tran_id"].ToString(), row["employee_id"].ToString(),pr_org_id);
            
            // Only the first manager row is used. If there are no rows, the row keeps its own
            // employee, organization, checker and approver values.
            if(ds.Tables["manager"].Rows.Count > 0)
            {
                DataRow r = ds.Tables["manager"].Rows[0];
                row["employee_id"] = r["employee_id"];
                row["pr_org_id"] = r["pr_org_id"];
                row["employee_check_id"] = r["employee_check_id"];
                row["employee_approved_id"] = r["employee_approved_id"];
                row["is_company"] = r["is_company"];
                row["job_tran_step_id"] = -1;
            }
        }

        public void Submit(string key)
        {
            DbTransaction transaction = null;
            Job_Transaction job_tran = new Job_Transaction(this.GARRERIAMain);
            using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    // The rows and their job transactions are loaded before the database
                    // transaction starts. Because ListPrKey is set, LoadDataByStep applies only
                    // the id match, the reject rule and any employee_id filter.
                    ListPrKey = key;
                    LoadDataByStep();
                    job_tran.LoadByListFrKeyReference(ListPrKey, Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG);
                    transaction = conn.BeginTransaction();
                    
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(row[JobParam.JOB_TRAN_STEP_ID].ToString()))
                        {
                            Int32 ii = Convert.ToInt32(row[JobParam.JOB_TRAN_STEP_ID]);
                        }
                        // Canceled, approved and withdrawn requests stop the whole call with a
                        // localized message. Rows handled before that point have already been
                        // committed by the per-row commit below.
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.CANCEL)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_canc", "Form request da huy "));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.APPROVED)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_appr", "Form request da duoc phe duyet"));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.WITHDRAW)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_wd", "Form request da bi tu choi"));
                        }
                        
                        // The status moves to CHECK. The modified time here comes from this
                        // machine's clock, while AddNew and EndEdit use the server time.
                        row[JobParam.STATUS] = Job_Tran_Status.CHECK;
                        row[JobParam.MODIFIED_DATE_TIME] = DateTime.Now;
                        
                        // SycnCheck adds a job transaction row for this request, and that row's
                        // PR_ORG_ID is set from the request's approver id.
                        job_tran.SycnCheck(job_tran, row, "", 
                            string.Format(@"Request Asking Labor ( ID: {0} {1} {2})", row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString(), row[JobParam.EMPLOYEE_CHECK_ID], row[JobParam.EMPLOYEE_APPROVED_ID]), "", "")[JobParam.PR_ORG_ID] = row[JobParam.EMPLOYEE_APPROVED_ID];
                        // Both objects are saved and committed inside the loop, and a new
                        // transaction is opened for the next row. Each request is committed on its
                        // own, then its mail is queued.
                        this.UpdateData(transaction);
                        job_tran.UpdateData(transaction);

                        if (transaction!=null)
                        {
                            transaction.Commit();
                            transaction = conn.BeginTransaction();
                            DataRow[] row_send_mail = job_tran.DataTable.Select(string.Format("recruitment_request_id = '{0}' and status = {1}", row["recruitment_request_id"].ToString(), row["status"]), "created_date_time desc");
                            this.SendMailAsync(this, job_tran, TempHtml_Temp.Rpt_Recruitment_Request_List_Result, "");
                        }
                    }
                }
                catch (GARRERIAException ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    throw ex;
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    throw ex;
                }
            }
        }

        public void Check(string key)
        {

            DbTransaction transaction = null;
            Job_Transaction job_tran = new Job_Transaction(this.GARRERIAMain);
            using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    ListPrKey = key;
                    // Here the transaction starts before loading. Unlike Submit, all rows are
                    // saved together after the loop and committed once, so a rejected status on
                    // any row stops the whole batch before anything is saved.
                    transaction = conn.BeginTransaction();
                    LoadDataByStep();
                    job_tran.LoadByListFrKeyReference(ListPrKey, Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG);
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(row[JobParam.JOB_TRAN_STEP_ID].ToString()))
                        {
                            Int32 ii = Convert.ToInt32(row[JobParam.JOB_TRAN_STEP_ID]);
                        }
                        // ListPrKey is cleared once the keyed rows are in memory. The reload after
                        // commit therefore uses the list filters (Status, Pr_Org_Id,
                        // Step_Employee_Id, day range) instead of the keys.
                        ListPrKey = string.Empty;
                        

                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.APPROVED)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_appr", "Form request da duoc phe duyet"));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.CANCEL)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_canc", "Form request da huy"));
                        }

                        // GetStepPosition works out, for the current user and the CHECKED action,
                        // the step id and next approver written below.
                        Step_Position mm = Step_Position.GetStepPosition(GARRERIAMain,row, this.GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Status.CHECKED);

                        row[JobParam.MODIFIED_DATE_TIME] = DateTime.Now;
                        row["step_employee_id"] = this.GARRERIAMain.UserInfo.EmployeeId;
                        // The first checker is kept. The current user becomes the checker only
                        // when no checker is recorded yet.
                        if (string.IsNullOrEmpty(row[JobParam.EMPLOYEE_CHECK_ID].ToString()))
                        {
                            row[JobParam.EMPLOYEE_CHECK_ID] = this.GARRERIAMain.UserInfo.EmployeeId;
                        }
                        row[JobParam.EMPLOYEE_APPROVED_ID] = mm.Employee_Id_Approved;
                        row[JobParam.STATUS] = Job_Tran_Status.CHECKED;
                        row[JobParam.JOB_TRAN_STEP_ID] = mm.Step_Id;
                        DataRow _temp = job_tran.SycnChecked(job_tran, row, "", 
                            string.Format(@"Request Asking Labor ( ID:  {0} {1} {2})", row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString(), row[JobParam.EMPLOYEE_CHECK_ID], row[JobParam.EMPLOYEE_APPROVED_ID]), "", "");
                    }
                    // One save and one commit cover every checked row. Mail is queued and the list
                    // is reloaded only after the commit.
                    this.UpdateData(transaction);
                    job_tran.UpdateData(transaction);
                    if (transaction != null)
                    {
                        transaction.Commit();
                        this.SendMailAsync(this, job_tran, TempHtml_Temp.Rpt_Recruitment_Request_List_Result, "");
                        this.LoadDataByStep();
                    }
                }
                catch (GARRERIAException ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        public void Withdraw(string key)
        {

            DbTransaction transaction = null;
            Job_Transaction job_tran = new Job_Transaction(this.GARRERIAMain);
            using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    // Uses the same status guards as Submit, and also commits each row separately
                    // inside the loop.
                    ListPrKey = key;
                    transaction = conn.BeginTransaction();
                    LoadDataByStep();
                    job_tran.LoadByListFrKeyReference(ListPrKey, Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG);
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(row[JobParam.JOB_TRAN_STEP_ID].ToString()))
                        {
                            Int32 ii = Convert.ToInt32(row[JobParam.JOB_TRAN_STEP_ID]);
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.CANCEL)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_canc", "Form request da huy "));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.APPROVED)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_appr", "Form request da duoc phe duyet"));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.WITHDRAW)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_wd", "Form request da bi tu choi"));
                        }
                        // Withdrawn rows are saved without calling GetStepPosition, and the job
                        // transaction row again gets the approver id as its PR_ORG_ID. The list is
                        // not reloaded afterward.
                        row[JobParam.STATUS] = Job_Tran_Status.WITHDRAW;
                        row[JobParam.MODIFIED_DATE_TIME] = DateTime.Now;
                        job_tran.SycnWithdraw(job_tran, row, "", 
                            string.Format(@"Request Asking for employee labor ( ID:  {0} {1} {2})", row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString(), row[JobParam.EMPLOYEE_CHECK_ID], row[JobParam.EMPLOYEE_APPROVED_ID]), "", "")[JobParam.PR_ORG_ID] = row[JobParam.EMPLOYEE_APPROVED_ID];

                        this.UpdateData(transaction);
                        job_tran.UpdateData(transaction);
                        if (transaction != null)
                        {
                            transaction.Commit();
                            transaction = conn.BeginTransaction();
                            this.SendMailAsync(this, job_tran, TempHtml_Temp.Rpt_Recruitment_Request_List_Result, "");
                        }
                    }
                }
                catch (GARRERIAException ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        public void Approval(string key)
        {

            DbTransaction transaction = null;
            Job_Transaction job_tran = new Job_Transaction(this.GARRERIAMain);
            using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    ListPrKey = key;
                    transaction = conn.BeginTransaction();
                    LoadDataByStep();
                    job_tran.LoadByListFrKeyReference(ListPrKey, Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG);
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        // Cleared for the same reason as in Check: the reload after commit falls
                        // back to the list filters.
                        ListPrKey = string.Empty;

                        // Approved, canceled and rejected requests cannot be approved. Any other
                        // status, including one never checked, moves on to GetStepPosition.
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.APPROVED)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_appr", "Form request da duoc phe duyet"));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.CANCEL)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_canc", "Form request da huy "));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.REJECT)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_rej", "Form request da huy"));
                        }

                        Step_Position mm = Step_Position.GetStepPosition(GARRERIAMain,row, this.GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Status.APPROVED);

                        row[JobParam.STATUS] = Job_Tran_Status.APPROVED;
                        row["step_employee_id"] = this.GARRERIAMain.UserInfo.EmployeeId;
                        row[JobParam.JOB_TRAN_STEP_ID] = mm.Step_Id;
                        row[JobParam.MODIFIED_DATE_TIME] = DateTime.Now;
                        // The job transaction row from SycnApproved gets the requester id copied
                        // onto it.
                        job_tran.SycnApproved(job_tran, row, "",
                            string.Format(@"Request Asking  ( ID: {0} {1} {2})", row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString(), row[JobParam.EMPLOYEE_CHECK_ID], row[JobParam.EMPLOYEE_APPROVED_ID]), "", "")[JobParam.REQUEST_PERSON_MANAGER_ID] = row[JobParam.REQUEST_PERSON_MANAGER_ID];
                    }
                    // As in Check, every approved row is saved and committed together.
                    this.UpdateData(transaction);
                    job_tran.UpdateData(transaction);
                    if (transaction != null)
                    {
                        transaction.Commit();
                        this.SendMailAsync(this, job_tran, TempHtml_Temp.Rpt_Recruitment_Request_List_Result, "");
                        this.LoadDataByStep();
                    }
                }
                catch (GARRERIAException ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                        throw ex;
                    }
                }
            }
        }

        public void Cancel(string key)
        {
            DbTransaction transaction = null;
            Job_Transaction job_tran = new Job_Transaction(this.GARRERIAMain);
            using (DbConnection conn = this.GARRERIAMain.DbMain.CreateConnection())
            {
                conn.Open();
                try
                {
                    // Rows are loaded before the transaction begins, as in Submit, but Cancel
                    // commits once after the loop, as Check does.
                    ListPrKey = key;
                    LoadDataByStep();
                    job_tran.LoadByListFrKeyReference(ListPrKey, Hrm_Job.Dm_Job_Tran.REC_REQUEST_ORG);
                    transaction = conn.BeginTransaction();
                    
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        if (!string.IsNullOrEmpty(row[JobParam.JOB_TRAN_STEP_ID].ToString()))
                        {
                            Int32 ii = Convert.ToInt32(row[JobParam.JOB_TRAN_STEP_ID]);
                        }
                        ListPrKey = string.Empty;
                        
                        // Only canceled and rejected requests are refused, so an approved request
                        // can still be canceled.
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.CANCEL)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_canc", "Form request da huy "));
                        }
                        if (row[JobParam.STATUS].ToString() == Job_Tran_Status.REJECT)
                        {
                            throw new Exception(GARRERIAMain.ResourceManager.GetLocalizedText("crabc.from_reject_rej", "Form request da huy"));
                        }

                        Step_Position mm = Step_Position.GetStepPosition(GARRERIAMain,row, this.GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Status.CANCEL);

                        row[JobParam.STATUS] = Job_Tran_Status.CANCEL;
                        row[JobParam.JOB_TRAN_STEP_ID] = mm.Step_Id;
                        // The acting user is recorded as approver or checker according to the step
                        // status that GetStepPosition returns. Any other status leaves both
                        // columns as they were.
                        if (mm.Status_Id == Job_Tran_Status.APPROVED)
                            row[JobParam.EMPLOYEE_APPROVED_ID] = this.GARRERIAMain.UserInfo.EmployeeId;
                        if (mm.Status_Id == Job_Tran_Status.CHECKED)
                            row[JobParam.EMPLOYEE_CHECK_ID] = this.GARRERIAMain.UserInfo.EmployeeId;

                        row["step_employee_id"] = this.GARRERIAMain.UserInfo.EmployeeId;
                        row[JobParam.MODIFIED_DATE_TIME] = DateTime.Now;
                        job_tran.SycnCancel(job_tran, row, "",
                            string.Format(@"Request Asking Recruitment ( ID: {0} {1} {2})", row[JobParam.REQUEST_PERSON_MANAGER_ID].ToString(), row[JobParam.EMPLOYEE_CHECK_ID], row[JobParam.EMPLOYEE_APPROVED_ID]), "", "")[JobParam.REQUEST_PERSON_MANAGER_ID] = row[JobParam.REQUEST_PERSON_MANAGER_ID];

                    }
                    this.UpdateData(transaction);
                    job_tran.UpdateData(transaction);
                    if (transaction != null)
                    {
                        transaction.Commit();
                        this.SendMailAsync(this, job_tran, TempHtml_Temp.Rpt_Recruitment_Request_List_Result, "");
                        this.LoadDataByStep();
                    }
                }
                catch (GARRERIAException ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    throw ex;
                }
                catch (Exception ex)
                {
                    if (transaction != null)
                    {
                        transaction.Rollback();
                    }
                    throw ex;
                }
            }
        }

        public virtual void SendMailAsync(ObjectBase ob, Job_Transaction transf, string template_email, string template_msg = "")
        {
            // Copies are handed to the task, so the caller can clear or reload its own tables, as
            // the workflow methods do right after this call, without changing what the mail task
            // reads.
            ObjectBase ob_copy = ob.ToCopy();
            Job_Transaction transf_copy = (Job_Transaction)transf.ToCopy();
            // The task is started and not awaited. Failures are logged inside SendMailTask instead
            // of reaching the caller.
            var task = Task.Run(() => SendMailTask(ob_copy, transf_copy, template_email, template_msg));
        }

        public virtual Task SendMailTask(ObjectBase ob, Job_Transaction transf, string template_email, string template_msg)
        {
            try
            {
                int errorStart = JobParam.ROW_ERROR_START;
                string l_trans = Guid.NewGuid().ToString();

                foreach (DataRow li in ob.DataTable.Rows)
                {
                    // For each request, the job transaction rows with the same id and the same
                    // status are gathered, newest first. Mail goes out only when such a row
                    // exists, and the newest one is passed on.
                    DataRow[] item = transf.DataTable.Select(string.Format("recruitment_request_id = '{0}' and status = {1}", li["recruitment_request_id"].ToString(), li["status"]), "created_date_time desc");
                    if (item.Length > 0)
                    {
                        try
                        {
                            String contents = GARRERIAMain.ResourceManager.GetLocalizedText("crabc.Rec_Subject_" + li["job_tran_id"].ToString(), li["job_tran_id"].ToString());
                        }
                        catch (Exception) { }

                        string is_int = string.Empty;
                        // Each routing value is read only when its column exists and defaults to
                        // an empty string otherwise, so tables without a branch column still work.
                        if (li.Table.Columns.Contains("employee_id"))
                        {
                            is_int = li["employee_id"].ToString();
                        }
                        string job_tran_id = string.Empty;
                        if (li.Table.Columns.Contains("job_tran_id"))
                        {
                            job_tran_id = li["job_tran_id"].ToString();
                        }
                        string is_org_id = string.Empty;
                        if (li.Table.Columns.Contains("pr_org_id"))
                        {
                            is_org_id = li["pr_org_id"].ToString();
                        }
                        string is_branch = string.Empty;
                        if (li.Table.Columns.Contains(JobParam.BRANCH))
                        {
                            is_branch = li[JobParam.BRANCH].ToString();
                        }
                        Job_item j_item = new Job_item();
                        try
                        {
                            // If GetChecker throws, the freshly built Job_item is kept, and mail
                            // is sent only when its Is_Send_Email is true.
                            j_item = Job_Tran_Config.GetChecker(GARRERIAMain, is_int, job_tran_id, is_org_id, is_branch);
                        }
                        catch (Exception) { }

                        if (j_item.Is_Send_Email == true)
                        {
                            if (string.IsNullOrEmpty(template_email) == false)
                            {
                                try
                                {
                                    // Each send is wrapped on its own, so a failing mail is logged
                                    // under "Email" and the loop moves on to the next request.
                                    SendMailSync(item[0], li, template_email);
                                }
                                catch (Exception e)
                                {
                                    Error_Log.Logging(GARRERIAMain, "Email", template_email, e.Message);
                                }
                            }
                        }

                        errorStart = errorStart + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-row handling are logged under "Send Mail" and not thrown
                // again, so the background task always ends normally.
                Error_Log.Logging(GARRERIAMain, "Send Mail", template_email, ex.Message);
            }

            // All work above runs synchronously inside Task.Run's delegate, so a completed task is
            // returned.
            return Task.CompletedTask;
        }
    }
}
