/*
 * Builds an investment report per account and job. Six SQL queries append rows into one temporary
 * table, and each query fills one group of amount columns and zeroes the rest. Opening debit and
 * credit come from two sources, and the period's debits and credits from a third. The rows are
 * then grouped by account and job to merge the pieces. Each row's opening and closing balances are
 * netted onto a single side, and the row is tagged with one of two group labels depending on which
 * side its opening balance fell. Prepare sets decimal places for the debit fields and adds a print
 * filter that hides rows whose visible debit fields are all zero.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ReportBase;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Voucher;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Forms;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.AccReport.Voucher
{
    /// <summary>
    /// CalculateReport fills Template_Table_Tmp in the shared DataSet, and Prepare adjusts the
    /// field rows in sys_reportfield before printing.
    /// </summary>
    [Serializable]
    public class Rpt_InvestmentPlan : GARRERIAReport
    {
        public Rpt_InvestmentPlan(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        /// <summary>
        /// All six queries must finish loading before the grouping step, because that step merges
        /// their partial rows into one row per account and job.
        /// </summary>
        public override void CalculateReport()
        {
            string strAccount = string.Empty;
            string strSql = string.Empty;
            DbCommand cmd = null;
            try
            {
                // A missing or failing config value is swallowed and leaves strAccount empty,
                // which skips all six queries; the grouping and column steps below still run on
                // whatever Template_Table_Tmp already holds.
                strAccount = Sys_Report_Config.GetConfigValue("ACCOUNT_ID_DEFAULT").ToString();
            }
            catch
            {

            }
            if (strAccount != string.Empty)
            {
                // Every query selects the same columns in the same order, using SUM(x * 0) to
                // produce a zero of matching type for the columns it does not feed; this keeps the
                // rows appendable to one table so the grouping step can add the pieces together.
                // This first query takes opening debits from BALANCE_VIEW dated up to and
                // including the first day of the current year.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME," +
                    "SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_BEGINNING_EXTRA," +
                    "SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING," +
                    " SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                    "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, " +
                    "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG," +
                    "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, " +
                    "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG  FROM BALANCE_VIEW " +
                    " WHERE DEBIT_CREDIT='DEB' AND JOB_ID <> '' AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) + " AND " +
                    FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                    " GROUP BY ACCOUNT_ID, JOB_ID";
                // Each load adds its fetched rows to Template_Table_Tmp rather than starting a
                // fresh table, so the table grows across the six calls.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Same shape as the previous query but for credit entries, whose sums land in the
                // opening credit columns.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, " +
                "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG " +
                "FROM BALANCE_VIEW " +
                " WHERE DEBIT_CREDIT='CRD' AND JOB_ID <> ''   AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) + " AND " +
                FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                " GROUP BY ACCOUNT_ID, JOB_ID ";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Ledger debits from the first day of the first year up to, but not including, the
                // start of the current year also count toward the opening debit, on top of the
                // balance-view figures above.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME," +
                    " SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT_EXTRA)" +
                    " AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                    "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, " +
                    "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                    "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, " +
                    "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, " +
                    "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG " +
                    " FROM LEDGER_VIEW " +
                    " WHERE DEBIT_CREDIT='DEB'  AND JOB_ID <> ''  AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) +
                    " AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                    " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                    " GROUP BY ACCOUNT_ID, JOB_ID ";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Matching ledger credits over the same half-open date range feed the opening
                // credit columns.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME, " +
                " SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING," +
                " SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, " +
                "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG,SUM(AMOUNT * 0) AS AMOUNT_DEBIT, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG,SUM(AMOUNT * 0) AS AMOUNT_CREDIT, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG " +
                " FROM LEDGER_VIEW " +
                "  WHERE DEBIT_CREDIT='CRD' AND JOB_ID <> ''  AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) + " AND " +
                FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfFirstYear) +
                " and tran_date < " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                " GROUP BY ACCOUNT_ID, JOB_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // Ledger debits from the start of the current year through DayEnd inclusive fill
                // AMOUNT_DEBIT and its extra and orig variants, the only columns this query does
                // not zero.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME, " +
                " SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING," +
                " SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                "SUM(AMOUNT) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_ORIG," +
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_ORIG " +
                " FROM LEDGER_VIEW " +
                "   WHERE DEBIT_CREDIT='DEB' AND JOB_ID <> ''   AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) +
                " AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID, JOB_ID ";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

                // The period's ledger credits fill AMOUNT_CREDIT and its variants; since each
                // query groups by account and job, one account and job can now have up to six
                // partial rows.
                strSql = "select '' AS TRAN_TYPE, ACCOUNT_ID, JOB_ID, MAX(JOB_NAME) AS JOB_NAME, " +
                 " SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING," +
                " SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG," +
                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, " +
                "SUM(AMOUNT_EXTRA * 0) AS AMOUNT_CREDIT_BEGINNING_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG," +
                "SUM(AMOUNT * 0) AS AMOUNT_DEBIT, SUM(AMOUNT_EXTRA * 0) AS AMOUNT_DEBIT_EXTRA,SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_ORIG," +
                "SUM(AMOUNT) AS AMOUNT_CREDIT, " +
                "SUM(AMOUNT_EXTRA) AS AMOUNT_CREDIT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_ORIG " +
                " FROM LEDGER_VIEW " +
                "  WHERE DEBIT_CREDIT='CRD'  AND JOB_ID <> ''  AND ACCOUNT_ID IN " + Functions.PopulateString(strAccount) + " AND "
                + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStartOfCurrentYear) +
                " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " GROUP BY ACCOUNT_ID, JOB_ID";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            }
            //Group va tong gia tri
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ACCOUNT_ID, JOB_ID",
                "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG,AMOUNT_CREDIT_BEGINNING," +
                "AMOUNT_CREDIT_BEGINNING_EXTRA,AMOUNT_CREDIT_BEGINNING_ORIG,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA,AMOUNT_DEBIT_ORIG," +
                "AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG");
            //Them cac column tu tinh
            DataColumn col = new DataColumn("AMOUNT_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
            // The added columns start empty on every row and are filled by the loop below.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_DEBIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_CREDIT_ENDING_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);

            col = new DataColumn("QUANTITY_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QUANTITY_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // Each sum column is read with a direct decimal cast, so every row needs a non-null
            // decimal in those columns.
            foreach (DataRow myRow in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // The opening balance is netted to one figure per measure as debit minus credit.
                decimal debit = (decimal)myRow["AMOUNT_DEBIT_BEGINNING"] - (decimal)myRow["AMOUNT_CREDIT_BEGINNING"];
                decimal debit_extra = (decimal)myRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] - (decimal)myRow["AMOUNT_CREDIT_BEGINNING_EXTRA"];
                decimal debit_orig = (decimal)myRow["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)myRow["AMOUNT_CREDIT_BEGINNING_ORIG"];
                // The side is chosen by the amount or the extra figure, and the orig figure
                // follows that choice, so it can end up negative on its side. For example, opening
                // debit 500 and credit 200 gives debit 300, credit 0 and the first label.
                if (debit > 0 || debit_extra > 0)
                {
                    myRow["AMOUNT_DEBIT_BEGINNING"] = debit;
                    myRow["AMOUNT_CREDIT_BEGINNING"] = 0;
                    myRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = debit_extra;
                    myRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = 0;
                    myRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = debit_orig;
                    myRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = 0;
                    myRow["TRAN_TYPE"] = "I.Công trình chuyển tiếp";
                }
                else
                {
                    // This branch is reached when both nets are zero or below, and the negated net
                    // goes to the credit side. For example, debit 100 and credit 400 gives credit
                    // 300. Debit 100 and credit 100 gives 0 on both sides and still takes the
                    // second label.
                    myRow["AMOUNT_DEBIT_BEGINNING"] = 0;
                    myRow["AMOUNT_CREDIT_BEGINNING"] = debit * (-1);
                    myRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] = 0;
                    myRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] = debit_extra * (-1);
                    myRow["AMOUNT_DEBIT_BEGINNING_ORIG"] = 0;
                    myRow["AMOUNT_CREDIT_BEGINNING_ORIG"] = debit_orig * (-1);
                    myRow["TRAN_TYPE"] = "II.Công trình đầu tư trong năm";
                }
                // The closing balance is the netted opening plus the period's debits minus its
                // credits; because one opening side is now zero, the opening part equals the
                // signed net computed above.
                decimal debit_ending = (decimal)myRow["AMOUNT_DEBIT_BEGINNING"] - (decimal)myRow["AMOUNT_CREDIT_BEGINNING"] +
                       (decimal)myRow["AMOUNT_DEBIT"] - (decimal)myRow["AMOUNT_CREDIT"];
                decimal debit_ending_extra = (decimal)myRow["AMOUNT_DEBIT_BEGINNING_EXTRA"] -
                    (decimal)myRow["AMOUNT_CREDIT_BEGINNING_EXTRA"] +
                    (decimal)myRow["AMOUNT_DEBIT_EXTRA"] - (decimal)myRow["AMOUNT_CREDIT_EXTRA"];
                decimal debit_ending_orig = (decimal)myRow["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)myRow["AMOUNT_CREDIT_BEGINNING_ORIG"] +
                      (decimal)myRow["AMOUNT_DEBIT_ORIG"] - (decimal)myRow["AMOUNT_CREDIT_ORIG"];

                // The closing figures are split by the same rule as the opening ones. For example,
                // opening debit 300, period debit 50 and period credit 400 give a net of -50, so
                // closing credit is 50 and closing debit is 0. The mixed-case names still reach
                // the ENDING columns added above, because DataTable column lookup falls back to a
                // case-insensitive match.
                if (debit_ending > 0 || debit_ending_extra > 0)
                {
                    myRow["AMOUNT_DEBIT_ending"] = debit_ending;
                    myRow["AMOUNT_CREDIT_ending"] = 0;
                    myRow["AMOUNT_DEBIT_ending_EXTRA"] = debit_ending_extra;
                    myRow["AMOUNT_CREDIT_ending_EXTRA"] = 0;
                    myRow["AMOUNT_DEBIT_ending_ORIG"] = debit_ending_orig;
                    myRow["AMOUNT_CREDIT_ending_ORIG"] = 0;
                }
                else
                {
                    myRow["AMOUNT_DEBIT_ending"] = 0;
                    myRow["AMOUNT_CREDIT_ending"] = debit_ending * (-1);
                    myRow["AMOUNT_DEBIT_ending_EXTRA"] = 0;
                    myRow["AMOUNT_CREDIT_ending_EXTRA"] = debit_ending_extra * (-1);
                    myRow["AMOUNT_DEBIT_ending_ORIG"] = 0;
                    myRow["AMOUNT_CREDIT_ending_ORIG"] = debit_ending_orig * (-1);
                }
            }
            // Commits all row edits so the table holds no pending changes when later report steps
            // read it.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
        /// <summary>
        /// Calls base.Prepare first, then adjusts field rows in sys_reportfield and writes them
        /// back with UpdateData at the end.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
            // Each system variable is cast straight to int, so it must hold a boxed int.
            int DECIMAL_AMOUNT = (int)(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            int DECIMAL_AMOUNT_ORIG = (int)(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
            int DECIMAL_QTY = (int)(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            string reportDigit = string.Empty;
            // Each of the six debit fields is handled the same way. A missing field row is
            // skipped; otherwise the field gets DECIMAL_AMOUNT places, and if VISIBLE is 1 a
            // nonzero test on it is appended to the filter. VISIBLE is cast to short, so that
            // column must hold that type.
            DataRow row = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT_BEGINNING <> 0 or ";
                }
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT_BEGINNING_EXTRA <> 0 or ";
                }
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_BEGINNING_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT_BEGINNING_ORIG <> 0 or ";
                }
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT <> 0 or ";
                }
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_EXTRA");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT_EXTRA <> 0 or ";
                }
            }
            row = sys_reportfield.GetRow("AMOUNT_DEBIT_ORIG");
            if (row != null)
            {
                row["DECIMAL_DIGIT"] = DECIMAL_AMOUNT;
                if ((short)row["VISIBLE"] == 1)
                {
                    reportDigit += "AMOUNT_DEBIT_ORIG <> 0 or ";
                }
            }

            // Drops the trailing "or " from the last appended test. For example, with only
            // AMOUNT_DEBIT visible, "AMOUNT_DEBIT <> 0 or " becomes "AMOUNT_DEBIT <> 0 " with a
            // trailing space.
            if (reportDigit != string.Empty)
            {
                reportDigit = reportDigit.Substring(0, reportDigit.Length - 3);
            }
            else
            {
                // With no visible debit field, the always-true 1=1 keeps the combined condition
                // valid and filters nothing.
                reportDigit = "1=1";
            }
            // A row prints only if it passes the existing Print_Condition and at least one visible
            // debit field is nonzero; credit fields play no part in this test.
            Print_Condition_Extra = "(" + Print_Condition + ") and (" + reportDigit + ")";
            // Writes the DECIMAL_DIGIT changes made above back through sys_reportfield.
            sys_reportfield.UpdateData();
        }
    }
}
