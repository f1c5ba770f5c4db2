/*
 * Builds an account balance report split by POS shift. For each grouping key it produces opening,
 * period, year-to-date and closing debit/credit totals for amount, extra amount, original amount
 * and quantity. CalculateReport runs eight aggregate queries over BALANCE_VIEW and LEDGER_VIEW
 * that share one column layout and load into the same Template_Table_Tmp table. GroupTable then
 * merges them per key and SHIFT_ID, after which the method attaches a credit limit, nets opening
 * and closing figures onto one side and adds placeholder columns. Prepare sets display precision,
 * the zero-row print filter and the sort order, then calls UpdateReport.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using static GARRERIA.Tools.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;
using Utilities = Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Summary description for Rpt_PRAccountBalancePosShift.
    /// </summary>
    [Serializable]
    public class Rpt_PRAccountBalancePosShift : GARRERIA.ReportBase.GARRERIAReport
    {
        /// <summary>
        /// When false, CalculateReport rebuilds fieldlist from the system setting and Group_Field;
        /// when true, whatever fieldlist already holds is used unchanged as the grouping list.
        /// </summary>
        protected bool manualgroup = false;
        /// <summary>
        /// Comma-separated grouping columns with no leading comma, e.g. "ACCOUNT_ID,PR_DETAIL_ID".
        /// ORGANIZATION_ID is stored in its LEDGER_VIEW-qualified form and is unqualified wherever
        /// a query or the grouping needs the bare name.
        /// </summary>
        protected string fieldlist = string.Empty;

        /// <summary>
        /// Passes the report code and main context to the base report; the only extra setup is the
        /// shift-table exclusion below.
        /// </summary>
        public Rpt_PRAccountBalancePosShift(string ma_baocao, GARRERIAMain garreriaMain)
			: base(ma_baocao, garreriaMain)
		{
            // Keeps DM_SHIFT conditions out of FilterString so they can be taken from
            // FilterStringTables and appended only to the LEDGER_VIEW queries that join POS_SHIFT;
            // the BALANCE_VIEW queries do not receive them.
            ExcludedFilterStringTables = "DM_SHIFT";
		}

		/// <summary>
		/// Fills Template_Table_Tmp in a fixed order: build the grouping list, load eight partial
		/// result sets, collapse them with GroupTable, then add the credit limit and ending columns
		/// and fill them row by row. The row loop depends on GroupTable having already merged the
		/// debit and credit pieces of each key into one row.
		/// </summary>
		public override void CalculateReport()
		{
            if (!manualgroup)
            {
                // With GROUP_PR_BY_ORGANIZATION set, ORGANIZATION_ID leads the key ahead of
                // ACCOUNT_ID; otherwise ACCOUNT_ID alone is the fixed prefix. The cast requires
                // the setting to be stored as a boolean.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                {
                    // The organization-first key is written with the bare name here and qualified
                    // later at the Replace step.
                    fieldlist = ",ORGANIZATION_ID,ACCOUNT_ID";
                    for (int i = 0; i < Group_Field.Length; i++)
                    {
                        // Entries are upper-cased and trimmed so that blank slots and any casing
                        // of the fixed key columns are recognised rather than added again.
                        string field = Group_Field[i].ToUpper().Trim();
                        // Skipping ACCOUNT_ID and ORGANIZATION_ID keeps each from appearing twice
                        // in the SELECT and GROUP BY, since both are already at the front of the
                        // list.
                        if (field != string.Empty && field != "ACCOUNT_ID" && field != "ORGANIZATION_ID")
                        {
                            fieldlist += "," + field;
                        }
                    }
                }
                else
                {
                    // Example: Group_Field {"pr_detail_id", "", "ACCOUNT_ID"} yields
                    // ",ACCOUNT_ID,PR_DETAIL_ID" in this branch; the blank slot and the repeated
                    // ACCOUNT_ID are dropped.
                    fieldlist = ",ACCOUNT_ID";
                    for (int i = 0; i < Group_Field.Length; i++)
                    {
                        string field = Group_Field[i].ToUpper().Trim();
                        if (field != string.Empty && field != "ACCOUNT_ID")
                        {
                            fieldlist += "," + field;
                        }
                    }
                }

                // Strips the leading comma left by the builder. Example with the organization flag
                // on and Group_Field {"PR_DETAIL_ID"}: ",ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID"
                // becomes "LEDGER_VIEW.ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID".
                if (fieldlist != string.Empty)
                {
                    // The qualified name is what the LEDGER_VIEW queries, which join POS_SHIFT,
                    // select and group by. Every BALANCE_VIEW query and the GroupTable call
                    // reverse this replacement to get the bare column name.
                    fieldlist = fieldlist.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID").Substring(1);
                }
            }

            // Stays empty when no shift filter was entered, so the LEDGER_VIEW queries then cover
            // all shifts.
            string extra_condition = string.Empty;

            // Both checks are needed, because the table may lack a DM_SHIFT entry or hold one with
            // an empty string. The text is prefixed with " and " because it is appended after the
            // other WHERE conditions.
            if (FilterStringTables.Contains("DM_SHIFT") && FilterStringTables["DM_SHIFT"].ToString() != string.Empty)
            {
                extra_condition = " and " + FilterStringTables["DM_SHIFT"].ToString().Trim();
            }

            // Opening debit balances from BALANCE_VIEW up to and including DayStartOfCurrentYear.
            // Every query in this method selects the same columns in the same order and with the
            // same names. The block a query fills uses SUM(col), and all other blocks use SUM(col
            // * 0), so they come back as zero with the same numeric type and all eight results fit
            // one table. SHIFT_ID is the empty string here, so these balances group under a blank
            // shift.
            string sqlCommand = "select " + fieldlist.Replace("LEDGER_VIEW.ORGANIZATION_ID", "ORGANIZATION_ID") + ", '' as SHIFT_ID "
            + ",SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"
         
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ", SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"

            + " FROM BALANCE_VIEW "
            + " WHERE DEBIT_CREDIT='DEB' AND " + FilterString
            + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " GROUP BY " + fieldlist.Replace("LEDGER_VIEW.ORGANIZATION_ID", "ORGANIZATION_ID");

            // The method relies on these loads accumulating rows in the one Template_Table_Tmp
            // table; after the eight loads a key can have several partial rows that GroupTable
            // combines later.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Opening credit balances from BALANCE_VIEW with the same date limit; only the
            // CREDIT_BEGINNING block carries real sums.
            sqlCommand = "select " + fieldlist.Replace("LEDGER_VIEW.ORGANIZATION_ID", "ORGANIZATION_ID") + ", '' as SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING"
          
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ", SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"
            
            + "  FROM BALANCE_VIEW "
            + " WHERE DEBIT_CREDIT='CRD' AND " + FilterString
            + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " GROUP BY " + fieldlist.Replace("LEDGER_VIEW.ORGANIZATION_ID", "ORGANIZATION_ID");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Ledger debits from DayStartOfFirstYear up to but not including DayStart, also summed
            // into the BEGINNING block, this time per actual SHIFT_ID. FilterString has
            // ORGANIZATION_ID qualified with LEDGER_VIEW, and extra_condition adds the shift
            // filter. The left outer join keeps ledger lines without a matching POS_SHIFT row in
            // the result.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"
            
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"
            
            + " FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='DEB' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(this.ReportPeriod.DayStart)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            // Appends the ledger debit opening movements to the same table.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Credit counterpart of the previous query over the same date range, filling the
            // CREDIT_BEGINNING block.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_CREDIT_BEGINNING"
           
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG, SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"

            + "  FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='CRD' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(this.ReportPeriod.DayStart)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Debit movements inside the report period, from DayStart through DayEnd inclusive.
            // They fill the plain AMOUNT_DEBIT/QUANTITY_DEBIT block that the ending balance adds
            // to the opening one.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"

            + ",SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"

            + " FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='DEB' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Credit movements in the same DayStart to DayEnd range, filling the plain CREDIT
            // block that the ending balance subtracts.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"
            
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_CREDIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"

            + "  FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='CRD' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Year-to-date debits from DayStartOfCurrentYear through DayEnd go into the DEBIT_ACCU
            // block. These columns are only reported and take no part in the ending balance below.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ", SUM(AMOUNT) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ACCU_ORIG "
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT_ACCU"

            + " FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='DEB' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Year-to-date credits over the same range go into the CREDIT_ACCU block.
            sqlCommand = "select " + fieldlist + ", SHIFT_ID "
            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_DEBIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG"
            + ",SUM(QUANTITY*0) AS QUANTITY_CREDIT_BEGINNING"

            + ",SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT"

            + ",SUM(AMOUNT * 0) AS AMOUNT_CREDIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA"
            + ", SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_CREDIT"

            + ", SUM(AMOUNT * 0) AS AMOUNT_DEBIT_ACCU, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_ACCU_EXTRA"
            + ",SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ACCU_ORIG"
            + ",SUM(QUANTITY * 0) AS QUANTITY_DEBIT_ACCU"

            + ",SUM(AMOUNT) AS AMOUNT_CREDIT_ACCU, SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_ACCU_EXTRA"
            + ", SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ACCU_ORIG"
            + ",SUM(QUANTITY) AS QUANTITY_CREDIT_ACCU"

            + " FROM LEDGER_VIEW "
            + " left outer join POS_SHIFT on POS_SHIFT.PR_KEY = LEDGER_VIEW.POS_SHIFT_PR_KEY "
            + " WHERE DEBIT_CREDIT='CRD' AND " + FilterString.Replace("ORGANIZATION_ID", "LEDGER_VIEW.ORGANIZATION_ID") + extra_condition
            + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStartOfCurrentYear) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
            + " GROUP BY " + fieldlist + ",SHIFT_ID";

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

		    // Collapses the accumulated rows into one per grouping key plus SHIFT_ID, aggregating
		    // the twenty-four listed measure columns. The key uses the bare ORGANIZATION_ID
		    // because the loaded columns carry no table prefix. Example: a key with opening debit
		    // 500 from one query and opening credit 800 from another ends as one row holding both
		    // 500 and 800.
		    Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, fieldlist.Replace("LEDGER_VIEW.ORGANIZATION_ID", "ORGANIZATION_ID") + ", SHIFT_ID",
		    "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT,QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG,AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU,QUANTITY_CREDIT_ACCU");
		    // Added after grouping with a default of 0, so every row has a credit limit even when
		    // no SBO_VIEW row matches or no lookup runs.
		    DataColumn Column = new DataColumn("CREDIT_LIMIT", Type.GetType("System.Decimal"));
		    Column.DefaultValue = 0;
		    DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);

            // Collects the credit limit key columns from whichever of PR_DETAIL_ID and
            // ITEM_COMBO_ID are in fieldlist. It stays empty when neither is grouped, and then the
            // query is skipped.
            string pr_detail_field = string.Empty;

            // If ITEM_COMBO_ID is grouped, it is added to the credit-limit key in the
            // SELECT.
            if (Utilities.Functions.InList("PR_DETAIL_ID", fieldlist))
            {
                pr_detail_field = "PR_DETAIL_ID";
            }

            if (Utilities.Functions.InList("ITEM_COMBO_ID", fieldlist))
            {
                // The comma is added only when PR_DETAIL_ID is already present, giving
                // "PR_DETAIL_ID,ITEM_COMBO_ID" or just "ITEM_COMBO_ID".
                pr_detail_field += (pr_detail_field != string.Empty ? "," : string.Empty) + "ITEM_COMBO_ID";
            }

            // Remains null when no credit limit query runs; the row loop checks for that before
            // any Find.
            DataTable dtTemp = null;

            if (pr_detail_field != string.Empty)
            {
                // Sums CREDIT_LIMIT per key over SBO_VIEW rows in force on DayEnd, meaning
                // approved on or before it and released on or after it. Both comparisons are
                // inclusive, so a row approved or released exactly on DayEnd counts.
                sqlCommand = "select " + pr_detail_field + ",SUM(CREDIT_LIMIT) AS CREDIT_LIMIT from SBO_VIEW"
                    + " WHERE APPROVE_DATE <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " AND RELEASE_DATE >= " + Functions.ParseDate(this.ReportPeriod.DayEnd)
                    + " GROUP BY " + pr_detail_field;

                dtTemp = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), "CREDIT_LIMIT");

                // Rows.Find needs a primary key whose columns match the lookup values in the loop,
                // in the same order: PR_DETAIL_ID then ITEM_COMBO_ID. The GROUP BY on the same
                // columns makes each key unique, which setting a primary key requires.
                if (Utilities.Functions.InList("PR_DETAIL_ID", fieldlist))
                {
                    if (Utilities.Functions.InList("ITEM_COMBO_ID", fieldlist))
                    {
                        dtTemp.PrimaryKey = new DataColumn[] { dtTemp.Columns["PR_DETAIL_ID"], dtTemp.Columns["ITEM_COMBO_ID"] };
                    }
                    else
                    {
                        dtTemp.PrimaryKey = new DataColumn[] { dtTemp.Columns["PR_DETAIL_ID"] };
                    }
                }
            }

            // The ending columns are added without a default, so their values come only from the
            // assignments in the loop below.
            Column = new DataColumn("AMOUNT_DEBIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("AMOUNT_CREDIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("QUANTITY_DEBIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            Column = new DataColumn("QUANTITY_CREDIT_ENDING", Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            
            // For each merged row, the loop looks up the credit limit, nets the opening totals
            // onto one side, then computes the ending position from that netted opening plus the
            // period movements.
            foreach (DataRow rows in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                DataRow rowTemp = null;

                // A lookup needs PR_DETAIL_ID in the key and a loaded table. The object array
                // passed to Find must match the primary key column count set above.
                if (Utilities.Functions.InList("PR_DETAIL_ID", fieldlist) && dtTemp != null)
                {
                    if (Utilities.Functions.InList("ITEM_COMBO_ID", fieldlist))
                    {
                        rowTemp = dtTemp.Rows.Find(new object[] { rows["PR_DETAIL_ID"], rows["ITEM_COMBO_ID"] });
                    }
                    else
                    {
                        rowTemp = dtTemp.Rows.Find(new object[] { rows["PR_DETAIL_ID"] });
                    }
                }
                            
                // Without a match the row keeps the default credit limit of 0.
                if (rowTemp != null)
                {
                    rows["CREDIT_LIMIT"] = rowTemp["CREDIT_LIMIT"];
                }
                // Net opening figures, debit minus credit, for each measure. Each cast requires
                // the cell to hold a non-null decimal.
                decimal AMOUNT_DEBIT = (decimal)rows["AMOUNT_DEBIT_BEGINNING"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING"];
                decimal AMOUNT_DEBIT_EXTRA = (decimal)rows["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                decimal AMOUNT_DEBIT_ORIG = (decimal)rows["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING_ORIG"];
                decimal QUANTITY_DEBIT = (decimal)rows["QUANTITY_DEBIT_BEGINNING"] - (decimal)rows["QUANTITY_CREDIT_BEGINNING"];
                // The side is chosen from the amount and extra-amount nets only, and original
                // amount and quantity follow that choice. Example: opening debit 500 and credit
                // 800 give -300, so the else branch writes credit 300 and debit 0. If the amount
                // net is -100 but the extra net is 50, this branch is taken and
                // AMOUNT_DEBIT_BEGINNING holds -100.
                if (AMOUNT_DEBIT > 0 || AMOUNT_DEBIT_EXTRA > 0)
                {
                    rows["QUANTITY_DEBIT_BEGINNING"] = QUANTITY_DEBIT;
                    rows["QUANTITY_CREDIT_BEGINNING"] = 0;
                    rows["AMOUNT_DEBIT_BEGINNING"] = AMOUNT_DEBIT;
                    rows["AMOUNT_CREDIT_BEGINNING"] = 0;
                    rows["AMOUNT_DEBIT_BEGINNING_EXTRA"] = AMOUNT_DEBIT_EXTRA;
                    rows["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    rows["AMOUNT_DEBIT_BEGINNING_ORIG"] = AMOUNT_DEBIT_ORIG;
                    rows["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                }
                else
                {
                    // Negating turns the negative or zero net into a credit figure; when both
                    // amount nets are exactly zero the row lands here with both amounts 0.
                    rows["QUANTITY_DEBIT_BEGINNING"] = 0;
                    rows["QUANTITY_CREDIT_BEGINNING"] = QUANTITY_DEBIT * -1;
                    rows["AMOUNT_DEBIT_BEGINNING"] = 0;
                    rows["AMOUNT_CREDIT_BEGINNING"] = AMOUNT_DEBIT * -1;
                    rows["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                    rows["AMOUNT_CREDIT_BEGINNING_EXTRA"] = AMOUNT_DEBIT_EXTRA * -1;
                    rows["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                    rows["AMOUNT_CREDIT_BEGINNING_ORIG"] = AMOUNT_DEBIT_ORIG * -1;
                }
                // The ending net starts from the netted opening values just written back, then
                // adds period debits and subtracts period credits; the ACCU columns are not part
                // of it. Example: opening debit 300, period debit 200 and period credit 600 give
                // 300 + 200 - 600 = -100, so the else branch sets credit ending 100.
                AMOUNT_DEBIT = (decimal)rows["AMOUNT_DEBIT_BEGINNING"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING"] + (decimal)rows["AMOUNT_DEBIT"] - (decimal)rows["AMOUNT_CREDIT"];
                AMOUNT_DEBIT_EXTRA = (decimal)rows["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING_EXTRA"] + (decimal)rows["AMOUNT_DEBIT_EXTRA"] - (decimal)rows["AMOUNT_CREDIT_EXTRA"];
                AMOUNT_DEBIT_ORIG = (decimal)rows["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)rows["AMOUNT_CREDIT_BEGINNING_ORIG"] + (decimal)rows["AMOUNT_DEBIT_ORIG"] - (decimal)rows["AMOUNT_CREDIT_ORIG"];
                QUANTITY_DEBIT = (decimal)rows["QUANTITY_DEBIT_BEGINNING"] - (decimal)rows["QUANTITY_CREDIT_BEGINNING"] + (decimal)rows["QUANTITY_DEBIT"] - (decimal)rows["QUANTITY_CREDIT"];
                // Same side rule as for the opening balance: a positive amount or extra-amount net
                // puts every measure on the debit side.
                if (AMOUNT_DEBIT > 0 || AMOUNT_DEBIT_EXTRA > 0)
                {
                    rows["QUANTITY_DEBIT_ENDING"] = QUANTITY_DEBIT;
                    // Mixed-case names such as "QUANTITY_CREDIT_ending" resolve to the upper-case
                    // columns added above, because DataRow lookup by name ignores case when only
                    // one column matches.
                    rows["QUANTITY_CREDIT_ending"] = 0;
                    rows["AMOUNT_DEBIT_ending"] = AMOUNT_DEBIT;
                    rows["AMOUNT_CREDIT_ending"] = 0;
                    rows["AMOUNT_DEBIT_ending_EXTRA"] = AMOUNT_DEBIT_EXTRA;
                    rows["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                    rows["AMOUNT_DEBIT_ending_ORIG"] = AMOUNT_DEBIT_ORIG;
                    rows["AMOUNT_CREDIT_ending_ORIG"] = 0;
                }
                else
                {
                    rows["QUANTITY_DEBIT_ending"] = 0;
                    rows["QUANTITY_CREDIT_ending"] = QUANTITY_DEBIT * -1;
                    rows["AMOUNT_DEBIT_ending"] = 0;
                    rows["AMOUNT_CREDIT_ending"] = AMOUNT_DEBIT * -1;
                    rows["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                    rows["AMOUNT_CREDIT_ending_EXTRA"] = AMOUNT_DEBIT_EXTRA * -1;
                    rows["AMOUNT_DEBIT_ending_ORIG"] = 0;
                    rows["AMOUNT_CREDIT_ending_ORIG"] = AMOUNT_DEBIT_ORIG * -1;
                }
                // EndEdit closes any edit opened by the assignments before the table-wide
                // AcceptChanges.
                rows.EndEdit();
            }
            // Commits the row changes so all rows are marked unchanged before further columns are
            // added.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();

            // JOB_ID, JOB_CLASS_ID, EXPENSE_ID and EXPENSE_CLASS_ID are added as empty-string
            // columns only when missing, for example when none of them was a grouping field. A
            // column already loaded keeps its values.
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("JOB_ID") < 0)
            {
                Column = new DataColumn("JOB_ID", Type.GetType("System.String"));
                Column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            }
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("JOB_CLASS_ID") < 0)
            {
                Column = new DataColumn("JOB_CLASS_ID", Type.GetType("System.String"));
                Column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            }

            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("EXPENSE_ID") < 0)
            {
                Column = new DataColumn("EXPENSE_ID", Type.GetType("System.String"));
                Column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            }
            if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("EXPENSE_CLASS_ID") < 0)
            {
                Column = new DataColumn("EXPENSE_CLASS_ID", Type.GetType("System.String"));
                Column.DefaultValue = string.Empty;
                DataSet.Tables[Template_Table_Tmp].Columns.Add(Column);
            }

            // Commits once more after the schema additions.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Runs after the base preparation and ends by calling UpdateReport. Each measure field
        /// found in sys_reportfield gets a DECIMAL_DIGIT from system settings, and each visible one
        /// adds a "&lt;&gt; 0" test to the extra print condition.
        /// </summary>
        public override void Prepare()
        {
            // Print_Style is assigned before base.Prepare() runs, so the base preparation sees
            // SUMMARY.
            Print_Style = "SUMMARY";
            base.Prepare();
            // Three precisions are used: DECIMAL_AMOUNT for plain amounts, DECIMAL_QTY for
            // quantities, and DECIMAL_AMOUNT_ORIG for both the _ORIG and the _EXTRA columns. The
            // casts require the settings to be stored as int.
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimal_amount_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // Accumulates "COLUMN <> 0 or " clauses, one per visible measure, in the order the
            // fields are checked below.
            string filter_for_zero = string.Empty;
            // A null row from GetRow is skipped for both precision and filtering.
            DataRow rows = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                // VISIBLE is unboxed as Int16, so the column must hold that type; only a value of
                // 1 counts as visible.
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_BEGINNING <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_BEGINNING <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT <> 0 or ";
                }
            }

            // Year-to-date amounts take the same DECIMAL_AMOUNT precision as the other plain
            // amounts.
            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ACCU <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ACCU <> 0 or ";
                }
            }

            // The ending fields filled in CalculateReport take part in the zero filter like the
            // others.
            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ENDING <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ENDING <> 0 or ";
                }
            }

            // The _ORIG fields use DECIMAL_AMOUNT_ORIG.
            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_BEGINNING_ORIG <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_BEGINNING_ORIG <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ORIG <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ORIG <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ACCU_ORIG <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ACCU_ORIG <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ENDING_ORIG <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_ORIG");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ENDING_ORIG <> 0 or ";
                }
            }



            // The _EXTRA fields also use DECIMAL_AMOUNT_ORIG rather than DECIMAL_AMOUNT.
            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_BEGINNING_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_BEGINNING_EXTRA <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_EXTRA <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_EXTRA <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ACCU_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ACCU_EXTRA <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ACCU_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ACCU_EXTRA <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("AMOUNT_DEBIT_ENDING_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_DEBIT_ENDING_EXTRA <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("AMOUNT_CREDIT_ENDING_EXTRA");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_amount_ORIG;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "AMOUNT_CREDIT_ENDING_EXTRA <> 0 or ";
                }
            }


            // Quantity fields use DECIMAL_QTY.
            rows = sys_reportfield.GetRow("QUANTITY_DEBIT_BEGINNING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_DEBIT_BEGINNING <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("QUANTITY_CREDIT_BEGINNING");
            if (rows != null)
			{
			    rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_CREDIT_BEGINNING <> 0 or ";
                }
			}

            rows = sys_reportfield.GetRow("QUANTITY_DEBIT");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_DEBIT <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("QUANTITY_CREDIT");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_CREDIT <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("QUANTITY_DEBIT_ACCU");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_DEBIT_ACCU <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("QUANTITY_CREDIT_ACCU");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_CREDIT_ACCU <> 0 or ";
                }
            }

            rows = sys_reportfield.GetRow("QUANTITY_DEBIT_ENDING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_DEBIT_ENDING <> 0 or ";
                }
            }
            rows = sys_reportfield.GetRow("QUANTITY_CREDIT_ENDING");
            if (rows != null)
            {
                rows["DECIMAL_DIGIT"] = decimal_qty;
                if ((Int16)rows["VISIBLE"] == 1)
                {
                    filter_for_zero += "QUANTITY_CREDIT_ENDING <> 0 or ";
                }
            }

            // Removes the final "or" but not the space before it. Example: "AMOUNT_DEBIT <> 0 or
            // AMOUNT_CREDIT <> 0 or " becomes "AMOUNT_DEBIT <> 0 or AMOUNT_CREDIT <> 0 ", leaving
            // a trailing space.
            if (filter_for_zero != string.Empty)
            {
                filter_for_zero = filter_for_zero.Substring(0, filter_for_zero.Length - 3);
            }

            // Wraps the existing Print_Condition and the zero clauses in separate parentheses
            // joined by "and". The zero clauses are or-ed, so that part holds when at least one
            // visible measure is non-zero, e.g. "(X) and (AMOUNT_DEBIT <> 0 or AMOUNT_CREDIT <> 0
            // )".
            Print_Condition_Extra = "(" + Print_Condition + ") and (" + filter_for_zero + ")";
            // Called once, after all DECIMAL_DIGIT edits on sys_reportfield.
            sys_reportfield.UpdateData();

            // Rows are ordered by DATA_TYPE, then ACCOUNT_ID, both ascending; the arrays need at
            // least two slots.
            Sort_Field[0] = "DATA_TYPE";
            Sort_Direction[0] = "ASC";
            Sort_Field[1] = "ACCOUNT_ID";
            Sort_Direction[1] = "ASC";
            // Runs last so the precision, filter and sort settings above are in place when it is
            // called.
            UpdateReport();
        }
    }
}
