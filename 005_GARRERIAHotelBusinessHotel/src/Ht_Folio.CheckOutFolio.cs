/*
 * Adds a late check-out surcharge to a folio's billing, and checks a folio or a single guest out.
 * ChargeCheckOutAfter reads HT_FOLIO to skip folios that are already checked out or hourly. It
 * then prices the surcharge by the current time of day, asks the user to confirm, and adds rows to
 * the Ht_Folio_Billing passed in without saving them. The CheckOutFolio overloads move folio and
 * guest rows from CheckIn to the checked-out status, stamp them with today's date and the current
 * hour and minute, and set the room to Clean. In offline mode the writes share a connection
 * transaction; in online mode they use DbMain's online transaction calls. In multi-site mode each
 * update command is logged through Data_Log before it runs.
 */
using System;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.Global;
using GARRERIA.Base.Dar;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.Base.Dar.Object;
using FolioStatus = GARRERIA.ShareBusiness.Hotel.HotelEnum.FolioStatus;
using GARRERIA.AccBusiness;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Returns without adding a row or prompting when the folio is checked out or hourly, when
        /// both charge lookups give zero, or when the billing already holds the surcharge service.
        /// Rows are only added to ht_folio_billing in memory, so the caller must still save it.
        /// pr_key_booking_detail is used only to choose the split number.
        /// </summary>
        public static void ChargeCheckOutAfter(GARRERIAMain ftsmain, object pr_key_folio, object pr_key_booking_detail, Ht_Folio_Billing ht_folio_billing)
        {
            // The status is compared with the name of FolioStatus.CheeckOut. Any returned key
            // means the folio has already left, so no surcharge is added. ExecuteScalar gives null
            // when no row matches, which lets the method go on.
            string sql = "select PR_KEY from HT_FOLIO where PR_KEY = " +  ftsmain.BuildParameterName("PR_KEY") + " and STATUS = '" + FolioStatus.CheeckOut.ToString() + "'";
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);
            object isCheckOut = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (isCheckOut !=null && isCheckOut != DBNull.Value)
                return;
            //kiem tra dat gio gio
            sql = "select PR_KEY from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and HOURLY =1 ";
            // The same scalar pattern, now testing HOURLY = 1. An hourly folio is never
            // surcharged.
            dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);
            object hourlyServed = ftsmain.DbMain.ExecuteScalar(dbCommand);
            if (hourlyServed != null && hourlyServed != DBNull.Value)
                return;

            // Current time as decimal hours, for example 14:30 gives 14 + 30/60 = 14.5. The cast
            // to decimal matters, because integer division would make Minute / 60 zero for every
            // minute.
            decimal time = DateTime.Now.Hour + ((decimal)System.DateTime.Now.Minute / 60);
            // Both lookups use the same decimal hour. Below, a nonzero percent wins over the fixed
            // amount; when both are zero there is nothing to charge.
            decimal CHARGE_PERCENT = Ht_Charges_Check_Out_After.GetChargesPercent(ftsmain, time);
            decimal AMOUNT = Ht_Charges_Check_Out_After.GetChargesAmount(ftsmain, time);
            if (CHARGE_PERCENT == 0 && AMOUNT == 0)
                return;
            // The (string) cast yields null for a null system variable and throws
            // InvalidCastException for a non-string value.
            String service_id = (string)ftsmain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER");
            String vat_tax_id = (string)ftsmain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_OUT_AFTER_VAT_TAX_ID");
            // Skips the whole charge when the billing already contains a row for this service, so
            // repeated calls do not stack surcharges in the same billing set.
            if (ht_folio_billing.CheckExistsService(service_id))
                return;
            // The charge is added only when the dialog returns 1; any other answer leaves the
            // billing unchanged.
            if (GARRERIAMessageBox.ShowYesNoMessage2(ftsmain.MsgManager.Localize("MSG_CHARGE_CHECK_OUT_AFTER")) == 1)
            {
                // Reads the folio's rate keys and currency, which the percent branch needs to
                // price the charge from the room rate.
                sql = "select ROOM_CLASS_ID,RATE_TYPE_ID,SEASON_ID,MARKET_ID,PR_DETAIL_ID," +
                "CURRENCY_ID,EXCHANGE_RATE from HT_FOLIO where PR_KEY = " +
                ftsmain.BuildParameterName("PR_KEY");
                dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);
                using (IDataReader idr = ftsmain.DbMain.ExecuteReader(dbCommand))
                {
                    // One billing row is added for each row the reader returns.
                    while (idr.Read())
                    {
                        HT_Rate hTRate = new HT_Rate(ftsmain);
                        // Both FR_KEY and FR_KEY_ORIG point to this folio.
                        DataRow dt_ht_charge_check_out_after = ht_folio_billing.AddNew();
                        dt_ht_charge_check_out_after["FR_KEY"] = pr_key_folio;
                        dt_ht_charge_check_out_after["FR_KEY_ORIG"] = pr_key_folio;
                        dt_ht_charge_check_out_after["SERVICE_ID"] = service_id;
                        // Looks up the service by primary key. If it is not found, DESCRIPTION and
                        // IS_VAT keep their defaults, and ITEM_NAME below copies that default
                        // DESCRIPTION.
                        DataRow serVice = ftsmain.TableManager.LoadTableDefinition("DM_SERVICE").Rows.Find(dt_ht_charge_check_out_after["SERVICE_ID"]);
                        if (serVice != null)
                        {
                            dt_ht_charge_check_out_after["DESCRIPTION"] = serVice["SERVICE_NAME"];
                            dt_ht_charge_check_out_after["IS_VAT"] = serVice["IS_VAT"];
                        }
                        dt_ht_charge_check_out_after["ITEM_ID"] = dt_ht_charge_check_out_after["SERVICE_ID"];
                        dt_ht_charge_check_out_after["ITEM_NAME"] = dt_ht_charge_check_out_after["DESCRIPTION"];
                        // Percent branch: the price is in the folio's own currency and equals
                        // today's room rate times CHARGE_PERCENT as returned, for example a rate
                        // of 800 × 0.5 gives 400.
                        if (CHARGE_PERCENT != 0)
                        {
                            dt_ht_charge_check_out_after["CURRENCY_ID"] = idr["CURRENCY_ID"];
                            dt_ht_charge_check_out_after["EXCHANGE_RATE"] = idr["EXCHANGE_RATE"];
                            dt_ht_charge_check_out_after["QUANTITY"] = 1;
                            // Rate keys are passed as strings, so a DBNull column becomes an empty
                            // string. The same date, DateTime.Today, serves as both range ends.
                            dt_ht_charge_check_out_after["UNIT_PRICE_ORIG"] = hTRate.GetHTRate(idr["SEASON_ID"].ToString(),
                                idr["MARKET_ID"].ToString(), idr["PR_DETAIL_ID"].ToString(), idr["RATE_TYPE_ID"].ToString(),
                                idr["ROOM_CLASS_ID"].ToString(), idr["CURRENCY_ID"].ToString(), DateTime.Today, DateTime.Today) * CHARGE_PERCENT;
                        }
                        else
                        {
                            // Fixed-amount branch: AMOUNT is booked in the main currency with
                            // exchange rate 1, so it is taken as a main-currency value whatever
                            // the folio's currency is.
                            dt_ht_charge_check_out_after["CURRENCY_ID"] = ftsmain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
                            dt_ht_charge_check_out_after["EXCHANGE_RATE"] = 1;
                            dt_ht_charge_check_out_after["QUANTITY"] = 1;
                            dt_ht_charge_check_out_after["UNIT_PRICE_ORIG"] = AMOUNT;
                        }
                        // The VAT id comes from the system variable even when the service row
                        // marks IS_VAT differently.
                        dt_ht_charge_check_out_after["VAT_TAX_ID"] = vat_tax_id;
                        // Stores the rate as a fraction, so a DM_VAT_TAX value of 10 becomes 0.1.
                        // Convert.ToDecimal turns a null lookup result into 0.
                        dt_ht_charge_check_out_after["VAT_TAX_RATE"] = Convert.ToDecimal(ftsmain.TableManager.GetRowValue(ftsmain.TableManager.LoadTableDefinition("DM_VAT_TAX"), vat_tax_id, "VAT_TAX_RATE")) / 100;
                        // When the booking detail check fails, the configured default split is
                        // used. Otherwise the row goes to split 0 with the configured zero-split
                        // name.
                        if (!Ht_Booking_Detail.CheckPrKeyBookingDetail(ftsmain, pr_key_booking_detail))
                        {
                            dt_ht_charge_check_out_after["SPLIT_NO_ID"] = Convert.ToInt16(ftsmain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
                            dt_ht_charge_check_out_after["SPLIT_NO_NAME"] = ftsmain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                        }
                        else
                        {
                            dt_ht_charge_check_out_after["SPLIT_NO_ID"] = 0;
                            dt_ht_charge_check_out_after["SPLIT_NO_NAME"] = ftsmain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");
                        }


                        // EndEdit commits the row's pending edits first. The billing object is
                        // then told about the QUANTITY change and about the row as a whole, so it
                        // can react after all columns above are set.
                        dt_ht_charge_check_out_after.EndEdit();
                        ht_folio_billing.ColumnValueChanged(dt_ht_charge_check_out_after, "QUANTITY");
                        ht_folio_billing.ColumnValueChanged(dt_ht_charge_check_out_after);
                    }
                }
            }
        }

        /// <summary>
        /// Checks out a whole folio: the folio, every guest on it still in CheckIn, and its room,
        /// in one transaction.
        /// </summary>
        public static void CheckOutFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // A check-out needs an open POS shift. Its key is written to
            // HT_SHIFT_PR_KEY_CHECK_OUT, and an empty key stops the method before any read or
            // write.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            DbTransaction trans = null;
            try
            {
                // The room id is read outside the transaction. If no folio matches, roomId is null
                // and is still passed to UpdateRoomStatus.
                string sql = "select ROOM_ID from HT_FOLIO where PR_KEY = " +
                    ftsmain.BuildParameterName("PR_KEY");


                DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);

                object roomId = ftsmain.DbMain.ExecuteScalar(dbCommand);

                // The date and time are captured once, so the folio row and every guest row get
                // the same depart date, hour and minute.
                DateTime departDate = DateTime.Today;
                int departHour = System.DateTime.Now.Hour;
                int departMinute = System.DateTime.Now.Minute;

                // Only a folio still in CheckIn is changed. For a folio in any other status the
                // update affects zero rows without error, and the room status update below still
                // runs.
                sql = "update HT_FOLIO set STATUS = '" + FolioStatus.CheeckOut.ToString() + "'" +
                    ", DEPART_DATE = " + ftsmain.BuildParameterName("DEPART_DATE") +
                    ", DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR") +
                    ", DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE") +
                    ", HT_SHIFT_PR_KEY_CHECK_OUT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT") +
                    " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                    " and STATUS = '" + FolioStatus.CheckIn.ToString() + "'";

                DbCommand folioCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_DATE", DbType.Date, departDate);
                ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_HOUR", DbType.Int32, departHour);
                ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_MINUTE", DbType.Int32, departMinute);
                ftsmain.DbMain.AddInParameter(folioCommand, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(folioCommand, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, ftsmain.UserInfo.POSShiftKey);

                // Guests are matched by FR_KEY, the folio key, so every checked-in guest on the
                // folio is moved; guests in other statuses keep theirs.
                sql = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + FolioStatus.CheeckOut.ToString() + "'" +
                        ", GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE") +
                        ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") +
                        ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") +
                        " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") +
                        " and GUEST_STATUS = '" + FolioStatus.CheckIn.ToString() + "'";

                DbCommand guestCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_DATE", DbType.Date, departDate);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_HOUR", DbType.Int32, departHour);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_MINUTE", DbType.Int32, departMinute);
                ftsmain.DbMain.AddInParameter(guestCommand, "FR_KEY", DbType.Guid, pr_key_folio);

                // The connection is opened only in offline mode. In online mode trans stays null
                // and is passed as null to the calls below, which then rely on DbMain's online
                // transaction.
                using (DbConnection connection = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                    {
                        connection.Open();
                        trans = connection.BeginTransaction();
                    }
                    else
                    {
                        ftsmain.DbMain.BeginTransactionOnline();
                    }

                    // In multi-site mode the command text and every parameter value are copied
                    // into a Global.Command and logged with the same trans before the update runs.
                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command command = new GARRERIA.Global.Command(folioCommand.CommandText, folioCommand.CommandTimeout, folioCommand.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in folioCommand.Parameters)
                        {
                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", command, trans);
                    }

                    // The folio row is updated before the guests.
                    ftsmain.DbMain.ExecuteNonQuery(folioCommand, trans);

                    if (ftsmain.IsMultiSite)
                    {
                        GARRERIA.Global.Command command = new GARRERIA.Global.Command(guestCommand.CommandText, guestCommand.CommandTimeout, guestCommand.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter p in guestCommand.Parameters)
                        {
                            command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", command, trans);
                    }

                    ftsmain.DbMain.ExecuteNonQuery(guestCommand, trans);

                    // Sets the room to Clean inside the same transaction as the status updates.
                    Ht_Room_Status.UpdateRoomStatus(ftsmain, roomId, RoomStatus.Clean.ToString(), trans);

                    // Commits the way the transaction was opened: offline commits trans, online
                    // commits through DbMain.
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
                // Any error raised while rolling back is swallowed so the original exception is
                // the one rethrown. In offline mode, if the failure came before BeginTransaction,
                // trans is null and Rollback's NullReferenceException is swallowed too.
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
                catch (Exception ex2)
                {
                }
                // The caller receives the original error wrapped in a GARRERIAException.
                throw new GARRERIAException(ex);
            }
        }


        /// <summary>
        /// With all = true, the folio is checked out and its room set to Clean, but only the guest
        /// matching guest_id is updated. With all = false, only that guest row changes, and the
        /// folio and room are left alone.
        /// </summary>
        public static void CheckOutFolio(GARRERIAMain ftsmain, object pr_key_folio, object guest_id, bool all)
        {
            // Same shift check as the single-argument overload, applied to both branches.
            if (ftsmain.UserInfo.POSShiftKey == Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");

            if (all)
            {
                DbTransaction trans = null;
                try
                {
                    string sql = "select ROOM_ID from HT_FOLIO where PR_KEY = " +
                        ftsmain.BuildParameterName("PR_KEY");

                    DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.Guid, pr_key_folio);

                    object roomId = ftsmain.DbMain.ExecuteScalar(dbCommand);

                    // As in the other overload, one captured timestamp is shared by the folio and
                    // the guest update.
                    DateTime departDate = DateTime.Today;
                    int departHour = System.DateTime.Now.Hour;
                    int departMinute = System.DateTime.Now.Minute;

                    sql = "update HT_FOLIO set STATUS = '" + FolioStatus.CheeckOut.ToString() + "'" +
                        ", DEPART_DATE = " + ftsmain.BuildParameterName("DEPART_DATE") +
                        ", DEPART_HOUR = " + ftsmain.BuildParameterName("DEPART_HOUR") +
                        ", DEPART_MINUTE = " + ftsmain.BuildParameterName("DEPART_MINUTE") +
                        ", HT_SHIFT_PR_KEY_CHECK_OUT = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_OUT") +
                        " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") +
                        " and STATUS = '" + FolioStatus.CheckIn.ToString() + "'";

                    DbCommand folioCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_DATE", DbType.Date, departDate);
                    ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_HOUR", DbType.Int32, departHour);
                    ftsmain.DbMain.AddInParameter(folioCommand, "DEPART_MINUTE", DbType.Int32, departMinute);
                    ftsmain.DbMain.AddInParameter(folioCommand, "PR_KEY", DbType.Guid, pr_key_folio);
                    ftsmain.DbMain.AddInParameter(folioCommand, "HT_SHIFT_PR_KEY_CHECK_OUT", DbType.Guid, ftsmain.UserInfo.POSShiftKey);

                    // Unlike the other overload, this filter adds GUEST_ID. Other checked-in
                    // guests on the folio keep CheckIn even though the folio itself becomes
                    // checked out.
                    sql = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + FolioStatus.CheeckOut.ToString() + "'" +
                            ", GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE") +
                            ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") +
                            ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") +
                            " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") +
                            " and GUEST_STATUS = '" + FolioStatus.CheckIn.ToString() + "'";

                    DbCommand guestCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_DATE", DbType.Date, departDate);
                    ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_HOUR", DbType.Int32, departHour);
                    ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_MINUTE", DbType.Int32, departMinute);
                    ftsmain.DbMain.AddInParameter(guestCommand, "FR_KEY", DbType.Guid, pr_key_folio);
                    // GUEST_ID is bound as a string, while FR_KEY is a Guid.
                    ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_ID", DbType.String, guest_id);

                    using (DbConnection connection = ftsmain.DbMain.CreateConnection())
                    {
                        if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                        {
                            connection.Open();
                            trans = connection.BeginTransaction();
                        }
                        else
                        {
                            ftsmain.DbMain.BeginTransactionOnline();
                        }

                        // The same multi-site logging as the other overload, done for both
                        // commands before each one runs.
                        if (ftsmain.IsMultiSite)
                        {
                            GARRERIA.Global.Command command = new GARRERIA.Global.Command(folioCommand.CommandText, folioCommand.CommandTimeout, folioCommand.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter p in folioCommand.Parameters)
                            {
                                command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", command, trans);
                        }

                        ftsmain.DbMain.ExecuteNonQuery(folioCommand, trans);

                        if (ftsmain.IsMultiSite)
                        {
                            GARRERIA.Global.Command command = new GARRERIA.Global.Command(guestCommand.CommandText, guestCommand.CommandTimeout, guestCommand.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter p in guestCommand.Parameters)
                            {
                                command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", command, trans);
                        }

                        ftsmain.DbMain.ExecuteNonQuery(guestCommand, trans);

                        // Sets the room to Clean in the same transaction as the folio and guest
                        // updates.
                        Ht_Room_Status.UpdateRoomStatus(ftsmain, roomId, RoomStatus.Clean.ToString(), trans);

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
                    // Rollback follows the same pattern: rollback errors are swallowed and the
                    // original exception is wrapped and rethrown.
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
                    catch (Exception ex2)
                    {
                    }
                    throw new GARRERIAException(ex);
                }
            }
            else
            {
                // Guest-only path: one guest row moves from CheckIn to the checked-out status. No
                // folio status, shift key or room status is touched.
                string sql = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + FolioStatus.CheeckOut.ToString() + "'" +
                        ", GUEST_DEPART_DATE = " + ftsmain.BuildParameterName("GUEST_DEPART_DATE") +
                        ", GUEST_DEPART_HOUR = " + ftsmain.BuildParameterName("GUEST_DEPART_HOUR") +
                        ", GUEST_DEPART_MINUTE = " + ftsmain.BuildParameterName("GUEST_DEPART_MINUTE") +
                        " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") +
                        " and GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") +
                        " and GUEST_STATUS = '" + FolioStatus.CheckIn.ToString() + "'";

                DbCommand guestCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
                // The date, hour and minute are read from the clock directly here rather than
                // captured first.
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_DATE", DbType.Date, DateTime.Today);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_HOUR", DbType.Int32, System.DateTime.Now.Hour);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_DEPART_MINUTE", DbType.Int32, System.DateTime.Now.Minute);
                ftsmain.DbMain.AddInParameter(guestCommand, "FR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(guestCommand, "GUEST_ID", DbType.String, guest_id);

                // A transaction is opened only in multi-site mode, so the Data_Log entry and the
                // guest update are given the same trans.
                if (ftsmain.IsMultiSite)
                {
                    DbTransaction trans = null;
                    try
                    {
                        using (DbConnection connection = ftsmain.DbMain.CreateConnection())
                        {
                            if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                            {
                                connection.Open();
                                trans = connection.BeginTransaction();
                            }
                            else
                            {
                                ftsmain.DbMain.BeginTransactionOnline();
                            }

                            // The command is copied for the log in the same way as in the all
                            // branch, then logged before it runs.
                            GARRERIA.Global.Command command = new GARRERIA.Global.Command(guestCommand.CommandText, guestCommand.CommandTimeout, guestCommand.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter p in guestCommand.Parameters)
                            {
                                command.Parameters.Add(new GARRERIA.Global.Parameter(p.DbType, p.Direction, p.ParameterName, p.Size, p.SourceColumn, p.SourceColumnNullMapping, p.SourceVersion, p.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", command, trans);

                            ftsmain.DbMain.ExecuteNonQuery(guestCommand, trans);

                            // Commits the way the transaction was opened, offline through trans
                            // and online through DbMain.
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
                        // Rollback errors are swallowed here too, and the original exception is
                        // wrapped and rethrown.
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
                        catch (Exception ex2)
                        {
                        }
                        throw new GARRERIAException(ex);
                    }
                }
                else
                {
                    // Without multi-site, the update runs on its own with no transaction and no
                    // log. Exceptions here are not wrapped in GARRERIAException.
                    ftsmain.DbMain.ExecuteNonQuery(guestCommand);
                }
            }

        }
    }
}
