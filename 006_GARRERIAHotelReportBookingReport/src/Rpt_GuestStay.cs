/*
 * Builds a per-country table of arrival counts and guest counts for the report period.
 * CalculateReport loads DM_COUNTRY rows into Template_Table_Tmp with COUNT and PAX set to 0, then
 * fills each row through GetCount and GetPax. Both helpers count only records whose ARRIVE_DATE
 * falls within DayStart..DayEnd inclusive and whose status is neither Huy nor NoShow.
 */
namespace GARRERIA.HotelReport.BookingReport
{
    #region Using
    using System;
    using System.Data;
    using System.Windows.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.Base.Business;
    using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
    using GARRERIA.HotelBusiness.Hotel;
    #endregion

    public class Rpt_GuestStay : GARRERIA.ReportBase.GARRERIAReport
    {
        public Rpt_GuestStay(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        { }
        public override void CalculateReport()
        {
            // Every occurrence of the active-organization filter text in FilterString is replaced
            // by " 1=1". This turns that condition into one that is always true while leaving the
            // rest of the WHERE clause intact.
            string strSql = "SELECT COUNTRY_ID,COUNTRY_NAME,0 as COUNT,0 as PAX FROM DM_COUNTRY WHERE " +
                FilterString.Replace(Dm_Organization.GetOrganizationFilter(GARRERIAMain, GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1")), " 1=1");
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The table is loaded under the name Template_Table_Tmp, which is the name the loop
            // below reads it back by.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
            foreach (DataRow row in this.DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Deleted rows are skipped because reading fields of a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Each country costs three queries: two in GetCount and one in GetPax.
                    row["COUNT"] = GetCount(row["COUNTRY_ID"]);
                    row["PAX"] = GetPax(row["COUNTRY_ID"]);
                    row.EndEdit();
                }
            }
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }


        #region private function


        /// <summary>
        /// Adds the folios with no matching HT_BOOKING_DETAIL row to the bookings for the country.
        /// For example, 2 such folios and 3 bookings give 5. A null or DBNull scalar counts as 0.
        /// </summary>
        private int GetCount(object country_id)
        {
            string strSql = "SELECT COUNT(*) as COUNT FROM HT_FOLIO WHERE PR_KEY_BOOKING_DETAIL NOT IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL)" +
                 " AND COUNTRY_ID = " + GARRERIAMain.BuildParameterName("COUNTRY_ID") +
                 " AND ARRIVE_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                 " AND ARRIVE_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                 " AND STATUS <> '" + FolioStatus.Huy.ToString() + "'" +
                 " AND STATUS <> '" + FolioStatus.NoShow.ToString() + "'";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "COUNTRY_ID", DbType.String, country_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            object countValue = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            int countFolio = 0;
            if ((countValue != null) && (countValue != DBNull.Value))
                countFolio = Convert.ToInt32(countValue);

            strSql = "SELECT COUNT(*) as COUNT FROM HT_BOOKING WHERE COUNTRY_ID = " + GARRERIAMain.BuildParameterName("COUNTRY_ID") +
                " AND ARRIVE_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND ARRIVE_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                 " AND STATUS <> '" + BookingStatus.Huy.ToString() + "'" +
                 " AND STATUS <> '" + BookingStatus.NoShow.ToString() + "'";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "COUNTRY_ID", DbType.String, country_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            countValue = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if ((countValue != null) && (countValue != DBNull.Value))
                return countFolio + Convert.ToInt32(countValue);
            return countFolio;
        }


        /// <summary>
        /// The left outer join yields one row per guest record, or a single row for a folio with
        /// none. A folio with three guests therefore counts 3, and a folio without guests counts 1.
        /// Unlike GetCount, folios tied to a booking detail are included here.
        /// </summary>
        private int GetPax(object country_id)
        {
            string strSql = "SELECT COUNT(*) as COUNT FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE HT_FOLIO.COUNTRY_ID = " + GARRERIAMain.BuildParameterName("COUNTRY_ID") +
                 " AND HT_FOLIO.ARRIVE_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") +
                " AND HT_FOLIO.ARRIVE_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") +
                " AND HT_FOLIO.STATUS <> '" + FolioStatus.Huy.ToString() + "'" +
                 " AND HT_FOLIO.STATUS <> '" + FolioStatus.NoShow.ToString() + "'";
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "COUNTRY_ID", DbType.String, country_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            object paxCount = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if ((paxCount != null) && (paxCount != DBNull.Value))
                return Convert.ToInt32(paxCount);
            return 0;
        }
        #endregion
    }
}
