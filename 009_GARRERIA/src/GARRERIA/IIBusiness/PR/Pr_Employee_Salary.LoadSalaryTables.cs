/*
 * Fills three tables in the shared DataSet, in a fixed order, from the database for a date range:
 * GET_WORK_DAY_AND_TIME, Get_Employee_Holiday_Shares and Get_Employee_Illness. Each query is built
 * by joining SQL text fragments with provider-specific parameter placeholders, adding the caller's
 * Condition, and running the result through GARRERIAMain.DbMain with the parameters bound by name.
 * When Order is empty, each query is an inline batch built around a @Header table variable. When
 * Order is set, the first two queries call table-valued functions and the third groups rows of
 * Hr_Change_Presence_Time. Each target table is cleared before it is reloaded and then keyed by
 * Employee_ID, so callers can look up rows per employee.
 */
using GARRERIA.Base.Classes;
using GARRERIA.IIBusiness.HR;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;
using Dm_Hr_Leave_Reason = GARRERIA.IIBusiness.HR.Dm_Hr_Leave_Reason;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : ObjectBase
    {
        /// <summary>
        /// Condition is appended verbatim after the fixed SQL of all three statements. From_Date
        /// and To_Date are bound as DbType.Date parameters of every command. Whether Order is empty
        /// decides which of the two SQL shapes is built for each query. Returns false when locked,
        /// true after all three loads succeed, and otherwise lets the exception reach the caller.
        /// </summary>
        private bool LoadSalaryTables(string Condition, DateTime From_Date, DateTime To_Date, string Order)
        {
            try
            {
                // When Is_lock is set, nothing is queried and no table is cleared, so the DataSet
                // keeps whatever rows an earlier call loaded.
                if (Is_lock)
                {
                    return false;
                }
                // Only an exact empty string is replaced. A null Condition passes this check, and
                // string.Concat later treats it as empty text.
                if (Condition == string.Empty)
                {
                    Condition = Str_ConstKeyWordCommon.WHERE_ALWAYS_FALSE;
                }
                // Order.Length is read directly, so a null Order throws here before the
                // Util.GetString checks below can treat it as empty. Removing the alias prefix
                // turns, for example, "engt.Section_ID=5" into "Section_ID=5". In this branch the
                // condition is placed where the engt alias of the inline batch does not exist.
                if (Order.Length > 0)
                {
                    Condition = Condition.Replace(@"engt.","");
                }
                string Statement = string.Empty;
                DbCommand cmd = null;
                // The system variable is unboxed straight to int, so a stored value of any other
                // boxed type throws InvalidCastException. It is bound only to the first command,
                // as iSystem_Year.
                int iSystem_Year = (int)GARRERIAMain.SystemVars.GetSystemVar(@"System_Year");
                // Util.GetString with an empty default makes this test true for an empty Order.
                // The same test is repeated before each of the other two queries, so all three use
                // the same shape.
                if (Util.GetString(Order, string.Empty) == string.Empty)
                {
                    // string.Concat(object[]) joins the ToString of each of the 25 slots in index
                    // order. The SQL is therefore valid only if every literal fragment lines up
                    // with the placeholder slots between them.
                    object[] s = new object[25];
                    // The batch declares two table variables: @Header for the selected employee
                    // IDs and @Details for per-employee schedule rows. @Details rows are later
                    // read back with ISNULL(Reason_ID,2).
                    s[0] = @"
                            DECLARE @Header TABLE
                            (
                                Employee_ID INT
                            )
                            DECLARE @Details TABLE 
                            (
                                Employee_ID INT,
                                Is_Payment BIT,
                                Off_Type NVARCHAR(50),
                                Off_Time NVARCHAR(MAX),
                                Off_Text NVARCHAR(MAX),
                                Reason_ID INT
                            )
                            
                            INSERT INTO @Header
                            SELECT  Employee_ID
                            FROM    Hr_Employee
                            WHERE   ";
                    // BuildParameterName yields the provider's placeholder for a name. Each name
                    // used here must match an AddInParameter call on the same command, or the
                    // command runs with an unbound parameter.
                    s[1] = GARRERIAMain.BuildParameterName(@"iSystem_Year");
                    s[2] = "=Population_Code AND Is_Active=1\r\n                            ";
                    s[3] = GARRERIAMain.BuildParameterName(@"Work_Day");
                    s[4] = @"=Section_Code
                               
                            INSERT INTO @Details
                            SELECT  Employee_ID,
                                    Sch.Is_Payment,
                                    12,
                                    Time_Point,
                                    Time_Text,
                                    Reason_ID
                            FROM    @Header H
                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt
                                        ON engt.ObjectKey = H.Employee_ID
                                    CROSS APPLY dbo.FSA_HR_Get_Work_Schedule(Employee_ID,DATEDIFF(DD,";
                    // The Forget_ID placeholder is used inside the DATEDIFF argument of the
                    // schedule function. Its value is the reason ID looked up for
                    // Hr_Reason_Type.Is_Forget.
                    s[5] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    s[6] = "), engt.LeaveId, ";
                    s[7] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    s[8] = ") Sch\r\n                            WHERE   NOT (Sch.Is_Payment IS NULL) OR NOT (Time_Text IS NULL) OR Reason_ID IS NOT NULL";
                    s[9] = GARRERIAMain.BuildParameterName(@"Work_Day");
                    s[10] = @"=Section_Code
                               
                            INSERT INTO @Details
                            SELECT  Employee_ID,
                                    Sch.Is_Payment,
                                    12,
                                    Time_Point,
                                    Time_Text,
                                    Reason_ID
                            FROM    @Header H
                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt
                                        ON engt.ObjectKey = H.Employee_ID
                                    CROSS APPLY dbo.FSA_HR_Get_Work_Schedule(Employee_ID,DATEDIFF(DD,";
                    s[11] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    s[12] = "), engt.LeaveId, ";
                    s[13] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    s[14] = @"),engt.LeaveId, 13) Sch
                            WHERE  NOT (Time_Text IS NULL)
                            
                            SELECT  Employee_ID 'Employee_ID',
                                    Off_Type 'Type',
                                    Off_Time 'Time',
                                    Off_Text 'Text',
                                    ISNULL(Reason_ID,2) 'Reason_ID'
                            FROM    @Details
                                    
                            SELECT  Employee_ID 'Employee_ID',
                                    H.Section_ID 'Section_ID',
                                    ";
                    // The Reason_ID placeholders in the summary part are bound to the ID looked up
                    // for Hr_Reason_Type.Is_Unknow.
                    s[15] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    s[16] = "), engt.LeaveId, ";
                    s[17] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    s[18] = ")) 'Work_Time',\r\n                                    SUM(Work_Day) 'Work_Day',\r\n                                    SUM(OT_Normal) 'OT_Normal',\r\n                                    SUM(OT_Rest) 'OT_Rest',\r\n                                    SUM(OT_Sattuday) 'OT_Sattuday',\r\n                                    SUM(OT_Sunday) 'OT_Sunday',\r\n                                    SUM(OT_Holiday) 'OT_Holiday',\r\n                                    SUM(OT_Miss_OFF) 'OT_Miss_OFF'\r\n                            FROM    @Header H\r\n                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt\r\n                                        ON engt.ObjectKey = H.Employee_ID                                \r\n                                     CROSS APPLY dbo.FSA_HR_Get_Work_Time_And_Type(H.Employee_ID,DATEDIFF(DD,";
                    s[19] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    s[20] = ", engt.LeaveId)) Sum_Type ";
                    s[21] = GARRERIAMain.DbMain.BuildParameterName(@"From_Date");
                    s[22] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    s[23] = GARRERIAMain.DbMain.BuildParameterName(@"To_Date");
                    s[24] = " =Section_Code GROUP BY H.Section_ID,H.Employee_ID,\r\n                                    Sum_Type.Work_Type,\r\n                                    Sum_Type.Work_Type_Name;\r\n                                ";
                    Statement = string.Concat(s);
                    // The trailing "@Header" literal follows Condition directly, so Condition is
                    // the text that sits between the fragments and that table name.
                    Statement = string.Concat(Statement, Condition, "@Header");
                }
                else
                {
                    // The function branch reuses most of the inline fragments, but it opens with a
                    // call to dbo.FSA_HR_Employee_Salary and a quoted string argument. It closes
                    // the call with ")" after Condition.
                    string[] charArray2 = new string[27];
                    charArray2[0] = "SELECT * FROM dbo.FSA_HR_Employee_Salary('";
                    charArray2[1] = GARRERIAMain.BuildParameterName(@"iSystem_Year");
                    charArray2[2] = "=Population_Code AND Is_Active=1\r\n                            ";
                    charArray2[3] = GARRERIAMain.BuildParameterName(@"Work_Day");
                    charArray2[4] = @"=Section_Code
                               
                            INSERT INTO @Details
                            SELECT  Employee_ID,
                                    Sch.Is_Payment,
                                    12,
                                    Time_Point,
                                    Time_Text,
                                    Reason_ID
                            FROM    @Header H
                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt
                                        ON engt.ObjectKey = H.Employee_ID
                                    CROSS APPLY dbo.FSA_HR_Get_Work_Schedule(Employee_ID,DATEDIFF(DD,";
                    charArray2[5] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    charArray2[6] = "), engt.LeaveId, ";
                    charArray2[7] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    charArray2[8] = ") Sch\r\n                            WHERE   NOT (Sch.Is_Payment IS NULL) OR NOT (Time_Text IS NULL) OR Reason_ID IS NOT NULL";
                    charArray2[9] = GARRERIAMain.BuildParameterName(@"Work_Day");
                    charArray2[10] = @"=Section_Code
                               
                            INSERT INTO @Details
                            SELECT  Employee_ID,
                                    Sch.Is_Payment,
                                    12,
                                    Time_Point,
                                    Time_Text,
                                    Reason_ID
                            FROM    @Header H
                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt
                                        ON engt.ObjectKey = H.Employee_ID
                                    CROSS APPLY dbo.FSA_HR_Get_Work_Schedule(Employee_ID,DATEDIFF(DD,";
                    charArray2[11] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    charArray2[12] = "), engt.LeaveId, ";
                    charArray2[13] = GARRERIAMain.BuildParameterName(@"Forget_ID");
                    charArray2[14] = @"),engt.LeaveId, 13) Sch
                            WHERE  NOT (Time_Text IS NULL)
                            
                            SELECT  Employee_ID 'Employee_ID',
                                    Off_Type 'Type',
                                    Off_Time 'Time',
                                    Off_Text 'Text',
                                    ISNULL(Reason_ID,2) 'Reason_ID'
                            FROM    @Details
                                    
                            SELECT  Employee_ID 'Employee_ID',
                                    H.Section_ID 'Section_ID',
                                    ";
                    charArray2[15] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    charArray2[16] = "), engt.LeaveId, ";
                    charArray2[17] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    charArray2[18] = ")) 'Work_Time',\r\n                                    SUM(Work_Day) 'Work_Day',\r\n                                    SUM(OT_Normal) 'OT_Normal',\r\n                                    SUM(OT_Rest) 'OT_Rest',\r\n                                    SUM(OT_Sattuday) 'OT_Sattuday',\r\n                                    SUM(OT_Sunday) 'OT_Sunday',\r\n                                    SUM(OT_Holiday) 'OT_Holiday',\r\n                                    SUM(OT_Miss_OFF) 'OT_Miss_OFF'\r\n                            FROM    @Header H\r\n                                    INNER JOIN VW_HR_WDEMPLOYEE_ENGINE_SUMMARY engt\r\n                                        ON engt.ObjectKey = H.Employee_ID                                \r\n                                     CROSS APPLY dbo.FSA_HR_Get_Work_Time_And_Type(H.Employee_ID,DATEDIFF(DD,";
                    charArray2[19] = GARRERIAMain.BuildParameterName(@"Reason_ID");
                    charArray2[20] = "','";
                    // Order is inserted as-is between the single quotes opened by the previous
                    // fragment. Any quote character inside Order becomes part of the SQL text
                    // rather than part of the string value.
                    charArray2[21] = Order;
                    charArray2[22] = "',";
                    charArray2[23] = GARRERIAMain.DbMain.BuildParameterName(@"From_Date");
                    charArray2[24] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    charArray2[25] = GARRERIAMain.DbMain.BuildParameterName(@"To_Date");
                    charArray2[26] = " =Section_Code GROUP BY H.Section_ID,H.Employee_ID,\r\n                                    Sum_Type.Work_Type,\r\n                                    Sum_Type.Work_Type_Name;\r\n                                ";
                    Statement = string.Concat(charArray2);
                    // The closing parenthesis after Condition ends the FSA_HR_Employee_Salary
                    // argument list that the first fragment opened.
                    Statement = string.Concat(Statement, Condition, ")");
                }
                // This command binds six parameters: the two dates, iSystem_Year, Work_Day,
                // Reason_ID and Forget_ID. Both branches bind all six, whether or not the built
                // text refers to each one.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Statement);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"From_Date", DbType.Date, From_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"To_Date", DbType.Date, To_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"iSystem_Year", DbType.Int32, iSystem_Year);
                // Work_Day is sent as a string of Hr_Workday_Type.DayOfWork and compared against
                // Section_Code in the SQL.
                GARRERIAMain.DbMain.AddInParameter(cmd, @"Work_Day", DbType.String, Hr_Workday_Type.DayOfWork);
                // Both reason IDs are read from DataSet.Tables["Hr_Reason"] through
                // Dm_Hr_Leave_Reason.GetReason_ID. That table needs to be in the same DataSet
                // before this method runs.
                GARRERIAMain.DbMain.AddInParameter(cmd, @"Reason_ID", DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["Hr_Reason"],Hr_Reason_Type.Is_Unknow));
                GARRERIAMain.DbMain.AddInParameter(cmd, @"Forget_ID", DbType.String, Dm_Hr_Leave_Reason.GetReason_ID(DataSet.Tables["Hr_Reason"], Hr_Reason_Type.Is_Forget));
                // LoadDataSet fills into an existing table of that name. Clearing first stops rows
                // from a previous date range or condition from mixing with the new ones, and from
                // clashing with the primary key set below.
                if (DataSet.Tables[@"GET_WORK_DAY_AND_TIME"] != null)
                {
                    DataSet.Tables[@"GET_WORK_DAY_AND_TIME"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, @"GET_WORK_DAY_AND_TIME");
                // The key is set after loading, so setting it fails if the result has duplicate or
                // null Employee_ID values. Once it is set, rows can be found per employee with
                // Rows.Find.
                DataSet.Tables[@"GET_WORK_DAY_AND_TIME"].PrimaryKey = new DataColumn[] { DataSet.Tables[@"GET_WORK_DAY_AND_TIME"].Columns["Employee_ID"] };
                // The second query loads holiday-share data with the same two shapes: an inline
                // batch when Order is empty, a function call otherwise.
                if (Util.GetString(Order, string.Empty) == string.Empty)
                {
                    string[] charArray3 = new string[9];
                    // @Header here pairs each Employee_ID with a Holiday_Share_Leave_Code, which
                    // is filled from Hr_Employee.Leave_Code by the INSERT in a later fragment.
                    charArray3[0] = "\r\n                        DECLARE @Header TABLE\r\n                        (\r\n                            Employee_ID int,\r\n                            Holiday_Share_Leave_Code nvarchar(50)\r\n                        )\r\n                        ";
                    charArray3[1] = GARRERIAMain.DbMain.BuildParameterName(@"From_Date");
                    charArray3[2] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    charArray3[3] = GARRERIAMain.DbMain.BuildParameterName(@"To_Date");
                    charArray3[4] = "=Section_Code\r\n                        INSERT INTO @Header\r\n                        SELECT  Employee_ID,\r\n                                Leave_Code\r\n                        FROM    Hr_Employee\r\n                        WHERE   ";
                    // The Population_Code placeholder appears twice and is bound once at the
                    // AddInParameter below, to Hr_Reason_Type.Is_Holiday.
                    charArray3[5] = GARRERIAMain.DbMain.BuildParameterName(@"Population_Code");
                    charArray3[6] = "=Population_Code AND Is_Active=1 \r\n                        ";
                    charArray3[7] = GARRERIAMain.DbMain.BuildParameterName(@"Population_Code");
                    charArray3[8] = @"=Section_Code
                        ";
                    Statement = string.Concat(charArray3);
                    // As in the first query, Condition sits between the built batch and the
                    // trailing "@Header" table name.
                    Statement = string.Concat(Statement, Condition, "@Header");
                }
                else
                {
                    string[] charArray4 = new string[9];
                    // The function branch opens a call to dbo.FSA_HR_Get_Holiday_Type with a
                    // quoted first argument. The ")" added after Condition closes it.
                    charArray4[0] = "SELECT * FROM dbo.FSA_HR_Get_Holiday_Type('";
                    charArray4[1] = GARRERIAMain.DbMain.BuildParameterName(@"From_Date");
                    charArray4[2] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    charArray4[3] = GARRERIAMain.DbMain.BuildParameterName(@"To_Date");
                    charArray4[4] = "=Section_Code\r\n                        INSERT INTO @Header\r\n                        SELECT  Employee_ID,\r\n                                Leave_Code\r\n                        FROM    Hr_Employee\r\n                        WHERE   ";
                    charArray4[5] = GARRERIAMain.DbMain.BuildParameterName(@"Population_Code");
                    charArray4[6] = "=Population_Code AND Is_Active=1 \r\n                        ";
                    charArray4[7] = GARRERIAMain.DbMain.BuildParameterName(@"Population_Code");
                    charArray4[8] = @"=Section_Code
                        ";
                    Statement = string.Concat(charArray4);
                    Statement = string.Concat(Statement, Condition, ")");
                }
                // This command binds only From_Date, To_Date and Population_Code. iSystem_Year,
                // Work_Day and the reason IDs are not bound here, so the SQL built above must not
                // refer to them.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Statement);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"From_Date", DbType.Date, From_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"To_Date", DbType.Date, To_Date);
                // Hr_Reason_Type.Is_Holiday is sent as a string under the name Population_Code,
                // matching the placeholders built for this query.
                GARRERIAMain.DbMain.AddInParameter(cmd, @"Population_Code", DbType.String, Hr_Reason_Type.Is_Holiday);
                // The table is cleared before reloading for the same reason as
                // GET_WORK_DAY_AND_TIME: it avoids leftover rows and primary-key clashes.
                if (DataSet.Tables[@"Get_Employee_Holiday_Shares"] != null)
                {
                    DataSet.Tables[@"Get_Employee_Holiday_Shares"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, @"Get_Employee_Holiday_Shares");
                // Keying by Employee_ID allows one holiday-share row per employee. Duplicates in
                // the result make this assignment throw.
                DataSet.Tables[@"Get_Employee_Holiday_Shares"].PrimaryKey = new DataColumn[] { DataSet.Tables[@"Get_Employee_Holiday_Shares"].Columns["Employee_ID"] };
                #region Get_Employee_Illness
                // The third query loads illness counts per employee into Get_Employee_Illness.
                if (Util.GetString(Order, string.Empty) == string.Empty)
                {
                    string[] charArray5 = new string[5];
                    charArray5[0] = "\r\n                        DECLARE @Header TABLE\r\n                        (\r\n                            Employee_ID INT\r\n                        )\r\n                        ";
                    charArray5[1] = GARRERIAMain.BuildParameterName(@"From_Date");
                    charArray5[2] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    charArray5[3] = GARRERIAMain.BuildParameterName(@"To_Date");
                    charArray5[4] = " =Section_Code GROUP BY H.Section_ID,H.Employee_ID,\r\n                                    Sum_Type.Work_Type,\r\n                                    Sum_Type.Work_Type_Name;\r\n                                ";
                    Statement = string.Concat(charArray5);
                    // After Condition, the batch adds employee IDs taken from the comma-separated
                    // Approved_EmployeeIDs column of Hr_Change_Presence_Time. The list is split
                    // with dbo.fnc_SplitString and each item is cast to INT.
                    Statement = string.Concat(Statement, Condition, @"
                        INSERT INTO @Header
                        SELECT  CAST(T1.item as INT) Employee_ID
                        FROM    @Header H
                                INNER JOIN dbo.Hr_Change_Presence_Time T
                                    ON T.ObjectKey = H.Employee_ID
                                CROSS APPLY dbo.fnc_SplitString(Approved_EmployeeIDs, ',') T1
                        UNION");
                }
                else
                {
                    string[] charArray6 = new string[7];
                    // For each employee this counts the rows, and it sums minutes only from rows
                    // with an End_Time and Is_Unknow=0. Integer division by 480 turns the minutes
                    // into whole days. For example, 540 + 240 = 780 minutes gives 780/480 = 1 day,
                    // and the 300 leftover minutes are dropped.
                    charArray6[0] = @"
                        SELECT Employee_ID,
                            COUNT(*) Times, 
                            SUM(IIF(NOT(T.End_Time IS NULL) AND T.Is_Unknow=0,DATEDIFF(MINUTE,T.From_Time,T.To_Time),0))/480 Days
                        FROM dbo.Hr_Change_Presence_Time T WITH(NOLOCK)
                        ";
                    // Order follows the FROM clause directly, and the next fragment begins with
                    // AND. The joined text is valid only if Order ends in a condition that AND can
                    // extend.
                    charArray6[1] = Order;
                    charArray6[2] = @"
                        AND T.Reason_ID=(Select TOP 1 Reason_ID FROM Dm_Hr_Leave_Reason WHERE Reason_Type=";
                    charArray6[3] = GARRERIAMain.BuildParameterName(@"From_Date");
                    charArray6[4] = "=Population_Code  AND Is_Active=1\r\n                            ";
                    charArray6[5] = GARRERIAMain.BuildParameterName(@"To_Date");
                    charArray6[6] = " =Section_Code GROUP BY H.Section_ID,H.Employee_ID,\r\n                                    Sum_Type.Work_Type,\r\n                                    Sum_Type.Work_Type_Name;\r\n                                ";
                    Statement = string.Concat(charArray6);
                    // GROUP BY Employee_ID is appended after Condition, so Condition sits inside
                    // the WHERE part of the grouped query.
                    Statement = string.Concat(Statement, Condition, @"
                        GROUP BY Employee_ID");
                }
                // Only the two dates are bound for this query. The text must not need any other
                // parameter.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(Statement);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"From_Date", DbType.Date, From_Date);
                GARRERIAMain.DbMain.AddInParameter(cmd, @"To_Date", DbType.Date, To_Date);
                // The table is cleared before reloading, as for the two tables above.
                if (DataSet.Tables[@"Get_Employee_Illness"] != null)
                {
                    DataSet.Tables[@"Get_Employee_Illness"].Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, @"Get_Employee_Illness");
                // The key is the pair Employee_ID and Times, so an employee may have several rows
                // as long as their Times values differ.
                DataSet.Tables[@"Get_Employee_Illness"].PrimaryKey = new DataColumn[] { DataSet.Tables[@"Get_Employee_Illness"].Columns["Employee_ID"], DataSet.Tables[@"Get_Employee_Illness"].Columns["Times"] };
                #endregion
                // true is returned only after all three tables have been cleared, reloaded and
                // keyed in order.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while building, running or keying a query is passed to the caller.
                // Tables cleared earlier in the same call stay cleared or partly reloaded.
                throw ex;
            }
        }
    }
}
