/*
 * Loads three related result sets for a payroll report into the object's shared DataSet: a
 * per-employee summary of pay totals and attendance counts, a per-employee holiday count, and the
 * detail salary lines. All three queries share the caller's filter text and date range, and two of
 * them take the caller's order clause. Each result table is cleared, refilled and given a primary
 * key so rows can be looked up by employee. The method reads the Dm_Hr_Leave_Reason table from the
 * same DataSet, so that table must be loaded first. While Is_lock is set nothing is queried and
 * the tables keep their previous contents.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.PR
{
    #region ******************** Pr_Employee_Salary_NS ******************** 
    public partial class Pr_Employee_Salary_NS : ObjectBase
    {
        #region ******************** private bool Select(string WHERE_CLAUSE, DateTime FROM_DATE, DateTime TO_DATE, string ORDER_BY_CLAUSE) ******************** 

        /// <summary>
        /// Runs three queries one after another against GARRERIAMain.DbMain and stores them in
        /// DataSet as Pr_Employee_Salary, Pr_Employee_Salary_Holiday and
        /// Hr_Pr_Employee_Salary_Info. WHERE_CLAUSE and ORDER_BY_CLAUSE are pasted into the SQL
        /// text as given, so they must use the table and column names those queries expose.
        /// ORDER_BY_CLAUSE must not be null because its Length is read. FROM_DATE and TO_DATE are
        /// bound as parameters. Every path that returns gives true, and failures surface as
        /// exceptions.
        /// </summary>
        private bool Select(string WHERE_CLAUSE, DateTime FROM_DATE, DateTime TO_DATE, string ORDER_BY_CLAUSE)
        {
            try
            {
                // While the object is locked the call succeeds without touching the database, so
                // callers see whatever the three tables held before.
                if (Is_lock)
                {
                    return true;
                }                   
                else
                {
                    // An empty filter becomes the literal -1=1 so the WHERE keyword in each query
                    // still has a condition after it; that comparison is false in SQL, so an empty
                    // filter yields empty tables. Only string.Empty is matched here, and a filter
                    // of spaces passes through unchanged.
                    if (WHERE_CLAUSE == string.Empty)
                        WHERE_CLAUSE = "-1=1";

                    // With an order clause longer than five characters, every occurrence of the
                    // qualified prefix is stripped from the filter before any of the three queries
                    // uses it. For example, Chedo.HR_Pr_Employee_Salary.Employee_ID = 7 reaches
                    // the SQL as Employee_ID = 7. A clause of five characters or fewer, including
                    // an empty one, leaves the filter as written.
                    if (ORDER_BY_CLAUSE.Length > 5)
                        WHERE_CLAUSE = WHERE_CLAUSE.Replace("Chedo.HR_Pr_Employee_Salary.", "");

                    // BuildParameterName below lets the Enterprise Library database add its
                    // provider's parameter prefix, so the SQL text matches the named parameters
                    // added to each command later.
                    var Database = GARRERIAMain.DbMain;
                    // Convert.ToInt32 throws if the system variable is not numeric, which aborts
                    // the whole load before any table is cleared.
                    int Parent_Branch = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar(SystemVariableConstant.Parent_Branch));
                    DbCommand dbcmd = null;

                    // The two summary variants differ beyond the ORDER BY. The ordered one joins
                    // only Hr_Employee, Br_Branch_Vn, Hr_Process and Sa_Data, while the unordered
                    // one also inner joins Gs_Person and Gs_Position_Vn, so an employee lacking a
                    // match in either of those tables drops out only in the unordered result.
                    if (ORDER_BY_CLAUSE != string.Empty)
                    {
                        // Each scalar subquery is correlated on Hr_Employee.EMPLOYEE_ID and
                        // limited to the inclusive BETWEEN range, so every row carries that
                        // employee's totals for the period. SALARY_DAY sums the income and
                        // agreed-day kinds, SALARY_NON_PIT the non-taxable kind, SALARY_MINUS the
                        // two deduction kinds, and TAX_AMOUNT and NET_AMOUNT one kind each.
                        // LATE_MINUTE, EARLY_MINUTE and ABSENT count Hr_Process_Train_Detail rows
                        // by ATTEND_TYPE, and ABSENT also requires one of the two bound reason
                        // IDs. A SUM over no rows comes back as DBNull, not zero.
                        string sqlCommand = string.Concat(new string[] {
                        "SELECT  * FROM (SELECT  Chedo.HR_Pr_Employee_Salary.Employee_ID, Chedo.HR_Pr_Employee_Salary.Amount, Chedo.HR_Pr_Employee_Salary.Salary_TYPE, Fs_Core.Hr_Process.Gender, Fs_Core.Sa_Data.Sa_Data_ID, Fs_Core.Hr_Process.Process_Name,Fs_Core.Br_Branch_Vn.Branch_Name, " +
                        "( Select Sum(AMOUNT) AS SALARY_DAY FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Income + "," + (int)HRPayItemListKind.Agreed_Day + "," + (int)HRPayItemListKind.Agreed_Weekend + "," + (int)HRPayItemListKind.Agreed_Holiday + "," + (int)HRPayItemListKind.Annual_Leave_Payment + "," + (int)HRPayItemListKind.Annual_Leave_Payment_Check_Out + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_DAY, " +
                        "( Select Sum(AMOUNT) AS SALARY_NON_PIT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Non_Taxable_Income + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_NON_PIT, " +
                        "( Select Sum(AMOUNT) AS SALARY_MINUS FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Deduction + "," + (int)HRPayItemListKind.Any_Deductions + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_MINUS, " +
                        "( Select Sum(AMOUNT) AS TAX_AMOUNT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE = " + (int)HRPayItemListKind.Income_Tax_Amount + "  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as TAX_AMOUNT, " +
                        "( Select Sum(AMOUNT) AS NET_AMOUNT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE = " + (int)HRPayItemListKind.Net_amount_payment + "  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as NET_AMOUNT, " +
                        "( SELECT COUNT(*) AS LATE_MINUTE FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 1 " +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as LATE_MINUTE, " +
                        "( SELECT COUNT(*) AS EARLY_MINUTE FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 2 " +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as EARLY_MINUTE, " +
                        "( SELECT COUNT(*) AS ABSENT FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 4 AND Fs_core.Hr_Process_Train_Detail.REASON_ID IN (" + Database.BuildParameterName("REASON_FORGET") + "," + Database.BuildParameterName("REASON_UNKNOW") + ")" +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as ABSENT " +
                        $" FROM Chedo.HR_Pr_Employee_Salary " +
                        $" INNER JOIN Fs_Core.Hr_Employee ON Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                        $" INNER JOIN Fs_Core.Br_Branch_Vn ON Fs_Core.Br_Branch_Vn.Branch_ID = Fs_Core.Hr_Employee.Branch_ID " +
                        $" INNER JOIN Fs_Core.Hr_Process ON Hr_Process.Process_ID = Hr_Employee.Process_ID " +
                        $" INNER JOIN Fs_Core.Sa_Data ON Hr_Employee.Employee_ID = Fs_Core.Sa_Data.Ref_ID AND Fs_Core.Sa_Data.Data_Set_ID = " + (int)GARRERIA.ShareBusiness.System.SystemTableConstant.Hr_Employee +
                        $" WHERE {WHERE_CLAUSE} " + 
                        $" GROUP BY Fs_Core.Sa_Data.Sa_Data_ID, Fs_Core.Hr_Process.Process_Name, Fs_Core.Br_Branch_Vn.Branch_Name, Fs_Core.Hr_Process.gender " +
                        $" ) TABLE_A ORDER BY {ORDER_BY_CLAUSE}"
                        });

                        dbcmd = Database.GetSqlStringCommand(sqlCommand);
                    }
                    else
                    {
                        // Same subqueries and grouping as the ordered variant, without the ORDER
                        // BY; the outer SELECT * over TABLE_A only wraps the inner query.
                        string sqlCommand = string.Concat(new string[] {
                        "SELECT  * FROM (SELECT  Chedo.HR_Pr_Employee_Salary.Employee_ID, Chedo.HR_Pr_Employee_Salary.Amount, Chedo.HR_Pr_Employee_Salary.Salary_TYPE, Fs_Core.Hr_Process.Gender, Fs_Core.Sa_Data.Sa_Data_ID, Fs_Core.Hr_Process.Process_Name,Fs_Core.Br_Branch_Vn.Branch_Name, " +
                        "( Select Sum(AMOUNT) AS SALARY_DAY FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Income + "," + (int)HRPayItemListKind.Agreed_Day + "," + (int)HRPayItemListKind.Agreed_Weekend + "," + (int)HRPayItemListKind.Agreed_Holiday + "," + (int)HRPayItemListKind.Annual_Leave_Payment + "," + (int)HRPayItemListKind.Annual_Leave_Payment_Check_Out + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_DAY, " +
                        "( Select Sum(AMOUNT) AS SALARY_NON_PIT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Non_Taxable_Income + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_NON_PIT, " +
                        "( Select Sum(AMOUNT) AS SALARY_MINUS FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE IN (" + (int)HRPayItemListKind.Deduction + "," + (int)HRPayItemListKind.Any_Deductions + ")  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as SALARY_MINUS, " +
                        "( Select Sum(AMOUNT) AS TAX_AMOUNT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE = " + (int)HRPayItemListKind.Income_Tax_Amount + "  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as TAX_AMOUNT, " +
                        "( Select Sum(AMOUNT) AS NET_AMOUNT FROM Chedo.HR_Pr_Employee_Salary Where SALARY_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " AND  Salary_TYPE = " + (int)HRPayItemListKind.Net_amount_payment + "  AND Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID ) as NET_AMOUNT, " +
                        "( SELECT COUNT(*) AS LATE_MINUTE FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 1 " +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as LATE_MINUTE, " +
                        "( SELECT COUNT(*) AS EARLY_MINUTE FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 2 " +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as EARLY_MINUTE, " +
                        "( SELECT COUNT(*) AS ABSENT FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID AND Fs_core.Hr_Process_Train_Detail.ATTEND_TYPE = 4 AND Fs_core.Hr_Process_Train_Detail.REASON_ID IN (" + Database.BuildParameterName("REASON_FORGET") + "," + Database.BuildParameterName("REASON_UNKNOW") + ")" +
                        "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " ) as ABSENT " +
                        $" FROM Chedo.HR_Pr_Employee_Salary " +
                        $" INNER JOIN Fs_Core.Hr_Employee ON Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                        $" INNER JOIN Fs_Core.Gs_Person ON Gs_Person.Person_ID = Hr_Employee.Person_ID " +
                        $" INNER JOIN Fs_Core.Br_Branch_Vn ON Fs_Core.Br_Branch_Vn.Branch_ID = Fs_Core.Hr_Employee.Branch_ID " +
                        $" INNER JOIN Fs_Core.Gs_Position_Vn ON Gs_Position_Vn.Position_ID = Hr_Employee.Position_ID " +
                        $" INNER JOIN Fs_Core.Hr_Process ON Hr_Process.Process_ID = Hr_Employee.Process_ID " +
                        $" INNER JOIN Fs_Core.Sa_Data ON Hr_Employee.Employee_ID = Fs_Core.Sa_Data.Ref_ID AND Fs_Core.Sa_Data.Data_Set_ID = " + (int)GARRERIA.ShareBusiness.System.SystemTableConstant.Hr_Employee +
                        $" WHERE {WHERE_CLAUSE} " +
                        $" GROUP BY Fs_Core.Sa_Data.Sa_Data_ID, Fs_Core.Hr_Process.Process_Name, Fs_Core.Br_Branch_Vn.Branch_Name, Fs_Core.Hr_Process.gender " +
                        $" ) TABLE_A"
                        });

                        dbcmd = Database.GetSqlStringCommand(sqlCommand);
                    }

                    // FROM_DATE and TO_DATE appear many times in the text but each is added once,
                    // and every occurrence of the named parameter takes this value. Because
                    // BETWEEN includes both ends, a TO_DATE at midnight covers rows stamped
                    // exactly at that midnight but not ones later that day.
                    Database.AddInParameter(dbcmd, "FROM_DATE", DbType.DateTime, FROM_DATE);
                    Database.AddInParameter(dbcmd, "TO_DATE", DbType.DateTime, TO_DATE);
                    Database.AddInParameter(dbcmd, "BRANCH_ID", DbType.String, Parent_Branch);
                    // The reason IDs are looked up in the Dm_Hr_Leave_Reason table already held in
                    // DataSet, so that table has to be loaded before Select is called. The IDs it
                    // yields decide which attendance rows count toward ABSENT.
                    Database.AddInParameter(dbcmd, "REASON_UNKNOW", DbType.Int32, GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["Dm_Hr_Leave_Reason"], GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Unknow));
                    Database.AddInParameter(dbcmd, "REASON_FORGET", DbType.Int32, GARRERIA.HRMBusiness.HR.Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["Dm_Hr_Leave_Reason"], GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Forget));

                    // LoadDataSet fills into an existing table of that name, so clearing first
                    // keeps rows from an earlier call from mixing with the new ones. The null
                    // check covers the first call, when the table does not exist yet and
                    // LoadDataSet creates it.
                    if (DataSet.Tables["Pr_Employee_Salary"] != null)
                    {
                        DataSet.Tables["Pr_Employee_Salary"].Clear();
                    }
                    Database.LoadDataSet(dbcmd, DataSet, "Pr_Employee_Salary");

                    DataTable T_TABLE = DataSet.Tables["Pr_Employee_Salary"];
                    // Keying the table on EMPLOYEE_ID lets an employee's summary be found with
                    // Rows.Find. The lookup reaches the Employee_ID column the query returns
                    // because DataColumnCollection falls back to a case-insensitive match. Setting
                    // the key throws if the result holds two rows for the same employee.
                    T_TABLE.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Employee_Salary"].Columns["EMPLOYEE_ID"] };

                    // Holiday counts come from a separate query that ignores ORDER_BY_CLAUSE and
                    // joins only Hr_Employee and Sa_Data, so it can include employees the summary
                    // dropped through its extra inner joins. It counts Hr_Process_Train_Detail
                    // rows in the date range whose REASON_ID equals the holiday parameter,
                    // whatever their ATTEND_TYPE.
                    string sqlHoliday = string.Concat(new string[] {
                    "SELECT * FROM (SELECT Chedo.HR_Pr_Employee_Salary.Employee_ID, " +
                    "( SELECT COUNT(*) AS HOLIDAY FROM Fs_Core.Hr_Process_Train_Detail where Fs_core.Hr_Process_Train_Detail.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                    "AND Fs_core.Hr_Process_Train_Detail.ATTEND_DATE BETWEEN " + Database.BuildParameterName("FROM_DATE") + " And " + Database.BuildParameterName("TO_DATE") + " " +
                    "AND Fs_core.Hr_Process_Train_Detail.REASON_ID = " + Database.BuildParameterName("REASON_HOLIDAY") + " ) as HOLIDAY " +
                    $" FROM Chedo.HR_Pr_Employee_Salary " +
                    $" INNER JOIN Fs_Core.Hr_Employee ON Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                    $" INNER JOIN Fs_Core.Sa_Data ON Hr_Employee.Employee_ID = Fs_Core.Sa_Data.Ref_ID AND Fs_Core.Sa_Data.Data_Set_ID = " + (int)GARRERIA.ShareBusiness.System.SystemTableConstant.Hr_Employee +
                    $" WHERE {WHERE_CLAUSE} " +
                    $" GROUP BY Chedo.HR_Pr_Employee_Salary.Employee_ID, Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                    $" ) TABLE_A"
                    });

                    // A new command replaces the first one, so the date parameters have to be
                    // added again; none carry over from the summary command.
                    dbcmd = Database.GetSqlStringCommand(sqlHoliday);

                    Database.AddInParameter(dbcmd, "FROM_DATE", DbType.DateTime, FROM_DATE);
                    Database.AddInParameter(dbcmd, "TO_DATE", DbType.DateTime, TO_DATE);
                    // Unlike the two absence reasons, the holiday reason is bound from the
                    // Hr_Reason_Type value itself rather than looked up in Dm_Hr_Leave_Reason.
                    Database.AddInParameter(dbcmd, "REASON_HOLIDAY", DbType.Int32, GARRERIA.ShareBusiness.HR.Hr_Reason_Type.Is_Holiday);

                    // Cleared before refilling for the same reason as the summary table.
                    if (DataSet.Tables["Pr_Employee_Salary_Holiday"] != null)
                    {
                        DataSet.Tables["Pr_Employee_Salary_Holiday"].Clear();
                    }
                    Database.LoadDataSet(dbcmd, DataSet, "Pr_Employee_Salary_Holiday");

                    DataTable T_TABLE_HOLIDAY = DataSet.Tables["Pr_Employee_Salary_Holiday"];
                    // Keyed on EMPLOYEE_ID like the summary table, so the two can be matched by
                    // employee. The GROUP BY on the employee ID gives one row per employee, which
                    // keeps this key unique.
                    T_TABLE_HOLIDAY.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Employee_Salary_Holiday"].Columns["EMPLOYEE_ID"] };

                    // The ordered detail variant also inner joins Hr_Shift and returns Shift_ID
                    // and Shift_Name. The unordered one has neither column, and an employee
                    // without a matching shift appears only in the unordered result.
                    if (ORDER_BY_CLAUSE != string.Empty)
                    {
                        // Returns one row per salary line with person, position, branch and
                        // process attributes beside it, including Day_Process and the Saturday and
                        // Sunday working types. There is no GROUP BY here and no date condition in
                        // the text, so WHERE_CLAUSE alone limits which salary lines appear.
                        string sqlCommand = string.Concat(new string[] {
                        "SELECT * FROM (SELECT " +
                        "Fs_Core.BR_BRANCH_VN.Branch_Name, Hr_Shift.Shift_ID, Hr_Shift.Shift_Name, " +
                        "Chedo.HR_Pr_Employee_Salary.Employee_ID, Fs_Core.Gs_Person.Person_Name, Chedo.HR_Pr_Employee_Salary.AMOUNT, Chedo.HR_Pr_Employee_Salary.SALARY_TYPE, " +
                        "Fs_Core.Hr_Employee.EMPLOYEE_CODE, Fs_Core.Gs_Position_Vn.Position_Name, Chedo.HR_Pr_Employee_Salary.Salary_Date, Fs_Core.Hr_Process.Process_Name," +
                        "Fs_Core.Hr_Process.Day_Process, Fs_Core.Hr_Process.Working_Saturday_Type, Fs_Core.Hr_Process.Working_Sunday_Type " +
                        $" FROM Chedo.HR_Pr_Employee_Salary " +
                        $" INNER JOIN Fs_Core.Hr_Employee ON Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                        $" INNER JOIN Fs_Core.Gs_Person ON Gs_Person.Person_ID = Hr_Employee.Person_ID " +
                        $" INNER JOIN Fs_Core.Br_Branch_Vn ON Fs_Core.Br_Branch_Vn.Branch_ID = Fs_Core.Hr_Employee.Branch_ID " +
                        $" INNER JOIN Fs_Core.Gs_Position_Vn ON Gs_Position_Vn.Position_ID = Hr_Employee.Position_ID " +
                        $" INNER JOIN Fs_Core.Hr_Process ON Hr_Process.Process_ID = Hr_Employee.Process_ID " +
                        $" INNER JOIN Fs_Core.Hr_Shift ON Hr_Shift.Shift_ID = Hr_Employee.Shift_ID " +
                        $" INNER JOIN Fs_Core.Sa_Data ON Hr_Employee.Employee_ID = Fs_Core.Sa_Data.Ref_ID AND Fs_Core.Sa_Data.Data_Set_ID = " + (int)GARRERIA.ShareBusiness.System.SystemTableConstant.Hr_Employee +
                        $" WHERE {WHERE_CLAUSE} " +
                        $" ) TABLE_A ORDER BY {ORDER_BY_CLAUSE}"
                        });

                        dbcmd = Database.GetSqlStringCommand(sqlCommand);
                    }
                    else
                    {
                        // Same columns as the ordered variant minus the shift fields, with no
                        // ORDER BY.
                        string sqlCommand = string.Concat(new string[] {
                        "SELECT * FROM (SELECT " +
                        "Fs_Core.BR_BRANCH_VN.Branch_Name," +
                        "Chedo.HR_Pr_Employee_Salary.Employee_ID, Fs_Core.Gs_Person.Person_Name, Chedo.HR_Pr_Employee_Salary.AMOUNT, Chedo.HR_Pr_Employee_Salary.SALARY_TYPE, " +
                        "Fs_Core.Hr_Employee.EMPLOYEE_CODE, Fs_Core.Gs_Position_Vn.Position_Name, Chedo.HR_Pr_Employee_Salary.Salary_Date, Fs_Core.Hr_Process.Process_Name," +
                        "Fs_Core.Hr_Process.Day_Process, Fs_Core.Hr_Process.Working_Saturday_Type, Fs_Core.Hr_Process.Working_Sunday_Type " +
                        $" FROM Chedo.HR_Pr_Employee_Salary " +
                        $" INNER JOIN Fs_Core.Hr_Employee ON Chedo.HR_Pr_Employee_Salary.EMPLOYEE_ID = Fs_Core.Hr_Employee.EMPLOYEE_ID " +
                        $" INNER JOIN Fs_Core.Gs_Person ON Gs_Person.Person_ID = Hr_Employee.Person_ID " +
                        $" INNER JOIN Fs_Core.Br_Branch_Vn ON Fs_Core.Br_Branch_Vn.Branch_ID = Fs_Core.Hr_Employee.Branch_ID " +
                        $" INNER JOIN Fs_Core.Gs_Position_Vn ON Gs_Position_Vn.Position_ID = Hr_Employee.Position_ID " +
                        $" INNER JOIN Fs_Core.Hr_Process ON Hr_Process.Process_ID = Hr_Employee.Process_ID " +
                        $" INNER JOIN Fs_Core.Sa_Data ON Hr_Employee.Employee_ID = Fs_Core.Sa_Data.Ref_ID AND Fs_Core.Sa_Data.Data_Set_ID = " + (int)GARRERIA.ShareBusiness.System.SystemTableConstant.Hr_Employee +
                        $" WHERE {WHERE_CLAUSE} " +
                        $" ) TABLE_A"
                        });

                        dbcmd = Database.GetSqlStringCommand(sqlCommand);
                    }

                    Database.AddInParameter(dbcmd, "FROM_DATE", DbType.DateTime, FROM_DATE);
                    Database.AddInParameter(dbcmd, "TO_DATE", DbType.DateTime, TO_DATE);

                    // Cleared before refilling for the same reason as the other two tables.
                    if (DataSet.Tables["Hr_Pr_Employee_Salary_Info"] != null)
                    {
                        DataSet.Tables["Hr_Pr_Employee_Salary_Info"].Clear();
                    }
                    Database.LoadDataSet(dbcmd, DataSet, "Hr_Pr_Employee_Salary_Info");

                    DataTable T_TABLE_INFO = DataSet.Tables["Hr_Pr_Employee_Salary_Info"];
                    // The composite key allows one row per employee, salary date and salary kind,
                    // so two lines for the same employee on the same date with the same
                    // SALARY_TYPE make setting the key throw. SALARY_DATE matches the Salary_Date
                    // column through the same case-insensitive lookup.
                    T_TABLE_INFO.PrimaryKey = new DataColumn[] { DataSet.Tables["Hr_Pr_Employee_Salary_Info"].Columns["EMPLOYEE_ID"], DataSet.Tables["Hr_Pr_Employee_Salary_Info"].Columns["SALARY_DATE"], DataSet.Tables["Hr_Pr_Employee_Salary_Info"].Columns["SALARY_TYPE"] };

                    // Reached only after all three tables are loaded and keyed. A failure partway
                    // leaves earlier tables refreshed and later ones either unchanged or empty,
                    // depending on whether their Clear had already run.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the database or from setting a key reach the caller, so the
                // method never returns false.
                throw ex;
            }
        }
        #endregion
    }
    #endregion
}
