/*
 * Builds a balance report per account and chosen group fields. CalculateReport runs eight
 * aggregate queries over BALANCE_VIEW and LEDGER_VIEW into one working table and merges them per
 * key. It then nets the opening and closing balances onto a single debit or credit side and adds
 * credit limits, reference details and up to five organization levels. Prepare sets decimal places
 * for the figure columns and adds a print condition that keeps only rows with a non-zero visible
 * figure. DrillDown opens a journal detail report for one row, and the shared fieldlist is the
 * grouping key for every query, the merge and the lookups.
 */
namespace GARRERIA.AccReport.Sale
{
    using GARRERIA.Base;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ReportBase;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using GlobalFunctions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// The report's rows live in base.DataSet under the table name Template_Table_Tmp.
    /// CalculateReport fills that table, Prepare configures how its columns print, and DrillDown
    /// reads single rows from it.
    /// </summary>
    [Serializable]
    public class Rpt_PRAccountBalance : GARRERIAReport
    {
        /// <summary>
        /// Comma-separated grouping columns with no leading comma, e.g. "ACCOUNT_ID,PR_DETAIL_ID".
        /// The same text goes verbatim into the SELECT list and GROUP BY of all eight queries and
        /// is the key list handed to GroupTable, so every name in it must exist in both
        /// BALANCE_VIEW and LEDGER_VIEW.
        /// </summary>
        protected string fieldlist;
        /// <summary>
        /// When true, CalculateReport does not rebuild fieldlist from Group_Field and uses whatever
        /// fieldlist already holds, so that value must then be a complete column list without a
        /// leading comma.
        /// </summary>
        protected bool manualgroup;

        /// <summary>
        /// Passes the report code and main object to the base report; fieldlist starts empty and is
        /// filled by CalculateReport unless manualgroup is set.
        /// </summary>
        public Rpt_PRAccountBalance(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
            this.fieldlist = string.Empty;
        }

