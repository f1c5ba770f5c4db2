/*
 * Builds a report of tracked e-invoice messages that got no matching reply. It runs ten SQL
 * queries over EINVOICE_TRACKING_IN, one for each pair of an incoming message code and an expected
 * reply code. Each query keeps messages created in the report period for which
 * EINVOICE_TRACKING_OUT has no row pointing back at them with that reply code or '-1'. All results
 * go into one dataset table, which is then grouped on the four issue columns and committed.
 */
using System;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccReport.Prints
{
    /// <summary>
    /// The report for the period in ReportPeriod. All of its data comes from CalculateReport
    /// filling the inherited DataSet under the table name Template_Table_Tmp.
    /// </summary>
    [Serializable]
    public class Rpt_PrintsCompareDetail : GARRERIAReport
    {
        /// <summary>
        /// Passes the report id and main application object straight to the base report, and does
        /// no work of its own.
        /// </summary>
        public Rpt_PrintsCompareDetail(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Fills Template_Table_Tmp with one row per unanswered message and expected reply code,
        /// then groups and commits it. The query for each pair differs only in the incoming code,
        /// the reply codes in the IN list, and which two columns receive MTDIEP.
        /// </summary>
        public override void CalculateReport()
        {
            // For incoming code '100', this finds messages with no '999' or '-1' reply. MTDIEP is
            // copied into DKSD_ISSUE and DKSD_999, and every other tracking column is an empty
            // string, so all ten queries return the same column list. The NOT EXISTS applies the
            // same date bounds and matches replies whose MTDTCHIEU equals the incoming MTDIEP. SL
            // is the constant 0 used later as the grouped value. CONVERT(DATE, ...) drops the
            // time, so both period ends are inclusive whole days.
            string sqlCommand="SELECT "
                            +" CREATED_DATE"
                            +",MTDIEP AS DKSD_ISSUE, MTDIEP AS DKSD_999, "
                            + " '' AS DKSD_102, '' AS DKSD_103,"
                            + "'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,"
                            + "'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301,"
                            + "'' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL "
                            + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '100' and CONVERT(DATE, CREATED_DATE) >= "
                            + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                            + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= "
                            + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                            + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('999','-1'))";

            // All ten loads target the same table name in the same DataSet, so each result adds to
            // the rows already loaded rather than standing alone.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Same '100' messages, now checked for a missing '102' reply and marked in DKSD_102. A
            // message lacking several replies appears once per missing code. For example, one with
            // a '999' reply but neither '102' nor '103' yields two rows.
            sqlCommand = "SELECT CREATED_DATE,MTDIEP AS DKSD_ISSUE, '' AS DKSD_999, MTDIEP AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '100' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('102','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Same '100' messages, checked for a missing '103' reply and marked in DKSD_103. A
            // '-1' reply suppresses the message here and in both earlier queries.
            sqlCommand = "SELECT CREATED_DATE,MTDIEP AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, MTDIEP AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '100' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('103','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Incoming code '203' moves MTDIEP into the HD group. This query lists messages
            // without a '999' or '-1' reply in HD_ISSUE and HD_999.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,MTDIEP AS HD_ISSUE, MTDIEP AS HD_999, '' AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '203' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('999','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Code '203' messages without a '204' or '-1' reply, marked in HD_204.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,MTDIEP AS HD_ISSUE, '' AS HD_999, MTDIEP AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '203' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Incoming code '300' fills the TBSS group, and this first query checks for a missing
            // '999' reply.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,MTDIEP AS TBSS_ISSUE, MTDIEP AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '300' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('999','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Code '300' messages without a '204' or '-1' reply, marked in TBSS_204.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,MTDIEP AS TBSS_ISSUE, '' AS TBSS_999, MTDIEP AS TBSS_204, '' AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '300' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Code '300' messages without a '301' or '-1' reply, marked in TBSS_301. TBSS is the
            // only group checked against three reply codes besides '100'.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,MTDIEP AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, MTDIEP AS TBSS_301, '' AS BTH_ISSUE, '' AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '300' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('301','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Incoming code '400' fills the BTH group, starting with messages missing a '999' or
            // '-1' reply.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, MTDIEP AS BTH_ISSUE, MTDIEP AS BTH_999, '' AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '400' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('999','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Last query, for code '400' messages without a '204' or '-1' reply, marked in
            // BTH_204.
            sqlCommand = "SELECT CREATED_DATE,'' AS DKSD_ISSUE, '' AS DKSD_999, '' AS DKSD_102, '' AS DKSD_103,'' AS HD_ISSUE, '' AS HD_999, '' AS HD_204,'' AS TBSS_ISSUE, '' AS TBSS_999, '' AS TBSS_204, '' AS TBSS_301, MTDIEP AS BTH_ISSUE, '' AS BTH_999, MTDIEP AS BTH_204, 0 as SL " + " FROM EINVOICE_TRACKING_IN WHERE MLTDIEP = '400' and CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND NOT EXISTS(SELECT 'TRUE' FROM EINVOICE_TRACKING_OUT WHERE CONVERT(DATE, CREATED_DATE) >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and CONVERT(DATE, CREATED_DATE) <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND MTDTCHIEU = EINVOICE_TRACKING_IN.MTDIEP AND MLTDIEP IN('204','-1'))";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

            // Groups the accumulated table in place, with source and target both
            // Template_Table_Tmp. It passes the four _ISSUE columns as the key list and SL as the
            // value column. Each row has a value in exactly one _ISSUE column and empty strings in
            // the other three, so rows for the same message share a key.
            Functions.GroupTableAllowZero(DataSet, Template_Table_Tmp, Template_Table_Tmp, "DKSD_ISSUE,HD_ISSUE,TBSS_ISSUE,BTH_ISSUE", "SL");

            // Marks the grouped rows, then the whole dataset, as unchanged, so later reads see no
            // pending row states from the loads or grouping.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
