/*
 * Loads and prepares employee-job rows from HR_Employee_Job for a job transaction, and builds a
 * staffing-plan summary for a job. The public fields (employee_id, dates, job_id,
 * job_id_reference, pr_key) act as load criteria, but both constructors run before a caller can
 * set them, so new criteria only take effect on a later LoadData call. LoadData either fetches one
 * record by pr_key or searches by job and date range. In the search case it can also append new
 * draft rows built from related records, with checker and approver values from Job_Transaction.
 * LoadDataByID and LoadEmptyData are alternative load paths, and So_Plan reads plan totals and
 * candidate counts for a job from DBFTSERP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TR;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.Hrm_Job
{
    public partial class Hr_Employee_Job : ObjectBase 
    {
        #region "Property"
        /// <summary>
        /// LoadData sets this to true when it loads by pr_key, and LoadData never clears it. Once
        /// set, it suppresses the child-row step in every later LoadData call on the same object.
        /// </summary>
        public bool check;
        /// <summary>
        /// Not used as a query filter. A non-empty value only enables the child-row step in
        /// LoadData, together with a non-empty job_id.
        /// </summary>
        public string employee_id = string.Empty;
        /// <summary>
        /// start_date and end_date bound an inclusive BETWEEN on the start_date column in the
        /// search path. Both default to today, so the default range runs from today to today.
        /// </summary>
        public DateTime start_date = DateTime.Today;
        public DateTime end_date = DateTime.Today;
        public string job_id = string.Empty;
        public string job_id_reference = string.Empty;
        /// <summary>
        /// An empty value selects the search path in LoadData. A non-empty value selects the key
        /// path and must be valid GUID text, because it is passed through new Guid(...).
        /// </summary>
        public string pr_key = string.Empty;
        #endregion
        #region "Constructors"
        /// <summary>
        /// Field initializers run before this body, so this LoadData call always sees an empty
        /// pr_key and job_id: it searches for an empty job_id and skips the child-row step.
        /// </summary>
        public Hr_Employee_Job(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_Employee_Job")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing isempty as true skips the query entirely. LoadFields still runs, so
        /// FieldCollection is populated either way.
        /// </summary>
        public Hr_Employee_Job(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_Employee_Job")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        #endregion

        #region "Overriding Methods"
        /// <summary>
        /// Registers every column the base class works with, each typed and flagged with !IsNew.
        /// IsNew is read at call time, so the flags follow the object's state when LoadFields runs,
        /// which is after any LoadData in the constructors.
        /// </summary>
        public override void LoadFields()
        {
            // Replaces the list rather than appending to it, so calling LoadFields again does not
            // register the same columns twice.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "start_date", DbType.DateTime, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "end_date", DbType.DateTime, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_createdby", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_createddate", DbType.DateTime, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_title_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_division_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_section_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_group_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_shift_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_position_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_reason_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_description", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_status", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_status_name", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_id_reference", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_paidfrom_id", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_check", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_checked", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_approved", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_mapping", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_mapping_name", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_old_salary", DbType.Decimal, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_new_salary", DbType.Decimal, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_employee_type", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_salary_type", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "job_approved_name", DbType.String, !this.IsNew));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "period_no", DbType.Int32, !this.IsNew));
            this.ExcludedFieldList = "";
        }

        /// <summary>
        /// Each lookup table is added only when the DataSet lacks a table of that name. Repeated
        /// calls therefore leave existing tables untouched, which also avoids DataSet.Tables.Add
        /// rejecting a duplicate name.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("HR_Employee") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Employee", "org_structure_id", "20210201101124541D23C95604C354BC205B2CAE5511B");
            if (this.DataSet.Tables.IndexOf("Hr_JobTitle") < 0) GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_JobTitle", "job_title_id", "202102170817511CFE39FC52BC14907823B0A314216F2E6");            
            if (this.DataSet.Tables.IndexOf("HR_Org_Structure_Child") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Org_Structure_Child", "org_structure_id", "202102170817511CFE39FC52BC14907823B0A314216F2E6");
            if (this.DataSet.Tables.IndexOf("HR_Org_Structure_Child_Job") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_Org_Structure_Child_Job", "org_structure_id", "20210201101124541D23C95604C354BC205B2CAE5511B");
            // Unlike the other lookups, the status table is built in memory by Job_Status and
            // added directly instead of going through TableManager.
            if (this.DataSet.Tables.IndexOf("DM_RESULT_STATUS") < 0) this.DataSet.Tables.Add(Job_Status.DM_RESULT_STATUS(this.GARRERIAMain));
            if (this.DataSet.Tables.IndexOf("HR_SalaryRank") < 0) this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_SalaryRank", "", "2021022512004134867");
        }

        /// <summary>
        /// Builds one of two queries, binds the parameters that match it, and reloads DataTable.
        /// When the object was never keyed by pr_key and both job_id and employee_id are set, it
        /// then appends generated rows through AddNew.
        /// </summary>
        public override void LoadData()
        {            
            // Both query paths restrict job_status to these eight values, so a row with any other
            // status is never loaded here.
            string condStatus = GARRERIA.Base.Utilities.Functions.GetSqlIN("job_status",
            Status_TS.Draft, Status_TS.Submit, Status_TS.Check,Status_TS.Checked,Status_TS.Approve, Status_TS.Reject,
            Status_TS.RejectBC, Status_TS.Cancel);
            
            string strquery = string.Empty;
            // This same emptiness test is repeated at the parameter step below. The two must stay
            // identical, otherwise the query text and its bound parameters stop matching.
            if (string.IsNullOrEmpty(pr_key) || pr_key == null)
            {
                strquery = string.Format("SELECT * FROM HR_Employee_Job WHERE {0} AND job_id = @job_id AND job_id_reference=@job_id_reference", condStatus);
                // The dates are inlined as literals through Functions.ParseDate rather than bound
                // as parameters. end_date must not be earlier than start_date, or BETWEEN matches
                // nothing.
                strquery = strquery + " AND start_date BETWEEN " + Functions.ParseDate(start_date) + " AND " + Functions.ParseDate(end_date);
                // Condittion is appended verbatim after AND, so it must be a complete SQL
                // predicate on HR_Employee_Job columns.
                if (this.Condittion.Length > 0)
                {
                    strquery = strquery + " AND " + this.Condittion;
                }
            }
            else 
            { 
                // Setting check here is what turns off the child-row step, both for this call and
                // for later ones.
                strquery = string.Format("SELECT * FROM HR_Employee_Job WHERE {0} AND pr_key = @pr_key", condStatus);
                check = true;
            }      
      
            // Both paths share the employee_id ordering, so rows come back grouped by employee.
            strquery = strquery + " ORDER BY employee_id";
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strquery);

            if (string.IsNullOrEmpty(this.pr_key) || this.pr_key == null)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id", DbType.String, this.job_id);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "job_id_reference", DbType.String, this.job_id_reference);
            }
            else
            {
                // new Guid throws FormatException when pr_key is not GUID text. That happens
                // before any query runs, and DataTable is left as it was.
                this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key", DbType.Guid, new Guid(this.pr_key));
            }

            // Clearing first stops rows from an earlier load remaining alongside the new result
            // when LoadDataSet fills the table of the same name.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // Takes the reference again after the fill, so DataTable points at the table now held
            // in the DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            
            // Generated rows are added only on the search path. The caller also needs a non-empty
            // job_id and employee_id.
            if (!check)
            {
                if (!string.IsNullOrEmpty(job_id))
                {
                    if (!string.IsNullOrEmpty(employee_id))
                    {
                        // Selects records with the same job_id and job_id_reference, excluding any
                        // whose job_id equals Job_Mapping.KD or appears as another record's
                        // job_id_reference. Their employees must hold a record under the reference
                        // job and must not appear in Hr_Emp_Resgination for that record's
                        // division, section, group, shift or position.
                        string queryChild = String.Format(
                            @"SELECT * FROM HR_Employee_Job
                                WHERE job_id = @job_id AND job_id_reference=@job_id_reference and job_id <> '{0}'
                                and job_id not in (select b.job_id from Hr_Employee_Job b where b.job_id_reference = @job_id)
                                and employee_id in(
	                                SELECT a.employee_id FROM HR_Employee_Job a 
	                                where job_id = @job_id_reference
	                                and a.employee_id not in( SELECT employee_id FROM Hr_Emp_Resgination where org_structure_id = a.job_division_id)
	                                and a.employee_id not in(SELECT employee_id FROM Hr_Emp_Resgination where org_structure_id=a.job_section_id) 
	                                and a.employee_id not in(SELECT employee_id FROM Hr_Emp_Resgination where org_structure_id=a.job_group_id)
	                                and a.employee_id not in(SELECT employee_id FROM Hr_Emp_Resgination where org_structure_id=a.job_shift_id)
	                                and a.employee_id not in(SELECT employee_id FROM Hr_Emp_Resgination where org_structure_id=a.job_position_id)
                                ) ORDER BY employee_id",
                                Job_Mapping.KD, Job_Mapping.KD, Job_Mapping.TK, Job_Mapping.SX, Job_Mapping.GS, Job_Mapping.QS);
                        DbCommand dbCommandChild = this.GARRERIAMain.DbMain.GetSqlStringCommand(queryChild);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommandChild, "job_id", DbType.String, this.job_id);
                        this.GARRERIAMain.DbMain.AddInParameter(dbCommandChild, "job_id_reference", DbType.String, this.job_id_reference);
                        // The child rows go into a standalone table outside this.DataSet. They are
                        // only read to build new rows and are never saved themselves.
                        DataTable _tableChild = this.GARRERIAMain.DbMain.LoadDataTable(dbCommandChild, "HR_Employee_Child");
                        DataRow _row = null;
                        if (_tableChild.Rows.Count > 0)
                        {
                            // The cache is keyed by source job_id. For example, five child rows
                            // spread over two job_ids cost two GetManager and GetEmployee_Name
                            // calls instead of five.
                            Dictionary<string, JobEmpManager> ListEmp = new Dictionary<string, JobEmpManager>(); //kiem tra de khong lay check 2 lan

                            foreach (DataRow _rowSource in _tableChild.Rows)
                            {
                                string employee_id_check = string.Empty;
                                string employee_id_checked = string.Empty;
                                string employee_id_approve = string.Empty;
                                string employee_name_approve = string.Empty;

                                string sourcejob_id = _rowSource["job_id"].ToString();
                                if (!ListEmp.ContainsKey(sourcejob_id))
                                {
                                    // One call returns two ids: the checker as the return value
                                    // and the approver through the out parameter. Both are looked
                                    // up with Job_Mapping.KD.
                                    employee_id_check = Job_Transaction.GetManager(GARRERIAMain, _rowSource["job_id"].ToString(), Job_Mapping.KD, out employee_id_checked);
                                    // The display name comes from the approver id
                                    // (employee_id_checked), not from the checker id.
                                    employee_name_approve = Job_Transaction.GetEmployee_Name(GARRERIAMain, employee_id_checked);
                                    ListEmp.Add(sourcejob_id, new JobEmpManager()
                                    {
                                        employee_id_check = employee_id_check,
                                        employee_id_approved = employee_id_checked,
                                        employee_name_approved = employee_name_approve
                                    });
                                }
                                else 
                                {   
                                    JobEmpManager jobEmp = ListEmp[sourcejob_id];
                                    employee_id_check = jobEmp.employee_id_check;
                                    employee_id_checked = jobEmp.employee_id_approved;
                                    employee_name_approve = jobEmp.employee_name_approved;
                                }
                                // Each source row becomes a new row appended to DataTable, so
                                // these rows sit after the loaded ones in the table.
                                _row = this.AddNew();

                                // Without an HR_Org_Structure table loaded, pr_key gets a new key.
                                // With the table present but no row whose parent_id matches the
                                // source job_id, pr_key keeps whatever AddNew gave it.
                                if (this.DataSet.Tables.IndexOf("HR_Org_Structure") < 0) _row["pr_key"] = Guid.NewGuid();
                                else
                                {
                                    // When several HR_Org_Structure rows share the same parent_id,
                                    // only the first match supplies pr_key.
                                    DataRow[] _rows = this.DataSet.Tables["HR_Org_Structure"].Select(
                                    Functions.GetSqlString("{0}='{1}'", "parent_id", _rowSource["job_id"].ToString(), "v"));
                                    if (_rows.Length > 0) _row["pr_key"] = _rows[0]["pr_key"];
                                }
                                _row["employee_id"] = _rowSource["employee_id"];
                                _row["job_createdby"] = _rowSource["job_createdby"];
                                // The created, start and end dates are all set to today rather
                                // than copied from the source row.
                                _row["job_createddate"] = DateTime.Today;
                                _row["start_date"] = DateTime.Today;
                                _row["end_date"] = DateTime.Today;
                                _row["job_title_id"] = _rowSource["job_title_id"];
                                _row["job_id"] = _rowSource["job_id"];
                                _row["job_id_reference"] = _rowSource["job_id_reference"];
                                _row["period_no"] = _rowSource["period_no"];
                                // Every generated row starts as Draft, whatever status its source
                                // row had.
                                _row["job_status"] = Status_TS.Draft;
                                // job_check and job_checked receive employee ids, while
                                // job_approved receives the looked-up name rather than an id.
                                _row["job_check"] = employee_id_check;
                                _row["job_checked"] = employee_id_checked;
                                _row["job_approved"] = employee_name_approve;

                                // Only in web mode are the division, section, group and shift ids
                                // cleared. job_position_id is left as AddNew set it in both modes.
                                if (this.GARRERIAMain.IsWeb)
                                {
                                    _row["job_division_id"] = DBNull.Value;
                                    _row["job_section_id"] = DBNull.Value;
                                    _row["job_group_id"] = DBNull.Value;
                                    _row["job_shift_id"] = DBNull.Value;
                                }
                            }
                        }
                    }
                }            
            }
        }

        /// <summary>
        /// Reads the schema with a query whose id is -1, so it returns no rows unless a record
        /// actually has that id. Of the load methods in this class, this is the only one that also
        /// calls LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string query = Functions.GetSqlString(
                        "SELECT * FROM {0} WHERE {1} = {2}", this.TableNameOrig, this.IdField, "-1");
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(query),
                this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads a single record by its id through a bound parameter and applies the same
        /// eight-status filter as LoadData. A record whose status falls outside that set leaves the
        /// table empty.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string condStatus = GARRERIA.Base.Utilities.Functions.GetSqlIN("job_status",
            Status_TS.Draft, Status_TS.Submit, Status_TS.Check, Status_TS.Checked, Status_TS.Approve
            , Status_TS.Reject, Status_TS.RejectBC, Status_TS.Cancel);

            string query = Functions.GetSqlString(
                        "SELECT * FROM {0} WHERE {1} = {2} {3}",
                        this.TableNameOrig, this.IdField,
                        this.GARRERIAMain.BuildParameterName(this.IdField), "AND " + condStatus);
            if (this.DataTable != null) this.DataTable.Clear();

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }        
        #endregion

        /// <summary>
        /// Returns a table with job_id, plan_total, plan_month, hr_fill_cum and hr_fill_cur for one
        /// job. The plan figures come from yearly and ad hoc plans for the highest period_no in
        /// hr_plan_year. The fill figures come from interview counts for that period.
        /// </summary>
        public DataTable So_Plan(string job_id)
        {
            // Both scalars run the identical query, so each holds the same maximum period_no, and
            // the two count queries below use the same period.
            object objTotal_Culmulative = GARRERIAMain.DBFTSERP.ExecuteScalar(GARRERIAMain.DBFTSERP.GetSqlStringCommand("select max(period_no) As period_no from hr_plan_year"));
            object _objMonth_Plan = GARRERIAMain.DBFTSERP.ExecuteScalar(GARRERIAMain.DBFTSERP.GetSqlStringCommand("select max(period_no) As period_no from hr_plan_year"));
            // The first branch sums plan_no over yearly child rows whose from_period..to_period
            // span contains the latest period. The second sums rows whose derived period equals
            // it. For one periodicity value a one-character from_period gives 1, otherwise 2; for
            // example, from_period 10 gives 2. The outer union adds one row per matching ad hoc
            // plan, where Q codes map to 2 and T codes to 1. Layoff rows are excluded throughout.
            string sql = 
                    @"select sum(Total_Culmulative) as Total_Culmulative, sum(Month_Plan) as Month_Plan FROM 
                        (select isnull(sum(a.[plan_no]),0) as Total_Culmulative, 0 as Month_Plan from Hr_Plan_Year_Child a 
	                        where job_id=@job_id and from_period<=(select max(period_no) from hr_plan_year) and (select max(period_no) from hr_plan_year)<=to_period  and is_layoff = 0
	                        UNION ALL
	                        select 0 as Total_Culmulative, isnull(sum([plan_no]) ,0) as Month_Plan from Hr_Plan_Year_Child a 
	                        where job_id=@job_id and (select max(period_no) from hr_plan_year)= case when a.periodicity = N'Quý' then (case when len(from_period) = 1 then 1 else 2 end)
						        when a.periodicity = N'Tháng' then from_period end			
	                        and a.is_layoff = 0) as hr_plan
                        union all
                        select [plan_no] as Total_Culmulative, 0 as Month_Plan from Hr_Plan_AdHoc where job_id=@job_id and requisition_date<=getdate() 
                        and (select max(period_no) from hr_plan_year)=case when quarter = N'Q1' OR quarter = N'Q2'  OR quarter = N'Q3' OR quarter = N'Q4'
                                     then 2
			                         when quarter = N'T1' OR quarter = N'T2'  OR quarter = N'T3' OR quarter = N'T4' OR  quarter = N'T5' OR  quarter = N'T6' 
			                          OR  quarter = N'T7' OR  quarter = N'T8' OR  quarter = N'T9' OR  quarter = N'T10' OR  quarter = N'T11' OR  quarter = N'T12'
                                     then 1 end
                        and  is_layoff = 0";
            // Wraps each row of the union in the output shape. The two fill columns start at 0 and
            // @job_id is echoed into every row, so the table can hold one plan row plus one row
            // per matching ad hoc plan.
            string query = " select  @job_id job_id, Total_Culmulative as plan_total, Month_Plan as plan_month, 0 as hr_fill_cum , 0 as hr_fill_cur from ( " + sql + " ) hrplan";
            DbCommand dbCommandPlan = GARRERIAMain.DBFTSERP.GetSqlStringCommand(query);
            // A null job_id is bound as an empty string. That still runs the queries, but no plan
            // row can match it.
            GARRERIAMain.DBFTSERP.AddInParameter(dbCommandPlan, "job_id", DbType.String, job_id ?? string.Empty);
            DataTable dt_Plan_1 = GARRERIAMain.DBFTSERP.LoadDataTable(dbCommandPlan, "HR_Plan_Total");

            // When at least one row has a nonzero plan_total and one has a nonzero plan_month, the
            // first month row's fill values are copied onto the first total row. If a single row
            // has both, it copies onto itself.
            DataRow[] rs_total = dt_Plan_1.Select("plan_total<>0");//Tong ke hoach duoc giao den thang hien tai
            DataRow[] rs_month = dt_Plan_1.Select("plan_month<>0");//Ke hoach giao trong thang hien tai
            if (rs_total.Length > 0)
            {
                if (rs_month.Length > 0)
                {
                    rs_total[0]["hr_fill_cum"] = rs_month[0]["hr_fill_cum"];
                    rs_total[0]["hr_fill_cur"] = rs_month[0]["hr_fill_cur"];
                }
            }
            
            DataRow[] rs_total_adhoc = dt_Plan_1.Select("plan_total<>0");//Tong ke hoach duoc giao den thang hien tai
            DataRow[] rs_month_adhoc = dt_Plan_1.Select("plan_month<>0");//Ke hoach giao trong thang hien tai
            if (rs_total_adhoc.Length > 0)
            {
                if (rs_month_adhoc.Length > 0)
                {
                    rs_total_adhoc[0]["hr_fill_cum"] = rs_month_adhoc[0]["hr_fill_cum"];
                    rs_total_adhoc[0]["hr_fill_cur"] = rs_month_adhoc[0]["hr_fill_cur"];
                }
            }

            DataRow[] rs_total_fill = dt_Plan_1.Select("plan_total<>0");
            DataRow[] rs_month_fill = dt_Plan_1.Select("plan_month<>0");
            if (rs_total_fill.Length > 0)
            {
                if (rs_month_fill.Length > 0)
                {
                    rs_total_fill[0]["hr_fill_cum"] = rs_month_fill[0]["hr_fill_cum"];
                    rs_total_fill[0]["hr_fill_cur"] = rs_month_fill[0]["hr_fill_cur"];
                }
            }

            DataRow[] rs_total_cur = dt_Plan_1.Select("plan_total<>0");
            DataRow[] rs_month_cur = dt_Plan_1.Select("plan_month<>0");
            if (rs_total_cur.Length > 0)
            {
                if (rs_month_cur.Length > 0)
                {
                    rs_total_cur[0]["hr_fill_cum"] = rs_month_cur[0]["hr_fill_cum"];
                    rs_total_cur[0]["hr_fill_cur"] = rs_month_cur[0]["hr_fill_cur"];
                }
            }

            // Counts interview rows for the job in that period and created in the current year,
            // grouped so that each distinct candidate/presenter combination counts once. Both
            // output columns receive the same COUNT.
            if (objTotal_Culmulative != null)
            {
                sql = @"select COUNT(*) as hr_fill_cum, COUNT(*) as hr_fill_cur from 
                        (select candidate_id, candidate_name, candidate_check4, presenter_id from HR_Candidate_Interview 
                            where job_id=@job_id and workingperiod_no=" + Functions.PopulateString(objTotal_Culmulative.ToString()) + @" and YEAR(createddate)=YEAR(getdate()) 
		                            group by candidate_id, candidate_name, candidate_check4, presenter_id) hr";

                DbCommand dbCommandCum = GARRERIAMain.DBFTSERP.GetSqlStringCommand(sql);
                GARRERIAMain.DBFTSERP.AddInParameter(dbCommandCum, "job_id", DbType.String, job_id ?? string.Empty);
                DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(dbCommandCum, "Candidate_Effective");
                // COUNT(*) without GROUP BY returns one row even when nothing matches, so this
                // test passes whenever the query runs. It then writes 0 when there are no
                // candidates.
                if (dt.Rows.Count > 0)
                {
                    // Targets the first row with a non-empty job_id. Every row echoes the same
                    // job_id, so with an empty job_id nothing matches and the fill columns keep
                    // their earlier values.
                    DataRow[] rows = dt_Plan_1.Select("job_id<>''");
                    if (rows.Length > 0)
                    {
                        rows[0]["hr_fill_cum"] = dt.Rows[0]["hr_fill_cum"];
                        rows[0]["hr_fill_cur"] = dt.Rows[0]["hr_fill_cur"];
                    }
                }
            } 

            // Uses the same period as the previous block, so it writes the same counts onto the
            // same first row again.
            if (_objMonth_Plan != null)
            {
                sql = @"select COUNT(*) as hr_fill_cum, COUNT(*) as hr_fill_cur from 
                        (select candidate_id, candidate_name, candidate_check4, presenter_id from HR_Candidate_Interview 
                            where job_id=@job_id and workingperiod_no=" + Functions.PopulateString(_objMonth_Plan.ToString()) + @" and YEAR(createddate)=YEAR(getdate()) 
		                            group by candidate_id, candidate_name, candidate_check4, presenter_id) hr";

                DbCommand dbCommandCur = GARRERIAMain.DBFTSERP.GetSqlStringCommand(sql);
                GARRERIAMain.DBFTSERP.AddInParameter(dbCommandCur, "job_id", DbType.String, job_id ?? string.Empty);
                DataTable dt = GARRERIAMain.DBFTSERP.LoadDataTable(dbCommandCur, "Candidate_Effective");
                if (dt.Rows.Count > 0)
                {
                    DataRow[] rows = dt_Plan_1.Select("job_id<>''");
                    if (rows.Length > 0)
                    {
                        rows[0]["hr_fill_cum"] = dt.Rows[0]["hr_fill_cum"];
                        rows[0]["hr_fill_cur"] = dt.Rows[0]["hr_fill_cur"];
                    }
                }
            }
            // The fill counts are written only on the first row carrying a non-empty job_id. Any
            // ad hoc rows keep the fill values they started with.
            return dt_Plan_1;
        }
    }
}
