/*
 * Loads, filters, checks and sends mail about overtime-plan records held in one DataTable of the
 * DataSet that ObjectBase supplies. Every constructor calls LoadFields, and some first call
 * LoadData, which then runs with whatever the public filter fields hold at that point. Callers set
 * fields such as IsManage, Employee_Id, PrkeyList or ListPrKey and then call LoadData or
 * LoadDataByOrg, which build SQL over VW_HR_PLAN_OVERTIME_NEW. AddNew fills defaults and can call
 * SetManager to copy approver data from the step configuration, and CheckBusinessRules checks
 * added or modified rows. The static and instance mail methods choose recipients from a row and
 * render a template for the given state.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using System.Linq;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Business object for overtime-plan rows. Its public fields are the query filters and new-row
    /// defaults that the load and AddNew methods read.
    /// </summary>
    public class Hr_Plan_OverTime_New_V1 : ObjectBase
    {
        /// <summary>
        /// Date window for the loads. In LoadData a Year of 1, which is the DateTime default, means
        /// unset, and both ends must be set for the filter to apply.
        /// </summary>
        public DateTime Start, End;
        /// <summary>
        /// When non-empty, the loads keep only this JOB_TRAN_STATUS_ID, bound as a parameter and
        /// not inlined.
        /// </summary>
        public string Job_Tran_Status_Id;
        /// <summary>
        /// Filter and default values, where an empty string means no filter. Employee_Id and
        /// PrkeyList filter both loads, and Step_Employee_Id, ListPrKey, Status and Pr_Org are read
        /// only by LoadDataByOrg. Job_Tran_Id feeds the step-permission lookup and new rows,
        /// Job_Tran_Id_Real goes to JOB_TRAN_ID_REAL, and Pr_Org_Contly is used only by AddNew.
        /// </summary>
        public string Employee_Id = string.Empty, Job_Tran_Id = string.Empty, Job_Tran_Id_Real = string.Empty, Step_Employee_Id = string.Empty, ListPrKey = string.Empty, Status = string.Empty, Pr_Org = string.Empty, Pr_Org_Contly = string.Empty;
        /// <summary>
        /// Switches both load methods to the manager view: withdrawn records are hidden and the
        /// visibility rules change.
        /// </summary>
        public bool IsManage;
        /// <summary>
        /// Comma-separated list that dbo.f_Split turns into rows on the server; the loads match it
        /// against PR_ORG_EMPLOYEE_ID, and the value is bound as the PRKEYLIST parameter.
        /// </summary>
        public string PrkeyList;
        /// <summary>
        /// When true, AddNew marks the new row as a draft at step 0 and calls SetManager to fill
        /// the approver columns.
        /// </summary>
        public bool isAddNewTran;
        /// <summary>
        /// Queries at once, so the filters still hold their defaults (empty strings, unset dates,
        /// IsManage false), and LoadData takes its non-manager branch with no extra filters.
        /// </summary>
        public Hr_Plan_OverTime_New_V1(GARRERIAMain ftsmain) : base(ftsmain, "Hr_Plan_OverTime_New_V1")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true the query is skipped and only field metadata is set up, so callers can
        /// set filters and then call LoadData themselves.
        /// </summary>
        public Hr_Plan_OverTime_New_V1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Hr_Plan_OverTime_New_V1")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same as the two-argument form, except that nodanhmuc is handed to the base constructor.
        /// </summary>
        public Hr_Plan_OverTime_New_V1(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Plan_OverTime_New_V1", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already filled; no query runs.
        /// </summary>
        public Hr_Plan_OverTime_New_V1(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Hr_Plan_OverTime_New_V1")
        {
            LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but the rows sit under the given table name.
        /// </summary>
        public Hr_Plan_OverTime_New_V1(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Hr_Plan_OverTime_New_V1")
        {
            LoadFields();
        }

        /// <summary>
        /// Declares each column with the DbType the base class uses for it. The list is rebuilt
        /// from scratch, so calling this again does not duplicate entries. HR_PLAN_OVERTIME_ID and
        /// the JOB_TRAN_CONFIG_EMPLOYEE_ID columns are Guids, and the step counters are Int16.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HR_PLAN_OVERTIME_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_CONFIG_EMPLOYEE_ID_OLD", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REASON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECLINE_REASON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_LEVEL", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERTIME_TYPE", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BREAK_TIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_TIME", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STATUS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRKEYLIST", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_PR_ORG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOSTEP", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STEP_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_CONFIG_EMPLOYEE_ID", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REGISTER_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_FROM_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_TO_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_HOURS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_SYNC", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOSTEP_REAL", DbType.Int16, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_CONFIG_EMPLOYEE_ID_REAL", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STEP_EMPLOYEE_ID_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_EMPLOYEE_ID_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_PR_ORG_ID_REAL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORG_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_PR_ORG_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRANSFER_PR_ORG_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_ESTIMATED_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_USER_EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_ESTIMATED_TIME", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATE_USER_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_USER_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_ESTIMATED_TIME_REAL", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FULL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_STEP_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS_NAME", DbType.String, false));
            ExcludedFieldList = "Hr_Plan_OverTime_New_V1_Id";

        }

        public override void LoadData()
        {
            // Stays empty unless IsManage is true; in the manager branch, its emptiness decides
            // which visibility rule applies.
            string strStep_frkeyList = string.Empty;
            if (IsManage)
            {
                // Looks up step permissions for the signed-in employee on Job_Tran_Id.
                // list_frkey_step is used below as the set of JOB_TRAN_STATUS_ID values this user
                // may see.
                Job_Tran_Config_Employee_Step.Step_Permission result = Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, "JOB_TRAN_CONFIG_EMPLOYEE_STEP");
                strStep_frkeyList = result.list_frkey_step;
                // The step table is added only once, because adding a second table with the same
                // name to a DataSet throws.
                if (DataSet.Tables.IndexOf("JOB_TRAN_CONFIG_EMPLOYEE_STEP") < 0)
                {
                    DataSet.Tables.Add(result.step_Permission);
                }
            }
            // WHERE 1 = 1 lets every later filter begin with AND, whichever ones are added.
            string strsql = @"SELECT     DISTINCT VW_HR_PLAN_OVERTIME_NEW.*
FROM       VW_HR_PLAN_OVERTIME_NEW
WHERE      1 = 1";
            // Overlap test: a record is kept when its range meets [Start, End]. A plan from the
            // 5th to the 10th passes a window of the 8th to the 20th, because TO_DATE (10th) is on
            // or after the 8th and FROM_DATE (5th) is on or before the 20th.
            if (Start.Year != 1)
            {
                if (End.Year != 1)
                {
                    // The dates are written into the SQL text through Functions.ParseDate instead
                    // of being bound as parameters.
                    strsql = StringHelpers.Format(strsql + @"
AND        (VW_HR_PLAN_OVERTIME_NEW.TO_DATE >= '{0}' AND VW_HR_PLAN_OVERTIME_NEW.FROM_DATE <= '{1}')", Functions.ParseDate(Start), Functions.ParseDate(End));
                }
            }

            if (!String.IsNullOrEmpty(Job_Tran_Status_Id))
            {
                strsql = StringHelpers.Format(strsql + @"
AND (JOB_TRAN_STATUS_ID = {0})", GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS_ID"));
            }

            // Manager view. Withdrawn records are always excluded. Then one rule is picked: the
            // user's step statuses, else the PrkeyList, else only records tied to the user.
            if (IsManage)
            {
                strsql = StringHelpers.Format(strsql + @"
AND (JOB_TRAN_STATUS_ID<>'{0}')", Job_Tran_Status.WITHDRAW);

                // With step permissions, the user sees records in any permitted status, plus those
                // they own, created or last modified. Functions.PopulateString shapes the list so
                // that it fits inside the quoted IN ('...').
                if (!string.IsNullOrEmpty(strStep_frkeyList))
                {
                    strsql = StringHelpers.Format(strsql + @"
AND (JOB_TRAN_STATUS_ID IN ('{0}')  OR VW_HR_PLAN_OVERTIME_NEW.EMPLOYEE_ID = '{1}' OR VW_HR_PLAN_OVERTIME_NEW.CREATE_USER_EMPLOYEE_ID = '{1}' OR VW_HR_PLAN_OVERTIME_NEW.MODIFIED_USER_EMPLOYEE_ID = '{1}')", Functions.PopulateString(strStep_frkeyList), GARRERIAMain.UserInfo.EmployeeId);
                }
                else
                {
                    // With no step permissions but a PrkeyList, visibility comes from
                    // PR_ORG_EMPLOYEE_ID alone.
                    if (!string.IsNullOrEmpty(PrkeyList))
                    {
                        strsql = StringHelpers.Format(strsql + @"
AND (VW_HR_PLAN_OVERTIME_NEW.PR_ORG_EMPLOYEE_ID IN (SELECT Item FROM dbo.f_Split({0}, ',')))", GARRERIAMain.BuildParameterName("PRKEYLIST"));
                    }
                    else
                    {
                        // Fallback: only records where the signed-in employee is the subject,
                        // creator, last modifier or PR_ORG_EMPLOYEE_ID. The id is inlined in
                        // quotes.
                        strsql = StringHelpers.Format(strsql + @"
AND (VW_HR_PLAN_OVERTIME_NEW.EMPLOYEE_ID = '{0}' OR VW_HR_PLAN_OVERTIME_NEW.CREATE_USER_EMPLOYEE_ID = '{0}' OR VW_HR_PLAN_OVERTIME_NEW.MODIFIED_USER_EMPLOYEE_ID = '{0}' OR VW_HR_PLAN_OVERTIME_NEW.PR_ORG_EMPLOYEE_ID IN ('{0}'))", GARRERIAMain.UserInfo.EmployeeId);
                    }
                }
            }
            else
            {
                // Non-manager view: the employee and PrkeyList filters are independent and are
                // combined with AND when both are set.
                if (!string.IsNullOrEmpty(Employee_Id))
                {
                    strsql = StringHelpers.Format(strsql + @"
AND (VW_HR_PLAN_OVERTIME_NEW.EMPLOYEE_ID = {0})", GARRERIAMain.BuildParameterName("EMPLOYEE_ID"));
                }

                if (!string.IsNullOrEmpty(PrkeyList))
                {
                    strsql = StringHelpers.Format(strsql + @"
AND (VW_HR_PLAN_OVERTIME_NEW.PR_ORG_EMPLOYEE_ID IN (SELECT Item FROM dbo.f_Split({0}, ',')))", GARRERIAMain.BuildParameterName("PRKEYLIST"));
                }
            }

            // Highest NOSTEP comes first.
            strsql = strsql + @"
ORDER BY   VW_HR_PLAN_OVERTIME_NEW.NOSTEP desc";
            // All three parameters are bound on every run. Their values come from the same fields
            // that decided which placeholders went into the text.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PRKEYLIST", DbType.String, PrkeyList);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_TRAN_STATUS_ID", DbType.String, Job_Tran_Status_Id);
            // The table is cleared first so the fill leaves only the rows of this query and none
            // from an earlier load.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The table is picked up again from the DataSet, because the fill may have created it
            // on the first load.
            DataTable = DataSet.Tables[TableName];
            // Marks the loaded rows Unchanged so that CheckBusinessRules, which only looks at
            // Added and Modified rows, sees only later edits.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Loads the single row whose IdField equals idvalue, bound with IdFieldType, and then
        /// makes sure the lookup tables are present.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string sql = StringHelpers.Format(@"SELECT      *
FROM            {0} 
WHERE           {1} = {2}", TableName, IdField, GARRERIAMain.BuildParameterName(IdField));
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads TableName with no WHERE clause, then the lookup tables.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql = StringHelpers.Format(@"SELECT *
FROM {0}", TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        /// <summary>
        /// Loads records for the organisation or approver screens. The org-list and step filters
        /// come from the two helper methods below. The LIST_PR_KEY and JOB_TRAN_STEP_EMPLOYEE_ID
        /// parameter names they emit are bound further down, along with the others.
        /// </summary>
        public void LoadDataByOrg()
        {
            DbCommand cmd;
            string sql = string.Empty;
            // The two OR branches differ only in the step level passed to
            // GetOrganizationFilterPrOrg. When Step_Employee_Id is empty both helpers return empty
            // text, so the clause reduces to: status is neither REJECT nor DRAFT. When it is set,
            // the record's PR_ORG_ID must match the org that the step function returns for level
            // STEP_1 or for level STEP_2.
            sql = StringHelpers.Format(@"SELECT     *
FROM       VW_HR_PLAN_OVERTIME_NEW
WHERE      1 = 1 {0}
AND        ((JOB_TRAN_STATUS_ID <> '{1}' AND JOB_TRAN_STATUS_ID <> '{2}' {3})
OR          (JOB_TRAN_STATUS_ID <> '{4}' AND JOB_TRAN_STATUS_ID <> '{5}' {6}))", GetOrganizationFilter(),
                Job_Tran_Status.REJECT, Job_Tran_Status.DRAFT, GetOrganizationFilterPrOrg("STEP_1"),
                Job_Tran_Status.REJECT, Job_Tran_Status.DRAFT, GetOrganizationFilterPrOrg("STEP_2"));

            // This uses the literal @EMPLOYEE_ID and not BuildParameterName; the value is bound
            // below as EMPLOYEE_ID.
            if (!string.IsNullOrEmpty(Employee_Id))
            {
                sql = sql + @"
AND  EMPLOYEE_ID = @EMPLOYEE_ID";
            }
            // Every remaining filter applies only when ListPrKey is empty. With ListPrKey set, the
            // query keeps just the org-list, status-exclusion and employee filters.
            if (string.IsNullOrEmpty(ListPrKey))
            {
                if (IsManage)
                {
                    // Managers get either the requested status or every status except WITHDRAW and
                    // DRAFT.
                    if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
                    {
                        sql = StringHelpers.Format(sql + @"
AND (JOB_TRAN_STATUS_ID = {0})", GARRERIAMain.BuildParameterName("JOB_TRAN_STATUS_ID"));
                    }
                    else
                    {
                        sql = StringHelpers.Format(sql + @"
AND (JOB_TRAN_STATUS_ID<>'{0}' AND JOB_TRAN_STATUS_ID <> '{1}')", Job_Tran_Status.WITHDRAW, Job_Tran_Status.DRAFT);
                    }

                    if (!string.IsNullOrEmpty(Pr_Org))
                    {
                        sql = StringHelpers.Format(sql + @"
AND (PR_ORG_ID = {0})", GARRERIAMain.BuildParameterName("PR_ORG_ID"));
                    }
                }

                if (!string.IsNullOrEmpty(Status))
                {
                    sql = StringHelpers.Format(sql + @"
AND (STATUS = {0})", GARRERIAMain.BuildParameterName("STATUS"));
                }

                // Approver filter: the step employee's id must appear in PRKEYLIST as a substring
                // (LIKE %id%), and the record must not be their own. They must also be the
                // assigned step employee, or be configured as a step employee on the record's
                // JOB_TRAN_ID.
                if (!string.IsNullOrEmpty(Step_Employee_Id))
                {
                    sql = StringHelpers.Format(sql + @"
AND (PRKEYLIST LIKE {0}
AND EMPLOYEE_ID <> {1}
AND (JOB_TRAN_STEP_EMPLOYEE_ID = {2} OR JOB_TRAN_ID IN (SELECT Job_Tran_Id FROM Job_Tran_Config_Employee_Step 
Where Job_Tran_Step_Employee_Id = {3})))", GARRERIAMain.BuildParameterName("STEP_EMPLOYEE_ID"), GARRERIAMain.BuildParameterName("JOB_TRAN_STEP_EMPLOYEE_ID"), GARRERIAMain.BuildParameterName("JOB_TRAN_STEP_EMPLOYEE_ID"), GARRERIAMain.BuildParameterName("JOB_TRAN_STEP_EMPLOYEE_ID"));
                }


                // Both dates must be later than the cut-off built into this line, so unset default
                // dates skip the date filter.
                if (Start > new DateTime(2001, 2, 1) && End > new DateTime(2001, 2, 1))
                {
                    sql = StringHelpers.Format(sql + @"
AND        (TO_DATE >= '{0}' AND FROM_DATE <= '{1}')", Functions.ParseDate(Start), Functions.ParseDate(End));
                }
            }
            // Newest records come first.
            sql = sql + @"
ORDER BY   CREATE_DATE DESC";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, Employee_Id);
            // GetOrganizationFilter refers to this name directly as @LIST_PR_KEY.
            GARRERIAMain.DbMain.AddInParameter(cmd, "LIST_PR_KEY", DbType.String, ListPrKey);
            // Wraps the id for the LIKE test: an id E7 becomes %E7%.
            GARRERIAMain.DbMain.AddInParameter(cmd, "STEP_EMPLOYEE_ID", DbType.String, StringHelpers.JoinString("%", Step_Employee_Id, "%"));
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_TRAN_STEP_EMPLOYEE_ID", DbType.String, Step_Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "End", DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "STATUS", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "JOB_TRAN_STATUS_ID", DbType.String, Job_Tran_Status_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_ORG_ID", DbType.String, Pr_Org);
            // The table is cleared before the fill for the same reason as in LoadData.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns an extra AND clause on PR_ORG_ID, or empty text when Step_Employee_Id is empty.
        /// A blank level name gives an IN over every step org. Any other level name gives an
        /// equality against the by-level function, so that function must return a single value; the
        /// level name is inlined in quotes.
        /// </summary>
        private string GetOrganizationFilterPrOrg(string str_LevelName = "STEP_1")
        {
            if (!string.IsNullOrEmpty(Step_Employee_Id))
            {
                if (String.IsNullOrEmpty(str_LevelName))
                {
                    return StringHelpers.Format(" AND PR_ORG_ID IN (SELECT * FROM dbo.GARRERIA_GET_STEP_PR_ORG({0}))", GARRERIAMain.BuildParameterName("JOB_TRAN_STEP_EMPLOYEE_ID"));
                }
                else
                {
                    return StringHelpers.Format(" AND PR_ORG_ID = (SELECT * FROM dbo.FN_GARRERIA_GET_STEP_PR_ORG_BY_LEVEL('{0}', {1}))", str_LevelName, GARRERIAMain.BuildParameterName("JOB_TRAN_STEP_EMPLOYEE_ID"));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns a PR_ORG_ID IN filter over the comma-split ListPrKey, or empty text when
        /// ListPrKey is empty. The clause depends on a LIST_PR_KEY parameter being bound by the
        /// caller's command.
        /// </summary>
        private string GetOrganizationFilter()
        {
            if (!string.IsNullOrEmpty(ListPrKey))
            {
                return " AND PR_ORG_ID IN (SELECT Item FROM dbo.f_Split(@LIST_PR_KEY, ','))";
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds each lookup table to the DataSet only if a table with that name is not already
        /// there, so repeated loads do not reload or duplicate them. Nothing is loaded when
        /// NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_STAFFS") < 0)
                {
                    DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_STAFFS", "HR_EMPLOYEE", "Employee_Id, Staff_Code, Full_Name, Display_On_Top, Image");
                }
                if (DataSet.Tables.IndexOf("HR_JOB_TRAN_STATUS") < 0)
                {
                    // LoadStatus2 returns a new table, which is added directly.
                    DataSet.Tables.Add(Job_Tran_Status.LoadStatus2(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    // The filter joins the ListPrKey org filter with the base class's org filter.
                    // Replace qualifies each PR_ORG_ID in that text with the view name.
                    DataTable dtPrOrg = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_ORGANIZATION", "VW_HR_ORGANIZATION_AS", GetOrganizationFilter() + " " + GetPrOrganizationFilter().Replace("PR_ORG_ID", "VW_HR_ORGANIZATION_AS.PR_ORG_ID"));
                }
                if (DataSet.Tables.IndexOf("HR_ORGANIZATION") < 0)
                {
                    // A copy is added because a DataTable can belong to only one DataSet; adding
                    // the shared table itself would throw if it is already in another set.
                    DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (DataSet.Tables.IndexOf("PR_JOB_TRAN") < 0)
                {
                    // Loads the signed-in employee's own PR_JOB_TRAN rows for a concurrent job
                    // that is both working and main, leaving out acting assignments. The id is
                    // inlined in quotes.
                    string sql = StringHelpers.Format(@"SELECT * FROM PR_JOB_TRAN WHERE EMPLOYEE_ID = '{0}' AND PR_JOB_CONCURRENTLY_ID IN (SELECT PR_JOB_CONCURRENTLY_ID FROM Hr_Job_Concurrently WHERE WORKING = 1 AND MAIN= 1) AND IS_ACTING = 0", GARRERIAMain.UserInfo.EmployeeId);
                    DataTable dtPr_Job_tran = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "PR_JOB_TRAN", "HR_EMPLOYEE", "Employee_Id, Staff_Code, Full_Name, Display_On_Top, Image", sql);
                }
                if (DataSet.Tables.IndexOf("Job_Tran_Step_Code") < 0)
                {
                    // The table named Job_Tran_Step_Code holds every row of
                    // Job_Tran_Config_Employee_Sub, with no filter.
                    string sql = "Select * from Job_Tran_Config_Employee_Sub";
                    DataTable dtSubEmployee = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "Job_Tran_Step_Code", "HR_EMPLOYEE", "Employee_Id, Staff_Code, Full_Name, Display_On_Top, Image", sql);
                }
            }
        }

        /// <summary>
        /// Calls LoadLocalizedTable for HR_STAFFS and Hr_Cbbtb_Vw_PrOrg without the presence checks
        /// used in LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtSubEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_STAFFS", "HR_EMPLOYEE", "PR_ORG_EMPLOYEE_ID, ORGANIZATION_NAME, FULL_NAME");
            DataTable dtPr_Job_Tran = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Cbbtb_Vw_PrOrg", "HR_EMPLOYEE", "PR_ORG_EMPLOYEE_ID, ORGANIZATION_NAME, FULL_NAME");
        }

        /// <summary>
        /// Adds a row with defaults: the current employee as subject, approval level 0 and zero
        /// hours. CREATE_DATE, MODIFIED_DATE, STATUS_DATE and REGISTER_DATE take DateTime.Today
        /// (midnight), while the plan and actual ranges take DateTime.Now, so each range starts out
        /// empty.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow myrow = base.AddNew();
            myrow["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            myrow["MODIFIED_USER_ID"] = GARRERIAMain.UserInfo.UserID;
            myrow["JOB_TRAN_ID"] = Job_Tran_Id;
            myrow["APPROVED_LEVEL"] = 0;
            myrow["CREATE_DATE"] = DateTime.Today;
            myrow["MODIFIED_DATE"] = DateTime.Today;
            myrow["FROM_DATE"] = DateTime.Now;
            myrow["TO_DATE"] = DateTime.Now;
            myrow["OVERTIME_TYPE"] = 0;
            myrow["JOB_TRAN_ID_REAL"] = Job_Tran_Id_Real;
            myrow["ACTUAL_HOURS"] = 0;
            myrow["STATUS_DATE"] = DateTime.Today;
            myrow["REGISTER_DATE"] = DateTime.Today;
            myrow["ACTUAL_FROM_DATE"] = DateTime.Now;
            myrow["ACTUAL_TO_DATE"] = DateTime.Now;
            myrow["IS_SYNC"] = 0;
            // For a new transaction the row starts as a draft at step 0, and SetManager then tries
            // to move it to step 1.
            if (isAddNewTran)
            {
                myrow["NOSTEP"] = 0;
                myrow["JOB_TRAN_ID"] = Job_Tran_Id;
                myrow["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
                if (!string.IsNullOrEmpty(Pr_Org_Contly))
                {
                    // A non-empty Pr_Org_Contly is used as PR_ORG_ID; SetManager may overwrite it
                    // with the org from the step configuration.
                    myrow["PR_ORG_ID"] = Pr_Org_Contly;
                }
                // The empty job and employee arguments keep the row's JOB_TRAN_ID and EMPLOYEE_ID
                // as set above; Pr_Org_Contly is passed through to the manager lookup.
                SetManager(myrow, string.Empty, string.Empty, string.Empty, Pr_Org_Contly);
            }
            // Commits the pending edits on the new row before returning it.
            myrow.EndEdit();
            return myrow;
        }

        /// <summary>
        /// Fills approver data in two passes. Pass one looks up the step configuration for the
        /// row's JOB_TRAN_ID and EMPLOYEE_ID and overwrites the approver columns; NOSTEP stays 0 if
        /// nothing is found and becomes 1 if something is. Pass two runs only when JOB_TRAN_ID_REAL
        /// is set. It fills only the identity columns that are still blank, always overwrites the
        /// _REAL list and config columns, and sets NOSTEP_REAL to 1.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "", string Pr_Org_Contly = "")
        {
            row["NOSTEP"] = 0;
            if (!String.IsNullOrEmpty(job_tran_id))
            {
                row["JOB_TRAN_ID"] = job_tran_id;
            }
            if (!String.IsNullOrEmpty(employee_id))
            {
                row["EMPLOYEE_ID"] = employee_id;
            }
            // The status always starts as DRAFT, and a non-empty status_id replaces it.
            row["JOB_TRAN_STATUS_ID"] = Job_Tran_Status.DRAFT;
            if (!String.IsNullOrEmpty(status_id))
            {
                row["JOB_TRAN_STATUS_ID"] = status_id;
            }

            // The lookup reads JOB_TRAN_ID and EMPLOYEE_ID after the overrides above, so passed
            // values take effect here.
            var dsMan = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["JOB_TRAN_ID"].ToString(), row["EMPLOYEE_ID"].ToString(), Pr_Org_Contly);
            if (dsMan.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
            {
                // Only the first matching configuration row is used.
                DataRow rowJobTran = dsMan.Tables["Job_Tran_Config_Employee_Step"].Rows[0];
                // EMPLOYEE_ID itself is replaced by the configuration's value, not only the
                // approver columns.
                row["EMPLOYEE_ID"] = rowJobTran["EMPLOYEE_ID"];
                row["PR_ORG_EMPLOYEE_ID"] = rowJobTran["PR_ORG_EMPLOYEE_ID"];
                row["TRANSFER_EMPLOYEE_ID"] = rowJobTran["TRANSFER_EMPLOYEE_ID"];
                row["TRANSFER_PR_ORG_ID"] = rowJobTran["TRANSFER_PR_ORG_ID"];
                row["PR_ORG_ID"] = rowJobTran["PR_ORG_ID"];
                row["TRANSFER_PR_ORG_EMPLOYEE_ID"] = rowJobTran["TRANSFER_PR_ORG_EMPLOYEE_ID"];
                row["LIST_EMPLOYEE_ID"] = rowJobTran["LIST_EMPLOYEE_ID"];
                row["FROM_ESTIMATED_TIME"] = rowJobTran["ESTIMATED_FROM_TIME"];
                row["LIST_PR_ORG_ID"] = rowJobTran["LIST_PR_ORG_ID"];
                row["TO_ESTIMATED_TIME"] = rowJobTran["ESTIMATED_TO_TIME"];
                row["JOB_TRAN_CONFIG_EMPLOYEE_ID"] = rowJobTran["JOB_TRAN_CONFIG_EMPLOYEE_ID"];

                // Step 1 marks that a first approval step was found.
                row["NOSTEP"] = 1;
            }

            // ToString on DBNull gives an empty string, so a null JOB_TRAN_ID_REAL also skips the
            // second pass.
            if (!string.IsNullOrEmpty(row["JOB_TRAN_ID_REAL"].ToString()))
            {
                // This second lookup does not pass Pr_Org_Contly.
                var dsManHis = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, row["JOB_TRAN_ID_REAL"].ToString(), row["EMPLOYEE_ID"].ToString());
                if (dsManHis.Tables["Job_Tran_Config_Employee_Step"].Rows.Count > 0)
                {
                    DataRow rowJobTran = dsManHis.Tables["Job_Tran_Config_Employee_Step"].Rows[0];
                    // Each identity column is filled here only if pass one or an earlier value
                    // left it blank or DBNull.
                    if (string.IsNullOrEmpty(row["EMPLOYEE_ID"].ToString()))
                    {
                        row["EMPLOYEE_ID"] = rowJobTran["EMPLOYEE_ID"];
                    }
                    if (string.IsNullOrEmpty(row["PR_ORG_EMPLOYEE_ID"].ToString()))
                    {
                        row["PR_ORG_EMPLOYEE_ID"] = rowJobTran["PR_ORG_EMPLOYEE_ID"];
                    }
                    if (string.IsNullOrEmpty(row["TRANSFER_EMPLOYEE_ID"].ToString()))
                    {
                        row["TRANSFER_EMPLOYEE_ID"] = rowJobTran["TRANSFER_EMPLOYEE_ID"];
                    }
                    if (string.IsNullOrEmpty(row["TRANSFER_PR_ORG_ID"].ToString()))
                    {
                        row["TRANSFER_PR_ORG_ID"] = rowJobTran["TRANSFER_PR_ORG_ID"];
                    }
                    if (string.IsNullOrEmpty(row["PR_ORG_ID"].ToString()))
                    {
                        row["PR_ORG_ID"] = rowJobTran["PR_ORG_ID"];
                    }
                    if (string.IsNullOrEmpty(row["TRANSFER_PR_ORG_EMPLOYEE_ID"].ToString()))
                    {
                        row["TRANSFER_PR_ORG_EMPLOYEE_ID"] = rowJobTran["TRANSFER_PR_ORG_EMPLOYEE_ID"];
                    }

                    // The _REAL columns are overwritten every time; they describe the step of the
                    // real transaction and are read by SendEmailStep and SendMailSync.
                    row["LIST_EMPLOYEE_ID_REAL"] = rowJobTran["LIST_EMPLOYEE_ID"];
                    // FROM_ESTIMATED_TIME is overwritten with the second lookup's value, while its
                    // matching end time goes to TO_ESTIMATED_TIME_REAL.
                    row["FROM_ESTIMATED_TIME"] = rowJobTran["ESTIMATED_FROM_TIME"];
                    row["LIST_PR_ORG_ID_REAL"] = rowJobTran["LIST_PR_ORG_ID"];
                    row["TO_ESTIMATED_TIME_REAL"] = rowJobTran["ESTIMATED_TO_TIME"];
                    row["JOB_TRAN_CONFIG_EMPLOYEE_ID_REAL"] = rowJobTran["JOB_TRAN_CONFIG_EMPLOYEE_ID"];
                    row["NOSTEP_REAL"] = 1;
                }
            }
        }

        /// <summary>
        /// Checks every Added or Modified row, throwing on the first failure; unchanged and deleted
        /// rows are skipped. rownum counts only checked rows. Example: if row 0 is unchanged and
        /// row 1 is added with no employee, the error reports row 1.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Server time, not local time, is used for the modified stamp.
            System.DateTime dt = Functions.GetDateTimeServer(GARRERIAMain);
            int rownum = 1;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    // A DBNull EMPLOYEE_ID converts to an empty string and is reported as missing.
                    if (row["EMPLOYEE_ID"].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "NOTI_INPUT_INFOR", TableNameOrig, "EMPLOYEE_ID", rownum);
                    }
                    // Convert.ToDateTime throws on DBNull, so both dates must be present.
                    // FROM_DATE equal to TO_DATE passes; only a start after the end is rejected.
                    DateTime dStart = Convert.ToDateTime(row["FROM_DATE"]);
                    if (dStart.CompareTo(Convert.ToDateTime(row["TO_DATE"])) > 0)
                    {
                        throw new GARRERIAException(null, "NOTI_DATE_ERROR", TableNameOrig, "TO_DATE", rownum);
                    }
                    // Only new rows are checked against the step table.
                    if (row.RowState == DataRowState.Added)
                    {
                        string strJobTranId = row["JOB_TRAN_CONFIG_EMPLOYEE_ID_OLD"].ToString();
                        Guid guidTmp = new Guid();
                        // The old config id is compared with the Guid that ConvertIdStrToGuid
                        // writes into guidTmp; the step-table lookup runs only when they differ.
                        GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config_Employee.ConvertIdStrToGuid(ref guidTmp);
                        if (strJobTranId != guidTmp.ToString())
                        {
                            string cmdCheck = StringHelpers.Format(@"SELECT job_tran_config_employee_id FROM job_tran_config_employee_step 
                                                WHERE (job_tran_config_employee_id = {0})", GARRERIAMain.BuildParameterName("JOB_TRAN_CONFIG_EMPLOYEE_ID"));
                            DbCommand cmdCheckCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmdCheck);
                            GARRERIAMain.DbMain.AddInParameter(cmdCheckCommand, "JOB_TRAN_CONFIG_EMPLOYEE_ID", DbType.String, strJobTranId);
                            // ExecuteScalar returns null when the query finds no row, so any
                            // returned value means the old config id is already in
                            // job_tran_config_employee_step, and the row is rejected.
                            if (GARRERIAMain.DbMain.ExecuteScalar(cmdCheckCommand) != null)
                            {
                                throw new GARRERIAException(null, "NOTI_HAVE_ALREADY_CONTINUE", TableNameOrig, "JOB_TRAN_CONFIG_EMPLOYEE_ID_OLD", rownum);
                            }
                        }

                    }

                    // Only modified rows are stamped; added rows keep the values that AddNew gave
                    // them.
                    if (row.RowState == DataRowState.Modified)
                    {
                        row["MODIFIED_DATE"] = dt;
                        row["MODIFIED_USER_ID"] = GARRERIAMain.UserInfo.UserID;
                    }
                    // Commits any pending edit on the row.
                    row.EndEdit();
                    rownum++;
                }
            }
        }

        /// <summary>
        /// Sends one overtime-plan mail for the first row of Ot, picking recipients by template.
        /// Any failure, including a failed send, is rethrown as a plain Exception whose message
        /// joins email, To, Cc, subject and the inner message with a pipe. A failed send is caught
        /// by the catch below and wrapped a second time.
        /// </summary>
        public static void SendEmail(GARRERIAMain GarreriaMain, DataTable Ot, DataTable Job, string template)
        {
            string To = string.Empty;
            string Cc = string.Empty;
            string subject = string.Empty;
            string content = string.Empty;
            try
            {
                // Only the first row of Ot is used. Its EMPLOYEE_ID, JOB_TRAN_ID and PR_ORG_ID
                // must hold strings, because the direct casts throw on DBNull.
                DataRow row = Ot.Rows[IntConstants.ZERO];
                // If mail is switched off for this employee, transaction and org, nothing is sent
                // and no error is raised.
                if (!Job_Tran_Config.IsSendEmail(GarreriaMain, (string)row["EMPLOYEE_ID"], (string)row["JOB_TRAN_ID"], (string)row["PR_ORG_ID"]))
                {
                    return;
                }
                // PRKEYLIST is the ordered approver list; the CHECK branch uses its order to find
                // the next approver.
                string strTmp = row["PRKEYLIST"].ToString().Trim();
                string[] listPrkey = (strTmp.Split(','));

                string sql = StringHelpers.Format(@"		SELECT * FROM VW_GARRERIA_EMPLOYEE_SIMPLE WHERE EMPLOYEE_ID IN (SELECT Item FROM dbo.f_Split({0}, ','))",
                                GarreriaMain.BuildParameterName("PRKEYLIST"));
                DbCommand cmdEmp = GarreriaMain.DbMain.GetSqlStringCommand(sql);
                GarreriaMain.DbMain.AddInParameter(cmdEmp, "PRKEYLIST", DbType.String, row["PRKEYLIST"].ToString());
                DataTable empTbl = GarreriaMain.DbMain.LoadDataTable(cmdEmp, "PRINT_SIMPLE_LIST");

                // Emails of every employee in PRKEYLIST, joined with commas; null addresses leave
                // empty segments here.
                string strTo = string.Join(",", (from empDr in empTbl.AsEnumerable()
                                                 select empDr.Field<string>("EMAIL")));

                TemplateHtm htmltemp;
                // Each template state has its own recipients. For any template not matched below,
                // To stays empty.
                if (template.CompareTo(Job_Tran_Status.DONE) == IntConstants.ZERO || template.CompareTo(Job_Tran_Status.APPROVED) == IntConstants.ZERO)
                {
                    To = row["EMPLOYEE_EMAIL"].ToString();
                }
                else if (template.CompareTo(Job_Tran_Status.REJECT) == IntConstants.ZERO)
                {
                    To = row["CREATE_USER_EMAIL"].ToString();
                }
                else if (template.CompareTo(Job_Tran_Status.CHECK) == IntConstants.ZERO)
                {
                    // Sends to the approver after the current user. For a list A,B,C and user B,
                    // the index is 1, so C is mailed. If the user is C, the index equals Length -
                    // 1 and the employee is mailed. If the user is absent, IndexOf gives -1 and A
                    // is mailed.
                    int compare = Array.IndexOf(listPrkey, GarreriaMain.UserInfo.EmployeeId);
                    if (compare == listPrkey.Length - IntConstants.ONE)
                    {
                        To = row["EMPLOYEE_EMAIL"].ToString();
                    }
                    else
                    {
                        string person = listPrkey[compare + IntConstants.ONE];
                        DataRow[] dr = empTbl.Select(StringHelpers.JoinString("EMPLOYEE_ID = '", person, "'"));
                        // If the next approver has no row in empTbl, To stays empty.
                        if (dr.Length != 0)
                        {
                            To = dr[0]["EMAIL"].ToString();
                        }
                    }
                }
                else if (template.CompareTo(Job_Tran_Status.FORWARD) == IntConstants.ZERO || template.CompareTo(Job_Tran_Status.WITHDRAW_CHECK) == IntConstants.ZERO)
                {
                    // Sends to all approvers, the record's EMAIL and its creator. Splitting,
                    // Distinct and dropping empties turn p,,q,p into p,q.
                    To = StringHelpers.JoinString(strTo, ",", row["EMAIL"].ToString(), ",", row["CREATE_USER_EMAIL"].ToString());
                    char[] chars = new char[] { ',' };
                    To = string.Join(",", To.Split(chars).Distinct().Where(c => String.IsNullOrEmpty(c) == false));
                }
                else if (template.CompareTo(Job_Tran_Status.NOTI) == IntConstants.ZERO)
                {
                    // Same as the FORWARD case, with the employee's email added.
                    To = StringHelpers.JoinString(strTo, ",", row["EMAIL"].ToString(), ",", row["CREATE_USER_EMAIL"].ToString(), ",", row["EMPLOYEE_EMAIL"].ToString());
                    char[] chars = new char[] { ',' };
                    To = string.Join(",", To.Split(chars).Distinct().Where(c => String.IsNullOrEmpty(c) == false));
                }

                // The template loads its data by the record id, and GetHtml picks the body for the
                // given template state.
                htmltemp = new Rpt_Email_Hr_Plan_OverTime_New_V1(GarreriaMain, (object)row["HR_PLAN_OVERTIME_ID"].ToString());
                htmltemp.GetHtml(string.Empty, template);

                subject = htmltemp.bindTitle(htmltemp.mDataSet, htmltemp.mtitle);
                content = htmltemp.bindSource(htmltemp.mDataSet, htmltemp.mContent);
                // The recipients go both to the constructor and to list_to; Cc is always empty in
                // this method.
                Sys_SendMail sendMail = new Sys_SendMail(GarreriaMain, To, subject, content);
                sendMail.list_to = To;
                sendMail.list_cc = Cc;
                bool sended = sendMail.Send_Mail(true);
                if (!sended)
                {
                    string mess;
                    mess = StringHelpers.JoinString("email", "|", To, "|", Cc, "|", subject);
                    throw new Exception(mess);
                }
            }
            catch (Exception ex)
            {
                string mess;
                mess = StringHelpers.JoinString("email", "|", To, "|", Cc, "|", subject, "|", ex.Message);
                throw new Exception(mess);
            }
        }

        /// <summary>
        /// Mails everyone on the org mail list for the record's transaction and org. Unlike
        /// SendEmail, failures are written through Error_Log and never thrown to the caller.
        /// </summary>
        public static void SendEmailToAll(GARRERIAMain GarreriaMain, DataRow RowJob, DataRow Row, string TemplateId)
        {
            string To = "";
            string strTo = string.Empty;
            string Cc = string.Empty;
            string subject = string.Empty;
            string content = string.Empty;
            try
            {
                // Selects the cached organisation rows whose PR_ORG_ID is in the list that
                // GetPrOrganizationMailAll returns. PopulateString shapes that list to fit inside
                // the quoted IN ('...').
                DataRow[] rowOrg = GarreriaMain.TablePr_Hr_Organization.Select(StringHelpers.JoinString("PR_ORG_ID IN ('", Functions.PopulateString(Job_Tran_Config.GetPrOrganizationMailAll(GarreriaMain, RowJob["JOB_TRAN_ID"].ToString(), Row["PR_ORG_ID"].ToString())), "')"));
                if (rowOrg.Length != 0)
                {
                    foreach (var row in rowOrg)
                    {
                        // DBNull is not null, so the check below on ToString is what skips blank
                        // addresses.
                        if (row["Email"] != null)
                        {
                            if (row["Email"].ToString() != string.Empty)
                            {
                                // Each address is written with a leading comma, and the first one
                                // is removed below: ,p,q becomes p,q.
                                To += StringHelpers.JoinString(",", row["Email"].ToString());
                            }
                        }
                    }
                    if (To.Length > 0)
                    {
                        To = To.Remove(0, 1);
                    }
                }
                // Keeps only the organisation addresses that also belong to an employee in
                // VW_GARRERIA_EMPLOYEE_SIMPLE. Addresses with no match get no mail.
                string sql = StringHelpers.Format(@"		SELECT * FROM VW_GARRERIA_EMPLOYEE_SIMPLE WHERE EMAIL IN (SELECT Item FROM dbo.f_Split({0}, ','))", GarreriaMain.BuildParameterName("EMAIL_LIST"));
                DbCommand cmd = GarreriaMain.DbMain.GetSqlStringCommand(sql);
                GarreriaMain.DbMain.AddInParameter(cmd, "EMAIL_LIST", DbType.String, To);
                DataTable empTbl = GarreriaMain.DbMain.LoadDataTable(cmd, "PRINT_SIMPLE_MAIL");

                // Keeps only distinct, non-empty addresses from the matched employees.
                strTo = string.Join(",", System.Linq.Enumerable.Where(System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Distinct(empTbl.AsEnumerable().Select(c => (c["EMAIL"]).ToString()))), c => !(string.IsNullOrEmpty(c))));

                // Uses a different template class from SendEmail, built from the record id, with
                // TemplateId choosing the body.
                TemplateHtm htmltemp = new Rpt_Hr_Plan_OverTime_New_Mail(GarreriaMain, (object)Row["HR_PLAN_OVERTIME_ID"].ToString());
                htmltemp.GetHtml(null, TemplateId);
                subject = htmltemp.bindTitle(htmltemp.mDataSet, htmltemp.mtitle);
                content = htmltemp.bindSource(htmltemp.mDataSet, htmltemp.mContent);
                Sys_SendMail sendMail = new Sys_SendMail(GarreriaMain, strTo, subject, content);
                sendMail.list_to = strTo;
                sendMail.list_cc = Cc;
                bool sended = sendMail.Send_Mail(true);
                if (!sended)
                {
                    // A failed send is logged under this method's name and the record's
                    // JOB_TRAN_ID.
                    Error_Log.Logging(GarreriaMain, System.Reflection.MethodBase.GetCurrentMethod().Name, Row["JOB_TRAN_ID"].ToString(), StringHelpers.JoinString("email", "|", strTo, "|", Cc, "|", subject));
                }
            }
            catch (Exception ex)
            {
                Error_Log.Logging(GarreriaMain, System.Reflection.MethodBase.GetCurrentMethod().Name, Row["JOB_TRAN_ID"].ToString(), StringHelpers.JoinString("email", "|", strTo, "|", Cc, "|", subject, "|", ex.Message));
            }
        }

        /// <summary>
        /// Sends the step mail through Job_Tran_Config_Employee_Step.SendEmailStep. When STATUS is
        /// CHECK, it first builds a one-row table so that the step code reads the real-transaction
        /// values under the standard column names. Otherwise the row is passed as it is.
        /// </summary>
        public void SendEmailStep(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm htmltemp = new Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain, (object)Row["HR_PLAN_OVERTIME_ID"].ToString(), RowTransfer);
            if (Row["STATUS"].ToString() == Job_Tran_Status.CHECK)
            {
                if (Row["STATUS"].ToString() == Job_Tran_Status.CHECK || Row["STATUS"].ToString() == Job_Tran_Status.CHECKED || Row["STATUS"].ToString() == Job_Tran_Status.APPROVED || Row["STATUS"].ToString() == Job_Tran_Status.WITHDRAW || Row["STATUS"].ToString() == Job_Tran_Status.REJECT)
                {
                    DataRow newRow = null;
                    using (DataTable dt = new DataTable())
                    {
                        // Columns are added in the same order as the values array below, because
                        // Rows.Add(object[]) assigns values by column position.
                        dt.Columns.Add("HR_PLAN_OVERTIME_ID", typeof(Guid));
                        dt.Columns.Add("JOB_TRAN_CONFIG_EMPLOYEE_ID", typeof(Guid));
                        dt.Columns.Add("EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("PR_ORG_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("JOB_TRAN_ID", typeof(string));
                        dt.Columns.Add("JOB_TRAN_STATUS_ID", typeof(string));
                        dt.Columns.Add("NOSTEP", typeof(int));
                        dt.Columns.Add("JOB_TRAN_STEP_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("LIST_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("LIST_PR_ORG_ID", typeof(string));
                        var rows = dt.Rows;
                        object[] values = new object[10];
                        values[IntConstants.ZERO] = Row["HR_PLAN_OVERTIME_ID"];
                        // JOB_TRAN_CONFIG_EMPLOYEE_ID receives the _REAL config id, and
                        // JOB_TRAN_ID receives JOB_TRAN_ID_REAL.
                        values[IntConstants.ONE] = Row["JOB_TRAN_CONFIG_EMPLOYEE_ID_REAL"];
                        values[IntConstants.TWO] = Row["EMPLOYEE_ID"];
                        values[IntConstants.THREE] = Row["PR_ORG_EMPLOYEE_ID"];
                        values[IntConstants.FOUR] = Row["JOB_TRAN_ID_REAL"];
                        // The record's STATUS goes into the JOB_TRAN_STATUS_ID column.
                        values[IntConstants.FIVE] = Row["STATUS"];
                        // NOSTEP, JOB_TRAN_STEP_EMPLOYEE_ID and the two list columns take their
                        // _REAL counterparts.
                        values[IntConstants.SIX] = Row["NOSTEP_REAL"];
                        values[IntConstants.SEVEN] = Row["JOB_TRAN_STEP_EMPLOYEE_ID_REAL"];
                        values[IntConstants.EIGHT] = Row["LIST_EMPLOYEE_ID_REAL"];
                        values[IntConstants.NINE] = Row["LIST_PR_ORG_ID_REAL"];
                        newRow = rows.Add(values);
                    }
                    // The built row replaces Row for this send, and the method returns so that the
                    // plain send below does not also run.
                    Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, newRow, htmltemp, TemplateId);
                    return;
                }
            }
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, htmltemp, TemplateId);
        }

        /// <summary>
        /// Same routing as SendEmailStep, with the _REAL values remapped when STATUS is CHECK, but
        /// each call passes isSync: true to the step mailer.
        /// </summary>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            TemplateHtm htmltemp = new Rpt_Email_Hr_Plan_OverTime_New_V1(GARRERIAMain, (object)Row["HR_PLAN_OVERTIME_ID"].ToString(), RowTransfer);
            if (Row["STATUS"].ToString() == Job_Tran_Status.CHECK)
            {
                if (Row["STATUS"].ToString() == Job_Tran_Status.CHECK || Row["STATUS"].ToString() == Job_Tran_Status.CHECKED || Row["STATUS"].ToString() == Job_Tran_Status.APPROVED || Row["STATUS"].ToString() == Job_Tran_Status.WITHDRAW || Row["STATUS"].ToString() == Job_Tran_Status.REJECT)
                {
                    DataRow newRow = null;
                    using (DataTable dt = new DataTable())
                    {
                        dt.Columns.Add("HR_PLAN_OVERTIME_ID", typeof(Guid));
                        dt.Columns.Add("JOB_TRAN_CONFIG_EMPLOYEE_ID", typeof(Guid));
                        dt.Columns.Add("EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("PR_ORG_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("JOB_TRAN_ID", typeof(string));
                        dt.Columns.Add("JOB_TRAN_STATUS_ID", typeof(string));
                        dt.Columns.Add("NOSTEP", typeof(int));
                        dt.Columns.Add("JOB_TRAN_STEP_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("LIST_EMPLOYEE_ID", typeof(string));
                        dt.Columns.Add("LIST_PR_ORG_ID", typeof(string));
                        var rows = dt.Rows;
                        // Ten values for the ten columns above, in the same order.
                        object[] values = new object[10];
                        values[IntConstants.ZERO] = Row["HR_PLAN_OVERTIME_ID"];
                        values[IntConstants.ONE] = Row["JOB_TRAN_CONFIG_EMPLOYEE_ID_REAL"];
                        values[IntConstants.TWO] = Row["EMPLOYEE_ID"];
                        values[IntConstants.THREE] = Row["PR_ORG_EMPLOYEE_ID"];
                        values[IntConstants.FOUR] = Row["JOB_TRAN_ID_REAL"];
                        values[IntConstants.FIVE] = Row["STATUS"];
                        values[IntConstants.SIX] = Row["NOSTEP_REAL"];
                        values[IntConstants.SEVEN] = Row["JOB_TRAN_STEP_EMPLOYEE_ID_REAL"];
                        values[IntConstants.EIGHT] = Row["LIST_EMPLOYEE_ID_REAL"];
                        values[IntConstants.NINE] = Row["LIST_PR_ORG_ID_REAL"];
                        newRow = rows.Add(values);
                    }
                    // The remapped row is sent in sync mode, and the return stops the plain send
                    // below.
                    Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, newRow, htmltemp, TemplateId, isSync: true);
                    return;
                }
            }
            // For any other status, the record row is sent unchanged in sync mode.
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, htmltemp, TemplateId, isSync: true);
        }
    }
}
