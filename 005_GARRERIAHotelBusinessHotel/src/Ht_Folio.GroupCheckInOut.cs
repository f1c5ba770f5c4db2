/*
 * Stamps arrival or departure data on every folio and folio guest under one booking, and runs
 * read-only probes that report which of those group actions currently match any rows. CheckInGroup
 * and CheckOutGroup each build two parameterized UPDATE statements, one on HT_FOLIO and one on
 * HT_FOLIO_GUEST, reaching rows through HT_BOOKING_DETAIL and HT_BOOKING by the booking key. They
 * then execute both, followed by a room-status update, inside one transaction: a local
 * DbTransaction in offline mode or the DbMain online transaction otherwise. In multi-site mode
 * each UPDATE is copied and handed to Data_Log before it runs. The probes each run one
 * ExecuteScalar and turn whether a row came back into a bool.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Hotel;
using FolioStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus;
using GARRERIA.Global; using TLS = GARRERIA.Tools; 

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        #region Nhóm phương thức CheckIn Check Out
        /// <summary>
        /// Writes arrival and move date, hour and minute plus the current shift key on the
        /// booking's folios whose STATUS is the BOOKING text, and writes arrival data on guests
        /// whose GUEST_STATUS is the BOOKING text. Both status columns are set to the
        /// FolioStatus.CHECKOUT text, and the group's rooms get RoomStatus.Occ. A booking with no
        /// matching rows updates nothing and still commits; any failure rolls back and is rethrown
        /// wrapped.
        /// </summary>
        public static void CheckInGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            // An empty shift key is rejected before any SQL is built or any connection opened,
            // because the key is written into HT_SHIFT_PR_KEY_CHECK_IN.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            // Declared outside the try so the catch can reach it. In online mode it stays null and
            // null is what ExecuteNonQuery and InsertDataLog receive.
            DbTransaction trans = null;
            try
            {

                // Taken once before building both commands, so folio and guest rows get the same
                // stamps. At 14:05, hour is 14 and minute is 5, and today has no time part.
                DateTime today = DateTime.Today;
                int hour = DateTime.Now.Hour;
                int minute = DateTime.Now.Minute;

                #region Update Folio
                // UPDATE ... FROM with joins touches every folio linked to the booking through its
                // booking details. The status values are inlined from the enum text, not bound as
                // parameters. Only rows still in BOOKING match, so a second call skips folios the
                // first one changed. ARRIVE and MOVE receive identical values.
                string sql = "UPDATE HT_FOLIO" +
                             " SET STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'" +
                             ", ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE") +
                             ", ARRIVE_HOUR = " + ftsmain.BuildParameterName("ARRIVE_HOUR") +
                             ", ARRIVE_MINUTE = " + ftsmain.BuildParameterName("ARRIVE_MINUTE") +
                             ", MOVE_DATE = " + ftsmain.BuildParameterName("MOVE_DATE") +
                             ", MOVE_HOUR = " + ftsmain.BuildParameterName("MOVE_HOUR") +
                             ", MOVE_MINUTE = " + ftsmain.BuildParameterName("MOVE_MINUTE") +
                             ", HT_SHIFT_PR_KEY_CHECK_IN = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") +
                             " FROM HT_FOLIO" +
                             " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                             " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY" +
                             " WHERE HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                             " AND HT_FOLIO.STATUS = '" + FolioStatus.BOOKING.ToString() + "'";

                // Each name given to AddInParameter must match a placeholder built by
                // BuildParameterName above. PR_KEY is bound as DbType.Guid, so pr_key_booking must
                // hold a value convertible to a Guid.
                DbCommand dbCommand_Folio = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"ARRIVE_DATE", DbType.Date, today);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"ARRIVE_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"ARRIVE_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"MOVE_DATE", DbType.Date, today);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"MOVE_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"MOVE_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio,"PR_KEY", DbType.Guid, pr_key_booking);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, ftsmain.UserInfo.POSShiftKey);
                #endregion

                #region Update Folio Guest
                // Filters on the guest's own GUEST_STATUS, not the folio's STATUS. The statement
                // therefore does not depend on whether the folio update has already run. The inner
                // join to HT_FOLIO_GUEST means folios without guest rows add nothing here.
                sql = "UPDATE HT_FOLIO_GUEST" +
                      " SET GUEST_STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'" +
                      ", GUEST_ARRIVE_DATE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_DATE") +
                      ", GUEST_ARRIVE_HOUR = " + ftsmain.BuildParameterName("GUEST_ARRIVE_HOUR") +
                      ", GUEST_ARRIVE_MINUTE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_MINUTE") +
                      " FROM HT_FOLIO " +
                      " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                      " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY" +
                      " INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY" +
                      " WHERE HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                      " AND HT_FOLIO_GUEST.GUEST_STATUS = '" + FolioStatus.BOOKING.ToString() + "'";
                DbCommand dbCommand_FolioGuest = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_ARRIVE_DATE", DbType.Date, today);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_ARRIVE_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_ARRIVE_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "PR_KEY", DbType.Guid, pr_key_booking);
                #endregion

                // The using block disposes the connection when the block ends, after commit or
                // when an exception leaves it.
                using (DbConnection dbConnection = ftsmain.DbMain.CreateConnection())
                {
                    // Offline mode opens this connection and begins a local transaction on it.
                    // Online mode leaves the connection unopened and relies on the DbMain online
                    // transaction.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbConnection.Open();
                        trans = dbConnection.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }
                    // For multi-site, the command text, timeout, type and every parameter's type,
                    // direction, name, size, source mapping and value are copied into a Command
                    // for the data log.
                    if(ftsmain.IsMultiSite)
                    {
                        Command cmd = new Command(dbCommand_Folio.CommandText, dbCommand_Folio.CommandTimeout, 
                            dbCommand_Folio.CommandType,null,UpdateRowSource.None);
                        foreach (DbParameter iPara in dbCommand_Folio.Parameters)
                        {
                            cmd.Parameters.Add(new Parameter(iPara.DbType, iPara.Direction, iPara.ParameterName, iPara.Size, iPara.SourceColumn,
                                iPara.SourceColumnNullMapping, iPara.SourceVersion, iPara.Value));
                        }
                        // Logged before execution and passed the same trans, so the log call and
                        // the update share one transaction scope.
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", cmd, trans);
                    }
                    // Folio rows are updated first, then guest rows, then room status, all within
                    // the transaction opened above.
                    ftsmain.DbMain.ExecuteNonQuery(dbCommand_Folio, trans);
                    if (ftsmain.IsMultiSite)
                    {
                        Command cmd = new Command(dbCommand_FolioGuest.CommandText, dbCommand_FolioGuest.CommandTimeout,
                            dbCommand_FolioGuest.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter iPara in dbCommand_FolioGuest.Parameters)
                        {
                            cmd.Parameters.Add(new Parameter(iPara.DbType, iPara.Direction, iPara.ParameterName, iPara.Size, iPara.SourceColumn,
                                iPara.SourceColumnNullMapping, iPara.SourceVersion, iPara.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", cmd, trans);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(dbCommand_FolioGuest, trans);
                    // Runs after both updates and receives the same trans, with the Occ status
                    // text for every room in the booking group.
                    Ht_Room_Status.UpdateRoomStatusGroup(ftsmain, pr_key_booking, RoomStatus.Occ.ToString(), trans);
                    // Commit goes through the same branch that began the transaction, so the mode
                    // must not change between begin and commit.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        ftsmain.DbMain.CommitTransactionOnline();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the exception rethrown is the one that
                // caused the failure. In offline mode a failure before BeginTransaction leaves
                // trans null, and the resulting error is swallowed here too.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        trans.Rollback();
                    }
                    else
                    {
                        ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                // Any exception from the body, including ones raised by the callee methods, leaves
                // this method wrapped in GARRERIAException.
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Selects the booking's folios and guests whose status already equals the CHECKOUT text,
        /// which is the value CheckInGroup writes. It writes departure date, hour and minute plus
        /// the check-out shift key, keeps the status at CHECKOUT, and sets the group's rooms to
        /// RoomStatus.Rot. Because the filter and the new status are the same value, a repeated
        /// call overwrites the departure stamps with the later time. Transaction, logging and
        /// rollback handling match CheckInGroup.
        /// </summary>
        public static void CheckOutGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            // Same guard as check-in; the key fills HT_SHIFT_PR_KEY_CHECK_OUT.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            DbTransaction trans = null;
            try
            {
                DateTime today = DateTime.Today;
                int hour = DateTime.Now.Hour;
                int minute = DateTime.Now.Minute;

                #region Update Folio
                // The WHERE status and the SET status are both CHECKOUT, so the matched row set is
                // the same before and after the statement.
                string sql = "UPDATE HT_FOLIO" +
                             " SET STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'" +
                             ", DEPART_DATE = " + ftsmain.BuildParameterName("DEPART_DATE") +
                             ", DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR") +
                             ", DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE") +
                             ", HT_SHIFT_PR_KEY_CHECK_OUT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT") +
                             " FROM HT_FOLIO" +
                             " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                             " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY" +
                             " WHERE HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                             " AND HT_FOLIO.STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'";
                DbCommand dbCommand_Folio = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "DEPART_DATE", DbType.Date, today);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "DEPART_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "DEPART_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "PR_KEY", DbType.Guid, pr_key_booking);
                ftsmain.DbMain.AddInParameter(dbCommand_Folio, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, ftsmain.UserInfo.POSShiftKey);
                #endregion

                #region Update Folio Guest

                // Only departure fields change on guests. The arrival values written at check-in
                // stay as they were.
                sql = "UPDATE HT_FOLIO_GUEST" +
                      " SET GUEST_STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'" +
                      ", GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE") +
                      ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") +
                      ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") +
                      " FROM HT_FOLIO " +
                      " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                      " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY" +
                      " INNER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY" +
                      " WHERE HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                      " AND HT_FOLIO_GUEST.GUEST_STATUS = '" + FolioStatus.CHECKOUT.ToString() + "'";
                DbCommand dbCommand_FolioGuest = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_DEPART_DATE", DbType.Date, today);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_DEPART_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "GUEST_DEPART_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(dbCommand_FolioGuest, "PR_KEY", DbType.Guid, pr_key_booking);
                #endregion

                // Same connection and transaction handling as CheckInGroup, with the same offline
                // and online split.
                using (DbConnection dbConnection = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbConnection.Open();
                        trans = dbConnection.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }
                    // Same command copy for the multi-site data log, done before each execution.
                    if (ftsmain.IsMultiSite)
                    {
                        Command cmd = new Command(dbCommand_Folio.CommandText, dbCommand_Folio.CommandTimeout,
                            dbCommand_Folio.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter iPara in dbCommand_Folio.Parameters)
                        {
                            cmd.Parameters.Add(new Parameter(iPara.DbType, iPara.Direction, iPara.ParameterName, iPara.Size, iPara.SourceColumn,
                                iPara.SourceColumnNullMapping, iPara.SourceVersion, iPara.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", cmd, trans);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(dbCommand_Folio, trans);
                    if (ftsmain.IsMultiSite)
                    {
                        Command cmd = new Command(dbCommand_FolioGuest.CommandText, dbCommand_FolioGuest.CommandTimeout,
                            dbCommand_FolioGuest.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter iPara in dbCommand_FolioGuest.Parameters)
                        {
                            cmd.Parameters.Add(new Parameter(iPara.DbType, iPara.Direction, iPara.ParameterName, iPara.Size, iPara.SourceColumn,
                                iPara.SourceColumnNullMapping, iPara.SourceVersion, iPara.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", cmd, trans);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(dbCommand_FolioGuest, trans);
                    // Rooms of the booking group receive the Rot status text inside the same
                    // transaction as the folio updates.
                    Ht_Room_Status.UpdateRoomStatusGroup(ftsmain, pr_key_booking, RoomStatus.Rot.ToString(), trans);
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        trans.Commit();
                    }
                    else
                    {
                        ftsmain.DbMain.CommitTransactionOnline();
                    }

                }
            }
            catch (Exception ex)
            {
                // Same swallow-then-wrap rollback as CheckInGroup.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        trans.Rollback();
                    }
                    else
                    {
                        ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                throw new GARRERIAException(ex);
            }
        }
        #endregion

        #region Get Status CheckInOut Gruop
        /// <summary>
        /// Returns false as soon as any folio of the booking has ROOM_ID equal to the empty string.
        /// Otherwise it returns true, including when the booking has no folios or the key matches
        /// nothing. A NULL ROOM_ID does not equal an empty string, so such folios do not make the
        /// result false.
        /// </summary>
        public static bool IsAsignmentGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO" +
                            " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY " +
                            " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY" +
                            " WHERE HT_FOLIO.ROOM_ID = ''" +
                            " AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            // ExecuteScalar yields the first column of the first row, or null when no row matches.
            // The method therefore only asks whether at least one row exists.
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True when at least one folio of the booking is still in BOOKING status, which is the set
        /// CheckInGroup would update.
        /// </summary>
        public static bool CheckInGroupEnable(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_FOLIO.STATUS = '" + FolioStatus.BOOKING.ToString() + "' AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            // A booking where one of three folios is still in BOOKING yields true, even though the
            // other two have moved on.
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when at least one folio of the booking has the CHECKOUT status text, which is the
        /// set CheckOutGroup would update.
        /// </summary>
        public static bool CheckOutGroupEnable(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_FOLIO.STATUS = '" + FolioStatus.CHECKOUT.ToString() + "' AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Runs the same query text and parameter as CheckOutGroupEnable, so for the same booking
        /// key both return the same result.
        /// </summary>
        public static bool CheckInGroupAtLeast(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_FOLIO.STATUS = '" + FolioStatus.CHECKOUT.ToString() + "' AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Identical query to CheckOutGroupEnable and CheckInGroupAtLeast, so all three agree for a
        /// given booking key.
        /// </summary>
        public static bool CheckOutGroupAtLeast(GARRERIAMain ftsmain, object pr_key_booking)
        {
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_FOLIO.STATUS = '" + FolioStatus.CHECKOUT.ToString() + "' AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Works on a single folio key, not a booking. Returns true when that folio has at least
        /// one guest row still in BOOKING status.
        /// </summary>
        public static bool CheckInEnable(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // The WHERE condition on GUEST_STATUS drops the rows the LEFT OUTER JOIN pads with
            // NULLs. A folio with no guest rows therefore returns false, the same as one whose
            // guests are all past BOOKING.
            string sql = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO LEFT OUTER JOIN HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY" +
                            " WHERE HT_FOLIO.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                            " AND HT_FOLIO_GUEST.GUEST_STATUS = '" + FolioStatus.BOOKING.ToString() + "'";
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);
            object folioPrKey = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (folioPrKey != null && folioPrKey != DBNull.Value)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
