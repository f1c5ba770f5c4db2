/*
 * Builds a balance report per PR_DETAIL_ID and account from six summed queries over BALANCE_VIEW
 * and LEDGER_VIEW, and spreads each row's period debit and credit into one column set per month or
 * per key of a configured table. CalculateReport loads the queries into the template table and
 * groups them. It then nets the beginning and ending sides, fills in credit limit, names and
 * organization levels, adds the cross-tab columns, and regroups per detail and account. When no
 * grouping fields are chosen, it also appends bold account rows and a grand total row.
 * CalculateReport sets crosstabledata, crosstable and crossidfield, and Prepare reads them through
 * UpdateField, so the per-key report fields are laid out only after CalculateReport has run on the
 * same instance. DrillDown opens a journal detail report for the clicked detail under the selected
 * account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.AccReport.Voucher;

namespace GARRERIA.AccReport.Sale
{
    /// <summary>
    /// Report class whose cross-tab state lives in instance fields. Marking it Serializable means
    /// those DataTable fields travel with the object when it is serialized.
    /// </summary>
    [Serializable]
    public class Rpt_PRAccountBalanceCrossTab : GARRERIAReport
    {
        protected bool manualgroup = false;
        /// <summary>
        /// Comma list of the grouping fields the user picked, with the five ORGANIZATION_ID_n level
        /// fields and blanks removed. CalculateReport rebuilds it on each run, and when it ends up
        /// empty the account total rows and the grand total row are added.
        /// </summary>
        protected string fieldlist = string.Empty;
        /// <summary>
        /// Value of the CROSS_TAB_TABLE_NAME report setting. "MONTH" spreads movement by calendar
        /// month, "DAY" and "QUARTER" add no columns, and any other non-empty value is treated as a
        /// table name whose key values become column suffixes.
        /// </summary>
        private string crosstablename;
        /// <summary>
        /// Keys that actually receive cross-tab columns in this run. The sum list, the total rows
        /// and UpdateField all read it, and each key gives six columns such as
        /// AMOUNT_DEBIT_&lt;key&gt; and AMOUNT_CREDIT_ORIG_&lt;key&gt;.
        /// </summary>
        private DataTable crosstabledata;
        /// <summary>
        /// Label source and full key set for the cross tab. In the MONTH case it is a copy of
        /// crosstabledata; otherwise it is the whole definition of the configured table, so
        /// UpdateField can hide fields for keys that have no data in this period.
        /// </summary>
        private DataTable crosstable;
        /// <summary>
        /// Name of the key column in crosstabledata and crosstable, such as MONTH_ID or the
        /// configured table's key column. Its values are appended to base field names to form the
        /// per-key column and field ids.
        /// </summary>
        private string crossidfield;
        /// <summary>
        /// Accumulator for the SQL IN list that GetSubAccount starts and GetSubAccount1 extends on
        /// every recursion level. It is reset at the start of each GetSubAccount call.
        /// </summary>
        private string result = string.Empty;

        /// <summary>
        /// Passes the report id and main object to the base report; no cross-tab state is set here,
        /// so crosstable stays null until CalculateReport runs.
        /// </summary>
        public Rpt_PRAccountBalanceCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills DataSet.Tables[Template_Table_Tmp] in stages, and each stage relies on the columns
        /// the one before it added. The stages are: six summed loads, a grouping by month and key,
        /// per-row enrichment and netting, cross-tab columns, a regrouping per detail and account,
        /// optional total rows, and a final grouping that merges those total rows.
        /// </summary>
        public override void CalculateReport()
        {
            // Stays empty if reading ACCOUNT_ID_CNPT throws, because the catch below swallows the
            // error. In that case every query filters on the IN list that GetSubAccount builds
            // from the empty id.
            string account_cnpt = string.Empty;
            // Never set to true in this method, so the field-list block below always runs.
            bool tmp_crosstab = false;
            fieldlist = string.Empty;
            // Read outside the try block, so a failure here stops the calculation. A failure on
            // the next setting does not.
            crosstablename = Sys_Report_Config.GetConfigValue("CROSS_TAB_TABLE_NAME").ToString();
            try
            {
                account_cnpt = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_CNPT").ToString();
            }
            catch
            {
            }
            if (tmp_crosstab == false)
            {
                // When organization grouping is on, the list is seeded with ORGANIZATION_ID and
                // ACCOUNT_ID, and the loop skips those two names so they don't appear twice.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                {
                    fieldlist = ",ORGANIZATION_ID,ACCOUNT_ID";
                    for (int i = 0; i < Group_Field.Length; i++)
                    {
                        string tmpfieldname = Group_Field[i].ToUpper().Trim();
                        // Example: with Group_Field {"pr_detail_id ", "ORGANIZATION_ID_2",
                        // "ACCOUNT_ID"}, the names are upper-cased and trimmed, the level field
                        // and ACCOUNT_ID are skipped, and fieldlist becomes
                        // ",ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID".
                        if (tmpfieldname != ("ORGANIZATION_ID_1") && tmpfieldname != ("ORGANIZATION_ID_2") && tmpfieldname != ("ORGANIZATION_ID_3") && tmpfieldname != ("ORGANIZATION_ID_4") && tmpfieldname != ("ORGANIZATION_ID_5") && tmpfieldname != string.Empty
                            && tmpfieldname != "ACCOUNT_ID" && tmpfieldname != "ORGANIZATION_ID")
                        {
                            fieldlist += "," + tmpfieldname;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Group_Field.Length; i++)
                    {
                        string tmpfieldname = Group_Field[i].ToUpper().Trim();
                        // Without organization grouping, only the five level fields and blanks are
                        // dropped. Example: {"ACCOUNT_ID", "", "ORGANIZATION_ID_1"} yields
                        // ",ACCOUNT_ID".
                        if (tmpfieldname != ("ORGANIZATION_ID_1") && tmpfieldname != ("ORGANIZATION_ID_2") && tmpfieldname != ("ORGANIZATION_ID_3") && tmpfieldname != ("ORGANIZATION_ID_4") && tmpfieldname != ("ORGANIZATION_ID_5") && tmpfieldname != string.Empty)
                        {
                            fieldlist += "," + tmpfieldname;
                        }
                    }
                }
                // Every appended name starts with a comma, so the first character is dropped:
                // ",ACCOUNT_ID,PR_DETAIL_ID" becomes "ACCOUNT_ID,PR_DETAIL_ID". An empty list
                // stays empty, which later switches the total rows on.
                if (fieldlist != string.Empty)
                {
                    fieldlist = fieldlist.Substring(1);
                }
            }
            #region Group Records
            // First of six queries that share one column list and one grouping (PR_DETAIL_ID,
            // ACCOUNT_ID, month, year). Each query fills exactly one group of four figures
            // (amount, extra, orig, quantity) and returns the rest as SUM(...) * 0, so every
            // result set carries the same columns as zeros of the same numeric type. This one puts
            // BALANCE_VIEW debit totals up to the start of the current year into the
            // debit-beginning columns. SYSORDER 5 marks these as detail rows, and the later grand
            // total sums only SYSORDER 5.
            string sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID, " +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH," +
                        "YEAR(TRAN_DATE) AS YEAR, " +
                        "Sum(AMOUNT) AS AMOUNT_DEBIT_BEGINNING," +
                        "Sum(AMOUNT_EXTRA)  AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "Sum(AMOUNT_ORIG)  AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "Sum(QUANTITY)  AS QUANTITY_DEBIT_BEGINNING," +
                        "sum(AMOUNT) * 0 AS AMOUNT_CREDIT_BEGINNING, " +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0)  AS QUANTITY_CREDIT_BEGINNING," +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT, " +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_EXTRA, " +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU," +
                        "Sum(AMOUNT_EXTRA) *0  as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) *0  as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY) * 0  as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_ACCU_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ACCU_ORIG," +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT_ACCU " +
                        "FROM BALANCE_VIEW " +
                        " WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            // Each of the six loads writes into the same template table. The GroupTable call after
            // the last load merges their rows, so one month, detail and account ends up with all
            // six figure groups on a single row.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Same shape as the first query, but it takes BALANCE_VIEW credit lines ('CRD') and
            // fills only the credit-beginning group.
            sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID," +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH, " +
                        "YEAR(TRAN_DATE) AS YEAR," +
                        "sum(AMOUNT) * 0 AS AMOUNT_DEBIT_BEGINNING," +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING," +
                        "Sum(AMOUNT) AS AMOUNT_CREDIT_BEGINNING," +
                        "Sum(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "Sum(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "Sum(QUANTITY) AS QUANTITY_CREDIT_BEGINNING," +
                        "sum(AMOUNT) * 0 as AMOUNT_DEBIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ORIG," +
                        "sum(QUANTITY) * 0 as QUANTITY_DEBIT," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU," +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_ACCU_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ACCU_ORIG ," +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT_ACCU " +
                        "FROM BALANCE_VIEW " +
                        "WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Adds LEDGER_VIEW debit movement from DayStartOfFirstYear up to, but not including,
            // DayStart into the debit-beginning group. The beginning balance therefore combines
            // the stored balance with ledger movement that falls before the report period.
            sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID," +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH," +
                        "YEAR(TRAN_DATE) AS YEAR, " +
                        "sum(AMOUNT) AS AMOUNT_DEBIT_BEGINNING," +
                        "Sum(AMOUNT_EXTRA)  AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "Sum(AMOUNT_ORIG)  AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "Sum(QUANTITY)  AS QUANTITY_DEBIT_BEGINNING," +
                        "sum(AMOUNT) * 0 AS AMOUNT_CREDIT_BEGINNING, " +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0)  AS QUANTITY_CREDIT_BEGINNING," +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT, " +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_EXTRA, " +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU, " +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY)  * 0 as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA)  * 0 as AMOUNT_CREDIT_ACCU_EXTRA, " +
                        "sum(AMOUNT_ORIG)  * 0 as AMOUNT_CREDIT_ACCU_ORIG ," +
                        "sum(QUANTITY)  * 0 as QUANTITY_CREDIT_ACCU " +
                        "FROM LEDGER_VIEW " +
                        " WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);


            // Credit counterpart of the previous query: ledger credits before DayStart go into the
            // credit-beginning group.
            sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID," +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH," +
                        "YEAR(TRAN_DATE) AS YEAR," +
                        "sum(AMOUNT) * 0 AS AMOUNT_DEBIT_BEGINNING," +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING," +
                        "Sum(AMOUNT) AS AMOUNT_CREDIT_BEGINNING," +
                        "Sum(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "Sum(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "Sum(QUANTITY) AS QUANTITY_CREDIT_BEGINNING," +
                        "sum(AMOUNT) * 0 as AMOUNT_DEBIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ORIG," +
                        "sum(QUANTITY) * 0 as QUANTITY_DEBIT, " +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU," +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_ACCU_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ACCU_ORIG," +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT_ACCU " +
                        "FROM LEDGER_VIEW " +
                        "WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStart) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Period movement: LEDGER_VIEW debits from DayStart through DayEnd, both ends
            // included, fill the AMOUNT_DEBIT group. The month and year of these rows later decide
            // which cross-tab column they land in.
            sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID, " +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH," +
                        "YEAR(TRAN_DATE) AS YEAR, " +
                        "sum(AMOUNT) * 0 AS AMOUNT_DEBIT_BEGINNING, " +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING," +
                        "sum(AMOUNT) * 0 AS AMOUNT_CREDIT_BEGINNING," +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0)  AS QUANTITY_CREDIT_BEGINNING," +
                        "Sum(AMOUNT) as AMOUNT_DEBIT, " +
                        "Sum(AMOUNT_EXTRA) as AMOUNT_DEBIT_EXTRA," +
                        "Sum(AMOUNT_ORIG) as AMOUNT_DEBIT_ORIG," +
                        "Sum(QUANTITY) as QUANTITY_DEBIT," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU," +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_ACCU_EXTRA, " +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ACCU_ORIG, " +
                        "sum(QUANTITY) * 0 as QUANTITY_CREDIT_ACCU  " +

                        "FROM LEDGER_VIEW " +
                        " WHERE DEBIT_CREDIT='DEB' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Period credits from DayStart through DayEnd fill the AMOUNT_CREDIT group. All six
            // queries leave the ACCU columns at zero.
            sqlstring =
                " select 5 AS SYSORDER, " +
                        "PR_DETAIL_ID, " +
                        "ACCOUNT_ID," +
                        "MONTH(TRAN_DATE) AS MONTH," +
                        "YEAR(TRAN_DATE) AS YEAR," +
                        "sum(AMOUNT) * 0 AS AMOUNT_DEBIT_BEGINNING," +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING," +
                        "sum(AMOUNT) * 0 AS AMOUNT_CREDIT_BEGINNING," +
                        "sum(AMOUNT_EXTRA) * 0 AS AMOUNT_CREDIT_BEGINNING_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                        "sum(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING," +
                        "sum(AMOUNT) * 0 as AMOUNT_DEBIT, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_EXTRA," +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ORIG," +
                        "sum(QUANTITY) * 0 as QUANTITY_DEBIT," +
                        "Sum(AMOUNT) as AMOUNT_CREDIT, " +
                        "Sum(AMOUNT_EXTRA) as AMOUNT_CREDIT_EXTRA," +
                        "Sum(AMOUNT_ORIG) as AMOUNT_CREDIT_ORIG," +
                        "Sum(QUANTITY) as QUANTITY_CREDIT, " +
                        "Sum(AMOUNT) * 0 as AMOUNT_DEBIT_ACCU," +
                        "Sum(AMOUNT_EXTRA) * 0 as AMOUNT_DEBIT_ACCU_EXTRA," +
                        "Sum(AMOUNT_ORIG) * 0 as AMOUNT_DEBIT_ACCU_ORIG," +
                        "Sum(QUANTITY) * 0 as QUANTITY_DEBIT_ACCU," +
                        "sum(AMOUNT) * 0 as AMOUNT_CREDIT_ACCU, " +
                        "sum(AMOUNT_EXTRA) * 0 as AMOUNT_CREDIT_ACCU_EXTRA, " +
                        "sum(AMOUNT_ORIG) * 0 as AMOUNT_CREDIT_ACCU_ORIG ," +
                        "sum(QUANTITY * 0) as QUANTITY_CREDIT_ACCU " +

                        "FROM LEDGER_VIEW " +
                        " WHERE DEBIT_CREDIT='CRD' AND " + FilterString + " AND ACCOUNT_ID IN " + GetSubAccount(account_cnpt)
                        + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                        " GROUP BY " +
                        "PR_DETAIL_ID, ACCOUNT_ID,MONTH(TRAN_DATE), YEAR(TRAN_DATE) ";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            #endregion

            #region Group Data
            // Collapses the rows from the six loads that share month, year, detail, account and
            // SYSORDER, summing every figure column. Example: a debit-beginning row of 500 and a
            // credit-beginning row of 200 for the same key become one row with 500 debit and 200
            // credit beginning.
            Functions.GroupTable(
                DataSet,
                Template_Table_Tmp,
                Template_Table_Tmp,
                "MONTH, YEAR, PR_DETAIL_ID, ACCOUNT_ID, SYSORDER",
                "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU"
                );
            DataColumn column;
            // Defaults to 0, so rows with no matching credit-limit entry still carry a number.
            column = new DataColumn("CREDIT_LIMIT", Type.GetType("System.Decimal"));
            column.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            #region CREDIT_LIMIT
            DataTable dtlimit = null;
            // Credit limits from SBO_VIEW whose approve-to-release window contains DayEnd, summed
            // per detail and transaction month and year.
            sqlstring = "select PR_DETAIL_ID,MONTH(TRAN_DATE) AS MONTH, YEAR(TRAN_DATE) AS YEAR, SUM(CREDIT_LIMIT) AS CREDIT_LIMIT " +
                "from SBO_VIEW WHERE APPROVE_DATE <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND RELEASE_DATE >= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY PR_DETAIL_ID, MONTH(TRAN_DATE),YEAR(TRAN_DATE)";
            dtlimit = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring), "CREDIT_LIMIT");
            // The three-column key lets Rows.Find below look up a limit by the row's
            // (PR_DETAIL_ID, MONTH, YEAR). The lookup matches only if the values on both sides
            // compare equal as stored.
            dtlimit.PrimaryKey = new DataColumn[] { 
                dtlimit.Columns["PR_DETAIL_ID"], 
                dtlimit.Columns["MONTH"], 
                dtlimit.Columns["YEAR"] 
            };
            #endregion

            // The eight ending columns have no default. The per-row loop below writes every one of
            // them on every row, and they are recomputed after the regrouping.
            column = new DataColumn("AMOUNT_DEBIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_CREDIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("QUANTITY_DEBIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            column = new DataColumn("QUANTITY_CREDIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // Filled from DM_PR_DETAIL in the per-row loop; stays empty when the detail id is not
            // found there.
            column = new DataColumn("REF_PR_DETAIL_ID", Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

            // None of the six queries selects ORGANIZATION_ID, so it is added here with an empty
            // default unless the template table already defines it.
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("ORGANIZATION_ID") < 0)
            {
                column = new DataColumn("ORGANIZATION_ID", Type.GetType("System.String"));
                column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            }

            // Five level columns, ORGANIZATION_ID_1 to ORGANIZATION_ID_5, which the per-row loop
            // fills from the organization's parent chain.
            for (int i = 1; i <= 5; i++)
            {
                column = new DataColumn("ORGANIZATION_ID_" + i, Type.GetType("System.String"));
                column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            }

            DataTable dttmp = null;
            // The detail lookup table is loaded only when the template has a PR_DETAIL_ID column.
            // It is keyed by PR_DETAIL_ID so each row can fetch its reference id and name with one
            // Find.
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID") >= 0)
            {
                dttmp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT PR_DETAIL_ID,REF_PR_DETAIL_ID,PR_DETAIL_NAME FROM DM_PR_DETAIL"), "DM_PR_DETAIL");
                dttmp.PrimaryKey = new DataColumn[] { dttmp.Columns["PR_DETAIL_ID"] };
            }

            string arrayorgid = string.Empty;
            List<string> arraylist = new List<string>();
            // The full organization list. It is the base for building the filter text below.
            DataTable dtOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "1=1");
            // The organization filter starts from the user's own organization. The selected
            // organizations are joined with OR and added as one AND clause.
            string filter2 = Dm_Organization.GetOrganizationFilter(GARRERIAMain, dtOrganization, GARRERIAMain.UserInfo.OrganizationID);
            // The report's selected organizations. Each one contributes its own filter, the
            // filters are joined with OR, and the result is added to the user's filter. Example:
            // choices X and Y give filter2 = userFilter AND ((filter for X) OR (filter for Y)).
            string tmporgid = GetSelectedValues("ORGANIZATION_ID");
            if (tmporgid != string.Empty)
            {
                string[] tmplist = FunctionsBase.ParseString(tmporgid);
                string orfilter = string.Empty;
                for (int i = 0; i < tmplist.Length; i++)
                {
                    orfilter += (orfilter == string.Empty ? string.Empty : " OR ") + "(" + Dm_Organization.GetOrganizationFilter(GARRERIAMain, dtOrganization, tmplist[i]) + ")";
                }
                if (orfilter != string.Empty)
                    filter2 += " AND (" + orfilter + ")";
            }
            // The organizations that pass the combined filter. This narrowed set is the one used
            // to build each row's parent chain.
            DataTable dtOrganization2 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", filter2);
            foreach (DataRow row in dtOrganization2.Rows)
            {
                // A parent that fell outside the filtered set is blanked, so the chain stops at
                // the highest organization the filter kept. Rows.Find here requires the loaded
                // table to carry a primary key.
                if (dtOrganization2.Rows.Find(row["PARENT_ORGANIZATION_ID"]) == null)
                {
                    row["PARENT_ORGANIZATION_ID"] = string.Empty;
                }
            }
            // Tracks the longest parent chain seen in the per-row loop.
            int maxlevel = 0;
            column = new DataColumn("PR_DETAIL_NAME", System.Type.GetType("System.String"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
            // Validity windows per detail id, keyed by PR_DETAIL_ID alone so the loop can Find by
            // the row's detail.
            DataTable dtcredit_limit = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL_CREDIT_LIMIT", "PR_DETAIL_ID,VALID_START_DATE,VALID_END_DATE", "1=1");
            dtcredit_limit.PrimaryKey = new DataColumn[] { dtcredit_limit.Columns["PR_DETAIL_ID"] };
            // Per-row enrichment over the grouped month rows. It fills credit limit, reference id
            // and name, and the validity span, nets beginning and ending balances, and fills the
            // organization levels.
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataRow rowlimit = null;
                if (dtlimit != null)
                {
                    // Looks up (detail, month, year) in the credit-limit table; the row keeps its
                    // default 0 when nothing matches.
                    rowlimit = dtlimit.Rows.Find(new object[] { row["PR_DETAIL_ID"], row["MONTH"], row["YEAR"] });
                }
                if (rowlimit != null)
                {
                    row["CREDIT_LIMIT"] = rowlimit["CREDIT_LIMIT"];
                }

                // Fills REF_PR_DETAIL_ID and PR_DETAIL_NAME when the detail id exists in
                // DM_PR_DETAIL; otherwise they stay at their defaults.
                if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID") >= 0 && dttmp != null)
                {
                    DataRow drtmp = dttmp.Rows.Find(row["PR_DETAIL_ID"]);
                    if (drtmp != null)
                    {
                        row["REF_PR_DETAIL_ID"] = drtmp["REF_PR_DETAIL_ID"];
                        row["PR_DETAIL_NAME"] = drtmp["PR_DETAIL_NAME"];
                    }
                }

                // Subtracting the two dates gives a TimeSpan, stored in EXTRA_2. Example: a window
                // whose end is 30 days after its start stores 30 days.
                rowlimit = dtcredit_limit.Rows.Find(new object[] { row["PR_DETAIL_ID"] });
                if (rowlimit != null)
                {
                    row["EXTRA_2"] = ((DateTime)rowlimit["VALID_END_DATE"]) - ((DateTime)rowlimit["VALID_START_DATE"]);
                }
                // Beginning balances are netted to one side. Example: debit 1,000 and credit 1,500
                // give -500, so the else branch stores debit 0 and credit 500. A net of exactly 0
                // also goes to the else branch and stores 0 on both sides.
                decimal amtdebbegin = (decimal)row["AMOUNT_DEBIT_BEGINNING"] - (decimal)row["AMOUNT_CREDIT_BEGINNING"];
                decimal amtdebbegin_extra = (decimal)row["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                decimal amtdebbegin_orig = (decimal)row["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_ORIG"];
                decimal qtydebbegin = (decimal)row["QUANTITY_DEBIT_BEGINNING"] - (decimal)row["QUANTITY_CREDIT_BEGINNING"];
                // The side is chosen from amount or extra alone. Quantity and orig follow that
                // choice even when their own net has the other sign: a net amount of 200 with a
                // net quantity of -3 stores -3 as the debit-beginning quantity.
                if (amtdebbegin > 0 || amtdebbegin_extra > 0)
                {
                    row["QUANTITY_DEBIT_BEGINNING"] = qtydebbegin;
                    row["QUANTITY_CREDIT_BEGINNING"] = 0;
                    row["AMOUNT_DEBIT_BEGINNING"] = amtdebbegin;
                    row["AMOUNT_CREDIT_BEGINNING"] = 0;
                    row["AMOUNT_DEBIT_BEGINNING_EXTRA"] = amtdebbegin_extra;
                    row["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    row["AMOUNT_DEBIT_BEGINNING_ORIG"] = amtdebbegin_orig;
                    row["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                }
                else
                {
                    row["QUANTITY_DEBIT_BEGINNING"] = 0;
                    row["QUANTITY_CREDIT_BEGINNING"] = qtydebbegin * -1;
                    row["AMOUNT_DEBIT_BEGINNING"] = 0;
                    row["AMOUNT_CREDIT_BEGINNING"] = amtdebbegin * -1;
                    row["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                    row["AMOUNT_CREDIT_BEGINNING_EXTRA"] = amtdebbegin_extra * -1;
                    row["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                    row["AMOUNT_CREDIT_BEGINNING_ORIG"] = amtdebbegin_orig * -1;
                }

                // Ending equals the netted beginning plus period debit minus period credit.
                // Example: beginning debit 500, period debit 300 and period credit 1,000 give
                // -200, so the else branch stores credit ending 200 and debit ending 0.
                decimal amtdebend = (decimal)row["AMOUNT_DEBIT_BEGINNING"] - (decimal)row["AMOUNT_CREDIT_BEGINNING"] + (decimal)row["AMOUNT_DEBIT"] - (decimal)row["AMOUNT_CREDIT"];
                decimal amtdebend_extra = (decimal)row["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_DEBIT_EXTRA"] - (decimal)row["AMOUNT_CREDIT_EXTRA"];
                decimal amtdebend_orig = (decimal)row["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)row["AMOUNT_DEBIT_ORIG"] - (decimal)row["AMOUNT_CREDIT_ORIG"];
                decimal qtydebend = (decimal)row["QUANTITY_DEBIT_BEGINNING"] - (decimal)row["QUANTITY_CREDIT_BEGINNING"] + (decimal)row["QUANTITY_DEBIT"] - (decimal)row["QUANTITY_CREDIT"];

                if (amtdebend > 0 || amtdebend_extra > 0)
                {
                    row["QUANTITY_DEBIT_ENDING"] = qtydebend;
                    // Mixed-case names such as "AMOUNT_DEBIT_ending" resolve to the ENDING columns
                    // because DataColumnCollection falls back to a case-insensitive match when no
                    // exact-case column exists.
                    row["QUANTITY_CREDIT_ending"] = 0;
                    row["AMOUNT_DEBIT_ending"] = amtdebend;
                    row["AMOUNT_CREDIT_ending"] = 0;
                    row["AMOUNT_DEBIT_ending_EXTRA"] = amtdebend_extra;
                    row["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                    row["AMOUNT_DEBIT_ending_ORIG"] = amtdebend_orig;
                    row["AMOUNT_CREDIT_ending_ORIG"] = 0;
                }
                else
                {
                    row["QUANTITY_DEBIT_ending"] = 0;
                    row["QUANTITY_CREDIT_ending"] = qtydebend * -1;
                    row["AMOUNT_DEBIT_ending"] = 0;
                    row["AMOUNT_CREDIT_ending"] = amtdebend * -1;
                    row["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                    row["AMOUNT_CREDIT_ending_EXTRA"] = amtdebend_extra * -1;
                    row["AMOUNT_DEBIT_ending_ORIG"] = 0;
                    row["AMOUNT_CREDIT_ending_ORIG"] = amtdebend_orig * -1;
                }

                // The parent chain is rebuilt only when the organization differs from the previous
                // row's. Runs of rows with the same organization reuse the last list.
                if (row["ORGANIZATION_ID"].ToString().Trim() != arrayorgid)
                {
                    arraylist = Dm_Organization.GetParentOrganizationList(dtOrganization2, row["ORGANIZATION_ID"].ToString());
                }
                if (arraylist.Count > maxlevel)
                {
                    maxlevel = arraylist.Count;
                }
                // Example: a chain of [A, B] for organization B writes A to ORGANIZATION_ID_1 and
                // B to ORGANIZATION_ID_2. The next loop fills ORGANIZATION_ID_3 to
                // ORGANIZATION_ID_5 with the row's own ORGANIZATION_ID, so every level column is
                // filled.
                for (int i = 0; i < arraylist.Count; i++)
                {
                    row["ORGANIZATION_ID_" + Convert.ToInt32(i + 1)] = arraylist[i];
                }
                for (int i = arraylist.Count; i < 5; i++)
                {
                    row["ORGANIZATION_ID_" + Convert.ToInt32(i + 1)] = row["ORGANIZATION_ID"];
                }
                arrayorgid = row["ORGANIZATION_ID"].ToString().Trim();
                // Ends any pending edit on the row after the many field assignments.
                row.EndEdit();
            }

            // Whole months between the start and end of the period. Example: start in month 11 of
            // year N and end in month 2 of year N+1 gives 2 + 12(N+1) - 11 - 12N = 3, so the MONTH
            // cross tab below makes 4 keys (i = 0..3).
            int months = (this.ReportPeriod.DayEnd.Month + this.ReportPeriod.DayEnd.Year * 12
                - this.ReportPeriod.DayStart.Month - this.ReportPeriod.DayStart.Year * 12);
            // Reads the DECIMAL_AMOUNT_ORIG system setting. The cast expects the setting to hold
            // an int.
            int precision = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            #region CROSS TAB
            // With an empty table name, no cross-tab columns, regrouping or totals are added. The
            // template table keeps its month-level rows.
            if (crosstablename != string.Empty)
            {
                // DAY and QUARTER leave crosstabledata and crosstable as they are, and add no
                // per-key columns in this block.
                if (crosstablename == "DAY")
                {
                }
                else if (crosstablename == "MONTH")
                {
                    #region MONTH
                    #region CROSS TABLE DATA
                    // One row per month in the period, keyed by MONTH_ID, with a display name. The
                    // primary key blocks two rows for the same month.
                    crosstabledata = new DataTable();
                    column = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(column);
                    column = new DataColumn("MONTH_NAME", System.Type.GetType("System.String"));
                    crosstabledata.Columns.Add(column);
                    crosstabledata.PrimaryKey = new DataColumn[] { crosstabledata.Columns["MONTH_ID"] };

                    column = new DataColumn("MONTH_ID", System.Type.GetType("System.String"));
                    column.DefaultValue = string.Empty;
                    DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                    foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                    {
                        // MONTH_ID is the two-digit month followed by the year's digits, so month
                        // 7 becomes "07" plus the year. Rows from before the period get ids that
                        // match no key below, and all their month columns end up 0.
                        row["MONTH_ID"] = row["MONTH"].ToString().PadLeft(2, '0') + row["YEAR"].ToString();
                    }

                    // Runs months + 1 times, so the first and last months of the period are both
                    // included. AddMonths(i) steps forward from DayStart, crossing year ends
                    // correctly.
                    for (int i = 0; i <= months; i++)
                    {
                        DataRow newrow = crosstabledata.NewRow();
                        newrow["MONTH_ID"] = Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Month).PadLeft(2, '0') + Convert.ToString(ReportPeriod.DayStart.AddMonths(i).Year);
                        newrow["MONTH_NAME"] = GARRERIA.Base.Systems.ReportPeriod.GetMonth(GARRERIAMain, ReportPeriod.DayStart.AddMonths(i).Month) + " - " + ReportPeriod.DayStart.AddMonths(i).Year;
                        crosstabledata.Rows.Add(newrow);
                        crosstabledata.AcceptChanges();
                    }
                    // For MONTH, the label source is just a copy of the generated month list, so
                    // UpdateField hides and shows the same set of keys.
                    crosstable = crosstabledata.Copy();
                    crossidfield = "MONTH_ID";



                    // For each key, six decimal columns are added and every row is visited, so the
                    // cost grows with rows × keys. A key value repeated in crosstabledata would
                    // try to add an existing column name.
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        column = new DataColumn("AMOUNT_DEBIT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_DEBIT_EXTRA_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_EXTRA_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_DEBIT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        foreach (DataRow srow in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            // A row whose month matches the key copies its six period figures
                            // there, and every other key's columns get 0. Example: a row for month
                            // "03…" with AMOUNT_DEBIT 700 gets 700 in AMOUNT_DEBIT_03… and 0 in
                            // the other months' debit columns.
                            if (srow["MONTH_ID"].ToString() == row[crossidfield].ToString())
                            {
                                srow["AMOUNT_DEBIT_" + row[crossidfield]] = srow["AMOUNT_DEBIT"];
                                srow["AMOUNT_CREDIT_" + row[crossidfield]] = srow["AMOUNT_CREDIT"];
                                srow["AMOUNT_DEBIT_EXTRA_" + row[crossidfield]] = srow["AMOUNT_DEBIT_EXTRA"];
                                srow["AMOUNT_CREDIT_EXTRA_" + row[crossidfield]] = srow["AMOUNT_CREDIT_EXTRA"];
                                srow["AMOUNT_DEBIT_ORIG_" + row[crossidfield]] = srow["AMOUNT_DEBIT_ORIG"];
                                srow["AMOUNT_CREDIT_ORIG_" + row[crossidfield]] = srow["AMOUNT_CREDIT_ORIG"];
                            }
                            else
                            {
                                srow["AMOUNT_DEBIT_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_" + row[crossidfield]] = 0;
                                srow["AMOUNT_DEBIT_EXTRA_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_EXTRA_" + row[crossidfield]] = 0;
                                srow["AMOUNT_DEBIT_ORIG_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_ORIG_" + row[crossidfield]] = 0;
                            }
                        }
                    }
                    #endregion
                    #endregion
                }
                else if (crosstablename == "QUARTER")
                {
                }
                else
                {
                    #region GENERAL
                    // Any other table name: the key column comes from the table manager, and its
                    // distinct values found in sale_view within the period become the keys.
                    crossidfield = GARRERIAMain.TableManager.GetKeyColumn(crosstablename);
                    // The keys are read from sale_view, filtered by the report's FilterString and
                    // the period, and ordered by the key. That order decides the column and field
                    // order.
                    sqlstring = "select distinct " + crossidfield + " from sale_view  where " + FilterString
                                 + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart)
                                 + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " order by " + crossidfield;
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                    crosstabledata = GARRERIAMain.DbMain.LoadDataTable(cmd, crosstablename);

                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        column = new DataColumn("AMOUNT_DEBIT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_DEBIT_EXTRA_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_EXTRA_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_DEBIT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        column = new DataColumn("AMOUNT_CREDIT_ORIG_" + row[crossidfield], Type.GetType("System.Decimal"));
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(column);
                        foreach (DataRow srow in DataSet.Tables[Template_Table_Tmp].Rows)
                        {
                            // Each row's MONTH_ID text is compared with the key value, and the
                            // figures are copied on a match and set to 0 otherwise, exactly as in
                            // the MONTH branch.
                            if (srow["MONTH_ID"].ToString() == row[crossidfield].ToString())
                            {
                                srow["AMOUNT_DEBIT_" + row[crossidfield]] = srow["AMOUNT_DEBIT"];
                                srow["AMOUNT_CREDIT_" + row[crossidfield]] = srow["AMOUNT_CREDIT"];
                                srow["AMOUNT_DEBIT_EXTRA_" + row[crossidfield]] = srow["AMOUNT_DEBIT_EXTRA"];
                                srow["AMOUNT_CREDIT_EXTRA_" + row[crossidfield]] = srow["AMOUNT_CREDIT_EXTRA"];
                                srow["AMOUNT_DEBIT_ORIG_" + row[crossidfield]] = srow["AMOUNT_DEBIT_ORIG"];
                                srow["AMOUNT_CREDIT_ORIG_" + row[crossidfield]] = srow["AMOUNT_CREDIT_ORIG"];
                            }
                            else
                            {
                                srow["AMOUNT_DEBIT_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_" + row[crossidfield]] = 0;
                                srow["AMOUNT_DEBIT_EXTRA_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_EXTRA_" + row[crossidfield]] = 0;
                                srow["AMOUNT_DEBIT_ORIG_" + row[crossidfield]] = 0;
                                srow["AMOUNT_CREDIT_ORIG_" + row[crossidfield]] = 0;
                            }
                        }
                    }


                    #endregion
                    // The full definition of the configured table becomes the label source.
                    // UpdateField can then hide fields for keys that had no rows in this period.
                    crosstable = GARRERIAMain.TableManager.LoadTableDefinition(crosstablename);
                }
            #endregion
                // Every figure column, including the eight ending columns, plus the six columns of
                // every key. The grouping calls below sum all of them.
                string sumfield = "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU,AMOUNT_DEBIT_ENDING,AMOUNT_DEBIT_ENDING_EXTRA,AMOUNT_DEBIT_ENDING_ORIG,AMOUNT_CREDIT_ENDING,AMOUNT_CREDIT_ENDING_EXTRA,AMOUNT_CREDIT_ENDING_ORIG,QUANTITY_DEBIT_ENDING,QUANTITY_CREDIT_ENDING";
                foreach (DataRow row in crosstabledata.Rows)
                {
                    sumfield += ",AMOUNT_DEBIT_" + row[crossidfield];
                    sumfield += ",AMOUNT_DEBIT_EXTRA_" + row[crossidfield];
                    sumfield += ",AMOUNT_DEBIT_ORIG_" + row[crossidfield];
                    sumfield += ",AMOUNT_CREDIT_" + row[crossidfield];
                    sumfield += ",AMOUNT_CREDIT_EXTRA_" + row[crossidfield];
                    sumfield += ",AMOUNT_CREDIT_ORIG_" + row[crossidfield];
                }
                // Collapses the month rows into one row per detail and account. Because each month
                // row had nonzero values only in its own key's columns, each per-key sum ends up
                // holding that key's movement. Example: rows for months 03 and 04 with debit 700
                // and 200 give AMOUNT_DEBIT_03…=700 and AMOUNT_DEBIT_04…=200 on one row.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID,ACCOUNT_ID", sumfield);

                foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
                {

                    // The summed endings are overwritten with one net for the whole detail and
                    // account. Example: month endings of debit 300 and credit 100 sum to debit 300
                    // and credit 100; recomputing gives a net of 200, stored as debit 200 and
                    // credit 0.
                    decimal amtdebend = (decimal)row["AMOUNT_DEBIT_BEGINNING"] - (decimal)row["AMOUNT_CREDIT_BEGINNING"] + (decimal)row["AMOUNT_DEBIT"] - (decimal)row["AMOUNT_CREDIT"];
                    decimal amtdebend_extra = (decimal)row["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)row["AMOUNT_DEBIT_EXTRA"] - (decimal)row["AMOUNT_CREDIT_EXTRA"];
                    decimal amtdebend_orig = (decimal)row["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)row["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)row["AMOUNT_DEBIT_ORIG"] - (decimal)row["AMOUNT_CREDIT_ORIG"];
                    decimal qtydebend = (decimal)row["QUANTITY_DEBIT_BEGINNING"] - (decimal)row["QUANTITY_CREDIT_BEGINNING"] + (decimal)row["QUANTITY_DEBIT"] - (decimal)row["QUANTITY_CREDIT"];

                    if (amtdebend > 0 || amtdebend_extra > 0)
                    {
                        row["QUANTITY_DEBIT_ENDING"] = qtydebend;
                        row["QUANTITY_CREDIT_ending"] = 0;
                        row["AMOUNT_DEBIT_ending"] = amtdebend;
                        row["AMOUNT_CREDIT_ending"] = 0;
                        row["AMOUNT_DEBIT_ending_EXTRA"] = amtdebend_extra;
                        row["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                        row["AMOUNT_DEBIT_ending_ORIG"] = amtdebend_orig;
                        row["AMOUNT_CREDIT_ending_ORIG"] = 0;
                    }
                    else
                    {
                        row["QUANTITY_DEBIT_ending"] = 0;
                        row["QUANTITY_CREDIT_ending"] = qtydebend * -1;
                        row["AMOUNT_DEBIT_ending"] = 0;
                        row["AMOUNT_CREDIT_ending"] = amtdebend * -1;
                        row["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                        row["AMOUNT_CREDIT_ending_EXTRA"] = amtdebend_extra * -1;
                        row["AMOUNT_DEBIT_ending_ORIG"] = 0;
                        row["AMOUNT_CREDIT_ending_ORIG"] = amtdebend_orig * -1;
                    }
                }

                // Account names for the total rows, found by account id through Rows.Find below.
                DataTable dtaccount = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,ACCOUNT_NAME_ULS", "1=1");


                #region TOTAL

                // Added after the regrouping, so only the total rows appended below are set to 1.
                // Detail rows keep the default 0.
                column = new DataColumn("FONT_BOLD", System.Type.GetType("System.Int16"));
                column.DefaultValue = 0;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(column);

                // Total rows are added only when the user chose no grouping fields.
                if (fieldlist == string.Empty)
                {
                    // A TOTAL table left over from an earlier run is emptied before it is filled
                    // again.
                    if (DataSet.Tables["TOTAL"] != null)
                    {
                        DataSet.Tables["TOTAL"].Clear();
                    }
                    // One row per account, summing every column in sumfield across the account's
                    // details.
                    Functions.GroupTable(DataSet, Template_Table_Tmp, "TOTAL", "ACCOUNT_ID", sumfield);
                    DataRow rowtmp = null;

                    // Appends SYSORDER 4 account rows: one new row per key per account, each
                    // carrying only that key's AMOUNT_DEBIT_ and AMOUNT_CREDIT_ columns. The final
                    // grouping merges an account's rows into one, so with three months an account
                    // gets three SYSORDER 4 rows that become a single row.
                    int count1 = 0;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        count1++;

                        foreach (DataRow row1 in DataSet.Tables["TOTAL"].Rows)
                        {
                            rowtmp = DataSet.Tables[Template_Table_Tmp].NewRow();
                            rowtmp["FONT_BOLD"] = 1;
                            rowtmp["PR_DETAIL_ID"] = row1["ACCOUNT_ID"];
                            rowtmp["ACCOUNT_ID"] = row1["ACCOUNT_ID"];
                            rowtmp["SYSORDER"] = 4;
                            // Uses the account's ACCOUNT_NAME_ULS when the account exists in
                            // DM_ACCOUNT; otherwise it uses the fixed label string.
                            DataRow rowtmp2 = dtaccount.Rows.Find(row1["ACCOUNT_ID"]);
                            if (rowtmp2 != null)
                            {
                                rowtmp["PR_DETAIL_NAME"] = rowtmp2["ACCOUNT_NAME_ULS"];
                            }
                            else
                            {
                                rowtmp["PR_DETAIL_NAME"] = "Tổng cộng";
                            }

                            rowtmp["AMOUNT_DEBIT_" + row[crossidfield]] = row1["AMOUNT_DEBIT_" + row[crossidfield]];
                            rowtmp["AMOUNT_CREDIT_" + row[crossidfield]] = row1["AMOUNT_CREDIT_" + row[crossidfield]];
                            // Only the first key's row carries the beginning, period and ending
                            // figures. When the final grouping merges the account's rows, those
                            // figures are counted once rather than once per key.
                            if (count1 == 1)
                            {
                                rowtmp["AMOUNT_DEBIT_BEGINNING"] = row1["AMOUNT_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_DEBIT_BEGINNING_EXTRA"] = row1["AMOUNT_DEBIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_BEGINNING_ORIG"] = row1["AMOUNT_DEBIT_BEGINNING_ORIG"];
                                rowtmp["QUANTITY_DEBIT_BEGINNING"] = row1["QUANTITY_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING"] = row1["AMOUNT_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = row1["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = row1["AMOUNT_CREDIT_BEGINNING_ORIG"];
                                rowtmp["QUANTITY_CREDIT_BEGINNING"] = row1["QUANTITY_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_DEBIT"] = row1["AMOUNT_DEBIT"];
                                rowtmp["AMOUNT_DEBIT_EXTRA"] = row1["AMOUNT_DEBIT_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_ORIG"] = row1["AMOUNT_DEBIT_ORIG"];
                                rowtmp["QUANTITY_DEBIT_BEGINNING"] = row1["QUANTITY_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING"] = row1["AMOUNT_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = row1["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = row1["AMOUNT_CREDIT_BEGINNING_ORIG"];
                                rowtmp["AMOUNT_CREDIT"] = row1["AMOUNT_CREDIT"];
                                rowtmp["AMOUNT_CREDIT_EXTRA"] = row1["AMOUNT_CREDIT_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_ORIG"] = row1["AMOUNT_CREDIT_ORIG"];
                                rowtmp["QUANTITY_DEBIT"] = row1["QUANTITY_DEBIT"];
                                rowtmp["QUANTITY_CREDIT"] = row1["QUANTITY_CREDIT"];
                                rowtmp["AMOUNT_DEBIT_ENDING"] = row1["AMOUNT_DEBIT_ENDING"];
                                rowtmp["AMOUNT_DEBIT_ENDING_EXTRA"] = row1["AMOUNT_DEBIT_ENDING_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_ENDING_ORIG"] = row1["AMOUNT_DEBIT_ENDING_ORIG"];
                                rowtmp["QUANTITY_DEBIT_ENDING"] = row1["QUANTITY_DEBIT_ENDING"];
                                rowtmp["AMOUNT_CREDIT_ENDING"] = row1["AMOUNT_CREDIT_ENDING"];
                                rowtmp["AMOUNT_CREDIT_ENDING_EXTRA"] = row1["AMOUNT_CREDIT_ENDING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_ENDING_ORIG"] = row1["AMOUNT_CREDIT_ENDING_ORIG"];
                                rowtmp["QUANTITY_CREDIT_ENDING"] = row1["QUANTITY_CREDIT_ENDING"];
                            }
                            // Copies whatever MONTH_ID the TOTAL row holds.
                            rowtmp["MONTH_ID"] = row1["MONTH_ID"];
                            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowtmp);
                        }
                    }

                    // A second set of account rows, tagged SYSORDER 3. Unlike the SYSORDER 4 set,
                    // ACCOUNT_ID is left unset, so the final grouping keeps the two sets apart.
                    int count = 0;
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        count++;

                        foreach (DataRow row1 in DataSet.Tables["TOTAL"].Rows)
                        {
                            rowtmp = DataSet.Tables[Template_Table_Tmp].NewRow();
                            rowtmp["FONT_BOLD"] = 1;
                            rowtmp["PR_DETAIL_ID"] = row1["ACCOUNT_ID"];
                            rowtmp["SYSORDER"] = 3;
                            DataRow rowtmp2 = dtaccount.Rows.Find(row1["ACCOUNT_ID"]);
                            if (rowtmp2 != null)
                            {
                                rowtmp["PR_DETAIL_NAME"] = rowtmp2["ACCOUNT_NAME_ULS"];
                            }
                            else
                            {
                                rowtmp["PR_DETAIL_NAME"] = "Tổng cộng";
                            }

                            rowtmp["AMOUNT_DEBIT_" + row[crossidfield]] = row1["AMOUNT_DEBIT_" + row[crossidfield]];
                            rowtmp["AMOUNT_CREDIT_" + row[crossidfield]] = row1["AMOUNT_CREDIT_" + row[crossidfield]];
                            // Same once-only rule as the SYSORDER 4 rows: the base figures go only
                            // on the first key's row.
                            if (count == 1)
                            {
                                rowtmp["AMOUNT_DEBIT_BEGINNING"] = row1["AMOUNT_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_DEBIT_BEGINNING_EXTRA"] = row1["AMOUNT_DEBIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_BEGINNING_ORIG"] = row1["AMOUNT_DEBIT_BEGINNING_ORIG"];
                                rowtmp["QUANTITY_DEBIT_BEGINNING"] = row1["QUANTITY_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING"] = row1["AMOUNT_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = row1["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = row1["AMOUNT_CREDIT_BEGINNING_ORIG"];
                                rowtmp["QUANTITY_CREDIT_BEGINNING"] = row1["QUANTITY_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_DEBIT"] = row1["AMOUNT_DEBIT"];
                                rowtmp["AMOUNT_DEBIT_EXTRA"] = row1["AMOUNT_DEBIT_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_ORIG"] = row1["AMOUNT_DEBIT_ORIG"];
                                rowtmp["QUANTITY_DEBIT_BEGINNING"] = row1["QUANTITY_DEBIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING"] = row1["AMOUNT_CREDIT_BEGINNING"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = row1["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = row1["AMOUNT_CREDIT_BEGINNING_ORIG"];
                                rowtmp["AMOUNT_CREDIT"] = row1["AMOUNT_CREDIT"];
                                rowtmp["AMOUNT_CREDIT_EXTRA"] = row1["AMOUNT_CREDIT_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_ORIG"] = row1["AMOUNT_CREDIT_ORIG"];
                                rowtmp["QUANTITY_DEBIT"] = row1["QUANTITY_DEBIT"];
                                rowtmp["QUANTITY_CREDIT"] = row1["QUANTITY_CREDIT"];
                                rowtmp["AMOUNT_DEBIT_ENDING"] = row1["AMOUNT_DEBIT_ENDING"];
                                rowtmp["AMOUNT_DEBIT_ENDING_EXTRA"] = row1["AMOUNT_DEBIT_ENDING_EXTRA"];
                                rowtmp["AMOUNT_DEBIT_ENDING_ORIG"] = row1["AMOUNT_DEBIT_ENDING_ORIG"];
                                rowtmp["QUANTITY_DEBIT_ENDING"] = row1["QUANTITY_DEBIT_ENDING"];
                                rowtmp["AMOUNT_CREDIT_ENDING"] = row1["AMOUNT_CREDIT_ENDING"];
                                rowtmp["AMOUNT_CREDIT_ENDING_EXTRA"] = row1["AMOUNT_CREDIT_ENDING_EXTRA"];
                                rowtmp["AMOUNT_CREDIT_ENDING_ORIG"] = row1["AMOUNT_CREDIT_ENDING_ORIG"];
                                rowtmp["QUANTITY_CREDIT_ENDING"] = row1["QUANTITY_CREDIT_ENDING"];
                            }
                            rowtmp["MONTH_ID"] = row1["MONTH_ID"];
                            DataSet.Tables[Template_Table_Tmp].Rows.Add(rowtmp);
                        }
                    }

                    // Grand total row, tagged SYSORDER 2 under the detail id "TOTAL".
                    rowtmp = DataSet.Tables[Template_Table_Tmp].NewRow();
                    rowtmp["FONT_BOLD"] = 1;
                    rowtmp["PR_DETAIL_ID"] = "TOTAL";
                    rowtmp["SYSORDER"] = 2;
                    rowtmp["PR_DETAIL_NAME"] = "Tổng cộng";
                    foreach (DataRow row in crosstabledata.Rows)
                    {
                        // Compute returns DBNull when there are no matching rows, and SumOrZero
                        // turns that into 0.
                        rowtmp["AMOUNT_DEBIT_" + row[crossidfield]] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_" + row[crossidfield] + ")", "SYSORDER = 5"));
                        // The credit column is summed with the same SYSORDER 5 filter, so the
                        // account rows just appended (SYSORDER 3 and 4) are not counted a second
                        // time.
                        rowtmp["AMOUNT_CREDIT_" + row[crossidfield]] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_" + row[crossidfield] + ")", "SYSORDER = 5"));
                    }
                    // The base figures are likewise summed over detail rows only. Example: two
                    // details with debit beginning 500 and 300 give 800, even though the account
                    // rows also hold those amounts.
                    rowtmp["AMOUNT_DEBIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_BEGINNING_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_BEGINNING_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_BEGINNING_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_BEGINNING_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_DEBIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_DEBIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_CREDIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CREDIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_DEBIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_DEBIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_BEGINNING_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_BEGINNING_ORIG)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_DEBIT"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_DEBIT)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_CREDIT"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CREDIT)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_ENDING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_ENDING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_ENDING_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_ENDING_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_DEBIT_ENDING_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_DEBIT_ENDING_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_DEBIT_ENDING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_DEBIT_ENDING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_ENDING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_ENDING)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_ENDING_EXTRA"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_ENDING_EXTRA)", "SYSORDER = 5"));
                    rowtmp["AMOUNT_CREDIT_ENDING_ORIG"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(AMOUNT_CREDIT_ENDING_ORIG)", "SYSORDER = 5"));
                    rowtmp["QUANTITY_CREDIT_ENDING"] = SumOrZero(DataSet.Tables[Template_Table_Tmp].Compute("SUM(QUANTITY_CREDIT_ENDING)", "SYSORDER = 5"));

                    // Appended last, so the account rows above are not part of the grand total's
                    // sums.
                    DataSet.Tables[Template_Table_Tmp].Rows.Add(rowtmp);
                }
                #endregion

                // Merges the per-key total rows of the same account and SYSORDER into one row. It
                // also regroups the detail rows by detail, account and SYSORDER.
                Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "PR_DETAIL_ID,ACCOUNT_ID,SYSORDER", sumfield);
                // Marks all rows and edits as committed.
                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            }
            #endregion
        }

        /// <summary>
        /// Builds a quoted SQL IN list of the account and all its descendants, depth first.
        /// Example: for 131 with children 1311 and 1312, where 1311 has child 13111, it returns
        /// ('131','1311','13111','1312'). It queries DM_ACCOUNT once per account visited, and
        /// CalculateReport calls it once for each of its six queries.
        /// </summary>
        public string GetSubAccount(string account_id)
        {
            result = "('" + EscapeSqlValue(account_id) + "'";
            GetSubAccount1(account_id);

            return result + ")";
        }

        /// <summary>
        /// Appends every direct child of the account to result, then recurses into that child
        /// before moving on to the next sibling. A row that names itself as its own parent is
        /// excluded, so it doesn't recurse into itself.
        /// </summary>
        private void GetSubAccount1(string account_id)
        {
            string strSQL1 = "select account_id from dm_account where parent_account_id='" + EscapeSqlValue(account_id) + "' AND ACCOUNT_ID <> '" + EscapeSqlValue(account_id) + "'";
            DataTable dtMain1 = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(strSQL1), "DM_ACCOUNT");

            foreach (DataRow drow in dtMain1.Rows)
            {
                result += ",'" + EscapeSqlValue(drow["ACCOUNT_ID"].ToString()) + "'";
                GetSubAccount1(drow["ACCOUNT_ID"].ToString());
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. Null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// DataTable.Compute returns SUM over a decimal column as a decimal, which the cast
        /// expects. Any other non-null type would fail the cast.
        /// </summary>
        private static decimal SumOrZero(object value)
        {
            return value == DBNull.Value ? 0m : (decimal)value;
        }

        /// <summary>
        /// Opens the journal detail report for the clicked row's PR_DETAIL_ID under the account
        /// selected in this report. It does nothing when no row was given, no account is selected,
        /// or the row has an empty detail id.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row == null)
            {
                return;
            }
            string account_id = GetSelectedValue("ACCOUNT_ID");
            if (account_id == string.Empty)
            {
                return;
            }
            // Read from the clicked row as it stands. On the total rows this holds an account id
            // or "TOTAL", so the drill-down filters on that value.
            string account_id1 = row["PR_DETAIL_ID"].ToString();
            if (account_id1 == string.Empty)
            {
                return;
            }
            string reportid = "RPT_PRJOURNALDETAIL";
            DataTable dtmaster = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
            DataTable dtmaster2 = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
            // The child report gets this report's period, the same selected account and a filter
            // built from the current filter.
            GARRERIAReport reportViewer = new Rpt_PRJournalDetail(reportid, GARRERIAMain);
            reportViewer.ReportPeriod = ReportPeriod;
            reportViewer.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", account_id, account_id);
            // The filter combines the account's sub-accounts (built by Functions.GetSubAccount,
            // not this class's method), this report's FilterString, and the detail id as an
            // N-prefixed Unicode literal with quotes doubled.
            reportViewer.FilterString = "ACCOUNT_ID in " + Functions.GetSubAccount(GARRERIAMain, account_id) + " AND " + FilterString + " AND PR_DETAIL_ID=N'" + EscapeSqlValue(account_id1) + "'";
            // The first subtitle names the account and the second names the detail, each with its
            // localized name from the lookup tables loaded above.
            reportViewer.SubtitleString[0] = GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + account_id + " - " + GARRERIAMain.TableManager.GetRowValue(dtmaster, "DM_ACCOUNT", account_id);
            reportViewer.SubtitleString[1] = GARRERIAMain.TableManager.GetMessage("DM_PR_DETAIL") + ": " + account_id1 + " - " + GARRERIAMain.TableManager.GetRowValue(dtmaster2, "DM_PR_DETAIL", account_id1);
            ReportManager reportManager = new ReportManager(reportViewer, GARRERIAMain);
            // Runs the journal report directly, without showing its parameter prompt.
            reportManager.RunWithoutPrompt();

        }

        /// <summary>
        /// Re-lays out the per-key report fields after the base preparation. It counts the visible
        /// base fields among the six movement fields, renumbers them, and then calls UpdateField
        /// for each. The table is keyed by field_id only for the duration of this method.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Rows.Find needs a primary key, so field_id is made the key here and removed again at
            // the end.
            sys_reportfield.DataTable.PrimaryKey = new DataColumn[] { sys_reportfield.DataTable.Columns["field_id"] };
            int activecolumns = 0;
            int orderindex = 0;
            // The first visible movement field fixes orderindex from its own field_order, and each
            // later visible one gets the next number. Example: AMOUNT_DEBIT at order 20, the EXTRA
            // and ORIG fields hidden, and AMOUNT_CREDIT visible leaves AMOUNT_CREDIT at order 21.
            // The casts expect visible to be stored as short and field_order as int.
            DataRow row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    // When the first visible field's order is 0, orderindex stays 0, so the next
                    // visible field also takes its own order as the starting point.
                    orderindex = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    orderindex = (int)row["field_order"];
                }
            }

            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT_ORIG");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    orderindex = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    orderindex = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT_EXTRA");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    orderindex = (int)row["field_order"];
                }
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT_ORIG");
            if (row != null && (short)row["visible"] == 1)
            {
                activecolumns++;
                if (orderindex > 0)
                {
                    orderindex++;
                    row["field_order"] = orderindex;
                }
                else
                {
                    orderindex = (int)row["field_order"];
                }
            }
            // With exactly one visible movement field, the per-key columns are shown ungrouped and
            // titled with the key's label. Otherwise they are grouped under the key label and keep
            // the base field's name.
            bool onlyone = false;
            if (activecolumns == 1)
            {
                onlyone = true;
            }

            // Each of the six movement fields that exists is passed on to UpdateField, including
            // hidden ones, so their per-key fields inherit the hidden state too.
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT");
            if (row != null)
            {
                UpdateField("AMOUNT_DEBIT", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_DEBIT_EXTRA", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_DEBIT_ORIG");
            if (row != null)
            {
                UpdateField("AMOUNT_DEBIT_ORIG", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT");
            if (row != null)
            {
                UpdateField("AMOUNT_CREDIT", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT_EXTRA");
            if (row != null)
            {
                UpdateField("AMOUNT_CREDIT_EXTRA", row, onlyone);
            }
            row = sys_reportfield.DataTable.Rows.Find("AMOUNT_CREDIT_ORIG");
            if (row != null)
            {
                UpdateField("AMOUNT_CREDIT_ORIG", row, onlyone);
            }
            // Removing the key leaves the field table as the base class set it up.
            sys_reportfield.DataTable.PrimaryKey = null;

        }
        /// <summary>
        /// Hides the per-key fields of one base field for every key in crosstable, then shows and
        /// formats those for the keys in crosstabledata. Each call ends by saving sys_reportfield,
        /// so Prepare saves up to six times.
        /// </summary>
        private void UpdateField(string fieldname, DataRow row, bool onlyone)
        {
            // Before CalculateReport has set the cross-tab state on this instance, nothing is
            // changed.
            if (crosstable == null)
            {
                return;
            }
            // Hiding first means that with a full table definition as crosstable, keys with no
            // data this period stay hidden. A missing field id is skipped.
            for (int i = 0; i < crosstable.Rows.Count; i++)
            {
                DataRow newrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstable.Rows[i][crossidfield]);
                if (newrow != null)
                {
                    newrow["visible"] = 0;
                }
            }
            // Each shown per-key field copies visibility, width, decimals and summing from the
            // base field, so hiding the base field hides all its per-key fields.
            for (int i = 0; i < crosstabledata.Rows.Count; i++)
            {
                DataRow newrow = sys_reportfield.DataTable.Rows.Find(fieldname + "_" + crosstabledata.Rows[i][crossidfield]);
                if (newrow != null)
                {
                    if (onlyone == true)
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        newrow["field_group_id"] = "";
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(
                            Report_ID, newrow["field_id"], GARRERIAMain.TableManager.
                            GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString())
                            );
                        // The order is the base order plus 6 per key, starting at 12. Example:
                        // with the base fields at orders 20 to 25, key 0 takes 32 to 37 and key 1
                        // takes 38 to 43, so each key's six columns sit together.
                        newrow["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                    else
                    {
                        newrow["visible"] = row["visible"];
                        newrow["field_width"] = row["field_width"];
                        newrow["decimal_digit"] = row["decimal_digit"];
                        newrow["is_sum"] = row["is_sum"];
                        // Group ids start at 2 and rise by one per key, and each group is titled
                        // with that key's label.
                        newrow["field_group_id"] = Convert.ToString(i + 2);
                        GARRERIAMain.ResourceManager.SetFieldGroupDisplayName(
                            Report_ID, newrow["FIELD_GROUP_ID"], GARRERIAMain.TableManager.
                            GetRowValue(crosstable, crosstablename, crosstabledata.Rows[i][crossidfield].ToString())
                            );
                        // In grouped mode each per-key field shows the base field's display name,
                        // so the key label appears only in the group title.
                        GARRERIAMain.ResourceManager.SetFieldDisplayName(Report_ID, newrow["field_id"],GARRERIAMain.ResourceManager.GetFieldDisplayName(Report_ID, row["FIELD_ID"]));
                        newrow["field_order"] = (int)row["field_order"] + ((i + 1) * 6) + 6;
                    }
                }
            }
            // Saves the changed visibility, format, group and order values of sys_reportfield.
            sys_reportfield.UpdateData();
        }
    }
    
}
