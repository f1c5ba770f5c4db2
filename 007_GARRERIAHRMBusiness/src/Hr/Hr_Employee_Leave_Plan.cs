/*
 * Loads, filters and creates leave-request rows in one DataTable of the object's DataSet. The rows
 * come from the vw_Bl_Leave_Person_Plan view, through SQL text built by string concatenation with
 * bound parameters. Public fields such as Start, End, Status, Step_Employee_Id, employee_id,
 * listPrKey and Job_Tran_Id are shared filter state that callers set before loading. LoadData,
 * LoadDataStep, LoadDataByID, LoadDataByPrKey and LoadEmptyData each extend the select head from
 * GetSelectCondition, then clear and refill the same DataTable. LoadOtherDm adds lookup tables
 * beside it, and AddNew appends a defaulted row.
 */
#region using

using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data.Common;
using GARRERIA.HRMBusiness.JobOfferManagement;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Leave_Plan : ObjectBase
    {
        /// <summary>
        /// Employee id used by LoadDataStep to match rows where this employee is on the step list,
        /// is the creator, the owner or the last modifier.
        /// </summary>
        public string Step_Employee_Id;
        /// <summary>
        /// Keys read by SQL Server's openjson, so the text must be a JSON array, for example
        /// ["K1","K2"]; when set, LoadDataStep skips its other optional filters.
        /// </summary>
        public string listPrKey;
        public string employee_id;
        /// <summary>
        /// When true and listPrKey is empty, LoadDataStep keeps only rows whose status is the
        /// withdraw or draft value.
        /// </summary>
        public bool  IsManage;
        /// <summary>
        /// When true, AddNew copies request details from the first EMPLOYEE_STEP row returned by
        /// Job_Tran_Config_Employee_Step.GetManager.
        /// </summary>
        public bool isGetManager;
        /// <summary>
        /// Start and End bound the date filters; each loader compares them with its own pair of
        /// sentinel values and leaves out the date clause when either one matches.
        /// </summary>
        public DateTime Start;
        public DateTime End;
        public string Status;
        public string Job_Tran_Id;
        /// <summary>
        /// With isempty false the rows are loaded before the field list is built, so the current
        /// filter fields must already hold values the query can use.
        /// </summary>
        public Hr_Employee_Leave_Plan(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_EMPLOYEE_LEAVE")
        {
            if (!isempty) LoadData();
            LoadFields();
        }


        /// <summary>
        /// Registers each column with its DbType; HR_EMPLOYEE_LEAVE_ID, which AddNew fills with a
        /// new Guid, is the only one passed true.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_EMPLOYEE_LEAVE_ID", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TIME_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFY_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_BY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ATTACHMENT_NUM", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STEP_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REF_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LEAVE_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_HOUR", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HALF", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_TIME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_HH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_HH", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_MI", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_MI", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PL_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "L12", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "L24", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "L36", DbType.String, false));

            // Comma-separated with no spaces; names the hour, minute and L-columns that are still
            // registered above.
            ExcludedFieldList = "FROM_HH,FROM_MI,TO_HH,TO_MI,L12,L24,L36,L48";
        }


        public override void LoadOtherDm()
        {
            // When NoDanhmuc is set, no lookup tables are added.
            if (!NoDanhmuc)
            {
                // Each lookup is loaded only when the DataSet lacks a table of that name, so
                // repeated calls do not add the same table twice.
                if (DataSet.Tables.IndexOf("BL_LEAVE_TYPE") < 0)
                {
                    var dmTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BL_LEAVE_TYPE", "BL_LEAVE_TYPE_ID", "C3117D3F-905C-43DA-BDF0-C53CB5096A5F");
                }
                if (DataSet.Tables.IndexOf("BL_ABSENCE") < 0)
                {
                    var dmTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BL_ABSENCE", "BL_LEAVE_TYPE_ID", "C3117D3F-905C-43DA-BDF0-C53CB5096A5F");
                }
                if (DataSet.Tables.IndexOf("VW_PR_EMPLOYEE") < 0)
                {
                    // Employees are filtered by the organization filter and the PR organization
                    // filter. Replace renames every ORGANIZATION_ID in the second to
                    // ORGANIZATION_KEY, so "ORGANIZATION_ID in (...)" becomes "ORGANIZATION_KEY in
                    // (...)".
                    var dmTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "VW_PR_EMPLOYEE", "PR_EMPLOYEE_ID", GetOrganizationFilter() + " and " + GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "ORGANIZATION_KEY") + " ");
                }
                if (DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    // Copy is needed because a DataTable that already belongs to one DataSet
                    // cannot be added to another; it also keeps edits away from the shared table.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("BL_TIME") < 0)
                {
                    var dmTemp = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "BL_TIME", "BL_TIME_ID", "C3117D3F-905C-43DA-BDF0-C53CB5096A5F");
                }
            }
        }

        /// <summary>
        /// Single source view for every select built here; GetSelectCondition aliases it as
        /// TableName so clauses can use the table's column names.
        /// </summary>
        private string GetTableLeavePersonHeader()
        {
            return "vw_Bl_Leave_Person_Plan";
        }


        /// <summary>
        /// Returns "select * From &lt;view&gt; as &lt;TableName&gt; where (1=1) ..."; the
        /// always-true (1=1) lets every caller append " and ..." clauses without checking whether a
        /// where clause exists.
        /// </summary>
        private string GetSelectCondition(string tableEmployeeLeaveFilter = "")
        {

            string timefilter = "";
            // The extra clause is added only when Start differs from the lower sentinel and End
            // differs from the upper one; callers reaching this with other values must bind
            // @START_TIME and @END_TIME.
            if (Start != new DateTime(1900, 01, 01))
            {
                if (End != new DateTime(2900, 01, 01))
                {
                    timefilter = timefilter + " and (END_TIME < @START_TIME or START_TIME > @END_TIME) ";
                }
            }
            // An empty argument falls back to the leave-plan view, so LoadData, LoadDataByID and
            // LoadDataByPrKey all read the same source.
            if (string.IsNullOrEmpty(tableEmployeeLeaveFilter))
            {
                tableEmployeeLeaveFilter = GetTableLeavePersonHeader();
            }
            string[] gf = { " select * From ", tableEmployeeLeaveFilter, " as ", TableName, " where (1=1)  ", timefilter, " " };
            return string.Concat(gf);
        }
        private string GetJobOfferManagementManagerPart(string status = "STEP_1")
        {


            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (string.IsNullOrEmpty(status))
                {
                    return " and STEP_EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID") + " ";
                }
                string[] hb = { " and ", status, " = ", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), " " };
                return string.Concat(hb);
            }
            return string.Empty;
        }
        private string GetJobOfferManagementListPart()
        {
            if (!string.IsNullOrEmpty(listPrKey))
            {
                return
@" JOB_TRAN_ID in
(select JOB_TRAN_ID from JOB_TRAN where PR_LIST_ID in (select PR_LIST_ID from PR_LIST where PKEY in ( select value from openjson(@LIST_PR_KEY)))) ";
            }
            return string.Empty;
        }
        /// <summary>
        /// The always-false "1 = 0" returns no rows but still gives LoadDataSet the view's columns,
        /// so the DataTable has a schema for AddNew; the lookups are then loaded beside it.
        /// </summary>
        public override void LoadEmptyData()
        {
            string SelectCondition = GetTableLeavePersonHeader() + " ";
            string sql = " " + GetSelectCondition(SelectCondition) + " and 1 = 0 ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Fetches the single row whose IdField equals idvalue, bound with IdFieldType, then loads
        /// the lookup tables.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] fg = new string[] { " ", GetSelectCondition(""), " and ", IdField, " = ", GARRERIAMain.BuildParameterName(IdField), " " };
            string sql = string.Concat(fg);
            // Clearing first makes the fill replace the earlier rows rather than add to them.
            if (DataTable != null) DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Lists rows in TIME_CODE order. The START_TIME BETWEEN clause is added only when Start
        /// and End both differ from this method's own sentinels, which are not the ones
        /// GetSelectCondition checks.
        /// </summary>
        public override void LoadData()
        {
            string filter = " " + GetSelectCondition("") + " ";
            if (Start != new DateTime(1753, 1, 1))
            {
                if (End != new DateTime(2999, 1, 1))
                {
                    var gj = new string[] { filter, " and START_TIME BETWEEN ",
                        GARRERIAMain.BuildParameterName("START_TIME"),
                        " and  ",
                        GARRERIAMain.BuildParameterName("END_TIME"),
                        " " };
                    filter = string.Concat(gj);
                }
            }

            string sql = filter + " order by TIME_CODE ";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both date parameters are bound whether or not the text references them, so the
            // BETWEEN clause and the GetSelectCondition clause always find values.
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_TIME", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "END_TIME", DbType.DateTime, End);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks the freshly loaded rows Unchanged, so later change tracking sees only edits
            // made after this load.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Wraps the base select in a derived table named dataTable, then leaves out rejected rows
        /// and adds the list, manager-step, transaction and employee clauses. Each clause is added
        /// only when its field is set.
        /// </summary>
        public void LoadDataStep()
        {
            DbCommand cmd = null;
            string SelectCondition = GetTableLeavePersonHeader() + " ";
            string[] h = { " select * from (", GetSelectCondition(SelectCondition),
                    ") as dataTable where 1>0 ", GetJobOfferManagementListPart(),
                    " and STATUS <> '", Job_Tran_Status.REJECT,
                    "' ", GetJobOfferManagementManagerPart(), " " };


            string sql = string.Concat(h);

            if (!string.IsNullOrEmpty(Job_Tran_Id))
            {
                sql = sql + " AND JOB_TRAN_ID = @JOB_TRAN_ID";
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                sql = sql + " and EMPLOYEE_ID = @EMPLOYEE_ID ";
            }

            // The management, status, step-employee and date filters apply only when no list keys
            // are given.
            if (string.IsNullOrEmpty(listPrKey))
            {
                if (IsManage)
                {
                    string[] hs = { sql, " and ( STATUS = '", Job_Tran_Status.WITHDRAW, "' or STATUS = '", Job_Tran_Status.DRAFT, "')" };
                    sql = string.Concat(hs);
                }
                if (!string.IsNullOrEmpty(Status))
                {
                    sql = sql + " and STATUS = " + GARRERIAMain.BuildParameterName("STATUS") + " ";
                }
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    // Example: Step_Employee_Id "E7" binds EMPLOYEE_STEP as "%E7%", a substring
                    // match on the step list, or an exact match on creator, owner or modifier.
                    string[] gy = { sql, " and (EMPLOYEE_STEP like ", GARRERIAMain.BuildParameterName("EMPLOYEE_STEP"),
                        " or CREATED_BY = ", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"),
                        " or EMPLOYEE_ID = ", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"),
                        " or MODIFIED_BY = ", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), ") " };
                    sql = string.Concat(gy);
                }

                if (Start != new DateTime(1900, 01, 01))
                {
                    if (End != new DateTime(2900, 01, 01))
                    {
                        // Keeps a row if its start or its end lies inside the requested range.
                        sql = sql + " and ( START_TIME BETWEEN @START_TIME and @END_TIME or END_TIME BETWEEN @START_TIME and @END_TIME)";
                    }
                }

            }


            sql = sql + " order by CREATE_DATE DESC ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // These parameters are bound whether or not the text uses them, which keeps the SQL
            // building and the binding apart.
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, listPrKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_STEP", DbType.String, "%" + Step_Employee_Id + "%");
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, Step_Employee_Id);
            if (Start != new DateTime(1900, 01, 01))
            {
                if (End != new DateTime(2900, 01, 01))
                {
                    GARRERIAMain.DbMain.AddInParameter(cmd, "START_TIME", DbType.DateTime, Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "END_TIME", DbType.DateTime, End);

                }
            }
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_TRAN_ID", DbType.String, Job_Tran_Id);
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// The new row defaults to the current user as employee, creator and modifier, to draft
        /// status, and to a start and end on the first day of the current year.
        /// </summary>
        public override DataRow AddNew()
        {
            var row = DataTable.NewRow();
            row["HR_EMPLOYEE_LEAVE_ID"] = Guid.NewGuid();
            row["TIME_CODE"] = string.Empty;
            row["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            row["START_TIME"] = new DateTime(DateTime.Now.Year, 01, 01);
            row["END_TIME"] = new DateTime(DateTime.Now.Year, 01, 01);
            row["CREATE_DATE"] = DateTime.Now;
            row["MODIFY_DATE"] = DateTime.Now;
            row["CREATED_BY"] = GARRERIAMain.UserInfo.UserID;
            row["MODIFIED_BY"] = GARRERIAMain.UserInfo.UserID;
            row["JOB_TRAN_ID"] = Job_Tran_Id;
            row["STATUS"] = Job_Tran_Status.DRAFT;
            // The organization is read from localized resource text, not from the user's own data.
            row["PL_ORGANIZATION_ID"] = GARRERIAMain.ResourceManager.GetLocalizedText("HR_EMPLOYEE_LEAVE_HEAD", "ORGANIZATION_ID");
            row["LEAVE_ID"] = new Guid();
            row["ATTACHMENT_NUM"] = 0;
            row["STEP_EMPLOYEE_ID"] = string.Empty;
            row["REASON"] = string.Empty;
            row["NOTE"] = string.Empty;
            row["REF_CODE"] = string.Empty;
            if(isGetManager)
            {
                DataSet ds = new DataSet();
                ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, false);
                // Only the first step row is used; when GetManager finds none, the defaults above
                // stay.
                if (ds.Tables["EMPLOYEE_STEP"].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables["EMPLOYEE_STEP"].Rows[0];
                    row["EMPLOYEE_ID"] = dr["EMPLOYEE_ID"];
                    row["NUM_HOUR"] = dr["NUM_HOUR"];
                    row["FROM_TIME"] = dr["FROM_TIME"];
                    row["TO_TIME"] = dr["TO_TIME"];
                    row["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                    row["HALF"] = dr["HALF"];
                    row["REASON"] = dr["REASON"];
                    row["FROM_HH"] = dr["FROM_HH"];
                    row["NOTE"] = dr["NOTE"];
                    row["TO_HH"] = dr["TO_HH"];
                    row["LEAVE_ID"] = dr["LEAVE_ID"];
                    row["ATTACHMENT_NUM"] = 0;
                }
            }
            // The row is added to DataTable before returning, so a caller that discards it must
            // remove it again.
            DataTable.Rows.Add(row);
            return (row);
        }

        /// <summary>
        /// Matches the PKEY column against prKey, bound as a string under the HR_EMPLOYEE_LEAVE_ID
        /// parameter name.
        /// </summary>
        public void LoadDataByPrKey(string prKey)
        {
            string[] gy = new string[] { " ",
                    GetSelectCondition(""),
                    " and PKEY = ",
                    GARRERIAMain.BuildParameterName("HR_EMPLOYEE_LEAVE_ID"),
                    " "
                        };
            string sql = string.Concat(gy);
            if (DataTable != null) DataTable.Clear();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "HR_EMPLOYEE_LEAVE_ID", DbType.String, prKey);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        /// <summary>
        /// Runs the HRM_GetNumberLeave procedure for the signed-in user's employee id and the given
        /// year, and returns its result as a table named NUMBER_LEAVE, separate from this object's
        /// DataTable.
        /// </summary>
        public DataTable GetNumberLeave(int NUM_YEAR)
        {
            DataTable dt = new DataTable();
            string sql = " exec HRM_GetNumberLeave @EMPLOYEE_ID , @NUM_YEAR";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, "NUM_YEAR", DbType.Int32, NUM_YEAR);
            return GARRERIAMain.DbMain.LoadDataTable(cmd, "NUMBER_LEAVE");
        }
    }
}
