/*
 * Fills the dashboard's shared chartData DataSet from stored procedures with employee, leave-count
 * and work-off tables, and builds dataTable from a filtered view of the employee table. Each table
 * is loaded only when chartData does not already hold it, so repeat calls reuse cached rows and
 * only reapply the row filter. approvalStatus defaults to Approved and is used twice: as the
 * employee procedure's Status parameter and in the row filter. dataView is created only when the
 * employee table is first loaded, so later calls work on that same view. Any exception goes to the
 * exception manager and is not rethrown, which can leave some tables loaded and others absent.
 */
using DevExpress.XtraCharts;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.ReportBase;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.Systems
{
    public partial class FrmHrm_Dashboard : GARRERIAForm
    {
        private void LoadDashboardData()
        {
            // An empty or null status falls back to Approved, so both the procedure parameter and
            // the filter's Status comparison always get a value.
            if (string.IsNullOrEmpty(approvalStatus))
            {
                approvalStatus = Hr_Employee_Accept_Status.Approved;
            }

            try
            {
                string strSql = "";
                DbCommand dbCommand;
                // Acts as a cache: the procedure runs only if no table of this name exists, so
                // removing the table from chartData is what forces a reload.
                if (chartData.Tables.IndexOf("DashBoardEmployee") < 0)
                {
                    // load employees
                    strSql = "Att_GetListEmployee_Status";
                    dbCommand = mainSystem.DbMain.GetSqlStringCommand(strSql);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    DbParameter parameter1 = dbCommand.CreateParameter();
                    parameter1.ParameterName = "Status";
                    parameter1.DbType = DbType.Int32;
                    parameter1.Direction = ParameterDirection.Input;
                    parameter1.Value = approvalStatus;
                    int index = dbCommand.Parameters.Add(parameter1);

                    DbParameter parameter2 = dbCommand.CreateParameter();
                    parameter2.ParameterName = "ListOrganizationID";
                    parameter2.DbType = DbType.String;
                    parameter2.Direction = ParameterDirection.Input;
                    parameter2.Value = mainSystem.UserInfo.ListOrganizationID;
                    index = dbCommand.Parameters.Add(parameter2);

                    DbParameter parameter4 = dbCommand.CreateParameter();
                    parameter4.ParameterName = "ListOrganizationID_With_ChuaTinh";
                    parameter4.DbType = DbType.String;
                    parameter4.Direction = ParameterDirection.Input;
                    parameter4.Value = mainSystem.UserInfo.ListPrOrganizationID;
                    index = dbCommand.Parameters.Add(parameter4);

                    // The company code is the parent of the organization that
                    // GetEmployee_Organization returns for the current user, found through
                    // GetParentID_Type and trimmed.
                    string strCompanyCode = mainSystem.OrgManager.GetParentID_Type(Hr_Employee_Infor.GetEmployee_Organization(mainSystem.UserInfo.OrganizationID, mainSystem.UserInfo.UserID).Trim(), mainSystem.UserInfo.OrganizationID).Trim();
                    DbParameter parameter3 = dbCommand.CreateParameter();
                    parameter3.ParameterName = "CompanyCode";
                    parameter3.DbType = DbType.String;
                    parameter3.Direction = ParameterDirection.Input;
                    parameter3.Value = string.IsNullOrEmpty(strCompanyCode) ? string.Empty : strCompanyCode;
                    index = dbCommand.Parameters.Add(parameter3);

                    // Rows land in a table named DashBoardEmployee, and the view below wraps that
                    // table for the row filter applied later.
                    mainSystem.DbMain.LoadDataSet(dbCommand, chartData, "DashBoardEmployee");
                    this.dataView = new DataView(chartData.Tables["DashBoardEmployee"]);
                }

                // load employees
                if (chartData.Tables.IndexOf("CountEmployeeLeave") < 0)
                {
                    // Only leave rows with the OK leave status are requested; a null organization
                    // list is sent as an empty string.
                    strSql = "Att_Load_Employee_LeaveStatus";
                    dbCommand = mainSystem.DbMain.GetSqlStringCommand(strSql);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    DbParameter parameter1 = dbCommand.CreateParameter();
                    parameter1.ParameterName = "LeaveStatus";
                    parameter1.DbType = DbType.Int32;
                    parameter1.Direction = ParameterDirection.Input;
                    parameter1.Value = Hr_Employee_Leave_Status.OK;
                    int index = dbCommand.Parameters.Add(parameter1);

                    DbParameter parameter2 = dbCommand.CreateParameter();
                    parameter2.ParameterName = "ListOrganizationID_With_ChuaTinh";
                    parameter2.DbType = DbType.String;
                    parameter2.Direction = ParameterDirection.Input;
                    parameter2.Value = mainSystem.UserInfo.ListPrOrganizationID == null ? string.Empty : mainSystem.UserInfo.ListPrOrganizationID;
                    index = dbCommand.Parameters.Add(parameter2);

                    mainSystem.DbMain.LoadDataSet(dbCommand, chartData, "CountEmployeeLeave");
                }

                DateTime dDateTemp = currentDate;
                // The stored CurrentDate system variable is compared with the form's currentDate,
                // and Update_EmployeeNow runs only when they differ.
                dDateTemp = Convert.ToDateTime(mainSystem.SystemVars.GetSystemVar("CurrentDate"));
                if (dDateTemp.CompareTo(currentDate) != 0)
                {
                    Hr_Employee_Infor.Update_EmployeeNow(mainSystem, "");
                }

                string strFilter;
                strFilter = string.Empty;
                // Keeps rows whose ArisingDate equals the month token built from GetMonthStr,
                // whose PlanDate is neither null nor empty, whose Emp_OrganizationID is the user's
                // organization, and whose Status is null or equals approvalStatus.
                strFilter = string.Format("(ArisingDate = '#@MONTH-{0}@#' and PlanDate IS NOT NULL and PlanDate<>'' and Emp_OrganizationID = '{1}') and (Status IS NULL or Status = '{2}')", mainSystem.SystemVars.GetMonthStr(), mainSystem.UserInfo.OrganizationID, approvalStatus);

                // The extra organization condition applies only in multi-organization mode and
                // only when MyIndexOf finds the company type in the user's organization ID.
                if (mainSystem.IsMultiOrganization && mainSystem.UserInfo.OrganizationID.MyIndexOf(CompanyType.Company) >= 0)
                {
                    strFilter = strFilter += string.Format(" And Organizationid = '{0}' ", mainSystem.UserInfo.OrganizationID);
                }

                dataView.RowFilter = strFilter;
                // ToTable copies the filtered rows into a separate table, so dataTable holds a
                // snapshot that does not change when the filter is set again.
                dataTable = dataView.ToTable();

                if (chartData.Tables.IndexOf("DashBoard_NghiPhep") < 0)
                {
                    // The work-off window starts at currentDate and ends displayYear days later;
                    // with displayYear 7 and currentDate the 1st, DateEnd is the 8th.
                    strSql = "Att_GetListEmployee_WorkOff";
                    dbCommand = mainSystem.DbMain.GetSqlStringCommand(strSql);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    mainSystem.DbMain.AddInParameter(dbCommand, "DateStart", DbType.DateTime, currentDate);
                    mainSystem.DbMain.AddInParameter(dbCommand, "DateEnd", DbType.DateTime, currentDate.AddDays(displayYear));
                    mainSystem.DbMain.AddInParameter(dbCommand, "LeaveStatus", DbType.Int32, Hr_Default_Values.GetEmployee_Status_WorkOff(mainSystem));
                    mainSystem.DbMain.AddInParameter(dbCommand, "ListOrganizationID_With_ChuaTinh", DbType.String, mainSystem.UserInfo.ListPrOrganizationID == null ? string.Empty : mainSystem.UserInfo.ListPrOrganizationID);

                    mainSystem.DbMain.LoadDataSet(dbCommand, chartData, "DashBoard_NghiPhep");
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in the background and not rethrown, so callers get no signal
                // that loading failed.
                mainSystem.ExceptionManager.BackgroundProcessException(ex);
            }
        }
    }
}
