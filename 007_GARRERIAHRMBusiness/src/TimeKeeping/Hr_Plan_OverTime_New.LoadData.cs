/*
 * Loads overtime plan rows into the object's DataSet table by building SQL on top of GetSqlSelect
 * and binding matching parameters. LoadData picks its filters by mode: non-web, web registration,
 * or the general web path. Its parameter block repeats the same conditions so that each
 * placeholder in the text gets a value. LoadDataByStep first makes sure the checker, approver and
 * organization lookup tables are in the DataSet, then keeps rows whose checker or approver comes
 * from the reverse organization lookup. Both methods clear DataTable, refill it and point it at
 * the table named TableName.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness.Common;

using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Plan_OverTime_New : ObjectBase
    {
        public override void LoadData()
        {
            DbCommand objCmd;
            // The constant "where 1=1" lets every later filter start with AND, whether or not any
            // filter applies.
            String sSql = " " + GetSqlSelect("") + " where 1=1";


            // A caller condition written against r.Day_Start is rewritten for this query, so
            // "r.Day_Start >= X" becomes "a.Plan_Date >= X".
            if (Condittion.Length > 0)
                sSql = sSql.Plus(" AND " + Condittion.Replace("r.Day_Start", "a.Plan_Date"));


            if (!GARRERIAMain.IsWeb)
            {
                // Outside the web both date bounds are always in the text. Each bound is skipped
                // in SQL when its parameter is NULL, which is how an unset end date, bound as
                // DBNull below, leaves the upper bound open.
                object[] args = new object[4];
                args[0] = sSql;
                args[1] = " AND (a.Plan_Date>=@Day_Start OR @Day_Start IS NULL)";
                args[2] = " AND (a.Plan_Date<=@Day_End OR @Day_End IS NULL)";
                args[3] = " ";
                sSql = string.Concat(args);

                if (GARRERIAMain.UserInfo.ListPrOrganizationID != String.Empty)
                {
                    sSql = sSql + " AND [Org_Id] IN " + Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
            }
            else if (is_Register)
            {
                // Year 1 is the year of default(DateTime), so an unset start date adds no date
                // filter here.
                if (mDay_Start.Year != 1)
                {
                    object[] args = new object[4];
                    args[0] = sSql;
                    args[1] = " AND (a.Plan_Date>=@Day_Start OR @Day_Start IS NULL)";
                    args[2] = " AND (a.Plan_Date<=@Day_End OR @Day_End IS NULL)";
                    args[3] = " ";
                    sSql = string.Concat(args);
                }
                if (!String.IsNullOrEmpty(employee_id_reg))
                {
                    // The placeholder name comes from BuildParameterName, and its value is bound
                    // under "employee_id_reg" whenever is_Register is true.
                    sSql = sSql + " AND a.Employee_Id = " + GARRERIAMain.BuildParameterName("employee_id_reg") + " ";
                }

                if (!String.IsNullOrEmpty(Status))
                {
                    sSql = sSql.Plus(" AND a.Status_Id = @Status");
                }
            }
            else
            {
                if (mDay_Start.Year != 1)
                {
                    sSql = sSql.Plus(" AND a.Plan_Date>=@Day_Start");
                }
                if (mDay_End.Year != 1)
                {
                    sSql = sSql.Plus(" AND a.Plan_Date<=@Day_End");
                }

                if (!String.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
                {
                    sSql = sSql.Plus(" AND a.Employee_Id =  @Employee_Id");
                }

                if (!String.IsNullOrEmpty(Status))
                {
                    sSql = sSql.Plus(" AND a.Status_Id = @Status");
                }

                if (!String.IsNullOrEmpty(ShiftId))
                {
                    sSql = sSql.Plus(" AND a.Shift_Id = @Shift_Id");
                }

                if (IsManage)
                {
                    // The parenthesized OR list keeps a row when its own employee is the login
                    // employee, or when it is a workflow row and dbo.FnGetSiblingID(Status_Reason)
                    // equals the login employee. IsLoadNow widens the list with REVIEWED and
                    // APPROVED rows. IsLoadRIS adds INREVIEW rows whose reviewer is the login
                    // employee.
                    var Where_Type = IsLoadRIS ? " OR (status_id='INREVIEW' AND reviewer_id=@Login_Employee_Id)" : "";
                    var IsLoadDuyet = IsLoadNow ? " OR status_id='REVIEWED'" : "";
                    var IsLoadDuocDuyet = IsLoadNow ? " OR status_id='APPROVED'" : "";
                    sSql += " AND ((Byworkflow = 0 AND a.Employee_Id=@Login_Employee_Id)" +
                           IsLoadDuyet +
                           " OR (Byworkflow = 1 AND a.Employee_Id=@Login_Employee_Id)" +
                           IsLoadDuocDuyet +
                           " OR (Byworkflow = 1 AND dbo.FnGetSiblingID(Status_Reason)=@Login_Employee_Id)" +
                           Where_Type +
                           ")";
                }
            }
            // ORDER BY goes last because every filter above has to come before it.
            sSql = sSql.Plus(" ORDER BY a.Day_Start DESC");

            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);

            if (is_Register)
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "employee_id_reg", DbType.String, employee_id_reg);
            }
            // Binding repeats the branch conditions used to build the text. If a condition changes
            // in only one place, a placeholder can be left without a value and SQL Server rejects
            // the command.
            if (mDay_Start.Year != 1 || !GARRERIAMain.IsWeb || is_Register)
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Day_Start", DbType.Date, mDay_Start);
            }
            if (mDay_End.Year != 1 || !GARRERIAMain.IsWeb || is_Register)
            {
                // An unset end date (year 1) is sent as DBNull, so "a.Plan_Date<=@Day_End OR
                // @Day_End IS NULL" passes every row.
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Day_End", DbType.Date, mDay_End.Year != 1 ? (object)mDay_End : DBNull.Value);
            }
            if (!String.IsNullOrEmpty(c17bf8dceebb46002f8bc93ad70dc5fb0))
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Employee_Id", DbType.String, c17bf8dceebb46002f8bc93ad70dc5fb0);
            }

            if (!String.IsNullOrEmpty(Status))
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Status", DbType.String, Status);
            }
            if (!String.IsNullOrEmpty(ShiftId))
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Shift_Id", DbType.String, ShiftId);
            }
            // These conditions are exactly the path that reaches the IsManage clause, the only
            // text that uses Login_Employee_Id.
            if (GARRERIAMain.IsWeb && !is_Register && IsManage)
            {
                GARRERIAMain.DbMain.AddInParameter(objCmd, "Login_Employee_Id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
            }

            // Clearing first removes rows from an earlier load, so the fill below does not mix
            // them with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // AcceptChanges marks the loaded rows as unchanged rather than newly added.
            DataTable.AcceptChanges();
        }


        public void LoadDataByStep()
        {
            DbCommand objCmd;
            string sSql = "";
            var ReverseOrg = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Config.GetReverseOrg(GARRERIAMain, EPConstant.C_EP_HR_WORK_OVERTIME, GARRERIAMain.UserInfo.EmployeeId, "");
            // Each lookup table is added only when the DataSet has no table of that name yet, so
            // repeated calls keep a single copy.
            if (DataSet.Tables.IndexOf(EPConstant.C_EP_PRLST_RAPPROLEVEL) < 0)
            {
                DataSet.Tables.Add(ReverseOrg.Dm_Checker);
            }

            if (DataSet.Tables.IndexOf(EPConstant.C_EP_PRLST_RSIGNROLELVL) < 0)
            {
                DataSet.Tables.Add(ReverseOrg.Dm_Approver);
            }

            if (DataSet.Tables.IndexOf(EPConstant.C_EP_HR_PR_ORGANIZATION_LIST) < 0)
            {
                // The organization lookup is limited to the ids in ReverseOrg.listPrOrg.
                sSql = " WHERE Organization_Id in " + Functions.PopulateString((ReverseOrg.listPrOrg));
                DataTable mOrg = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, EPConstant.C_EP_HR_PR_ORGANIZATION_LIST, VwHrPrOrganization._Organization_Code, VwHrPrOrganization._Organization_Name, sSql);
            }

            // GetSqlSelect is wrapped as a subquery aliased a, so these filters apply to its
            // output columns. A NULL Group_Position_Id makes the CASE yield 1 for every row, which
            // turns the group filter off. A value such as "G1" keeps only rows whose
            // Group_Position_ID is "G1".
            sSql = "select a.* from (" + GetSqlSelect("") + ") a where (a.Checker_Id IN (" + GetCheckerList(ReverseOrg)
                + ") OR a.Approver_Id IN (" + GetApproverList(ReverseOrg)
                + ")) AND a.Status_Id=@Status AND a.Org_Id=@Org_Id AND a.Position_Id=@Position_Id"
                + " AND (CASE WHEN @Group_Position_Id IS NULL then 1 else CASE WHEN a.Group_Position_ID = @Group_Position_Id THEN 1 ELSE 0 END END) = 1 ";
            sSql = sSql.Plus(" ORDER BY a.Day_Start DESC");

            objCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Status, Org_Id and Position_Id are bound unconditionally because the query always
            // compares against them.
            GARRERIAMain.DbMain.AddInParameter(objCmd, "Status", DbType.String, Status);
            GARRERIAMain.DbMain.AddInParameter(objCmd, "Org_Id", DbType.String, Organization_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(objCmd, "Position_Id", DbType.String, Position_Id_Search);
            GARRERIAMain.DbMain.AddInParameter(objCmd, "Group_Position_Id", DbType.String, Group_Position_Id);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(objCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }

}
