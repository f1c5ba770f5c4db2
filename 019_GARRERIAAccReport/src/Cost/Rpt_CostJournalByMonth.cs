/*
 * Loads ledger debit lines and then credit lines for the report period into Template_Table_Tmp,
 * each side's amount, original amount and extra amount copied into its own columns with zeros on
 * the opposite side. Credit lines belonging to the transaction whose id is the
 * CLOSING_ENTRY_TRAN_ID system variable are excluded. Expression columns then derive each row's
 * debit minus credit in the base and extra amounts.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;

namespace GARRERIA.AccReport.Cost
{
    [Serializable]
    public class Rpt_CostJournalByMonth : GARRERIAReport
    {
        public Rpt_CostJournalByMonth(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            string strSQL;
            System.Data.Common.DbCommand cmd;

            strSQL = "select ledger_view.*, TRAN_NO AS TRAN_NO_DEBIT, '' AS TRAN_NO_CREDIT, ledger_view.AMOUNT AS AMOUNT_DEBIT, " +
                     "LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT*0 AS " +
                     "AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_CREDIT_EXTRA from ledger_view " +
                " where Debit_Credit='DEB' and " + FilterString +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            // The period bounds include both the first and last day. On debit rows TRAN_NO fills
            // TRAN_NO_DEBIT and TRAN_NO_CREDIT is empty.
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            string closing_entry_id = GARRERIAMain.SystemVars.GetSystemVar("CLOSING_ENTRY_TRAN_ID").ToString();

            strSQL = "select ledger_view.*, '' AS TRAN_NO_DEBIT, TRAN_NO AS TRAN_NO_CREDIT, ledger_view.AMOUNT*0 AS AMOUNT_DEBIT, " +
                     "LEDGER_VIEW.AMOUNT_ORIG*0 AS AMOUNT_DEBIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA*0 AS AMOUNT_DEBIT_EXTRA, ledger_view.AMOUNT AS " +
                     "AMOUNT_CREDIT, LEDGER_VIEW.AMOUNT_ORIG AS AMOUNT_CREDIT_ORIG, LEDGER_VIEW.AMOUNT_EXTRA AS AMOUNT_CREDIT_EXTRA from ledger_view " +
                " where Debit_Credit='CRD' and " + FilterString +
                " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) +
                " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) +
                " and tran_id <> " + GARRERIAMain.BuildParameterName("TRAN_ID");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

            // The TRAN_ID value is passed as a command parameter whose placeholder comes from
            // BuildParameterName. The debit query has no such exclusion.
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", System.Data.DbType.String, closing_entry_id);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            //Them vao cot quay suoi
            DataColumn dc = new DataColumn("AMOUNT_REMAIN", System.Type.GetType("System.Decimal"), "AMOUNT_DEBIT-AMOUNT_CREDIT");

            // The expression is evaluated per row from that row's own columns. For example, debit
            // 300 gives 300, and credit 120 gives -120.
            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);

            dc = new DataColumn("AMOUNT_REMAIN_EXTRA", System.Type.GetType("System.Decimal"), "AMOUNT_DEBIT_EXTRA-AMOUNT_CREDIT_EXTRA");

            DataSet.Tables[Template_Table_Tmp].Columns.Add(dc);
        }
    }
}
