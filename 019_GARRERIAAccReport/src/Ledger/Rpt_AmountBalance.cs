/*
 * Builds a per-date in and out balance from LEDGER rows dated up to the period end. Debit PT
 * postings give the incoming side and credit PC postings the outgoing side, with AMOUNT_ORIG
 * summed as quantity and AMOUNT as value. Both result sets go into one temporary table, which is
 * grouped on TRAN_DATE and then walked in date order. The walk carries a running quantity and a
 * weighted average price forward. Rows before the period start are removed last, so they only feed
 * the opening balance.
 */
using System;
using System.Data.Common;
using System.Data;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccReport.Ledger
{
    public class Rpt_AmountBalance : GARRERIAReport
    {
        #region Constructor

        public Rpt_AmountBalance(string reportId, GARRERIAMain garreriaMain) : base(reportId, garreriaMain) { }
     
        #endregion

        #region Override methods

        /// <summary>
        /// Neither query has a lower date bound, because the dates before DayStart are needed to
        /// build the balance that opens the period.
        /// </summary>
        public override void CalculateReport()
        {
            // Every column this query does not fill is a MONEY zero, so both queries load the same
            // column layout into the table.
            string str = " SELECT TRAN_DATE, CAST(0 AS MONEY) AS QTY_BEGINING," +
                         "CAST(0 AS MONEY) AS AMOUNT_BEGINING,SUM(AMOUNT_ORIG) AS QTY_IN, SUM(AMOUNT) AS AMOUNT_IN," +
                         "CAST(0 AS MONEY) AS QTY_OUT,CAST(0 AS MONEY) AS AMOUNT_OUT, CAST(0 AS MONEY) AS QTY_ENDING," +
                         "CAST(0 AS MONEY) AS AMOUNT_ENDING,CAST(0 AS MONEY) AS PRICE_IN,CAST(0 AS MONEY) AS PRICE_OUT " +
                         " FROM LEDGER WHERE " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                                           + " and DEBIT_CREDIT = '" + DebitCredit.DEB +
                                           "' and TRAN_ID = '" + TranIDType.PT + "' GROUP BY TRAN_DATE";

            DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            str = " SELECT TRAN_DATE, CAST(0 AS MONEY) AS QTY_BEGINING," +
                                     "CAST(0 AS MONEY) AS AMOUNT_BEGINING,CAST(0 AS MONEY) AS QTY_IN,CAST(0 AS MONEY) AS AMOUNT_IN," +
                                     "SUM(AMOUNT_ORIG) AS QTY_OUT,SUM(AMOUNT) AS AMOUNT_OUT,CAST(0 AS MONEY) AS QTY_ENDING," +
                                     "CAST(0 AS MONEY) AS AMOUNT_ENDING,CAST(0 AS MONEY) AS PRICE_IN,CAST(0 AS MONEY) AS PRICE_OUT " +
                                     " FROM LEDGER WHERE " + FilterString + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)
                                                       + " and DEBIT_CREDIT = '" + DebitCredit.CRD +
                                                       "' and TRAN_ID = '" + TranIDType.PC + "' GROUP BY TRAN_DATE";

            command = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, Template_Table_Tmp);

            // Both loads append to Template_Table_Tmp, so one date can hold an incoming row and an
            // outgoing row; this call is given TRAN_DATE as the key and all ten numeric columns.
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_DATE", "QTY_BEGINING,AMOUNT_BEGINING,QTY_IN,AMOUNT_IN,QTY_OUT,AMOUNT_OUT,QTY_ENDING,AMOUNT_ENDING,PRICE_IN,PRICE_OUT");
            //
            // Begining,ending

            int i = 1;
            decimal qty_begin = 0;
            decimal amt_begin = 0;
            decimal amt_avg = 0;
            decimal amt_out_avg = 0;

            // Ascending date order matters, because each row's beginning values are the previous
            // row's ending values.
            DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], string.Empty, "TRAN_DATE ASC", DataViewRowState.CurrentRows);
            foreach (DataRowView row in dv)
            {
                if (i == 1)
                {
                    // The first date has no earlier balance, so its beginning columns stay zero
                    // and its ending is in minus out, valued at that day's incoming price; for
                    // example, in 10 for 100 and out 4 gives 6 at 10, an ending amount of 60.
                    decimal qty_in = (decimal)row["QTY_IN"];
                    decimal qty_out = (decimal)row["QTY_OUT"];
                    qty_begin = qty_in - qty_out;
                    amt_avg = qty_in != 0 ? (decimal)row["AMOUNT_IN"] / qty_in : 0;
                    amt_begin = qty_begin * amt_avg;
                    amt_out_avg = qty_out != 0 ? (decimal)row["AMOUNT_OUT"] / qty_out : 0;

                    row["QTY_ENDING"] = qty_begin;
                    row["AMOUNT_ENDING"] = amt_begin;
                    row["PRICE_IN"] = amt_avg;
                    row["PRICE_OUT"] = amt_out_avg;

                }
                else
                {
                    row["QTY_BEGINING"] = qty_begin;
                    row["AMOUNT_BEGINING"] = amt_begin;
                    decimal divisor = qty_begin + (decimal)row["QTY_IN"];
                    // Averages the stock on hand with today's receipts; continuing the example, in
                    // 4 for 60 gives (60 + 60) / (6 + 4) = 12, so the ending is 10 units worth
                    // 120. A zero divisor gives a price of 0.
                    amt_avg = divisor != 0 ? (amt_begin + (decimal)row["AMOUNT_IN"]) / divisor : 0;
                    qty_begin = qty_begin + (decimal)row["QTY_IN"] - (decimal)row["QTY_OUT"];
                    amt_begin = amt_avg * qty_begin;
                    // PRICE_OUT is the day's own outgoing amount over outgoing quantity, not the
                    // running average.
                    amt_out_avg = (decimal)row["QTY_OUT"] != 0 ? (decimal)row["AMOUNT_OUT"] / (decimal)row["QTY_OUT"] : 0;

                    row["QTY_ENDING"] = qty_begin;
                    row["AMOUNT_ENDING"] = amt_avg * qty_begin;
                    row["PRICE_IN"] = amt_avg;
                    row["PRICE_OUT"] = amt_out_avg;
                }
                i++;
            }

            DataView dvDelete = new DataView(DataSet.Tables[Template_Table_Tmp], "TRAN_DATE <'" + ReportPeriod.DayStart + "'", "TRAN_DATE ASC", DataViewRowState.CurrentRows);

            // If every row is before DayStart, the loop stops once j reaches the table's row
            // count, so at least one row stays in the table.
            if (dvDelete.Count == DataSet.Tables[Template_Table_Tmp].Rows.Count)
            {
                int j = 1;
                foreach (DataRowView row in dvDelete)
                {
                    if (j == DataSet.Tables[Template_Table_Tmp].Rows.Count)
                        break;
                    else
                        row.Delete();

                    j++;
                }
            }
            else
            {
                foreach (DataRowView row in dvDelete)
                {
                    row.Delete();
                }
            }

        }

        #endregion
    }
}
