/*
 * Copies selected Pr_Employee_Salary_New_Day rows into a new database batch and runs a pay
 * calculation over them, passes a caller's table to a stored procedure, reads two configuration
 * strings for payslip mail, and posts one day's work and wage figures to the Weway API. UpdateData
 * stamps qualifying rows, bulk-inserts copies under one fresh GUID and runs a long SQL batch, all
 * inside one transaction, and resets local statuses if that stage fails. UpdateColumnNumberSend
 * and GetCommentSendMailPayslip log errors and return without throwing. WeWay_SendSalaryDay checks
 * settings and a wage table, builds one of two payload shapes by timesheet type, and returns an
 * ErrorAdvanceNum code.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.HRMBusiness.Common;
using GARRERIA.HRMBusiness.Ixvilia_Econtract;
using GARRERIA.HRMBusiness.HR;
using Newtonsoft.Json;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : ObjectBase
    {
        /// <summary>
        /// Returns true when the database stage committed or when no row qualified, and false after
        /// logging when anything threw; on false, msg holds the exception message. The work runs in
        /// two stages: an in-memory pass over tblUpdate that marks rows and builds copies, then a
        /// database stage in one transaction. Only the second stage resets tblUpdate statuses on
        /// failure, so an error in the first pass, such as a DBNull Status, returns false with the
        /// rows handled before it already at Status 5 in memory.
        /// </summary>
        public static bool UpdateData(GARRERIAMain garreriaMain, DataTable tblUpdate, ref string msg)
        {
            try
            {
                // Read once from the database server, so every row marked in this call gets the
                // same EditDate; the SQL batch later stamps EditDate again with GETDATE() when it
                // moves the copies to Status 2, so the stored value comes from that second stamp.
                DateTime dateServer = Functions.GetDateTimeServer(garreriaMain);

                string __sqlCmd;
                // One id for the whole call: every copy gets it, and it is the only value the
                // first statement of the SQL batch uses to find the rows written here. A new GUID
                // per call keeps two saves from picking up each other's Status 5 rows through that
                // filter, and it also groups all copies of one call into a single
                // Empl_Salary_New_GUID group in the later aggregation.
                string id = Guid.NewGuid().ToString();

                // The 1=2 condition matches no row, so the query returns only the table's column
                // set. Loading it gives tblData the destination's exact columns in the
                // destination's order, which the bulk copy relies on: it adds no column mappings,
                // and SqlBulkCopy then matches columns by ordinal position.
                __sqlCmd =
                    @"
                select *
                from Pr_Employee_Salary_New_Day
                where 1=2
                ";

                // The command is built through DbMain, the same object whose connection string the
                // insert stage uses, so both stages read the same database.
                DbCommand __cmd = garreriaMain.DbMain.GetSqlStringCommand(__sqlCmd);
                // tblData starts empty and only ever receives the copies built below; the rows of
                // tblUpdate themselves are never sent to the server by this method.
                DataTable tblData = garreriaMain.DbMain.LoadDataTable(__cmd, "Pr_Employee_Salary_New_Day");

                // Each row must pass three tests in order: it is Modified, its Status is 3, and
                // its Empl_Status is 0. Added, Unchanged and Deleted rows are skipped before any
                // column is read, so a Deleted row never reaches the indexer, which would throw on
                // it.
                foreach (DataRow row in tblUpdate.Rows)
                {
                    if (row.RowState == DataRowState.Modified)
                    {
                        // Convert.ToInt16 accepts any numeric type or numeric string, but a DBNull
                        // or non-numeric value throws here and a value above 32767 throws an
                        // overflow, either way ending in the outermost handler with false. For
                        // example, Status 3 with Empl_Status 0 qualifies, while Status 3 with
                        // Empl_Status 1 is left untouched.
                        if (Convert.ToInt16(row["Status"]) == 3)
                        {
                            // Only 0 lets the row through; a row that fails this test keeps every
                            // field exactly as the caller left it and gets no copy.
                            if (Convert.ToInt16(row["Empl_Status"]) == 0)
                            {
                                // These stamps are written onto the caller's row before the copy
                                // is built, so the copy carries the same EditDate, EditUser and
                                // EditPC whenever tblData has those columns.
                                row["EditDate"] = dateServer;
                                row["EditUser"] = garreriaMain.UserInfo.UserID;
                                row["EditPC"] = garreriaMain.UserInfo.Local_network;
                                // The first statement of the batch SQL touches only Status 5 rows
                                // that carry this call's batch id. The copies made here carry that
                                // id, so that statement moves them to Status 2.
                                row["Status"] = 5;
                                // EndEdit closes any pending edit; the row's RowState stays
                                // Modified, which matters because the failure handler later picks
                                // rows to reset by that state.
                                row.EndEdit();

                                // A new detached row built from the schema-only table; columns not
                                // filled below keep the new row's default value.
                                DataRow rowNew = tblData.NewRow();
                                // The batch id is set first and the loop skips this column, so
                                // whatever Empl_Salary_New_GUID the source row carried never
                                // overwrites it.
                                rowNew["Empl_Salary_New_GUID"] = id;
                                // Walks the destination's columns, not the source's: a column
                                // present only in tblData stays at its default, and a column
                                // present only in tblUpdate is ignored. Values are read after the
                                // stamping above, so the copy gets Status 5 along with the edit
                                // stamps and every other shared column.
                                foreach (DataColumn column in tblData.Columns)
                                {
                                    if (string.Equals(column.ColumnName, "Empl_Salary_New_GUID") == false)
                                    {
                                        if (tblUpdate.Columns.Contains(column.ColumnName))
                                        {
                                            // Copies the value as it stands, including DBNull; a
                                            // value the destination column's type cannot accept
                                            // throws here, and the call ends with false before
                                            // anything reaches the database.
                                            rowNew[column.ColumnName] = row[column.ColumnName];
                                        }
                                    }
                                }
                                rowNew.EndEdit();

                                // One copy per qualifying row, so three qualifying rows give three
                                // inserts that all share this call's id.
                                tblData.Rows.Add(rowNew);
                            }
                        }
                    }
                }

                // Second stage: any exception from here on resets tblUpdate statuses to 1, is
                // logged, and is rethrown to the outermost handler, which logs it again and
                // returns false.
                try
                {
                    // When no row qualified, no connection is opened, msg is left as the caller
                    // passed it, and the method still returns true.
                    if (tblData.Rows.Count > 0)
                    {
                        // A dedicated SqlConnection is opened from DbMain's connection string so
                        // that the bulk copy and the follow-up batch can share one SqlTransaction
                        // on the same connection; the using blocks dispose the connection and
                        // transaction on every path out.
                        using (SqlConnection cn = new SqlConnection(garreriaMain.DbMain.GetConnectionString()))
                        {
                            cn.Open();
                            // The transaction spans both the bulk insert and the SQL batch: if the
                            // batch throws or reports error text, the inserted copies are rolled
                            // back together with whatever the batch had changed, so the two steps
                            // commit or roll back as one unit.
                            using (SqlTransaction transaction = cn.BeginTransaction())
                            {
                                try
                                {
                                    // Default options with an external transaction: the copier
                                    // works inside the given transaction instead of committing on
                                    // its own, and with no ColumnMappings added, tblData's columns
                                    // go to the table by ordinal.
                                    using (SqlBulkCopy cpy = new SqlBulkCopy(cn, SqlBulkCopyOptions.Default, transaction))
                                    {
                                        // Uses the same configured timeout as the SQL batch below.
                                        cpy.BulkCopyTimeout = garreriaMain.SQLCommandTimeout;
                                        // Rows go to the server in groups of 5000; for example,
                                        // 12000 copies are sent as 5000, 5000 and 2000. All groups
                                        // sit inside the one transaction, so a failure in a later
                                        // group still undoes the earlier ones at rollback.
                                        cpy.BatchSize = 5000;
                                        cpy.DestinationTableName = "Pr_Employee_Salary_New_Day";
                                        // After this call the copies exist, inside the open
                                        // transaction, with Status 5 and this call's id, which is
                                        // what the first statement of the batch looks for.
                                        cpy.WriteToServer(tblData);
                                    }

                                    // The batch runs in order: it moves this call's Status 5
                                    // copies to Status 2; reads a percent from the
                                    // Pr_Object_OTLevel row of Type 'SA'; builds #Data by grouping
                                    // every Status 2 row with a non-null id, summing Time_Work and
                                    // taking the largest Empl_Salary, and pairing each group with
                                    // a device record from today or yesterday and its shift;
                                    // builds #ShiftData with work and overtime hour sums per
                                    // category table, each scaled by the percent; totals them into
                                    // #result; then derives rate and amount columns through
                                    // chained common table expressions before its final selects.
                                    __sqlCmd =
                                    @"
                update Pr_Employee_Salary_New_Day
                set 
                    Empl_Salary_New_GUID = @Empl_Salary_New_GUID,
                    Status = 2,
                    EditDate = GETDATE()
                where Status = 5
                and Empl_Salary_New_GUID = @Empl_Salary_New_GUID

                declare @Empl_Salary_Percent int
                select @Empl_Salary_Percent = Empl_Percent
                from Pr_Object_OTLevel
                where Pr_Object_OTLevel.Type = 'SA'

                select *
                into #Data
                from
                (
                    select distinct
                        A.*,
                        B.TypeName Shift_Code,
                        B.TimeIn,
                        B.TimeOut,
                        CASE
                            WHEN @Empl_Salary_Percent = 0 THEN 1.0
                            ELSE CONVERT(NVARCHAR(20), CONVERT(decimal(28,2), isnull(@Empl_Salary_Percent,0)/ 100.0))
                        END Empl_Percent
                    from
                    (
                        select
                            C.Empl_Salary_New_GUID, 
                            C.Time_Work, 
                            C.Empl_Salary,
                            LatestRows.Empl_HCode,
                            dateadd(minute, -1440, LatestRows.Date_Time) Date_Parent,
                            LatestRows.Shift_Code,
                            LatestRows.Date_Time,
                            ROW_NUMBER() OVER (PARTITION BY Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID ORDER BY isnull(LatestRows.Date_Time, '1/1/2000'))  as CountRow
                        from
                        (
                            select
                                Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID,
                                sum(Time_Work) Time_Work,
                                max(Empl_Salary) Empl_Salary
                            from Pr_Employee_Salary_New_Day
                            where Pr_Employee_Salary_New_Day.Status = 2
                            and Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID is not null
                            group by Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID
                        ) C
                        outer apply 
                        (
                            select 
                                top 1 
                                Pr_Employee_Transfer_Group_Shifts.*,
                                Pr_Device_Record.Date_Time
                            from
                            (
                                SELECT
                                    Empl_ZKT_TTID,
                                    Empl_HCode,        
                                    Date_Time,
                                    Shift_Code,
                                    CAST(Date_Time AS DATE) AS Date_Only,
                                    DATEPART(HOUR, Date_Time) AS Hour_Part
                                FROM
                                    Pr_Device_Record 
                                WHERE
                                    Status = 2 
                                    AND CAST(Date_Time AS DATE) in
                                    (
                                        SELECT CAST(GETDATE() AS DATE) AS Date_Only_Check
                                        UNION
                                        SELECT DATEADD(DAY, -1, CAST(GETDATE() AS DATE)) AS Date_Only_Check
                                    )
                            ) Pr_Device_Record
                            outer apply
                            (
                                select top 1 * 
                                from Pr_Employee_Transfer_Group_Shifts
                                where Pr_Employee_Transfer_Group_Shifts.Status = 2
                                and Pr_Employee_Transfer_Group_Shifts.Date_Work = CAST(Pr_Device_Record.Date_Time AS DATE)
                                and Pr_Employee_Transfer_Group_Shifts.Empl_HCode = Pr_Device_Record.Empl_HCode
                                and Pr_Employee_Transfer_Group_Shifts.Shift_Code = Pr_Device_Record.Shift_Code
                                and Pr_Device_Record.Date_Time > Pr_Employee_Transfer_Group_Shifts.TimeIn
                                and Pr_Device_Record.Date_Time <= DATEADD(Day, 1, Pr_Employee_Transfer_Group_Shifts.TimeIn)
                                and Pr_Device_Record.Hour_Part <= 11
                                order by Pr_Device_Record.Date_Time desc
                            ) Pr_Employee_Transfer_Group_Shifts
                            where Pr_Employee_Transfer_Group_Shifts.Empl_HCode = C.Empl_HCode
                            and C.Time_Work > 0
                            and Pr_Device_Record.Empl_ZKT_TTID IS NOT NULL
                            union all
                            select
                                top 1 
                                Pr_Device_Record.Empl_HCode,
                                dateadd(minute, -1440, Pr_Device_Record.Date_Time) Date_Parent,
                                Pr_Device_Record.Shift_Code,
                                Pr_Device_Record.Date_Time
                            from
                            (
                                SELECT
                                    Empl_ZKT_TTID,
                                    Empl_HCode,        
                                    Date_Time,
                                    Shift_Code,
                                    CAST(Date_Time AS DATE) AS Date_Only,
                                    DATEPART(HOUR, Date_Time) AS Hour_Part
                                FROM
                                    Pr_Device_Record 
                                WHERE
                                    Status = 2 
                                    AND CAST(Date_Time AS DATE) in
                                    (
                                        SELECT CAST(GETDATE() AS DATE) AS Date_Only_Check
                                        UNION
                                        SELECT DATEADD(DAY, -1, CAST(GETDATE() AS DATE)) AS Date_Only_Check
                                    )
                            ) Pr_Device_Record
                            where Pr_Device_Record.Empl_HCode = C.Empl_HCode
                            and C.Time_Work > 0
                            and Pr_Device_Record.Empl_ZKT_TTID IS NOT NULL
                        ) LatestRows
                    ) A
                    inner join Hr_Object_Shift B on A.Shift_Code = B.TypeName
                    UNION
                    select distinct
                        A.*,
                        B.TypeName Shift_Code,
                        B.TimeIn,
                        B.TimeOut,
                        CASE
                            WHEN @Empl_Salary_Percent = 0 THEN 1.0
                            ELSE CONVERT(NVARCHAR(20), CONVERT(decimal(28,2), isnull(@Empl_Salary_Percent,0)/ 100.0))
                        END Empl_Percent
                    from
                    (
                        select
                            C.Empl_Salary_New_GUID, 
                            C.Time_Work * 60 as Time_Work, 
                            C.Empl_Salary,
                            LatestRows.Empl_HCode,
                            dateadd(minute, -1440, LatestRows.Date_Time) Date_Parent,
                            LatestRows.Shift_Code,
                            LatestRows.Date_Time,
                            ROW_NUMBER() OVER (PARTITION BY Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID ORDER BY isnull(LatestRows.Date_Time, '1/1/2000'))  as CountRow
                        from
                        (
                            select
                                Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID,
                                sum(Time_Work) Time_Work,
                                max(Empl_Salary) Empl_Salary
                            from Pr_Employee_Salary_New_Day
                            where Pr_Employee_Salary_New_Day.Status = 2
                            and Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID is not null
                            group by Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID
                        ) C
                        outer apply 
                        (
                           select top 1 *
                           from
                           (
                                SELECT
                                    Empl_ZKT_TTID,
                                    Empl_HCode,        
                                    CAST(Date_Time AS DATE) AS Date_Work,
                                    Date_Time,
                                    Shift_Code,
                                    CAST(Date_Time AS DATE) AS Date_Only,
                                    DATEPART(HOUR, Date_Time) AS Hour_Part
                                FROM
                                    Pr_Device_Record 
                                WHERE
                                    Status = 2 
                                    AND CAST(Date_Time AS DATE) in
                                    (
                                        SELECT CAST(GETDATE() AS DATE) AS Date_Only_Check
                                        UNION
                                        SELECT DATEADD(DAY, -1, CAST(GETDATE() AS DATE)) AS Date_Only_Check
                                    )
                            ) Pr_Device_Record
                            outer apply
                            (
                                select top 1 * 
                                from Pr_Employee_Transfer
                                where Pr_Employee_Transfer.Status = 2
                                and Pr_Employee_Transfer.Date_Work = Pr_Device_Record.Date_Work
                                and Pr_Employee_Transfer.Empl_HCode = Pr_Device_Record.Empl_HCode
                                and Pr_Employee_Transfer.Shift_Code = Pr_Device_Record.Shift_Code
                                and
                                (
                                    (Pr_Device_Record.Date_Time > Pr_Employee_Transfer.Transfer_TimeIn and Pr_Device_Record.Date_Time <= DATEADD(Day, 1, Pr_Employee_Transfer.Transfer_TimeIn))
                                    OR (Pr_Device_Record.Date_Time = Pr_Employee_Transfer.Transfer_TimeIn and Pr_Employee_Transfer.Transfer_TimeIn > Pr_Employee_Transfer.Transfer_TimeInOld)
                                    OR (Pr_Device_Record.Date_Time >= Pr_Employee_Transfer.Transfer_TimeIn and Pr_Employee_Transfer.Date_Work < CAST(Pr_Employee_Transfer.TimeIn AS DATE))
                                )
                                and Pr_Device_Record.Hour_Part <= 11
                                order by Pr_Device_Record.Date_Time desc
                            ) Pr_Employee_Transfer
                            where Pr_Employee_Transfer.Empl_HCode = C.Empl_HCode
                            and C.Time_Work > 0
                            and Pr_Device_Record.Empl_ZKT_TTID IS NOT NULL
                            union all
                            select
                                top 1 
                                Pr_Device_Record.Empl_HCode,
                                dateadd(minute, -1440, Pr_Device_Record.Date_Time) Date_Parent,
                                Pr_Device_Record.Shift_Code,
                                Pr_Device_Record.Date_Time
                            from
                            (
                                SELECT
                                    Empl_ZKT_TTID,
                                    Empl_HCode,        
                                    Date_Time,
                                    Shift_Code,
                                    CAST(Date_Time AS DATE) AS Date_Only,
                                    DATEPART(HOUR, Date_Time) AS Hour_Part
                                FROM
                                    Pr_Device_Record 
                                WHERE
                                    Status = 2 
                                    AND CAST(Date_Time AS DATE) in
                                    (
                                        SELECT CAST(GETDATE() AS DATE) AS Date_Only_Check
                                        UNION
                                        SELECT DATEADD(DAY, -1, CAST(GETDATE() AS DATE)) AS Date_Only_Check
                                    )
                            ) Pr_Device_Record
                            where Pr_Device_Record.Empl_HCode = C.Empl_HCode
                            and C.Time_Work > 0
                            and Pr_Device_Record.Empl_ZKT_TTID IS NOT NULL
                        ) LatestRows
                    ) A
                    inner join Pr_Object_Shift_Details B on A.Shift_Code = B.Shift_Code
                ) T

                ;WITH Latest_Pr_Device_Record AS
                (
                    SELECT
                        *,
                        ROW_NUMBER() OVER (PARTITION BY Empl_Salary_New_GUID ORDER BY CountRow) AS RowNum
                    FROM #Data
                )

                SELECT
                    Empl_Salary_New_GUID,
                    Empl_Code,
                    Empl_Salary,
                    Row_Eff,
                    Row_OT,
                    Row_OT_150,
                    Row_OT_200,
                    Row_OT_210,
                    Row_OT_270,
                    Row_OT_270_AB,
                    Row_OT_270_N,
                    Row_OT_390,
                    Row_OT_390_AB,
                    Row_OT_390_N
                INTO #ShiftData
                FROM 
                (
                    SELECT 
                        *
                    FROM (Select * from Latest_Pr_Device_Record where RowNum = 1) Latest_Pr_Device_Record

                    OUTER APPLY 
                    (
                        SELECT
                            sum(CASE WHEN DATEDIFF(MINUTE, TimeIn, TimeOut) > 0 THEN DATEDIFF(MINUTE, TimeIn, TimeOut) ELSE DATEDIFF(MINUTE, TimeIn, DATEADD(DAY, 1, TimeOut )) END)/60.0 * Empl_Percent AS Row_Eff
                        FROM Pr_Workday_Data 
                        WHERE Pr_Workday_Data.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Workday_Data.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Workday_Data.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Workday_Data.Shift_Code = Latest_Pr_Device_Record.Shift_Code
                    ) Pr_Workday_Data
                    outer apply
                    (
                        SELECT 
                            sum(CASE WHEN DATEDIFF(MINUTE, Pr_Overtime.TimeIn, Pr_Overtime.TimeOut) > 0 Then DATEDIFF(MINUTE, Pr_Overtime.TimeIn, Pr_Overtime.TimeOut) Else (DATEDIFF(MINUTE, Pr_Overtime.TimeIn, DATEADD(DAY, 1, Pr_Overtime.TimeOut))) END)/60.0 * Empl_Percent as Row_OT
                        FROM Pr_Overtime
                        LEFT JOIN Pr_Overtime_15 ON Pr_Overtime.Empl_HCode = Pr_Overtime_15.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_15.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_15.Shift_Code
                        LEFT JOIN Pr_Overtime_15_Max ON Pr_Overtime.Empl_HCode = Pr_Overtime_15_Max.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_15_Max.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_15_Max.Shift_Code
                        LEFT JOIN Pr_Overtime_Holiday ON Pr_Overtime.Empl_HCode = Pr_Overtime_Holiday.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Holiday.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Holiday.Shift_Code
                        LEFT JOIN Pr_Overtime_Holiday_WO ON Pr_Overtime.Empl_HCode = Pr_Overtime_Holiday_WO.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Holiday_WO.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Holiday_WO.Shift_Code
                        LEFT JOIN Pr_Overtime_Holiday_WO_Max ON Pr_Overtime.Empl_HCode = Pr_Overtime_Holiday_WO_Max.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Holiday_WO_Max.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Holiday_WO_Max.Shift_Code
                        LEFT JOIN Pr_Overtime_Normal_200 ON Pr_Overtime.Empl_HCode = Pr_Overtime_Normal_200.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Normal_200.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Normal_200.Shift_Code
                        LEFT JOIN Pr_Overtime_Normal_270 ON Pr_Overtime.Empl_HCode = Pr_Overtime_Normal_270.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Normal_270.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Normal_270.Shift_Code
                        LEFT JOIN Pr_Overtime_Normal_390 ON Pr_Overtime.Empl_HCode = Pr_Overtime_Normal_390.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_Normal_390.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_Normal_390.Shift_Code
                        LEFT JOIN Pr_Overtime_W_200 ON Pr_Overtime.Empl_HCode = Pr_Overtime_W_200.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_W_200.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_W_200.Shift_Code
                        LEFT JOIN Pr_Overtime_W_200_Max ON Pr_Overtime.Empl_HCode = Pr_Overtime_W_200_Max.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_W_200_Max.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_W_200_Max.Shift_Code
                        LEFT JOIN Pr_Overtime_S_200 ON Pr_Overtime.Empl_HCode = Pr_Overtime_S_200.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_S_200.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_S_200.Shift_Code
                        LEFT JOIN Pr_Overtime_S_200_Max ON Pr_Overtime.Empl_HCode = Pr_Overtime_S_200_Max.Empl_HCode AND Pr_Overtime.Date_Work = Pr_Overtime_S_200_Max.Date_Work AND Pr_Overtime.Shift_Code = Pr_Overtime_S_200_Max.Shift_Code
                        WHERE Pr_Overtime.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime.Shift_Code = Latest_Pr_Device_Record.Shift_Code
                        AND Pr_Overtime_15.Empl_HCode is NULL
                        AND Pr_Overtime_15_Max.Empl_HCode is NULL
                        AND Pr_Overtime_Holiday.Empl_HCode is NULL
                        AND Pr_Overtime_Holiday_WO.Empl_HCode is NULL
                        AND Pr_Overtime_Holiday_WO_Max.Empl_HCode is NULL
                        AND Pr_Overtime_Normal_200.Empl_HCode is NULL
                        AND Pr_Overtime_Normal_270.Empl_HCode is NULL
                        AND Pr_Overtime_Normal_390.Empl_HCode is NULL
                        AND Pr_Overtime_W_200.Empl_HCode is NULL
                        AND Pr_Overtime_W_200_Max.Empl_HCode is NULL
                        AND Pr_Overtime_S_200.Empl_HCode is NULL
                        AND Pr_Overtime_S_200_Max.Empl_HCode is NULL
                        group by Pr_Overtime.Empl_HCode, Pr_Overtime.Date_Work, Pr_Overtime.Shift_Code
                    ) Pr_Overtime
                    outer apply
                    (
                        select SUM(
                           CASE
                                WHEN Pr_Overtime_15.TimeIn < Pr_Overtime_15.TimeOut_New
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_15.TimeIn, Pr_Overtime_15.TimeOut_New)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_15.TimeIn, DATEADD(DAY, 1, Pr_Overtime_15.TimeOut_New))
                            END)/60.0 * Empl_Percent param,
                        (sum(Pr_Overtime_15.Work_Rate) - SUM(Pr_Overtime_15.Work_Rate_Work) + SUM(Pr_Overtime_15.Work_Rate_Holiday) + SUM(Pr_Overtime_15.Work_Rate_Number))/100.0 * Empl_Percent _150,
                        (SUM(Pr_Overtime_15.Work_Rate_Work) - SUM(Pr_Overtime_15.Work_Rate_Number))/100.0 * Empl_Percent _200,
                        (SUM(Pr_Overtime_15.Work_Rate_Number))/100.0 * Empl_Percent _210,
                        (SUM(Pr_Overtime_15.Work_Rate_Holiday))/100.0 * Empl_Percent _270,
                        (SUM(Pr_Overtime_15.Work_Rate_Holiday_WO))/100.0 * Empl_Percent _270_AB,
                        (SUM(Pr_Overtime_15.Work_Rate_Holiday_WO))/100.0 * Empl_Percent _270_N,
                        (SUM(Pr_Overtime_15.Work_Rate_Holiday) - SUM(Pr_Overtime_15.Work_Rate_Holiday_WO))/100.0 * Empl_Percent _390,
                        ((SUM(Pr_Overtime_15.Work_Rate_Holiday) - SUM(Pr_Overtime_15.Work_Rate_Holiday_WO))/1.5)/100.0 * Empl_Percent _390_AB,
                        ((SUM(Pr_Overtime_15.Work_Rate_Holiday) - SUM(Pr_Overtime_15.Work_Rate_Holiday_WO))/1.5)/100.0 * Empl_Percent _390_N
                        FROM Pr_Overtime_15
                        WHERE Pr_Overtime_15.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_15.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_15.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_15.Status = 2 AND Pr_Overtime_15.Apr_Status_HR = 3
                        AND ISNULL(Pr_Overtime_15.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_15.Empl_HCode, Pr_Overtime_15.Date_Work, Pr_Overtime_15.Shift_Code
                    ) Pr_Overtime_15
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_15_Max.TimeIn < Pr_Overtime_15_Max.TimeOut_New
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_15_Max.TimeIn, Pr_Overtime_15_Max.TimeOut_New)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_15_Max.TimeIn, DATEADD(DAY, 1, Pr_Overtime_15_Max.TimeOut_New))
                            END)/60.0 * Empl_Percent param,
                            (sum(Pr_Overtime_15_Max.Work_Rate) - SUM(Pr_Overtime_15_Max.Work_Rate_Work) + SUM(Pr_Overtime_15_Max.Work_Rate_Holiday))/100.0 * Empl_Percent _150,
                            (SUM(Pr_Overtime_15_Max.Work_Rate_Work))/100.0 * Empl_Percent _200,
                            (SUM(Pr_Overtime_15_Max.Work_Rate_Holiday))/100.0 * Empl_Percent _270,
                            (SUM(Pr_Overtime_15_Max.Work_Rate_Holiday))/100.0 * Empl_Percent _390
                        FROM Pr_Overtime_15_Max
                        WHERE Pr_Overtime_15_Max.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_15_Max.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_15_Max.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_15_Max.Status = 2 AND Pr_Overtime_15_Max.Apr_Status_HR = 3
                        AND ISNULL(Pr_Overtime_15_Max.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_15_Max.Empl_HCode, Pr_Overtime_15_Max.Date_Work, Pr_Overtime_15_Max.Shift_Code
                    ) Pr_Overtime_15_Max
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_Holiday.TimeIn < Pr_Overtime_Holiday.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Holiday.TimeIn, Pr_Overtime_Holiday.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Holiday.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Holiday.TimeOut))
                            END)/60.0 * Empl_Percent param
                        FROM Pr_Overtime_Holiday
                        WHERE Pr_Overtime_Holiday.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Holiday.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Holiday.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Holiday.Status = 2 AND Pr_Overtime_Holiday.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Holiday.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Holiday.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Holiday.Empl_HCode, Pr_Overtime_Holiday.Date_Work, Pr_Overtime_Holiday.Shift_Code
                    ) Pr_Overtime_Holiday
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_Holiday_WO.TimeIn < Pr_Overtime_Holiday_WO.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Holiday_WO.TimeIn, Pr_Overtime_Holiday_WO.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Holiday_WO.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Holiday_WO.TimeOut))
                            END)/60.0 * Empl_Percent param
                        FROM Pr_Overtime_Holiday_WO
                        WHERE Pr_Overtime_Holiday_WO.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Holiday_WO.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Holiday_WO.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Holiday_WO.Status = 2 AND Pr_Overtime_Holiday_WO.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Holiday_WO.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Holiday_WO.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Holiday_WO.Empl_HCode, Pr_Overtime_Holiday_WO.Date_Work, Pr_Overtime_Holiday_WO.Shift_Code
                    ) Pr_Overtime_Holiday_WO
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_Holiday_WO_Max.TimeIn < Pr_Overtime_Holiday_WO_Max.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Holiday_WO_Max.TimeIn, Pr_Overtime_Holiday_WO_Max.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Holiday_WO_Max.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Holiday_WO_Max.TimeOut))
                            END)/60.0 * Empl_Percent param
                        FROM Pr_Overtime_Holiday_WO_Max
                        WHERE Pr_Overtime_Holiday_WO_Max.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Holiday_WO_Max.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Holiday_WO_Max.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Holiday_WO_Max.Status = 2 AND Pr_Overtime_Holiday_WO_Max.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Holiday_WO_Max.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Holiday_WO_Max.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Holiday_WO_Max.Empl_HCode, Pr_Overtime_Holiday_WO_Max.Date_Work, Pr_Overtime_Holiday_WO_Max.Shift_Code
                    ) Pr_Overtime_Holiday_WO_Max
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_Normal_200.TimeIn < Pr_Overtime_Normal_200.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Normal_200.TimeIn, Pr_Overtime_Normal_200.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Normal_200.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Normal_200.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_Normal_200.Total_OT_Hours - (Pr_Overtime_Normal_200.Work_Hours + Pr_Overtime_Normal_200.Shift_Hours + Pr_Overtime_Normal_200.Holiday_Hours))/100.0 * Empl_Percent _150,
                            SUM(Pr_Overtime_Normal_200.Work_Hours)/100.0 * Empl_Percent _200,
                            SUM(Pr_Overtime_Normal_200.Shift_Hours)/100.0 * Empl_Percent _210,
                            SUM(Pr_Overtime_Normal_200.Holiday_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_Normal_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_AB,
                            SUM(Pr_Overtime_Normal_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_N,
                            SUM(Pr_Overtime_Normal_200.Holiday_Hours - Pr_Overtime_Normal_200.Holiday_WO_Hours)/100.0 * Empl_Percent _390,
                            SUM((Pr_Overtime_Normal_200.Holiday_Hours - Pr_Overtime_Normal_200.Holiday_WO_Hours)/1.5)/100.0 * Empl_Percent _390_AB,
                            SUM((Pr_Overtime_Normal_200.Holiday_Hours - Pr_Overtime_Normal_200.Holiday_WO_Hours)/1.5)/100.0 * Empl_Percent _390_N
                        FROM Pr_Overtime_Normal_200
                        WHERE Pr_Overtime_Normal_200.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Normal_200.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Normal_200.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Normal_200.Status = 2 AND Pr_Overtime_Normal_200.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Normal_200.Split_Yn_FullHoliday, 'N') = 'N'
                        and isnull(Pr_Overtime_Normal_200.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Normal_200.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Normal_200.Empl_HCode, Pr_Overtime_Normal_200.Date_Work, Pr_Overtime_Normal_200.Shift_Code
                    ) Pr_Overtime_Normal_200
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_Normal_270.TimeIn < Pr_Overtime_Normal_270.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Normal_270.TimeIn, Pr_Overtime_Normal_270.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Normal_270.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Normal_270.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_Normal_270.Holiday_Hours + Pr_Overtime_Normal_270.Holiday_WO_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_Normal_270.Holiday_WO_Hours)/100.0 * Empl_Percent _270_AB,
                            SUM(Pr_Overtime_Normal_270.Holiday_WO_Hours)/100.0 * Empl_Percent _270_N,
                            SUM(Pr_Overtime_Normal_270.Holiday_Hours)/100.0 * Empl_Percent _390,
                            SUM(Pr_Overtime_Normal_270.Holiday_Hours)/1.5/100.0 * Empl_Percent _390_AB,
                            SUM(Pr_Overtime_Normal_270.Holiday_Hours)/1.5/100.0 * Empl_Percent _390_N
                        FROM Pr_Overtime_Normal_270
                        WHERE Pr_Overtime_Normal_270.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Normal_270.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Normal_270.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Normal_270.Status = 2 AND Pr_Overtime_Normal_270.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Normal_270.Split_Yn_FullHoliday, 'N') = 'Y'
                        and isnull(Pr_Overtime_Normal_270.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Normal_270.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Normal_270.Empl_HCode, Pr_Overtime_Normal_270.Date_Work, Pr_Overtime_Normal_270.Shift_Code
                    ) Pr_Overtime_Normal_270
                    outer apply
                    (
                        SELECT 
                           SUM(
                           CASE
                                WHEN Pr_Overtime_Normal_390.TimeIn < Pr_Overtime_Normal_390.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_Normal_390.TimeIn, Pr_Overtime_Normal_390.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_Normal_390.TimeIn, DATEADD(DAY, 1, Pr_Overtime_Normal_390.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_Normal_390.Holiday_Hours)/100.0 * Empl_Percent _390,
                            SUM(Pr_Overtime_Normal_390.Holiday_Hours)/1.5/100.0 * Empl_Percent _390_AB,
                            SUM(Pr_Overtime_Normal_390.Holiday_Hours)/1.5/100.0 * Empl_Percent _390_N,
                            SUM(Pr_Overtime_Normal_390.Holiday_Off_Hours + Pr_Overtime_Normal_390.Holiday_WO_Hours)/100.0 * Empl_Percent _TBKK
                        FROM Pr_Overtime_Normal_390
                        WHERE Pr_Overtime_Normal_390.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_Normal_390.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_Normal_390.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_Normal_390.Status = 2 AND Pr_Overtime_Normal_390.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_Normal_390.Split_Yn_FullHoliday, 'N') = 'N'
                        and isnull(Pr_Overtime_Normal_390.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_Normal_390.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_Normal_390.Empl_HCode, Pr_Overtime_Normal_390.Date_Work, Pr_Overtime_Normal_390.Shift_Code
                    ) Pr_Overtime_Normal_390
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_W_200.TimeIn < Pr_Overtime_W_200.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_W_200.TimeIn, Pr_Overtime_W_200.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_W_200.TimeIn, DATEADD(DAY, 1, Pr_Overtime_W_200.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_W_200.Total_OT_Hours - (Pr_Overtime_W_200.Work_Hours + Pr_Overtime_W_200.Shift_Hours + Pr_Overtime_W_200.Holiday_Hours))/100.0 * Empl_Percent _150,
                            SUM(Pr_Overtime_W_200.Work_Hours)/100.0 * Empl_Percent _200,
                            SUM(Pr_Overtime_W_200.Shift_Hours)/100.0 * Empl_Percent _210,
                            SUM(Pr_Overtime_W_200.Holiday_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_W_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_AB,
                            SUM(Pr_Overtime_W_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_N,
                            SUM(Pr_Overtime_W_200.Holiday_Hours - Pr_Overtime_W_200.Holiday_WO_Hours)/100.0 * Empl_Percent _390,
                            SUM(Pr_Overtime_W_200.Night_Work_Hours)/100.0 * Empl_Percent Night_Work_Hours
                        FROM Pr_Overtime_W_200
                        WHERE Pr_Overtime_W_200.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_W_200.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_W_200.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_W_200.Status = 2 AND Pr_Overtime_W_200.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_W_200.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_W_200.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_W_200.Empl_HCode, Pr_Overtime_W_200.Date_Work, Pr_Overtime_W_200.Shift_Code
                    ) Pr_Overtime_W_200
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_W_200_Max.TimeIn < Pr_Overtime_W_200_Max.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_W_200_Max.TimeIn, Pr_Overtime_W_200_Max.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_W_200_Max.TimeIn, DATEADD(DAY, 1, Pr_Overtime_W_200_Max.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_W_200_Max.Total_OT_Hours - (Pr_Overtime_W_200_Max.Work_Hours + Pr_Overtime_W_200_Max.Holiday_Hours))/100.0 * Empl_Percent _150,
                            SUM(Pr_Overtime_W_200_Max.Work_Hours)/100.0 * Empl_Percent _200,
                            SUM(Pr_Overtime_W_200_Max.Holiday_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_W_200_Max.Night_Work_Hours)/100.0 * Empl_Percent Night_Work_Hours
                        FROM Pr_Overtime_W_200_Max
                        WHERE Pr_Overtime_W_200_Max.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_W_200_Max.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_W_200_Max.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_W_200_Max.Status = 2 AND Pr_Overtime_W_200_Max.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_W_200_Max.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_W_200_Max.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_W_200_Max.Empl_HCode, Pr_Overtime_W_200_Max.Date_Work, Pr_Overtime_W_200_Max.Shift_Code
                    ) Pr_Overtime_W_200_Max
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_S_200.TimeIn < Pr_Overtime_S_200.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_S_200.TimeIn, Pr_Overtime_S_200.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_S_200.TimeIn, DATEADD(DAY, 1, Pr_Overtime_S_200.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_S_200.Total_OT_Hours - (Pr_Overtime_S_200.Work_Hours + Pr_Overtime_S_200.Shift_Hours + Pr_Overtime_S_200.Holiday_Hours))/100.0 * Empl_Percent _150,
                            SUM(Pr_Overtime_S_200.Work_Hours)/100.0 * Empl_Percent _200,
                            SUM(Pr_Overtime_S_200.Shift_Hours)/100.0 * Empl_Percent _210,
                            SUM(Pr_Overtime_S_200.Holiday_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_S_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_AB,
                            SUM(Pr_Overtime_S_200.Holiday_WO_Hours)/100.0 * Empl_Percent _270_N,
                            SUM(Pr_Overtime_S_200.Holiday_Hours - Pr_Overtime_S_200.Holiday_WO_Hours)/100.0 * Empl_Percent _390,
                            SUM(Pr_Overtime_S_200.Night_Work_Hours)/100.0 * Empl_Percent Night_Work_Hours
                        FROM Pr_Overtime_S_200
                        WHERE Pr_Overtime_S_200.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_S_200.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_S_200.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_S_200.Status = 2 AND Pr_Overtime_S_200.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_S_200.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_S_200.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_S_200.Empl_HCode, Pr_Overtime_S_200.Date_Work, Pr_Overtime_S_200.Shift_Code
                    ) Pr_Overtime_S_200
                    outer apply
                    (
                        SELECT 
                            SUM(
                           CASE
                                WHEN Pr_Overtime_S_200_Max.TimeIn < Pr_Overtime_S_200_Max.TimeOut
                                    THEN DATEDIFF(MINUTE, Pr_Overtime_S_200_Max.TimeIn, Pr_Overtime_S_200_Max.TimeOut)
                                ELSE DATEDIFF(MINUTE, Pr_Overtime_S_200_Max.TimeIn, DATEADD(DAY, 1, Pr_Overtime_S_200_Max.TimeOut))
                            END)/60.0 * Empl_Percent param,
                            SUM(Pr_Overtime_S_200_Max.Total_OT_Hours - (Pr_Overtime_S_200_Max.Work_Hours + Pr_Overtime_S_200_Max.Holiday_Hours))/100.0 * Empl_Percent _150,
                            SUM(Pr_Overtime_S_200_Max.Work_Hours)/100.0 * Empl_Percent _200,
                            SUM(Pr_Overtime_S_200_Max.Holiday_Hours)/100.0 * Empl_Percent _270,
                            SUM(Pr_Overtime_S_200_Max.Night_Work_Hours)/100.0 * Empl_Percent Night_Work_Hours
                        FROM Pr_Overtime_S_200_Max
                        WHERE Pr_Overtime_S_200_Max.Empl_HCode = Latest_Pr_Device_Record.Empl_HCode 
                        AND Pr_Overtime_S_200_Max.Date_Work >= Latest_Pr_Device_Record.Date_Parent AND Pr_Overtime_S_200_Max.Date_Work <= Latest_Pr_Device_Record.Date_Time
                        AND Pr_Overtime_S_200_Max.Status = 2 AND Pr_Overtime_S_200_Max.Apr_Status_HR in (3, 4)
                        and isnull(Pr_Overtime_S_200_Max.Split_Yn, 'N') = 'N'
                        AND ISNULL(Pr_Overtime_S_200_Max.Shift_Code, '') = ISNULL(Latest_Pr_Device_Record.Shift_Code, '')
                        group by Pr_Overtime_S_200_Max.Empl_HCode, Pr_Overtime_S_200_Max.Date_Work, Pr_Overtime_S_200_Max.Shift_Code
                    ) Pr_Overtime_S_200_Max
                ) A

                select *
                into #result
                from (
                select
                    #ShiftData.Empl_Salary_New_GUID,
                    #ShiftData.Empl_Code,
                    #ShiftData.Empl_Salary,
                    isnull(#ShiftData.Row_Eff,0) as Row_Eff, 
                    sum(isnull(#ShiftData.Row_OT,0) - isnull(Row_Eff,0)) as Row_OT, 
                    sum(isnull(#ShiftData.Row_OT_150,0)) as Row_OT_150, 
                    sum(isnull(#ShiftData.Row_OT_200,0)) as Row_OT_200, 
                    sum(isnull(#ShiftData.Row_OT_210,0)) as Row_OT_210, 
                    sum(isnull(#ShiftData.Row_OT_270,0)) as Row_OT_270, 
                    sum(isnull(#ShiftData.Row_OT_270_AB,0)) as Row_OT_270_AB, 
                    sum(isnull(#ShiftData.Row_OT_270_N,0)) as Row_OT_270_N, 
                    sum(isnull(#ShiftData.Row_OT_390,0)) as Row_OT_390, 
                    sum(isnull(#ShiftData.Row_OT_390_AB,0)) as Row_OT_390_AB, 
                    sum(isnull(#ShiftData.Row_OT_390_N,0)) as Row_OT_390_N
                FROM #ShiftData
                group by #ShiftData.Empl_Salary_New_GUID,
                    #ShiftData.Empl_Code,
                    #ShiftData.Empl_Salary,
	                isnull(#ShiftData.Row_Eff,0)

                union all

                select
                    #ShiftData.Empl_Salary_New_GUID,
                    #ShiftData.Empl_Code,
                    #ShiftData.Empl_Salary,
                    0 as Row_Eff, 
                    0 as Row_OT, 
                    sum(isnull(#ShiftData.Row_OT_150,0)) as Row_OT_150, 
                    sum(isnull(#ShiftData.Row_OT_200,0)) as Row_OT_200, 
                    sum(isnull(#ShiftData.Row_OT_210,0)) as Row_OT_210, 
                    sum(isnull(#ShiftData.Row_OT_270,0)) as Row_OT_270, 
                    sum(isnull(#ShiftData.Row_OT_270_AB,0)) as Row_OT_270_AB, 
                    sum(isnull(#ShiftData.Row_OT_270_N,0)) as Row_OT_270_N, 
                    sum(isnull(#ShiftData.Row_OT_390,0)) as Row_OT_390, 
                    sum(isnull(#ShiftData.Row_OT_390_AB,0)) as Row_OT_390_AB, 
                    sum(isnull(#ShiftData.Row_OT_390_N,0)) as Row_OT_390_N
                FROM #ShiftData
                group by #ShiftData.Empl_Salary_New_GUID,
                    #ShiftData.Empl_Code,
                    #ShiftData.Empl_Salary) R
                

                ;WITH Custom_Data AS (
                    SELECT *,
                        (ROW_OT_150/$this.f(prime,epsilon)0x000a0) AS TBLV_150,
                        (ROW_OT_200/$this.f(prime,epsilon)0x000a0) AS TBLV_200,
                        (ROW_OT_210/$this.f(prime,epsilon)0x000a0) AS TBLV_210,
                        (ROW_OT_270/$this.f(prime,epsilon)0x000a0) AS TBLV_270,
                        (ROW_OT_270_AB/$this.f(prime,epsilon)0x000a0) AS TBLV_270_AB,
                        (ROW_OT_270_N/$this.f(prime,epsilon)0x000a0) AS TBLV_270_N,
                        (ROW_OT_390/$this.f(prime,epsilon)0x000a0) AS TBLV_390,
                        (ROW_OT_390_AB/$this.f(prime,epsilon)0x000a0) AS TBLV_390_AB,
                        (ROW_OT_390_N/$this.f(prime,epsilon)0x000a0) AS TBLV_390_N,
                        ((ROW_OT_150 + ROW_OT_200 + ROW_OT_210)/$this.f(prime,epsilon)0x000a0) AS TBLV_150_200_210,
                        ((ROW_OT_270 + ROW_OT_270_N -(ROW_OT_270_AB))/$this.f(prime,epsilon)0x000a0) AS TBLV_270_N_AB,
                        ((ROW_OT_390 + ((ROW_OT_390_AB + ROW_OT_390_N)*1.5))/$this.f(prime,epsilon)0x000a0) AS TBLV_390_X15
                    FROM #result
                ),

                Thanh_Renbevan_Tang_Ca AS (
                    SELECT *,
                        TBLV_150 * Empl_Salary AS TT_TC_150,
                        TBLV_200 * Empl_Salary AS TT_TC_200,
                        TBLV_210 * Empl_Salary AS TT_TC_210,
                        TBLV_270 * Empl_Salary AS TT_TC_270,
                        TBLV_270_AB * Empl_Salary AS TT_TC_270_AB,
                        TBLV_270_N * Empl_Salary AS TT_TC_270_N,
                        TBLV_390 * Empl_Salary AS TT_TC_390,
                        TBLV_390_AB * Empl_Salary AS TT_TC_390_AB,
                        TBLV_390_N * Empl_Salary AS TT_TC_390_N,
                        TBLV_150_200_210 * Empl_Salary AS TT_TC_150_200_210,
                        TBLV_270_N_AB * Empl_Salary AS TT_TC_270_N_AB,
                        TBLV_390_X15 * Empl_Salary AS TT_TC_390_X15
                    FROM Custom_Data
                ),

                Thu_Nhap_Thuc_Te AS (
                    SELECT *,
                        TT_TC_150 + TT_TC_200 + TT_TC_210 + TT_TC_270 + TT_TC_390 AS TN_THUC_TE
                    FROM Thanh_Renbevan_Tang_Ca
                )

                --SELECT * FROM Thu_Nhap_Thuc_Te

                select #data.Empl_Salary_New_GUID, #data.Empl_Code, #data.Empl_Salary, 
	                Thu_Nhap_Thuc_Te.Row_Eff,
	                Thu_Nhap_Thuc_Te.Row_OT,
	                Thu_Nhap_Thuc_Te.Row_OT_150,	
	                Thu_Nhap_Thuc_Te.Row_OT_200,
	                Thu_Nhap_Thuc_Te.Row_OT_210,	
	                Thu_Nhap_Thuc_Te.Row_OT_270,
	                Thu_Nhap_Thuc_Te.Row_OT_270_AB,
	                Thu_Nhap_Thuc_Te.Row_OT_270_N,
	                Thu_Nhap_Thuc_Te.Row_OT_390,
	                Thu_Nhap_Thuc_Te.Row_OT_390_AB,
	                Thu_Nhap_Thuc_Te.Row_OT_390_N	
                from #data
                left join Thu_Nhap_Thuc_Te on #data.Empl_Code = Thu_Nhap_Thuc_Te.Empl_Code
                and #data.Empl_Salary_New_GUID = Thu_Nhap_Thuc_Te.Empl_Salary_New_GUID

                ;WITH LatestRows AS (
	                SELECT
		                Pr_Employee_Salary_New_Day.Empl_Code,
		                Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID,
		                ROW_NUMBER() OVER (PARTITION BY Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID ORDER BY Pr_Employee_Salary_New_Day.AddDate DESC) as CountRow
	                from Pr_Employee_Salary_New_Day
	                where Pr_Employee_Salary_New_Day.Status = 2
	                and Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID is not null
                )

                select Pr_Employee_Salary_New_Day_List.*, 
	                Pr_Employee_Salary_New_Day.Day_Extra,
	                Pr_Employee_Salary_New_Day.Day_Other_Allow,
	                Pr_Employee_Salary_New_Day.Advance_Month
                from Pr_Employee_Salary_New_Day_List
                left join 
                (
	                SELECT *
	                FROM LatestRows
	                WHERE CountRow = 1
                ) LatestRows on Pr_Employee_Salary_New_Day_List.Empl_Code = LatestRows.Empl_Code
                and Pr_Employee_Salary_New_Day_List.Empl_Salary_New_GUID = LatestRows.Empl_Salary_New_GUID
                left join Pr_Employee_Salary_New_Day on LatestRows.Empl_Code = Pr_Employee_Salary_New_Day.Empl_Code
                and LatestRows.Empl_Salary_New_GUID = Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID
                OUTER APPLY
                (
	                select SUM(ISNULL(Pr_Employee_Salary_New_Day.Time_Work,0)) as Total_Time_Work2
	                from Pr_Employee_Salary_New_Day
	                WHERE Pr_Employee_Salary_New_Day.Empl_Salary_New_GUID = LatestRows.Empl_Salary_New_GUID
                ) Pr_Employee_Salary_New_Day_Time_Work
                ";
                                    // The percent factor inside the batch works like this: a
                                    // stored value of 150 gives 150/100.0 = 1.50, a stored 0 gives
                                    // 1.0, and when no Type 'SA' row exists the variable stays
                                    // NULL, the = 0 test is not true, and ISNULL turns it into 0,
                                    // so every scaled sum becomes 0. Hours are measured in minutes
                                    // from TimeIn to TimeOut, adding a day when TimeOut is not
                                    // after TimeIn; for example 22:00 to 06:00 gives 480 minutes,
                                    // which is 8 hours.
                                    using (SqlCommand __cmdIns = new SqlCommand(__sqlCmd, cn))
                                    {
                                        // The batch builds several temporary tables in one round
                                        // trip; running past this timeout throws, and the handler
                                        // below rolls the transaction back.
                                        __cmdIns.CommandTimeout = garreriaMain.SQLCommandTimeout;
                                        // Text mode sends the whole batch as one request. Inside
                                        // it, an overtime period counts toward Row_OT only when
                                        // none of the twelve category tables has a row for the
                                        // same Empl_HCode, Date_Work and Shift_Code, and #result
                                        // subtracts Row_Eff from it. Category rows need Status 2
                                        // and Apr_Status_HR 3 in Pr_Overtime_15 and its Max table,
                                        // 3 or 4 elsewhere, plus Split_Yn 'N' where that column is
                                        // tested.
                                        __cmdIns.CommandType = CommandType.Text;

                                        // The batch id is sent as nvarchar(50), which holds the
                                        // 36-character string form of a GUID, and is the
                                        // @Empl_Salary_New_GUID value the first statement matches.
                                        SqlParameter pSqlError = new SqlParameter("Empl_Salary_New_GUID", id);
                                        pSqlError.Direction = ParameterDirection.Input;
                                        pSqlError.SqlDbType = SqlDbType.NVarChar;
                                        pSqlError.Size = 50;
                                        __cmdIns.Parameters.Add(pSqlError);

                                        // The current user id goes in as an nvarchar(50) input
                                        // named sUserCode.
                                        SqlParameter pEmpl_Staff_No = new SqlParameter("sUserCode", garreriaMain.UserInfo.UserID);
                                        pEmpl_Staff_No.Direction = ParameterDirection.Input;
                                        pEmpl_Staff_No.SqlDbType = SqlDbType.NVarChar;
                                        pEmpl_Staff_No.Size = 50;
                                        __cmdIns.Parameters.Add(pEmpl_Staff_No);

                                        // The value read from UserInfo.Local_network goes in the
                                        // same way, named sComputer.
                                        SqlParameter pEmpl_Comp_Name = new SqlParameter("sComputer", garreriaMain.UserInfo.Local_network);
                                        pEmpl_Comp_Name.Direction = ParameterDirection.Input;
                                        pEmpl_Comp_Name.SqlDbType = SqlDbType.NVarChar;
                                        pEmpl_Comp_Name.Size = 50;
                                        __cmdIns.Parameters.Add(pEmpl_Comp_Name);

                                        // An nvarchar output parameter with Size -1, which
                                        // SqlClient sends as nvarchar(max). It starts as an empty
                                        // string, and after execution its text is how this method
                                        // learns whether the batch reported an error.
                                        SqlParameter pSqlString = new SqlParameter("sqlString", "");
                                        pSqlString.Direction = ParameterDirection.Output;
                                        pSqlString.SqlDbType = SqlDbType.NVarChar;
                                        pSqlString.Size = -1;
                                        __cmdIns.Parameters.Add(pSqlString);
                                        // SqlClient refuses to run a command on a connection that
                                        // has a pending local transaction unless the command's
                                        // Transaction is set to it, so this assignment is required
                                        // for the batch to run inside the bulk copy's transaction.
                                        __cmdIns.Transaction = transaction;

                                        try
                                        {
                                            // ExecuteNonQuery runs every statement and discards
                                            // the result sets the SELECTs produce, so the only
                                            // value this method takes from the batch is the output
                                            // parameter.
                                            int irow = __cmdIns.ExecuteNonQuery();
                                            // A DBNull output converts to an empty string here,
                                            // which counts as success just like an untouched empty
                                            // value.
                                            msg = __cmdIns.Parameters["sqlString"].Value.ToString();
                                            // Any non-empty text counts as failure. Trace: the
                                            // batch returns x, this throws "ERROR : x", the
                                            // handler below rolls back and rethrows, the second
                                            // stage resets statuses to 1, and the outermost
                                            // handler returns false with msg replaced by "ERROR :
                                            // x".
                                            if (string.Equals(msg, string.Empty) == false)
                                            {
                                                throw new Exception(string.Format("ERROR : {0}", msg));
                                            }
                                        }
                                        catch (Exception objException)
                                        {
                                            // Hands the failure on, with its type and message, to
                                            // the handler that rolls back.
                                            throw objException;
                                        }
                                    }

                                    // Reached only after the bulk copy and the batch both
                                    // succeeded with no error text; the copies and their move to
                                    // Status 2 become permanent together.
                                    transaction.Commit();
                                }
                                catch (Exception objException)
                                {
                                    // Rollback discards the bulk-inserted copies and the batch's
                                    // changes, then the exception continues to the status-reset
                                    // handler.
                                    transaction.Rollback();
                                    throw objException;
                                }
                            }
                        }
                    }
                }
                catch (Exception objException)
                {
                    // Resets every row that is still Modified, not only those moved to Status 5; a
                    // Modified row that had, say, Status 4 and was never copied also ends at
                    // Status 1. The rows stay Modified after EndEdit.
                    foreach (DataRow row in tblUpdate.Rows)
                    {
                        if (row.RowState == DataRowState.Modified)
                        {
                            row["Status"] = 1;
                            row.EndEdit();
                        }
                    }

                    // Logged here and rethrown, so a second-stage failure appears twice in the log
                    // under the same name, once here and once from the outermost handler.
                    ExceptionManager.SaveLogError("Pr_Employee_Salary_New_Day_HR.UpdateData", objException);
                    throw objException;
                }

                // Reached after a commit or when no row qualified; on success the rows in
                // tblUpdate keep Status 5 in memory while their database copies were moved to
                // Status 2.
                return true;
            }
            catch (Exception objException)
            {
                // Catches first-stage errors and rethrown second-stage ones alike; both are
                // logged, and msg receives the exception message.
                ExceptionManager.SaveLogError("Pr_Employee_Salary_New_Day_HR.UpdateData", objException);
                msg = objException.Message;
                // Callers learn of failure only through false and msg; this method does not let
                // the exception out.
                return false;
            }
        }
        /// <summary>
        /// Passes tblUpdate as a table-valued parameter to the stored procedure
        /// Pr_Employee_Salary_New_Day_Update_Number_Send and returns nothing: failures are logged
        /// and swallowed, so a caller cannot tell from the call whether it succeeded.
        /// SetConnectionEncryption(false) is called first and SetConnectionEncryption(true) always
        /// runs in finally, including after the catch returns, which leaves the setting true even
        /// if it was false on entry.
        /// </summary>
        public static void UpdateColumnNumberSend(GARRERIAMain garreriaMain, DataTable tblUpdate)
        {
            try
            {
                garreriaMain.SetConnectionEncryption(false);

                string __sqlCmd;
                // The name is passed to GetSqlStringCommand and then switched to
                // CommandType.StoredProcedure, so it runs as a procedure call rather than as ad
                // hoc text.
                __sqlCmd = @"Pr_Employee_Salary_New_Day_Update_Number_Send";
                DbCommand __cmd = garreriaMain.DbMain.GetSqlStringCommand(__sqlCmd);
                __cmd.CommandType = CommandType.StoredProcedure;

                // SqlDbType.Structured makes tblUpdate a table-valued parameter; SqlClient sends
                // its columns by position, so tblUpdate's column count and types must match the
                // procedure's table type, or the server rejects the call and the error ends up
                // only in the log.
                int iList_Pr_Employee_Salary_New_GUID = __cmd.Parameters.Add(
                new SqlParameter(
                    "List_Pr_Employee_Salary_New_GUID",
                    tblUpdate)
                {
                    SqlDbType = SqlDbType.Structured
                });

                int __row = garreriaMain.DbMain.ExecuteNonQuery(__cmd);
            }
            catch (Exception objException)
            {
                // Logged under the UpdateColumnNumberSend name; the return still passes through
                // finally, which restores the encryption setting.
                ExceptionManager.SaveLogError("Pr_Employee_Salary_New_Day_HR.UpdateColumnNumberSend", objException);
                return;
            }
            finally
            {
                // Runs on success and on failure alike.
                garreriaMain.SetConnectionEncryption(true);
            }
        }       
        /// <summary>
        /// Fills comment and formEmail from the first two columns of the rows that
        /// Usp_SysConfigs_Detail_Load returns for type FRAME_NOTIFICATIONS, subtype
        /// SEND_MAIL_SA_PAYSLIP and name 'Email'. Each row overwrites both values, so with several
        /// rows the last one wins; with no rows, or an error before the first assignment, both keep
        /// the values the caller passed in. Errors are logged and not rethrown.
        /// </summary>
        public static void GetCommentSendMailPayslip(GARRERIAMain garreriaMain, ref string comment, ref string formEmail)
        {
            try
            {
                string __sqlCmd;
                // The call is built as text: the type constant is concatenated in directly, and
                // the subtype and name fill {0} and {1}; each value sits inside single quotes,
                // giving Usp_SysConfigs_Detail_Load @type = '...', @subType = '...', @name =
                // 'Email'.
                __sqlCmd = String.Format(@"Usp_SysConfigs_Detail_Load @type = '" + Hr_Notifications_Type.FRAME_NOTIFICATIONS + @"', @subType = '{0}', @name = '{1}'", Hr_Notifications_Type.SEND_MAIL_SA_PAYSLIP, "Email");
                DbCommand __cmd = garreriaMain.DbMain.GetSqlStringCommand(__sqlCmd);
                // The reader is disposed by the using block even when a read throws.
                using (IDataReader reader = garreriaMain.DbMain.ExecuteReader(__cmd))
                {


                    while (reader.Read())
                    {
                        // GetString does not accept DBNull: a null in column 0 throws before
                        // anything is assigned for that row, while a null in column 1 throws after
                        // comment has already changed, leaving comment from this row and formEmail
                        // from an earlier row or from the caller.
                        comment = reader.GetString(0);
                        formEmail = reader.GetString(1);
                    }
                }
            }
            catch (Exception objException)
            {
                // Logged under the label Hr_Notifications; the method returns normally, so the
                // only trace of a failure for the caller is the values left in the ref arguments.
                ExceptionManager.SaveLogError("Hr_Notifications", objException);
            }
        }
        /// <summary>
        /// Sends one day's work figures, and for timesheet type "D" also wage amounts, to the Weway
        /// API and returns an ErrorAdvanceNum code. The checks run in a fixed order and the first
        /// failing one decides the code: API settings, registration info, company code, wage table
        /// load, required columns, row count, then the post. On OK, msg holds the response as JSON;
        /// on Error, the exception message; on other codes it holds a load or column message, or is
        /// empty or unchanged.
        /// </summary>
        public static int WeWay_SendSalaryDay(GARRERIAMain garreriaMain, DateTime dayWork, string timeKeepingType, string listEmployee, ref string msg)
        {
            try
            {
                // Loads the API account settings for the Weway_Advance entry; only the first row
                // is used later, for Api_UserName.
                DataTable dtApi = Hr_Bussiness_Api.LoadDataTable(garreriaMain, GARRERIAHrmBussinessApi.Weway_Advance, Type_Signature.Hrm_Advance);
                if (dtApi == null || dtApi.Rows.Count < 1)
                {
                    return ErrorAdvanceNum.No_APIWeway;
                }

                // Registration data for the same entry; a null or empty result returns the same
                // No_APIWeway code as missing API settings, so the code alone does not say which
                // of the two was absent.
                DataTable tblWawayInfo = Weway_Registration_Info.LoadDataTable(garreriaMain, GARRERIAHrmBussinessApi.Weway_Advance);
                if (tblWawayInfo == null || tblWawayInfo.Rows.Count < 1)
                {
                    return ErrorAdvanceNum.No_APIWeway;
                }

                // Both values come from the first registration row only; ToString turns a DBNull
                // into an empty string, so a null Company_Code fails the check below, while a null
                // TimesheetType simply selects the second payload shape.
                string Company_Code = tblWawayInfo.Rows[0]["Company_Code"].ToString();
                string Type = tblWawayInfo.Rows[0]["TimesheetType"].ToString();
                if (string.IsNullOrEmpty(Company_Code))
                {
                    return ErrorAdvanceNum.No_CompanyCode;
                }

                // The client is built from the API user name and then given the company code; this
                // happens before the wage table is loaded, so an error here ends in the catch with
                // Error.
                Weway_API _api = new Weway_API(garreriaMain, dtApi.Rows[0]["Api_UserName"].ToString());
                _api.Company_Code = Company_Code;

                // Two payload shapes are prepared up front with the same company code and type;
                // only the one matching Type is filled and sent.
                TimeSheetInfo _infoApi = new TimeSheetInfo();
                TimeSheetInfo2 _infoApi2 = new TimeSheetInfo2();
                _infoApi.company_code = Company_Code;
                _infoApi.type = Type;

                _infoApi2.company_code = Company_Code;
                _infoApi2.type = Type;

                TimeSheetInfoData _infoApiDt = new TimeSheetInfoData();
                TimeSheetInfoData2 _infoApiDt2 = new TimeSheetInfoData2();
                List<TimeSheetInfoData> listInfoApiDt = new List<TimeSheetInfoData>();
                List<TimeSheetInfoData2> listInfoApiDt2 = new List<TimeSheetInfoData2>();

                // Cleared so that the load below can report failure through msg: any non-empty
                // text after that call counts as an error even when a table came back.
                msg = string.Empty;

                // listEmployee and timeKeepingType are passed through unchanged; this method
                // neither parses nor checks them.
                DataTable tblUsp = GetUsp_WewayGetTableSendSalaryDay(garreriaMain, dayWork, timeKeepingType, ref msg, listEmployee);
                if (tblUsp == null || string.Equals(msg, string.Empty) == false)
                {
                    return ErrorAdvanceNum.GetUsp_WewayGetTable;
                }

                // The wage column is required even when Type is not "D", where its values are
                // never read. The check runs before the row-count test, so an empty table missing
                // a column returns GetUsp_WewayGetTable rather than No_ApiData.
                if (tblUsp.Columns.Contains("Empl_Total_SA_TT") == false)
                {
                    // The message names the missing column; the code is the same as for a failed
                    // load, so msg is what tells the two apart.
                    msg = "Không có cột [Empl_Total_SA_TT] trong bảng dữ liệu tiền công";
                    return ErrorAdvanceNum.GetUsp_WewayGetTable;
                }

                if (tblUsp.Columns.Contains("Empl_Total_Work_SA") == false)
                {
                    // Same handling for the work-day column.
                    msg = "Không có cột [Empl_Total_Work_SA] trong bảng dữ liệu tiền công";
                    return ErrorAdvanceNum.GetUsp_WewayGetTable;
                }

                // A table with the right columns but no rows returns No_ApiData with msg still
                // empty.
                if (tblUsp.Rows.Count <= 0)
                {
                    return ErrorAdvanceNum.No_ApiData;
                }

                // Rows are taken in the order the load returned them, and that order is kept in
                // the payload list.
                foreach (DataRow row in tblUsp.Rows)
                {
                    // Rows whose Empl_Code has two characters or fewer are skipped, for example an
                    // empty string from a DBNull or "A1"; a three-character code such as "A12" is
                    // sent.
                    if (row["Empl_Code"].ToString().Length > 2)
                    {
                        // string.Equals compares ordinally and case-sensitively, so only an exact
                        // "D" takes the wage branch; "d" or " D" goes to the work-day-only branch.
                        if (string.Equals(Type, "D"))
                        {
                            // A new object per row keeps the list entries separate; reusing one
                            // instance would make every entry show the last row's values.
                            _infoApiDt = new TimeSheetInfoData();
                            _infoApiDt.employee_code = row["Empl_Code"].ToString();
                            // The value goes through ToString and Convert.ToDecimal, both using
                            // the current culture, and is rounded by MathRoundDecimal to 0 decimal
                            // places before being sent as text. An empty cell gives an empty
                            // string, which Convert.ToDecimal rejects, so the call ends in the
                            // catch with Error and nothing is posted.
                            _infoApiDt.total_day_salary = Functions.MathRoundDecimal(Convert.ToDecimal(row["Empl_Total_SA_TT"].ToString()), 0).ToString();
                            // Work days are rounded to 1 decimal place through the same conversion
                            // path.
                            _infoApiDt.work_day = Functions.MathRoundDecimal(Convert.ToDecimal(row["Empl_Total_Work_SA"].ToString()), 1).ToString();
                            // The day is written as a four-digit year, two-digit month and
                            // two-digit day joined by hyphens; the time of day is dropped.
                            _infoApiDt.date = dayWork.ToString("yyyy-MM-dd");
                            listInfoApiDt.Add(_infoApiDt);
                        }
                        else
                        {
                            // Same fields as the "D" branch except total_day_salary, which is not
                            // set here.
                            _infoApiDt2 = new TimeSheetInfoData2();
                            _infoApiDt2.employee_code = row["Empl_Code"].ToString();
                            _infoApiDt2.work_day = Functions.MathRoundDecimal(Convert.ToDecimal(row["Empl_Total_Work_SA"].ToString()), 1).ToString();
                            _infoApiDt2.date = dayWork.ToString("yyyy-MM-dd");
                            listInfoApiDt2.Add(_infoApiDt2);
                        }
                    }
                }

                // Both lists are attached although only one is sent; if every row was skipped, the
                // chosen list is empty and is still posted.
                _infoApi.data = listInfoApiDt;
                _infoApi2.data = listInfoApiDt2;


                // The same ordinal test on Type as in the loop picks the payload, so the list that
                // was filled is the one that goes out.
                if (string.Equals(Type, "D"))
                {
                    // A null response returns No_JsonData with msg still empty; any non-null
                    // response counts as sent, whatever it contains.
                    var dicPost = _api.TimesheetUpdateToWeway(_infoApi);
                    if (dicPost == null)
                    {
                        return ErrorAdvanceNum.No_JsonData;
                    }

                    // The response object is written as JSON text with Newtonsoft's default
                    // settings and handed back through msg.
                    msg = JsonConvert.SerializeObject(dicPost);
                }
                else
                {
                    // Same handling for the second payload shape, passed to the same API method.
                    var dicPost = _api.TimesheetUpdateToWeway(_infoApi2);
                    if (dicPost == null)
                    {
                        return ErrorAdvanceNum.No_JsonData;
                    }

                    msg = JsonConvert.SerializeObject(dicPost);
                }

                return ErrorAdvanceNum.OK;

            }
            catch (Exception objExce)
            {
                // Any exception, from loading, conversion or the API call, returns Error with its
                // message in msg.
                msg = objExce.Message;
                return ErrorAdvanceNum.Error;
            }
        }
    }
}
