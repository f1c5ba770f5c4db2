/*
 * Moves a hotel folio and its guests between statuses inside one database transaction, and adds a
 * late check-out charge line to a folio's billing. CheckInFolio turns a NOSHOW folio and the
 * listed NOSHOW guests into CHECKIN, stamps the arrival and move time, and saves any billing that
 * ChargeCheckInBefore prepared. The two CancelCheckOuntFolio overloads turn a CHECKOUT folio and
 * one or several CHECKOUT guests back to CHECKIN, with departure hour and minute reset to zero.
 * Each of these opens a local transaction in Offline mode or an online one otherwise, writes a
 * copy of every update to Data_Log first when multi-site, and on failure rolls back and rethrows
 * inside GARRERIAException. ChargeCheckOutAfter reads the folio's first row and, once the user
 * agrees, appends one billing row priced either from the room rate or as a fixed amount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.AccBusiness;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        /*
         * Check-in folio
         * 
         * PARAM pr_key_folio: pr_key to update
         * PARAM list_guest_id: guest list
         */
        public static void CheckInFolio(GARRERIAMain ftsmain, object pr_key_folio, List<object> list_guest_id)
        {
            // A shift key is required because it is written into HT_SHIFT_PR_KEY_CHECK_IN; without
            // one the method stops here, before any charge is prepared or any row is touched.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }

            // Stays null in online mode, where the transaction is held by DbMain instead, so every
            // statement below then receives a null transaction argument.
            DbTransaction dbTrans = null;

            try
            {
                // The check-in charge is prepared before the transaction opens; it is saved only
                // after the folio and guest updates, so it is committed or rolled back together
                // with them.
                Ht_Folio_Billing ht_folio_billing = ChargeCheckInBefore(ftsmain, pr_key_folio);

                string strSQL = "select ROOM_ID from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.ExecuteScalar(cmd);


                // Date, hour and minute are read once so the folio and every guest get the same
                // arrival stamp, for example 14:05 on the current day for all of them.
                DateTime thisDay = DateTime.Today;
                int hour = DateTime.Now.Hour;
                int minute = DateTime.Now.Minute;

                // The arrival and move columns receive the same values, so a fresh check-in starts
                // with its move time equal to its arrival time.
                strSQL = "update HT_FOLIO ";
                strSQL += "set STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', ";
                strSQL += "ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE") + ", ";
                strSQL += "ARRIVE_HOUR = " + ftsmain.BuildParameterName("ARRIVE_HOUR") + ", ";
                strSQL += "ARRIVE_MINUTE = " + ftsmain.BuildParameterName("ARRIVE_MINUTE") + ", ";
                strSQL += "MOVE_DATE = " + ftsmain.BuildParameterName("MOVE_DATE") + ", ";
                strSQL += "MOVE_HOUR = " + ftsmain.BuildParameterName("MOVE_HOUR") + ", ";
                strSQL += "MOVE_MINUTE = " + ftsmain.BuildParameterName("MOVE_MINUTE") + ", ";
                strSQL += "HT_SHIFT_PR_KEY_CHECK_IN = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") + " ";
                strSQL += "where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and ";
                // The NOSHOW condition makes the update match nothing for a folio in any other
                // status; the affected-row count is not read, so such a call completes without
                // changing the folio.
                strSQL += "STATUS = '" + HotelEnum.FolioStatus.NOSHOW.ToString() + "'";

                DbCommand cmdFolio = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                ftsmain.DbMain.AddInParameter(cmdFolio, "ARRIVE_DATE", DbType.Date, thisDay);
                ftsmain.DbMain.AddInParameter(cmdFolio, "ARRIVE_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(cmdFolio, "ARRIVE_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(cmdFolio, "MOVE_DATE", DbType.Date, thisDay);
                ftsmain.DbMain.AddInParameter(cmdFolio, "MOVE_HOUR", DbType.Int32, hour);
                ftsmain.DbMain.AddInParameter(cmdFolio, "MOVE_MINUTE", DbType.Int32, minute);
                ftsmain.DbMain.AddInParameter(cmdFolio, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(cmdFolio, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, ftsmain.UserInfo.POSShiftKey);


                // The connection is opened and given a transaction only in Offline mode; in online
                // mode it is created but not opened here and is disposed when the block ends.
                using (DbConnection dbConn = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbConn.Open();
                        dbTrans = dbConn.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }

                    // In multi-site mode each statement is first copied, with its text, timeout,
                    // type and every parameter value, into a Global.Command and logged as a
                    // "COMMAND" entry under the same transaction, so the logged copy carries the
                    // exact values that are then executed.
                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmdFolio.CommandText, cmdFolio.CommandTimeout, cmdFolio.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in cmdFolio.Parameters)
                        {
                            comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                    }

                    // Executed after the log entry, so a failure in either step reaches the catch
                    // block and rolls back both.
                    ftsmain.DbMain.ExecuteNonQuery(cmdFolio, dbTrans);

                    // Each guest gets its own command; an empty list checks in only the folio,
                    // while a null list throws here and causes a rollback of the folio update.
                    foreach (object guest_id in list_guest_id)
                    {
                        strSQL = "update HT_FOLIO_GUEST ";
                        strSQL += "set GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', ";
                        strSQL += "GUEST_ARRIVE_DATE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_DATE") + ", ";
                        strSQL += "GUEST_ARRIVE_HOUR = " + ftsmain.BuildParameterName("GUEST_ARRIVE_HOUR") + ", ";
                        strSQL += "GUEST_ARRIVE_MINUTE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_MINUTE") + " ";
                        strSQL += "where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and ";
                        strSQL += "GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") + " and ";
                        // A guest is changed only if it belongs to this folio through FR_KEY,
                        // matches the given GUEST_ID and is still NOSHOW, so repeating a guest id
                        // in the list is harmless.
                        strSQL += "GUEST_STATUS = '" + HotelEnum.FolioStatus.NOSHOW.ToString() + "'";

                        DbCommand cmdGuest = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                        ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_DATE", DbType.Date, thisDay);
                        ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_HOUR", DbType.Int32, hour);
                        ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_MINUTE", DbType.Int32, minute);
                        ftsmain.DbMain.AddInParameter(cmdGuest, "FR_KEY", DbType.Guid, pr_key_folio);
                        ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ID", DbType.String, guest_id);

                        if (ftsmain.IsMultiSite)
                        {
                            GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmdGuest.CommandText, cmdGuest.CommandTimeout, cmdGuest.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter p in cmdGuest.Parameters)
                            {
                                comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                        }

                        ftsmain.DbMain.ExecuteNonQuery(cmdGuest, dbTrans);
                    }

                    // Null when ChargeCheckInBefore had nothing to save; otherwise its pending
                    // rows are written with the same transaction before the commit.
                    if (ht_folio_billing != null)
                    {
                        ht_folio_billing.UpdateData(dbTrans);
                    }

                    // Commit follows the same mode test as the begin step, so the mode must not
                    // change between the two.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Commit();
                    }
                    else
                    {
                        ftsmain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the rollback is swallowed so that the original error is the one
                // rethrown, wrapped in GARRERIAException.
                try
                {
                    // If the failure came before the offline transaction was started, dbTrans is
                    // still null and this call throws, which the empty catch below also absorbs.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Rollback();
                    }
                    else
                    {
                        ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                // Every failure, including the missing-shift case being outside this try, leaves
                // as a GARRERIAException wrapping the original exception.
                throw new GARRERIAException(ex);
            }
        }


        /// <summary>
        /// Reopens one guest of a checked-out folio: the folio row and the guest row identified by
        /// guest_id both go from CHECKOUT back to CHECKIN in a single transaction, and rows in any
        /// other status are left as they are.
        /// </summary>
        public static void CancelCheckOuntFolio(GARRERIAMain ftsmain, object pr_key_folio, object guest_id)
        {
            DbTransaction dbTrans = null;

            try
            {
                string strSQL;

                // Only the departure hour and minute are reset to 0; the departure date column is
                // not part of the update and keeps its value.
                strSQL = "update HT_FOLIO ";
                strSQL += "set STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', ";
                strSQL += "DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR") + ", ";
                strSQL += "DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE") + " ";
                strSQL += "where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and ";
                strSQL += "STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'";

                DbCommand cmdFolio = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                ftsmain.DbMain.AddInParameter(cmdFolio, "DEPART_HOUR", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmdFolio, "DEPART_MINUTE", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmdFolio, "PR_KEY", DbType.Guid, pr_key_folio);

                // Both commands are fully built before the connection opens, so an error while
                // building them reaches the catch with no transaction begun.
                strSQL = "update HT_FOLIO_GUEST ";
                strSQL += "set GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
                strSQL += ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") + ", ";
                strSQL += "GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") + " ";
                strSQL += "where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and ";
                strSQL += "GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") + " and ";
                strSQL += "GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'";

                DbCommand cmdGuest = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                // The guest's departure hour and minute are cleared to 0 just like the folio's,
                // keeping the two rows consistent after the reopen.
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_DEPART_HOUR", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_DEPART_MINUTE", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmdGuest, "FR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ID", DbType.String, guest_id);

                // Same begin, log, execute, commit sequence as CheckInFolio, with exactly two
                // statements: the folio first, then the single guest.
                using (DbConnection dbConn = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbConn.Open();
                        dbTrans = dbConn.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }

                    // The folio statement is logged and executed before the guest statement, so in
                    // multi-site mode the log holds them in that order.
                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmdFolio.CommandText, cmdFolio.CommandTimeout, cmdFolio.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in cmdFolio.Parameters)
                        {
                            comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                    }

                    ftsmain.DbMain.ExecuteNonQuery(cmdFolio, dbTrans);

                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmdGuest.CommandText, cmdGuest.CommandTimeout, cmdGuest.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in cmdGuest.Parameters)
                        {
                            comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                    }

                    // The guest update runs even if the folio update matched no row, for example
                    // when the folio was already CHECKIN; only a guest still in CHECKOUT is
                    // changed.
                    ftsmain.DbMain.ExecuteNonQuery(cmdGuest, dbTrans);

                    // Both updates become visible together here; a failure in either one rolls
                    // back both.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Commit();
                    }
                    else
                    {
                        ftsmain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rollback is attempted according to the current working mode, and any error from
                // it is discarded so the original exception is the one rethrown.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Rollback();
                    }
                    else
                    {
                        ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                    }
                }
                catch (Exception)
                {
                }
                // Callers see GARRERIAException whatever the underlying database or logging error
                // was.
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// List form of the reopen: the folio goes from CHECKOUT to CHECKIN once, then each listed
        /// guest of that folio is reopened with its own update, all in one transaction.
        /// </summary>
        public static void CancelCheckOuntFolio(GARRERIAMain ftsmain, object pr_key_folio, List<object> list_guest_id)
        {
            DbTransaction dbTrans = null;

            try
            {
                string strSQL;

                // Same folio statement as the single-guest overload, built once before the loop.
                strSQL = "update HT_FOLIO ";
                strSQL += "set STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', ";
                strSQL += "DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR") + ", ";
                strSQL += "DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE") + " ";
                strSQL += "where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and ";
                strSQL += "STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'";

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                ftsmain.DbMain.AddInParameter(cmd, "DEPART_HOUR", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmd, "DEPART_MINUTE", DbType.Int32, 0);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);

                // The connection and transaction cover the folio update and every guest update, so
                // one failing guest undoes the whole batch.
                using (DbConnection dbConn = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbConn.Open();
                        dbTrans = dbConn.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }

                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in cmd.Parameters)
                        {
                            comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                    }

                    // The folio is updated before any guest; with an empty list only the folio is
                    // reopened.
                    ftsmain.DbMain.ExecuteNonQuery(cmd, dbTrans);

                    // The guest statement is rebuilt on every pass with the current guest_id, and
                    // a null list throws here, leading to a rollback.
                    foreach (object guest_id in list_guest_id)
                    {
                        strSQL = "update HT_FOLIO_GUEST ";
                        strSQL += "set GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', ";
                        strSQL += "GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") + ", ";
                        strSQL += "GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") + " ";
                        strSQL += "where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and ";
                        strSQL += "GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") + " and ";
                        strSQL += "GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'";

                        // Despite its name, cmdFolio here holds the per-guest HT_FOLIO_GUEST
                        // update.
                        DbCommand cmdFolio = ftsmain.DbMain.GetSqlStringCommand(strSQL);

                        ftsmain.DbMain.AddInParameter(cmdFolio, "GUEST_DEPART_HOUR", DbType.Int32, 0);
                        ftsmain.DbMain.AddInParameter(cmdFolio, "GUEST_DEPART_MINUTE", DbType.Int32, 0);
                        ftsmain.DbMain.AddInParameter(cmdFolio, "FR_KEY", DbType.Guid, pr_key_folio);
                        ftsmain.DbMain.AddInParameter(cmdFolio, "GUEST_ID", DbType.String, guest_id);

                        if (ftsmain.IsMultiSite)
                        {
                            GARRERIA.Global.Command comm = new GARRERIA.Global.Command(cmdFolio.CommandText, cmdFolio.CommandTimeout, cmdFolio.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter p in cmdFolio.Parameters)
                            {
                                comm.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", comm, dbTrans);
                        }

                        ftsmain.DbMain.ExecuteNonQuery(cmdFolio, dbTrans);
                    }

                    // Reached only after every guest update ran without throwing.
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Commit();
                    }
                    else
                    {
                        ftsmain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so the exception rethrown below is the one from
                // the failing update.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        dbTrans.Rollback();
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

        /*
         *----------------------------------
         * Late check-out charge
         * -------------------------------- 
         */
        public void ChargeCheckOutAfter(Ht_Folio_Billing ht_folio_billing)
        {
            // An empty folio table means nothing is loaded, so no charge is added.
            if (this.DataTable.Rows.Count == 0)
                return;

            // A folio already checked out gets no new late charge.
            if ((string)this.DataTable.Rows[0]["STATUS"] == HotelEnum.FolioStatus.CHECKOUT.ToString())
                return;

            /* ------------------------------------
             * Chi tinh phu tro cho phieu theo ngay
             * ------------------------------------
             */
            if ((short)this.DataTable.Rows[0]["HOURLY"] == (short)HotelEnum.YesNo.Yes)
                return;


            // Converts the clock to fractional hours, for example 13:30 becomes 13 + 30/60 = 13.5;
            // the decimal cast keeps 30/60 from being integer-divided to 0.
            decimal mTime = DateTime.Now.Hour + (decimal)DateTime.Now.Minute / 60;

            // Both values are looked up for the same time; a non-zero percent takes precedence
            // over the amount when the row is priced below.
            decimal mPercent = Ht_Charges_Check_Out_After.GetChargesPercent(this.GARRERIAMain, mTime);
            decimal mAmount = Ht_Charges_Check_Out_After.GetChargesAmount(this.GARRERIAMain, mTime);

            // No configured charge for this time of day means nothing to add and no question is
            // asked.
            if (mPercent == 0 && mAmount == 0)
                return;


            // The late charge service and its VAT id come from system variables, so the billing
            // row's service and tax depend on that configuration.
            string strServiceID = (string)this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER");
            string strVataID = (string)this.GARRERIAMain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER_VAT_TAX_ID");


            // Neu danh khoan nay da tinh roi -> exit;
            if (ht_folio_billing.CheckExistsService(strServiceID))
                return;


            //Hoi khach hang co muon tinh ksl khong: Nguoi VN quen check out gio trua roi.
            if (GARRERIAMessageBox.ShowYesNoMessage2(this.GARRERIAMain.MsgManager.Localize("MSG_CHARGE_CHECK_OUT_AFTER")) == 1)
            {
                // The row is added only when the message box returns 1; any other answer leaves
                // the billing unchanged.
                DataRow dr = ht_folio_billing.AddNew();

                // Both keys point at this folio's PR_KEY, tying the charge line to the folio it
                // was raised on.
                dr["FR_KEY"] = this.DataTable.Rows[0]["PR_KEY"];
                dr["FR_KEY_ORIG"] = this.DataTable.Rows[0]["PR_KEY"];

                // Dat Service_ID
                dr["SERVICE_ID"] = strServiceID;
                // Looked up by primary key in the DM_SERVICE table of the same DataSet; if the
                // service is not found, DESCRIPTION and IS_VAT keep the values AddNew gave them
                // and ITEM_NAME copies that DESCRIPTION.
                DataRow service_row = ((DataSet)this.DataSet).Tables["DM_SERVICE"].Rows.Find(dr["SERVICE_ID"]);
                if (service_row != null)
                {
                    dr["DESCRIPTION"] = service_row["SERVICE_NAME"];
                    dr["IS_VAT"] = service_row["IS_VAT"];
                }

                // The service doubles as the billed item, so item id and name mirror the service
                // id and description.
                dr["ITEM_ID"] = dr["SERVICE_ID"];
                dr["ITEM_NAME"] = dr["DESCRIPTION"];

                //Tinh theo gia phong
                if (mPercent != 0)
                {
                    // Percentage pricing follows the folio's own currency and exchange rate,
                    // because it is derived from the folio's room rate.
                    dr["CURRENCY_ID"] = this.DataTable.Rows[0]["CURRENCY_ID"];
                    dr["EXCHANGE_RATE"] = this.DataTable.Rows[0]["EXCHANGE_RATE"];
                    dr["QUANTITY"] = 1;

                    // Unit price is today's rate times mPercent as returned, with no division by
                    // 100: if GetChargesPercent returned 0.5 and the rate were 400, the unit price
                    // would be 200.
                    dr["UNIT_PRICE_ORIG"] = GetHTRate(DateTime.Today) * mPercent;
                }
                else     //Tinh theo dong / gio
                {
                    // A fixed amount is billed in the main currency, which is why the exchange
                    // rate is forced to 1.
                    dr["CURRENCY_ID"] = this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
                    dr["EXCHANGE_RATE"] = 1;
                    dr["QUANTITY"] = 1;

                    // The fixed amount from the lookup becomes the unit price with quantity 1.
                    dr["UNIT_PRICE_ORIG"] = mAmount;
                }

                dr["VAT_TAX_ID"] = strVataID;
                // The stored VAT rate is divided by 100, so a table value of 10 becomes 0.1 on the
                // billing row.
                dr["VAT_TAX_RATE"] = Convert.ToDecimal(this.GARRERIAMain.TableManager.GetRowValue(this.DataSet.Tables["DM_VAT_TAX"], strVataID, "VAT_TAX_RATE")) / 100;


                // The split choice depends on the result of CheckPrKeyBookingDetail for this
                // folio's booking detail key: false uses the default split id and name from system
                // variables.
                if (!Ht_Booking_Detail.CheckPrKeyBookingDetail(this.GARRERIAMain, this.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"]))
                {
                    dr["SPLIT_NO_ID"] = Convert.ToInt16(this.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
                    dr["SPLIT_NO_NAME"] = this.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                }
                else
                {
                    // When the check succeeds the line goes to split 0, named by the
                    // SPLIT_NO_NAME_ZERO system variable.
                    dr["SPLIT_NO_ID"] = 0;
                    dr["SPLIT_NO_NAME"] = this.GARRERIAMain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");
                }

                // EndEdit closes the row edit before the billing object is notified, so the
                // notifications see the completed values.
                dr.EndEdit();
                // The billing object is told about the QUANTITY change and then about the row as a
                // whole, in that order, after all price and tax fields have been set.
                ht_folio_billing.ColumnValueChanged(dr, "QUANTITY");
                ht_folio_billing.ColumnValueChanged(dr);
            }
        }
    }
}
