/*
 * Manages the detail rows of an overtime plan, each tying an employee, a date and hours to a job
 * transaction along with that transaction's workflow flags. The constructors read the current cost
 * center and block from system variables. Those two values scope every load query and are stamped
 * onto new rows. LoadData, LoadDataByID and LoadDataByFrkey fill the shared DataSet with checked
 * rows whose Job_Tran_Status equals VIEW. LoadOtherDm and RefreshDm add an employee
 * job/cost-center lookup table driven by the public Start_Date and Pr_Org_Id fields. AddNew and
 * SetManager fill new rows with workflow state for their job transaction, and CheckDetailOTData
 * stamps pay-period and manager data onto added rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global;
using GARRERIA.HRMBusiness.JobOfferManagement;
using GARRERIA.ShareBusiness;
using System;
using System.Data;
using System.Linq;
using static GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Every constructor binds the base ObjectBase to Hr_Plan_OverTime_New_V1_DetailTable._, so
    /// TableName, DataSet and DataTable below all refer to that table's data.
    /// </summary>
    public class Hr_Plan_OverTime_New_V1_Detail : ObjectBase
    {
        /// <summary>
        /// When true, AddNew also links the new row to Job_Tran_Id and pulls workflow state through
        /// SetManager. That happens only when both Job_Tran_Id and Employee_id are non-empty.
        /// </summary>
        public bool isAddNewTran;
        #region Variables        
        /// <summary>
        /// CostCenter and BlockID are the cost center and block scope, and each stays 0 when its
        /// system variable cannot be read or converted. Both are formatted into the WHERE clause of
        /// the load queries and written onto new rows. CheckDetailOTData does its work only when
        /// CostCenter equals Functions.DefaultIDInt.
        /// </summary>
        private int CostCenter = 0;
        private int BlockID = 0;
        /// <summary>
        /// Pr_Org_Id and Start_Date are the parameter values for the lookup queries in LoadOtherDm
        /// and RefreshDm. Set them before a load; otherwise those queries run with empty-string
        /// parameters.
        /// </summary>
        public string Pr_Org_Id = string.Empty;
        public string Start_Date = string.Empty;
        /// <summary>
        /// Job transaction that AddNew writes onto new rows when isAddNewTran is set.
        /// </summary>
        public string Job_Tran_Id = string.Empty;
        /// <summary>
        /// Backing field for Employee_id. When it is non-empty, AddNew copies it into Employee_ID
        /// on every new row.
        /// </summary>
        private string employee_id = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// Reads the scope values first and then loads data at once. LoadData runs before
        /// LoadFields, so the data query does not rely on FieldCollection.
        /// </summary>
        public Hr_Plan_OverTime_New_V1_Detail(GARRERIAMain ftsmain) : base(ftsmain, Hr_Plan_OverTime_New_V1_DetailTable._)
        {
            // Any exception from the lookup or the conversion is swallowed and leaves CostCenter
            // at 0, so the queries then filter on Cost_Center_ID = 0.
            try { CostCenter = Convert.ToInt32(GARRERIAMain.SystemVars[Costcenter_Main_Tree.Cost_Center_ID]); } catch (Exception) { }
            try { BlockID = Convert.ToInt32(GARRERIAMain.SystemVars[Hr_Organization_Tree.Org_Tree_ID]); } catch (Exception) { }
            this.LoadData();
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips the data load and sets up only the field list, so data can
        /// be loaded later through one of the Load methods.
        /// </summary>
        public Hr_Plan_OverTime_New_V1_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, Hr_Plan_OverTime_New_V1_DetailTable._)
        {
            try { CostCenter = Convert.ToInt32(GARRERIAMain.SystemVars[Costcenter_Main_Tree.Cost_Center_ID]); } catch (Exception) { }
            try { BlockID = Convert.ToInt32(GARRERIAMain.SystemVars[Hr_Organization_Tree.Org_Tree_ID]); } catch (Exception) { }
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Same as the two-argument form, but nodanhmuc is also passed to the base constructor.
        /// LoadOtherDm skips its lookup whenever the base's NoDanhmuc is true.
        /// </summary>
        public Hr_Plan_OverTime_New_V1_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, Hr_Plan_OverTime_New_V1_DetailTable._, nodanhmuc)
        {
            try { CostCenter = Convert.ToInt32(GARRERIAMain.SystemVars[Costcenter_Main_Tree.Cost_Center_ID]); } catch (Exception) { }
            try { BlockID = Convert.ToInt32(GARRERIAMain.SystemVars[Hr_Organization_Tree.Org_Tree_ID]); } catch (Exception) { }
            if (!isempty)
            {
                this.LoadData();
            }
            LoadFields();
        }
        #endregion
        #region Properties
        public string Employee_id { get { return this.employee_id; } set { this.employee_id = value; } }
        #endregion
        #region Override methods
        /// <summary>
        /// Registers the 34 columns the base class works with, each with its DbType. Create_Date is
        /// the only one registered with the last argument true. Joined columns the queries return,
        /// such as Employee_Code or Org_Name, are not in this list.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Pr_Key, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Total_Hours, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Create_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Status, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Over_Time_Date, System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Over_Time_Hours, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Abstract, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Pr_Org_Id, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Pr_Job_Id, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Over_Time_Group, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Reason_Description, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Taken_Hours, System.Data.DbType.Decimal, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Id, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Status, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Delete_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Approve_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.cb_is_checked, System.Data.DbType.Boolean, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Config_Employee_Name, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.UnApprove_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Status_Desc, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Edit_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Create_User, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Create_Date, System.Data.DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Last_Update, System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Assign_Flag, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Account_Manager, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Cost_Center_ID, System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Block_ID, System.Data.DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Plan_Personnel_ID, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Manager_ID, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Manager_Name, System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_ID, System.Data.DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_Name, System.Data.DbType.String, false));

            // A dot-delimited list of names handed to the base as excluded fields. When adding a
            // name, keep the leading dot and a single dot between names.
            this.ExcludedFieldList = ".Plan_OverTime_Date.Job_Tran_Status_Name.Status_Des.Employee_Code.Total_Hour_Take.Over_Time_Hour.Taken_Hour.Org_Name.Log_Tran_Id.Total_Sub.Taken_Sub";

        }

        /// <summary>
        /// Loads the working set: rows with cb_is_checked = 1 for the current cost center and block
        /// whose Job_Tran_Status equals Job_Tran_Status.VIEW, joined to employee, organization and
        /// cost-center names. Status_Desc comes back as an empty-string column, which SetManager
        /// can fill later.
        /// </summary>
        public override void LoadData()
        {
            string _cmd = @"SELECT t.Job_Tran_ID ,t.RowIndex ,t.Employee_ID ,e.Employee_Code ,e.Employee_Name ,t.Total_Hours ,
                        t.Taken_Hours ,t.Work_Day_ID ,t.Total_Hour_Take_Hours ,t.Over_Time_Date ,t.Over_Time_Hours ,t.Pr_Org_Id ,
                        t.Pr_Org_Name ,t.Over_Time_Group ,t.Cost_Center_ID ,t.Block_ID ,t.cb_is_checked ,t.No_Of_Day ,t.Pr_Job_Id ,
                        redj.Job_Code Pr_Job_Code ,redj.Job_Name Pr_Job_Name ,cc.Cost_Center_Code ,cc.Cost_Center_Name ,org.Org_Code Org_Code ,
                        org.Org_Name Org_Name ,t.Abstract ,t.Reason_Description ,t.Status , '' [Status_Desc],t.Assign_Flag ,t.Create_Flag ,t.Edit_Flag ,
                        t.Delete_Flag ,t.Approve_Flag ,t.UnApprove_Flag ,t.Cancel_Flag ,t.Create_Date ,t.Create_User ,t.Last_Update ,t.Last_User,t.Job_Tran_Status                         
                    FROM dbo.{2} t WITH ( NOLOCK )
                    LEFT JOIN dbo.Hr_Employee e WITH ( NOLOCK ) ON e.Employee_ID = t.Employee_ID
                    LEFT JOIN dbo.Hr_Organization_List redj WITH ( NOLOCK ) ON redj.Org_ID = t.Pr_Org_Id
                    LEFT JOIN dbo.Costcenter_Main_List cc WITH ( NOLOCK ) ON t.Cost_Center_ID = cc.Cost_Center_ID
								    LEFT JOIN dbo.Hr_Organization_Main org WITH ( NOLOCK ) ON org.Org_ID = t.Block_ID
                    where t.cb_is_checked = 1 and t.Cost_Center_ID = {0} and t.Block_ID = {1} and t.Job_Tran_Status = {3}";
            // The placeholders are {0} cost center, {1} block, {2} table name and {3} the VIEW
            // status. These values are formatted into the SQL text rather than bound as
            // parameters.
            var cmd = string.Format(_cmd, CostCenter, BlockID, TableName, Job_Tran_Status.VIEW);
            // Extra filters are appended with AND: the caller's Condittion when present, then
            // either the organization filter or the two tree conditions built from the user's
            // organization and user ID. Both branches add a scope filter, so rows are narrowed to
            // the user's scope whether or not Condittion is set.
            if (this.Condittion.Length > 0)
                if (IsOrganizationFilter) cmd = string.Concat(cmd, " AND ", this.Condittion, " AND ", this.GetOrganizationFilter());
                else cmd = string.Concat(new string[] { cmd, " AND ", this.Condittion, " AND ", GARRERIAMain.IdManager.FillTreeCondition(this.TableName, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.FillTreeCondition(this.TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID) });
            else
                if (IsOrganizationFilter) cmd = string.Concat(cmd, " AND ", this.GetOrganizationFilter());
                else cmd = string.Concat(cmd, " AND ", GARRERIAMain.IdManager.FillTreeCondition(this.TableName, GARRERIAMain.UserInfo.OrganizationID), " AND ", GARRERIAMain.OrgManager.FillTreeCondition(this.TableName, GARRERIAMain.UserInfo.OrganizationID, GARRERIAMain.UserInfo.UserID));
            // When IdField is set, it is appended here as a raw condition; LoadDataByID instead
            // uses it as a column name.
            if (this.IdField.Length > 0) cmd = cmd + " AND " + IdField;
            // LoadDataSet fills the table named TableName inside the shared DataSet. Clearing
            // first drops any rows left from an earlier load.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd), this.DataSet, this.TableName);
            // The lookup table is loaded after the main rows. LoadOtherDm adds it only when the
            // DataSet does not already hold it, while RefreshDm requeries it on every LoadData.
            LoadOtherDm();
            RefreshDm();
        }

        /// <summary>
        /// Runs a two-statement batch. The first selects detail rows for the current cost center
        /// and block with cb_is_checked 0 or 1. The second selects every row of TableNameOrig. The
        /// batch result is loaded under TableName.
        /// </summary>
        public override void LoadEmptyData()
        {
            string _cmd = @"SELECT *
                        FROM dbo.Hr_Plan_Over_Time_New_V1_Detail t WITH ( NOLOCK )
                        WHERE t.cb_is_checked IN (0,1) and t.Cost_Center_ID = {1} and t.Block_ID = {2} 
                    SELECT * FROM {3}";
            var cmd = string.Format(_cmd, this.TableNameOrig, CostCenter, BlockID, this.TableNameOrig);
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd), this.DataSet, this.TableName);
            // Unlike LoadData, this method and the ID and foreign-key loads reassign DataTable
            // from the DataSet after filling it.
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Loads one row by key, using the same joins and scope filters as LoadData plus
        /// t.{IdField} = parameter. The column name comes from IdField, and idvalue is bound as a
        /// typed parameter rather than formatted into the SQL text.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string _cmd = @"SELECT t.Job_Tran_ID ,t.RowIndex ,t.Employee_ID ,e.Employee_Code AS Employee_Code ,e.Employee_Name AS Employee_Name ,t.Total_Hours ,t.Taken_Hours ,t.Work_Day_ID ,t.Total_Hour_Take_Hours ,t.Over_Time_Date ,t.Over_Time_Hours ,t.Pr_Org_Id ,t.Pr_Org_Name ,t.Over_Time_Group ,t.Cost_Center_ID ,t.Block_ID ,t.cb_is_checked ,t.No_Of_Day ,t.Pr_Job_Id ,redj.Job_Code Pr_Job_Code ,redj.Job_Name Pr_Job_Name ,cc.Cost_Center_Code ,cc.Cost_Center_Name ,org.Org_Code Org_Code ,org.Org_Name Org_Name ,t.Abstract ,t.Reason_Description ,t.Status ,t.Assign_Flag ,t.Create_Flag ,t.Edit_Flag ,t.Delete_Flag ,t.Approve_Flag ,t.UnApprove_Flag ,t.Cancel_Flag ,t.Create_Date ,t.Create_User ,t.Last_Update ,t.Last_User                            
                    FROM dbo.{2} t WITH ( NOLOCK )
                    LEFT JOIN dbo.Hr_Employee e WITH ( NOLOCK ) ON e.Employee_ID = t.Employee_ID
                    LEFT JOIN dbo.Hr_Organization_List redj WITH ( NOLOCK ) ON redj.Org_ID = t.Pr_Org_Id
                    LEFT JOIN dbo.Costcenter_Main_List cc WITH ( NOLOCK ) ON t.Cost_Center_ID = cc.Cost_Center_ID
								    LEFT JOIN dbo.Hr_Organization_Main org WITH ( NOLOCK ) ON org.Org_ID = t.Block_ID
                    where t.cb_is_checked = 1 and t.Cost_Center_ID = {0} and t.Block_ID = {1} and t.Job_Tran_Status = {3} and t.{4} = {5} ";

            // For example, if IdField were Pr_Key, {4} would become Pr_Key and {5} the name
            // BuildParameterName returns for it. AddInParameter below then binds idvalue under
            // IdField with type IdFieldType.
            var cmd = string.Format(_cmd, CostCenter, BlockID, this.TableNameOrig, Job_Tran_Status.VIEW, IdField, GARRERIAMain.BuildParameterName(IdField));
            if (this.DataTable != null) this.DataTable.Clear();
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null) this.DataTable.Clear();
            string _cmd = @"SELECT t.Job_Tran_ID ,t.RowIndex ,t.Employee_ID ,e.Employee_Code AS Employee_Code ,e.Employee_Name AS Employee_Name ,t.Total_Hours ,t.Taken_Hours ,t.Work_Day_ID ,t.Total_Hour_Take_Hours ,t.Over_Time_Date ,t.Over_Time_Hours ,t.Pr_Org_Id ,t.Pr_Org_Name ,t.Over_Time_Group ,t.Cost_Center_ID ,t.Block_ID ,t.cb_is_checked ,t.No_Of_Day ,t.Pr_Job_Id ,redj.Org_Code Pr_Job_Code,redj.Org_Name  Pr_Job_Name ,cc.Cost_Center_Code ,cc.Cost_Center_Name ,org.Org_Code Org_Code ,org.Org_Name Org_Name ,t.Abstract ,t.Reason_Description ,t.Status ,t.Assign_Flag ,t.Create_Flag ,t.Edit_Flag ,t.Delete_Flag ,t.Approve_Flag ,t.UnApprove_Flag ,t.Cancel_Flag ,t.Create_Date ,t.Create_User ,t.Last_Update ,t.Last_User                                             
                    FROM dbo.{2} t WITH ( NOLOCK )
                    LEFT JOIN dbo.Hr_Employee e WITH ( NOLOCK ) ON e.Employee_ID = t.Employee_ID
                    LEFT JOIN dbo.Hr_Organization_List redj WITH ( NOLOCK ) ON redj.Org_ID = t.Pr_Org_Id
                    LEFT JOIN dbo.Costcenter_Main_List cc WITH ( NOLOCK ) ON t.Cost_Center_ID = cc.Cost_Center_ID
								    LEFT JOIN dbo.Hr_Organization_Main org WITH ( NOLOCK ) ON org.Org_ID = t.Block_ID
                    where t.cb_is_checked = 1 and t.Cost_Center_ID = {0} and t.Block_ID = {1}  and t.Job_Tran_Status = {3} ";
            var cmd = string.Format(_cmd, CostCenter, BlockID, this.TableNameOrig, Job_Tran_Status.VIEW);


            if (this.DataTable != null)
                if (this.DataTable.Columns.IndexOf(GlobalPrimaryKey.FrKey) >= 0)
                    cmd = string.Concat(cmd, " AND t.Job_Tran_ID = @fr_key");
            var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            // fr_key is passed through ToString, so a null fr_key throws here. The resulting
            // string is bound as a DbType.Guid parameter.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@fr_key", System.Data.DbType.Guid, fr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Loads the Org_ID lookup from the employee job/cost-center table at most once per
        /// DataSet. It is skipped when NoDanhmuc is true or the DataSet already holds a table with
        /// that name. Matching rows have Org_ID equal to Pr_Org_Id and Start_Date on or before the
        /// Start_Date field; both values are bound as parameters (date and string).
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
                if (this.DataSet.Tables.IndexOf(Hr_Employee_Job_Cost_CenterTable._) < 0)
                {
                    string cmd = "SELECT " + Hr_Employee_Job_Cost_CenterTable.Org_ID + " From " + Hr_Employee_Job_Cost_CenterTable._ + " WHERE Start_Date <= "
                        + GARRERIAMain.BuildParameterName(Hr_Employee_Job_Cost_CenterTable.Start_Date) + " AND Org_ID = "
                        + GARRERIAMain.BuildParameterName(Hr_Employee_Job_Cost_CenterTable.Org_ID) + " ";
                    var dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    this.GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Employee_Job_Cost_CenterTable.Start_Date, DbType.Date, Start_Date);
                    this.GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Employee_Job_Cost_CenterTable.Org_ID, DbType.String, Pr_Org_Id);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.DataSet, Hr_Employee_Job_Cost_CenterTable._);

                }
        }

        /// <summary>
        /// Requeries the lookup table on every call, with no check for an existing table. It
        /// returns Org_ID and Job_ID under the lookup table's own column names, for rows dated on
        /// or before Start_Date with the given Pr_Org_Id. Both fields are read at call time, so set
        /// them before LoadData.
        /// </summary>
        public override void RefreshDm()
        {
            string _cmd = "SELECT jt.Org_ID " + Hr_Employee_Job_Cost_CenterTable.Org_ID + ", jt.Job_ID " + Hr_Employee_Job_Cost_CenterTable.Job_ID + " " + "FROM dbo.Hr_Empolyee_Job_Cost_Center jt WITH ( NOLOCK ) WHERE Start_Date <= "
                + GARRERIAMain.BuildParameterName(Hr_Employee_Job_Cost_CenterTable.Start_Date) + " AND jt.Org_ID = "
                + GARRERIAMain.BuildParameterName(Hr_Employee_Job_Cost_CenterTable.Org_ID) + " AND jt.Cost_Center_ID = jt.cost_center_id";
            var dbcmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(_cmd);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Employee_Job_Cost_CenterTable.Start_Date, DbType.Date, Start_Date);
            this.GARRERIAMain.DbMain.AddInParameter(dbcmd, Hr_Employee_Job_Cost_CenterTable.Org_ID, DbType.String, Pr_Org_Id);
            this.GARRERIAMain.DbMain.LoadDataSet(dbcmd, this.DataSet, Hr_Employee_Job_Cost_CenterTable._);

        }

        /// <summary>
        /// Builds a new row from the base, then stamps this object's scope onto it: Employee_ID
        /// from Employee_id, plus Block_ID and Cost_Center_ID when those columns exist.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            DataRow row = base.AddNew();
            if (!string.IsNullOrEmpty(this.employee_id))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID] = this.employee_id;
            }
            // Each write is guarded by Contains, so a DataTable without the column is left as it
            // is instead of throwing.
            if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Block_ID))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Block_ID] = BlockID;
            }
            if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Cost_Center_ID))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Cost_Center_ID] = CostCenter;
            }
            // Linking to a transaction needs all three of isAddNewTran, Job_Tran_Id and
            // employee_id; otherwise the row keeps only the scope values set above. For example,
            // with isAddNewTran true and Job_Tran_Id set but employee_id empty, no link is made
            // and SetManager is not called.
            if (isAddNewTran) 
            {
                if (!string.IsNullOrEmpty(Job_Tran_Id))
                {

                    if (!string.IsNullOrEmpty(this.employee_id))
                    {
                        row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID] = this.employee_id;
                        row[Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Id] = this.Job_Tran_Id;
                        // SetManager sets cb_is_checked to 1 as its first step, so the row leaves
                        // this block with cb_is_checked equal to 1.
                        row[Hr_Plan_OverTime_New_V1_DetailTable.cb_is_checked] = 0;
                        SetManager(row);
                    }
                }
            }            
            // EndEdit commits the default and stamped values before the row is returned.
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Fills a row's workflow state. cb_is_checked is set to 1, and Job_Tran_Id and Employee_ID
        /// are overwritten only by non-empty arguments. Job_Tran_Status becomes status_id, or DRAFT
        /// when none is given. Example: SetManager(row) with no arguments keeps the row's
        /// transaction and employee and sets the status to DRAFT.
        /// </summary>
        public void SetManager(DataRow row, string job_tran_id = "", string employee_id = "", string status_id = "")
        {
            row[Hr_Plan_OverTime_New_V1_DetailTable.cb_is_checked] = 1;
            if (!string.IsNullOrEmpty(job_tran_id))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Id] = job_tran_id;
            }
            if (!string.IsNullOrEmpty(employee_id))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID] = employee_id;
            }
            row[Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Status] = DRAFT;
            if (!String.IsNullOrEmpty(status_id))
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Status] = status_id;
            }
            // GetManager reads the row after the optional overrides above, so passing job_tran_id
            // or employee_id changes which workflow entry is fetched. The code reads two tables
            // from the returned DataSet, Job_Tran_Employee_TableTable._ and
            // Hr_Job_Tran_Managers_Step, so both must be present.
            var DsManagers = Job_Tran_Config_Employee_Step.GetManager(this.GARRERIAMain, row[Hr_Plan_OverTime_New_V1_DetailTable.Job_Tran_Id].ToString(), row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID].ToString());
            // Only the first returned row is used. Its Employee_ID replaces the row's, and its
            // status text, status and action flags are copied over.
            if (DsManagers.Tables[Job_Tran_Employee_TableTable._].Rows.Count > 0)
            {
                DataRow Dr_Job_TranManagers = DsManagers.Tables[Job_Tran_Employee_TableTable._].Rows[0];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Employee_ID];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Status_Desc] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Status_Desc];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Status] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Status];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Assign_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Assign_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Create_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Create_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Edit_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Edit_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Delete_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Delete_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.Approve_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.Approve_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.UnApprove_Flag] = Dr_Job_TranManagers[Job_Tran_Employee_TableTable.UnApprove_Flag];
                row[Hr_Plan_OverTime_New_V1_DetailTable.cb_is_checked] = 1;
            }
            // Account_Manager becomes the distinct Config_Employee_Name values joined with
            // GlobalPrimaryKey.StringJoiner; for example, names A, B, A give A, the joiner, then
            // B. With no step rows it is set to an empty string rather than left unchanged.
            if (DsManagers.Tables["Hr_Job_Tran_Managers_Step"].Rows.Count > 0)
            {
                string employeeIds = string.Join(GlobalPrimaryKey.StringJoiner,
                           DsManagers.Tables["Hr_Job_Tran_Managers_Step"]
                           .AsEnumerable()
                           .Select(row1 => row1.Field<string>(Job_Tran_Config_Employee_StepTable.Config_Employee_Name))
                           .ToList()
                           .Distinct());

                row[Hr_Plan_OverTime_New_V1_DetailTable.Account_Manager] = employeeIds;
            }
            else
            {
                row[Hr_Plan_OverTime_New_V1_DetailTable.Account_Manager] = string.Empty;
            }

        }
        /// <summary>
        /// Stamps block, pay-period year and month, and manager data onto the Added rows of dt, or
        /// of DataTable when dt is null. Nothing happens unless CostCenter equals
        /// Functions.DefaultIDInt.
        /// </summary>
        public void CheckDetailOTData(System.Data.DataTable dt = null, bool isThrow = false)
        {
            if (CostCenter == Functions.DefaultIDInt)
            {
                // Defaults to 2 when the PayrulePeriodView system variable is missing or cannot be
                // converted. The value is passed unchanged to PeriodStart and PeriodEnd.
                int payrule_period_view = 2;
                try { payrule_period_view = Convert.ToInt32(this.GARRERIAMain.SystemVars[SystemVars.PayrulePeriodView]); } catch (Exception) { }
                if (dt == null) dt = this.DataTable;
                var insertedRows = dt.AsEnumerable().Where(r => r.RowState == System.Data.DataRowState.Added);

                string[] employee_ids = new string[0];

                // employee_ids holds the distinct Employee_ID strings of the added rows; with no
                // added rows it stays an empty array.
                if (insertedRows.Count() != 0)
                {
                    employee_ids = insertedRows.Select(c => Convert.ToString(c[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID])).Distinct().ToArray();
                }

                // Fetches manager rows for all added employees in one query by testing whether
                // each Employee_ID's text occurs anywhere inside the joined ID string. With no
                // added rows the parameter is an empty string, and CHARINDEX finds no match.
                string _sql = @"SELECT * FROM dbo.Hr_Employee_Of_Manager_List
                        WHERE CHARINDEX(CAST(Employee_ID AS NVARCHAR(50)), @Employee_IDs) > 0";
                var dbc = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                this.GARRERIAMain.DbMain.AddInParameter(dbc, "Employee_IDs", DbType.String, string.Join(GlobalPrimaryKey.StringJoiner, employee_ids));
                var _emps = this.GARRERIAMain.DbMain.LoadDataTable(dbc, Hr_Employee_Of_Manager_ListTable._);
                // The Added rows are enumerated again here; because Where is lazy, row states are
                // read at the time of this loop.
                var newRows = dt.AsEnumerable().Where(r => r.RowState == System.Data.DataRowState.Added);
                if (newRows.Any())
                {
                    foreach (DataRow row in newRows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Block_ID))
                            {
                                row[Hr_Plan_OverTime_New_V1_DetailTable.Block_ID] = BlockID;
                            }
                            // Over_Time_Date must convert to a DateTime; a DBNull or unparsable
                            // value throws and ends the loop.
                            DateTime day = Convert.ToDateTime(row[Hr_Plan_OverTime_New_V1_DetailTable.Over_Time_Date]);
                            // tu and den are the start and end of the pay period containing the
                            // overtime date. Year and Month come from den, so if a period ran from
                            // 26 January to 25 February, an overtime date of 30 January would get
                            // Month 2.
                            DateTime tu = Functions.PeriodStart(this.GARRERIAMain, day, payrule_period_view);
                            DateTime den = Functions.PeriodEnd(this.GARRERIAMain, day, payrule_period_view);

                            if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Year))
                            {
                                row[Hr_Plan_OverTime_New_V1_DetailTable.Year] = den.Year;
                            }
                            if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Month))
                            {
                                row[Hr_Plan_OverTime_New_V1_DetailTable.Month] = den.Month;
                            }
                            // kyluong is the period start formatted with
                            // GlobalPrimaryKey.Date_Format, and it is compared as text with
                            // Payment_Date in the filter below.
                            string kyluong = tu.ToString(GlobalPrimaryKey.Date_Format);

                            // Filters the fetched managers by employee and period start using
                            // DataTable.Select. When several rows match, only the first one's
                            // values are copied; when none match, the row's manager columns are
                            // left unchanged.
                            var _rows = _emps.Select(string.Format("Employee_ID = '{0}' AND Payment_Date = '{1}'", row[Hr_Plan_OverTime_New_V1_DetailTable.Employee_ID], kyluong));
                            if (_rows.Any())
                            {
                                if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Plan_Personnel_ID))
                                {
                                    row[Hr_Plan_OverTime_New_V1_DetailTable.Plan_Personnel_ID] = _rows[0][Hr_Plan_OverTime_New_V1_DetailTable.Plan_Personnel_ID];
                                }
                                if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Manager_ID))
                                {
                                    row[Hr_Plan_OverTime_New_V1_DetailTable.Manager_ID] = _rows[0][Hr_Plan_OverTime_New_V1_DetailTable.Manager_ID];
                                }
                                if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_ID))
                                {
                                    row[Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_ID] = _rows[0][Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_ID];
                                }
                                if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Manager_Name))
                                {
                                    row[Hr_Plan_OverTime_New_V1_DetailTable.Manager_Name] = _rows[0][Hr_Plan_OverTime_New_V1_DetailTable.Manager_Name];
                                }
                                if (row.Table.Columns.Contains(Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_Name))
                                {
                                    row[Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_Name] = _rows[0][Hr_Plan_OverTime_New_V1_DetailTable.Sub_Manager_Name];
                                }
                            }
                        }
                    }
                }
            }

        }
        #endregion
    }
}
