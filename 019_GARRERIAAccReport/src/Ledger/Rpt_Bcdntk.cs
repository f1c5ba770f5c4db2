/*
  Bao cao doi chieu cong no
*/

using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.AccReport.Sale;

namespace GARRERIA.AccReport.Ledger
{
    /// <summary>
    /// Builds a date-by-date ledger from Rpt_PRAccountBalance's rows. Each date row carries an
    /// opening balance, the day's debits and credits, and a closing balance, and each closing
    /// balance becomes the next row's opening balance.
    /// </summary>
    [Serializable]
    public class Rpt_Bcdntk : Sale.Rpt_PRAccountBalance
    {
        #region Contructor
        public Rpt_Bcdntk(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        #endregion

        #region Public Method
        public override void CalculateReport()
        {
            // Both fields are set before base.CalculateReport runs, so the base calculation sees
            // TRAN_DATE as the field list with manual grouping turned on.
            manualgroup = true;

            fieldlist = "TRAN_DATE";
            base.CalculateReport();

            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Rows dated on or before DayStart are moved to DayStart, so everything up to the
                // period start merges into one opening row when grouped by TRAN_DATE.
                if (DateTime.Compare((DateTime)dr["TRAN_DATE"], ReportPeriod.DayStart) <= 0)
                {
                    dr["TRAN_DATE"] = ReportPeriod.DayStart;
                }
            }

            //Group by TRAN_DATE
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "TRAN_DATE"
                , "AMOUNT_DEBIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_EXTRA,AMOUNT_DEBIT_BEGINNING_ORIG"
                + ",QUANTITY_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_CREDIT_BEGINNING_EXTRA"
                + ",AMOUNT_CREDIT_BEGINNING_ORIG,QUANTITY_CREDIT_BEGINNING,AMOUNT_DEBIT,AMOUNT_DEBIT_EXTRA"
                + ",AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT,AMOUNT_CREDIT_EXTRA,AMOUNT_CREDIT_ORIG,QUANTITY_DEBIT"
                + ",QUANTITY_CREDIT,AMOUNT_DEBIT_ACCU,AMOUNT_DEBIT_ACCU_EXTRA,AMOUNT_DEBIT_ACCU_ORIG"
                + ",AMOUNT_CREDIT_ACCU,AMOUNT_CREDIT_ACCU_EXTRA,AMOUNT_CREDIT_ACCU_ORIG,QUANTITY_DEBIT_ACCU"
                + ",QUANTITY_CREDIT_ACCU,AMOUNT_DEBIT_ENDING,AMOUNT_DEBIT_ENDING_EXTRA,AMOUNT_DEBIT_ENDING_ORIG"
                + ",QUANTITY_DEBIT_ENDING,AMOUNT_CREDIT_ENDING,AMOUNT_CREDIT_ENDING_EXTRA,AMOUNT_CREDIT_ENDING_ORIG"
                + ",QUANTITY_CREDIT_ENDING");

            //Calculate //Balance
            DataView dvTemp = new DataView(DataSet.Tables[Template_Table_Tmp],
                "1=1",
                "TRAN_DATE",
                DataViewRowState.CurrentRows);

            // Running balance that is carried from row to row and kept on one side only: a debit
            // balance or a credit balance, with the other side zero.
            decimal decBalDebit = 0;
            decimal decBalCredit = 0;

            for (int i = 0; i < dvTemp.Count; i++)
            {
                // The first row in date order nets its beginning debit and credit. For example,
                // 100 debit and 30 credit become 70 debit and 0 credit, and a tie becomes 0 on
                // both sides.
                if (i == 0)
                {
                    decBalDebit = (decimal)dvTemp[i]["AMOUNT_DEBIT_BEGINNING"];
                    decBalCredit = (decimal)dvTemp[i]["AMOUNT_CREDIT_BEGINNING"];
                    if (decBalDebit - decBalCredit >= 0)
                    {
                        dvTemp[i].Row["AMOUNT_DEBIT_BEGINNING"] = decBalDebit - decBalCredit;
                        dvTemp[i].Row["AMOUNT_CREDIT_BEGINNING"] = 0;
                    }
                    else
                    {
                        dvTemp[i].Row["AMOUNT_DEBIT_BEGINNING"] = 0;
                        dvTemp[i].Row["AMOUNT_CREDIT_BEGINNING"] = decBalCredit - decBalDebit;
                    }
                    // Closing = net opening + debits - credits. With an opening of 70, debits of
                    // 20 and credits of 150, this gives -60, stored as 0 debit and 60 credit.
                    decBalDebit = decBalDebit - decBalCredit
                        + (decimal)dvTemp[i]["AMOUNT_DEBIT"] - (decimal)dvTemp[i]["AMOUNT_CREDIT"];
                    if (decBalDebit >= 0)
                    {
                        decBalCredit = 0;
                    }
                    else
                    {
                        decBalCredit = decBalDebit * (-1);
                        decBalDebit = 0;
                    }

                    dvTemp[i].Row["AMOUNT_DEBIT_ENDING"] = decBalDebit;
                    dvTemp[i].Row["AMOUNT_CREDIT_ENDING"] = decBalCredit;
                }
                else
                {
                    // Later rows ignore their own grouped beginning amounts and take the previous
                    // row's closing balance instead, so a row that opens with a credit of 60
                    // continues from the example above.
                    dvTemp[i].Row["AMOUNT_DEBIT_BEGINNING"] = decBalDebit;
                    dvTemp[i].Row["AMOUNT_CREDIT_BEGINNING"] = decBalCredit;

                    decBalDebit = decBalDebit - decBalCredit
                        + (decimal)dvTemp[i]["AMOUNT_DEBIT"] - (decimal)dvTemp[i]["AMOUNT_CREDIT"];
                    if (decBalDebit >= 0)
                    {
                        decBalCredit = 0;
                    }
                    else
                    {
                        decBalCredit = decBalDebit * (-1);
                        decBalDebit = 0;
                    }

                    dvTemp[i].Row["AMOUNT_DEBIT_ENDING"] = decBalDebit;
                    dvTemp[i].Row["AMOUNT_CREDIT_ENDING"] = decBalCredit;
                }
            }
        }

        /// <summary>
        /// Runs the base preparation first and then overrides the layout: detail style, a single
        /// ascending sort on TRAN_DATE, and the second sort level cleared. UpdateReport is called
        /// last, after these settings are in place.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

            Print_Style = "DETAIL";

            // Sorting by TRAN_DATE ascending matches the order the running-balance loop used, so
            // the printed rows read in the same order as the balances were carried.
            Sort_Field[0] = "TRAN_DATE";
            Sort_Direction[0] = "ASC";

            Sort_Field[1] = "";
            Sort_Direction[1] = "";

            UpdateReport();
        }
        #endregion
    }
}
