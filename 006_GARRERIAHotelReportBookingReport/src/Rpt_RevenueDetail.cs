/*
 * Lists individual billing lines within the report period, one row per line with quantity, prices,
 * tax, amounts, item, transaction number, posting employee and folio room, with no grouping or
 * totals. HT_FOLIO is joined directly here, so booking and folio conditions from
 * FilterStringTables are tested on the joined folio row instead of through a subquery on the folio
 * key. The rows go into the Template_Table_Tmp table of DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_RevenueDetail : GARRERIAReport
    {
        public Rpt_RevenueDetail(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            // Booking and folio conditions are left out of the general filter, and CalculateReport
            // adds them against the joined HT_FOLIO row.
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO";
        }

        public override void CalculateReport()
        {
            string strSql = string.Empty;
            strSql += " SELECT HT_FOLIO_BILLING.DESCRIPTION ," +
                    " QUANTITY ," +
                    " HT_FOLIO_BILLING.UNIT_PRICE ," +
                    " HT_FOLIO_BILLING.UNIT_PRICE_ORIG ," +
                    " HT_FOLIO_BILLING.VAT_TAX_AMOUNT_ORIG ," +
                    " HT_FOLIO_BILLING.VAT_TAX_AMOUNT ," +
                    " HT_FOLIO_BILLING.VAT_TAX_ID ," +
                    " HT_FOLIO_BILLING.VAT_TAX_RATE ," +
                    " HT_FOLIO_BILLING.AMOUNT ," +
                    " HT_FOLIO_BILLING.AMOUNT_ORIG ," +
                    " HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG ," +
                    " HT_FOLIO_BILLING.TOTAL_AMOUNT," +
                    " HT_FOLIO_BILLING.TRAN_DATE," +
                    " HT_FOLIO_BILLING.ITEM_ID," +
                    " HT_FOLIO_BILLING.ITEM_NAME," +
                    " HT_FOLIO_BILLING.TRAN_NO,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME,HT_FOLIO.ROOM_ID";                    
            // Because all three joins are inner joins, a billing line appears only if its user
            // maps to an employee and its folio key matches a folio.
            strSql += " FROM HT_FOLIO_BILLING INNER JOIN SEC_USER ON HT_FOLIO_BILLING.USER_ID = SEC_USER.USER_ID INNER JOIN HR_EMPLOYEE_INFO ON SEC_USER.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID INNER JOIN HT_FOLIO ON HT_FOLIO_BILLING.FR_KEY = HT_FOLIO.PR_KEY";
            // Both date bounds are inclusive. The Replace calls tie filter columns to the intended
            // tables, since names like EMPLOYEE_ID occur in both SEC_USER and HR_EMPLOYEE_INFO.
            strSql += " WHERE HT_FOLIO_BILLING.TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND HT_FOLIO_BILLING.TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString.Replace("SERVICE_ID", "HT_FOLIO_BILLING.SERVICE_ID").Replace("ORGANIZATION_ID", "HT_FOLIO_BILLING.ORGANIZATION_ID").Replace("EMPLOYEE_ID","HR_EMPLOYEE_INFO.EMPLOYEE_ID");

            if (FilterStringTables.Contains("DM_HT_BOOKING") && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty)
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    // PR_KEY in the folio condition is rewritten to HT_FOLIO.PR_KEY so that it
                    // names the joined folio row; for example, PR_KEY = 5 becomes HT_FOLIO.PR_KEY
                    // = 5. The booking condition stays unqualified because it runs inside its own
                    // subquery on HT_BOOKING_DETAIL.
                    strSql += " AND HT_FOLIO.PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ") AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ")";
                }
                else
                {
                    strSql += " AND HT_FOLIO.PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ")";
                }
            }
            else
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    // When the folio condition is the only one, it is bracketed so that an OR
                    // inside it stays within this AND.
                    strSql += " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ")";
                }
            }            

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
