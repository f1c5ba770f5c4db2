/*
 * Lists each folio that has billing in the report period, with its room name, primary guest name
 * and unit price, and then fills six amount columns from HT_FOLIO_BILLING. CalculateReport loads
 * the folio list with zero placeholder columns. For each row it calls four helpers, and each runs
 * its own summing query keyed by the folio's PR_KEY and the same period bounds. Four system
 * variables decide which billing lines land in which column. The booking and folio filters narrow
 * only the folio list, and the helpers do not apply them again.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ReportBase;

namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_RevenueRoom : GARRERIA.ReportBase.GARRERIAReport {
        /// <summary>
        /// The two table names set here are the keys that CalculateReport looks up in
        /// FilterStringTables to build its booking and folio conditions.
        /// </summary>
        public Rpt_RevenueRoom(String report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain) {
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO";
        }

        public override void CalculateReport() {
            // The literal 0 columns exist only so the loaded table has CHARGE_*, DISCOUNT and
            // COMMISSION columns for the loop below to overwrite. Because WHERE requires
            // IS_PRIMARY = 1, folios without a primary guest are dropped despite the outer joins,
            // and a folio with two primary guest rows appears twice. FilterString follows AND
            // directly, so it must be a complete predicate; its column names are qualified with
            // HT_FOLIO because ROOM_ID also exists on DM_ROOM.
            String sql = "SELECT HT_FOLIO.PR_KEY, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO.STATUS, DM_ROOM.ROOM_NAME, HT_FOLIO.UNIT_PRICE_ORIG, DM_GUEST.IS_PRIMARY, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, 0 AS CHARGE_ROOM_AMOUNT, 0 AS CHARGE_BEFORE_AMOUNT, 0 AS CHARGE_AFTER_AMOUNT, 0 AS CHARGE_HOURLY_AMOUNT, 0 AS DISCOUNT_AMOUNT, 0 AS COMMISSION_AMOUNT FROM DM_ROOM RIGHT OUTER JOIN HT_FOLIO ON DM_ROOM.ROOM_ID = HT_FOLIO.ROOM_ID LEFT OUTER JOIN DM_GUEST RIGHT OUTER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE (DM_GUEST.IS_PRIMARY = 1) AND HT_FOLIO.PR_KEY IN (SELECT FR_KEY_ORIG FROM HT_FOLIO_BILLING WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + ") AND " + FilterString.Replace("ROOM_ID", "HT_FOLIO.ROOM_ID").Replace("ROOM_CLASS_ID", "HT_FOLIO.ROOM_CLASS_ID").Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID");
            // A booking filter restricts folios through their PR_KEY_BOOKING_DETAIL link to
            // HT_BOOKING_DETAIL, and a folio filter is ANDed directly with PR_KEY qualified to
            // HT_FOLIO. Both can apply together, and an absent or empty entry adds nothing.
            if (FilterStringTables.Contains("DM_HT_BOOKING") && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty) {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty) {
                    sql += " AND HT_FOLIO.PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ") AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ")";
                }
                else {
                    sql += " AND HT_FOLIO.PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ")";
                }
            }
            else if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty) {
                sql += " AND (" + FilterStringTables["DM_HT_FOLIO"].ToString().Replace("PR_KEY", "HT_FOLIO.PR_KEY") + ")";
            }
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both bounds are inclusive. The helpers bind the same ReportPeriod values, so their
            // sums cover the same window that selected the folio.
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmTemp, DataSet, Template_Table_Tmp);

            //Tinh CHARGE_ROOM_AMOUNT
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows) {
                // Deleted rows are skipped because their field values cannot be read or written.
                if (dr.RowState != DataRowState.Deleted) {
                    // Every folio triggers four more queries, so N folios cost 4N round trips.
                    // Element 0 is the room-charge total, element 1 its discount and element 2 its
                    // commission.
                    decimal[] roomAmount = GetChargeRoomAmount(dr["PR_KEY"]);
                    dr["CHARGE_ROOM_AMOUNT"] = roomAmount[0];//total_amount
                    dr["DISCOUNT_AMOUNT"] = roomAmount[1];
                    dr["COMMISSION_AMOUNT"] = roomAmount[2];
                    dr["CHARGE_BEFORE_AMOUNT"] = GetChargeBeforeAmount(dr["PR_KEY"]);
                    dr["CHARGE_AFTER_AMOUNT"] = GetChargeAfterAmount(dr["PR_KEY"]);
                    dr["CHARGE_HOURLY_AMOUNT"] = GetChargeHourlyAmount(dr["PR_KEY"]);
                    dr.EndEdit();
                }
            }
            // Marks the filled values as the table's current state rather than pending edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Sums total, discount and commission over one folio's billing lines whose SERVICE_ID
        /// equals the SERVICE_ID_CHARGE_ROOM system variable and whose date is in the period. An
        /// ungrouped aggregate yields one row, so the loop returns on its first read, and a SUM
        /// over no lines is DBNull, which becomes 0. For example, lines of 100 and 150 with
        /// discounts of 10 and 0 give {250, 10, commission sum}.
        /// </summary>
        private decimal[] GetChargeRoomAmount(object pr_key) {
            String serviceCharge = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_ROOM");
            String sql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG, sum(DISCOUNT_AMOUNT_ORIG) as DISCOUNT_AMOUNT_ORIG, sum(COMMISSION_AMOUNT_ORIG) as COMMISSION_AMOUNT_ORIG from HT_FOLIO_BILLING where FR_KEY_ORIG = " + GARRERIAMain.BuildParameterName("FR_KEY_ORIG") + " and SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "FR_KEY_ORIG", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "SERVICE_ID", DbType.String, serviceCharge);            
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmTemp)) {
                while (dr.Read()) {
                    return new decimal[3] { (dr[0] == DBNull.Value ? 0 : dr.GetDecimal(0)), (dr[1] == DBNull.Value ? 0 : dr.GetDecimal(1)), (dr[2] == DBNull.Value ? 0 : dr.GetDecimal(2)) };
                }
            }
            // Reached only if the reader yields no row, so callers always get three elements.
            return new decimal[3]{0,0,0};
        }

        /// <summary>
        /// Sums only TOTAL_AMOUNT_ORIG, for the SERVICE_ID_CHARGE_HOURLY service. ExecuteScalar
        /// gives null when there is no row and DBNull when SUM finds no lines, and both return 0.
        /// Otherwise the unboxing cast needs the database to return a decimal, and any other
        /// numeric type throws here.
        /// </summary>
        private decimal GetChargeHourlyAmount(object pr_key) {
            String serviceCharge = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_HOURLY");
            String sql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG from HT_FOLIO_BILLING where FR_KEY_ORIG = " + GARRERIAMain.BuildParameterName("FR_KEY_ORIG") + " and SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "FR_KEY_ORIG", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "SERVICE_ID", DbType.String, serviceCharge);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            Object value = GARRERIAMain.DbMain.ExecuteScalar(cmTemp);
            if (value != null && value != DBNull.Value) {
                return (decimal)value;
            }
            return 0;
        }

        /// <summary>
        /// Sums TOTAL_AMOUNT_ORIG over the folio's lines for the SERVICE_ID_CHARGE_CHECK_IN_BEFORE
        /// service in the period, returning 0 when there are none.
        /// </summary>
        private decimal GetChargeBeforeAmount(object pr_key) {
            String serviceCharge = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE");
            String sql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG from HT_FOLIO_BILLING where FR_KEY_ORIG = " + GARRERIAMain.BuildParameterName("FR_KEY_ORIG") + " and SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "FR_KEY_ORIG", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "SERVICE_ID", DbType.String, serviceCharge);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            Object value = GARRERIAMain.DbMain.ExecuteScalar(cmTemp);
            if (value != null && value != DBNull.Value) {
                return (decimal)value;
            }
            return 0;
        }

        /// <summary>
        /// Same as GetChargeBeforeAmount except that the service comes from
        /// SERVICE_ID_CHARGE_CHECK_OUT_AFTER. A change to the query shape has to be repeated in all
        /// four helpers.
        /// </summary>
        private decimal GetChargeAfterAmount(object pr_key) {
            String serviceCharge = (string)GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER");
            String sql = "select sum(TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG from HT_FOLIO_BILLING where FR_KEY_ORIG = " + GARRERIAMain.BuildParameterName("FR_KEY_ORIG") + " and SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " AND TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI");
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "FR_KEY_ORIG", DbType.Guid, pr_key);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "SERVICE_ID", DbType.String, serviceCharge);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            Object value = GARRERIAMain.DbMain.ExecuteScalar(cmTemp);
            if (value != null && value != DBNull.Value) {
                return (decimal)value;
            }
            return 0;
        }
    } 
}
