//-----------------------------------------------------------------------
// <summary>
// Giam sat ket qua gui nhan hoa don dien tu - So tong hop
// </summary>
//-----------------------------------------------------------------------

using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// Builds a three-row summary of message counts taken from EINVOICE_TRACKING_IN and
    /// EINVOICE_TRACKING_OUT, grouped by MLTDIEP value and by how rows in the two tables point at
    /// each other through MTDIEP and MTDTCHIEU. CalculateReport first loads an empty column layout
    /// into the table named by Template_Table_Tmp. It then runs one batch of COUNT(*) queries
    /// limited to DayStart..DayEnd and writes rows 1 and 2. A second batch, bounded only by DayEnd,
    /// overwrites the same local counters and writes row 3. DrillDown takes a row of that table and
    /// opens Rpt_PrintsCompareDetail for the same ReportPeriod. It does so only for row 2 and only
    /// when the row's counts do not balance.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsCompare : GARRERIAReport
    {
        /// <summary>
        /// Passes both arguments to GARRERIAReport unchanged and adds no state of its own, so
        /// everything the report needs comes from the base class (DataSet, ReportPeriod,
        /// Template_Table_Tmp, GARRERIAMain).
        /// </summary>
        public Rpt_PrintsCompare(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Fills the report table with rows whose SYSORDER is 1, 2 and 3, in that order. The same
        /// local counters serve both the period batch and the cumulative batch. Rows 1 and 2 must
        /// therefore be added before the cumulative queries overwrite the counters. Moving the
        /// row-building code below the second batch would make rows 1 and 2 show cumulative
        /// figures.
        /// </summary>
        public override void CalculateReport()
        {
            // Single quotes are doubled so that the value can be placed inside the quoted literals
            // `MST <> '...'` without a quote in it ending the literal early. If GetSystemVar
            // returns null, the ToString call throws before any query runs.
            var mst_test = GARRERIAMain.SystemVars.GetSystemVar("MST_TEST").ToString().Replace("'", "''");

            // `WHERE 1= 0` returns no rows, so this query only supplies the column names and types
            // for the report table. The names here must match every `row["..."]` index used below,
            // or those assignments will fail at run time.
            var sql = " SELECT 0 AS SYSORDER, '' AS DESCRIPTION, 0 AS DKSD_ISSUE,0 AS DKSD_ERROR, 0 AS DKSD_999, 0 AS DKSD_102, 0 AS DKSD_103,  0 AS HD_ISSUE, 0 AS HD_ERROR, 0 AS HD_999, 0 AS HD_204,  0 AS TBSS_ISSUE, 0 AS TBSS_ERROR, 0 AS TBSS_999, 0 AS TBSS_204, 0 AS TBSS_301,  0 AS BTH_ISSUE, 0 AS BTH_ERROR, 0 AS BTH_999, 0 AS BTH_204  FROM EINVOICE_TRACKING_IN WHERE 1= 0 ";
             
            // Builds a plain text command from the SQL string; no parameters are bound here or in
            // any later query.
            var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Loads the empty result into DataSet under the name held in Template_Table_Tmp. Every
            // later NewRow and Rows.Add call looks the table up by that same name, so this load
            // has to come first.
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);

            // Each counter starts at 0m, so a query whose scalar comes back null or DBNull leaves
            // the column at zero instead of throwing. Names ending in _IN hold counts taken from
            // 999 rows in EINVOICE_TRACKING_IN. The same names without the suffix hold the
            // matching counts from EINVOICE_TRACKING_OUT.
            var DKSD_ISSUE = 0m;
            var DKSD_ERROR = 0m;
            var DKSD_999_IN = 0m;
            var DKSD_999 = 0m;
            var DKSD_102 = 0m;
            var DKSD_103 = 0m;
            var HD_ISSUE = 0m;
            var HD_ERROR = 0m;
            var HD_999_IN = 0m;
            var HD_999 = 0m;
            var HD_204 = 0m;
            var TBSS_ISSUE = 0m;
            var TBSS_ERROR = 0m;
            var TBSS_999_IN = 0m;
            var TBSS_999 = 0m;
            var TBSS_204 = 0m;
            var TBSS_301 = 0m;
            var BTH_ISSUE = 0m;
            var BTH_ERROR = 0m;
            var BTH_999_IN = 0m;
            var BTH_999 = 0m;
            var BTH_204 = 0m;

            // Counts IN rows with MLTDIEP '100' created within the report period. CONVERT(DATE,
            // ...) drops the time of day, and both bounds use >= and <=, so the whole of DayStart
            // and DayEnd is included. For example, a row stamped 23:59 on DayEnd is counted.
            // Functions.ParseDate output is spliced into the SQL text as it is returned.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '100' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            var _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            // COUNT(*) returns one row even when nothing matches, but the null/DBNull guard keeps
            // the counter at its default if the call yields no value.
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_ISSUE = Convert.ToDecimal(_temp);
            }

            // Counts OUT rows with MLTDIEP '-1' in the period whose MTDTCHIEU equals the MTDIEP of
            // some IN row in the period with MLTDIEP 100, 102 or 103. For example, an OUT row with
            // MTDTCHIEU 'A' is counted if an IN row with MTDIEP 'A' and MLTDIEP '102' exists.
            // EXISTS counts that OUT row once even when several IN rows match.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('100', '102', '103'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_ERROR = Convert.ToDecimal(_temp);
            }

            // The link runs the other way from the previous query. Here the IN row with MLTDIEP
            // '999' carries MTDTCHIEU, and it must equal the MTDIEP of an OUT row in the period
            // with MLTDIEP 102 or 103. The result goes only into row 1.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('102', '103'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_999_IN = Convert.ToDecimal(_temp);
            }

            // Counts OUT rows with MLTDIEP '999' that point, through their MTDTCHIEU, at an IN row
            // in the period with MLTDIEP '100'. The result goes into the DKSD_999 column of row 2.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('100'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_999 = Convert.ToDecimal(_temp);
            }

            // Counts OUT rows with MLTDIEP '102' in the period with no link check against the IN
            // table, unlike the 999 and -1 counts around it.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '102' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_102 = Convert.ToDecimal(_temp);
            }

            // Same plain count as the one before, for MLTDIEP '103'.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '103' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_103 = Convert.ToDecimal(_temp);
            }

            // Counts IN rows with MLTDIEP '203' in the period whose MST differs from the MST_TEST
            // system value. By SQL comparison rules, a row with a NULL MST fails `MST <> '...'`
            // and is also left out.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '203' AND MST <> '" + mst_test + "' and " +
                            "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                            " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_ISSUE = Convert.ToDecimal(_temp);
            }

            // The MST condition sits inside EXISTS, so it filters the matched IN row (MLTDIEP 203
            // or 204), not the OUT '-1' row being counted.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND MST <> '" + mst_test + "'" +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203', '204'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_ERROR = Convert.ToDecimal(_temp);
            }

            // Checks two levels of links. The counted IN '999' row (MST filtered) must point
            // through MTDTCHIEU at an OUT '204' row in the period. That OUT row must in turn be
            // pointed at by an IN '203' row whose MTDTCHIEU equals the OUT row's MTDIEP. Inside
            // the innermost subquery, EINVOICE_TRACKING_OUT refers to the middle query's row, and
            // the unqualified columns refer to the innermost IN table. The innermost IN row has no
            // MST condition.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' AND MST <> '" + mst_test + "' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('203')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_999_IN = Convert.ToDecimal(_temp);
            }

            // Counts OUT '999' rows in the period linked to an IN '203' row in the period. The MST
            // condition applies to that IN row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MST <> '" + mst_test + "' AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_999 = Convert.ToDecimal(_temp);
            }

            // Same link and MST rule as the previous query, counting OUT rows with MLTDIEP '204'
            // instead of '999'.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MST <> '" + mst_test + "' AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_204 = Convert.ToDecimal(_temp);
            }

            // Counts IN rows with MLTDIEP '300' in the period. No MST condition is applied in this
            // group or in the 400 group below.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '300' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
             
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_ISSUE = Convert.ToDecimal(_temp);
            }

            // OUT '-1' rows in the period count here when the IN row they point to has MLTDIEP
            // 300, 204 or 301.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300', '204', '301'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_ERROR = Convert.ToDecimal(_temp);
            }

            // Same two-level shape as the HD_999_IN query. The middle OUT row may have MLTDIEP 204
            // or 301, and the innermost IN row must have MLTDIEP '300'.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204', '301')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('300')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_999_IN = Convert.ToDecimal(_temp);
            }

            // Counts OUT '999' rows linked to an IN '300' row, with both rows inside the period.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_999 = Convert.ToDecimal(_temp);
            }

            // Same link as the previous query, counting OUT rows with MLTDIEP '204'.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_204 = Convert.ToDecimal(_temp);
            }

            // Same link again, counting OUT rows with MLTDIEP '301'. This value is stored only in
            // the TBSS_301 column.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '301' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_301 = Convert.ToDecimal(_temp);
            }

            // Counts IN rows with MLTDIEP '400' in the period.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '400' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_ISSUE = Convert.ToDecimal(_temp);
            }

            // OUT '-1' rows in the period count here when the IN row they point to has MLTDIEP 400
            // or 204.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400', '204'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_ERROR = Convert.ToDecimal(_temp);
            }

            // Two-level link as in the other *_999_IN queries. The middle OUT row must have
            // MLTDIEP '204' and the innermost IN row must have MLTDIEP '400'.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('400')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_999_IN = Convert.ToDecimal(_temp);
            }

            // Counts OUT '999' rows linked to an IN '400' row in the period.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_999 = Convert.ToDecimal(_temp);
            }

            // Counts OUT '204' rows linked to an IN '400' row in the period.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
               "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(this.ReportPeriod.DayStart) +
                " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_204 = Convert.ToDecimal(_temp);
            }

            // Row 1 carries the period ISSUE counts and the IN-side 999 counts (the _IN counters).
            // Its ERROR, 102, 103, 204 and 301 columns are set to 0. Row 2 below fills those
            // columns instead, so the two rows split the period figures between them.
            var row = DataSet.Tables[this.Template_Table_Tmp].NewRow();
           
            // SYSORDER is assigned as a string. DataRow converts the value to the column's type
            // from the schema query, and DrillDown reads it back with Convert.ToDecimal.
            row["SYSORDER"] = "1";
            row["DESCRIPTION"] = "Theo ngày";
            row["DKSD_ISSUE"] = DKSD_ISSUE;
            row["DKSD_ERROR"] = 0;
            row["DKSD_999"] = DKSD_999_IN;
            row["DKSD_102"] = 0;
            row["DKSD_103"] = 0;
            row["HD_ISSUE"] = HD_ISSUE;
            row["HD_ERROR"] = 0;
            row["HD_999"] = HD_999_IN;
            row["HD_204"] = 0;
            row["TBSS_ISSUE"] = TBSS_ISSUE;
            row["TBSS_ERROR"] = 0;
            row["TBSS_999"] = TBSS_999_IN;
            row["TBSS_204"] = 0;
            row["TBSS_301"] = 0;
            row["BTH_ISSUE"] = BTH_ISSUE;
            row["BTH_ERROR"] = 0;
            row["BTH_999"] = BTH_999_IN;
            row["BTH_204"] = 0;

            // Rows.Add copies the counter values into the row, because decimals are value types.
            // The cumulative batch can later reassign the same locals without changing this row.
            DataSet.Tables[this.Template_Table_Tmp].Rows.Add(row);

            // Row 2 holds the OUT-side period counts: ERROR, 999 without the _IN suffix, and
            // 102/103/204/301. Every ISSUE column is 0. DrillDown acts only on this row.
            row = DataSet.Tables[this.Template_Table_Tmp].NewRow();
            row["SYSORDER"] = "2";
            row["DESCRIPTION"] = "Tổng gói nhận về theo ngày";
            row["DKSD_ISSUE"] = 0;
            row["DKSD_ERROR"] = DKSD_ERROR;
            row["DKSD_999"] = DKSD_999;
            row["DKSD_102"] = DKSD_102;
            row["DKSD_103"] = DKSD_103;
            row["HD_ISSUE"] = 0;
            row["HD_ERROR"] = HD_ERROR;
            row["HD_999"] = HD_999;
            row["HD_204"] = HD_204;
            row["TBSS_ISSUE"] = 0;
            row["TBSS_ERROR"] = TBSS_ERROR;
            row["TBSS_999"] = TBSS_999;
            row["TBSS_204"] = TBSS_204;
            row["TBSS_301"] = TBSS_301;
            row["BTH_ISSUE"] = 0;
            row["BTH_ERROR"] = BTH_ERROR;
            row["BTH_999"] = BTH_999;
            row["BTH_204"] = BTH_204;

            // After this add, the table holds rows 1 and 2. The queries that follow reuse and
            // overwrite every counter for row 3.
            DataSet.Tables[this.Template_Table_Tmp].Rows.Add(row);

            // The cumulative batch repeats the period queries with only the upper bound. It counts
            // everything created on or before DayEnd, and DayStart plays no part. For example,
            // with DayEnd on the 10th, a row stamped on the 1st of an earlier month is counted
            // here but not in row 1.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '100' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_ISSUE = Convert.ToDecimal(_temp);
            }

            // Both the outer OUT row and the IN row inside EXISTS are limited only by DayEnd, so a
            // link to an IN row from before DayStart still counts.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('100', '102', '103'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_ERROR = Convert.ToDecimal(_temp);
            }

            // Same reversed link as the period DKSD_999_IN query (IN '999' pointing at OUT
            // 102/103), bounded only by DayEnd.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('102', '103'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_999_IN = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '999' rows linked to an IN '100' row. This value goes into the
            // DKSD_999 column of row 3.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('100'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_999 = Convert.ToDecimal(_temp);
            }

            // Cumulative plain count of OUT '102' rows, with no link check.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '102' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_102 = Convert.ToDecimal(_temp);
            }

            // Cumulative plain count of OUT '103' rows, with no link check.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '103' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                DKSD_103 = Convert.ToDecimal(_temp);
            }

            // This cumulative IN '203' count has no MST condition, so rows whose MST equals the
            // MST_TEST value are included here, unlike the period count for row 1.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '203' and " +
                            "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_ISSUE = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '-1' rows linked to IN 203 or 204. No MST condition is applied at
            // either level.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203', '204'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_ERROR = Convert.ToDecimal(_temp);
            }

            // Cumulative form of the two-level HD_999_IN query: IN '999' pointing at OUT '204',
            // which an IN '203' row points back at. All three levels are bounded only by DayEnd.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('203')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_999_IN = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '999' rows linked to an IN '203' row, without the MST filter used in
            // the period version.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_999 = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '204' rows linked to an IN '203' row, without the MST filter.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('203'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                HD_204 = Convert.ToDecimal(_temp);
            }

            // Cumulative count of IN '300' rows up to DayEnd.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '300' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);

            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_ISSUE = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '-1' rows linked to IN 300, 204 or 301.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300', '204', '301'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_ERROR = Convert.ToDecimal(_temp);
            }

            // Cumulative two-level query. IN '999' points at OUT 204 or 301, and an IN '300' row
            // points back at that OUT row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204', '301')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('300')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_999_IN = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '999' rows linked to an IN '300' row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_999 = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '204' rows linked to an IN '300' row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_204 = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '301' rows linked to an IN '300' row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '301' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('300'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                TBSS_301 = Convert.ToDecimal(_temp);
            }

            // Cumulative count of IN '400' rows up to DayEnd.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '400' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd);
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_ISSUE = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '-1' rows linked to IN 400 or 204.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '-1' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400', '204'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_ERROR = Convert.ToDecimal(_temp);
            }

            // Cumulative two-level query. IN '999' points at OUT '204', and an IN '400' row points
            // back at that OUT row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '999' and " +
               "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_IN.MTDTCHIEU AND MLTDIEP IN('204')" +
                " AND " +
                " EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDTCHIEU = EINVOICE_TRACKING_OUT.MTDIEP AND MLTDIEP IN('400')))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_999_IN = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '999' rows linked to an IN '400' row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '999' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_999 = Convert.ToDecimal(_temp);
            }

            // Cumulative OUT '204' rows linked to an IN '400' row.
            sql = "SELECT COUNT(*) FROM EINVOICE_TRACKING_OUT WHERE MLTDIEP = '204' and " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_IN WHERE " +
                "CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) +
                " AND MTDIEP = EINVOICE_TRACKING_OUT.MTDTCHIEU AND MLTDIEP IN('400'))";
            _temp = GARRERIAMain.DbMain.ExecuteScalar(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
            if (_temp != null && _temp != DBNull.Value)
            {
                BTH_204 = Convert.ToDecimal(_temp);
            }

            // Row 3 puts every cumulative count into one row. The ISSUE and ERROR columns sit
            // beside the OUT-side 999, 102, 103, 204 and 301 counts.
            row = DataSet.Tables[this.Template_Table_Tmp].NewRow();

            row["SYSORDER"] = "3";
            row["DESCRIPTION"] = "Tổng lũy kế đến ngày hiện tại";
            row["DKSD_ISSUE"] = DKSD_ISSUE;
            row["DKSD_ERROR"] = DKSD_ERROR;
            row["DKSD_999"] = DKSD_999;
            row["DKSD_102"] = DKSD_102;
            row["DKSD_103"] = DKSD_103;
            row["HD_ISSUE"] = HD_ISSUE;
            row["HD_ERROR"] = HD_ERROR;
            row["HD_999"] = HD_999;
            row["HD_204"] = HD_204;
            row["TBSS_ISSUE"] = TBSS_ISSUE;
            row["TBSS_ERROR"] = TBSS_ERROR;
            row["TBSS_999"] = TBSS_999;
            row["TBSS_204"] = TBSS_204;
            row["TBSS_301"] = TBSS_301;
            row["BTH_ISSUE"] = BTH_ISSUE;
            row["BTH_ERROR"] = BTH_ERROR;
            row["BTH_999"] = BTH_999;
            row["BTH_204"] = BTH_204;

            DataSet.Tables[this.Template_Table_Tmp].Rows.Add(row);

            // Marks the three added rows as Unchanged, so the table reports no pending Added rows
            // to whatever reads the DataSet next.
            DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
            // Accepts changes on every table in the DataSet, which also covers the template table
            // committed on the line before.
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Opens the detail report when a summary row is chosen. It only works on rows shaped like
        /// those from CalculateReport, because it reads every count column by name.
        /// </summary>
        public override void DrillDown(DataRow row)
        {

            // A null row, for example when nothing is selected, ends the call with no effect.
            if (row == null)
            {
                return;
            }

            // Every column is converted before SYSORDER is checked. Convert.ToDecimal throws on
            // DBNull, but CalculateReport sets every column in each of its three rows, so none
            // holds DBNull there.
            var DKSD_ISSUE = Convert.ToDecimal(row["DKSD_ISSUE"]);
            var DKSD_ERROR = Convert.ToDecimal(row["DKSD_ERROR"]);
            var DKSD_999 = Convert.ToDecimal(row["DKSD_999"]);
            var DKSD_102 = Convert.ToDecimal(row["DKSD_102"]);
            var DKSD_103 = Convert.ToDecimal(row["DKSD_103"]);
            var HD_ISSUE = Convert.ToDecimal(row["HD_ISSUE"]);
            var HD_ERROR = Convert.ToDecimal(row["HD_ERROR"]);
            var HD_999 = Convert.ToDecimal(row["HD_999"]);
            var HD_204 = Convert.ToDecimal(row["HD_204"]);
            var TBSS_ISSUE = Convert.ToDecimal(row["TBSS_ISSUE"]);
            var TBSS_ERROR = Convert.ToDecimal(row["TBSS_ERROR"]);
            var TBSS_999 = Convert.ToDecimal(row["TBSS_999"]);
            var TBSS_204 = Convert.ToDecimal(row["TBSS_204"]);
            var TBSS_301 = Convert.ToDecimal(row["TBSS_301"]);
            var BTH_ISSUE = Convert.ToDecimal(row["BTH_ISSUE"]);
            var BTH_ERROR = Convert.ToDecimal(row["BTH_ERROR"]);
            var BTH_999 = Convert.ToDecimal(row["BTH_999"]);
            var BTH_204 = Convert.ToDecimal(row["BTH_204"]);

            // Only the row with SYSORDER 2 can open the detail report. Rows 1 and 3 return here.
            if (Convert.ToDecimal(row["SYSORDER"]) != 2)
            {
                return;
            }

            // Each test adds a type's ERROR count to one of its reply counts and compares the sum
            // with its ISSUE count. The method returns without opening anything only if all ten
            // tests hold. In row 2 every ISSUE column is 0, so with non-negative counts each sum
            // must be 0. For example, HD_999 = 3 and HD_ERROR = 0 gives 3 ≠ 0, the condition
            // fails, and the detail report opens. All zeros makes every test pass.
            if ((DKSD_999 + DKSD_ERROR == DKSD_ISSUE) && (DKSD_102 + DKSD_ERROR == DKSD_ISSUE)
                && (DKSD_103 + DKSD_ERROR == DKSD_ISSUE) && (HD_999 + HD_ERROR == HD_ISSUE)
                && (HD_204 + HD_ERROR == HD_ISSUE) && (TBSS_999 + TBSS_ERROR == TBSS_ISSUE)
                && (TBSS_204 + TBSS_ERROR == TBSS_ISSUE) && (TBSS_301 + TBSS_ERROR == TBSS_ISSUE)
                && (BTH_999 + BTH_ERROR == BTH_ISSUE) && (BTH_204 + BTH_ERROR == BTH_ISSUE))
            {
                return;
            }

            // The detail report shares this report's ReportPeriod, so it works over the same
            // DayStart..DayEnd range. The report id string is passed to its constructor as it is.
            var rpt = new Rpt_PrintsCompareDetail("RPT_PRINTS_COMPAREDETAIL", this.GARRERIAMain) { ReportPeriod = this.ReportPeriod };

            // ReportManager wraps the detail report with the same GARRERIAMain, and
            // RunWithoutPrompt runs it at once.
            var rm = new ReportManager(rpt, this.GARRERIAMain);
            rm.RunWithoutPrompt();
        }
    }
}
