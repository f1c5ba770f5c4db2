/*
 * Loads, filters, numbers, validates and saves project records in the project table, and sends
 * mail and chat messages about them. The constructor reads system settings, loads the filtered
 * project list and then registers the editable columns. LoadData and the other load methods fill
 * DataSet under TableName from one shared SELECT, and LoadOtherDm adds each lookup table only if
 * it is not already in DataSet. The public filter fields must be set before LoadData is called
 * again. On save, new rows get a year-prefixed PROJECT_ID, and CheckBusinessRules blocks edits to
 * rows whose original status is past draft or rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using GARRERIA.Base.Security;
using SystemVars = GARRERIA.Base.Security.SystemVars;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TempHtml;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Business;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Hrm_Job;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Dm_Project : ObjectBase
    {
        /// <summary>
        /// Settings are read first, then LoadData runs with every filter field still at its
        /// default: null ids, IsShowAll false and Start/End at year 1. So the first load applies no
        /// employee, status or date filter and returns all projects ordered by PROJECT_ID
        /// descending. LoadFields runs last.
        /// </summary>
        public Dm_Project(GARRERIAMain ftsmain)
            : base(ftsmain, Dm_Project.TABLE_NAME)
        {
            this.GetSystemVar();
            LoadData();
            LoadFields();
        }
        //Loaj Field Source
        public override void LoadFields()
        {

            // The list is rebuilt from scratch on each call, so calling LoadFields twice does not
            // register duplicate fields.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, HrDb.PID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "education_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "regdate", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_send", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id_request", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "leader_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "user_name", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Estimated_Duration", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "priority", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "estimated_finish", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_finish", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "job_tran_status_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Comments", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Progress", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Estimated_Cost", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Cost", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Estimated_Quantity", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Actual_Quantity", DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "task_progress_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "referencecode", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "estimated_start", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "actual_start", DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "organization_id_request", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "customer_id", DbType.String)); 
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "incharge_leader", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "project_status_id", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "project_status_comments", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_id", DbType.String));
            // Two of the fields registered above are named here; how the exclusion is applied is
            // left to ObjectBase.
            ExcludedFieldList = "regdate,organization_id_request";
        }
        /// <summary>
        /// When true, LoadData skips the status and date filters and applies only the employee,
        /// requester and leader filters.
        /// </summary>
        public bool IsShowAll = false;
        /// <summary>
        /// A DateTime whose Year is 1, the default value, counts as not set. LoadData then adds
        /// neither the matching SQL condition nor the parameter.
        /// </summary>
        public DateTime Start, End;
        /// <summary>
        /// An empty or null id adds no condition in LoadData. IsGROUP_PR is filled by GetSystemVar
        /// and switches how LoadOtherDm loads project names.
        /// </summary>
        public string employee_id_request, leader_id, employee_id, IsGROUP_PR, job_tran_status_id;
        /// <summary>
        /// Compared with 1 in SendEmail: the first adds the requester to the recipients, and the
        /// second, only when the first is also 1, adds the leader.
        /// </summary>
        public int IsMailEmployeeSub, IsMailDirector;
        /// <summary>
        /// Each setting is read in its own try block, so a missing or non-numeric value leaves only
        /// that field at its default (null or 0) and the others are still read.
        /// </summary>
        public void GetSystemVar()
        {
            try { IsGROUP_PR = GARRERIAMain.SystemVars["IsGROUP_PR"].ToString(); 
            }catch { }
            try { IsMailEmployeeSub = Convert.ToInt32(GARRERIAMain.SystemVars["IsMailEmployeeSub"]); }
            catch { }
            try { IsMailDirector = Convert.ToInt32(GARRERIAMain.SystemVars["IsMailDirector"]); }
            catch { }
        }
        /// <summary>
        /// The permission code is chosen by which security mode the main object reports.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_PROJECT;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.DM_PROJECT;// Mã quyền trên sys function
        }
        //Load data
        public override void LoadOtherDm()
        {
            // Every lookup below is loaded only when its table is not yet in DataSet, so repeated
            // calls after LoadDataByID or LoadEmptyData do not reload or duplicate tables.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(ProjectType.TABLE_NAME) < 0)
                {
                    DataSet.Tables.Add(ProjectType.GetDataTable(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf(Project_Name.TABLE_NAME) < 0)
                {
                    // When the group setting passes Functions.Check against "Y", project names are
                    // limited to the user's organization list; otherwise the full localized list
                    // is loaded.
                    if (Functions.Check(IsGROUP_PR, "Y"))
                    {
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Project_Name.TABLE_NAME, Project_Name.ID_FIELD, Project_Name.NAME_FIELD, "ORGANIZATION_ID IN (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ")");
                    }
                    else
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Project_Name.TABLE_NAME, Project_Name.ID_FIELD, Hr_Employee_Info.NAME_FIELD);
                    }
                }
                if (DataSet.Tables.IndexOf(Hr_Employee_Info.DEFAULT_TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Hr_Employee_Info.DEFAULT_TABLE_NAME, Hr_Employee_Info.EMPLOYEE_ID_FIELD, Hr_Employee_Info.NAME_FIELD);
                }
                if (DataSet.Tables.IndexOf(Customer_Name.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Customer_Name.TABLE_NAME, Customer_Name.ID_FIELD, Customer_Name.NAME_FIELD);

                }
                if (DataSet.Tables.IndexOf(Customer_Customer.TABLE_NAME) < 0)
                {
                    // The customer list is filtered by the organization filter and by the
                    // pr-organization filter, with its ORGANIZATION_ID column renamed to
                    // pr_organization_id so it matches this table's column.
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Customer_Customer.TABLE_NAME, Customer_Customer.ID_FIELD, GetOrganizationFilter() + " AND (" + GetPrOrganizationFilter().Replace("ORGANIZATION_ID", "pr_organization_id") + ")");

                }
                if (DataSet.Tables.IndexOf(Task_Progress.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Task_Progress.TABLE_NAME, Task_Progress.ID_FIELD, Task_Progress.NAME_FIELD);
                    DataTable tblTask = DataSet.Tables[Task_Progress.TABLE_NAME];
                    // A primary key on task_progress_id is set so that rows in this lookup can be
                    // found by id with Rows.Find.
                    DataColumn[] keys = new DataColumn[1];
                    keys[0] = DataSet.Tables[Task_Progress.TABLE_NAME].Columns["task_progress_id"];

                    tblTask.PrimaryKey = keys;
                }
                if (DataSet.Tables.IndexOf(Dm_Type_Premission_Approval.TABLE_NAME) < 0)
                {
                    // Only approval-permission rows whose TYPE_ID is the project type are loaded.
                    // LoadData and isForwardPermission load the same table with the same filter
                    // when it is absent.
                    string str1 = "TYPE_ID = '" + ShareBusiness.HR.Dm_Type_Premission_Approval.PROJECT + "'";
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Type_Premission_Approval.TABLE_NAME, Dm_Type_Premission_Approval.ID_FIELD, Dm_Type_Premission_Approval.NAME_FIELD, str1);
                }
                if (DataSet.Tables.IndexOf(Job_Tran_Status_Name.TABLE_NAME) < 0)
                {
                    // The status lookup is read from the priority table, highest ORD first, and
                    // stored under the status table name.
                    string str = @"SELECT JOB_TRAN_STATUS_ID, JOB_TRAN_STATUS_NAME
                             FROM DM_JOB_TRAN_PRIORITY
                             ORDER BY ORD DESC";

                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(str), DataSet, Job_Tran_Status_Name.TABLE_NAME);
                }
                if (DataSet.Tables.IndexOf(Job_Priority_Level.HR_JOB_PRIORITY_LEVEL) < 0)
                {
                    DataSet.Tables.Add(Job_Priority_Level.Load(GARRERIAMain, Job_Priority_Level.HR_JOB_PRIORITY_LEVEL));
                }
                if (DataSet.Tables.IndexOf(Sys_Group_Manager.CODE) < 0)
                {
                    DataSet.Tables.Add(Sys_Group_Manager.GetEmployeeBySystemVar(GARRERIAMain, Sys_Group_Manager.EMPLOYEE));
                }
                if (DataSet.Tables.IndexOf(Job_Severity.TABLE_NAME) < 0)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Job_Severity.TABLE_NAME, Job_Severity.ID_FIELD, Job_Severity.NAME_FIELD);
                }
                if (DataSet.Tables.IndexOf(Project_Status.TABLE_NAME) < 0)
                {
                    DataSet.Tables.Add(Project_Status.GetDataTable(GARRERIAMain));
                }
            }
        }
        //lay cau lenh chuan
        private string GetFieldList()
        {
            string[] arrStr = { @"F.*,
                                CASE F.TYPE_ID WHEN '" + ProjectType.INTERNAL + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.INTERNAL),
                                "' WHEN '" + ProjectType.PROJECT + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.PROJECT),
                                "' WHEN '" + ProjectType.PRODUCT + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.PRODUCT),
                                "' WHEN '" + ProjectType.OTHER + "' THEN N'", ProjectType.GetName(GARRERIAMain, ProjectType.OTHER),
                                @"' END TYPE_NAME,
                                CASE F.PROJECT_STATUS_ID WHEN '", Project_Status.Draft,
                                "' THEN N'", Project_Status.GetName(GARRERIAMain, Project_Status.Draft),
                                "' WHEN '", Project_Status.Pending,
                                "' THEN N'", Project_Status.GetName(GARRERIAMain, Project_Status.Pending),
                                "' WHEN '", Project_Status.Finish,
                                "' THEN N'", Project_Status.GetName(GARRERIAMain, Project_Status.Finish),
                                @"' END PROJECT_STATUS_NAME,
                                CASE WHEN F.PRIORITY = '", Job_Priority_Level.HIGHT,
                                "' THEN N'", Job_Priority_Level.GetName(GARRERIAMain, Job_Priority_Level.HIGHT),
                                "' WHEN F.PRIORITY = '", Job_Priority_Level.MEDIUM,
                                "' THEN N'", Job_Priority_Level.GetName(GARRERIAMain, Job_Priority_Level.MEDIUM),
                                "' WHEN F.PRIORITY = '", Job_Priority_Level.LOW,
                                "' THEN N'", Job_Priority_Level.GetName(GARRERIAMain, Job_Priority_Level.LOW),
                                "' END PRIORITY_NAME"
                              };
            return string.Concat(arrStr);
        }
        /// <summary>
        /// Passing an empty string selects the default list from GetFieldList. The alias F must be
        /// kept, because every WHERE clause and the CASE expressions refer to F.
        /// </summary>
        public string GetStringSql(string fieldList = "")
        {
            if (string.IsNullOrEmpty(fieldList))
            {
                fieldList = GetFieldList();
            }
            return "SELECT " + fieldList + " FROM " + Dm_Project.TABLE_NAME + " F WITH(NOLOCK)";
        }
        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but still creates the table with the full
            // column set, including the three computed name columns.
            string str = GetStringSql("") + " WHERE 1 = 2";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(str), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadDataByID(Object idvalue)
        {
            // The id is passed as a parameter named after IdField rather than written into the SQL
            // text.
            string str = GetStringSql("") + " WHERE F." + IdField + " = " + GARRERIAMain.BuildParameterName(IdField);
            // Existing rows are cleared first so rows from an earlier load do not remain next to
            // the new ones in the same table.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(objCommand, IdField, IdFieldType, idvalue);

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }


        public override void LoadDataByIDList(String lisIdKey)
        {
            // lisIdKey is one comma-separated string, for example "P1,P2", which the database
            // function fn_SplitString turns into rows matched with IN.
            string str = GetStringSql("") + " WHERE F." + IdField + " IN ( SELECT COLUMN_NAME From [dbo].[fn_SplitString] (@pListIDKey,',')) ";
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(objCommand, "pListIDKey", DbType.String, lisIdKey);

            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Builds the list query from the public filter fields. Each condition that uses a
        /// parameter is added under the same test that later adds that parameter to the command, so
        /// the SQL and the parameter list stay in step. Unlike the other loaders, it does not call
        /// LoadOtherDm.
        /// </summary>
        public override void LoadData()
        {
            string str = GetStringSql("") + " WHERE 1 = 1";
            DbCommand objCommand;
            string type_premission_approval_id_where = string.Empty;
            if (!string.IsNullOrEmpty(employee_id))
            {
                // Set when the current user's employee id is found in the group-manager table.
                // Such users get no employee restriction at all.
                bool him = false;
                if (DataSet.Tables.IndexOf(Sys_Group_Manager.CODE) < 0)
                {
                    DataSet.Tables.Add(Sys_Group_Manager.GetEmployeeBySystemVar(GARRERIAMain, Sys_Group_Manager.EMPLOYEE));
                }
                if (DataSet.Tables.Contains(Sys_Group_Manager.CODE))
                {
                    if (DataSet.Tables[Sys_Group_Manager.CODE].Rows.Find(GARRERIAMain.UserInfo.EmployeeId) != null)
                    {
                        him = true;
                    }
                }

                if (!him)
                {
                    if (DataSet.Tables.IndexOf(Dm_Type_Premission_Approval.TABLE_NAME) < 0)
                    {
                        string str1 = "TYPE_ID = '" + ShareBusiness.HR.Dm_Type_Premission_Approval.PROJECT + "'";
                        GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Type_Premission_Approval.TABLE_NAME, Dm_Type_Premission_Approval.ID_FIELD, Dm_Type_Premission_Approval.NAME_FIELD, str1);
                    }
                    string st = string.Empty;
                    if (DataSet.Tables[Dm_Type_Premission_Approval.TABLE_NAME].Rows.Count > 0)
                    {
                        // Collects the distinct ORGANIZATION_ID values of the approval rows that
                        // belong to employee_id and joins them with commas. An empty result leaves
                        // the extra detail-table condition out.
                        string[] type_premission_approval_id = DataSet.Tables[Dm_Type_Premission_Approval.TABLE_NAME].AsEnumerable().Where(x => x.Field<string>(ShareBusiness.HR.HR_ORGANIZATION_CONTROL.EMPLOYEE_ID) == employee_id).Select(x => x.Field<string>("ORGANIZATION_ID")).Distinct().ToArray();
                        type_premission_approval_id_where = string.Join(",", type_premission_approval_id);
                        if (!string.IsNullOrEmpty(type_premission_approval_id_where))
                        {
                            // Counts HR_PROJECT_DETAIL rows where this employee is listed under
                            // one of the collected approval ids. The condition holds when at least
                            // one such row exists.
                            st = @" AND (SELECT COUNT(*) 
                                                            FROM HR_PROJECT_DETAIL D WITH(NOLOCK)
                                                            WHERE F.PROJECT_ID = D.PROJECT_ID AND D.EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(ShareBusiness.HR.HR_ORGANIZATION_CONTROL.EMPLOYEE_ID) + @" AND D.TYPE_PREMISSION_APPROVAL_ID IN ( SELECT COLUMN_NAME From [dbo].[fn_SplitString] (@pListApprovalID,','))) > 0 ";
                        }
                    }
                    // A restricted user sees a project when they are its employee or requester,
                    // when its organization is in their list, or when the detail-table condition
                    // above holds. All of these are joined with OR inside one bracket.
                    str = str + " AND (F.EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName(ShareBusiness.HR.HR_ORGANIZATION_CONTROL.EMPLOYEE_ID)
                        + " OR F.EMPLOYEE_ID_REQUEST = " + GARRERIAMain.BuildParameterName(ShareBusiness.HR.HR_ORGANIZATION_CONTROL.EMPLOYEE_ID)
                        + " OR F.ORGANIZATION_ID IN (" + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID) + ")"
                        + st + ")";
                }
            }

            if (!string.IsNullOrEmpty(employee_id_request))
            {
                str = str + " AND F.EMPLOYEE_ID_REQUEST = " + GARRERIAMain.BuildParameterName(Dm_Project.EMPLOYEE_ID_REQUEST) + " ";
            }
            if (!string.IsNullOrEmpty(leader_id))
            {
                // The leader filter uses the parameter named by Dm_Project.EMPLOYEE_ID, and the
                // matching AddInParameter below uses that same name with leader_id's value.
                str = str + " AND F.LEADER_ID = " + GARRERIAMain.BuildParameterName(Dm_Project.EMPLOYEE_ID) + " ";
            }
            if (!IsShowAll)
            {

                string tt = string.Empty;
                if (!string.IsNullOrEmpty(job_tran_status_id))
                {
                    // The status id may be a comma-separated list, split in SQL by fn_SplitString.
                    // The fragment is kept in tt so it can be repeated inside tf.
                    tt = " AND F.JOB_TRAN_STATUS_ID IN ( SELECT COLUMN_NAME From [dbo].[fn_SplitString] (" + GARRERIAMain.BuildParameterName(Job_Tran_Status_Name.PROJECT_TRAN_STATUS_ID) + ",',') )";
                    str = str + tt;
                }
                string tf = string.Empty;
                if (End.Year != 1)
                {
                    // tf lets draft or pending projects that are due by End pass the date filter
                    // even when they lie outside the range. Due means the estimated or actual
                    // finish is on or before End, and the status filter in tt is applied to them
                    // too.
                    tf = " OR (F.PROJECT_STATUS_ID IN ('" + Project_Status.Draft + "','" + Project_Status.Pending + "')" + tt
                        + " AND (F.ESTIMATED_FINISH <= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_FINISH")
                        + " OR F.ACTUAL_FINISH <= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_FINISH") + "))";
                }
                // With both dates set, a project matches when its estimated or actual
                // start-to-finish span overlaps Start to End. For example, Start the 1st and End
                // the 31st match a project estimated to run from the 25th of the month before to
                // the 5th.
                if (Start.Year != 1 && End.Year != 1)
                {
                    str = str + " AND ((F.ESTIMATED_FINISH >= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_START")
                        + " AND F.ESTIMATED_START <= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_FINISH")
                        + ") OR (F.ACTUAL_FINISH >= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_START")
                        + " AND F.ACTUAL_START <= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_FINISH")
                        + ") " + tf + ")";
                }
                else if (Start.Year != 1)
                {
                    // With only Start set, the filter is estimated start on or after Start. tf is
                    // empty here because End is unset.
                    str = str + " AND (F.ESTIMATED_START >= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_START") + " " + tf + ")";
                }
                else if (End.Year != 1)
                {
                    // With only End set, the filter is estimated finish on or before End, or the
                    // overdue draft/pending case in tf.
                    str = str + " AND (F.ESTIMATED_FINISH <= " + GARRERIAMain.BuildParameterName("PROJECT_ESTIMATED_FINISH") + " " + tf + ")";
                }
            }
            str = str + " ORDER BY F.PROJECT_ID DESC";


            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);

            if (!string.IsNullOrEmpty(type_premission_approval_id_where))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "pListApprovalID", DbType.String, type_premission_approval_id_where);
            }
            if (!string.IsNullOrEmpty(job_tran_status_id))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, Job_Tran_Status_Name.PROJECT_TRAN_STATUS_ID, DbType.String, job_tran_status_id);
            }
            if (Start.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "PROJECT_ESTIMATED_START", DbType.DateTime, Start);
            }
            if (End.Year != 1)
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, "PROJECT_ESTIMATED_FINISH", DbType.DateTime, End);
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, ShareBusiness.HR.HR_ORGANIZATION_CONTROL.EMPLOYEE_ID, DbType.String, employee_id);
            }
            if (!string.IsNullOrEmpty(employee_id_request))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Project.EMPLOYEE_ID_REQUEST, DbType.String, employee_id_request);
            }
            if (!string.IsNullOrEmpty(leader_id))
            {
                GARRERIAMain.DbMain.AddInParameter(objCommand, Dm_Project.EMPLOYEE_ID, DbType.String, leader_id);
            }
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // All loaded rows are marked Unchanged, so a following UpdateData or
            // CheckBusinessRules treats them as existing data with nothing pending.
            DataTable.AcceptChanges();
        }
        public override DataRow AddNew()
        {

            DataRow r = base.AddNew();
            // New rows start as draft, which is one of the states CheckBusinessRules still allows
            // to be edited.
            r["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.DRAFT;
            return r;
        }
        /// <summary>
        /// Builds a project id from a key taken from Functions.GetPr_key for this table. The id is
        /// the last two digits of the current year, a slash, and the key padded to seven digits, so
        /// key 42 gives "YY/0000042". A key longer than seven digits is written in full.
        /// </summary>
        string MakeNewOrder(DbTransaction tran)
        {
            string ord;
            decimal orders = Functions.GetPr_key(TableName, GARRERIAMain, tran);
            ord = orders.ToString("0000000");
            String year = DateTime.Now.Year.ToString();
            return year.Substring(year.Length - 2) + "/" + ord;
        }
        public override void UpdateData()
        {
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    // Only added rows whose PROJECT_ID is the NEW_ID placeholder or blank get a
                    // generated id. Ids set by the caller, such as ERP ids in GetListProjectERP,
                    // are kept.
                    if (r[Dm_Project.PROJECT_ID].ToString() == Functions.NEW_ID || string.IsNullOrEmpty(r[Dm_Project.PROJECT_ID].ToString().Trim()))
                    {
                        r[Dm_Project.PROJECT_ID] = MakeNewOrder(null);
                    }
                }
            }
            base.UpdateData();
        }
        public override void UpdateData(DbTransaction tran)
        {
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Added)
                {
                    // Same numbering as the overload without a transaction, but the key is taken
                    // inside the given transaction so it is part of the same unit of work as the
                    // save.
                    if (r[Dm_Project.PROJECT_ID].ToString() == Functions.NEW_ID || string.IsNullOrEmpty(r[Dm_Project.PROJECT_ID].ToString().Trim()))
                    {
                        r[Dm_Project.PROJECT_ID] = MakeNewOrder(tran);
                    }
                }
            }
            base.UpdateData(tran);
        }

        //Business

        public override void CheckBusinessRules()
        {
            // Base rules run first. Then each modified row is checked against its original status:
            // if that status is not draft, not rejected and not empty, the first such row throws.
            // The message starts with PROJECT_CONFIRMED[ and the upper-cased status, and the title
            // built from the original id and name is stored in ex.Data. Added and deleted rows are
            // not checked here.
            base.CheckBusinessRules();
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Modified)
                {
                    if (r["job_tran_status_id", DataRowVersion.Original].ToString() != JobOfferManagement.Job_Tran_Status.DRAFT)
                    {
                        if (r["job_tran_status_id", DataRowVersion.Original].ToString() != JobOfferManagement.Job_Tran_Status.REJECTED)
                        {
                            if (r["job_tran_status_id", DataRowVersion.Original].ToString() != string.Empty)
                            {
                                Exception ex = new Exception("PROJECT_CONFIRMED[" + r["job_tran_status_id", DataRowVersion.Original].ToString().ToUpper());
                                ex.Data[Global.Params.EXCEPTION_TITLE_KEY] = r[Dm_Project.PROJECT_ID, DataRowVersion.Original].ToString() + "MESSAGE_TITLE_ERROR" + r[Dm_Project.PROJECT_NAME, DataRowVersion.Original].ToString();
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The education_id argument is used as a PROJECT_ID value. An empty string, or an id with
        /// no matching row, returns an empty string.
        /// </summary>
        public static string GetProject_Name(GARRERIAMain garreriaMain, string education_id)
        {
            if (education_id.Length > 0)
            {
                string str = "SELECT PROJECT_ID,PROJECT_NAME FROM " + Dm_Project.TABLE_NAME + " WITH(NOLOCK) WHERE PROJECT_ID = " + garreriaMain.BuildParameterName(Dm_Project.PROJECT_ID);
                DbCommand objCommand = garreriaMain.DbMain.GetSqlStringCommand(str);
                garreriaMain.DbMain.AddInParameter(objCommand, Dm_Project.PROJECT_ID, DbType.String, education_id);
                DataTable dt = garreriaMain.DbMain.LoadDataTable(objCommand, Dm_Project.TABLE_NAME);
                if (dt.Rows.Count > 0)
                {
                    return dt.Rows[0][Dm_Project.PROJECT_NAME].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Unpacks the detail table, mail table and delete string from args. Each is read in its
        /// own try block, so a short array or a wrong type leaves that value null or empty and the
        /// others are still read. The three values are then handed to the Rpt_Email_Dm_Project
        /// constructor.
        /// </summary>
        public override void SendMailSync(object[] args)
        {
            DataTable tblDetail = null;
            try
            {
                tblDetail = (DataTable)args[0];
            }
            catch (Exception) { }
            DataTable tblMail = null;
            try
            {
                tblMail = (DataTable)args[1];
            }
            catch (Exception) { }
            string tblDelete = string.Empty;
            try
            {
                tblDelete = (string)args[2];
            }
            catch (Exception) { }
            new Rpt_Email_Dm_Project(GARRERIAMain, tblDetail, tblMail, tblDelete);
        }
        /// <summary>
        /// Sends one mail per project row using the given template. When data has rows it is used
        /// as is; otherwise the project is loaded by Project_Id. When Functions.Check on the
        /// SendMail setting returns true, the method returns at once and nothing is sent.
        /// </summary>
        public void SendEmail(string TemplateId, string Project_Id, String Cc = "", DataTable data = null)
        {
            string toMail = string.Empty;
            string subject = string.Empty;
            string htmlBody = string.Empty;
            string error = string.Empty;
            string Value1 = string.Empty;
            Sys_SendMail mailSender = null;
            TemplateHtm mailTest = null;
            DataTable tbl = new DataTable();
            try
            {
                if (Functions.Check(GARRERIAMain.SystemVars["SendMail"]))
                {
                    return;
                }
                if (data != null && data.Rows.Count > 0)
                {
                    tbl = data;
                }
                else
                {
                    string str = GetStringSql("") + " WHERE F.PROJECT_ID = @pListIDKey";
                    DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    GARRERIAMain.DbMain.AddInParameter(objCommand, "pListIDKey", DbType.String, Project_Id);
                    tbl = GARRERIAMain.DbMain.LoadDataTable(objCommand, Dm_Project.TABLE_NAME);
                }
                if (tbl.Rows.Count > 0)
                {
                    // A single sender is created only when there are rows. Its recipients, subject
                    // and body are overwritten for each row before sending.
                    mailSender = new Sys_SendMail(GARRERIAMain, toMail, subject, htmlBody);
                }
                foreach (DataRow r in tbl.Rows)
                {
                    // A WORK_MAIL_LIST column in the supplied data takes priority. Otherwise the
                    // address list is looked up from the row's EMPLOYEE_ID.
                    if (r.Table.Columns.Contains(Work_Mail_List_Employee_Request.WORK_MAIL_LIST))
                    {
                        toMail = r[Work_Mail_List_Employee_Request.WORK_MAIL_LIST].ToString();
                    }
                    else
                    {
                        toMail = Hr_Employee_Info_View.GetWork_MailList(GARRERIAMain, r[Dm_Project.EMPLOYEE_ID].ToString());
                    }
                    if (IsMailEmployeeSub == 1)
                    {
                        string cc = Hr_Employee_Info_View.GetWork_MailList(GARRERIAMain, r[Dm_Project.EMPLOYEE_ID_REQUEST].ToString());
                        toMail = toMail + ";" + cc;
                        if (IsMailDirector == 1)
                        {
                            string cc1 = Hr_Employee_Info_View.GetWork_MailList(GARRERIAMain, r[Dm_Project.LEADER_ID].ToString());
                            toMail = toMail + ";" + cc1;
                        }
                    }

                    // Empty entries and repeated addresses are removed after the recipients are
                    // joined. For example, "a;;b;a" becomes "a;b".
                    string[] arr_mail = toMail.Split(new char[] { ';' });
                    toMail = string.Join(@";", arr_mail.Where(q => !string.IsNullOrEmpty(q)).Distinct());

                    Value1 = r[Dm_Project.PROJECT_NAME].ToString();
                    // The row is copied into a one-row clone of the table so that the template is
                    // bound to this project only.
                    DataTable TblByRow = tbl.Clone();
                    TblByRow.ImportRow(r);
                    mailTest = new Rpt_Email_Dm_Project(GARRERIAMain, TblByRow);
                    mailTest.GetHtml(string.Empty, TemplateId);
                    subject = mailTest.bindTitle(mailTest.mDataSet, mailTest.mtitle);
                    htmlBody = mailTest.bindSource(mailTest.mDataSet, mailTest.mContent);
                    if (!string.IsNullOrEmpty(toMail))
                    {
                        mailSender.list_to = toMail;
                        mailSender.list_cc = Cc;
                        mailSender.subject_mail = subject;
                        mailSender.htmlBody = htmlBody;
                        mailSender.Send_Mail(true);
                    }
                    else
                    {
                        // A row with no recipient is not sent. Its project name is added to error
                        // and logged, and the loop goes on with the next row.
                        error = error + Value1 + "\t";
                        GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, EvaluationFunction.SENDMAIL_ERROR, Dm_Project.TABLE_NAME, "Request_To:[" + toMail + "],Request_CC:[" + Cc + "],Value: [" + subject + "]");
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole loop, so later rows are not processed. The current
                // project name and the message are kept in error.
                error = error + Value1 + "\tMessage Error: " + ex.Message + "\t";
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, EvaluationFunction.SENDMAIL_ERROR, Dm_Project.TABLE_NAME, "Request_To:[" + toMail + "],Request_CC:[" + Cc + "],Value: [" + subject + "],Detail Error: " + ex.Message);
            }
            finally
            {
                // Throwing from finally gives the caller one exception listing every project that
                // failed, after all rows that could be reached have been handled.
                if (!string.IsNullOrEmpty(error))
                {
                    throw new Exception(error);
                }
            }
        }

        /// <summary>
        /// Sends chat messages for each job transaction of the project whose schedule row has an
        /// employee. The message text, file and phone numbers come from
        /// Job_Tran_Message.GetDetailZalo, built from a placeholder project row made by AddFakeRow
        /// together with the transaction row.
        /// </summary>
        public void SendZalo(string TemplateId, string Project_Id)
        {
            string toMail = string.Empty;
            string error = string.Empty;
            try
            {
                string cmd1 = @"SELECT TST.JOB_TRAN_ID,TST.JOB_TRAN_STATUS_ID,TST.PR_KEY,TST.CONFIRM_STATUS_ID,TST.OPERATION_ID,TST.USER_INPUT_ID,TST.ACTION_STATUS_ID,A.*,TSP.ACTION_STATUS_NAME FROM HR_JOB_TRAN TST LEFT OUTER JOIN PA_JOB_WORK_SCHEDULE A ON TST.PR_KEY=A.PID
LEFT OUTER JOIN DM_ACTION_STATUS TSP ON TST.ACTION_STATUS_ID=TSP.ACTION_STATUS_ID
WHERE TST.PROJECT_ID=@pListIDKey AND A.EMPLOYEE_ID IS NOT NULL";
                DbCommand objCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(cmd1);
                GARRERIAMain.DbMain.AddInParameter(objCommand1, "pListIDKey", DbType.String, Project_Id);
                DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(objCommand1, Dm_Project.TABLE_NAME);
                Hr_Zalo_Oa zaloOa = new Hr_Zalo_Oa(GARRERIAMain);
                foreach (DataRow r in tbl.Rows)
                {
                    ShareBusiness.Zalo.Zalo_Detail objMessages = JobOfferManagement.Job_Tran_Message.GetDetailZalo(GARRERIAMain, JobOfferManagement.Job_Transaction.AddFakeRow(GARRERIAMain, Dm_Project.TABLE_NAME), r, TemplateId, r["EMPLOYEE_ID"].ToString(), string.Empty, null, default(RalsaTia.ZaloActionEnum));
                    foreach (String sPhoneNumber in objMessages.PhoneNumber)
                    {
                        // A failed send to one phone number is logged and the loop continues with
                        // the remaining numbers and rows.
                        try
                        {
                            zaloOa.SendMsgZalo(sPhoneNumber, objMessages.Messages, objMessages.FilePath, null, RalsaTia.TransactionType.EMPLOYEE_MANAGE);
                        }
                        catch (Exception ex)
                        {
                            string str = ex.Message;
                            GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "ZALO_ERROR", Dm_Project.TABLE_NAME, str);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // toMail is never assigned in this method, so the error text holds only the
                // exception message. The finally block then throws it as a new Exception.
                error = error + toMail + "\tMessage Error: " + ex.Message + "\t";
                GARRERIA.HRMBusiness.JobOfferManagement.Error_Log.Logging(GARRERIAMain, "ZALO_ERROR", Dm_Project.TABLE_NAME, "Exception:[" + ex.Message);
            }
            finally
            {
                if (!string.IsNullOrEmpty(error))
                {
                    throw new Exception(error);
                }
            }
        }
		/// <summary>
		/// Reads the reminder day count from the system settings. A missing, non-numeric or
		/// non-positive value skips the work. Otherwise Rpt_Email_Dm_Project is constructed with
		/// the template id. Any exception is caught, and its message is returned instead of thrown;
		/// the empty string means success.
		/// </summary>
		public string RemindersService(string TemplateId = "MSG_DM_PROJECT_REMINDERS")
        {
            Exception ex = null;
            try
            {
                int DateReminders = 0;
                try
                {
                    DateReminders = Convert.ToInt32(GARRERIAMain.SystemVars[SystemVars.HRM_PROJECT_DATE_REMINDERS]);
                }
                catch (Exception) { }
                if (DateReminders > 0)
                {
                    new Rpt_Email_Dm_Project(GARRERIAMain, TemplateId, "", false, true, "");
                }
            }
            catch (GARRERIAException f)
            {
                ex = f;
            }
            catch (Exception ee)
            {
                ex = ee;
            }
            return ex == null ? string.Empty : ex.Message;
        }
        /// <summary>
        /// Imports active, non-deleted projects from the ERP_PROJECT table reached through
        /// DBFTSERP. LoadData runs first with whatever filter fields are set, and only the rows it
        /// loads are searched for a matching PROJECT_ID. Returns "FINISH_IMPORT_ERP" after saving,
        /// or the exception message if anything fails; nothing is saved when the failure happens
        /// before base.UpdateData.
        /// </summary>
        public string GetListProjectERP()
        {
            try
            {
                string str = @"SELECT t.project_id, t.project_name,t.status, t.[start_date],t.estimated_date, t.manager_employee_id from CRM_GARVITO.dbo.ERP_PROJECT t WHERE t.is_activated = '1' and t.is_deleted = '0' ORDER BY t.project_id DESC";
                DbCommand objCommand2 = GARRERIAMain.DBFTSERP.GetSqlStringCommand(str);
                DataTable fsc_contract = GARRERIAMain.DBFTSERP.LoadDataTable(objCommand2, "project_id");
                LoadData();
                foreach (DataRow dr in fsc_contract.Rows)
                {
                    var rows = DataTable.AsEnumerable()
                        .Where(r => r.Field<string>(Dm_Project.PROJECT_ID) == dr["project_id"].ToString());
                    if ( rows.Count()==0)
                    {
                        // An ERP project with no matching row is added as approved and pending,
                        // with type "P", the current user as employee, and start and finish dates
                        // parsed from the ERP values' string form.
                        DataRow r1 = AddNew();
                        r1["PROJECT_ID"] = dr["project_id"].ToString();
                        r1["PROJECT_NAME"] = dr["project_name"].ToString();
                        r1["ACTUAL_START"] = Convert.ToDateTime(dr["start_date"].ToString());
                        r1["ACTUAL_FINISH"] = Convert.ToDateTime(dr["estimated_date"].ToString());
                        r1["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.APPROVED;
                        r1["project_status_id"] = Project_Status.Pending;
                        r1["TYPE_ID"] = "P";
                        r1["comments"] = "";
                        r1["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                    else
                    {
                        DataRow r2 = rows.CopyToDataTable().Rows[0];
                        r2["PROJECT_NAME"] = dr["project_name"].ToString();
                        r2["ACTUAL_START"] = dr["start_date"].ToString();
                        r2["ACTUAL_FINISH"] = dr["estimated_date"].ToString();
                        r2["job_tran_status_id"] = JobOfferManagement.Job_Tran_Status.APPROVED;
                        r2["comments"] = "";
                        r2["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                }
                // base.UpdateData is called directly, so the numbering in this class's UpdateData
                // is skipped and the ERP project_id values are kept as PROJECT_ID.
                base.UpdateData();
                return "FINISH_IMPORT_ERP";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
       
        /// <summary>
        /// Returns true when employee_id is the row's employee, requester or leader. Otherwise it
        /// returns true only when an approval-permission row exists for the row's ORGANIZATION_ID
        /// and this employee.
        /// </summary>
        public bool isForwardPermission(DataRow row,string employee_id)
        {
            if (Functions.Check(employee_id, row[Dm_Project.EMPLOYEE_ID].ToString()) || Functions.Check(employee_id, row[Dm_Project.EMPLOYEE_ID_REQUEST].ToString())
                   || Functions.Check(employee_id, row[Dm_Project.LEADER_ID].ToString()))
            {
                return true;
            }
            if (DataSet.Tables.IndexOf(Dm_Type_Premission_Approval.TABLE_NAME) < 0)
            {
                string str1 = "TYPE_ID = '" + ShareBusiness.HR.Dm_Type_Premission_Approval.PROJECT + "'";
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, Dm_Type_Premission_Approval.TABLE_NAME, Dm_Type_Premission_Approval.ID_FIELD, Dm_Type_Premission_Approval.NAME_FIELD, str1);
            }
            // Single quotes in both values are doubled for the DataTable filter expression, so
            // "a'b" becomes "a''b". A null employee_id is matched as an empty string.
            if (DataSet.Tables[Dm_Type_Premission_Approval.TABLE_NAME].Select(string.Format("ORGANIZATION_ID = '{0}' AND EMPLOYEE_ID = '{1}'", row["ORGANIZATION_ID"].ToString().Replace("'", "''"), (employee_id ?? string.Empty).Replace("'", "''"))).Count() != 0)
            {
                return true;
            }
            return false;
        }
    }
}
