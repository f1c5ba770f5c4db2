/*
 * Loads the pay-period salary rows for the current organization, plus the shift and calendar
 * tables, into one DataSet. The salary query comes from one of two SQL templates, chosen by
 * whether TypeData is set. It runs with the Day_Start/Day_End range, a pay group and the default
 * employee status. After loading, each Employee_Code is cut down to its last dash-separated part.
 * A sorted, filtered view is then built over the result. All changes are accepted at the end, so
 * the table starts out with no pending edits.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary:ObjectBase
    {
        /// <summary>
        /// Each call reloads every table it touches. It clears any existing table first, so
        /// repeated calls replace rows instead of adding to them.
        /// </summary>
        public override void LoadData()
        {
            bool IsLock = Check_LockData(Day_Start);
            string Strsql = string.Empty;
            DbCommand Cmd;
            // An empty TypeData uses the base template and passes that empty value as Pay_Group.
            // Otherwise the copy template is used, and Pay_Group comes from TypeData_Base instead.
            if (TypeData == string.Empty)
            {
                var lstParam = new
                {
                    Key1 = "FromDate",
                    Value1 = GetString("From_Date"),
                    Key2 = define.OrgID,
                    Value2 = GARRERIAMain.UserInfo.OrganizationID,
                    Key3 = "TableName",
                    Value3 = TableName,
                    Key4 = "FrDate",
                    Value4 = TableName,
                    Key5 = "From_Date",
                    Value5 = GetString("From_Date"),
                    Key6 = "Pr_Store_Process_id",
                    Value6 = GetString("Pr_Store_Process_id"),

                };

                // The SQL text comes from the named template, given the key/value pairs of
                // lstParam.
                Strsql = lstParam.SQLTemplateCommandText("PR_Employee_Salary_From_To");
                // Nếu không lọc theo đơn vị thì gán trả về chuỗi rỗng
                if (GARRERIAMain.UserInfo.OrganizationID == "01")
                {
                    // For organization "01", every occurrence of the text returned by
                    // GetOrganizationFilter is cut out of the query.
                    Strsql = Strsql.Replace(GetOrganizationFilter(), string.Empty);
                }
                Strsql = SQLParser.MakeSQL(Strsql);
                Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Strsql);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_Start", DbType.Date, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_End", DbType.Date, Day_End);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Pay_Group", DbType.String, TypeData);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Employee_Status_Code",  DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                // Without this, LoadDataSet would fill an existing table on top of the rows of the
                // previous call.
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
                // DataTable is re-pointed at the table the load just filled inside DataSet.
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                var lstParam = new
                {
                    Key1 = "FromDate",
                    Value1 = GetString("From_Date"),
                    Key2 = define.OrgID,
                    Value2 = GARRERIAMain.UserInfo.OrganizationID,
                    Key3 = "TableName",
                    Value3 = TableName,
                    Key4 = "FrDate",
                    Value4 = TableName,
                    Key5 = "From_Date",
                    Value5 = GetString("From_Date"),
                    Key6 = "Pr_Store_Process_id",
                    Value6 = GetString("Pr_Store_Process_id"),

                };
                Strsql = lstParam.SQLTemplateCommandText("PR_Employee_Salary_From_To_Copy");
                // Nếu không lọc theo đơn vị thì gán trả về chuỗi rỗng
                if (GARRERIAMain.UserInfo.OrganizationID == "01")
                {
                    Strsql = Strsql.Replace(GetOrganizationFilter(), string.Empty);
                }
                Strsql = SQLParser.MakeSQL(Strsql);
                Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Strsql);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_Start", DbType.Date, Day_Start);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_End", DbType.Date, Day_End);
                // In this branch Pay_Group takes TypeData_Base rather than TypeData.
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Pay_Group", DbType.String, TypeData_Base);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Employee_Status_Code", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                if (DataTable != null) DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }

            // Shifts are reloaded on every call so they cover the current Day_End.
            if (this.DataSet != null)
            {
                // Only shifts starting on or before Day_End are loaded.
                Strsql = SQLParser.MakeSQL("SELECT * FROM WS_Shift WHERE FRDATE <= @Day_End", new SQLParserSetting(define.AliasSugget, define.CompanyID, define.OrgID));

                Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Strsql);
                GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_End", DbType.Date, Day_End);
                // Cleared for the same reason as the salary table, since LoadDataSet fills into an
                // existing table.
                if (DataSet.Tables["WS_Shift"] != null) DataSet.Tables["WS_Shift"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, "WS_Shift");
            }
            // Loads one calendar row per day in the Day_Start..Day_End range, both ends included.
            Strsql = SQLParser.MakeSQL("SELECT * FROM V_Calendar WHERE Day BETWEEN @Day_Start AND @Day_End");
            Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Strsql);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_Start", DbType.Date, Day_Start);
            GARRERIAMain.DbMain.AddInParameter(Cmd, "Day_End", DbType.Date, Day_End);
            if (DataSet.Tables["V_Calendar"] != null) DataSet.Tables["V_Calendar"].Clear();
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, "V_Calendar");

            // The column must be writable before the rewrites below, which would fail on a
            // read-only column.
            DataTable.Columns["Employee_Code"].ReadOnly = false;
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    string Employee_Code_Full = row["Employee_Code"].ToString();
                    // For example "NV-001-0042" splits into three parts, and the code becomes
                    // "0042". A value with no dash, such as "A123", is instead replaced with the
                    // row's Employee_Code_Full column.
                    string[] d = Employee_Code_Full.Split(new char[] { '-' });
                    if (d.Length > 1)
                    {
                        string Employee_Code = d[d.Length - 1];
                        row["Employee_Code"] = Employee_Code;
                    }
                    else
                    { row["Employee_Code"] = row["Employee_Code_Full"]; }

                }
                
            }
            View_DataTable_Total = new DataView(DataTable);
            View_DataTable_Total.Sort = "Employee_Name";
            // The view keeps rows with a code that either have an Employee_ID or a status outside
            // the quit list. That list is spliced straight into the expression, so it must be a
            // valid parenthesised IN list.
            View_DataTable_Total.RowFilter = "Employee_Code is not null and (Employee_ID is not null or Employee_Status_Code not in "+ Hr_Default_Values.GetEmployee_Status_Quit_Default(GARRERIAMain)+")";
            // Accepting changes marks the Employee_Code rewrites as unchanged, so change tracking
            // does not report them as edits.
            DataSet.AcceptChanges();
        }
       
    }
}
