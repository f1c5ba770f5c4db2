// Function: Calculate values of report columns
using System;
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Hotel;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListDeposit : GARRERIAReport
    {
        public Rpt_ListDeposit(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Joins folio deposits and booking deposits into one result with UNION ALL. Both branches use
        /// the same DEPOSIT_DATE range and the same FilterString.
        /// </summary>
        public override void CalculateReport()
        {
            #region Query to MS SQL
            // In each branch HT_DEPOSIT is inner-joined to SEC_USER and HR_EMPLOYEE_INFO, so a
            // deposit with no matching user or employee is dropped. Currency, payment method,
            // folio and booking are outer-joined, so a missing lookup gives NULL columns instead.
            // In the folio branch, the WHERE test on DM_GUEST.IS_PRIMARY still removes deposits
            // with no primary guest row. Both SELECT lists must keep the same column count and
            // order. The booking branch therefore supplies '' for ROOM_ID and ROOM_NAME and 1 for
            // IS_PRIMARY. UNION ALL keeps rows that are equal in every selected column, so each
            // deposit shows. Replace qualifies EMPLOYEE_ID, which SEC_USER and HR_EMPLOYEE_INFO both
            // carry, and ORGANIZATION_ID. It rewrites every occurrence, including names already
            // qualified.
            string sqlString = "SELECT HT_DEPOSIT.DEPOSIT_DATE, HT_DEPOSIT.DEPOSIT_TYPE, HT_DEPOSIT.PAYMENT_METHOD_ID, HT_DEPOSIT.CURRENCY_ID, " +
                " HT_DEPOSIT.EXCHANGE_RATE, HT_DEPOSIT.DEPOSIT_AMOUNT_ORIG, HT_DEPOSIT.DEPOSIT_AMOUNT, HT_DEPOSIT.COMMENTS, " +
                " HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO.ROOM_ID, DM_ROOM.ROOM_NAME, DM_CURRENCY.CURRENCY_NAME, " +
                " DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, DM_PAYMENT_METHOD.PAYMENT_METHOD_NAME, " +
                " DM_GUEST.IS_PRIMARY, HR_EMPLOYEE_INFO.FIRST_NAME, HR_EMPLOYEE_INFO.LAST_NAME, HR_EMPLOYEE_INFO.EMPLOYEE_NAME " +
                " FROM HT_FOLIO LEFT OUTER JOIN " +
                " HT_FOLIO_GUEST LEFT OUTER JOIN " +
                " DM_GUEST ON HT_FOLIO_GUEST.GUEST_ID = DM_GUEST.GUEST_ID ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY LEFT OUTER JOIN " +
                " DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID RIGHT OUTER JOIN " +
                " DM_CURRENCY RIGHT OUTER JOIN " +
                " DM_PAYMENT_METHOD RIGHT OUTER JOIN " +
                " HT_DEPOSIT INNER JOIN " +
                " SEC_USER ON HT_DEPOSIT.USER_ID = SEC_USER.USER_ID INNER JOIN " +
                " HR_EMPLOYEE_INFO ON SEC_USER.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID ON " +
                " DM_PAYMENT_METHOD.PAYMENT_METHOD_ID = HT_DEPOSIT.PAYMENT_METHOD_ID ON " +
                " DM_CURRENCY.CURRENCY_ID = HT_DEPOSIT.CURRENCY_ID ON HT_FOLIO.PR_KEY = HT_DEPOSIT.PR_KEY_LINK " +
                " WHERE DM_GUEST.IS_PRIMARY = 1 AND HT_DEPOSIT.DEPOSIT_TYPE = '" + HotelEnum.DepositType.FOLIO + "' AND DEPOSIT_DATE >= "
                + GARRERIAMain.BuildParameterName("DEPOSIT_DATE_DAU1") + " AND DEPOSIT_DATE <= "
                + GARRERIAMain.BuildParameterName("DEPOSIT_DATE_CUOI1") + " " +
                " AND " + FilterString.Replace("EMPLOYEE_ID", "HR_EMPLOYEE_INFO.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "HT_DEPOSIT.ORGANIZATION_ID")
                + " UNION ALL" +
                " SELECT HT_DEPOSIT.DEPOSIT_DATE, HT_DEPOSIT.DEPOSIT_TYPE, HT_DEPOSIT.PAYMENT_METHOD_ID, HT_DEPOSIT.CURRENCY_ID, " +
                " HT_DEPOSIT.EXCHANGE_RATE, HT_DEPOSIT.DEPOSIT_AMOUNT_ORIG, HT_DEPOSIT.DEPOSIT_AMOUNT, HT_DEPOSIT.COMMENTS, " +
                " HT_BOOKING.ARRIVE_DATE, HT_BOOKING.DEPART_DATE, '' AS ROOM_ID, '' AS ROOM_NAME, DM_CURRENCY.CURRENCY_NAME, " +
                " HT_BOOKING.FIRST_NAME AS GUEST_FIRST_NAME, HT_BOOKING.LAST_NAME AS GUEST_LAST_NAME, DM_PAYMENT_METHOD.PAYMENT_METHOD_NAME, " +
                " 1 AS IS_PRIMARY, HR_EMPLOYEE_INFO.FIRST_NAME, HR_EMPLOYEE_INFO.LAST_NAME, HR_EMPLOYEE_INFO.EMPLOYEE_NAME " +
                " FROM HT_BOOKING LEFT OUTER JOIN " +
                " DM_CURRENCY RIGHT OUTER JOIN " +
                " DM_PAYMENT_METHOD RIGHT OUTER JOIN " +
                " HT_DEPOSIT INNER JOIN " +
                " SEC_USER ON HT_DEPOSIT.USER_ID = SEC_USER.USER_ID INNER JOIN " +
                " HR_EMPLOYEE_INFO ON SEC_USER.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID ON " +
                " DM_PAYMENT_METHOD.PAYMENT_METHOD_ID = HT_DEPOSIT.PAYMENT_METHOD_ID ON " +
                " DM_CURRENCY.CURRENCY_ID = HT_DEPOSIT.CURRENCY_ID ON HT_BOOKING.PR_KEY = HT_DEPOSIT.PR_KEY_LINK " +
                " WHERE HT_DEPOSIT.DEPOSIT_TYPE = '" + HotelEnum.DepositType.BOOKING + "' AND DEPOSIT_DATE >= "
                + GARRERIAMain.BuildParameterName("DEPOSIT_DATE_DAU2") + " AND DEPOSIT_DATE <= "
                + GARRERIAMain.BuildParameterName("DEPOSIT_DATE_CUOI2") + " " +
                " AND " + FilterString.Replace("EMPLOYEE_ID", "HR_EMPLOYEE_INFO.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "HT_DEPOSIT.ORGANIZATION_ID");

            #endregion

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Each UNION branch has its own pair of placeholders, and all four get the same period
            // bounds. The names must match those built into the query.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPOSIT_DATE_DAU1", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPOSIT_DATE_CUOI1", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPOSIT_DATE_DAU2", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPOSIT_DATE_CUOI2", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
