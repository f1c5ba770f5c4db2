/*
 * Builds a room-by-service pivot with one row per room and, for each service in DM_SERVICE, a
 * QUANTITY_ and an AMOUNT_ column holding that room's billed quantity and total in the report
 * period. CalculateReport loads the rooms, loads every service into a DM_SERVICE table in the same
 * DataSet and adds the decimal columns. It then calls GetQAService once per room and service, so R
 * rooms and S services cost R×S queries. The booking and folio filters are applied twice: once to
 * decide which rooms appear, and again in GetQAService to decide whose billing counts.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ReportBase;

namespace GARRERIA.HotelReport.BookingReport {
    public class Rpt_ServiceByRoom : GARRERIA.ReportBase.GARRERIAReport {
        public Rpt_ServiceByRoom(String report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain) {
            // These names are the FilterStringTables keys read by both CalculateReport and
            // GetQAService.
            ExcludedFilterStringTables = "DM_HT_BOOKING,DM_HT_FOLIO";
            TableShowSubTitlesByName = "DM_HT_BOOKING,DM_HT_FOLIO";
        }

        public override void CalculateReport() {
            // The clause from GetOrganizationFilter is replaced with " 1=1", so only the other
            // FilterString terms restrict the rooms.
            String sql = "SELECT ROOM_ID,ROOM_NAME FROM DM_ROOM WHERE " + FilterString.Replace(Dm_Organization.GetOrganizationFilter(GARRERIAMain, GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1")), " 1=1");
            // A room is kept only if some folio on it matches the booking filter (through
            // PR_KEY_BOOKING_DETAIL), the folio filter, or both. The folio filter runs in a
            // subquery on HT_FOLIO alone, so its column names need no qualifying here.
            if (FilterStringTables.Contains("DM_HT_BOOKING") && FilterStringTables["DM_HT_BOOKING"].ToString() != string.Empty) {
                if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty) {
                    sql += " AND ROOM_ID IN (SELECT ROOM_ID FROM HT_FOLIO WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + ") AND (" + FilterStringTables["DM_HT_FOLIO"].ToString() + "))";
                }
                else {
                    sql += " AND ROOM_ID IN (SELECT ROOM_ID FROM HT_FOLIO WHERE PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE " + FilterStringTables["DM_HT_BOOKING"].ToString() + "))";
                }
            }
            else if (FilterStringTables.Contains("DM_HT_FOLIO") && FilterStringTables["DM_HT_FOLIO"].ToString() != string.Empty) {
                sql += " AND ROOM_ID IN (SELECT ROOM_ID FROM HT_FOLIO WHERE " + FilterStringTables["DM_HT_FOLIO"].ToString() + ")";
            }
            DbCommand cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmTemp, DataSet, Template_Table_Tmp);

            // Ok, Tính tổng tiền theo từng loại dịch vụ
            sql = "SELECT SERVICE_ID FROM DM_SERVICE";
            cmTemp = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Every service is loaded without a filter, so each one gets a column pair even if
            // nothing was billed for it.
            GARRERIAMain.DbMain.LoadDataSet(cmTemp, DataSet, "DM_SERVICE");

            foreach (DataRow dr in DataSet.Tables["DM_SERVICE"].Rows) {
                if (dr.RowState != DataRowState.Deleted) {
                    // The IndexOf check avoids adding a name the collection already holds, since
                    // DataColumnCollection.Add rejects duplicates. For services A and B the table
                    // gains QUANTITY_A, AMOUNT_A, QUANTITY_B and AMOUNT_B. SERVICE_ID must be a
                    // string for the casts here and below.
                    if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("QUANTITY_" + (string)dr["SERVICE_ID"]) < 0) {
                        DataSet.Tables[Template_Table_Tmp].Columns.Add("QUANTITY_" + (string)dr["SERVICE_ID"], Type.GetType("System.Decimal"));
                    }
                    if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf("AMOUNT_" + (string)dr["SERVICE_ID"]) < 0) {
                        DataSet.Tables[Template_Table_Tmp].Columns.Add("AMOUNT_" + (string)dr["SERVICE_ID"], Type.GetType("System.Decimal"));
                    }
                }
            }

            foreach (DataRow dr1 in DataSet.Tables[Template_Table_Tmp].Rows) {
                if (dr1.RowState != DataRowState.Deleted) {
                    foreach (DataRow dr2 in DataSet.Tables["DM_SERVICE"].Rows) {
                        if (dr2.RowState != DataRowState.Deleted) {
                            // Element 0 goes to the service's QUANTITY_ column and element 1 to
                            // its AMOUNT_ column.
                            decimal[] qa = GetQAService(dr1["ROOM_ID"], dr2["SERVICE_ID"]);
                            dr1["QUANTITY_" + (string)dr2["SERVICE_ID"]] = qa[0];
                            dr1["AMOUNT_" + (string)dr2["SERVICE_ID"]] = qa[1];
                        }
                    }
                    dr1.EndEdit();
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Sums QUANTITY and TOTAL_AMOUNT_ORIG over billing lines of one service, within the report
        /// period, on folios of one room. The WHERE conditions on HT_FOLIO_BILLING discard folios
        /// without matching billing, so the left join behaves as an inner join.
        /// </summary>
        private decimal[] GetQAService(object room_id, object service_id) {
            String sql = "SELECT sum(HT_FOLIO_BILLING.QUANTITY) as QUANTITY, sum(HT_FOLIO_BILLING.TOTAL_AMOUNT_ORIG) as TOTAL_AMOUNT_ORIG FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY_ORIG WHERE  HT_FOLIO_BILLING.TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND HT_FOLIO_BILLING.TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND HT_FOLIO_BILLING.SERVICE_ID = " + GARRERIAMain.BuildParameterName("SERVICE_ID") + " AND HT_FOLIO.ROOM_ID = " + GARRERIAMain.BuildParameterName("ROOM_ID"); ;
            // Repeats the room-list filters for each cell, so amounts include only folios that
            // pass them. Because the billing table is joined, PR_KEY in the folio filter is
            // qualified to HT_FOLIO.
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
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "SERVICE_ID", DbType.String, service_id);
            GARRERIAMain.DbMain.AddInParameter(cmTemp, "ROOM_ID", DbType.String, room_id);
            using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(cmTemp)) {
                while (dr.Read()) {
                    // The ungrouped aggregate returns one row, so this returns on the first read,
                    // and a SUM over no lines is DBNull, which becomes 0.
                    return new decimal[2] { (dr[0] == DBNull.Value ? 0 : dr.GetDecimal(0)), (dr[1] == DBNull.Value ? 0 : dr.GetDecimal(1)) };
                }
            }
            // Reached only when the reader yields no row, so callers always get two elements.
            return new decimal[2] { 0, 0 };            
        }
    } 
} 
