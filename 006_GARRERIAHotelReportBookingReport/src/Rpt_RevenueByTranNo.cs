/*
 * Totals tax and overall amount of billing lines within the report period for each transaction
 * number, room name and posting employee. FilterString columns are qualified to their tables.
 * Booking and folio conditions from FilterStringTables become subqueries on the billing line's
 * folio key. The result is loaded into the Template_Table_Tmp table of DataSet.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_RevenueByTranNo : GARRERIAReport
    {
        public Rpt_RevenueByTranNo(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
            // Booking and folio filters are kept out of the plain filter string and are applied in
            // CalculateReport through HT_FOLIO subqueries.
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO";
        }

        public override void CalculateReport()
        {
            string strSql = string.Empty;
            // The room comes from the folio through a left join to DM_ROOM, so a folio whose
            // ROOM_ID has no room row still forms a group, with a null ROOM_NAME. The date bounds
            // are inclusive, and the Replace calls qualify filter columns to the tables intended.
            strSql += " SELECT HT_FOLIO_BILLING.TRAN_NO,DM_ROOM.ROOM_NAME,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME" +
                      ", sum(HT_FOLIO_BILLING.VAT_TAX_AMOUNT_ORIG) as VAT_TAX_AMOUNT_ORIG, sum(HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG " +
                      " FROM HR_EMPLOYEE_INFO" + 
                      " INNER JOIN SEC_USER ON HR_EMPLOYEE_INFO.EMPLOYEE_ID = SEC_USER.EMPLOYEE_ID INNER JOIN HT_FOLIO_BILLING ON SEC_USER.USER_ID = HT_FOLIO_BILLING.USER_ID RIGHT OUTER JOIN HT_FOLIO LEFT OUTER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID ON HT_FOLIO_BILLING.FR_KEY = HT_FOLIO.PR_KEY" +
                      " WHERE HT_FOLIO_BILLING.TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND HT_FOLIO_BILLING.TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString.Replace("SERVICE_ID", "HT_FOLIO_BILLING.SERVICE_ID").Replace("ORGANIZATION_ID", "HT_FOLIO_BILLING.ORGANIZATION_ID").Replace("EMPLOYEE_ID", "HR_EMPLOYEE_INFO.EMPLOYEE_ID");

            // With both a booking and a folio condition, a billing line's folio must pass both;
            // with only one, just that one applies; with neither, no clause is added. An empty
            // entry counts as missing.
            if (FilterStringTables.Contains("DM_HT_BOOKING") && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty)
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    strSql += " AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ") AND (" + FilterStringTables["DM_HT_FOLIO"].ToString() + "))";
                }
                else
                {
                    strSql += " AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + "))";
                }
            }
            else
            {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty)
                {
                    strSql += " AND HT_FOLIO_BILLING.FR_KEY IN (SELECT PR_KEY FROM HT_FOLIO WHERE " + FilterStringTables["DM_HT_FOLIO"].ToString() + ")";
                }
            }

            // Grouping by transaction number gives one total per transaction, and splits it
            // further when its lines were posted by different employees or rooms differ.
            strSql += " GROUP BY HT_FOLIO_BILLING.TRAN_NO,DM_ROOM.ROOM_NAME,HR_EMPLOYEE_INFO.FIRST_NAME,HR_EMPLOYEE_INFO.LAST_NAME,HR_EMPLOYEE_INFO.EMPLOYEE_NAME";
            
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
