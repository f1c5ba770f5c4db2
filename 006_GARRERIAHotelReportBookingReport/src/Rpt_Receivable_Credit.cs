/*
 * Builds a list of open credit payments. It loads folio payments made with the payment method held
 * in system variable PAYMENT_METHOD_DEBIT, joined to their billing transaction number, detail name
 * and folio stay dates. CalculateReport then works out how much of each payment is still unpaid
 * and drops those fully settled, leaving the result in the DataSet table named by
 * Template_Table_Tmp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_Receivable_Credit : GARRERIAReport
    {
        public Rpt_Receivable_Credit(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {

        }

        public override void CalculateReport()
        {
            string strSql = string.Empty;            
            // AMOUNT_REMAIN is selected as a constant so that the loaded table already has the
            // column that the loop below fills in. The GROUP BY covers every selected column and
            // has no aggregate, so it merges rows that come out identical when one payment matches
            // several billing lines with the same transaction number.
            strSql += "SELECT HT_FOLIO_BILLING.TRAN_NO,HT_FOLIO_PAYMENT.TRAN_DATE,HT_FOLIO_PAYMENT.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME,HT_FOLIO_PAYMENT.AMOUNT AS AMOUNT_TOTAL, HT_FOLIO.ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO_PAYMENT.PR_KEY, 0.0 AS AMOUNT_REMAIN" +
                " FROM HT_FOLIO_PAYMENT INNER JOIN HT_FOLIO_BILLING ON HT_FOLIO_PAYMENT.FR_KEY = HT_FOLIO_BILLING.FR_KEY AND HT_FOLIO_PAYMENT.SPLIT_NO_ID = HT_FOLIO_BILLING.SPLIT_NO_ID LEFT OUTER JOIN DM_PR_DETAIL ON HT_FOLIO_PAYMENT.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID LEFT OUTER JOIN HT_FOLIO ON HT_FOLIO_PAYMENT.FR_KEY = HT_FOLIO.PR_KEY" +
                " WHERE HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID = " + GARRERIAMain.BuildParameterName("PAYMENT_METHOD_ID") +
                " AND " + FilterString.Replace("PR_DETAIL_ID", "HT_FOLIO_PAYMENT.PR_DETAIL_ID") +
                " GROUP BY HT_FOLIO_BILLING.TRAN_NO,HT_FOLIO_PAYMENT.TRAN_DATE,HT_FOLIO_PAYMENT.PR_DETAIL_ID,DM_PR_DETAIL.PR_DETAIL_NAME, HT_FOLIO_PAYMENT.AMOUNT,HT_FOLIO.ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO_PAYMENT.PR_KEY";
            // PR_DETAIL_ID in the filter is qualified with HT_FOLIO_PAYMENT because the joined
            // DM_PR_DETAIL table has a column of the same name.
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PAYMENT_METHOD_ID", DbType.String, GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT"));
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            List<DataRow> drDelete = new List<DataRow>();
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Remaining is the payment amount minus what has been paid against it so far. For
                // example, 500 with 200 paid leaves 300 and the row is kept, while 500 with 500
                // paid leaves 0 and the row is marked for removal.
                dr["AMOUNT_REMAIN"] = (decimal)dr["AMOUNT_TOTAL"] - Ht_PaymentManager.GetPartiallyPaid(GARRERIAMain, (string)dr["PR_DETAIL_ID"], dr["PR_KEY"]);
                dr.EndEdit();
                if ((decimal)dr["AMOUNT_REMAIN"] == 0m)
                {
                    drDelete.Add(dr);
                }
            }
            // Rows are deleted only after the loop, because changing the Rows collection while
            // foreach walks it would throw.
            foreach (DataRow drD in drDelete)
            {
                drD.Delete();
            }
            // Committing the deletions takes the settled rows out of the table.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
