/*
 * Loads, filters and creates MBO evaluation records in the Evaluation_MBO table through the
 * ObjectBase data layer, and also works out which employees the signed-in user may evaluate.
 * Callers set the public filter fields (date range, key, type filters, workflow id, isManager)
 * before calling a loader, because each loader builds its SQL from those fields at call time.
 * LoadDataByStep and LoadData_All_ReportMBO both refill the shared DataSet table and then repoint
 * DataTable at it. ListEmpUnenvaluated writes a table named EVALUATION_MBO into the DataSet it is
 * given. LoadData_All_ReportMBO calls it first and then reads that table, so that order must be
 * kept. AddNew seeds new rows with workflow defaults taken from
 * Job_Tran_Config_Employee_Step.GetManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TempHtml;

namespace GARRERIA.HRMBusiness.EVALUATION.MBO
{
    /// <summary>
    /// Lớp quản lý  Đánh giá MBO
    /// Table: <see cref="Evaluation_MBO.TableNameConstant"/> 
    /// </summary>
    public partial class Evaluation_MBO : ObjectBase
    {
        /// <summary>
        /// Chooses the branch in LoadDataByStep: true selects records the user approves or
        /// supervises, false selects only the user's own records. ListEmpUnenvaluated does nothing
        /// while it is false.
        /// </summary>
        public bool isManager;

        /// <summary>
        /// Inclusive date range. LoadDataByStep compares it with the date part of Curr_Date, the
        /// report with Modified_Date, and ListEmpUnenvaluated with the employee's start, leave and
        /// official dates. Both ends default to the moment of construction.
        /// </summary>
        public DateTime Day_Start = DateTime.Now;
        public DateTime Day_End = DateTime.Now;
        /// <summary>
        /// When non-empty, LoadDataByStep filters by this key alone and skips the date, role and
        /// type filters.
        /// </summary>
        public string Pr_Key = string.Empty;
        public string Employee_Id = string.Empty;
        /// <summary>
        /// Optional filters for LoadDataByStep, where an empty string adds no condition.
        /// Job_Tran_Id is also written into new rows and selects the workflow rows in
        /// ListEmpUnenvaluated.
        /// </summary>
        public string Type_Data = string.Empty;
        public string Type_Form = string.Empty;
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// LoadData runs only when isempty is false. LoadFields runs in both cases and after any
        /// load. Nodanhmuc goes to the base class, and LoadOtherDm reads it back as NoDanhmuc to
        /// skip the lookup tables.
        /// </summary>
        public Evaluation_MBO(GARRERIAMain ftsmain, bool isempty , bool Nodanhmuc):base(ftsmain,TableNameConstant.TableName,Nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region ON OBJECT
        /// <summary>
        ///  Khai báo các field của bảng
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call. Each entry pairs a column of this table with the
            // DbType the data layer uses for it.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.PrKey, DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Type_Data, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Type_Form, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.IsActive, DbType.Decimal));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.View01, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.View02, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.View03, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.View04, DbType.Decimal));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Value, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Description, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Weight, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate01_Value, DbType.Decimal));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate01_Description, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate02_Value, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate02_Description, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate03_Value, DbType.Decimal));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate03_Description, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate04_Value, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Perspective_Rate04_Description, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Employee_Id, DbType.String));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Curr_Date, DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Curr_Step, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Create_By, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Create_Date, DbType.DateTime));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Modified_By, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Modified_Date, DbType.DateTime));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Job_Execution_Status, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Step_Bottom, DbType.Decimal));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Step_Top, DbType.Decimal));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Step_Bottom_Name, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Step_Top_Name, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Task_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Company_Id, DbType.String));
                                                               
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Org_Unit_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Branch_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Evaluation_Period_Id, DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableNameConstant.Ishidden, DbType.Decimal));
            // Only the key column name is placed in ExcludedFieldList.
            ExcludedFieldList = TableNameConstant.PrKey;

        }
        /// <summary>
        /// Load Các Ref table
        /// </summary>
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false. Each IndexOf check keeps a
            // repeated call from adding a second table of the same name, which DataSet.Tables.Add
            // would reject with an exception.
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf(Common_Declare.DM_EMPLOYEE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Common_Declare.DM_EMPLOYEE, Common_Declare.EMPLOYEE_ID, Common_Declare.EMPLOYEE_ID);
                if (DataSet.Tables.IndexOf(Common_Declare.DM_ORG_UNIT) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Common_Declare.DM_ORG_UNIT, Common_Declare.EMPLOYEE_ID, Common_Declare.ORG_UNIT_ID);
                if (DataSet.Tables.IndexOf(Common_Declare.DM_JOB_TITLE) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Common_Declare.DM_JOB_TITLE, Common_Declare.EMPLOYEE_ID, Common_Declare.JOB_TITLE_ID);
                if (DataSet.Tables.IndexOf(Common_Declare.DM_JOB) < 0)
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Common_Declare.DM_JOB, Common_Declare.EMPLOYEE_ID, Common_Declare.JOB_ID);
                // These two MBO lists are built in memory by GetDm_MBO and added directly, not
                // through the localized TableManager loader.
                if (DataSet.Tables.IndexOf(Common_Declare.DM_MBO_PERSPECTIVE_TYPE) < 0)
                    DataSet.Tables.Add(GetDm_MBO.GetTypeData_MBO(this.GARRERIAMain));
                if (DataSet.Tables.IndexOf(Common_Declare.DM_TYPE_FORM) < 0)
                    DataSet.Tables.Add(GetDm_MBO.GetTypeForm_MBO(this.GARRERIAMain));
            }
        }

        /// <summary>
        /// Load dữ liệu trống vào dataset
        /// </summary> 
        public override void LoadEmptyData()
        {
            // The always-false condition returns no rows but gives the table its full column
            // schema, so new rows can be added before any data is loaded.
            var strSql = @"Select * From [Evaluation_MBO] Where 1 = 0 ";
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Load dữ liệu theo quyền hạn nguời dùng vào dataset
        /// </summary> 
        public override void LoadData()
        {
           // Adds no behaviour of its own and defers entirely to ObjectBase.
           base.LoadData();
        }
        /// <summary>
        /// Clears and refills DataTable, so DataTable must already exist from the constructor or
        /// from LoadEmptyData. The query starts with WHERE 1 = 1 so that every later filter can
        /// simply be appended with AND.
        /// </summary>
        public void LoadDataByStep()
        {
            DataTable.Clear();
            string strSql = "SELECT O.* FROM Evaluation_MBO O WHERE 1 = 1" + QueryPrKey() + " ";
            // With a key set, only the QueryPrKey clause applies. Without one, the date and role
            // filters below are added.
            if (Pr_Key == string.Empty)
            {
                if (isManager)
                {
                    // Approver view: records in the date range that are not draft, withdrawn or
                    // rejected, where the user's id appears (by CHARINDEX substring match) in
                    // Step_Approver or Step_Executor_Group. A record also matches if a
                    // Job_Tran_Config_Employee row covers its current step, for example Curr_Step
                    // 2 with Step_Bottom 1 and Step_Top 3, or if an org-tree row grouped under the
                    // user is found in its path. The user's own records are excluded.
                    strSql = strSql
                        + " AND CONVERT(date,Curr_Date) >= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start)
                        + "'  AND CONVERT(date,Curr_Date) <= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_End)
                        + "'  AND Job_Execution_Status NOT IN ('" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT
                        + "' ,'" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW
                        + "' ,'" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.REJECT
                        + "')  AND (CHARINDEX(" + GARRERIAMain.BuildParameterName(TableNameConstant.Employee_Id)
                        + ", Step_Approver) <> 0 OR CHARINDEX(" + GARRERIAMain.BuildParameterName(ECTypeConstant.GroupId_Approval)
                        + ", Step_Executor_Group) <> 0 OR (SELECT COUNT(*) FROM Job_Tran_Config_Employee O1 WHERE O1.Job_Tran_ConfigId = O.Job_Tran_Id AND O1.Step_Bottom <= O.Curr_Step AND O1.Step_Top >= O.Curr_Step AND O1.Employee_Id = " + GARRERIAMain.BuildParameterName(ECTypeConstant.GroupId_Approval)
                        + ") > 0 OR (SELECT COUNT(*) FROM Dm_Org_Unit_Tree_Structure OO WHERE OO.Employee_Id_Group = " + GARRERIAMain.BuildParameterName(ECTypeConstant.GroupId_Approval)
                        + " AND CHARINDEX(OO.Employee_Id, Org_Unit_Tree_Path) > 0) > 0) AND O.Employee_Id <> " + GARRERIAMain.BuildParameterName(TableNameConstant.Employee_Id);
                }
                else
                {
                    // Employee view: only the user's own records in the date range, whatever their
                    // status.
                    strSql = strSql
                        + " AND CONVERT(date,Curr_Date) >= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_Start)
                        + "'  AND CONVERT(date,Curr_Date) <= '" + GARRERIA.Base.Utilities.Functions.ParseDate(Day_End)
                        + "'  AND O.Employee_Id = @Employee_Id";
                }
                // Each optional filter is appended only when its field is non-empty, and any
                // combination of them can be active.
                if (Type_Data != string.Empty)
                {
                    strSql = strSql + " AND O.Type_Data = @Type_Data";
                }
                if (Type_Form != string.Empty)
                {
                    strSql = strSql + " AND O.Type_Form = @Type_Form";
                }
                if (Job_Tran_Id != string.Empty)
                {
                    strSql = strSql + " AND O.Job_Tran_Id = @Job_Tran_Id";
                }
            }
            // All six parameters are bound whether or not the SQL text uses them.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, TableNameConstant.PrKey, DbType.String, Pr_Key);
            GARRERIAMain.DbMain.AddInParameter(cmd, TableNameConstant.Type_Data, DbType.String, Type_Data);
            GARRERIAMain.DbMain.AddInParameter(cmd, TableNameConstant.Type_Form, DbType.String, Type_Form);
            GARRERIAMain.DbMain.AddInParameter(cmd, TableNameConstant.Job_Tran_Id, DbType.String, Job_Tran_Id);
            // Both role parameters carry the signed-in user's EmployeeId, not the Employee_Id
            // field of this object.
            GARRERIAMain.DbMain.AddInParameter(cmd, TableNameConstant.Employee_Id, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            GARRERIAMain.DbMain.AddInParameter(cmd, ECTypeConstant.GroupId_Approval, DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            // Results go into the TableName table of the DataSet. DataTable is then pointed at it
            // again so callers see the refreshed table.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Returns a clause that uses the alias O, so it fits only queries that alias
        /// Evaluation_MBO as O, as LoadDataByStep does. An empty Pr_Key gives an empty string.
        /// </summary>
        public string QueryPrKey()
        {
            if (Pr_Key != string.Empty)
            {
                return " and O.PrKey = @PrKey ";
            }
            return string.Empty;
        }

        /// <summary>
        /// Starts from the base row and stamps the current workflow id, DRAFT status and the
        /// signed-in employee. It then asks GetManager for the top-step configuration of that
        /// employee. Each of the three returned tables is read only if present and non-empty, using
        /// its first row. Otherwise the base values stay.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row[TableNameConstant.Job_Tran_Id] = Job_Tran_Id;
            row[TableNameConstant.Job_Execution_Status] = Job_Tran_Status.DRAFT;
            row[TableNameConstant.Employee_Id] = GARRERIAMain.UserInfo.EmployeeId;
            DataSet ds = Job_Tran_Config_Employee_Step.GetManager(GARRERIAMain, Job_Tran_Id, GARRERIAMain.UserInfo.EmployeeId, "", null, Job_Tran_Step.Top);
            if (ds.Tables.IndexOf(Common_Declare.JOB_TRAN_DETAIL) >= 0)
            {
                if (ds.Tables[Common_Declare.JOB_TRAN_DETAIL].Rows.Count > 0)
                {
                    row[TableNameConstant.Step_Top] = ds.Tables[Common_Declare.JOB_TRAN_DETAIL].Rows[0][TableNameConstant.Step_Top];
                    row[TableNameConstant.Task_Id] = ds.Tables[Common_Declare.JOB_TRAN_DETAIL].Rows[0][TableNameConstant.Task_Id];
                    row[TableNameConstant.Evaluation_Period_Id] = ds.Tables[Common_Declare.JOB_TRAN_DETAIL].Rows[0][TableNameConstant.Evaluation_Period_Id];
                    // Ishidden is set to 0 only when a workflow detail row was found.
                    row[TableNameConstant.Ishidden] = 0;
                }
            }
            // lấy LevelStepName làm mặc định
            if (ds.Tables.IndexOf(Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP) >= 0)
            {
                if (ds.Tables[Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP].Rows.Count > 0)
                {
                    row[TableNameConstant.Step_Top_Name] = ds.Tables[Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP].Rows[0][TableNameConstant.LevelStepName];
                }
            }
            // The bottom step name comes from a separate result table, so a row can end up with
            // only one of the two step names filled in.
            if (ds.Tables.IndexOf(Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP_BOTTOM) >= 0)
            {
                if (ds.Tables[Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP_BOTTOM].Rows.Count > 0)
                {
                    row[TableNameConstant.Step_Bottom_Name] = ds.Tables[Common_Declare.JOB_TRAN_CONFIG_EMPLOYEE_STEP_BOTTOM].Rows[0][TableNameConstant.LevelStepName];
                }
            }
            return row;
        }
        /// <summary>
        /// Ghi đè kiểm tra tình tranng trương trước khi xóa hoặc thay dổi dữ liệu
        /// đối với các <see cref="Evaluation_MBO.TableNameConstant"/> được tạo ra từ các tình trạng .
        /// </summary> 
        public override void CheckBusinessRules()
        {
            // No rules are added beyond those of the base class.
            base.CheckBusinessRules();
        }
        /// <summary>
        /// Gửi mail theo bước duyệt của phiếu đánh giá MBO.
        /// </summary>
        /// <param name="RowTransfer">Dữ liệu hồ sơ chuyển.</param>
        /// <param name="Row">Dữ liệu phiếu đánh giá MBO.</param>
        /// <param name="TemplateId">Phương thức gửi mail.</param>
        public override void SendMailSync(DataRow RowTransfer, DataRow Row, string TemplateId)
        {
            // The email report is built for this record's PrKey. The workflow step helper then
            // sends it using the given template id.
            Rpt_Email_Evaluation_MBO TemplateIdRpt = new Rpt_Email_Evaluation_MBO(GARRERIAMain, Row[TableNameConstant.PrKey].ToString());
            Job_Tran_Config_Employee_Step.SendEmailStep(GARRERIAMain, RowTransfer, Row, TemplateIdRpt, TemplateId, null);
        }

        /// <summary>
        /// Builds, in ds, a table of employees the signed-in manager may evaluate under the current
        /// workflow. It runs only when isManager is true and ds has no EVALUATION_MBO table yet, so
        /// a second call on the same DataSet changes nothing.
        /// </summary>
        public void ListEmpUnenvaluated(DataSet ds)
        {
            if (isManager)
            {
                string stringQuery = string.Empty;
                DbCommand dbCommand = null;
                DataTable dtGetEmpUnevaluated = null;
                if (ds.Tables.IndexOf(Common_Declare.EVALUATION_MBO) < 0)
                {
                    // Job_Tran_Id is escaped and its separators rewritten so it can be appended as
                    // a quoted list to the workflow step query. The query is closed with
                    // BRACKET_CLOSE.
                    stringQuery = Query_EC.JOB_TRAN_CONFIG_EMPLOYEE_STEP_SELECT + EscapeSqlLiteral(Job_Tran_Id).Replace(Common_Declare.SEMICOLON_CHAR, Common_Declare.COMMA_SQUOTE) + Common_Declare.BRACKET_CLOSE;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
                    DataTable dtJob_Tran = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Common_Declare.DM_JOB_TITLE);
                    stringQuery = Query_SYS.Sys_Group_Emp_Src_Select;
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
                    // Source of candidate employees. Rows are picked from it below by org unit
                    // list, org path or job title.
                    dtGetEmpUnevaluated = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, Common_Declare.DM_EMPLOYEE);
                    // Clone copies only the schema. The composite key (Employee_Id, Job_Title_Id)
                    // lets Rows.Find block duplicates, so an employee is added once per job title
                    // but may appear under several titles.
                    DataTable dtGetEmpEvaluated = dtGetEmpUnevaluated.Clone();
                    dtGetEmpEvaluated.TableName = Common_Declare.EVALUATION_MBO;
                    dtGetEmpEvaluated.PrimaryKey = new DataColumn[] { dtGetEmpEvaluated.Columns[TableNameConstant.Employee_Id], dtGetEmpEvaluated.Columns[TableNameConstant.Job_Title_Id] };
                    // Keeps only workflow rows for the current Job_Tran_Id, groups them by PrKey,
                    // and processes only groups that have more than one row. Single-row groups
                    // contribute nothing.
                    dtJob_Tran.AsEnumerable().Where(checkRow).GroupBy(t => t.Field<Guid>(TableNameConstant.PrKey)).ToList().ForEach(p => 
                    {
                        if (p.Count() > 1)
                        {
                            DataTable dtJob_Tran_Detail = p.CopyToDataTable();
                            if (dtJob_Tran_Detail != null)
                            {
                                foreach (DataRow row in dtJob_Tran_Detail.Rows)
                                {
                                    DataRow rowJob_Tran_Detail = row;
                                    // Closed rows are always processed. Open rows are processed
                                    // only if some row of the same group passes checkRow_Emp.
                                    if (Convert.ToBoolean(rowJob_Tran_Detail[Common_Declare.ISCLOSED]))
                                    {
                                        if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Org_Unit_Id].ToString()))
                                        {
                                            // Org_Unit_Id holds a semicolon-separated list of
                                            // employee ids. A candidate matches when its id is in
                                            // that list and its EMPLOYEE_ID_GROUP equals the
                                            // signed-in user.
                                            EnumerableRowCollection<DataRow> enuerableRow2 = dtGetEmpUnevaluated.AsEnumerable().Where(t => t[Common_Declare.EMPLOYEE_ID_GROUP].ToString() == GARRERIAMain.UserInfo.EmployeeId.ToString()
                                                && rowJob_Tran_Detail[TableNameConstant.Org_Unit_Id].ToString().Split(';').ToList().IndexOf(t.Field<string>(TableNameConstant.Employee_Id)) > -1);
                                            if (enuerableRow2.Count() > 0)
                                            {
                                                DataTable dtjob_Org_top = enuerableRow2.CopyToDataTable();
                                                foreach (DataRow item in dtjob_Org_top.Rows)
                                                {
                                                    DataRow ItemRow = item;
                                                    if (dtGetEmpEvaluated.Rows.Find(new object[] { ItemRow[TableNameConstant.Employee_Id], rowJob_Tran_Detail[TableNameConstant.Job_Title_Id] }) == null)
                                                    {
                                                        // When View01 is not the signed-in user, that user
                                                        // must appear in the semicolon-separated watcher
                                                        // list or the candidate is skipped. For example,
                                                        // watchers "E1;E2" with user E2 lets the row
                                                        // through.
                                                        if (rowJob_Tran_Detail[TableNameConstant.View01].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                                                        {
                                                            if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER] == DBNull.Value)
                                                            {
                                                                continue;
                                                            }
                                                            if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER].ToString().Split(';').ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) < 0)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        // dtjob_Org_top is a copy made by CopyToDataTable,
                                                        // so setting Job_Title_Id here leaves the source
                                                        // employee table unchanged before ImportRow copies
                                                        // the row.
                                                        ItemRow[TableNameConstant.Job_Title_Id] = rowJob_Tran_Detail[TableNameConstant.Job_Title_Id];
                                                        dtGetEmpEvaluated.ImportRow(ItemRow);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // If both the org tree path and the job title are set,
                                            // the job title filter overwrites the path filter. The
                                            // user's own id is then excluded.
                                            string Filterlistjob = string.Empty;
                                            if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Org_Unit_Tree_Path].ToString()))
                                            {
                                                Filterlistjob = string.Format(Common_util.OrgPath, rowJob_Tran_Detail[TableNameConstant.Org_Unit_Tree_Path]);
                                            }
                                            if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Job_Title_Id].ToString()))
                                            {
                                                Filterlistjob = string.Format(Common_util.EmpPath, rowJob_Tran_Detail[TableNameConstant.Job_Title_Id]);
                                            }
                                            Filterlistjob = (Filterlistjob == string.Empty ? string.Empty : Filterlistjob + " AND ") + "Employee_Id <> '" + GARRERIAMain.UserInfo.EmployeeId + "'";
                                            // Select returns rows of dtGetEmpUnevaluated itself,
                                            // so the Job_Title_Id assignment below also writes
                                            // into the source table.
                                            DataRow[] foundRows = dtGetEmpUnevaluated.Select(Filterlistjob);
                                            for (int i = 0; i < foundRows.Length; i++)
                                            {
                                                DataRow ItemRow = foundRows[i];
                                                if (dtGetEmpEvaluated.Rows.Find(new object[] { ItemRow[TableNameConstant.Employee_Id], rowJob_Tran_Detail[TableNameConstant.Job_Title_Id] }) == null)
                                                {
                                                    if (rowJob_Tran_Detail[TableNameConstant.View01].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                                                    {
                                                        if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER] == DBNull.Value)
                                                        {
                                                            continue;
                                                        }
                                                        if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER].ToString().Split(';').ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) < 0)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    ItemRow[TableNameConstant.Job_Title_Id] = rowJob_Tran_Detail[TableNameConstant.Job_Title_Id];
                                                    dtGetEmpEvaluated.ImportRow(ItemRow);
                                                }
                                            }
                                        }
                                    }
                                    else if (dtJob_Tran_Detail.AsEnumerable().Where(checkRow_Emp).Count() > 0)
                                    {
                                        if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Org_Unit_Id].ToString()))
                                        {
                                            // Unlike the closed-row branch, org unit matching here
                                            // does not require EMPLOYEE_ID_GROUP to be the
                                            // signed-in user.
                                            EnumerableRowCollection<DataRow> enuerableRow3 = dtGetEmpUnevaluated.AsEnumerable().Where(t => rowJob_Tran_Detail[TableNameConstant.Org_Unit_Id].ToString().Split(';').ToList().IndexOf(t.Field<string>(TableNameConstant.Employee_Id)) > -1);
                                            if (enuerableRow3.Count() > 0)
                                            {
                                                DataTable dtjob_Org_top = enuerableRow3.CopyToDataTable();
                                                foreach (DataRow item in dtjob_Org_top.Rows)
                                                {
                                                    DataRow ItemRow = item;
                                                    if (dtGetEmpEvaluated.Rows.Find(new object[] { ItemRow[TableNameConstant.Employee_Id], rowJob_Tran_Detail[TableNameConstant.Job_Title_Id] }) == null)
                                                    {
                                                        if (rowJob_Tran_Detail[TableNameConstant.View01].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                                                        {
                                                            if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER] == DBNull.Value)
                                                            {
                                                                continue;
                                                            }
                                                            if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER].ToString().Split(';').ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) < 0)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        ItemRow[TableNameConstant.Job_Title_Id] = rowJob_Tran_Detail[TableNameConstant.Job_Title_Id];
                                                        dtGetEmpEvaluated.ImportRow(ItemRow);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Same filter as the closed branch, but without
                                            // excluding the signed-in user's own id.
                                            string Filterlistjob = string.Empty;
                                            if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Org_Unit_Tree_Path].ToString()))
                                            {
                                                Filterlistjob = string.Format(Common_util.OrgPath, rowJob_Tran_Detail[TableNameConstant.Org_Unit_Tree_Path]);
                                            }
                                            if (!string.IsNullOrEmpty(rowJob_Tran_Detail[TableNameConstant.Job_Title_Id].ToString()))
                                            {
                                                Filterlistjob = string.Format(Common_util.EmpPath, rowJob_Tran_Detail[TableNameConstant.Job_Title_Id]);
                                            }
                                            DataRow[] foundRows = dtGetEmpUnevaluated.Select(Filterlistjob);
                                            for (int i = 0; i < foundRows.Length; i++)
                                            {
                                                DataRow ItemRow = foundRows[i];
                                                if (dtGetEmpEvaluated.Rows.Find(new object[] { ItemRow[TableNameConstant.Employee_Id], rowJob_Tran_Detail[TableNameConstant.Job_Title_Id] }) == null)
                                                {
                                                    if (rowJob_Tran_Detail[TableNameConstant.View01].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                                                    {
                                                        if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER] == DBNull.Value)
                                                        {
                                                            continue;
                                                        }
                                                        if (rowJob_Tran_Detail[Common_Declare.DM_EMPLOYEE_WATCHER].ToString().Split(';').ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) < 0)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    ItemRow[TableNameConstant.Job_Title_Id] = rowJob_Tran_Detail[TableNameConstant.Job_Title_Id];
                                                    dtGetEmpEvaluated.ImportRow(ItemRow);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    });

                    // Distinct ids of every collected employee, joined for the active-employee
                    // query that follows.
                    string listEmployee = string.Join(Common_Declare.SEMICOLON_CHAR, dtGetEmpEvaluated.AsEnumerable().Select(t => t[TableNameConstant.Employee_Id]).Distinct());

                    // If the system variable is missing or not a number, this stays 0 and the
                    // start-month cutoff is not applied.
                    int postionshow = 0;
                    try
                    {
                        postionshow = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(Common_Declare.SYS_SHOW_JOB_TITLE)); 
                    }
                    catch { }

                    // Keeps employees who had not left before Day_Start, started and became
                    // official by Day_End, have status DLV, and are in the collected list.
                    stringQuery = "SELECT * FROM Dm_Employee WHERE (Leave_Date IS NULL OR CONVERT(date,Leave_Date) >= '" + Day_Start.ToString(Common_Declare.DATE_FORMAT_SHORT)
                        + "') AND CONVERT(date,Start_Date) <= '" + Day_End.ToString(Common_Declare.DATE_FORMAT_SHORT)
                        + "' AND (Official_Date IS NULL OR CONVERT(date,Official_Date) <= '" + Day_End.ToString(Common_Declare.DATE_FORMAT_SHORT)
                        + "') AND Employee_Status IN ('" + GARRERIA.HRMBusiness.HR.Dm_Employee_Status.DLV
                        + "') AND Employee_Id IN ('" + EscapeSqlLiteral(listEmployee).Replace(Common_Declare.SEMICOLON_CHAR, Common_Declare.COMMA_SQUOTE)
                        + Common_Declare.BRACKET_CLOSE;

                    // A positive setting additionally requires a start date before DayStartOfMonth
                    // for that value and Day_End's year.
                    if (postionshow > 0)
                    {
                        stringQuery = stringQuery + " AND CONVERT(date,Start_Date) < '" + GARRERIA.Base.Utilities.Functions.DayStartOfMonth(postionshow, Day_End.Year).ToString(Common_Declare.DATE_FORMAT_SHORT) + "'";
                    }

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
                    DataTable dtEmployeeActive = GARRERIAMain.DbMain.LoadDataTable(dbCommand, Common_Declare.DM_EMPLOYEE);
                    listEmployee = string.Join(Common_Declare.SEMICOLON_CHAR, dtEmployeeActive.AsEnumerable().Select(t => t[TableNameConstant.Employee_Id]).Distinct());
                    // Drops collected rows whose employee failed the active check. ToTable keeps
                    // the EVALUATION_MBO name set on the clone, which lets LoadData_All_ReportMBO
                    // find the table by name.
                    DataView dvEvaluated = new DataView(dtGetEmpEvaluated);
                    dvEvaluated.RowFilter = "Employee_Id IN ('" + listEmployee.Replace(Common_Declare.SEMICOLON_CHAR, Common_Declare.COMMA_SQUOTE) + Common_Declare.BRACKET_CLOSE;
                    ds.Tables.Add(dvEvaluated.ToTable());
                }
            }
        }

        /// <summary>
        /// Loads MBO records whose Modified_Date falls in the range. Super users get an
        /// unrestricted employee filter. Other users are limited to themselves plus the employees
        /// ListEmpUnenvaluated returns.
        /// </summary>
        public void LoadData_All_ReportMBO()
        {
            string strGroupId = string.Empty;
            bool isSuperUsers = false;
            try
            {
                strGroupId = GARRERIAMain.SystemVars.GetSystemVar(Common_Declare.SYS_GROUP_COMPENSATION_POLICY_MANAGEMENT).ToString();
            }
            catch
            {
            }
            // A non-null, non-DBNull scalar from this check marks the user as a member of the
            // management group.
            string stringQuery = Query_HR.Hr_Check_User_Group; // Kiểm tra người dùng có trong nhóm quản lý hay không
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            object scalar = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            // && binds tighter than ||, so user group "0" counts as a super user whatever the
            // scalar is.
            if (scalar != null && scalar != (object)DBNull.Value || GARRERIAMain.UserInfo.UserGroupID == "0")
            {
                isSuperUsers = true;
            }

            // Forced true so that ListEmpUnenvaluated runs. The field stays true afterwards, which
            // also affects later LoadDataByStep calls.
            isManager = true;
            if (!isSuperUsers)
            {
                // Must run before the non-super query below, because that query reads the
                // EVALUATION_MBO table this call creates.
                this.ListEmpUnenvaluated(DataSet); // Hàm xử lý lấy danh sách nhân sự chưa đánh giá
            }
            // The range is compared on the date part of Modified_Date, inclusive at both ends.
            string query1 = Common_util.AppendText(@"SELECT * FROM Evaluation_MBO WHERE (CONVERT(date,Modified_Date) >= '", Common_util.ParseDate(Day_Start), Common_util.AppendText("' AND CONVERT(date,Modified_Date) <= '", Common_util.ParseDate(Day_End), Common_Declare.SINGLE_QUOTE_STR));
            string query2 = string.Empty;
            if (isSuperUsers)
            {
                query2 = Common_Declare.AND_EMPLOYEE_ID_IN_;
            }
            else
            {
                // The employee filter lists the user's own escaped id, a union by job title, and
                // every escaped id from the EVALUATION_MBO table. If that table was already in the
                // DataSet, its existing rows are used.
                query2 = Common_util.AppendText(Common_Declare.AND_EMPLOYEE_ID_IN_SELECT_BRACKET, EscapeSqlLiteral(GARRERIAMain.UserInfo.EmployeeId),
                        Common_Declare.SELECT_EMPLOYEE_BY_LISTJOBTITLE_UNION,
                        string.Join(Common_Declare.SINGLE_QUOTE_COMMACHAR + Common_Declare.SINGLE_QUOTE_STR, DataSet.Tables[Common_Declare.EVALUATION_MBO].AsEnumerable().Select(t => EscapeSqlLiteral(t[TableNameConstant.Employee_Id].ToString()))),
                        Common_Declare.BRACKET_CLOSE);  // Lấy cả nhân sự trực tiếp và người được uỷ quyền
            }
            stringQuery = Common_util.AppendText(query1, query2); // Truy vấn theo nghiệp vụ

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(stringQuery);
            // The range is also bound as Date parameters under the STRSTART_DATE and STRSTOP_DATE
            // names.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Common_Declare.STRSTART_DATE, DbType.Date, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Common_Declare.STRSTOP_DATE, DbType.Date, Day_End);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Lọc các dòng thuộc quy trình <see cref="Job_Tran_Id"/> hiện tại
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool checkRow(DataRow dr)
        {
            // Compares as strings, so a DBNull column becomes "" and matches only an empty
            // Job_Tran_Id.
            return dr[TableNameConstant.Job_Tran_Id].ToString() == Job_Tran_Id.ToString();
        }

        /// <summary>
        /// Nhân đôi dấu nháy đơn để giá trị nằm trọn trong chuỗi SQL
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlLiteral(string value)
        {
            // A null value gives an empty string. Each single quote is doubled, so a'b becomes
            // a''b and stays inside a quoted SQL literal.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Kiểm tra dòng chưa đóng mà người dùng hiện tại được phép xem
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool checkRow_Emp(DataRow dr)
        {
            // Closed rows always return false. An open row returns true when View01 is the
            // signed-in user, or when that user's id is in the semicolon-separated watcher list. A
            // DBNull watcher list returns false.
            if (!Convert.ToBoolean(dr[Common_Declare.ISCLOSED]))
            {
                if (dr[TableNameConstant.View01].ToString() != GARRERIAMain.UserInfo.EmployeeId)
                {
                    if (dr[Common_Declare.DM_EMPLOYEE_WATCHER] != DBNull.Value)
                    {
                        string stringLevelId = dr[Common_Declare.DM_EMPLOYEE_WATCHER].ToString();
                        char[] arrWatchers = Common_Declare.SEMICOLON_CHAR.ToCharArray();
                        return stringLevelId.Split(arrWatchers).ToList().IndexOf(GARRERIAMain.UserInfo.EmployeeId) > -1;
                    }
                    return false;
                }
                return true;
            }
            return false;
        }

        #endregion // Ghi đè phương thức.
    }
}
