/*
 * Loads timekeeping rows into the object's shared DataSet under TableName and points DataTable at
 * the result. LoadDataWithEmployee reads Hr_Time_Work joined to Hr_Employees for a date range,
 * narrowed by employee, organization and PrOrganization filters. It then keeps a copy of the
 * loaded rows, stores the range, calls LoadOtherDm, and loads matching paid holidays into a
 * Hr_Timekeeping_LeaveHoliday table. LoadDataImport fills the same table from Hr_Time_Lock for one
 * import date, then also calls LoadOtherDm.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V3 : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Load data with employee
        /// </summary>
        public void LoadDataWithEmployee(string employeeid, DateTime daystart, DateTime dayend, string list_pr_org)
        {
            // Work_Date is cast to DATE, so time-of-day parts do not drop rows on dayend, and both
            // bounds are inclusive.
            string sql = "SELECT * FROM Hr_Time_Work A LEFT JOIN Hr_Employees B ON A.EmployeeID = B.EmployeeID  WHERE CAST(Work_Date AS DATE) >= " + this.GARRERIAMain.BuildParameterName("daystart") + " AND CAST(Work_Date AS DATE) <= " + this.GARRERIAMain.BuildParameterName("dayend");

            // Only IDs longer than three characters filter by employee; an empty ID loads every
            // employee. This test must match the one that adds the parameter below.
            if (employeeid.Length > 3)
            {
                sql += " AND A.EmployeeID = " + this.GARRERIAMain.BuildParameterName("employeeid");
            }

            if (this.GARRERIAMain.IsMultiOrganization)
            {
                // The organization filter is skipped for users whose OrganizationID is "21".
                // Quotes are stripped from the filter text before it is appended.
                if (this.GARRERIAMain.UserInfo.OrganizationID != "21")
                {
                    sql += " AND B.OrganizationID " + this.GetOrganizationFilter().Replace("'", string.Empty);
                }
            }

            // list_pr_org is appended as raw SQL after B.OrganizationID, so it must carry its own
            // operator, such as an IN list.
            if (list_pr_org.Length > 3) { sql += " AND B.OrganizationID " + list_pr_org.Replace("'", string.Empty); }

            if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 3)
            {
                sql += " AND B.PrOrganizationID IN " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            }

            // Rows are grouped per employee, then in date order.
            sql += " ORDER BY A.EmployeeID, Work_Date";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "daystart", DbType.Date, daystart);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "dayend", DbType.Date, dayend);
            if (employeeid.Length > 3)
            {
                this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "employeeid", DbType.String, employeeid);
            }
            // The old rows are cleared first so that LoadDataSet does not add to them.
            if (DataTable != null) { DataTable.Clear(); }
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // A separate copy named Old_Time_Work keeps the rows as loaded, so later edits to
            // DataTable do not change it.
            this.c054437dbcf941561c09ac3317d27d58d = DataTable.Copy();
            this.c054437dbcf941561c09ac3317d27d58d.TableName = "Old_Time_Work";

            this.cb8d368a79b7aad7e47559a9683fcd4d0 = daystart;
            this.c8243badc6a5905726e2f04ab7b07a33a = dayend;
            // This keeps only the date part of daystart, with time-of-day dropped.
            this.ce5dc7a1573e964f931561d3f0c4ad16a = cb8d368a79b7aad7e47559a9683fcd4d0.Date;

            this.LoadOtherDm();

            if (DataSet != null)
            {
                // The query is a UNION of three sets of holidays with type 1 and paid default 1.
                // The first two are holidays from daystart to daystart, and holidays from daystart
                // to any other day. Each excludes holidays that have a fill row before daystart
                // with a non-empty TimeIn. The third is holidays starting before daystart. One
                // parameter serves every placeholder.
                string[] cmd_TealH = new string[15];
                cmd_TealH[0] = "SELECT * FROM Hr_Timekeeping_LeaveHoliday WHERE Convert(Date,FromDate) = ";
                cmd_TealH[1] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[2] = " AND Convert(Date,ToDate) = ";
                cmd_TealH[3] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[4] = " AND HoliDayType = 1 AND PaidStatusDefaulf = 1 AND HolidayID NOT IN(SELECT HolidayID FROM Hr_Timework_Fill_Timekeeping WHERE CAST(WorkDate as Date) < ";
                cmd_TealH[5] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[6] = " AND LEN(isnull(TimeIn,'')) >0 ) UNION SELECT * FROM Hr_Timekeeping_LeaveHoliday WHERE Convert(Date,FromDate) = ";
                cmd_TealH[7] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[8] = " AND Convert(Date,ToDate) != ";
                cmd_TealH[9] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[10] = " AND HoliDayType = 1 AND PaidStatusDefaulf = 1 AND HolidayID NOT IN(SELECT HolidayID FROM Hr_Timework_Fill_Timekeeping WHERE CAST(WorkDate as Date) < ";
                cmd_TealH[11] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[12] = " AND LEN(isnull(TimeIn,'')) >0 ) UNION SELECT * FROM Hr_Timekeeping_LeaveHoliday WHERE CAST(FromDate as Date) < ";
                cmd_TealH[13] = this.GARRERIAMain.BuildParameterName("daystart");
                cmd_TealH[14] = " AND HoliDayType = 1 AND PaidStatusDefaulf = 1";
                string cmdLeaveTH = string.Concat(cmd_TealH);

                DbCommand dbCmdLeaveTH = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdLeaveTH);
                this.GARRERIAMain.DbMain.AddInParameter(dbCmdLeaveTH, "daystart", DbType.Date, daystart);
                // The earlier holiday rows are cleared before reloading, as with the main table.
                if (DataSet.Tables["Hr_Timekeeping_LeaveHoliday"] != null) { DataSet.Tables["Hr_Timekeeping_LeaveHoliday"].Clear(); }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCmdLeaveTH, DataSet, "Hr_Timekeeping_LeaveHoliday");
            }
        }

        /// <summary>
        /// Load data imort
        /// </summary>
        public void LoadDataImport(string list_employeeid, DateTime date_import, string list_pr_org, out string msg_err)
        {
            msg_err = string.Empty;
            // The previous rows are cleared before the Hr_Time_Lock load.
            if (DataTable != null) { DataTable.Clear(); }
            string sql = "SELECT TL.EmployeeID, TL.TL_Name, TL.ShiftID,OrganizationID FROM Hr_Time_Lock TL WHERE " + this.GARRERIAMain.BuildParameterName("fr_Date");
            // list_employeeid is raw SQL placed after TL.EmployeeID and must include its operator.
            if (list_employeeid.Length > 3) { sql += " AND TL.EmployeeID " + list_employeeid; }
            // Unlike the other method, list_pr_org follows IN here, so it must be a parenthesized
            // list. Its quotes are kept.
            if (list_pr_org.Length > 3) { sql += " AND TL.PrOrganizationID IN " + list_pr_org; }
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                if (this.GARRERIAMain.UserInfo.OrganizationID != "21")
                {
                    sql += " AND TL.OrganizationID " + this.GetOrganizationFilter().Replace("'", string.Empty);
                }
            }

            if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 3)
            {
                sql += " AND TL.PrOrganizationID IN " + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            }

            sql += " ORDER BY TL.EmployeeID";
            DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "fr_Date", DbType.Date, date_import);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // LoadOtherDm runs after DataTable points at the freshly loaded table.
            LoadOtherDm();

        }
    }
}