        /// <summary>
        /// The steps depend on their order: the key list first, then the eight loads, the merge,
        /// the added columns, the lookup tables, and finally a per-row pass. That pass reads the
        /// merged sums and writes into the added columns, so it cannot move ahead of either.
        /// </summary>
        public override void CalculateReport()
        {
            string sqlString;
            DbCommand sqlStringCommand;
            DataColumn creditLimitColumn;
            string str2;
            DataTable creditLimitTable;
            DataColumn addedColumn;
            DataTable refDetailTable;
            string str4;
            string info;
            int maxChainLength;
            if (!this.manualgroup)
            {
                // With GROUP_PR_BY_ORGANIZATION on, ORGANIZATION_ID leads the key, so every
                // balance is split per organization. The cast requires that system variable to
                // hold a bool.
                if ((bool) base.GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                {
                    this.fieldlist = ",ORGANIZATION_ID,ACCOUNT_ID";
                    // Appends the user's group fields, skipping blanks, the two prefix fields and
                    // ORGANIZATION_ID_1 to _5. The level columns are added as new columns later,
                    // and adding a name the table already has would throw DuplicateNameException.
                    for (int j = 0; j < this.Group_Field.Length; j++)
                    {
                        // Names are upper-cased and trimmed before the checks, so "
                        // organization_id_2 " is skipped just like "ORGANIZATION_ID_2".
                        string str = this.Group_Field[j].ToUpper().Trim();
                        if (((((((str != "ORGANIZATION_ID_1") && (str != "ORGANIZATION_ID_2")) && ((str != "ORGANIZATION_ID_3") && (str != "ORGANIZATION_ID_4"))) && ((str != "ORGANIZATION_ID_5") && (str != string.Empty))) && (str != "ACCOUNT_ID")) && (str != "ORGANIZATION_ID")))
                        {
                            this.fieldlist = this.fieldlist + "," + str;
                        }
                    }
                }
                else
                {
                    // Without organization grouping only ACCOUNT_ID is fixed. ORGANIZATION_ID is
                    // not in this branch's skip list, so a group field ORGANIZATION_ID is appended
                    // like any other field.
                    this.fieldlist = ",ACCOUNT_ID";
                    for (int k = 0; k < this.Group_Field.Length; k++)
                    {
                        string str3 = this.Group_Field[k].ToUpper().Trim();
                        if ((((((str3 != "ORGANIZATION_ID_1") && (str3 != "ORGANIZATION_ID_2")) && ((str3 != "ORGANIZATION_ID_3") && (str3 != "ORGANIZATION_ID_4"))) && ((str3 != "ORGANIZATION_ID_5") && (str3 != string.Empty))) && (str3 != "ACCOUNT_ID")))
                        {
                            this.fieldlist = this.fieldlist + "," + str3;
                        }
                    }
                }
                if (this.fieldlist != string.Empty)
                {
                    // Both branches build the list with a leading comma, which is dropped here.
                    // For example, group fields {"pr_detail_id", "", "ACCOUNT_ID"} with
                    // organization grouping off give ",ACCOUNT_ID,PR_DETAIL_ID" and then
                    // "ACCOUNT_ID,PR_DETAIL_ID".
                    this.fieldlist = this.fieldlist.Substring(1);
                }
            }
            // Each of the eight queries returns the key fields plus the same 24 sums in the same
            // order. Only four sums are real, and the rest are SUM(x * 0), which comes out as
            // zero, so all results fit one schema. This query puts BALANCE_VIEW debits dated up to
            // DayStartOfCurrentYear into the four *_DEBIT_BEGINNING columns.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  ", "FROM BALANCE_VIEW  ", "WHERE DEBIT_CREDIT='DEB' AND ", base.FilterString, " and tran_date <= ", Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear), 
                " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Every load targets the same table name, so each query's rows land in
            // Template_Table_Tmp alongside the earlier ones. At this point one key can have up to
            // eight rows, each filling a different group of columns.
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Mirror of the previous query for credit rows ('CRD'), filling the four
            // *_CREDIT_BEGINNING columns from BALANCE_VIEW up to DayStartOfCurrentYear.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU ", "FROM BALANCE_VIEW  ", "WHERE DEBIT_CREDIT='CRD' AND ", base.FilterString, " and tran_date <= ", Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear), " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // LEDGER_VIEW debits from DayStartOfFirstYear up to but excluding DayStart also go
            // into *_DEBIT_BEGINNING. After the merge the opening debit is the BALANCE_VIEW part
            // plus this part, e.g. 1000 + 250 = 1250.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='DEB' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear), " and tran_date < ", Functions.ParseDate(base.ReportPeriod.DayStart), 
                " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Credit counterpart of the previous query, adding LEDGER_VIEW credits before DayStart
            // into *_CREDIT_BEGINNING.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='CRD' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStartOfFirstYear), " and tran_date < ", Functions.ParseDate(base.ReportPeriod.DayStart), 
                " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Debits dated DayStart through DayEnd, both inclusive, fill the period columns
            // AMOUNT_DEBIT, AMOUNT_DEBIT_EXTRA, AMOUNT_DEBIT_ORIG and QUANTITY_DEBIT.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU  ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='DEB' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStart), " and tran_date <= ", 
                Functions.ParseDate(base.ReportPeriod.DayEnd), " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Credits in the same inclusive DayStart..DayEnd range fill AMOUNT_CREDIT and its
            // EXTRA, ORIG and QUANTITY partners.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA , ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='CRD' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStart), " and tran_date <= ", 
                Functions.ParseDate(base.ReportPeriod.DayEnd), " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Debits from DayStartOfCurrentYear through DayEnd fill the *_DEBIT_ACCU columns.
            // These accumulated figures are reported as they are and are not used in the closing
            // balance computed below.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG ,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='DEB' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear), " and tran_date <= ", 
                Functions.ParseDate(base.ReportPeriod.DayEnd), " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // Credits from DayStartOfCurrentYear through DayEnd fill the *_CREDIT_ACCU columns,
            // completing the eight loads.
            sqlString = string.Concat(new object[] { 
                "select ", this.fieldlist, ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG,", "SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING,", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,", 
                "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT,", "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, ", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_CREDIT, ", "SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, ", "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA,", "SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG,", "SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU,", 
                "SUM(AMOUNT) AS AMOUNT_CREDIT_ACCU, ", "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_ACCU_EXTRA, ", "SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ACCU_ORIG,", "SUM(QUANTITY) AS QUANTITY_CREDIT_ACCU  ", "FROM LEDGER_VIEW  ", "WHERE DEBIT_CREDIT='CRD' AND ", base.FilterString, " and tran_date >= ", Functions.ParseDate(base.ReportPeriod.DayStartOfCurrentYear), " and tran_date <= ", 
                Functions.ParseDate(base.ReportPeriod.DayEnd), " GROUP BY ", this.fieldlist
             });
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, base.DataSet, this.Template_Table_Tmp);
            // GroupTable gets the same table as source and target, fieldlist as the key and all 24
            // sum columns, so the separate debit, credit, period and accumulated pieces of one key
            // end up in one row. The per-row netting below reads both sides from the same row and
            // relies on this.
            Functions.GroupTable(base.DataSet, this.Template_Table_Tmp, this.Template_Table_Tmp, this.fieldlist, "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU");
            // CREDIT_LIMIT is added after the merge with default 0, so rows whose key has no
            // matching credit-limit record keep 0.
            creditLimitColumn = new DataColumn("CREDIT_LIMIT", Type.GetType("System.Decimal"));
            creditLimitColumn.DefaultValue = 0;
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(creditLimitColumn);
            str2 = string.Empty;
            // The credit-limit lookup key is PR_DETAIL_ID, plus ITEM_ID when both are grouped. If
            // PR_DETAIL_ID is not in fieldlist, str2 stays empty and no limit query runs.
            if (GlobalFunctions.InList("PR_DETAIL_ID", this.fieldlist))
            {
                str2 = "PR_DETAIL_ID";
                if (GlobalFunctions.InList("ITEM_ID", this.fieldlist))
                {
                    str2 = str2 + ",ITEM_ID";
                }
            }
            creditLimitTable = null;
            if (str2 != string.Empty)
            {
                // Sums the limits in SBO_VIEW that are approved on or before DayEnd and released
                // on or after DayEnd, grouped by the same key columns the report rows carry.
                sqlString = "select " + str2 + ",SUM(CREDIT_LIMIT) AS CREDIT_LIMIT from SBO_VIEW WHERE APPROVE_DATE <= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " AND RELEASE_DATE >= " + Functions.ParseDate(base.ReportPeriod.DayEnd) + " GROUP BY " + str2;
                creditLimitTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlString), "CREDIT_LIMIT");
                // The primary key is set to the lookup columns because DataRowCollection.Find
                // throws MissingPrimaryKeyException on a table without one, and the number of key
                // values passed to Find must match the key.
                if (GlobalFunctions.InList("PR_DETAIL_ID", this.fieldlist))
                {
                    if (GlobalFunctions.InList("ITEM_ID", this.fieldlist))
                    {
                        creditLimitTable.PrimaryKey = new DataColumn[] { creditLimitTable.Columns["PR_DETAIL_ID"], creditLimitTable.Columns["ITEM_ID"] };
                    }
                    else
                    {
                        creditLimitTable.PrimaryKey = new DataColumn[] { creditLimitTable.Columns["PR_DETAIL_ID"] };
                    }
                }
            }
            // These eight ending columns have no default value; the per-row pass assigns every one
            // of them for every row.
            addedColumn = new DataColumn("AMOUNT_DEBIT_ENDING", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("AMOUNT_CREDIT_ENDING", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("QUANTITY_DEBIT_ENDING", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            addedColumn = new DataColumn("QUANTITY_CREDIT_ENDING", Type.GetType("System.Decimal"));
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            // REF_PR_DETAIL_ID defaults to an empty string, which rows keep when no DM_PR_DETAIL
            // entry matches.
            addedColumn = new DataColumn("REF_PR_DETAIL_ID", Type.GetType("System.String"));
            addedColumn.DefaultValue = string.Empty;
            base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            // ORGANIZATION_ID is already present when it was part of the key, and adding it again
            // would throw DuplicateNameException. When it is added here, the existing rows read an
            // empty string through the default value.
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("ORGANIZATION_ID") < 0)
            {
                addedColumn = new DataColumn("ORGANIZATION_ID", Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            // ORGANIZATION_ID_1 to ORGANIZATION_ID_5 are always added, which is why the fieldlist
            // loops keep these names out of the key.
            for (int i = 1; i <= 5; i++)
            {
                addedColumn = new DataColumn("ORGANIZATION_ID_" + i, Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            refDetailTable = null;
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID") >= 0)
            {
                // The whole DM_PR_DETAIL mapping is loaded once and keyed by PR_DETAIL_ID, so each
                // report row needs a single Find instead of its own query.
                refDetailTable = base.GARRERIAMain.DbMain.LoadDataTable(base.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT PR_DETAIL_ID,REF_PR_DETAIL_ID FROM DM_PR_DETAIL"), "DM_PR_DETAIL");
                refDetailTable.PrimaryKey = new DataColumn[] { refDetailTable.Columns["PR_DETAIL_ID"] };
            }
            // str4 holds the previous row's ORGANIZATION_ID and item holds its organization list.
            // The loop recomputes the list only when the organization changes from one row to the
            // next.
            str4 = string.Empty;
            List<string> item = new List<string>();
            DataTable organizationTable = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "1=1");
            // The organizations start limited to those reachable from the user's own organization.
            // The organizations picked in the report selection are joined with OR and added as
            // one AND condition, so the set is narrowed to the union of their subtrees.
            info = Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, organizationTable, base.GARRERIAMain.UserInfo.OrganizationID);
            string selectedValue = base.GetSelectedValues("ORGANIZATION_ID");
            if (selectedValue != string.Empty)
            {
                string[] strArray = FunctionsBase.ParseString(selectedValue);
                string str5 = string.Empty;
                for (int j = 0; j < strArray.Length; j++)
                {
                    // Each selected organization's filter is wrapped in parentheses and joined
                    // with OR. For selections "A" and "B" this gives "(filterA) OR (filterB)",
                    // appended to info as "AND (...)".
                    str5 = str5 + ((str5 == string.Empty) ? string.Empty : " OR ") + "(" + Dm_Organization.GetOrganizationFilter(base.GARRERIAMain, organizationTable, strArray[j]) + ")";
                }
                if (str5 != string.Empty)
                {
                    info = info + " AND (" + str5 + ")";
                }
            }
            // Loads only the organizations that pass the combined filter; this table is the one
            // used for building the parent chains below.
            DataTable filteredOrganizationTable = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", info);
            // Any parent that falls outside the filtered set is blanked, so a chain built from
            // this table stops at the highest organization still in the set. Rows.Find requires
            // the loaded table to carry a primary key on ORGANIZATION_ID.
            foreach (DataRow row in filteredOrganizationTable.Rows)
            {
                if (filteredOrganizationTable.Rows.Find(row["PARENT_ORGANIZATION_ID"]) == null)
                {
                    row["PARENT_ORGANIZATION_ID"] = string.Empty;
                }
            }
            maxChainLength = 0;
            // Single pass over the merged rows: it copies in the lookups, nets the opening and
            // closing balances, and fills the five organization levels.
            foreach (DataRow row2 in base.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                DataRow row3 = null;
                // The credit-limit match uses the same key shape the limit table was keyed with:
                // PR_DETAIL_ID and ITEM_ID when both are grouped, otherwise PR_DETAIL_ID alone.
                if (GlobalFunctions.InList("PR_DETAIL_ID", this.fieldlist) && (creditLimitTable != null))
                {
                    if (GlobalFunctions.InList("ITEM_ID", this.fieldlist))
                    {
                        row3 = creditLimitTable.Rows.Find(new object[] { row2["PR_DETAIL_ID"], row2["ITEM_ID"] });
                    }
                    else
                    {
                        row3 = creditLimitTable.Rows.Find(new object[] { row2["PR_DETAIL_ID"] });
                    }
                }
                if (row3 != null)
                {
                    row2["CREDIT_LIMIT"] = row3["CREDIT_LIMIT"];
                }
                // Copies REF_PR_DETAIL_ID from DM_PR_DETAIL when the row's PR_DETAIL_ID is found;
                // otherwise the column keeps its empty default.
                if ((base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("PR_DETAIL_ID") >= 0) && (refDetailTable != null))
                {
                    DataRow row4 = refDetailTable.Rows.Find(row2["PR_DETAIL_ID"]);
                    if (row4 != null)
                    {
                        row2["REF_PR_DETAIL_ID"] = row4["REF_PR_DETAIL_ID"];
                    }
                }
                // Nets the opening debit against the opening credit for each measure. The casts
                // need every summed column to hold a decimal value; a DBNull there would throw
                // InvalidCastException. Example: debit 500 and credit 800 give openingAmount -300.
                decimal openingAmount = ((decimal) row2["AMOUNT_DEBIT_BEGINNING"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING"]);
                decimal openingAmountExtra = ((decimal) row2["AMOUNT_DEBIT_BEGINNING_EXTRA"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING_EXTRA"]);
                decimal openingAmountOrig = ((decimal) row2["AMOUNT_DEBIT_BEGINNING_ORIG"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING_ORIG"]);
                decimal openingQuantity = ((decimal) row2["QUANTITY_DEBIT_BEGINNING"]) - ((decimal) row2["QUANTITY_CREDIT_BEGINNING"]);
                // Only AMOUNT's sign picks the side, and the EXTRA, ORIG and QUANTITY nets follow
                // it. With -300 the else branch sets credit 300 and debit 0. A zero net also takes
                // the else branch and leaves both sides 0.
                if (openingAmount > 0M)
                {
                    row2["QUANTITY_DEBIT_BEGINNING"] = openingQuantity;
                    row2["QUANTITY_CREDIT_BEGINNING"] = 0;
                    row2["AMOUNT_DEBIT_BEGINNING"] = openingAmount;
                    row2["AMOUNT_CREDIT_BEGINNING"] = 0;
                    row2["AMOUNT_DEBIT_BEGINNING_EXTRA"] = openingAmountExtra;
                    row2["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    row2["AMOUNT_DEBIT_BEGINNING_ORIG"] = openingAmountOrig;
                    row2["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                }
                else
                {
                    row2["QUANTITY_DEBIT_BEGINNING"] = 0;
                    row2["QUANTITY_CREDIT_BEGINNING"] = openingQuantity * -1M;
                    row2["AMOUNT_DEBIT_BEGINNING"] = 0;
                    row2["AMOUNT_CREDIT_BEGINNING"] = openingAmount * -1M;
                    row2["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                    row2["AMOUNT_CREDIT_BEGINNING_EXTRA"] = openingAmountExtra * -1M;
                    row2["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                    row2["AMOUNT_CREDIT_BEGINNING_ORIG"] = openingAmountOrig * -1M;
                }
                // The closing net is the netted opening plus the period debit minus the period
                // credit. Example: opening credit 300, period debit 1000 and period credit 200
                // give -300 + 1000 - 200 = 500, so the debit side below gets 500.
                decimal closingAmount = ((((decimal) row2["AMOUNT_DEBIT_BEGINNING"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING"])) + ((decimal) row2["AMOUNT_DEBIT"])) - ((decimal) row2["AMOUNT_CREDIT"]);
                decimal closingAmountExtra = ((((decimal) row2["AMOUNT_DEBIT_BEGINNING_EXTRA"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING_EXTRA"])) + ((decimal) row2["AMOUNT_DEBIT_EXTRA"])) - ((decimal) row2["AMOUNT_CREDIT_EXTRA"]);
                decimal closingAmountOrig = ((((decimal) row2["AMOUNT_DEBIT_BEGINNING_ORIG"]) - ((decimal) row2["AMOUNT_CREDIT_BEGINNING_ORIG"])) + ((decimal) row2["AMOUNT_DEBIT_ORIG"])) - ((decimal) row2["AMOUNT_CREDIT_ORIG"]);
                decimal closingQuantity = ((((decimal) row2["QUANTITY_DEBIT_BEGINNING"]) - ((decimal) row2["QUANTITY_CREDIT_BEGINNING"])) + ((decimal) row2["QUANTITY_DEBIT"])) - ((decimal) row2["QUANTITY_CREDIT"]);
                if (closingAmount > 0M)
                {
                    row2["QUANTITY_DEBIT_ENDING"] = closingQuantity;
                    // DataRow lookup by column name falls back to a case-insensitive match, so
                    // names spelled with "ending" address the *_ENDING columns added earlier.
                    row2["QUANTITY_CREDIT_ending"] = 0;
                    row2["AMOUNT_DEBIT_ending"] = closingAmount;
                    row2["AMOUNT_CREDIT_ending"] = 0;
                    row2["AMOUNT_DEBIT_ending_EXTRA"] = closingAmountExtra;
                    row2["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                    row2["AMOUNT_DEBIT_ending_ORIG"] = closingAmountOrig;
                    row2["AMOUNT_CREDIT_ending_ORIG"] = 0;
                }
                else
                {
                    row2["QUANTITY_DEBIT_ending"] = 0;
                    row2["QUANTITY_CREDIT_ending"] = closingQuantity * -1M;
                    row2["AMOUNT_DEBIT_ending"] = 0;
                    row2["AMOUNT_CREDIT_ending"] = closingAmount * -1M;
                    row2["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                    row2["AMOUNT_CREDIT_ending_EXTRA"] = closingAmountExtra * -1M;
                    row2["AMOUNT_DEBIT_ending_ORIG"] = 0;
                    row2["AMOUNT_CREDIT_ending_ORIG"] = closingAmountOrig * -1M;
                }
                // Rebuilds the organization list from the filtered table only when the
                // organization differs from the previous row's. Rows that arrive consecutively
                // with the same organization reuse item.
                if (row2["ORGANIZATION_ID"].ToString().Trim() != str4)
                {
                    item = Dm_Organization.GetParentOrganizationList(filteredOrganizationTable, row2["ORGANIZATION_ID"].ToString());
                }
                if (item.Count > maxChainLength)
                {
                    maxChainLength = item.Count;
                }
                // List entries fill the levels from ORGANIZATION_ID_1 upward, and the remaining
                // levels up to 5 repeat the row's own ORGANIZATION_ID. Example: list {A, B} gives
                // _1 = A, _2 = B and _3 to _5 equal to the row's organization. Columns exist only
                // for levels 1 to 5.
                for (int k = 0; k < item.Count; k++)
                {
                    row2["ORGANIZATION_ID_" + Convert.ToInt32(k + 1)] = item[k];
                }
                for (int m = item.Count; m < 5; m++)
                {
                    row2["ORGANIZATION_ID_" + Convert.ToInt32(m + 1)] = row2["ORGANIZATION_ID"];
                }
                str4 = row2["ORGANIZATION_ID"].ToString().Trim();
                row2.EndEdit();
            }
            // AcceptChanges marks every edited row as Unchanged, so the per-row writes count as
            // the table's current baseline.
            base.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
            // Makes sure JOB_ID, JOB_CLASS_ID, EXPENSE_ID and EXPENSE_CLASS_ID exist whether or
            // not they were grouped. A column added to a filled table shows its default value,
            // here an empty string, in every existing row.
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("JOB_ID") < 0)
            {
                addedColumn = new DataColumn("JOB_ID", Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("JOB_CLASS_ID") < 0)
            {
                addedColumn = new DataColumn("JOB_CLASS_ID", Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("EXPENSE_ID") < 0)
            {
                addedColumn = new DataColumn("EXPENSE_ID", Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            if (base.DataSet.Tables[this.Template_Table_Tmp].Columns.IndexOf("EXPENSE_CLASS_ID") < 0)
            {
                addedColumn = new DataColumn("EXPENSE_CLASS_ID", Type.GetType("System.String"));
                addedColumn.DefaultValue = string.Empty;
                base.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(addedColumn);
            }
            base.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Runs only for a non-null row while the ACCOUNT_ID selection yields a non-empty value and
        /// the row's PR_DETAIL_ID is not empty; otherwise nothing happens.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (row != null)
            {
                string selectedValue = base.GetSelectedValue("ACCOUNT_ID");
                if (selectedValue != string.Empty)
                {
                    // Reading PR_DETAIL_ID throws ArgumentException if the table has no such
                    // column, so the row must come from a report whose key includes PR_DETAIL_ID.
                    string str2 = row["PR_DETAIL_ID"].ToString();
                    if (str2 != string.Empty)
                    {
                        DataTable accountTable = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,PARENT_ACCOUNT_ID", "1=1");
                        DataTable detailTable = base.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "1=1");
                        string mA_BAOCAO = "RPT_PRJOURNALDETAIL";
                        // The detail report receives this report's period object and is run with
                        // no prompt, so its date range is the same as the one shown here.
                        GARRERIAReport journalReport = new GARRERIA.AccReport.Voucher.Rpt_PRJournalDetail(mA_BAOCAO, base.GARRERIAMain) {
                            ReportPeriod = base.ReportPeriod
                        };
                        journalReport.SetSelectedValue("DM_ACCOUNT", "ACCOUNT_ID", selectedValue, selectedValue);
                        // The detail filter combines the selected account's sub-accounts, this
                        // report's own filter and the row's PR_DETAIL_ID as an N'...' literal.
                        // Single quotes are doubled so the value stays inside that literal, e.g.
                        // A'1 becomes N'A''1'.
                        journalReport.FilterString = "ACCOUNT_ID in " + Functions.GetSubAccount(base.GARRERIAMain, selectedValue) + " AND " + base.FilterString + " AND PR_DETAIL_ID=N'" + str2.Replace("'", "''") + "'";
                        // The two subtitle lines show the localized table caption, the code and
                        // the name that GetRowValue looks up in the loaded account and detail
                        // tables.
                        journalReport.SubtitleString[0] = base.GARRERIAMain.TableManager.GetMessage("DM_ACCOUNT") + ": " + selectedValue + " - " + base.GARRERIAMain.TableManager.GetRowValue(accountTable, "DM_ACCOUNT", selectedValue);
                        journalReport.SubtitleString[1] = base.GARRERIAMain.TableManager.GetMessage("DM_PR_DETAIL") + ": " + str2 + " - " + base.GARRERIAMain.TableManager.GetRowValue(detailTable, "DM_PR_DETAIL", str2);
                        new ReportManager(journalReport, base.GARRERIAMain).RunWithoutPrompt();
                    }
                }
            }
        }

        /// <summary>
        /// Print_Style is set before base.Prepare() runs, and sys_reportfield is read only after
        /// it.
        /// </summary>
        public override void Prepare()
        {
            base.Print_Style = "SUMMARY";
            base.Prepare();
            // The variable named systemVars holds DECIMAL_AMOUNT. quantityDecimals holds
            // DECIMAL_QTY, and origAmountDecimals holds DECIMAL_AMOUNT_ORIG. Each cast requires
            // the stored value to be an int.
            int systemVars = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int quantityDecimals = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int origAmountDecimals = (int) base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            string str = string.Empty;
            // Each field block follows the same pattern: if the field exists in sys_reportfield,
            // set its DECIMAL_DIGIT, and if VISIBLE is 1, append "FIELD <> 0 or ". The cast
            // requires VISIBLE to be stored as a short, and fields missing from sys_reportfield
            // are skipped entirely.
            DataRow row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_BEGINNING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_BEGINNING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ACCU <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ACCU <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ENDING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ENDING <> 0 or ";
                }
            }
            // The ORIG fields take DECIMAL_AMOUNT_ORIG, and the EXTRA fields further down use the
            // same setting.
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_BEGINNING_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_BEGINNING_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ACCU_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ACCU_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ENDING_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ENDING_ORIG <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ACCU_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ACCU_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_DEBIT_ENDING_EXTRA <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = origAmountDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "AMOUNT_CREDIT_ENDING_EXTRA <> 0 or ";
                }
            }
            // The beginning, period and accumulated quantity fields take DECIMAL_AMOUNT through
            // systemVars.
            row = base.sys_reportfield.GetRow("QUANTITY_DEBIT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_DEBIT_BEGINNING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_CREDIT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_CREDIT_BEGINNING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_DEBIT <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_CREDIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_CREDIT <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_DEBIT_ACCU");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_DEBIT_ACCU <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_CREDIT_ACCU");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = systemVars;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_CREDIT_ACCU <> 0 or ";
                }
            }
            // Only the two ending quantity fields take DECIMAL_QTY.
            row = base.sys_reportfield.GetRow("QUANTITY_DEBIT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = quantityDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_DEBIT_ENDING <> 0 or ";
                }
            }
            row = base.sys_reportfield.GetRow("QUANTITY_CREDIT_ENDING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = quantityDecimals;
                if (((short) row["VISIBLE"]) == 1)
                {
                    str = str + "QUANTITY_CREDIT_ENDING <> 0 or ";
                }
            }
            if (str != string.Empty)
            {
                // Removes the trailing "or " (three characters). Example: "AMOUNT_DEBIT <> 0 or
                // AMOUNT_CREDIT <> 0 or " becomes "AMOUNT_DEBIT <> 0 or AMOUNT_CREDIT <> 0 ". When
                // no listed field is visible, str stays empty and the trim is skipped.
                str = str.Substring(0, str.Length - 3);
            }
            // Combines the base print condition with the non-zero test, giving "(base) and
            // (AMOUNT_DEBIT <> 0 or ...)", so a row prints only when at least one visible figure
            // is non-zero.
            base.Print_Condition_Extra = "(" + base.Print_Condition + ") and (" + str + ")";
            // Saves the DECIMAL_DIGIT values set above through sys_reportfield.UpdateData, then
            // calls UpdateReport.
            base.sys_reportfield.UpdateData();
            base.UpdateReport();
        }
    }
}
