/*
 * Loads, filters and creates internal transfer request rows for the HR workflow, against the
 * emp_internal_request table. Each query starts from one core select, which adds a derived
 * status_group column and drops deleted rows. That select is wrapped in an outer "select * from
 * (...) a where 1=1" so that filters can be appended as plain "and" clauses. The public filter
 * fields must be set before LoadData or LoadDataStep runs, because those methods read them while
 * building the SQL. New rows get defaults in AddNew, then SetManager fills employee, organisation
 * and manager data from the workflow step configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIASql = GARRERIA.Base.Systems.GARRERIACallSql;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Business object for internal requests, bound to Key.HRM904 through the base class; its
    /// public fields act as filter inputs for the load methods.
    /// </summary>
    public class Emp_Internal_Request : ObjectBase
    {
        /// <summary>
        /// Organisation filter applied by LoadDataStep only when IdList is empty.
        /// </summary>
        public string Pr_Org_Id;
        /// <summary>
        /// When true, LoadDataStep hides DRAFT requests, as long as no IdList is given.
        /// </summary>
        public bool IsManage;
        public bool isAddNewTran;
        /// <summary>
        /// Id list for LoadDataStep; when it is non-empty, every filter except employee and step
        /// number is skipped.
        /// </summary>
        public string IdList = string.Empty;
        /// <summary>
        /// Raw status_id filter; it is compared with the stored status, not with the derived
        /// status_group.
        /// </summary>
        public string Status = string.Empty;
        public string employee_id = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// Employee whose workflow steps are searched in job_tran_log; LoadDataStep also uses it as
        /// the Manager_Id_New parameter value.
        /// </summary>
        public string Step_Employee_Id = string.Empty;
        /// <summary>
        /// A Year of 1 (default(DateTime)) means "no lower bound". The default of today limits
        /// LoadData to requests that start on or after today.
        /// </summary>
        public DateTime mDay_Start = DateTime.Today;
        /// <summary>
        /// A Year of 1 means "no upper bound". With both dates left at today, LoadData returns only
        /// rows whose day_start &gt;= today and day_end &lt;= today.
        /// </summary>
        public DateTime mDay_End = DateTime.Today;
        public string Pr_Org_Contly = string.Empty;
        public string manager_Id_New = string.Empty;

        /// <summary>
        /// When isempty is true, no rows are loaded; LoadFields runs in either case, so field
        /// metadata always exists after construction.
        /// </summary>
        public Emp_Internal_Request(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, Key.HRM904, nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field metadata list from scratch, so calling it again replaces the list
        /// rather than adding to it.
        /// </summary>
        public override void LoadFields()
        {
            // Each entry is looked up by table name, column key and DbType; the Id column comes
            // first.
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Internal_Request_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Country, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Job_Tran_Group_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Job_Type_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Priority_Level_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Day_Start, (DbType)VarType.Vardate, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Day_End, (DbType)VarType.Vardate, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Employee_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Job_Tran_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Status_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Is_Transfer, (DbType)VarType.Vardecimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Manager_Id_New, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Content, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Manager_Pr_Org_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Reason_Reject, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Comment, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Id_Old, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Id_Old, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Work_Place_Id_Old, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Id_To, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Id_To, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Name_Old, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Name_Old, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Work_Place_Id_To, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Name_To, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Name_To, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Related_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Day_Request, (DbType)VarType.Vardate, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Day_Effect, (DbType)VarType.Vardate, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Total_Time, (DbType)VarType.Vardecimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Full_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Time_Unit_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Position_Fnc_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Id_List, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Pr_Org_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Resource_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Key_Id, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Job_Type_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Resource_Id_List, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Manager_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Manager_Pr_Org_Name_New, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Job_Tran_Group_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Manager_Pr_Org_Name, (DbType)VarType.Varstring, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Step_Num, (DbType)VarType.Vardecimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Key.Step_Employee_Id_List, (DbType)VarType.Varstring, false));

            // Fields named in this list are excluded by the base class machinery from whatever it
            // processes with ExcludedFieldList.
            this.ExcludedFieldList = Key.Internal_Request_Excluded_Fields;

        }

        /// <summary>
        /// Adds lookup tables to the shared DataSet for the grid and editor; it does nothing when
        /// NoDanhmuc is set.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                // Each table is loaded only when it is not already in the DataSet, so repeated
                // loads do not duplicate or reload lookups.
                if (this.DataSet.Tables.IndexOf(Job_Type.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Job_Type.TABLE_NAME, Job_Type.ID_FIELD_NAME, Job_Type.NAME_FIELD_NAME);
                }
                if (this.DataSet.Tables.IndexOf(Hrm_Job.Job_Priority_Level.TABLE_NAME) < 0)
                {
                    this.DataSet.Tables.Add(GARRERIA.HRMBusiness.Hrm_Job.Job_Priority_Level.Load(this.GARRERIAMain, GARRERIA.HRMBusiness.Hrm_Job.Job_Priority_Level.TABLE_NAME));
                }
                if (this.DataSet.Tables.IndexOf(Job_Tran_Group.TABLE_NAME) < 0)
                {
                    // Transfer groups are restricted to the workflow group type; a null group_type
                    // is treated as an empty string and excluded.
                    GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, Job_Tran_Group.TABLE_NAME, Job_Tran_Group.ID_FIELD_NAME, Job_Tran_Group.NAME_FIELD_NAME, "and isnull(group_type,'') = '" + Job_Tran_Group.WORKFLOW + "'");
                }
                if (this.DataSet.Tables.IndexOf(Pr_Org.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Pr_Org.TABLE_NAME, Pr_Org.ID_FIELD_NAME, Pr_Org.NAME_FIELD_NAME);
                }
                if (this.DataSet.Tables.IndexOf(Position_Fnc.Position_Fnc.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Position_Fnc.Position_Fnc.TABLE_NAME, Position_Fnc.Position_Fnc.ID_FIELD_NAME, Position_Fnc.Position_Fnc.NAME_FIELD_NAME);
                }
            }
        }

        #region Load esposition and filter

        /// <summary>
        /// Builds the inner select with a status_group column. WITHDRAW and CANCEL collapse to
        /// CANCEL, DRAFT and REJECT to DRAFT, and CHECK and CHECKED to CHECK; any other status maps
        /// to itself. For example, a REJECT row gets status_group DRAFT.
        /// </summary>
        private string GetCoreScript()
        {
            string[] dieukien = { "select a.*, case when a.status_id in ('", Job_Tran_Status.WITHDRAW, "','", Job_Tran_Status.CANCEL, "') then '", Job_Tran_Status.CANCEL,
                                  "' when a.status_id in ('", Job_Tran_Status.DRAFT, "','", Job_Tran_Status.REJECT, "') then '", Job_Tran_Status.DRAFT,
                                  "' when a.status_id in ('", Job_Tran_Status.CHECK, "','", Job_Tran_Status.CHECKED, "') then '", Job_Tran_Status.CHECK,
                                  "' else a.status_id end as status_group from emp_internal_request a where a.deleted = 0" };

            return string.Concat(dieukien);
        }

        /// <summary>
        /// Wraps a script as a derived table aliased "a", so outer filters can still use the a.
        /// prefix. The trailing "1=1" lets callers append "and" clauses without checking whether a
        /// where clause already exists. An empty script falls back to the core script.
        /// </summary>
        private string CommandToString(string script = "")
        {
            if (string.IsNullOrEmpty(script))
            {
                script = GetCoreScript();
            }
            return string.Format("select * from ({0}) a where 1=1", script);
        }
        /// <summary>
        /// Returns the shared id-list filter only when IdList is set. The caller must still bind
        /// the Key.IdList parameter, which LoadDataStep does.
        /// </summary>
        private string Command_IdListToString()
        {
            if (!string.IsNullOrEmpty(this.IdList))
            {
                return string.Format(" {0} ", GARRERIASql.HRM1900071_SELECT_BY_IDLIST_B);
            }
            return string.Empty;
        }
        #endregion

        #region load data
        /// <summary>
        /// Loads the table structure through the empty-select clause appended to the core script,
        /// so the grid gets its columns and the lookup tables without loading data rows.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = string.Format("{0} {1}", GetCoreScript(), GARRERIASql.HRM1900091_SELECT_EMPTY);
            string fullsql = string.Format(" {0} ", CommandToString(sql));
            DbCommand dm = this.GARRERIAMain.DbMain.GetSqlStringCommand(fullsql);
            // Clearing first keeps LoadDataSet from merging old rows with the new result in the
            // same named table.
            if (this.DataTable != null)
                this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dm, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// Loads a single request by its id column, passed as a typed parameter named after
        /// IdField, then reloads the lookups.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string[] dieukien = { " ", CommandToString(), " and a.", this.IdField, " = ", this.GARRERIAMain.BuildParameterName(this.IdField) };
            string whereclause = string.Concat(dieukien);
            if (DataTable != null)
                DataTable.Clear();
            DbCommand dm = this.GARRERIAMain.DbMain.GetSqlStringCommand(whereclause);
            this.GARRERIAMain.DbMain.AddInParameter(dm, this.IdField, this.IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dm, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }


        /// <summary>
        /// Same pattern as the single-id load, but the stored id-list clause reads its values from
        /// the Key.IdList parameter.
        /// </summary>
        public override void LoadDataByIDList(string lisIdKey)
        {
            string sql = string.Format(" {0} {1}", CommandToString(), GARRERIASql.HRM1900071_SELECT_BY_IDLIST_B);
            if (DataTable != null)
                DataTable.Clear();
            DbCommand dm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.IdList, (DbType)VarType.Varstring, lisIdKey);
            this.GARRERIAMain.DbMain.LoadDataSet(dm, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }
        #endregion

        /// <summary>
        /// Loads the request list filtered by employee, date range and status. Unlike the other
        /// loads, it skips the lookup tables and marks the rows unchanged.
        /// </summary>
        public override void LoadData()
        {

            // This employee clause is placed right after the wrapper and uses the same @ parameter
            // as the clause added further down.
            string whereclause = string.IsNullOrEmpty(this.employee_id) ? string.Empty : string.Format("and a.{0} = @{0}", Key.Employee_Id);


            string sql = string.Format(" {0} {1} ", CommandToString(), whereclause);



            // Each clause is added only when its value is set, and the matching parameter below is
            // added under the same condition, so placeholders and parameters stay in step.
            if (this.mDay_Start.Year != 1)
            {
                sql = string.Format("{0} and a.{1} >= @{1}", sql, Key.Day_Start);
            }

            if (this.mDay_End.Year != 1)
            {
                sql = string.Format("{0} and a.{1} <= @{1}", sql, Key.Day_End);
            }

            if (!string.IsNullOrEmpty(this.employee_id))
            {
                sql = string.Format("{0} and a.{1} = @{1}", sql, Key.Employee_Id);
            }

            if (!string.IsNullOrEmpty(this.Status))
            {
                sql = string.Format("{0} and a.{1} = @{1}", sql, Key.Status_Id);
            }


            // Newest start dates come first.
            sql = string.Format("{0} {1}", sql, " order by a.day_start desc");


            // Parameters must be added after the SQL text is final, because the command is created
            // from the finished string.
            DbCommand dm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            if (this.mDay_Start.Year != 1)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Day_Start, (DbType)VarType.Vardate, this.mDay_Start);
            }

            if (this.mDay_End.Year != 1)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Day_End, (DbType)VarType.Vardate, this.mDay_End);
            }

            if (!string.IsNullOrEmpty(this.employee_id))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Employee_Id, (DbType)VarType.Varstring, this.employee_id);
            }

            if (!string.IsNullOrEmpty(this.Status))
            {
                this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Status_Id, (DbType)VarType.Varstring, this.Status);
            }
            if (this.DataTable != null)
                this.DataTable.Clear();

            this.GARRERIAMain.DbMain.LoadDataSet(dm, this.DataSet, this.TableName);

            this.DataTable = DataSet.Tables[this.TableName];
            // AcceptChanges marks every loaded row Unchanged, so the base class will not see
            // freshly loaded rows as edits.
            this.DataTable.AcceptChanges();
        }
        /// <summary>
        /// Loads the requests that the workflow step configuration shows to Step_Employee_Id. The
        /// step helper returns two fragments: dk2 is joined to the inner core script, and dk1 is
        /// placed after the outer wrapper. Both use the "a." alias.
        /// </summary>
        public void LoadDataStep()
        {

            DbCommand dm = null;

            string sql = string.Empty;

            string dk1;

            string dk2;

            dk1 = Job_Tran_Config_Employee_Step.GetScriptStep(out dk2, this.Step_Employee_Id, Beldelin_Process_Type.REQUEST, "a.");


            // dk2 is concatenated straight onto the core script's where clause, so it has to begin
            // with its own connective.
            string whereclause = GetCoreScript() + dk2;

            // "and 0=0" is a neutral anchor, so the optional filters below can always start with
            // "and".
            string[] dieukien = { " ", CommandToString(whereclause), " ", Command_IdListToString(), " ", dk1, " and 0=0 " };

            sql = string.Concat(dieukien);




            if (!string.IsNullOrEmpty(this.employee_id))
            {
                sql = string.Format("{0} and a.{1} = @{1}", sql, Key.Employee_Id);
            }

            // An explicit id list overrides the manager, status, step, date and organisation
            // filters; only the employee filter and the step limit still apply.
            if (string.IsNullOrEmpty(this.IdList))
            {
                if (this.IsManage)
                {
                    sql = string.Format("{0} and a.{1} <> '{2}'", sql, Key.Status_Id, Job_Tran_Status.DRAFT);
                }
                if (!string.IsNullOrEmpty(this.Status))
                {
                    // This one uses the provider-specific parameter name from BuildParameterName,
                    // while the date filters below use a literal @ prefix.
                    sql = string.Format("{0} and a.{1} = {2} ", sql, Key.Status_Id, this.GARRERIAMain.BuildParameterName(Key.Status_Id));
                }


                // Keeps requests whose job_tran_log rows list this employee in a pipe-delimited
                // step_employee_id value, and drops requests where the employee is the new
                // manager. For example, "E01" becomes the pattern "%|E01|%", which matches
                // "|E00|E01|" but not "|E011|".
                if (!string.IsNullOrEmpty(this.Step_Employee_Id))
                {
                    string[] s = { sql, " and exists ( select 1 from job_tran_log b where b.deleted = 0 and b.job_tran_id = a.job_tran_id and b.step_employee_id like ", this.GARRERIAMain.BuildParameterName(Key.Step_Employee_Id), ") and a.manager_id_new <> ", this.GARRERIAMain.BuildParameterName(Key.Manager_Id_New), " " };

                    sql = string.Concat(s);
                }

                if (this.mDay_Start.Year != 1)
                {
                    sql = string.Format("{0} and a.{1} >= @{1}", sql, Key.Day_Start);
                }

                if (this.mDay_End.Year != 1)
                {
                    sql = string.Format("{0} and a.{1} <= @{1}", sql, Key.Day_End);
                }

                if (!string.IsNullOrEmpty(this.Pr_Org_Id))
                {
                    sql = string.Format("{0} and a.{1} = {2} ", sql, Key.Pr_Org_Id, this.GARRERIAMain.BuildParameterName(Key.Pr_Org_Id));
                }

            }
            // The step number limit applies in every case, including id-list loads.
            sql = string.Format("{0} {1}", sql, "and a.step_num < 6");

            dm = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);


            // Every parameter is added whether or not its clause was appended, so the command
            // carries all eight values in each case.
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Employee_Id, (DbType)VarType.Varstring, this.employee_id);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.IdList, (DbType)VarType.Varstring, this.IdList);
            // The pipes around the id make the LIKE match whole list entries only.
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Step_Employee_Id, (DbType)VarType.Varstring, string.Format("%|{0}|%", this.Step_Employee_Id));
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Manager_Id_New, (DbType)VarType.Varstring, this.Step_Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Day_Start, (DbType)VarType.Vardate, this.mDay_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Day_End, (DbType)VarType.Vardate, this.mDay_End);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Status_Id, (DbType)VarType.Varstring, this.Status);
            this.GARRERIAMain.DbMain.AddInParameter(dm, Key.Pr_Org_Id, (DbType)VarType.Varstring, this.Pr_Org_Id);

            if (this.DataTable != null)
                this.DataTable.Clear();

            // No lookup tables are loaded here; callers that need them must call LoadOtherDm
            // themselves.
            this.GARRERIAMain.DbMain.LoadDataSet(dm, this.DataSet, this.TableName);

            this.DataTable = DataSet.Tables[this.TableName];


        }

        /// <summary>
        /// Builds the request email template from this request's id and the transfer row, then
        /// hands sending to the shared step-email routine.
        /// </summary>
        public override void SendMailSync
            (DataRow RowTransfer, DataRow Row, string TemplateId, System.Net.Mail.Attachment attachment)
        {
            TemplateHtm template = new Rpt_Msg_Job_Tran_Request(this.GARRERIAMain, Row[Key.Internal_Request_Id].ToString(), RowTransfer);

            Job_Tran_Config_Employee_Step.SendEmailStep(this.GARRERIAMain, RowTransfer, Row, template, TemplateId, attachment, null, false);


        }

        /// <summary>
        /// Creates a request row with defaults. The employee is the current user unless employee_id
        /// is set, both dates are today, and the priority is medium.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow;

            newRow = base.AddNew();

            newRow[Key.Employee_Id] = this.GARRERIAMain.UserInfo.EmployeeId;

            if (!string.IsNullOrEmpty(this.employee_id))
                newRow[Key.Employee_Id] = this.employee_id;

            newRow[Key.Job_Tran_Id] = this.Job_Tran_Id;
            newRow[Key.Day_Request] = DateTime.Today;
            newRow[Key.Day_Effect] = DateTime.Today;

            newRow[Key.Priority_Level_Id] = Hrm_Job.Job_Priority_Level.MEDIUM;

            // SetManager, called below, turns DRAFT into CHECK, so the returned row ends with
            // status CHECK. Resource_Id_List still holds the text built for DRAFT.
            newRow[Key.Status_Id] = Job_Tran_Status.DRAFT;

            // The notification text is looked up by joining the YESNO_EMPTY prefix with the status
            // id.
            newRow[Key.Resource_Id_List] = this.GARRERIAMain.ResourceManager.GetLocalizedText(Message.YESNO_EMPTY + Job_Tran_Status.DRAFT, Resource.FTSMAIN_NOTIFICATION_TYPE);

            this.SetManager(newRow);

            // EndEdit commits the pending edits made by the defaults and by SetManager in one
            // step.
            newRow.EndEdit();

            return newRow;
        }

        /// <summary>
        /// Prepares a row for workflow submission. It can override the job transfer and employee,
        /// and moves DRAFT to CHECK unless an explicit status_id is given. It then copies employee,
        /// organisation and manager data from the first step-configuration row.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row[Key.Is_Transfer] = Job_Tran_Config_Employee_Step.DefautlTransfer;

            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Key.Job_Tran_Id] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row[Key.Employee_Id] = employee_id;
            }

            // A DRAFT row is moved to CHECK first; a non-empty status_id argument then overrides
            // any status.
            if (row[Key.Status_Id].ToString().Equals(Job_Tran_Status.DRAFT))
            {
                row[Key.Status_Id] = Job_Tran_Status.CHECK;
            }


            if (!string.IsNullOrEmpty(status_id))
            {
                row[Key.Status_Id] = status_id;
            }
            // The step lookup uses the row's job transfer and employee as they stand after the
            // optional overrides above.
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row[Key.Job_Tran_Id].ToString(), row[Key.Employee_Id].ToString(), string.Empty, null, null);
            // When the step table has no rows, the row keeps only the transfer flag and the status
            // changes made above.
            if (ds.Tables["Emp_Step_Employee"].Rows.Count > 0)
            {
                DataRow rowstep = ds.Tables["Emp_Step_Employee"].Rows[0];

                row[Key.Employee_Id] = rowstep[Key.Employee_Id];
                row[Key.Full_Name] = rowstep[Key.Full_Name];
                row[Key.Position_Fnc_Id] = rowstep[Key.Position_Fnc_Id];
                row[Key.Position_Fnc_Name] = rowstep[Key.Position_Fnc_Name];
                row[Key.Pr_Org_Id] = rowstep[Key.Pr_Org_Id];
                row[Key.Pr_Org_Name] = rowstep[Key.Pr_Org_Name];

                // Manager columns are written only when the target table has them, so this method
                // works on tables with different column sets.
                if (row.Table.Columns.Contains(Key.Manager_Id))
                {
                    row[Key.Manager_Id] = rowstep[Key.Manager_Id];
                }
                if (row.Table.Columns.Contains(Key.Manager_Name))
                {
                    row[Key.Manager_Name] = rowstep[Key.Manager_Name];
                }
                if (row.Table.Columns.Contains(Key.Manager_Pr_Org_Id_New))
                {
                    row[Key.Manager_Pr_Org_Id_New] = rowstep[Key.Manager_Pr_Org_Id_New];
                }
                if (row.Table.Columns.Contains(Key.Manager_Pr_Org_Name_New))
                {
                    row[Key.Manager_Pr_Org_Name_New] = rowstep[Key.Manager_Pr_Org_Name_New];
                }

                // Manager_Pr_Org_Id prefers the direct Manager_Id and falls back to
                // Manager_Pr_Org_Id_New. If both are null or empty, the existing value is left
                // unchanged. For example, an empty Manager_Id and a filled new-manager column take
                // the new manager and its name.
                if (row.Table.Columns.Contains(Key.Manager_Pr_Org_Id))
                {
                    if (rowstep[Key.Manager_Id] != System.DBNull.Value && !string.IsNullOrEmpty(rowstep[Key.Manager_Id].ToString()))
                    {
                        row[Key.Manager_Pr_Org_Id] = rowstep[Key.Manager_Id];

                        if (row.Table.Columns.Contains(Key.Manager_Pr_Org_Name))
                        {
                            row[Key.Manager_Pr_Org_Name] = rowstep[Key.Manager_Name];
                        }

                    }
                    else
                    {
                        if (rowstep[Key.Manager_Pr_Org_Id_New] != System.DBNull.Value && !string.IsNullOrEmpty(rowstep[Key.Manager_Pr_Org_Id_New].ToString()))
                        {
                            row[Key.Manager_Pr_Org_Id] = rowstep[Key.Manager_Pr_Org_Id_New];
                            if (row.Table.Columns.Contains(Key.Manager_Pr_Org_Name))
                            {
                                row[Key.Manager_Pr_Org_Name] = rowstep[Key.Manager_Pr_Org_Name_New];
                            }
                        }
                    }
                }



                row[Key.Country] = rowstep[Key.Country];
                // The transfer flag is set back to the configured default after the copy; the same
                // default was set at the top of the method.
                row[Key.Is_Transfer] = Job_Tran_Config_Employee_Step.DefautlTransfer;

            }
        }
    }
}
