/*
 * Counts, for each room in the filtered room list, the days of the report period on which it is
 * held by a folio and the days it is out of order, and then derives DAYS_TOTAL and
 * PERCENT_OCCUPIED. Each count runs one query per day, so a 30-day period runs 60 queries. Results
 * are matched back to rooms through a ROOM_ID primary key set on the loaded table.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.ReportBase;

namespace GARRERIA.HotelReport.BookingReport {
    public class Rpt_RoomUsage : GARRERIA.ReportBase.GARRERIAReport {
        public Rpt_RoomUsage(String report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain) {
        }

        public override void CalculateReport() {
            // The clause built by GetOrganizationFilter is replaced in FilterString with " 1=1".
            // Rooms are therefore not restricted by that clause, while the other filter terms
            // still apply.
            String sql = "SELECT ROOM_ID,ROOM_NAME,0 as DAYS_OCCUPIED, 0 as DAYS_OUT_OF_ORDER, 0 as DAYS_TOTAL,0.0 as PERCENT_OCCUPIED FROM DM_ROOM WHERE " + FilterString.Replace(Dm_Organization.GetOrganizationFilter(GARRERIAMain, GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1")), " 1=1");
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmTemp, DataSet, Template_Table_Tmp);
           
            // Rows.Find below depends on this key, and ROOM_ID must be unique in the result or
            // setting the key throws.
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[] { DataSet.Tables[Template_Table_Tmp].Columns["ROOM_ID"] };
            
            // Walks every calendar day from DayStart to DayEnd inclusive.
            for (DateTime date = ReportPeriod.DayStart; DateTime.Compare(date, ReportPeriod.DayEnd) <= 0; date = date.AddDays(1)) {
                // A folio counts on a given day when MOVE_DATE <= day < DEPART_DATE, so its
                // departure day is not counted, and folios in CHECKOUT or CHECKIN status are
                // excluded. Each returned row adds one, so two such folios on one room on the same
                // day add 2.
                sql = "SELECT ROOM_ID FROM HT_FOLIO WHERE STATUS <> '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "' AND STATUS <> '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "' AND MOVE_DATE <= "+ GARRERIAMain.BuildParameterName("MOVE_DATE") +" AND DEPART_DATE > "+ GARRERIAMain.BuildParameterName("DEPART_DATE");
                cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmTemp, "MOVE_DATE", DbType.Date, date);
                GARRERIAMain.DbMain.AddInParameter(cmTemp, "DEPART_DATE", DbType.Date, date);

                using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmTemp)) {
                    while (dr.Read()) {
                        // Rooms outside the filtered list give null and are ignored.
                        DataRow foundRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(dr[0]);
                        if (foundRow != null) {
                            foundRow["DAYS_OCCUPIED"] = Convert.ToInt32(foundRow["DAYS_OCCUPIED"]) + 1;
                            foundRow.EndEdit();
                        }
                    }
                }
            }

            // Ok, Get out of order
            for (DateTime date = ReportPeriod.DayStart; DateTime.Compare(date, ReportPeriod.DayEnd) <= 0; date = date.AddDays(1)) {
                // Active out-of-order periods use the same half-open test, DAY_START <= day <
                // DAY_END.
                sql = "SELECT ROOM_ID FROM HT_ROOM_OUT_OF_ORDER WHERE ACTIVE =1 AND DAY_START <= "+ GARRERIAMain.BuildParameterName("DAY_START") +" AND DAY_END > "+ GARRERIAMain.BuildParameterName("DAY_END");
                cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmTemp, "DAY_START", DbType.Date, date);
                GARRERIAMain.DbMain.AddInParameter(cmTemp, "DAY_END", DbType.Date, date);

                using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmTemp)) {
                    while (dr.Read()) {
                        DataRow foundRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(dr[0]);
                        if (foundRow != null) {
                            foundRow["DAYS_OUT_OF_ORDER"] = Convert.ToInt32(foundRow["DAYS_OUT_OF_ORDER"]) + 1;
                            foundRow.EndEdit();
                        }
                    }
                }
            }

            // OK, update PERCENT_OCCUPIED
            TimeSpan time = ReportPeriod.DayEnd - ReportPeriod.DayStart;
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows) {
                if (dr.RowState != DataRowState.Deleted) {
                    dr["DAYS_TOTAL"] = time.Days + 1;
                    // Out-of-order days count toward the ratio, and the result is a fraction
                    // rather than a percentage. For example, a 10-day period (DayEnd - DayStart =
                    // 9 days, plus 1) with 6 occupied days and 1 out-of-order day gives 0.7.
                    dr["PERCENT_OCCUPIED"] = (Convert.ToDecimal(dr["DAYS_OCCUPIED"]) + Convert.ToDecimal(dr["DAYS_OUT_OF_ORDER"])) / (time.Days + 1);
                    dr.EndEdit();
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
