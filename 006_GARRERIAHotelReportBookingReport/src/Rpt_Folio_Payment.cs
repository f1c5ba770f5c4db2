/*
 * Totals folio payments in the report period by payment method, currency, exchange rate and the
 * employee behind the entering user. It loads one summed row per group into the report's DataSet.
 * CalculateReport assembles the SQL in order: joins and date range, the qualified general filter,
 * an optional FR_KEY subquery from booking and folio filters, and the GROUP BY. The GROUP BY comes
 * last because it must follow every WHERE condition. Then it binds the two dates and loads the
 * table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_Folio_Payment : GARRERIAReport
    {
        public Rpt_Folio_Payment(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            // Booking and folio conditions are listed here because CalculateReport applies them
            // through FilterStringTables as subqueries on FR_KEY.
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO,HT_SHIFT";
        }
        public override void CalculateReport()
        {
            // Filter column names are qualified so they are not ambiguous across the joined
            // tables; EMPLOYEE_ID, for example, is in both SEC_USER and HR_EMPLOYEE_INFO. A shift
            // filter on PR_KEY is matched against the payment's HT_SHIFT_PR_KEY.
            string strSql = "SELECT DM_PAYMENT_METHOD.PAYMENT_METHOD_NAME, DM_CURRENCY.CURRENCY_NAME, HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID,HT_FOLIO_PAYMENT.CURRENCY_ID, HT_FOLIO_PAYMENT.EXCHANGE_RATE,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME, sum(HT_FOLIO_PAYMENT.AMOUNT_ORIG) as AMOUNT_ORIG, sum(HT_FOLIO_PAYMENT.AMOUNT) as AMOUNT FROM "
                        + "DM_PAYMENT_METHOD INNER JOIN HT_FOLIO_PAYMENT ON DM_PAYMENT_METHOD.PAYMENT_METHOD_ID = HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID INNER JOIN "
                        + "DM_CURRENCY ON HT_FOLIO_PAYMENT.CURRENCY_ID = DM_CURRENCY.CURRENCY_ID INNER JOIN SEC_USER ON HT_FOLIO_PAYMENT.USER_ID = SEC_USER.USER_ID INNER JOIN "
                         + "HR_EMPLOYEE_INFO ON SEC_USER.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE HT_FOLIO_PAYMENT.TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND HT_FOLIO_PAYMENT.TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI")
                                + " " +
                                " AND " + FilterString.Replace("EMPLOYEE_ID", "HR_EMPLOYEE_INFO.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "HT_FOLIO_PAYMENT.ORGANIZATION_ID").Replace("PR_KEY", "HT_FOLIO_PAYMENT.HT_SHIFT_PR_KEY");

            // There are four cases. With both filters, the folio must meet the folio condition and
            // link to a matching booking detail. With booking only, any folio of a matching
            // booking detail qualifies. With folio only, the folio condition alone applies. With
            // neither, no restriction is added.
            if ((FilterStringTables.Contains("DM_HT_BOOKING")) && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty)
            {
                if ((FilterStringTables.Contains("DM_HT_FOLIO")) && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    strSql += " AND HT_FOLIO_PAYMENT.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                        + " WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE "
                        + FilterStringTables["DM_HT_BOOKING"].ToString()
                        + ") AND ("
                        + FilterStringTables["DM_HT_FOLIO"].ToString()
                        + "))";
                }
                else
                {
                    strSql += " AND HT_FOLIO_PAYMENT.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                        + " WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE "
                        + FilterStringTables["DM_HT_BOOKING"].ToString()
                        + "))";
                }
            }
            else if ((FilterStringTables.Contains("DM_HT_FOLIO")) && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
            {
                strSql += " AND HT_FOLIO_PAYMENT.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                    + " WHERE "
                    + FilterStringTables["DM_HT_FOLIO"].ToString() + ")";
            }
            // Every non-aggregated selected column is listed, as SQL requires. Example: two cash
            // payments by one employee in the same currency at rate 1, with AMOUNT 100 and 50,
            // give one row with AMOUNT 150. The same payments at rates 1 and 2 stay as two rows.
            strSql += " group by DM_PAYMENT_METHOD.PAYMENT_METHOD_NAME, DM_CURRENCY.CURRENCY_NAME, HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID,HT_FOLIO_PAYMENT.CURRENCY_ID, HT_FOLIO_PAYMENT.EXCHANGE_RATE,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // These names must match those given to BuildParameterName above. DayStart and DayEnd
            // are inclusive bounds on TRAN_DATE.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Marks the loaded rows unchanged, so they carry no pending added state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }

}
