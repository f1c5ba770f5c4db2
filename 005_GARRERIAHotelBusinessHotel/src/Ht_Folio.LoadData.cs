/*
 * Fills the folio object's DataSet in one of several ways, chosen by mUseIn. Normal mode hands off
 * to the base loader. Booking mode loads the booked folios arriving on mArrive_Date, together with
 * their service details, guest links, guests, a booking lookup and a per-room ASIGNED flag. Plan
 * mode builds PLAN_BY_ROOM, a room-by-day grid whose decimal cells encode occupancy from
 * mArrive_Date to the latest departure. Asign mode reloads the booked folios of one room class
 * that are in house on mIn_House_Date. Before any table is searched with Rows.Find, a primary key
 * is set on it, so each key line must stay ahead of the loop that uses it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Hotel;
using FolioUseIn = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioUseIn;
using FolioStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        /// <summary>
        /// Picks a loading path from mUseIn. The first branch whose test matches runs and the rest
        /// are skipped. A value that matches no branch leaves the DataSet as it was.
        /// </summary>
        public override void LoadData()
        {
            // Normal mode uses only the base class loader; none of the extra lookup tables built
            // below are created here.
            if (mUseIn == FolioUseIn.Normal)
            {
                base.LoadData();
            }
            else if (mUseIn == FolioUseIn.Booking)
            {
                // Empties the object before the queries below refill its tables for this arrival
                // date.
                this.Clear();
                // Selects the booked folios of the current organization that arrive on
                // mArrive_Date. The date goes in as a typed parameter, while the status value is
                // written into the SQL text.
                string sqlCommand = "SELECT * FROM " + TableNameOrig + " WHERE " + GetOrganizationFilter() + " AND ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " AND STATUS = '" + FolioStatus.BOOKING + "'";

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // Every command in this method is built fresh, so each one needs its own
                // ARRIVE_DATE parameter even when the name repeats.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                base.LoadDataByCommand(dbCommand);
                // Setting the id column as primary key lets Rows.Find search this table and makes
                // the table reject duplicate folio ids.
                DataSet.Tables[TableNameOrig].PrimaryKey = new DataColumn[] { DataSet.Tables[TableNameOrig].Columns[IdField] };

                // Adds each loaded folio key to mListFolio. The Contains test skips keys the list
                // already holds, so every key appears once.
                foreach (DataRow r in this.DataSet.Tables[TableNameOrig].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (!this.mListFolio.Contains(r["PR_KEY"]))
                        {
                            this.mListFolio.Add(r["PR_KEY"]);
                        }
                    }
                }


                //Lay nhung ban ghi chi tiet

                sqlCommand = "SELECT DM_PR_DETAIL.PR_DETAIL_ID, DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.IS_NONE_VAT FROM HT_FOLIO INNER JOIN DM_PR_DETAIL ON HT_FOLIO.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " AND HT_FOLIO.STATUS = '" + FolioStatus.BOOKING + "' GROUP BY DM_PR_DETAIL.PR_DETAIL_ID, DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.IS_NONE_VAT";
                // Loads the service detail entries used by these folios into DM_PR_DETAIL, one row
                // per detail because of the GROUP BY. The organization filter is rewritten to
                // HT_FOLIO.ORGANIZATION_ID so it points at the folio table in the join.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_PR_DETAIL");
                DataSet.Tables["DM_PR_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PR_DETAIL"].Columns["PR_DETAIL_ID"] };


                // Loads one row per guest link of each booked folio arriving that day. Each row
                // carries the folio's booking-detail key and a PR_KEY_BOOKING column filled with a
                // fixed GUID literal; that literal stays on rows whose booking is not found in the
                // loop below.
                sqlCommand = "SELECT HT_FOLIO_GUEST.PR_KEY,HT_FOLIO_GUEST.FR_KEY,HT_FOLIO_GUEST.GUEST_ID,HT_FOLIO.PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING FROM HT_FOLIO INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " AND HT_FOLIO.STATUS = '" + FolioStatus.BOOKING + "'";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HT_FOLIO_GUEST");
                // Keyed by the guest-link PR_KEY, so each link appears only once in the table.
                DataSet.Tables["HT_FOLIO_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_GUEST"].Columns["PR_KEY"] };


                //Fit
                sqlCommand = "SELECT HT_BOOKING_DETAIL.PR_KEY, HT_BOOKING_DETAIL.FR_KEY FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE");
                // Builds a map from each booking-detail key to its parent booking key, for
                // bookings arriving on mArrive_Date, in FILTER_HT_BOOKING_DETAIL.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING_DETAIL");
                // Keying the map by detail PR_KEY lets the loop below look up a guest row's
                // PR_KEY_BOOKING_DETAIL with Rows.Find.
                DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Columns["PR_KEY"] };

                // Tim PR_KEY_BOOKING co ban ghi FR_KEY trong FILTER_HT_BOOKING_DETAIL, neu ko bang voi ban ghi, thi PR_KEY_BOOKING = guid.empty
                foreach (DataRow r in DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Example: a guest row whose folio points at booking detail D finds row D
                        // here and copies D's FR_KEY, the booking key, into PR_KEY_BOOKING. When
                        // there is no match, the literal from the query is kept.
                        DataRow drFndROw = DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Rows.Find(r["PR_KEY_BOOKING_DETAIL"]);
                        if (drFndROw != null)
                        {
                            r["PR_KEY_BOOKING"] = drFndROw["FR_KEY"];
                            r.EndEdit();
                        }
                    }
                }
                // Commits the PR_KEY_BOOKING edits. The rows go back to Unchanged, so the
                // filled-in column does not count as a pending edit.
                DataSet.Tables["HT_FOLIO_GUEST"].AcceptChanges();


                // Loads the distinct bookings arriving that day into FILTER_HT_BOOKING. Each
                // booking gets a display name built as first name, a comma, then last name.
                sqlCommand = "SELECT DISTINCT HT_BOOKING_DETAIL.FR_KEY AS BOOKING_ID, HT_BOOKING.FIRST_NAME + ',' + HT_BOOKING.LAST_NAME AS BOOKING_NAME FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING");
                // BOOKING_ID is the primary key, so the extra row added next must not repeat a key
                // already loaded.
                DataSet.Tables["FILTER_HT_BOOKING"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING"].Columns["BOOKING_ID"] };
                // Adds one more entry, keyed by Guid.Empty, holding the localized
                // BOOKING_INDIVIDUAL_NAME text. AcceptChanges on the next line keeps this row from
                // counting as a new row to insert.
                DataSet.Tables["FILTER_HT_BOOKING"].Rows.Add(Guid.Empty, GARRERIAMain.MsgManager.Localize("BOOKING_INDIVIDUAL_NAME"));
                DataSet.Tables["FILTER_HT_BOOKING"].AcceptChanges();


                //Danh sach khach
                sqlCommand = "SELECT DM_GUEST.GUEST_ID, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, DM_GUEST.IS_PRIMARY FROM DM_GUEST INNER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID INNER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " AND HT_FOLIO.STATUS = '" + FolioStatus.BOOKING + "' GROUP BY DM_GUEST.GUEST_ID, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, DM_GUEST.IS_PRIMARY";
                // Loads the distinct guests linked to the booked folios arriving that day, with
                // their names and primary flag, keyed by GUEST_ID.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_GUEST");
                DataSet.Tables["DM_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_GUEST"].Columns["GUEST_ID"] };



                // Sets ASIGNED on each room row of the DM_ROOM table: 1 when CheckVacant reports
                // the room not vacant on mArrive_Date, 0 otherwise. No query in this branch fills
                // DM_ROOM, so that table must already be in the DataSet when LoadData runs.
                foreach (DataRow r in this.DataSet.Tables["DM_ROOM"].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // CheckVacant is called once per room and is given the arrival date only,
                        // so the flag reflects that single day.
                        if (CheckVacant(GARRERIAMain, mArrive_Date, (string)r["ROOM_ID"]) == false)
                        {
                            r["ASIGNED"] = 1;
                        }
                        else
                        {
                            r["ASIGNED"] = 0;
                        }
                    }
                }


            }
            else if (mUseIn == FolioUseIn.Normal)
            {

                this.Clear();

                string sqlCommand = "SELECT * FROM " + TableNameOrig + " WHERE " + GetOrganizationFilter() + " AND STATUS = '" + FolioStatus.CHECKIN + "'";

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                base.LoadDataByCommand(dbCommand);
                DataSet.Tables[TableNameOrig].PrimaryKey = new DataColumn[] { DataSet.Tables[TableNameOrig].Columns[IdField] };

                foreach (DataRow r in this.DataSet.Tables[TableNameOrig].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (!this.mListFolio.Contains(r["PR_KEY"]))
                        {
                            this.mListFolio.Add(r["PR_KEY"]);
                        }
                    }
                }



                //Lay nhung ban ghi chi tiet

                sqlCommand = "SELECT DM_PR_DETAIL.PR_DETAIL_ID, DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.IS_NONE_VAT FROM HT_FOLIO INNER JOIN DM_PR_DETAIL ON HT_FOLIO.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + FolioStatus.CHECKIN + "' GROUP BY DM_PR_DETAIL.PR_DETAIL_ID, DM_PR_DETAIL.PR_DETAIL_NAME,DM_PR_DETAIL.IS_NONE_VAT";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_PR_DETAIL");
                DataSet.Tables["DM_PR_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_PR_DETAIL"].Columns["PR_DETAIL_ID"] };

                sqlCommand = "SELECT HT_FOLIO_GUEST.PR_KEY,HT_FOLIO_GUEST.FR_KEY,HT_FOLIO_GUEST.GUEST_ID,HT_FOLIO.PR_KEY_BOOKING_DETAIL,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING FROM HT_FOLIO INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + FolioStatus.CHECKIN + "'";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HT_FOLIO_GUEST");
                DataSet.Tables["HT_FOLIO_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_GUEST"].Columns["PR_KEY"] };


                //Fit
                sqlCommand = "SELECT HT_BOOKING_DETAIL.PR_KEY, HT_BOOKING_DETAIL.FR_KEY FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING_DETAIL.PR_KEY IN (SELECT PR_KEY_BOOKING_DETAIL FROM " + TableNameOrig + " WHERE " + GetOrganizationFilter() + " AND STATUS = '" + FolioStatus.CHECKIN + "')";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING_DETAIL");
                DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Columns["PR_KEY"] };

                // Tim PR_KEY_BOOKING co ban ghi FR_KEY trong FILTER_HT_BOOKING_DETAIL, neu ko bang voi ban ghi, thi PR_KEY_BOOKING = guid.empty
                foreach (DataRow r in DataSet.Tables["HT_FOLIO_GUEST"].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        DataRow drFndROw = DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Rows.Find(r["PR_KEY_BOOKING_DETAIL"]);
                        if (drFndROw != null)
                        {
                            r["PR_KEY_BOOKING"] = drFndROw["FR_KEY"];
                            r.EndEdit();
                        }
                    }
                }
                DataSet.Tables["HT_FOLIO_GUEST"].AcceptChanges();


                sqlCommand = "SELECT DISTINCT HT_BOOKING_DETAIL.FR_KEY AS BOOKING_ID, HT_BOOKING.FIRST_NAME + ',' + HT_BOOKING.LAST_NAME AS BOOKING_NAME FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING_DETAIL.PR_KEY IN (SELECT PR_KEY_BOOKING_DETAIL FROM " + TableNameOrig + " WHERE " + GetOrganizationFilter() + " AND STATUS = '" + FolioStatus.CHECKIN + "')";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING");
                DataSet.Tables["FILTER_HT_BOOKING"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING"].Columns["BOOKING_ID"] };
                DataSet.Tables["FILTER_HT_BOOKING"].Rows.Add(Guid.Empty, GARRERIAMain.MsgManager.Localize("BOOKING_INDIVIDUAL_NAME"));
                DataSet.Tables["FILTER_HT_BOOKING"].AcceptChanges();


                //Danh sach khach
                sqlCommand = "SELECT DM_GUEST.GUEST_ID, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, DM_GUEST.IS_PRIMARY FROM DM_GUEST INNER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID INNER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.STATUS = '" + FolioStatus.CHECKIN + "' GROUP BY DM_GUEST.GUEST_ID, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME, DM_GUEST.IS_PRIMARY";
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_GUEST");
                DataSet.Tables["DM_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_GUEST"].Columns["GUEST_ID"] };
            }
            else if (mUseIn == FolioUseIn.Plan)
            {
                // Empties the object before the plan tables are rebuilt.
                this.Clear();

                // Selects the booked folios arriving on mArrive_Date, joined to their guests. The
                // WHERE test DM_GUEST.IS_PRIMARY = 1 drops rows for non-primary guests and for
                // folios that have no guest at all. Each remaining folio row therefore carries its
                // primary guest's first and last name, plus a PR_KEY_BOOKING column preset to a
                // fixed GUID literal.
                string sqlCommand = "SELECT HT_FOLIO.*,'00000000-0000-0000-0000-000000000000' AS PR_KEY_BOOKING, DM_GUEST.GUEST_FIRST_NAME, DM_GUEST.GUEST_LAST_NAME FROM DM_GUEST RIGHT OUTER JOIN " +
                "HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID RIGHT OUTER JOIN " +
                "HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY WHERE DM_GUEST.IS_PRIMARY = 1 AND " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_FOLIO.ORGANIZATION_ID") + " AND HT_FOLIO.ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE") + " AND HT_FOLIO.STATUS = '" + FolioStatus.BOOKING + "'";

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                base.LoadDataByCommand(dbCommand);
                // The key lets Rows.Find work and rejects a folio id that appears twice in the
                // result.
                DataSet.Tables[TableNameOrig].PrimaryKey = new DataColumn[] { DataSet.Tables[TableNameOrig].Columns[IdField] };

                //Fit

                sqlCommand = "SELECT HT_BOOKING_DETAIL.PR_KEY, HT_BOOKING_DETAIL.FR_KEY FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE");
                // Loads the same detail-to-booking map as in Booking mode. Here it is applied to
                // the folio rows themselves, since they carry PR_KEY_BOOKING_DETAIL directly.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING_DETAIL");
                DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Columns["PR_KEY"] };

                // Tim PR_KEY_BOOKING co ban ghi FR_KEY trong FILTER_HT_BOOKING_DETAIL, neu ko bang voi ban ghi, thi PR_KEY_BOOKING = guid.empty
                foreach (DataRow r in DataSet.Tables[TableNameOrig].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Example: a folio whose booking detail D is in the map receives D's
                        // FR_KEY as its PR_KEY_BOOKING. An unmatched folio keeps the literal.
                        DataRow drFndROw = DataSet.Tables["FILTER_HT_BOOKING_DETAIL"].Rows.Find(r["PR_KEY_BOOKING_DETAIL"]);
                        if (drFndROw != null)
                        {
                            r["PR_KEY_BOOKING"] = drFndROw["FR_KEY"];
                            r.EndEdit();
                        }
                    }
                }
                // Commits the filled PR_KEY_BOOKING values, so the folio rows stay Unchanged after
                // this load.
                DataSet.Tables[TableNameOrig].AcceptChanges();


                sqlCommand = "SELECT DISTINCT HT_BOOKING_DETAIL.FR_KEY AS BOOKING_ID, HT_BOOKING.FIRST_NAME + ',' + HT_BOOKING.LAST_NAME AS BOOKING_NAME FROM HT_BOOKING LEFT OUTER JOIN HT_BOOKING_DETAIL ON HT_BOOKING.PR_KEY = HT_BOOKING_DETAIL.FR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.ARRIVE_DATE = " + GARRERIAMain.BuildParameterName("ARRIVE_DATE");
                // Loads the booking lookup for bookings arriving that day, built the same way as
                // in Booking mode, including the extra Guid.Empty entry below.
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "FILTER_HT_BOOKING");
                DataSet.Tables["FILTER_HT_BOOKING"].PrimaryKey = new DataColumn[] { DataSet.Tables["FILTER_HT_BOOKING"].Columns["BOOKING_ID"] };
                DataSet.Tables["FILTER_HT_BOOKING"].Rows.Add(Guid.Empty, GARRERIAMain.MsgManager.Localize("BOOKING_INDIVIDUAL_NAME"));
                DataSet.Tables["FILTER_HT_BOOKING"].AcceptChanges();

                // The latest departure among folios of any status arriving on mArrive_Date sets
                // the last day column of the grid.
                sqlCommand = "select max(DEPART_DATE) from " + TableNameOrig + " where " + GetOrganizationFilter() + " AND ARRIVE_DATE =" + GARRERIAMain.BuildParameterName("ARRIVE_DATE");

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mArrive_Date);
                object objValue = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                // MAX over no rows returns DBNull, which is why both null and DBNull.Value fall to
                // the else branch.
                if (objValue != null && objValue != DBNull.Value)
                {
                    // Example: arrival on day 10 and a latest departure on day 12 of the same
                    // month give grid columns for days 10, 11 and 12.
                    mMax_Depart_Date = (DateTime)objValue;
                }
                else
                {
                    // When no folio arrives that day, the end is set one day before the start. The
                    // column loop below then runs zero times and the grid has no day columns.
                    mMax_Depart_Date = mArrive_Date.AddDays(-1);
                }

                //Phong (Danh sach phong se bao gom nhung phong nao da dat hoac nhung phong ranh)
                sqlCommand = "SELECT DM_ROOM.ROOM_ID, DM_ROOM.ROOM_NAME + ' (' + DM_ROOM_CLASS.ROOM_CLASS_NAME + ')' AS ROOM_NAME, DM_FLOOR.FLOOR_NAME,DM_ROOM_CLASS.ROOM_CLASS_ID FROM DM_FLOOR RIGHT OUTER JOIN DM_ROOM ON DM_FLOOR.FLOOR_ID = DM_ROOM.FLOOR_ID LEFT OUTER JOIN DM_ROOM_CLASS ON DM_ROOM.ROOM_CLASS_ID = DM_ROOM_CLASS.ROOM_CLASS_ID WHERE " + GARRERIAMain.IdManager.GetStringValue("DM_ROOM", GARRERIAMain.UserInfo.OrganizationID).Replace("ROOM_ID", "DM_ROOM.ROOM_ID");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "PLAN_BY_ROOM");
                // Keyed by ROOM_ID, so the reader loop further down can find each folio's room
                // row.
                DataSet.Tables["PLAN_BY_ROOM"].PrimaryKey = new DataColumn[] { DataSet.Tables["PLAN_BY_ROOM"].Columns["ROOM_ID"] };

                #region Phong
                // Rooms to drop are gathered first and deleted in a second loop, which leaves the
                // enumeration of Rows undisturbed. A room is dropped when CheckRoomExistsBooking
                // is false and CheckVacant is also false. This matches the note above that the
                // list keeps rooms that are booked or free.
                List<DataRow> drFndRowCol = new List<DataRow>();
                foreach (DataRow r in DataSet.Tables["PLAN_BY_ROOM"].Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (!CheckRoomExistsBooking((string)r["ROOM_ID"]))
                        {
                            if (!CheckVacant(GARRERIAMain, mArrive_Date, (string)r["ROOM_ID"]))
                            {
                                drFndRowCol.Add(r);
                            }
                        }
                    }
                }

                foreach (DataRow r in drFndRowCol)
                {
                    r.Delete();
                }
                // AcceptChanges removes the rows marked Deleted from the table for good, so the
                // column fill and Rows.Find below see only the kept rooms.
                DataSet.Tables["PLAN_BY_ROOM"].AcceptChanges();

                //VD co .. 3 thang thi chen cot

                for (DateTime dteCol = mArrive_Date; DateTime.Compare(dteCol, mMax_Depart_Date) <= 0; dteCol = dteCol.AddDays(1))
                {
                    // Adds one decimal column per day, from mArrive_Date through mMax_Depart_Date
                    // inclusive, named day_month_year through Functions.Number2String. The reader
                    // loop below rebuilds the names with the same formula, so the two formulas
                    // must stay identical or no cell will ever match.
                    string strColumnName = Functions.Number2String(dteCol.Day) + "_" + Functions.Number2String(dteCol.Month) + "_" + dteCol.Year.ToString();
                    DataColumn dtcCol = new DataColumn(strColumnName, Type.GetType("System.Decimal"));
                    DataSet.Tables["PLAN_BY_ROOM"].Columns.Add(dtcCol);

                    //Them software pha, neu khong co booking thi user ko hien thi ve gia tri
                    foreach (DataRow r in DataSet.Tables["PLAN_BY_ROOM"].Rows)
                    {
                        // Every cell starts at 0. This way the decimal casts below never meet
                        // DBNull, and a room-day with no folio shows 0.
                        r[dtcCol] = 0;
                        r.EndEdit();
                    }
                }


                // Selects the folios that have a room, are checked in or booked, and overlap the
                // grid span. The test NOT (arrival after the span end OR departure before the span
                // start) keeps any stay that touches at least one grid day. For example, with a
                // span of days 10 to 12, a stay from day 8 to day 10 is kept.
                sqlCommand = "SELECT ROOM_ID, ARRIVE_DATE, DEPART_DATE, STATUS FROM HT_FOLIO WHERE "
                + GetOrganizationFilter() + " AND (ROOM_ID <>'') AND ( NOT (ARRIVE_DATE > " + GARRERIAMain.BuildParameterName("ARRIVE_DATE")
                + " OR DEPART_DATE < " + GARRERIAMain.BuildParameterName("DEPART_DATE") + " ))"
                + " AND (STATUS = '" + FolioStatus.CHECKIN + "' OR STATUS = '" + FolioStatus.BOOKING + "')";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // The parameter named ARRIVE_DATE takes mMax_Depart_Date and DEPART_DATE takes
                // mArrive_Date, because the overlap test compares arrival with the span end and
                // departure with the span start.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mMax_Depart_Date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DEPART_DATE", DbType.Date, mArrive_Date);
                //Them ban ghi nao dat
                using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // Column 0 of the reader is ROOM_ID. A folio whose room was dropped above,
                        // or was not in the room query, finds no row and is ignored.
                        DataRow drFnd = DataSet.Tables["PLAN_BY_ROOM"].Rows.Find(reader[0]);
                        if (drFnd != null)
                        {
                            // Walks every day of the stay from arrival to departure inclusive,
                            // taking the dates from reader columns 1 and 2.
                            for (DateTime dte = reader.GetDateTime(1); DateTime.Compare(dte, reader.GetDateTime(2)) <= 0; dte = dte.AddDays(1))
                            {
                                string sCol = Functions.Number2String(dte.Day) + "_" + Functions.Number2String(dte.Month) + "_" + dte.Year.ToString();
                                // Days of the stay that fall before mArrive_Date or after
                                // mMax_Depart_Date have no column and are skipped.
                                if (DataSet.Tables["PLAN_BY_ROOM"].Columns.IndexOf(sCol) >= 0)
                                {
                                    // Cell code: the first folio to touch a 0 cell raises it to
                                    // 10. Any nonzero decimal divided by 10 is nonzero, so this
                                    // step happens once per cell. The folio then adds 1 for
                                    // CHECKIN or 2 for BOOKING. Example: a booked room, not out of
                                    // order, goes 0 to 10 to 12. A checked-in folio on the same
                                    // day then makes it 13.
                                    if (((decimal)drFnd[sCol]) / 10 == 0)
                                        drFnd[sCol] = 10 + (decimal)drFnd[sCol];
                                    if (reader.GetString(3) == FolioStatus.CHECKIN.ToString())
                                        drFnd[sCol] = (decimal)drFnd[sCol] + 1;
                                    else if (reader.GetString(3) == FolioStatus.BOOKING.ToString())
                                        drFnd[sCol] = (decimal)drFnd[sCol] + 2;

                                    // When Ht_Room_Out_Of_Order reports this room out of order on
                                    // this day, 4 more is added. For example, a booked,
                                    // out-of-order day reads 16.
                                    if (Ht_Room_Out_Of_Order.GetOutOfOrder(GARRERIAMain, reader[0], dte))
                                    {
                                        drFnd[sCol] = (decimal)drFnd[sCol] + 4;
                                    }
                                }
                            }
                            // Ends the edit on the room row once all of this folio's days have
                            // been written.
                            drFnd.EndEdit();
                        }
                    }
                }
                #endregion
            }
            else if (mUseIn == FolioUseIn.Booking)
            {
                this.Clear();
                DbCommand dbCommand;
                //Lay nhung folio theo booking
                if (mPr_Key_Booking != null)
                {
                    string sqlCommand = "SELECT HT_FOLIO.* FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
                    base.LoadDataByCommand(dbCommand);
                    DataSet.Tables[TableNameOrig].PrimaryKey = new DataColumn[] { DataSet.Tables[TableNameOrig].Columns[IdField] };

                    sqlCommand = "SELECT HT_FOLIO_GUEST.* FROM HT_FOLIO INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HT_FOLIO_GUEST");
                    DataSet.Tables["HT_FOLIO_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_GUEST"].Columns["PR_KEY"] };

                    sqlCommand = "SELECT DM_GUEST.* FROM DM_GUEST INNER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID INNER JOIN HT_FOLIO ON HT_FOLIO_GUEST.FR_KEY = HT_FOLIO.PR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "DM_GUEST");
                    DataSet.Tables["DM_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_GUEST"].Columns["GUEST_ID"] };

                    sqlCommand = "SELECT HT_FOLIO_BILLING.* FROM HT_FOLIO INNER JOIN HT_FOLIO_BILLING ON HT_FOLIO.PR_KEY = HT_FOLIO_BILLING.FR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HT_FOLIO_BILLING");
                    DataSet.Tables["HT_FOLIO_BILLING"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_BILLING"].Columns["PR_KEY"] };


                    sqlCommand = "SELECT HT_FOLIO_PAYMENT.* FROM HT_FOLIO INNER JOIN HT_FOLIO_PAYMENT ON HT_FOLIO.PR_KEY = HT_FOLIO_PAYMENT.FR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE " + GetOrganizationFilter().Replace("ORGANIZATION_ID", "HT_BOOKING.ORGANIZATION_ID") + " AND HT_BOOKING.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_BOOKING");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_BOOKING", DbType.Guid, mPr_Key_Booking);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "HT_FOLIO_PAYMENT");
                    DataSet.Tables["HT_FOLIO_PAYMENT"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_PAYMENT"].Columns["PR_KEY"] };
                }
                else
                {
                    //PostData, tao moi
                    string sqlCommand = "SELECT * FROM HT_FOLIO WHERE 1=0";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), DataSet, "HT_FOLIO");
                    DataSet.Tables[TableNameOrig].PrimaryKey = new DataColumn[] { DataSet.Tables[TableNameOrig].Columns[IdField] };

                    sqlCommand = "SELECT * FROM HT_FOLIO_GUEST WHERE 1=0";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), DataSet, "HT_FOLIO_GUEST");
                    DataSet.Tables["HT_FOLIO_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["HT_FOLIO_GUEST"].Columns["PR_KEY"] };

                    sqlCommand = "SELECT * FROM DM_GUEST WHERE 1=0";
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand), DataSet, "DM_GUEST");
                    DataSet.Tables["DM_GUEST"].PrimaryKey = new DataColumn[] { DataSet.Tables["DM_GUEST"].Columns["GUEST_ID"] };
                }
            }
            else if (mUseIn == FolioUseIn.Asign)
            {
                //mRoom_Class_Id
                string sqlCommand = "select * from " + TableNameOrig + " where " + GetOrganizationFilter()
                + " AND ROOM_CLASS_ID = " + GARRERIAMain.BuildParameterName("ROOM_CLASS_ID") + " and ARRIVE_DATE <= " + GARRERIAMain.BuildParameterName("ARRIVE_DATE")
                + " and DEPART_DATE >= " + GARRERIAMain.BuildParameterName("DEPART_DATE")
                + " and STATUS = '" + FolioStatus.BOOKING + "'";


                // Selects the folios of room class mRoom_Class_Id that are still booked and that
                // arrive on or before mIn_House_Date and depart on or after it, that is, those in
                // house that day. The results are ordered by the id field when one is set.
                if (base.IdField.Length != 0)
                    sqlCommand = sqlCommand + " order by " + base.IdField;


                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                // mIn_House_Date fills both date parameters. A stay from day 5 to day 7 therefore
                // qualifies for in-house day 5, 6 or 7.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ROOM_CLASS_ID", DbType.String, mRoom_Class_Id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "ARRIVE_DATE", DbType.Date, mIn_House_Date);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "DEPART_DATE", DbType.Date, mIn_House_Date);

                // This branch does not call Clear. It empties only the existing main table, so the
                // reload replaces that table's rows instead of adding to them.
                if (base.DataTable != null)
                {
                    this.DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // LoadOtherDm runs after the folio rows are in place; no other branch of this
                // method calls it.
                LoadOtherDm();
            }
        }
    }
}
