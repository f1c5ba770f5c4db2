/*
 * Helpers on this partial class that check check-in/out rows held in its DataTable property
 * against each other and against saved rows in Hr_Time_Checkinout. FindDuplicateRows runs only
 * when c3552d2e50c71e8ca8a0aa1d5ebf1591a is 0 and groups active rows in memory.
 * FindSavedDuplicateRows runs only when that field is 1 and sends a parameterized IN query to the
 * database, so for any one value of the field at most one of the two can return a non-empty set.
 * Get_Data_Missing_Day fills two placeholders in a large SQL text and loads the result.
 * CountEmployeeCheckTimes uses Check_Args to combine a passed table with the DataTable property,
 * and Get_DAY_Overall_overtime compares the current clock with a cutoff read from a system
 * variable.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.CheckInOut
{
    public partial class Hr_Time_Checkinout_Map : ObjectBase
    {
        /// <summary>
        /// Returns an empty set unless c3552d2e50c71e8ca8a0aa1d5ebf1591a is 0. Rows are read from
        /// the DataTable property, and the dataTable argument is only cloned below.
        /// </summary>
        public HashSet<string> FindDuplicateRows(DataTable dataTable)
        {
            // Starts as an empty set, so callers always get a set and never null.
            HashSet<string> retval = new HashSet<string>();

            if (c3552d2e50c71e8ca8a0aa1d5ebf1591a == 0)
            {
                // The test is a string comparison, so Deleted must render as exactly "0". A
                // boolean cell renders as "False" and is left out, and a table without a Deleted
                // column throws here.
                var sourceRows = DataTable.AsEnumerable().Where(p => p["Deleted"].ToString() == "0");
                var tmp_dataTable = dataTable.Clone();
                tmp_dataTable.TableName = "TMP";

                // The anonymous-type key compares by value, so two rows fall in one group when
                // both the EmployeeID text and the parsed CHECKTIME match. For example, rows (E1,
                // 08:00), (E1, 08:00) and (E1, 17:00) give one group of two, which is kept, and
                // one group of one, which is dropped. SelectMany then flattens the kept groups
                // back into rows. A DBNull CHECKTIME throws InvalidCastException.
                var duplicateEnumerable = sourceRows.GroupBy(p => new { EmployeeID = p["EmployeeID"].ToString(), CheckTime = Convert.ToDateTime(p["CHECKTIME"]) })
                    .Where(g => g.Count() > 1).SelectMany(g => g);

                // Each duplicate row passed the Deleted == "0" filter, and the HashSet collapses
                // repeated text, so the set ends up either empty or holding the single value "0".
                retval = new HashSet<string>(duplicateEnumerable.Select(p => p["Deleted"].ToString()));
            }

            return retval;
        }

        /// <summary>
        /// Returns an empty set unless c3552d2e50c71e8ca8a0aa1d5ebf1591a is 1. Otherwise it asks
        /// the database for saved rows whose CHECKTIME and EmployeeID both appear among the active
        /// in-memory rows.
        /// </summary>
        HashSet<string> FindSavedDuplicateRows(DataTable dataTable)
        {
            HashSet<string> retval = new HashSet<string>();

            if (c3552d2e50c71e8ca8a0aa1d5ebf1591a == 1)
            {
                var sourceRows = DataTable.AsEnumerable().Where(p => p["Deleted"].ToString() == "0");

                // This holds every distinct EmployeeID among the active rows, not only the
                // repeated ones.
                var duplicates = sourceRows.Select(p => p["EmployeeID"].ToString())
                    .Distinct().ToArray();
                // With no active rows there is nothing to match, so no query is sent and the empty
                // set is returned.
                if (duplicates.Length > 0)
                {
                    // No Distinct is applied here, so each active row adds one check-time
                    // parameter, even when several rows share the same time.
                    var datt = sourceRows.Select(p => p["CHECKTIME"]).ToArray();
                    // Parameter names are numbered by position, so the binding loops below can
                    // pair checkTimeParams[i] with datt[i] and employeeParams[i] with
                    // duplicates[i].
                    string[] checkTimeParams = datt.Select((v, i) => "@CHECKTIME" + i).ToArray();
                    string[] employeeParams = duplicates.Select((v, i) => "@EMPLOYEE_ID" + i).ToArray();

                    // Only parameter names go into the text; values are bound separately. For
                    // example, two check times and one employee produce: SELECT * FROM
                    // Hr_Time_Checkinout WHERE CHECKTIME IN (@CHECKTIME0,@CHECKTIME1) AND
                    // EmployeeID IN (@EMPLOYEE_ID0).
                    string[] sqlCommandArr = new string[5];
                    sqlCommandArr[0] = "SELECT * FROM Hr_Time_Checkinout WHERE CHECKTIME IN (";
                    sqlCommandArr[1] = string.Join(",", checkTimeParams);
                    sqlCommandArr[2] = ") AND EmployeeID IN (";
                    sqlCommandArr[3] = string.Join(",", employeeParams);
                    sqlCommandArr[4] = ")";

                    string sqlCommand = string.Concat(sqlCommandArr);
                    DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    for (int i = 0; i < datt.Length; i++)
                    {
                        // Each cell is converted to DateTime before it is bound. A DBNull cell
                        // throws InvalidCastException, and nothing here catches it.
                        GARRERIAMain.DbMain.AddInParameter(dbCmd, checkTimeParams[i], DbType.DateTime, Convert.ToDateTime(datt[i]));
                    }
                    for (int i = 0; i < duplicates.Length; i++)
                    {
                        GARRERIAMain.DbMain.AddInParameter(dbCmd, employeeParams[i], DbType.String, duplicates[i]);
                    }
                    // The loaded table must have a Deleted column. The set holds the distinct
                    // Deleted text of the matching saved rows.
                    retval = new HashSet<string>(GARRERIAMain.DbMain.LoadDataTable(dbCmd, "dataTable").AsEnumerable().Select(p => p["Deleted"].ToString()));
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns true when the row's table has no Deleted column. Otherwise it returns the
        /// Convert.ToBoolean result and falls back to false on any conversion error. Examples: true
        /// or 1 give true; 0 gives false; the string "0" throws FormatException and gives false;
        /// DBNull throws InvalidCastException and gives false. CountEmployeeCheckTimes counts only
        /// rows for which this returns false.
        /// </summary>
        bool Check_Args(DataRow dr)
        {
            bool retval = true;

            if (dr.Table.Columns.Contains("Deleted"))
            {
                try
                {
                    retval = Convert.ToBoolean(dr["Deleted"]);
                }
                catch (Exception)
                {
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// Reads SPDOCTEXDAY, collects employee ids and log dates from the DataTable property,
        /// fills the SQL placeholders and returns the loaded result table named "Data".
        /// </summary>
        DataTable Get_Data_Missing_Day()
        {
            // Stays 0 when the system variable cannot be read or converted, because the catch
            // below swallows the error. A value of 0 selects the extra recursive date fragment.
            var key_Document_EX_Type = 0;
            try
            {
                key_Document_EX_Type = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("SPDOCTEXDAY"));
            }
            catch (Exception)
            {
            }

            // Only rows passing IsActiveRow give employee ids, while log dates come from rows
            // passing IsActiveLogRow.
            var sourceRows = DataTable.AsEnumerable().Where(IsActiveRow);
            // Distinct ids joined by commas. For example, rows for E1, E2 and E1 give "E1,E2".
            string duplicates_EmployeeID = string.Join(",", sourceRows.Select(p => p["EmployeeID"].ToString()).Distinct());
            string duplicates_LOG_DATETIME = string.Join(",", DataTable.AsEnumerable().Where(IsActiveLogRow).Select(GetLogDate).Distinct());

            // When key_Document_EX_Type is nonzero, the fragment is empty, so the {1} placeholder
            // disappears from the SQL text.
            string typeDate_1 = key_Document_EX_Type == 0 ? @"
            UNION ALL 
            SELECT DATEADD(DAY, 1, SD)
            FROM CTE_DATE
            WHERE DATEADD(DAY, 1, SD) <= @FROM_DATE_1" : string.Empty;
            // A verbatim template that string.Format fills: {0} appears in several IN lists, and
            // {1} appears after @FROM_DATE and inside a later WHERE clause. Any literal brace
            // added to this text must be doubled or Format will throw. The final SELECT returns
            // employee and date pairs from CTE_EMP_DATE whose date is not in the computed
            // shift-date set and that fall inside an Enable = 1 effective-to-expired range.
            string sqlCommand = @"WITH CTE_EMP_DATE
AS(
    SELECT A.EMPLOYEE_ID, B.SD LOG_DATETIME
    FROM(
        SELECT EMPLOYEE_ID, RECORD_TIME FROM Hr_Employee
        WHERE STATUS_ID = 8
        AND EMPLOYEE_ID IN ({0})
        AND SHIFT_ID > 0
        AND IS_CHECK_IN_OUT = 1
    ) A
    JOIN (
        SELECT LOG_DATETIME FROM Hr_Time_Checkinout
        WHERE LOG_DATETIME BETWEEN @FROM_DATE {1} AND @TO_DATE
        AND DATEPART(DW, LOG_DATETIME) IN (1, 2, 3, 4, 5, 6)
        AND KEY_DOCUMENT_EX_TYPE <= 0
        AND DELETED = 0
        AND EMPLOYEE_ID IN ({0})
        GROUP BY LOG_DATETIME
    ) C ON C.LOG_DATETIME > A.RECORD_TIME
    CROSS JOIN (
        SELECT CONVERT(DATE, @FROM_DATE) SD
        UNION ALL 
        SELECT DATEADD(DAY, 1, SD)
        FROM CTE_DATE
        WHERE DATEADD(DAY, 1, SD) <= @TO_DATE_1
    ) B
    WHERE B.SD <> C.LOG_DATETIME
    AND NOT EXISTS (
    SELECT 1
    FROM Hr_Employee_Work_EX
    WHERE EMPLOYEE_ID = A.EMPLOYEE_ID
    AND WORK_EX_DATE_1 = B.SD
    AND STATUS_ID IN (2, 3, 7, 8)
    )
),
CTE_EMPLOYEE_SHIFT_LOG 
AS(
SELECT *, ROW_NUMBER() OVER (PARTITION BY EMPLOYEE_ID, EffectiveDate ORDER BY FromMonth DESC, EffectToMonth DESC) AS D_INDEX 
FROM GARRERIA_Employee_Info
WHERE Deleted = 0
),
CTE_DATA
AS(
SELECT *
FROM CTE_EMPLOYEE_SHIFT_LOG
WHERE (FromMonth <= @FROM_MONTH
AND EffectToMonth >= @TO_MONTH) OR EffectiveDate <= @TO_DATE_2
),
CTE_DATE_43 
AS(
    SELECT 1 ROW_ID, [EmployeeID]
          ,EffectiveDate SDT
          ,CASE WHEN ExpiredDate IS NULL THEN '9999/12/31' ELSE ExpiredDate END EDT
    FROM CTE_DATA
    WHERE D_INDEX = 1
),
CTE_DATE_1
AS(
    SELECT ROW_ID, [EmployeeID]
        ,CAST(CONVERT(CHAR(8), SDT, 112)+ Format(ShiftStartAt, 'hh\:mm\:ss') AS DATETIME) SDT
        ,CASE WHEN ShiftEndAt > ShiftStartAt THEN CAST(CONVERT(CHAR(8), SDT, 112)+ Format(ShiftEndAt, 'hh\:mm\:ss') AS DATETIME) 
              ELSE DATEADD(DAY, 1, CAST(CONVERT(CHAR(8), SDT, 112)+ Format(ShiftEndAt, 'hh\:mm\:ss') AS DATETIME)) END EDT
    FROM (
        SELECT ROW_ID, [EmployeeID]
               ,SDT
               ,CASE WHEN TB_SHIFT.ShiftStartAt > TB.ShiftStartAt THEN TB.ShiftStartAt ELSE TB_SHIFT.ShiftStartAt END ShiftStartAt
               ,CASE WHEN TB_SHIFT.ShiftEndAt > TB_SHIFT.ShiftStartAt AND TB_SHIFT.ShiftEndAt > TB.ShiftEndAt THEN TB.ShiftEndAt 
                     WHEN TB_SHIFT.ShiftEndAt > TB_SHIFT.ShiftStartAt AND TB_SHIFT.ShiftEndAt <= TB.ShiftEndAt THEN TB_SHIFT.ShiftEndAt 
                     WHEN TB_SHIFT.ShiftEndAt <= TB_SHIFT.ShiftStartAt AND TB_SHIFT.ShiftEndAt < TB.ShiftEndAt THEN TB.ShiftEndAt 
                     ELSE TB_SHIFT.ShiftEndAt END ShiftEndAt
        FROM (
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-01' SDT,
                '9999-12-01' EDT
            FROM (SELECT 1 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 1
              ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt,V2.ShiftEndAt,
                    '1900-01-02' SDT,
                    '9999-12-02' EDT
              FROM (SELECT 2 ROW_ID, [EmployeeID],
                        V1.ShiftStartAt, 
                        V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 2
                   ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                  V2.ShiftStartAt,V2.ShiftEndAt,
                  '1900-01-03' SDT,
                  '9999-12-03' EDT
              FROM (SELECT 3 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 3
                  ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt, V2.ShiftEndAt,
                    '1900-01-04' SDT,
                    '9999-12-04' EDT
              FROM (SELECT 4 ROW_ID, [EmployeeID],
                        V1.ShiftStartAt, 
                        V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 4 
                  ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt,V2.ShiftEndAt,
                    '1900-01-05' SDT,
                    '9999-12-05' EDT
              FROM (SELECT 5 ROW_ID, [EmployeeID],
                        V1.ShiftStartAt, 
                        V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 5
                   ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt,V2.ShiftEndAt,
                    '1900-01-06' SDT,
                    '9999-12-06' EDT
              FROM (SELECT 6 ROW_ID, [EmployeeID],
                        V1.ShiftStartAt,V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 6
                   ) V2
              UNION ALL
              SELECT ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt,V2.ShiftEndAt,
                    '1900-01-07' SDT,
                    '9999-12-07' EDT
              FROM (SELECT 7 ROW_ID, [EmployeeID],
                        V1.ShiftStartAt, 
                        V1.ShiftEndAt
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE [Day] = 7
                   ) V2
              UNION ALL
              SELECT V2.NROW_ID ROW_ID, V2.[EmployeeID],
                    V2.ShiftStartAt, V2.ShiftEndAt,
                    V2.Shift_Special_Day SDT,
                    V2.Shift_Special_Day EDT
              FROM (SELECT ROW_NUMBER() OVER(PARTITION BY V1.EmployeeID, V1.ShiftStartAt ORDER BY V1.EmployeeID, V1.ShiftStartAt) NROW_ID, 
                        V1.[EmployeeID], 
                        V1.ShiftStartAt, 
                        V1.ShiftEndAt, 
                        V1.Shift_Special_Day 
                    FROM GARRERIA_Employee_Shifting V1
                    WHERE Shift_Special_Day IS NOT NULL) V2
              WHERE V2.NROW_ID = 1
        ) TB JOIN GARRERIA_Employee_Shift TB_SHIFT ON TB_SHIFT.EmployeeShiftCode = TB.ShiftStartAt 
    ) TB
),
CTE_DATE_2 
AS(
    SELECT Q1.ROW_ID, Q1.[EmployeeID]
        ,Q1.SDT
        ,Q1.EDT SDTR
        ,TB1.EmployeeWorkStartAt
        ,TB1.EmployeeWorkEndAt
    FROM (
        SELECT ROW_ID, [EmployeeID]
            ,SDT, EDT
            ,CASE WHEN TB.ShiftStartAt < TB_SHIFT.EmployeeWorkStartAt THEN TB.ShiftStartAt ELSE TB_SHIFT.EmployeeWorkStartAt END EmployeeWorkStartAt
            ,CASE WHEN TB.ShiftEndAt < TB_SHIFT.EmployeeWorkEndAt THEN TB.ShiftEndAt ELSE TB_SHIFT.EmployeeWorkEndAt END EmployeeWorkEndAt
        FROM (
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-01' SDT,
                '9999-12-01' EDT
            FROM (SELECT 1 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 1
              ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-02' SDT,
                '9999-12-02' EDT
            FROM (SELECT 2 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 2
                ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-03' SDT,
                '9999-12-03' EDT
            FROM (SELECT 3 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 3
                ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt, V2.ShiftEndAt,
                '1900-01-04' SDT,
                '9999-12-04' EDT
            FROM (SELECT 4 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 4
                ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-05' SDT,
                '9999-12-05' EDT
            FROM (SELECT 5 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 5
                ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-06' SDT,
                '9999-12-06' EDT
            FROM (SELECT 6 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt,V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 6
                ) V2
            UNION ALL
            SELECT ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt,V2.ShiftEndAt,
                '1900-01-07' SDT,
                '9999-12-07' EDT
            FROM (SELECT 7 ROW_ID, [EmployeeID],
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt
                FROM GARRERIA_Employee_Shifting V1
                WHERE [Day] = 7
                ) V2
            UNION ALL
            SELECT V2.NROW_ID ROW_ID, V2.[EmployeeID],
                V2.ShiftStartAt, V2.ShiftEndAt,
                V2.Shift_Special_Day SDT,
                V2.Shift_Special_Day EDT
            FROM (SELECT ROW_NUMBER() OVER(PARTITION BY V1.EmployeeID, V1.ShiftStartAt ORDER BY V1.EmployeeID, V1.ShiftStartAt) NROW_ID, 
                    V1.[EmployeeID], 
                    V1.ShiftStartAt, 
                    V1.ShiftEndAt, 
                    V1.Shift_Special_Day 
                FROM GARRERIA_Employee_Shifting V1
                WHERE Shift_Special_Day IS NOT NULL) V2
            WHERE V2.NROW_ID = 1
        ) TB JOIN GARRERIA_Employee_Shift TB_SHIFT ON TB_SHIFT.EmployeeShiftCode = TB.ShiftStartAt 
    ) Q1 JOIN GARRERIA_Employee_Shift TB1 ON TB1.EmployeeShiftCode = Q1.ShiftStartAt
),
CTE_DATE_WORK_LIST
AS(
    SELECT CONVERT(DATE, LOG_DATETIME) WORK_DATE
    FROM Hr_Time_Checkinout
    WHERE Deleted = 0
    AND EMPLOYEE_ID IN ({0})
    AND DATEDIFF(DAY, @FROM_DATE_3, LOG_DATETIME) >= 0
    AND DATEDIFF(DAY, @TO_DATE_3, LOG_DATETIME) <= 0
    GROUP BY CONVERT(DATE, LOG_DATETIME)
),
CTE_DATE_EX_WORK_LIST
AS(
    SELECT CASE WHEN WORK_DATE > @TIME_CUT_OFF THEN CONVERT(DATE, DATEADD(DAY, 1,WORK_DATE)) ELSE CONVERT(DATE, WORK_DATE) END WORK_DATE
    FROM CTE_DATE_WORK_LIST
),
CTE_DATA_LIST
AS(
SELECT SD 
FROM (
		SELECT *
		FROM CTE_DATE)A
PIVOT (
		MAX(SD)
		FOR ROW_ID IN ([1],[2],[3],[4],[5],[6],[7],[8],[9],[10],[11],[12],[13],[14],[15],[16],[17],[18],[19],[20],[21],[22],[23],[24],[25],[26],[27],[28],[29],[30],[31],[32],[33],[34],[35],[36],[37],[38],[39],[40],[41],[42])) B
),
CTE_DATE
AS(
    SELECT [1] SD FROM  CTE_DATA_LIST UNION
    SELECT [2] SD FROM  CTE_DATA_LIST UNION
    SELECT [3] SD FROM  CTE_DATA_LIST UNION
    SELECT [4] SD FROM  CTE_DATA_LIST UNION
    SELECT [5] SD FROM  CTE_DATA_LIST UNION
    SELECT [6] SD FROM  CTE_DATA_LIST UNION
    SELECT [7] SD FROM  CTE_DATA_LIST UNION
    SELECT [8] SD FROM  CTE_DATA_LIST UNION
    SELECT [9] SD FROM  CTE_DATA_LIST UNION
    SELECT [10] SD FROM  CTE_DATA_LIST UNION
    SELECT [11] SD FROM  CTE_DATA_LIST UNION
    SELECT [12] SD FROM  CTE_DATA_LIST UNION
    SELECT [13] SD FROM  CTE_DATA_LIST UNION
    SELECT [14] SD FROM  CTE_DATA_LIST UNION
    SELECT [15] SD FROM  CTE_DATA_LIST UNION
    SELECT [16] SD FROM  CTE_DATA_LIST UNION
    SELECT [17] SD FROM  CTE_DATA_LIST UNION
    SELECT [18] SD FROM  CTE_DATA_LIST UNION
    SELECT [19] SD FROM  CTE_DATA_LIST UNION
    SELECT [20] SD FROM  CTE_DATA_LIST UNION
    SELECT [21] SD FROM  CTE_DATA_LIST UNION
    SELECT [22] SD FROM  CTE_DATA_LIST UNION
    SELECT [23] SD FROM  CTE_DATA_LIST UNION
    SELECT [24] SD FROM  CTE_DATA_LIST UNION
    SELECT [25] SD FROM  CTE_DATA_LIST UNION
    SELECT [26] SD FROM  CTE_DATA_LIST UNION
    SELECT [27] SD FROM  CTE_DATA_LIST UNION
    SELECT [28] SD FROM  CTE_DATA_LIST UNION
    SELECT [29] SD FROM  CTE_DATA_LIST UNION
    SELECT [30] SD FROM  CTE_DATA_LIST UNION
    SELECT [31] SD FROM  CTE_DATA_LIST UNION
    SELECT [32] SD FROM  CTE_DATA_LIST UNION
    SELECT [33] SD FROM  CTE_DATA_LIST UNION
    SELECT [34] SD FROM  CTE_DATA_LIST UNION
    SELECT [35] SD FROM  CTE_DATA_LIST UNION
    SELECT [36] SD FROM  CTE_DATA_LIST UNION
    SELECT [37] SD FROM  CTE_DATA_LIST UNION
    SELECT [38] SD FROM  CTE_DATA_LIST UNION
    SELECT [39] SD FROM  CTE_DATA_LIST UNION
    SELECT [40] SD FROM  CTE_DATA_LIST UNION
    SELECT [41] SD FROM  CTE_DATA_LIST UNION
    SELECT [42] SD FROM  CTE_DATA_LIST 
)
SELECT [EMPLOYEE_ID], CONVERT(DATE, LOG_DATETIME) LOG_DATETIME
FROM CTE_EMP_DATE
WHERE CONVERT(DATE, LOG_DATETIME)
NOT IN(
    SELECT CASE WHEN SD > SDT AND SD <= SDT_1 THEN CONVERT(DATE, SD) 
           WHEN SDT_1 < EDT AND SD < EDTR AND SD >= SDTR AND SD < EDT_1 THEN CONVERT(DATE, DATEADD(DAY, 1, SD))
           WHEN SDT_1 >= EDT AND SD > SDT_1 AND SD < EDT_1 THEN CONVERT(DATE, DATEADD(DAY, 1, SD))
           END SD
    FROM (
    	SELECT TB_1.SD, TB1.SDT SDT, CASE WHEN TB1.EDT > TB2.EDT THEN TB2.EDT ELSE TB1.EDT END EDT
               ,TB3.SDT SDTR, TB3.EDT EDTR, CASE WHEN TB1.EmployeeShiftCode > TB3.EmployeeShiftCode THEN TB1.EmployeeShiftCode ELSE TB3.EmployeeShiftCode END EmployeeShiftCode 
        FROM(
        	SELECT TB.[EmployeeID], TB.[EmployeeShiftCode]
                      ,CASE WHEN TB.CURRENT_SDT >= TB4.SDT THEN TB.CURRENT_SDT ELSE TB4.SDT END SDT
                      ,CASE WHEN TB.CURRENT_EDT < TB4.EDT THEN TB.CURRENT_EDT ELSE TB4.EDT END EDT
        	FROM(
                SELECT A.[EmployeeID]
                          ,TB.LOG_DATETIME CURRENT_SDT
                          ,DATEADD(DAY, 1, TB.LOG_DATETIME) CURRENT_EDT
                          ,CASE WHEN B.EmployeeShiftCode = 0 THEN A.EmployeeShiftCode ELSE B.EmployeeShiftCode END EmployeeShiftCode
                FROM CTE_43 A, CTE_DATE_EX_WORK_LIST TB
                CROSS APPLY(
                    SELECT [EmployeeShiftCode] FROM [dbo].[Hr_Employee_Shifting]
                    WHERE [EmployeeID] = A.[EmployeeID]
                    AND [DateApply] >= DATEADD(DAY, -1, TB.WORK_DATE)
                    AND [DateApply] <= DATEADD(DAY, 1, TB.WORK_DATE)
                    AND Deleted = 0
                    AND AppStatus IN (2, 3)) B 
                WHERE A.[Enable] = 1
                ) TB
                CROSS APPLY(
            		SELECT (Q1.SDT + Format(Q2.ShiftStartAt, 'hh\:mm\:ss'))SDT, (Q1.EDT + Format(Q2.ShiftEndAt, 'hh\:mm\:ss'))EDT FROM
            		CTE_41 Q1 JOIN GARRERIA_Employee_Shift Q2 ON Q1.EmployeeShiftCode = Q2.EmployeeShiftCode WHERE Q1.[EmployeeID] = TB.[EmployeeID]
            		AND (Q1.FromMonth <= @FROM_MONTH
            			AND Q1.EffectToMonth >= @TO_MONTH) AND Q1.EmployeeShiftCode = TB.EmployeeShiftCode
                ) TB4
            )TB1 JOIN CTE_1 TB2 ON TB1.[EmployeeID] = TB2.[EmployeeID] AND TB1.EmployeeShiftCode = TB2.EmployeeShiftCode  
                 JOIN CTE_2 TB3 ON TB1.[EmployeeID] = TB3.[EmployeeID] AND TB1.EmployeeShiftCode  = TB3.EmployeeShiftCode 
                 CROSS APPLY (
			        SELECT TB_RL1.SD FROM 
			        CTE_DATE TB_RL1 JOIN CTE_DATE_EX_WORK_LIST TB_RL2 ON TB_RL1.SD = TB_RL2.WORK_DATE WHERE {1} TB1.SDT <= TB_RL1.SD AND TB1.EDT > TB_RL1.SD AND  TB3.SDT <= TB_RL1.SD AND TB3.EDT > TB_RL1.SD
		        ) TB_1    
        ) TBR
)AND EXISTS(
SELECT 1
FROM (
SELECT [EmployeeID]
      ,[EffectiveDate], ISNULL([ExpiredDate], '9999/12/31') [ExpiredDate] 
FROM CTE_43
WHERE [Enable] = 1
) A
WHERE A.[EmployeeID] = CTE_EMP_DATE.EMPLOYEE_ID
AND Convert(date, A.[EffectiveDate]) <= CONVERT(DATE, CTE_EMP_DATE.[LOG_DATETIME]) 
AND Convert(date, A.[ExpiredDate]) >= CONVERT(DATE, CTE_EMP_DATE.[LOG_DATETIME]) 
)";
            // {0} takes the value of c8cce30fa8f7d27e3d0a64e3fb20a2e95 and {1} takes typeDate_1,
            // both spliced in as text before the command is created.
            sqlCommand = string.Format(sqlCommand, c8cce30fa8f7d27e3d0a64e3fb20a2e95, typeDate_1);
            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Both joined lists are bound as single string parameters, so "E1,E2" arrives as one
            // value and is not split into several.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "@EMPLOYEE_ID_LIST", DbType.String, duplicates_EmployeeID);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "@LOG_DATE_LIST", DbType.String, duplicates_LOG_DATETIME);

            return GARRERIAMain.DbMain.LoadDataTable(dbCmd, "Data");
        }

        /// <summary>
        /// Counts the distinct CHECKTIME texts for the row's employee in dataTable among rows where
        /// Check_Args is false. It then adds the distinct CHECKTIME texts for that employee in the
        /// DataTable property that were not already counted. For example, dataTable holding E1 at
        /// 08:00 and 17:00 with Deleted false, plus a DataTable property holding E1 at 08:00 and
        /// 12:00, gives 2 + 1 = 3.
        /// </summary>
        int CountEmployeeCheckTimes(DataRow dataRow, DataTable dataTable)
        {
            int retval = 0;

            var checkTimes = dataTable.AsEnumerable()
                .Where(p => p["EmployeeID"].ToString() == dataRow["EmployeeID"].ToString() && !Check_Args(p))
                .Select(p => p["CHECKTIME"].ToString()).Distinct().ToArray();
            if (checkTimes.Length > 0)
            {
                retval += checkTimes.Length;
            }

            // Matching uses the ToString form of CHECKTIME, so a time counts as already seen only
            // when both cells render to identical text.
            var newCheckTimes = DataTable.AsEnumerable()
                .Where(p => p["EmployeeID"].ToString() == dataRow["EmployeeID"].ToString() && !checkTimes.Contains(p["CHECKTIME"].ToString()))
                .Select(p => p["CHECKTIME"].ToString()).Distinct().ToArray();
            if (newCheckTimes.Length > 0)
            {
                retval += newCheckTimes.Length;
            }

            return retval;
        }

        /// <summary>
        /// Returns true only when Data_Type is nonzero, IS_EX_WORK_DAY is true, AUTO_WORK_TIME_END
        /// is set and the current time is later than today's cutoff. On the normal path the out
        /// value is that cutoff whether or not it has passed; on every other path it is
        /// default(DateTime).
        /// </summary>
        bool Get_DAY_Overall_overtime(DataRow dataRow, out DateTime checktimeDate_WORK_DATE)
        {
            bool check_check_ex = false;
            int keyid_query = 0;
            try
            {
                // A missing or unconvertible Data_Type leaves keyid_query at 0, which sends the
                // call down the false path.
                keyid_query = Convert.ToInt32(dataRow["Data_Type"]);
            }
            catch (Exception)
            {
            }
            bool isEquals = false;
            try
            {
                // The same rule applies here: a missing or unconvertible IS_EX_WORK_DAY stays
                // false.
                isEquals = Convert.ToBoolean(dataRow["IS_EX_WORK_DAY"]);
            }
            catch (Exception)
            {
            }
            if (keyid_query != 0 && isEquals)
            {
                try
                {
                    int from_time = 0;
                    int hour_cutlogtime = 0;
                    // Errors from reading or converting the system variable fall into the catch
                    // below, which returns false with a default date.
                    string auto_work_time_end = GARRERIAMain.SystemVars.GetSystemVar("AUTO_WORK_TIME_END").ToString().Trim();

                    if (string.IsNullOrEmpty(auto_work_time_end))
                    {
                        check_check_ex = false;
                        checktimeDate_WORK_DATE = default(DateTime);
                    }
                    else
                    {
                        // The first part is taken as the hour and the second as the minute. For
                        // example, "17:30" gives 17 and 30, "17" gives 17:00, and in "17:30:15"
                        // the seconds part is ignored. A non-numeric part throws and ends in the
                        // catch.
                        string[] arrayValues = auto_work_time_end.Split(new char[] { ':' });
                        if (arrayValues.Length > 1)
                        {
                            from_time = Convert.ToInt32(arrayValues[0]);
                            hour_cutlogtime = Convert.ToInt32(arrayValues[1]);
                        }
                        else if (arrayValues.Length > 0)
                        {
                            from_time = Convert.ToInt32(arrayValues[0]);
                        }

                        DateTime current_time = DateTime.Now;
                        // Today's date at the configured hour and minute. An hour above 23 or a
                        // minute above 59, such as "25:00", makes the DateTime constructor throw,
                        // which ends in the catch.
                        DateTime current_time_fcheck = new DateTime(current_time.Year, current_time.Month, current_time.Day, from_time, hour_cutlogtime, 0);

                        // The comparison is strictly later, so at exactly the cutoff the result
                        // stays false. For example, 18:05 against a 17:30 cutoff returns true.
                        if (current_time > current_time_fcheck)
                        {
                            check_check_ex = true;
                        }

                        // The cutoff is returned even when it has not yet passed, so callers get a
                        // date even when the result is false.
                        checktimeDate_WORK_DATE = current_time_fcheck;
                    }
                }
                catch (Exception)
                {
                    check_check_ex = false;
                    checktimeDate_WORK_DATE = default(DateTime);
                }
            }
            else
            {
                check_check_ex = false;
                checktimeDate_WORK_DATE = default(DateTime);
            }

            return check_check_ex;
        }
    }
}
