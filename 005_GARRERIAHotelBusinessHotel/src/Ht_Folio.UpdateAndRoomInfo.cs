/*
 * Saves a hotel folio together with its guest, billing, payment and data-log rows, and answers
 * room-status and occupancy-plan queries by room. The parameterless UpdateData checks permissions
 * and then runs its own transaction: a local DbTransaction when offline, or DbMain's online
 * transaction otherwise. It writes the folio table first and the dependent tables after it, then
 * commits and accepts changes. The overload taking a DataSet and a transaction performs the same
 * writes inside a transaction the caller owns. GetRoomInfo and GetCurrentRoomInfo look for a
 * checked-in folio first and then for a booking arriving that day. GetPlanByRoomClass builds one
 * row per room class with an occupied column and an available column for each day.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using GARRERIA.ShareBusiness.Hotel;

using Microsoft.Practices.EnterpriseLibrary.Data;


namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        public override void UpdateData()
        {

            // Booking and Normal folios take the transactional path below; other uses go to the
            // else branch, which delegates to ObjectBase.
            if (mUseIn == HotelEnum.FolioUseIn.Booking || mUseIn == HotelEnum.FolioUseIn.Normal || mUseIn == HotelEnum.FolioUseIn.Booking)
            {
                DbTransaction transaction = null;
                try
                {
                    // These three steps run before any connection is opened, so a rule failure
                    // here leaves the database untouched.
                    this.EndEdit();
                    //check business rule
                    this.CheckBusinessRules();

                    //logging for update
                    this.LogData(this.DataSet);

                    // With DETAILED_PERMISSION on, only the RowState of the first folio row picks
                    // the action checked: Added gives AddAction, Deleted gives DeleteAction, and
                    // Modified or Unchanged give EditAction. For example, a newly created folio is
                    // checked for AddAction. With the setting off, a single UpdateAction check
                    // covers every kind of change.
                    if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                    {
                        // When GARRERIAFunction is null or row 0 fails IsValidRow, the detailed
                        // branch performs no permission check at all.
                        if (this.GARRERIAFunction != null)
                        {
                            if (this.IsValidRow(0))
                            {
                                if (this.DataTable.Rows[0].RowState == DataRowState.Added)
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, string.Empty);
                                }
                                else if (this.DataTable.Rows[0].RowState == DataRowState.Deleted)
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, string.Empty);
                                }
                                else
                                {
                                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, string.Empty);
                                }
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, string.Empty);
                    }

                    // Start a transaction.
                    using (DbConnection connection = this.GARRERIAMain.DbMain.CreateConnection())
                    {
                        // Offline, a connection is opened here and its transaction object is
                        // passed to every update below. Online, transaction stays null and DbMain
                        // begins its own transaction, so begin, commit and rollback must all
                        // follow the same WorkingMode split.
                        if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                        {
                            connection.Open();
                            transaction = connection.BeginTransaction();
                        }
                        else
                        {
                            this.GARRERIAMain.DbMain.BeginTransactionOnline();
                        }



                        //Update Folio
                        this.GARRERIAMain.DbMain.UpdateDataSet(this.DataSet, TableName,
                            this.GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                            this.GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                            this.GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField),
                            transaction);
                        //Update Folio Guest
                        this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_GUEST"],
                            GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"], "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING"),
                            GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"],
                                    "PR_KEY", "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING"),
                                    GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"], "PR_KEY"),
                            transaction);
                        //Update Dm Guest
                        this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["DM_GUEST"], GARRERIAMain.DbMain.CreateInsertCommand("DM_GUEST", DataSet.Tables["DM_GUEST"]),
                            this.GARRERIAMain.DbMain.CreateUpdateCommand("DM_GUEST", DataSet.Tables["DM_GUEST"], "GUEST_ID"),
                            this.GARRERIAMain.DbMain.CreateDeleteCommand("DM_GUEST", DataSet.Tables["DM_GUEST"], "GUEST_ID"),
                            transaction);
                        // By this point the folio rows have been saved, with ExcludedFieldList
                        // left out of insert and update. HT_FOLIO_GUEST has been saved keyed on
                        // PR_KEY, with PR_KEY_BOOKING_DETAIL and PR_KEY_BOOKING left out, and
                        // DM_GUEST keyed on GUEST_ID. Billing and payment rows are written only
                        // for Booking use, so for a Normal folio those tables are neither saved
                        // nor accepted.
                        if (mUseIn == HotelEnum.FolioUseIn.Booking)
                        {
                            //Update Folio Billing
                            this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_BILLING"],
                                GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"]),
                                GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"], "PR_KEY"),
                                GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"], "PR_KEY"),
                                    transaction);
                            //Update Folio Payment
                            this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_PAYMENT"], GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"]),
                                this.GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"], "PR_KEY"),
                                this.GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"], "PR_KEY"),
                                transaction);
                        }
                        //Update Data Log
                        if (this.GARRERIAMain.IsMultiSite)
                        {
                            // DATA_LOG rows are persisted only on multi-site installations.
                            // Inserts leave out PR_KEY, and updates use PR_KEY both as the key and
                            // as an excluded column.
                            this.GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", DataLog, "PR_KEY"),
                                this.GARRERIAMain.DbMain.CreateUpdateCommand("DATA_LOG", DataLog, "PR_KEY", "PR_KEY"),
                                this.GARRERIAMain.DbMain.CreateDeleteCommand("DATA_LOG", DataLog, "PR_KEY"), transaction);
                        }

                        // AcceptChanges runs only after a successful commit. If any update above
                        // throws, every table keeps its RowState, so the same changes can be saved
                        // again once the error is handled.
                        if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                            transaction.Commit();
                        else this.GARRERIAMain.DbMain.CommitTransactionOnline();

                        // Accept all changes for the datatable

                        this.DataSet.Tables[TableName].AcceptChanges();
                        this.DataSet.Tables["HT_FOLIO_GUEST"].AcceptChanges();
                        this.DataSet.Tables["DM_GUEST"].AcceptChanges();
                        // Accepts changes only for the tables that were written for this use, so
                        // it mirrors the Booking test made before saving.
                        if (mUseIn == HotelEnum.FolioUseIn.Booking)
                        {
                            this.DataSet.Tables["HT_FOLIO_BILLING"].AcceptChanges();
                            this.DataSet.Tables["HT_FOLIO_PAYMENT"].AcceptChanges();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Rollback transaction.

                    try
                    {
                        // The rollback is wrapped so that a failure here cannot hide the original
                        // exception. Online, transaction is null and DbMain's transaction is
                        // rolled back.
                        if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
                            transaction.Rollback();
                        else this.GARRERIAMain.DbMain.RollbackTransaction(this.GARRERIAMain.DbMain.CurrentTransaction);
                    }
                    catch (Exception) { }

                    // The exception manager receives the original exception together with the
                    // folio table, its original name and the id field, so it can report which
                    // table failed.
                    this.GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);

                    // A bare throw rethrows the original exception with its stack trace, so
                    // callers still see the save as failed after rollback and handling.
                    throw;

                }

            }
            else
            {
                if (mUseIn == HotelEnum.FolioUseIn.Booking)
                {
                    ExcludedFieldList = "GUEST_FIRST_NAME,GUEST_LAST_NAME,PR_KEY_BOOKING";
                    base.UpdateData();
                }
                else
                {
                    if (mUseIn == HotelEnum.FolioUseIn.Normal || mUseIn == HotelEnum.FolioUseIn.Normal)
                    {
                        base.UpdateData();
                    }
                }

            }

        }

        /// <summary>
        /// Runs inside a transaction supplied by the caller. It never begins, commits or rolls back
        /// that transaction, and never calls AcceptChanges, so the caller owns all of those steps.
        /// It also skips EndEdit and CheckBusinessRules. The folio rows are taken from ds, while
        /// the guest, billing and payment tables are read from this object's own DataSet.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            if (mUseIn == HotelEnum.FolioUseIn.Booking || mUseIn == HotelEnum.FolioUseIn.Booking || mUseIn == HotelEnum.FolioUseIn.Normal)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (this.GARRERIAFunction != null)
                    {
                        // Here the guard is Rows.Count > 0 instead of IsValidRow(0); with an empty
                        // folio table no detailed permission check is made.
                        if (this.DataTable.Rows.Count > 0)
                        {
                            if (this.DataTable.Rows[0].RowState == DataRowState.Added)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.AddAction, string.Empty);
                            }
                            else if (this.DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.DeleteAction, string.Empty);
                            }
                            else
                            {
                                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.EditAction, string.Empty);
                            }
                        }
                    }
                }
                else
                {
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, DataAction.UpdateAction, string.Empty);
                }

                // Logs the DataSet passed in, not this object's DataSet, before any writes take
                // place.
                LogData(ds);

                //Update Folio
                this.GARRERIAMain.DbMain.UpdateDataSet(ds, TableName, this.GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                    this.GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                    this.GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField),
                    transaction);
                //Update Folio Guest
                this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_GUEST"],
                    GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"], "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING"),
                    GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"],
                            "PR_KEY", "PR_KEY_BOOKING_DETAIL,PR_KEY_BOOKING"),
                            GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_GUEST", DataSet.Tables["HT_FOLIO_GUEST"], "PR_KEY"), transaction);
                //Update Dm Guest
                this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["DM_GUEST"], GARRERIAMain.DbMain.CreateInsertCommand("DM_GUEST", DataSet.Tables["DM_GUEST"]),
                    this.GARRERIAMain.DbMain.CreateUpdateCommand("DM_GUEST", DataSet.Tables["DM_GUEST"], "GUEST_ID"),
                    this.GARRERIAMain.DbMain.CreateDeleteCommand("DM_GUEST", DataSet.Tables["DM_GUEST"], "GUEST_ID"),
                    transaction);
                // As in the parameterless save, billing and payment rows are written only when the
                // folio is used for a booking.
                if (mUseIn == HotelEnum.FolioUseIn.Booking)
                {
                    //Update Folio Billing
                    this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_BILLING"],
                        GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"]),
                        GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"], "PR_KEY"),
                        GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_BILLING", DataSet.Tables["HT_FOLIO_BILLING"], "PR_KEY"), transaction);
                    //Update Folio Payment
                    this.GARRERIAMain.DbMain.UpdateTable(DataSet.Tables["HT_FOLIO_PAYMENT"], GARRERIAMain.DbMain.CreateInsertCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"]),
                        GARRERIAMain.DbMain.CreateUpdateCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"], "PR_KEY"),
                        GARRERIAMain.DbMain.CreateDeleteCommand("HT_FOLIO_PAYMENT", DataSet.Tables["HT_FOLIO_PAYMENT"], "PR_KEY"), transaction);
                }
                //Update Data Log
                if (this.GARRERIAMain.IsMultiSite)
                {
                    // Uses the DataLog property; it is written only on multi-site installations
                    // and within the caller's transaction.
                    this.GARRERIAMain.DbMain.UpdateTable(DataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", DataLog, "PR_KEY"),
                        this.GARRERIAMain.DbMain.CreateUpdateCommand("DATA_LOG", DataLog, "PR_KEY", "PR_KEY"),
                        this.GARRERIAMain.DbMain.CreateDeleteCommand("DATA_LOG", DataLog, "PR_KEY"), transaction);
                }
            }
            else
            {
                if (mUseIn == HotelEnum.FolioUseIn.Normal || mUseIn == HotelEnum.FolioUseIn.Normal || mUseIn == HotelEnum.FolioUseIn.Booking)
                {
                    base.UpdateData(ds, transaction);
                }
            }


        }
        /// <summary>
        /// Scans the folio rows in order and returns true at the first ROOM_ID equal to room_id, so
        /// a match costs one pass at most. The cast to string throws for a DBNull ROOM_ID.
        /// </summary>
        private bool CheckRoomExistsBooking(string room_id)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if ((string)dr["ROOM_ID"] == room_id) return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the PR_KEY of a checked-in folio for the room, or null when there is none.
        /// ExecuteScalar reads only the first row, so if several checked-in folios share a room,
        /// which key comes back depends on the database's row order. DBNull is also mapped to null,
        /// so callers need only test for null.
        /// </summary>
        static public object GetPrKeyFromRoomId(string room_id, GARRERIAMain ftsmain)
        {
            string sql = "SELECT PR_KEY FROM HT_FOLIO WHERE ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID")
                + " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);

            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            return (val != null && val != DBNull.Value) ? val : null;

        }
        /// <summary>
        /// Resolves a room's status for a given date in fixed priority. A checked-in folio wins
        /// first, then a booking arriving on that date, then an out-of-order entry for the date,
        /// and finally the housekeeping status. Each match returns at once, so later lookups never
        /// override an earlier one.
        /// </summary>
        static public RoomInfo GetRoomInfo(string room_id, DateTime date, GARRERIAMain ftsmain)
        {
            RoomInfo roomInfo = new RoomInfo();
            String sql = "SELECT PR_KEY,DEPART_DATE,HOURLY,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE FROM HT_FOLIO WHERE ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID")
                + " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);

            ftsmain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
            {
                // The while loop returns on its first row, so only one checked-in folio is used
                // even if the query finds several.
                while (dr.Read())
                {

                    roomInfo.Guest_Name = Dm_Guest.GetGuestPrimary(ftsmain, dr.GetGuid(0));
                    roomInfo.Other_Guest_Name = Dm_Guest.GetGuestNonPrimary(ftsmain, dr.GetGuid(0));
                    // The comparison uses the full DateTime values. A DEPART_DATE equal to or
                    // earlier than date yields L_O_ARR, and a later one yields C_IN. For example,
                    // a DEPART_DATE equal to date compares as 0 and so gives L_O_ARR.
                    if (DateTime.Compare(dr.GetDateTime(1), date) <= 0)
                        roomInfo.Status = RoomStatus.L_O_ARR;
                    else roomInfo.Status = RoomStatus.C_IN;
                    roomInfo.Pr_Key_Folio = dr.GetGuid(0);
                    // Any nonzero HOURLY value marks the stay as hourly. The arrival time text
                    // joins the formatted ARRIVE_DATE, a space, and the hour and minute columns
                    // separated by a colon.
                    roomInfo.Is_Hourly = dr.GetInt16(2) == 0 ? false : true;
                    roomInfo.Arrive_Time = Functions.ConvertDateToString(dr.GetDateTime(3)) + " "
                                            + Functions.Number2String(dr.GetInt32(4)) + ":" + Functions.Number2String(dr.GetInt32(5));
                    return roomInfo;
                }

            }
            // Only bookings whose ARRIVE_DATE equals the given date, passed as a Date parameter,
            // are matched. A booking arriving on an earlier day is not found here.
            string sql1 = "SELECT PR_KEY FROM HT_FOLIO WHERE ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID")
                + " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'" + " and ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE"); ;

            DbCommand cmd1 = ftsmain.DbMain.GetSqlStringCommand(sql1);

            ftsmain.DbMain.AddInParameter(cmd1, "ROOM_ID", DbType.String, room_id);
            ftsmain.DbMain.AddInParameter(cmd1, "ARRIVE_DATE", DbType.Date, date);
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd1))
            {
                while (dr.Read())
                {
                    roomInfo.Guest_Name = Dm_Guest.GetGuestPrimary(ftsmain, dr.GetGuid(0));
                    roomInfo.Other_Guest_Name = Dm_Guest.GetGuestNonPrimary(ftsmain, dr.GetGuid(0));
                    // A matching booking sets only the guest names, the RSV status and the folio
                    // key; Is_Hourly and Arrive_Time keep their defaults.
                    roomInfo.Status = RoomStatus.RSV;
                    roomInfo.Pr_Key_Folio = dr.GetGuid(0);
                    return roomInfo;
                }
            }
            // A date-based out-of-order entry takes precedence over the housekeeping status and
            // returns with no guest data.
            if (Ht_Room_Out_Of_Order.GetOutOfOrder(ftsmain, room_id, date))
            {
                roomInfo.Status = RoomStatus.O_O_O;
                return roomInfo;
            }
            // The housekeeping status is mapped so that L_CLEAN is reported as READY and O_O_O as
            // N_READY, while any other status passes through unchanged. In this method O_O_O
            // therefore comes only from the date-based check above.
            roomInfo.Status = Ht_Room_Status.GetRoomStatus(ftsmain, room_id);
            if (roomInfo.Status == RoomStatus.L_CLEAN)
                roomInfo.Status = RoomStatus.READY;
            else
                if (roomInfo.Status == RoomStatus.O_O_O)
                    roomInfo.Status = RoomStatus.N_READY;

            return roomInfo;
        }

        /// <summary>
        /// Performs the first two lookups of GetRoomInfo for DateTime.Today, taking room_id as an
        /// object. It has no out-of-order or housekeeping fallback.
        /// </summary>
        static public RoomInfo GetCurrentRoomInfo(object room_id, GARRERIAMain ftsmain)
        {
            RoomInfo roomInfo = new RoomInfo();
            String sql = "SELECT PR_KEY,DEPART_DATE,HOURLY,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE FROM HT_FOLIO WHERE ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID")
                + " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "ROOM_ID", DbType.String, room_id);
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (dr.Read())
                {

                    roomInfo.Guest_Name = Dm_Guest.GetGuestPrimary(ftsmain, dr.GetGuid(0));
                    roomInfo.Other_Guest_Name = Dm_Guest.GetGuestNonPrimary(ftsmain, dr.GetGuid(0));
                    // DateTime.Today is midnight, so a DEPART_DATE later today with a nonzero time
                    // compares greater and yields C_IN.
                    if (DateTime.Compare(dr.GetDateTime(1), DateTime.Today) <= 0)
                        roomInfo.Status = RoomStatus.L_O_ARR;
                    else roomInfo.Status = RoomStatus.C_IN;
                    roomInfo.Pr_Key_Folio = dr.GetGuid(0);
                    roomInfo.Is_Hourly = dr.GetInt16(2) == 0 ? false : true;

                    roomInfo.Arrive_Time = Functions.ConvertDateToString(dr.GetDateTime(3)) + " "
                                            + Functions.Number2String(dr.GetInt32(4)) + ":" + Functions.Number2String(dr.GetInt32(5));
                    return roomInfo;
                }

            }
            string sql1 = "SELECT PR_KEY FROM HT_FOLIO WHERE ROOM_ID =" + ftsmain.BuildParameterName("ROOM_ID")
                + " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'" + " and ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE"); ;

            DbCommand cmd1 = ftsmain.DbMain.GetSqlStringCommand(sql1);

            ftsmain.DbMain.AddInParameter(cmd1, "ROOM_ID", DbType.String, room_id);
            ftsmain.DbMain.AddInParameter(cmd1, "ARRIVE_DATE", DbType.Date, DateTime.Today);
            using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd1))
            {
                while (dr.Read())
                {
                    roomInfo.Guest_Name = Dm_Guest.GetGuestPrimary(ftsmain, dr.GetGuid(0));
                    roomInfo.Other_Guest_Name = Dm_Guest.GetGuestNonPrimary(ftsmain, dr.GetGuid(0));
                    roomInfo.Status = RoomStatus.RSV;
                    roomInfo.Pr_Key_Folio = dr.GetGuid(0);
                    return roomInfo;
                }
            }

            // Reached when the room has neither a checked-in folio nor a booking arriving today;
            // the RoomInfo then keeps all of its initial field values.
            return roomInfo;
        }
        /// <summary>
        /// Returns one row per room class with ROOM_CLASS_ID, ROOM_CLASS_NAME and COUNT, the number
        /// of rooms in that class, plus two Int32 columns per day. The day column holds the number
        /// of CHECKIN or BOOKING folios covering that day, and the day_COUNT column holds COUNT
        /// minus the rooms out of order that day. For example, a class of 10 rooms with 2 out of
        /// order and 3 folios covering the day shows 3 and 8.
        /// </summary>
        static public DataTable GetPlanByRoomClass(GARRERIAMain ftsmain, DateTime start_at, short days)
        {
            // The right outer join keeps room classes that have no rooms, and COUNT of the DM_ROOM
            // column gives them 0. The IdManager filter is rewritten to qualify ROOM_CLASS_ID,
            // because both joined tables have that column.
            string sql = "SELECT DM_ROOM_CLASS.ROOM_CLASS_ID,DM_ROOM_CLASS.ROOM_CLASS_NAME, COUNT(DM_ROOM.ROOM_CLASS_ID) AS COUNT FROM DM_ROOM RIGHT OUTER JOIN DM_ROOM_CLASS ON DM_ROOM.ROOM_CLASS_ID = DM_ROOM_CLASS.ROOM_CLASS_ID"
                                            + " WHERE " + ftsmain.IdManager.GetStringValue("DM_ROOM_CLASS", ftsmain.UserInfo.OrganizationID).Replace("ROOM_CLASS_ID", "DM_ROOM_CLASS.ROOM_CLASS_ID")
                                            + " GROUP BY DM_ROOM_CLASS.ROOM_CLASS_ID, DM_ROOM_CLASS.ROOM_CLASS_NAME";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);

            DataTable planTable = ftsmain.DbMain.LoadDataTable(cmd, "PLAN_BY_ROOM_CLASS");
            // The primary key lets Rows.Find locate a class row from the class id read in each
            // day's folio query.
            planTable.PrimaryKey = new DataColumn[] { planTable.Columns["ROOM_CLASS_ID"] };

            // When days is zero or negative, the table returns with only its base columns.
            for (int i = 0; i < days; i++)
            {
                DateTime arr = start_at.AddDays(i);
                // The column name is the day and month through Number2String and the year, joined
                // by underscores; the available column adds the _COUNT suffix.
                string str = Functions.Number2String(arr.Day) + "_" + Functions.Number2String(arr.Month) + "_" + arr.Year.ToString();
                DataColumn dayColumn = new DataColumn(str, System.Type.GetType("System.Int32"));
                planTable.Columns.Add(dayColumn);
                DataColumn dataColumn1 = new DataColumn(str + "_COUNT", System.Type.GetType("System.Int32"));
                planTable.Columns.Add(dataColumn1);
                foreach (DataRow row in planTable.Rows)
                {
                    // The day column starts at 0 so that classes with no folios that day show 0
                    // rather than DBNull.
                    row[dayColumn] = 0;
                    row[dataColumn1] = Convert.ToInt32(row["COUNT"]) - Ht_Room_Out_Of_Order.GetCountOutOfOrderByRoomClass(ftsmain, row["ROOM_CLASS_ID"], arr);
                    row.EndEdit();
                }

                // The organization filter is built from active DM_ORGANIZATION rows and limits
                // which folios are counted.
                DataTable organizationTable = ftsmain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");
                // A folio covers day arr when ARRIVE_DATE <= arr and DEPART_DATE >= arr, so both
                // its arrival day and its departure day count. A folio arriving on day 1 and
                // departing on day 3 is counted on days 1, 2 and 3.
                sql = "SELECT ROOM_CLASS_ID,COUNT(*) AS COUNT FROM HT_FOLIO"
                     + " WHERE " + Dm_Organization.GetOrganizationFilter(ftsmain, organizationTable) + " AND ARRIVE_DATE <= " + ftsmain.BuildParameterName("ARRIVE_DATE")
                     + " AND DEPART_DATE >= " + ftsmain.BuildParameterName("DEPART_DATE")
                     + " AND (STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "' OR STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "') GROUP BY ROOM_CLASS_ID";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, arr);
                ftsmain.DbMain.AddInParameter(cmd, "DEPART_DATE", DbType.Date, arr);

                using (IDataReader dr = ftsmain.DbMain.ExecuteReader(cmd))
                {

                    while (dr.Read())
                    {

                        // Rows for classes missing from the plan table, for example those excluded
                        // by the IdManager filter, find nothing and are skipped.
                        DataRow drRoomCLass = planTable.Rows.Find(dr[0]);
                        if (drRoomCLass != null)
                        {
                            drRoomCLass[str] = dr.GetInt32(1);
                            drRoomCLass.EndEdit();
                        }
                    }
                }
            }

            return planTable;

        }
        /// <summary>
        /// Counts the days from one date to the other with both ends included; for example, three
        /// consecutive days give days = 3, and a start after the end gives 0. The loop compares
        /// full DateTime values, so if the end date has an earlier time of day than the start date,
        /// its day is not counted.
        /// </summary>
        static public DataTable GetPlanByRoomClass(GARRERIAMain ftsmain, DateTime from, DateTime to)
        {
            short days = 0;
            for (DateTime arr = from; DateTime.Compare(arr, to) <= 0; arr = arr.AddDays(1))
                days++;
            return Ht_Folio.GetPlanByRoomClass(ftsmain, from, days);
        }
    }
}
