/*
 * Loads, filters and fills shift-switch plan rows that move through an approval job transaction.
 * The public filter fields (date window, organization key, job transaction, status and the manager
 * and step flags) shape the SQL that LoadData builds, so callers set them and then call LoadData;
 * the constructor's own load runs with their default values. AddNew and SetManager fill a row from
 * the manager and step lookup returned by Job_Tran_Config_Employee_Step.GetManager. SendMailSync
 * renders a row into an HTML template and passes it to the step email sender. CountAllData runs
 * its own query for the current user and returns a separate table, leaving the loaded DataSet
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.Global.Security;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Switch_Shift_Plan : ObjectBase
    {
        /// <summary>
        /// Day_Start and Day_End bound the date window in LoadData and CountAllData, with both ends
        /// included (&gt;= and &lt;=). Where Job_Tran_Id is considered, the window applies to
        /// created_date when Job_Tran_Id is empty and to switch_date otherwise.
        /// </summary>
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Pr_Organization_Id;
        /// <summary>
        /// When Pr_Key is non-empty, LoadData limits rows to that organization's subtree through
        /// QueryPrKey and drops every date and user condition.
        /// </summary>
        public string Pr_Key = "";
        public string Employee_Id;
        /// <summary>
        /// On the web, isManager selects the wider manager query in LoadData. It is also passed on
        /// to SendEmailStep.
        /// </summary>
        public bool isManager = false;
        /// <summary>
        /// For non-manager web loads, isForm has the same effect as an empty Job_Tran_Id. Either
        /// one selects the branch that also returns cancelled and approved rows outside the date
        /// window.
        /// </summary>
        public bool isForm = false;
        /// <summary>
        /// Whether Job_Tran_Id is empty decides which date column is filtered. On the web, a
        /// non-empty value also adds an equality filter. AddNew copies this value into each new
        /// row.
        /// </summary>
        public string Job_Tran_Id = "";
        public string Job_Tran_Status_Id = "";
        /// <summary>
        /// diff_cancel and diff_approved narrow the manager query to a single status. They are read
        /// only in the web manager branch.
        /// </summary>
        public bool diff_cancel = false;
        public bool diff_approved = false;
        /// <summary>
        /// Any value above zero turns on the step filter: IsShowByStep keeps only job transactions
        /// in which the current user has a step, and IsNotShowByStep removes them. Both are read
        /// only in the web manager branch.
        /// </summary>
        public int IsShowByStep = 0;
        public int IsNotShowByStep = 0;

        /// <summary>
        /// LoadData runs before LoadFields. At this point Pr_Key is still empty and Day_Start and
        /// Day_End are both DateTime.MinValue, so the first load filters on an empty window.
        /// </summary>
        public Hr_Switch_Shift_Plan(GARRERIAMain ftsmain) : base(ftsmain, STRTABLENAME)
        {
            LoadData();
            LoadFields();
        }

        #region Overrided Methods
        public override void LoadFields()
        {
            // The collection is replaced, not appended to, so calling LoadFields again does not
            // register any column twice. Every column is registered as a string, including the
            // date and flag columns.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_GROUP_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_GROUP_GROUP_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_DATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.CREATED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.CREATED_DATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.MODIFIED_USER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.MODIFIED_DATE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.OWNER_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.DESCRIPTION, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ACTIVE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_ID_REF, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_DELETED, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.OT_BEGIN_TIME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.OT_END_TIME, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_DATE2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.DAYOFF_AUTO_SHIFT_COUNT, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_ID2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_GROUP_ID2, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ALLOW, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ALLOW_AFTER_CLOSE, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_LOCK, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_DAYOFF, DbType.String, true));

            ExcludedFieldList = "1";
        }

        public override void LoadOtherDm()
        {
            // The lookup tables load only when NoDanhmuc is false. The IndexOf checks stop a table
            // that is already in the shared DataSet from being loaded a second time.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(HRM_HR_ORGANIZATION_FN.TABLENAME) < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HRM_HR_ORGANIZATION_FN.TABLENAME, HRM_HR_ORGANIZATION_FN.ORGANIZATION_ID, HRM_HR_ORGANIZATION_FN.ORGANIZATION_PARENT_ID);
                }

                if (DataSet.Tables.IndexOf(HRM_HR_SHIFT_FN.TABLENAME) < 0)
                {
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, HRM_HR_SHIFT_FN.TABLENAME, HRM_HR_SHIFT_FN.SHIFT_ID, HRM_HR_SHIFT_FN.SHIFT_NAME);
                }
            }
        }

        public override void LoadEmptyData()
        {
            // Selects every column plus an extra empty column zz, and keeps rows with no status or
            // a status other than the cancel value. There are no date or user conditions here.
            string strSql = "select " + TableName + ".*,'' zz from " + TableName + " where (job_tran_status_id is null or job_tran_status_id <> " + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + ") ";
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();       
        }

        public override void LoadData()
        {
            // The table is cleared first so that rows from an earlier filter do not remain in the
            // DataSet after the reload.
            DataTable.Clear();

            // These base conditions hold on every path: next_employee_id must be set, cancelled
            // rows are excluded, and the organization subtree condition is added when Pr_Key is
            // set.
            string strSql = "select * from " + TableName + " where (next_employee_id is not null) " + (isForm ? "" : "")
                + "and (job_tran_status_id is null or job_tran_status_id <> " + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + ") "
                + QueryPrKey() + " ";
            // The date and user conditions below are added only when no organization key is given.
            if (Pr_Key == string.Empty)
            {
                if (GARRERIAMain.IsWeb)
                {
                    if (isManager)
                    {
                        // A manager sees the union of several sets: rows in the date window, rows
                        // where the current user is employee, next employee, owner or manager, and
                        // rows whose job transaction is in draft, reject or withdraw status.
                        strSql = strSql + " and ("
                            + (Job_Tran_Id == ""
                                ? "created_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and created_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')"
                                : "switch_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and switch_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')")
                            + " or employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                            + " or next_employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                            + " or owner_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                            + " or manager_user_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                            + " or job_tran_id in (select job_tran_id from erp_job_tran where job_status_id in ('" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT + "', '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT + "', '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW + "'))) ";
                        // These status conditions come after the OR group, so they narrow the
                        // whole manager result, not just one branch of it.
                        if (diff_cancel)
                        {
                            strSql = strSql + " and job_tran_status_id = '" + JobOfferManagement.Job_Tran_Status.CANCEL + "'";
                        }
                        if (diff_approved)
                        {
                            strSql = strSql + " and job_tran_status_id = '" + JobOfferManagement.Job_Tran_Status.APPROVED + "'";
                        }
                        if (IsShowByStep > 0)
                        {
                            // The subquery uses the same current-user parameter as the OR group
                            // above, so the step check is always made against the logged-in
                            // employee.
                            strSql = strSql + " and job_tran_id in (select job_tran_id from " + GARRERIA.HRMBusiness.SQLSELECTNAME.JOB_TRAN_CONFIG_EMPLOYEE_STEP + " where employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID) + ")";
                        }
                        if (IsNotShowByStep > 0)
                        {
                            strSql = strSql + " and job_tran_id not in (select job_tran_id from " + GARRERIA.HRMBusiness.SQLSELECTNAME.JOB_TRAN_CONFIG_EMPLOYEE_STEP + " where employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID) + ")";
                        }
                    }
                    else if (Job_Tran_Id == "" || isForm)
                    {
                        // Non-manager web view: cancelled and approved rows are returned whatever
                        // their date; all other rows must have been created inside the window.
                        strSql = strSql + " and (job_tran_status_id in ('" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + "', '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED + "') or ("
                            + "created_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS')"
                            + " and created_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS'))) ";
                    }
                    else
                    {
                        // A web non-manager with a job transaction and isForm false gets only rows
                        // created inside the window.
                        strSql = strSql + " and (created_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS')"
                            + " and created_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')) ";
                    }
                    // These two placeholders are written with a literal ':' prefix. The manager
                    // placeholders above are built with BuildParameterName instead.
                    if (Job_Tran_Id != string.Empty)
                    {
                        strSql = strSql + " and " + HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID + " = :" + HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID + " ";
                    }
                    if (Job_Tran_Status_Id != string.Empty)
                    {
                        strSql = strSql + " and " + HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID + " = :" + HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID + " ";
                    }
                }
                else
                {
                    // Desktop loads use only the date window, on created_date or switch_date
                    // depending on Job_Tran_Id. There is no user condition.
                    strSql = strSql + " and ("
                        + (Job_Tran_Id == ""
                            ? "created_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and created_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')"
                            : "switch_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and switch_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')")
                        + ") ";
                }
            }
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // All four parameters are bound on every call, whichever placeholders the final text
            // contains. The manager parameter is always the logged-in user's employee id.
            GARRERIAMain.DbMain.AddInParameter(comm, PR_KEY_PARAM, DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(comm, HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID, DbType.String, Job_Tran_Id);
            GARRERIAMain.DbMain.AddInParameter(comm, ERP_JOB_TRAN_FN.MANAGE_USER_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(comm, HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID, DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.LoadDataSet(comm, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override DataRow AddNew()
        {
            // The new row is marked draft, and both employee and owner are set to the logged-in
            // user, before the manager lookup runs.
            DataRow newrow = base.AddNew();

            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID] = Job_Tran_Id;
            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID] = JobOfferManagement.Job_Tran_Status.DRAFT;
            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID] = GARRERIAMain.UserInfo.EmployeeId;
            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.OWNER_ID] = GARRERIAMain.UserInfo.EmployeeId;

            // The lookup uses the object's Job_Tran_Id and the current employee. No context row is
            // passed here; SetManager passes one.
            DataSet dsEmpStep = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, null);

            // Shift group and organization come from the first step row, read through the
            // work-shift column names. IS_ALLOW is set to 1 only when a step row exists.
            if (dsEmpStep.Tables[ERP_JOB_TRAN_CONFIG_STEP.TABLENAME].Rows.Count > 0)
            {
                newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_GROUP_ID] = dsEmpStep.Tables[ERP_JOB_TRAN_CONFIG_STEP.TABLENAME].Rows[0][HRM_HR_WORK_SHIFT_FN.SHIFT_GROUP_ID];
                newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_ID] = dsEmpStep.Tables[ERP_JOB_TRAN_CONFIG_STEP.TABLENAME].Rows[0][HRM_HR_WORK_SHIFT_FN.ORGANIZATION_ID];
                newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ALLOW] = 1;

                // The manager id is taken from the employee row's work-shift id when that is
                // non-empty. Otherwise it falls back to the group id. If both are empty,
                // manager_user_id is left unset. The name columns are written only where the table
                // has them.
                if (newrow.Table.Columns.Contains(HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_ID))
                {
                    DataRow dr_emp = dsEmpStep.Tables[HR_EMPLOYEE_FN.TABLENAME].Rows[0];
                    if (dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID] != DBNull.Value && !string.IsNullOrEmpty(dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID].ToString()))
                    {
                        newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_ID] = dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID];
                        if (newrow.Table.Columns.Contains(HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_NAME))
                        {
                            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_NAME] = dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_NAME];
                        }
                    }
                    else if (dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_ID] != DBNull.Value)
                    {
                        if (!string.IsNullOrEmpty(dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_ID].ToString()))
                        {
                            newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_ID] = dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_ID];
                            if (newrow.Table.Columns.Contains(HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_NAME))
                            {
                                newrow[HRM_HR_SWITCH_SHIFT_PLAN_FN.MANAGER_USER_NAME] = dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_NAME];
                            }
                        }
                    }
                }
            }

            // The DESCRIPTION of the first row of each query table goes into the row's work-shift
            // id and group id columns. Each copy happens only when that table has rows.
            if (dsEmpStep.Tables[ERP_JOB_TRAN_QUERY_SP].Rows.Count > 0)
            {
                newrow[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID] = dsEmpStep.Tables[ERP_JOB_TRAN_QUERY_SP].Rows[0][ERP_JOB_TRAN_FN.DESCRIPTION];
            }
            if (dsEmpStep.Tables[ERP_JOB_TRAN_QUERY].Rows.Count > 0)
            {
                newrow[HRM_HR_WORK_SHIFT_FN.GROUP_ID] = dsEmpStep.Tables[ERP_JOB_TRAN_QUERY].Rows[0][ERP_JOB_TRAN_FN.DESCRIPTION];
            }

            return newrow;
        }

        public string QueryPrKey()
        {
            //if pr_key don't equal empty , param pr_key will be pass into settingserv
            if (!Pr_Key.Equals(string.Empty))
            {
                // Picks every organization whose PATH begins with the PATH of the Pr_Key
                // organization or of one of its direct children. For example, if Pr_Key's org has
                // path "1/4", then an org with path "1/4/9" matches and so does the key org
                // itself. The filter is applied to this table's organization column.
                return " and " + HRM_HR_WORK_SHIFT_FN.ORGANIZATION_ID + " in ("
                    + " select o." + HRM_HR_ORGANIZATION_FN.ORGANIZATION_ID
                    + " from " + HRM_HR_ORGANIZATION_FN.TABLENAME + " o"
                    + " where exists "
                    + " (select 1"
                    + " from " + HRM_HR_ORGANIZATION_FN.TABLENAME + " p"
                    + " where (p." + HRM_HR_ORGANIZATION_FN.ORGANIZATION_PARENT_ID + " = :" + PR_KEY_PARAM + " "
                    + "                    or p." + HRM_HR_ORGANIZATION_FN.ORGANIZATION_ID + " = :" + PR_KEY_PARAM + ") "
                    + " and o." + HRM_HR_ORGANIZATION_FN.PATH + " like p." + HRM_HR_ORGANIZATION_FN.PATH + " || '%')"
                    + " )";
            }
            return string.Empty;
        }

        public override void SendMailSync(System.Data.DataRow RowTransfer, System.Data.DataRow Row, string TemplateId)
        {
            //Tạo HTML cho mail
            TemplateHtm templateHtm = new Rpt_Hr_Switch_Shift_Plan(GARRERIAMain, Row[HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_ID].ToString());
            // The template is built from the switch id alone, so the HTML reflects the stored
            // record rather than any unsaved edits in Row.
            Rpt_Hr_Switch_Shift_Plan htmlSwitchShiftPlan = templateHtm as Rpt_Hr_Switch_Shift_Plan;
            if (htmlSwitchShiftPlan != null)
            {
                // When the template finds no data, the failure is logged and no email is sent.
                if (!htmlSwitchShiftPlan.HasData)
                {
                    Error_Log.Logging(GARRERIAMain, "", "", string.Format("Kh_Lead_Time_Plan - Create Templatehtm {0} is null", Row[HRM_HR_SWITCH_SHIFT_PLAN_FN.SWITCH_ID]));
                    return;
                }
            }

            // The email is sent only after the template check passes. The RowTransfer, Row,
            // template, template id and isManager are handed over together.
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, templateHtm, TemplateId, null, null, isManager);
        }

        #endregion ends for overrided methods

        #region public methods

        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "" )
        {
            // IS_ALLOW starts at 1 and is reset to 0 only if the manager lookup below returns an
            // employee row.
            row[HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ALLOW] = 1;
            // The job transaction and employee are overwritten only by non-empty arguments; empty
            // arguments leave the row's current values.
            if (!string.IsNullOrEmpty(job_tran_id))
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID] = job_tran_id;
            if (!string.IsNullOrEmpty(employee_id))
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID] = employee_id;
            // Approved stays approved and draft stays draft. Any other status becomes CHECK; a
            // null status also reads as "" and becomes CHECK. A non-empty status_id then overrides
            // all of this.
            if (row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID].ToString().Equals(JobOfferManagement.Job_Tran_Status.APPROVED))
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID] = JobOfferManagement.Job_Tran_Status.APPROVED;
            else if (!row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID].ToString().Equals(JobOfferManagement.Job_Tran_Status.DRAFT))
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID] = JobOfferManagement.Job_Tran_Status.CHECK;
            if (!string.IsNullOrEmpty(status_id))
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_STATUS_ID] = status_id;

            DataSet dsEmpStep = new DataSet();
            // The lookup reads the job transaction and employee already in the row, after the
            // overrides above, and receives the row itself as context.
            dsEmpStep = JobOfferManagement.Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row[HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID].ToString(), row[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID].ToString(), "", null, row);
            if (dsEmpStep.Tables[HR_EMPLOYEE_FN.TABLENAME].Rows.Count > 0)
            {
                DataRow dr_emp = dsEmpStep.Tables[HR_EMPLOYEE_FN.TABLENAME].Rows[0];
                // Employee, organization, work shift, group and shift group, with their names, are
                // copied from the first employee row. The target row must already have the name
                // columns.
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID] = dr_emp[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_ID];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_NAME] = dr_emp[HRM_HR_SWITCH_SHIFT_PLAN_FN.EMPLOYEE_NAME];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_ID] = dr_emp[HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_ID];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_NAME] = dr_emp[HRM_HR_SWITCH_SHIFT_PLAN_FN.ORGANIZATION_NAME];
                row[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID] = dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_ID];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.WORK_SHIFT_NAME] = dr_emp[HRM_HR_WORK_SHIFT_FN.WORK_SHIFT_NAME];
                row[HRM_HR_WORK_SHIFT_FN.GROUP_ID] = dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_ID];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.GROUP_NAME] = dr_emp[HRM_HR_WORK_SHIFT_FN.GROUP_NAME];
                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.SHIFT_GROUP_ID] = dr_emp[HRM_HR_WORK_SHIFT_FN.SHIFT_GROUP_ID];

                row[HRM_HR_SWITCH_SHIFT_PLAN_FN.IS_ALLOW] = 0;
            }
        }

        #endregion ends for public methods

        #region Mobile Methods

        /// <summary>
        /// đếm số bản ghi dữ liệu
        /// </summary>
        /// <returns>trả ra bảng dữ liệu</returns>
        public DataTable CountAllData()
        {
            // Counts only rows that have a status, excluding cancel, withdraw and draft. They must
            // also fall in the date window, involve the current user in one of four roles, and
            // belong to Job_Tran_Id.
            string strSql = "select * from " + TableName + " where (job_tran_status_id is null or job_tran_status_id <> " + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CANCEL + ") "
                + "and (job_tran_status_id is not null and job_tran_status_id not in ('" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW + "', '" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT + "')) ";
            strSql = strSql + " and ("
                + (Job_Tran_Id == ""
                    ? "created_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and created_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')"
                    : "switch_date >= TO_DATE('" + Functions.ParseDate(Day_Start) + "', 'YYYY/MM/DD HH24:MI:SS') and switch_date <= TO_DATE('" + Functions.ParseDate(Day_End) + "', 'YYYY/MM/DD HH24:MI:SS')")
                + ") and (employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                + " or next_employee_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                + " or owner_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                + " or manager_user_id = " + GARRERIAMain.BuildParameterName(ERP_JOB_TRAN_FN.MANAGE_USER_ID)
                + ") and job_tran_id = " + GARRERIAMain.BuildParameterName(HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID) + " ";

            // Parameters are named through BuildParameterName in the SQL text and bound here. The
            // result is a new table, not the object's DataSet.
            DbCommand comm = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(comm, ERP_JOB_TRAN_FN.MANAGE_USER_ID, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(comm, HRM_HR_SWITCH_SHIFT_PLAN_FN.JOB_TRAN_ID, DbType.String, Job_Tran_Id);
            return GARRERIAMain.DbMain.LoadDataTable(comm, TableName);
        }

        public override void SetRole()
        {
            // This object's permission function is set to the CRUD_DM_ORG_HTL entry.
            mMIRORIAFunction = new GARRERIA.Base.Security.MIRORIAFunction(GARRERIA.Global.Security.MIRORIAFunctionCollection.CRUD_DM_ORG_HTL);
        }

        #endregion

    }
}
