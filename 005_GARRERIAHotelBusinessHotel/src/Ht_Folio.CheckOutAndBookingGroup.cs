/*
 * Checks guests out of a folio and answers several booking-group queries used around check-in.
 * CheckOutFolio changes rows inside one transaction. In offline mode that is a local DbTransaction
 * on a new connection; otherwise it is DbMain's online transaction, and tran stays null. When
 * IsMultiSite is set, each update command is copied into a Command and written through Data_Log
 * before it runs, under the same tran. The other methods read a booking's folios: the first folio,
 * comma-joined room names or IDs, a folio's booking detail key, and a check that throws on the
 * first room of status-A folios that cannot be checked in.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;
using FolioStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus;
using GARRERIA.Global;
using GARRERIA.Base.Business;
using GARRERIA.Base.Dar.Object;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        #region CheckOutFolio
        /// <summary>
        /// With all true, the folio row, each listed guest and the room status are updated. With
        /// all false, only the listed guests are updated, and the folio and room are left alone.
        /// Every update also matches on the current status being L, so rows already in another
        /// status are silently skipped rather than reported. An empty list_guest_id updates no
        /// guest rows.
        /// </summary>
        public static void CheckOutFolio(GARRERIAMain ftsmain, object pr_key_folio, System.Collections.Generic.List<object> list_guest_id, bool all)
        {
            // This guard runs before any database work. In the all branch the same shift key is
            // stored in HT_SHIFT_PR_KEY_CHECK_OUT.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            if (all)//tất cả
            {
                DbTransaction tran = null;
                try
                {
                    #region Get ROOM
                    // The room is read before the transaction starts and outside it, then handed
                    // to UpdateRoomStatus at the end. If no folio matches, ExecuteScalar yields
                    // null and that null is passed on as room_id.
                    string sql_ROOM = "select ROOM_ID from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                    DbCommand cmd_room = ftsmain.DbMain.GetSqlStringCommand(sql_ROOM);
                    ftsmain.DbMain.AddInParameter(cmd_room, "PR_KEY", DbType.Guid, pr_key_folio);
                    object room_id = ftsmain.DbMain.ExecuteScalar(cmd_room);
                    #endregion


                    // The clock is read once, so the folio and every guest row get identical
                    // depart values. DEPART_DATE is today's date with no time part. For example,
                    // at 14:07 the hour is 14 and the minute is 7.
                    DateTime depart = DateTime.Today;
                    int depart_hour = DateTime.Now.Hour, depart_minute = DateTime.Now.Minute;

                    #region HT_FOLIO
                    // Status codes are inlined from enum names rather than bound as parameters.
                    // The STATUS = L condition makes this a no-op if the folio has already left
                    // status L.
                    string sql_folio = "update HT_FOLIO set STATUS = '" + FolioStatus.O.ToString()
                             + "', DEPART_DATE = " + ftsmain.BuildParameterName("DEPART_DATE")
                             + ", DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR")
                             + ", DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE")
                             + ", HT_SHIFT_PR_KEY_CHECK_OUT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT")
                             + " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY")
                             + " and STATUS = '" + FolioStatus.L.ToString() + "'";
                    DbCommand cmd_folio = ftsmain.DbMain.GetSqlStringCommand(sql_folio);
                    ftsmain.DbMain.AddInParameter(cmd_folio, "DEPART_DATE", DbType.Date, depart);
                    ftsmain.DbMain.AddInParameter(cmd_folio, "DEPART_HOUR", DbType.Int32, depart_hour);
                    ftsmain.DbMain.AddInParameter(cmd_folio, "DEPART_MINUTE", DbType.Int32, depart_minute);
                    ftsmain.DbMain.AddInParameter(cmd_folio, "PR_KEY", DbType.Guid, pr_key_folio);
                    ftsmain.DbMain.AddInParameter(cmd_folio, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, ftsmain.UserInfo.POSShiftKey);
                    #endregion

                    // The connection is opened only in offline mode. In online mode conn is
                    // created but never opened, and the commands run under DbMain's own
                    // transaction with tran passed as null.
                    using (DbConnection conn = ftsmain.DbMain.CreateConnection())
                    {
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            conn.Open();
                            tran = conn.BeginTransaction();
                        }
                        else
                        {
                            ftsmain.DbMain.BeginTransactionOnline();
                        }
                        #region HT_FOLIO
                        if (ftsmain.IsMultiSite)
                        {
                            // The command text and each parameter's value are copied into a
                            // Command so the exact statement can be logged for the other sites.
                            // Logging happens before execution and under the same tran, so in
                            // offline mode a failure rolls back the log entry too.
                            Command com = new Command(cmd_folio.CommandText, cmd_folio.CommandTimeout, cmd_folio.CommandType, null, System.Data.UpdateRowSource.None);
                            foreach (System.Data.Common.DbParameter p in cmd_folio.Parameters)
                            {
                                com.Parameters.Add(new Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, EntryType.COMMAND.ToString(), com, tran);
                        }
                        // The folio update runs before the guest updates, but all of them share
                        // one transaction, so the order inside it does not change the committed
                        // result.
                        ftsmain.DbMain.ExecuteNonQuery(cmd_folio, tran);
                        #endregion

                        #region HT_FOLIO_GUEST
                        // A fresh command is built for each guest, with FR_KEY tying the guest row
                        // to this folio. The guest ID is bound as a string whatever object type
                        // the list holds.
                        foreach (object guest_id in list_guest_id)
                        {
                            string sql_guest = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + FolioStatus.O.ToString()
                            + "', GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE")
                            + ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR")
                            + ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE")
                            + " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY")
                            + " and GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID")
                            + " and GUEST_STATUS = '" + FolioStatus.L.ToString() + "'";
                            DbCommand cmd_guest = ftsmain.DbMain.GetSqlStringCommand(sql_guest);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_DATE", DbType.Date, depart);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_HOUR", DbType.Int32, depart_hour);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_MINUTE", DbType.Int32, depart_minute);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "FR_KEY", DbType.Guid, pr_key_folio);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_ID", DbType.String, guest_id);
                            // Same logging pattern as for the folio update: each guest update is
                            // logged individually, before it executes.
                            if (ftsmain.IsMultiSite)
                            {
                                Command com = new Command(cmd_guest.CommandText, cmd_guest.CommandTimeout, cmd_guest.CommandType, null, System.Data.UpdateRowSource.None);
                                foreach (System.Data.Common.DbParameter p in cmd_guest.Parameters)
                                {
                                    com.Parameters.Add(new Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                }
                                Data_Log.InsertDataLog(ftsmain, EntryType.COMMAND.ToString(), com, tran);
                            }
                            ftsmain.DbMain.ExecuteNonQuery(cmd_guest, tran);
                        }
                        #endregion
                        #region HT_ROOM_STATUS
                        // The room is marked DIRTY inside the same transaction, so in offline mode
                        // an error here also undoes the folio and guest updates.
                        Ht_Room_Status.UpdateRoomStatus(ftsmain, room_id, RoomStatus.DIRTY.ToString(), tran);
                        #endregion

                        // The commit is reached only after the folio, all guests and the room
                        // status have been updated without an exception.
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            ftsmain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rollback errors are swallowed so that the original exception is the one
                    // rethrown. In online mode tran is null and DbMain's transaction is rolled back.
                    try
                    {
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            tran.Rollback();
                        }
                        else
                        {
                            ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                        }
                    }
                    catch (Exception)
                    { }
                    // Whatever failed, callers receive a GARRERIAException wrapping the original
                    // exception, never the raw provider exception.
                    throw new GARRERIAException(ex);
                }
            }
            else
            {
                // This is a partial check-out. Only the listed guests change; the folio stays in
                // its status and the room status is not touched. Unlike the all branch, the depart
                // time here is read after the transaction begins.
                DbTransaction tran = null;
                try
                {
                    using (DbConnection conn = ftsmain.DbMain.CreateConnection())
                    {
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            conn.Open();
                            tran = conn.BeginTransaction();
                        }
                        else
                        {
                            ftsmain.DbMain.BeginTransactionOnline();
                        }
                        DateTime depart = DateTime.Today;
                        int depart_hour = DateTime.Now.Hour, depart_minute = DateTime.Now.Minute;

                        #region HT_FOLIO_GUEST
                        // The per-guest statement and its parameters are identical to the all
                        // branch, including the GUEST_STATUS = L condition.
                        foreach (object guest_id in list_guest_id)
                        {
                            string sql_guest = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + FolioStatus.O.ToString()
                            + "', GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE")
                            + ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR")
                            + ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE")
                            + " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY")
                            + " and GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID")
                            + " and GUEST_STATUS = '" + FolioStatus.L.ToString() + "'";
                            DbCommand cmd_guest = ftsmain.DbMain.GetSqlStringCommand(sql_guest);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_DATE", DbType.Date, depart);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_HOUR", DbType.Int32, depart_hour);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_DEPART_MINUTE", DbType.Int32, depart_minute);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "FR_KEY", DbType.Guid, pr_key_folio);
                            ftsmain.DbMain.AddInParameter(cmd_guest, "GUEST_ID", DbType.String, guest_id);
                            if (ftsmain.IsMultiSite)
                            {
                                Command com = new Command(cmd_guest.CommandText, cmd_guest.CommandTimeout, cmd_guest.CommandType, null, System.Data.UpdateRowSource.None);
                                foreach (System.Data.Common.DbParameter p in cmd_guest.Parameters)
                                {
                                    com.Parameters.Add(new Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                                }
                                Data_Log.InsertDataLog(ftsmain, EntryType.COMMAND.ToString(), com, tran);
                            }
                            ftsmain.DbMain.ExecuteNonQuery(cmd_guest, tran);
                        }
                        #endregion

                        // The commit mirrors the all branch. Nothing else is written between the
                        // guest loop and the commit.
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            tran.Commit();
                        }
                        else
                        {
                            ftsmain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Rollback follows the same pattern as the all branch. Rollback errors are
                    // swallowed, and the original exception is wrapped and rethrown.
                    try
                    {
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.OfflineMode)
                        {
                            tran.Rollback();
                        }
                        else
                        {
                            ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                        }
                    }
                    catch (Exception)
                    { }
                    throw new GARRERIAException(ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Get first folio of booking  where number of payments <= 0(not chosed)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pr_key_booking"></param>
        /// <returns></returns>
        #region GetFirstFolioOfBooking
        public static object[] GetFirstFolioOfBooking(GARRERIAMain ftsmain, object pr_key_booking)
        {
            // First choice is a folio of the booking that has at least one HT_FOLIO_PAYMENT row
            // with SPLIT_NO_ID <= 0. TOP 1 has no ORDER BY, so when several folios qualify the
            // query does not fix which one is returned.
            string sql = "SELECT TOP 1 PR_KEY,PR_DETAIL_ID FROM HT_FOLIO WHERE PR_KEY IN (SELECT FR_KEY FROM HT_FOLIO_PAYMENT WHERE SPLIT_NO_ID <=0) AND PR_KEY_BOOKING_DETAIL IN (SELECT PR_KEY FROM HT_BOOKING_DETAIL WHERE FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + ")";
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, pr_key_booking);

            using (System.Data.IDataReader idt = ftsmain.DbMain.ExecuteReader(cmd))
            {
                // The loop returns on its first row, so it acts as "if a row exists". The using
                // block still disposes the reader on return.
                while (idt.Read())
                {
                    return new object[] { idt["PR_KEY"], idt["PR_DETAIL_ID"] };
                }
            }


            // The fallback takes any folio of the booking, reached through its booking details,
            // regardless of payments. Again there is no ordering among several matches.
            sql = "SELECT TOP 1 HT_FOLIO.PR_KEY,HT_FOLIO.PR_DETAIL_ID FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY WHERE HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");

            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", System.Data.DbType.Guid, pr_key_booking);
            using (System.Data.IDataReader idt = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (idt.Read())
                {
                    return new object[] { idt["PR_KEY"], idt["PR_DETAIL_ID"] };
                }
            }

            // When the booking has no folio at all, the result is Guid.Empty and an empty string.
            // Callers can test element 0 against Guid.Empty to detect this.
            return new object[] { Guid.Empty, string.Empty };
        }
        #endregion

        public static string GetRoomsNameGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            // This covers every folio of the booking in any status, with no ordering. A room
            // appears once per folio, so two folios on the same room give a repeated name.
            string sql = "SELECT DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY "
               + "INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY "
               + "INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_BOOKING.PR_KEY =" + ftsmain.BuildParameterName("PR_KEY");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", System.Data.DbType.Guid, pr_key_booking);

            string rooms_name = string.Empty;
            using (IDataReader idt = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (idt.Read())
                {
                    // Each name is prefixed with a comma. For example, rows 101 and 102 build
                    // ",101,102", which Substring(1) turns into "101,102". A NULL ROOM_NAME would
                    // make GetString throw.
                    rooms_name += ("," + idt.GetString(0));
                }
            }
            // With no rows the string stays empty and is returned as is. Substring(1) is applied
            // only when at least one name was appended.
            if (rooms_name.Trim() != string.Empty)
            {
                return rooms_name.Substring(1);
            }
            return rooms_name;
        }
        /// <summary>
        /// get PR_KEY booking detail from pr_key_folio
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pr_key_folio"></param>
        /// <returns></returns>
        #region GetPrKeyBookingDetail
        public static object GetPrKeyBookingDetail(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // A missing folio (ExecuteScalar gives null) and a NULL PR_KEY_BOOKING_DETAIL both map
            // to Guid.Empty, so callers need only one check.
            string sql = "SELECT PR_KEY_BOOKING_DETAIL FROM HT_FOLIO WHERE PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", System.Data.DbType.Guid, pr_key_folio);

            object ret = ftsmain.DbMain.ExecuteScalar(cmd);
            if (ret != null && ret != DBNull.Value)
            {
                return ret;
            }
            return Guid.Empty;
        }
        #endregion

        public static string GetRoomsIdGroupCheckIn(GARRERIAMain ftsmain, object pr_key_booking, DbTransaction tran)
        {
            // Only folios in status L are listed. The query runs under the caller's tran, so it
            // sees changes that transaction has not yet committed. ROOM_ID is read with GetString,
            // and the result is IDs joined by commas even though the variable is named rooms_name.
            string sql = "SELECT DM_ROOM.ROOM_ID FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY "
               + "INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY "
               + "INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_BOOKING.PR_KEY =" + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO.STATUS = '" + FolioStatus.L.ToString() + "'";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", System.Data.DbType.Guid, pr_key_booking);

            string rooms_name = string.Empty;
            using (IDataReader idt = ftsmain.DbMain.ExecuteReader(cmd, tran))
            {
                while (idt.Read())
                {
                    rooms_name += ("," + idt.GetString(0));
                }
            }
            // The leading-comma trim works as in GetRoomsNameGroup. No matching folios gives an
            // empty string.
            if (rooms_name.Trim() != string.Empty)
            {
                return rooms_name.Substring(1);
            }
            return rooms_name;
        }

        /// <summary>
        /// Kiểm tra xem check in nhóm có thể thực hiện hay không (room ok mới cho check in)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pr_key_booking"></param>
        public static void CheckInGroupReady(GARRERIAMain ftsmain, object pr_key_booking)
        {
            // Only folios of the booking in status A are checked. The method returns normally when
            // every room passes or when there are no such folios, and throws on the first room
            // that fails, with the room name as the message argument.
            string sql = "SELECT HT_FOLIO.ROOM_ID, DM_ROOM.ROOM_NAME FROM HT_FOLIO INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY "
            + "INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY "
            + "INNER JOIN DM_ROOM ON HT_FOLIO.ROOM_ID = DM_ROOM.ROOM_ID WHERE HT_BOOKING.PR_KEY =" + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO.STATUS = '" + FolioStatus.A.ToString() + "'";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", System.Data.DbType.Guid, pr_key_booking);

            using (IDataReader idt = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (idt.Read())
                {
                    // The out-of-order check for today comes first. The status checks below run
                    // only for rooms that are not out of order, and they all run while this reader
                    // is still open.
                    if (Ht_Room_Out_Of_Order.GetOutOfOrder(ftsmain, idt.GetString(0), DateTime.Today))
                    {
                        throw new GARRERIAException("{0}ROOM_OUT_OF_ORDER", idt.GetString(1));
                    }

                    // A DIRTY or INSPECTED room blocks the group check-in. Any other value from
                    // GetRoomStatus lets the loop continue to the occupancy check.
                    RoomStatus r = Ht_Room_Status.GetRoomStatus(ftsmain, idt.GetString(0));
                    if (r == RoomStatus.DIRTY)
                    {
                        throw new GARRERIAException("{0}ROOM_DIRTY", idt.GetString(1));
                    }
                    else if (r == RoomStatus.INSPECTED)
                    {
                        throw new GARRERIAException("{0}ROOM_INSPECTED", idt.GetString(1));
                    }

                    // Occupancy is taken from GetCurrentRoomInfo, a separate source from the
                    // housekeeping status read above. Both CHECK_IN and CHECK_IN_NO_CHARGE count
                    // as occupied.
                    RoomStatus s = GetCurrentRoomInfo(idt.GetString(0), ftsmain).Status;
                    if (s == RoomStatus.CHECK_IN || s == RoomStatus.CHECK_IN_NO_CHARGE)
                    {
                        throw new GARRERIAException("{0}ROOM_OCCUPIED", idt.GetString(1));
                    }
                }
            }
        }
    }
}
