/*
 * Loads leave records for the Hr_Employee_Leave_About_Web object into its DataSet. The SQL starts
 * from a named template, and filters are then added from the object's properties: date range,
 * status, employee, organisation and key list. In manage mode, the current user's step permission
 * decides which employees are visible, and the permission table is also stored in the DataSet. All
 * parameters are bound, and the result is loaded into the table named by TableName, which
 * DataTable then points to.
 */
using System;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Leave_About_Web : ObjectBase
    {
        public void LoadDataAbout()
        {
            string frkeyNEXT = string.Empty;
            // Manage mode asks the step configuration which employees the current user may act on
            // for Job_Tran_Id. It gets back their keys and a permission table.
            if (IsManage)
            {
                JobOfferManagement.Job_Tran_Config_Employee_Step.Step_Permission r = JobOfferManagement.Job_Tran_Config_Employee_Step.getStep_Permission(GARRERIAMain, GARRERIAMain.UserInfo.EmployeeId, Job_Tran_Id, "Hr_Employee_Leave_About_Web");
                frkeyNEXT = r.list_frkey_step;
                // The permission table is added only when the DataSet has no table of that name
                // yet, so repeated loads do not add it twice.
                if (DataSet.Tables.IndexOf("Hr_Employee_Leave_About_Web") < 0)
                {
                    DataSet.Tables.Add(r.step_Permission);
                }
            }
            string query = TBStringUtils.PolulateSQl("Hr_Employee_Leave_About_Web_Load", string.Empty, "Hr_Employee_Leave_About_Web");
            // The date filter applies only when both Start and End have a year other than the
            // minimum date's year. If only one is set, no date condition is added.
            if (Start.Year != Functions.DATETIMEMINVALUE.Year)
            {
                if(End.Year != Functions.DATETIMEMINVALUE.Year)
                {
                    query = TBStringUtils.PolulateWhereString(query, "#USERSTATEMENT#", "Hr_Leave_Date", 4, new object[4] { Functions.ParseDate(Start), "DIR", Functions.ParseDate(End), "#TABLE" }); 
                }
            }
            if (!string.IsNullOrEmpty(Status))
            {
                query = TBStringUtils.PolulateAnStatement(query, "Hr_Leave_Status = @Status");
            }
            if (IsManage)
            {
                // In manage mode, a status condition is built from WITHDRAW and DRAFT, each paired
                // with NOT.
                query = TBStringUtils.PolulateWhereString(query, "#USERSTATEMENT#", "Hr_Leave_Status", 5, new object[5] { JobOfferManagement.Job_Tran_Status.WITHDRAW, "NOT", JobOfferManagement.Job_Tran_Status.DRAFT, "NOT", "#TABLE" });
                if (!string.IsNullOrEmpty(frkeyNEXT))
                {
                    query = TBStringUtils.PolulateAnStatement(query, "Tbl.Frkey_employee", Functions.PopulateString(frkeyNEXT));
                }
                else
                {
                    // An empty permitted-employee list adds an always-false condition, so the
                    // manager sees no rows.
                    query = TBStringUtils.PolulateAnStatement(query, "1 = 0");
                }
            }
            else if (!string.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                query = TBStringUtils.PolulateAnStatement(query, "Frkey_Employee = @Emp");
            }
            if (!string.IsNullOrEmpty(Pr_Org_Id))
            {
                query = TBStringUtils.PolulateAnStatement(query, "Pr_Org_Id = @Org");
            }
            if (!string.IsNullOrEmpty(PrkeyList))
            {
                query = TBStringUtils.PolulateAnStatement(query, "Tbl.Frkey_Employee", Functions.PopulateString(PrkeyList));
            }
            query = TBStringUtils.PolulateOrderString(query, "Tbl.Frkey", 1);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Clearing first keeps rows from an earlier load from remaining alongside the new
            // ones.
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            // All five parameters are bound even when their condition was not added to the query.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@StartDate", DbType.Date, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@EndDate", DbType.Date, End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Emp", DbType.String, c17bf8dceebb46002f8bc93ad70dc5fb0);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@Org", DbType.String, Pr_Org_Id);            
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
