/*
 * Loads paid folio billing rows (IS_PAYMENT = 1) dated within the report period into the report's
 * DataSet. Each row is joined through the entering user to that employee's name fields.
 * CalculateReport builds the SQL in steps: the joins and date range, the general filter with
 * qualified column names, and an optional FR_KEY subquery from booking and folio filters. It then
 * binds both dates and loads the table.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_Folio_Billing : GARRERIAReport
    {
        public Rpt_Folio_Billing(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            // Booking and folio conditions are listed here because CalculateReport applies them
            // itself, reading them from FilterStringTables and adding them as subqueries on
            // FR_KEY.
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO,HT_SHIFT";
        }
        public override void CalculateReport()
        {
            // Bare names in the filter are qualified because EMPLOYEE_ID exists in both SEC_USER
            // and HR_EMPLOYEE_INFO. A shift filter on PR_KEY becomes a match on the billing row's
            // payment shift. Placeholder names must equal the parameters added below.
            string strSql = @"SELECT HT_FOLIO_BILLING.*,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME FROM "
                        + @"HT_FOLIO_BILLING INNER JOIN SEC_USER ON HT_FOLIO_BILLING.USER_ID = SEC_USER.USER_ID INNER JOIN "
                         + @"HR_EMPLOYEE_INFO ON SEC_USER.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID WHERE HT_FOLIO_BILLING.IS_PAYMENT = 1 AND "
                        + @"HT_FOLIO_BILLING.PAYMENT_DATE >= " + GARRERIAMain.BuildParameterName("PAYMENT_DATE_DAU") + " AND HT_FOLIO_BILLING.PAYMENT_DATE <= " + GARRERIAMain.BuildParameterName("PAYMENT_DATE_CUOI")
                                + " " +
                                @" AND " + FilterString.Replace("EMPLOYEE_ID", "HR_EMPLOYEE_INFO.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "HT_FOLIO_BILLING.ORGANIZATION_ID").Replace("PR_KEY", "HT_FOLIO_BILLING.HT_SHIFT_PR_KEY_PAYMENT");

            // If both conditions are set, a billing row stays only when its folio meets the folio
            // condition and belongs to a booking detail meeting the booking condition. If only one
            // is set, only that one applies. If neither is set, no clause is added.
            if ((FilterStringTables.Contains("DM_HT_BOOKING")) && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty)
            {
                if ((FilterStringTables.Contains("DM_HT_FOLIO")) && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    strSql += @" AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                        + " WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE "
                        + FilterStringTables["DM_HT_BOOKING"].ToString()
                        + ") AND ("
                        + FilterStringTables["DM_HT_FOLIO"].ToString()
                        + "))";
                }
                else
                {
                    strSql += @" AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                        + " WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE "
                        + FilterStringTables["DM_HT_BOOKING"].ToString()
                        + "))";
                }
            }
            else if ((FilterStringTables.Contains("DM_HT_FOLIO")) && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
            {
                strSql += @" AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO"
                    + " WHERE "
                    + FilterStringTables["DM_HT_FOLIO"].ToString() + ")";
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // DayStart and DayEnd act as inclusive lower and upper bounds on PAYMENT_DATE.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PAYMENT_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PAYMENT_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            // Marks the loaded rows unchanged, so they carry no pending added state.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }

}
