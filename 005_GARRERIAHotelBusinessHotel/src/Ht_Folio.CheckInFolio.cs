/*
 * Adds an optional early check-in charge to a hotel folio and then checks the folio and its guests
 * in. ChargeCheckInBefore decides whether a charge applies, asks the user to confirm it, and
 * builds an unsaved billing object. Both CheckInFolio overloads call it first. They then build two
 * UPDATE commands: one for the folio and one for its guests, either all guests or a single guest.
 * Both updates and the optional billing run in one transaction, and on multi-site setups each
 * command is first written to the data log inside that transaction.
 */
using System;
using System.Data;
using System.Drawing;
using GARRERIA.Global.Class;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Hotel;
using System.Data.Common;

namespace GARRERIA.HotelBusiness.Hotel
{
    public partial class Ht_Folio : ObjectBase
    {
        /// <summary>
        /// Returns an unsaved Ht_Folio_Billing holding one charge row, or null when no charge
        /// applies or the user declines. It never writes to the database, so the caller must save
        /// the result inside its own transaction. Checks run in order and the first match returns
        /// null: the folio is already CHECKIN, the folio is HOURLY = 1, both configured charge
        /// values are zero, or the service is already billed on the folio.
        /// </summary>
        public static Ht_Folio_Billing ChargeCheckInBefore(GARRERIAMain ftsmain, object pr_key_folio)
        {
            #region Check Charge
            // These three locals are reused by each query below; every query gets a fresh command
            // and its own PR_KEY parameter.
            string sql;
            DbCommand cmd;
            object result;

            // The folio key is bound as a parameter, while the status literal comes from the enum
            // name. Any row found means the folio is already checked in, so no second charge is
            // built.
            sql = "select PR_KEY from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'";
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
            result = ftsmain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
                return null;
            
            // Hourly folios are excluded from this charge; any matching row returns null.
            sql = "select PR_KEY from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and HOURLY =1 ";
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
            result = ftsmain.DbMain.ExecuteScalar(cmd);
            if (result != null && result != DBNull.Value)
                return null;
            
            // Converts the current clock time to decimal hours, for example 09:30 becomes 9 +
            // 30/60 = 9.5. Both charge lookups use this value.
            decimal czCurrentTime = System.DateTime.Now.Hour + DateTime.Now.Minute / (decimal)60;
            decimal czPercent = Ht_Charges_Check_In_Before.GetChargesPercent(ftsmain, czCurrentTime);
            decimal czAmount = Ht_Charges_Check_In_Before.GetChargesAmount(ftsmain, czCurrentTime);
            // Both values zero means no charge rule covers the current time. A non-zero percent
            // takes precedence over the amount further down.
            if (czPercent == 0 && czAmount == 0)
                return null;
            // The charge service and its VAT tax come from system variables. The service ID is
            // also used to detect an earlier charge, which makes repeated calls produce at most
            // one such billing line.
            string serviceID = (string)ftsmain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE");
            string vatTaxID = (string)ftsmain.SystemVars.GetSystemVar("SERVICE_ID_CHARGE_CHECK_IN_BEFORE_VAT_TAX_ID");
            if (Ht_Folio_Billing.CheckExistsService(ftsmain, pr_key_folio, serviceID)) 
                //service da cap nhat roi
                return null;
            // The modal Yes/No prompt runs before any transaction is opened by the caller.
            // Answering No returns null, and check-in then proceeds without a charge.
            if (GARRERIAMessageBox.ShowYesNoMessage2(ftsmain.MsgManager.Localize("MSG_CHARGE_CHECK_IN_BEFORE")) == FMessageBoxButton.Yes)
            {
                // Reads the rate keys and currency of the folio, needed to price a
                // percentage-based charge.
                sql = "select ROOM_CLASS_ID,RATE_TYPE_ID,SEASON_ID,MARKET_ID,PR_DETAIL_ID,CURRENCY_ID,EXCHANGE_RATE from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                using (IDataReader reader = ftsmain.DbMain.ExecuteReader(cmd))
                {
                    // Returns from inside the first row, so at most one billing row is built. If
                    // the folio key matches no row, the method falls through to return null.
                    while (reader.Read())
                    {
                        HT_Rate oRate = new HT_Rate(ftsmain);
                        // The billing object is created for room information use. The row added
                        // next is linked to the folio through both FR_KEY and FR_KEY_ORIG.
                        Ht_Folio_Billing foBilling = new Ht_Folio_Billing(ftsmain, true, HotelEnum.HtFolioBillingUseIn.InformationRoom);
                        DataRow dr = foBilling.AddNew();
                        dr["FR_KEY"] = pr_key_folio;
                        dr["FR_KEY_ORIG"] = pr_key_folio;
                        dr["SERVICE_ID"] = serviceID;
                        // Looks up the service by primary key in the DM_SERVICE definition. If it
                        // is not found, DESCRIPTION and IS_VAT stay unset and ITEM_NAME copies the
                        // unset description.
                        DataRow service_rows = ftsmain.TableManager.LoadTableDefinition("DM_SERVICE").Rows.Find(dr["SERVICE_ID"]);
                        if (service_rows != null)
                        {
                            dr["DESCRIPTION"] = service_rows["SERVICE_NAME"];
                            dr["IS_VAT"] = service_rows["IS_VAT"];
                        }
                        dr["ITEM_ID"] = dr["SERVICE_ID"];
                        dr["ITEM_NAME"] = dr["DESCRIPTION"];
                        // Percentage mode prices in the folio's own currency and exchange rate.
                        // The unit price is today's room rate for the folio's season, market,
                        // detail, rate type and room class, multiplied directly by the percent
                        // value with no division by 100. For example, a rate of 200 and a percent
                        // value of 0.5 give 100.
                        if (czPercent != 0) //check roi tinh phan tram
                        {
                            dr["CURRENCY_ID"] = reader["CURRENCY_ID"];
                            dr["EXCHANGE_RATE"] = reader["EXCHANGE_RATE"];
                            dr["QUANTITY"] = 1;
                            dr["UNIT_PRICE_ORIG"] = oRate.GetHTRate(reader["SEASON_ID"].ToString(), reader["MARKET_ID"].ToString(), 
                                reader["PR_DETAIL_ID"].ToString(), reader["RATE_TYPE_ID"].ToString(), reader["ROOM_CLASS_ID"].ToString(), 
                                reader["CURRENCY_ID"].ToString(), System.DateTime.Today, System.DateTime.Today) * czPercent;
                        }
                        else
                        {
                            // Fixed-amount mode bills in the main currency at exchange rate 1,
                            // using the configured amount as the unit price.
                            dr["CURRENCY_ID"] = ftsmain.SystemVars.GetSystemVar("MAIN_CURRENCY");
                            dr["EXCHANGE_RATE"] = 1;
                            dr["QUANTITY"] = 1;
                            dr["UNIT_PRICE_ORIG"] = czAmount;
                        }
                        dr["VAT_TAX_ID"] = vatTaxID;
                        // DM_VAT_TAX stores the rate as a percentage, which is divided by 100
                        // here. For example, 10 becomes 0.1.
                        dr["VAT_TAX_RATE"] = Convert.ToDecimal(ftsmain.TableManager.GetRowValue(ftsmain.TableManager.LoadTableDefinition("DM_VAT_TAX"), vatTaxID, "VAT_TAX_RATE")) / 100;

                        // The split number depends on the folio's booking detail key. When the
                        // check on that key fails, the default split ID and name from system
                        // variables are used; otherwise split 0 with its own configured name is
                        // used.
                        if (!Ht_Booking_Detail.CheckPrKeyBookingDetail(ftsmain, GetPrKeyBookingDetail(ftsmain, pr_key_folio)))
                        {
                            dr["SPLIT_NO_ID"] = Convert.ToInt16(ftsmain.SystemVars.GetSystemVar("SPLIT_NO_ID_DEFAULT"));
                            dr["SPLIT_NO_NAME"] = ftsmain.SystemVars.GetSystemVar("SPLIT_NO_NAME_DEFAULT");
                        }
                        else
                        {
                            dr["SPLIT_NO_ID"] = 0;
                            dr["SPLIT_NO_NAME"] = ftsmain.SystemVars.GetSystemVar("SPLIT_NO_NAME_ZERO");
                        }
                        // Ends the row edit, then passes the row through the billing object's
                        // change handling. It is called first for QUANTITY and then without a
                        // column name, before the object is handed back unsaved.
                        dr.EndEdit();
                        foBilling.ColumnValueChanged(dr, "QUANTITY");
                        foBilling.ColumnValueChanged(dr);
                        return foBilling;
                    }
                }
                return null;
            }
            else
                return null;
            #endregion
        }

        /// <summary>
        /// Checks in every guest of the folio who is still in BOOKING status. An open POS shift is
        /// required, and its key is stored on the folio. The charge prompt and all command building
        /// happen before the connection opens. The folio update, guest update and optional charge
        /// then run in one transaction, and any failure rolls back and is rethrown as
        /// GARRERIAException.
        /// </summary>
        public static void CheckInFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            // Guid.Empty means no shift is open; the method stops here before prompting or
            // touching the database.
            if (ftsmain.UserInfo.POSShiftKey == System.Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            // Stays null in Online mode and until the connection opens in Normal mode. The catch
            // block relies on this when it rolls back.
            DbTransaction dbTransaction = null;
            try
            {
                // Runs while the folio is still in BOOKING, so the early-charge checks see the
                // status from before check-in.
                Ht_Folio_Billing foBillingCheckIn = ChargeCheckInBefore(ftsmain, pr_key_folio);
                #region tu dong check guest ve '1: in'
                string sql = "select ROOM_ID from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                // The ROOM_ID result is not kept; the method goes on to reassign the command.
                ftsmain.DbMain.ExecuteScalar(cmd);
                // The date and time are captured once, so ARRIVE_*, MOVE_* and the guests'
                // GUEST_ARRIVE_* all get the same values.
                DateTime movedate = DateTime.Today;
                int movehour = DateTime.Now.Hour;
                int moveminute = DateTime.Now.Minute;
                // Only a folio still in BOOKING is changed. A folio already checked in or in any
                // other status matches no row, and the update affects nothing without raising an
                // error.
                sql = "update HT_FOLIO set STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', " + 
                    "ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE") + ", ARRIVE_HOUR = " + ftsmain.BuildParameterName("ARRIVE_HOUR") + 
                    ", ARRIVE_MINUTE = " + ftsmain.BuildParameterName("ARRIVE_MINUTE") +
                    ", MOVE_DATE = " + ftsmain.BuildParameterName("MOVE_DATE") + ", MOVE_HOUR = " + ftsmain.BuildParameterName("MOVE_HOUR") +
                    ", MOVE_MINUTE = " + ftsmain.BuildParameterName("MOVE_MINUTE") +
                    ", HT_SHIFT_PR_KEY_CHECK_IN = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") +
                    " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(cmd, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, ftsmain.UserInfo.POSShiftKey);
                // Moves every guest row of the folio that is in BOOKING to CHECKIN. Guests in any
                // other status keep their values.
                sql = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', " + 
                    "GUEST_ARRIVE_DATE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_DATE") + ", GUEST_ARRIVE_HOUR = " + ftsmain.BuildParameterName("GUEST_ARRIVE_HOUR") +
                    ", GUEST_ARRIVE_MINUTE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_MINUTE") +
                    " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and GUEST_STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
                DbCommand cmdGuest = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmdGuest, "FR_KEY", DbType.Guid, pr_key_folio);
                #endregion
                using (DbConnection dbMainConnection = ftsmain.DbMain.CreateConnection())
                {
                    // In Normal mode a local connection and ADO.NET transaction are used. In other
                    // modes the data layer's online transaction is used and dbTransaction stays
                    // null.
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                    {
                        dbMainConnection.Open();
                        dbTransaction = dbMainConnection.BeginTransaction();
                    }
                    else ftsmain.DbMain.BeginTransactionOnline();
                    // On multi-site setups the folio update is copied into a Global.Command,
                    // including text, timeout, type and every parameter's value. It is logged in
                    // the same transaction before it runs, so the log entry and the update commit
                    // or roll back together.
                    if (ftsmain.IsMultiSite)
                    {
                        Global.Command oCommand = new Global.Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter tParameter in cmd.Parameters)
                            {
                                oCommand.Parameters.Add(new Global.Parameter(tParameter.DbType, tParameter.Direction, tParameter.ParameterName,
                                    tParameter.Size, tParameter.SourceColumn, tParameter.SourceColumnNullMapping, tParameter.SourceVersion, tParameter.Value));
                            }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", oCommand, dbTransaction);
                    }
                    // The folio update runs first, then the guest update, then the billing save.
                    ftsmain.DbMain.ExecuteNonQuery(cmd, dbTransaction);
                    if (ftsmain.IsMultiSite)
                    {
                        Global.Command oCommand = new Global.Command(cmdGuest.CommandText, cmdGuest.CommandTimeout, cmdGuest.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter tParameter in cmdGuest.Parameters)
                            {
                                oCommand.Parameters.Add(new Global.Parameter(tParameter.DbType, tParameter.Direction, tParameter.ParameterName,
                                    tParameter.Size, tParameter.SourceColumn, tParameter.SourceColumnNullMapping, tParameter.SourceVersion, tParameter.Value));
                            }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", oCommand, dbTransaction);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(cmdGuest, dbTransaction);
                    // The charge built earlier is saved only when one was accepted; a null result
                    // means check-in without a charge.
                    if (foBillingCheckIn != null)
                    {
                        foBillingCheckIn.UpdateData(dbTransaction);
                    }
                    // The commit path matches the mode that opened the transaction.
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                        dbTransaction.Commit();
                    else ftsmain.DbMain.CommitTransactionOnline();
                }
            }
            catch (Exception ex)
            {
                // Rolls back according to the working mode. The inner empty catch absorbs any
                // failure of the rollback itself, including when no transaction was started yet.
                // This way the original exception is the one wrapped and rethrown.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                        dbTransaction.Rollback();
                    else ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                }
                catch (Exception)
                {
                }
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Works like the overload above, but the guest update is limited to the one guest whose
        /// GUEST_ID matches guest_id. The folio itself is still set to CHECKIN, and the
        /// early-charge check and prompt still run for the whole folio.
        /// </summary>
        public static void CheckInFolio(GARRERIAMain ftsmain, object pr_key_folio, object guest_id)
        {
            if (ftsmain.UserInfo.POSShiftKey == System.Guid.Empty)
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            DbTransaction dbTransaction = null;
            try
            {
                // As in the other overload, this is evaluated before the folio status changes, and
                // the prompt appears before any transaction exists.
                Ht_Folio_Billing foBillingCheckIn = ChargeCheckInBefore(ftsmain, pr_key_folio);
                #region tu dong check guest ve '1: in'
                string sql = "select ROOM_ID from HT_FOLIO where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.ExecuteScalar(cmd);
                DateTime movedate = DateTime.Today;
                int movehour = DateTime.Now.Hour;
                int moveminute = DateTime.Now.Minute;
                // Same folio update as the other overload. Checking in a second guest later finds
                // the folio no longer in BOOKING, so the folio update changes no row while the
                // guest update still applies.
                sql = "update HT_FOLIO set STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', " +
                    "ARRIVE_DATE = " + ftsmain.BuildParameterName("ARRIVE_DATE") + ", ARRIVE_HOUR = " + ftsmain.BuildParameterName("ARRIVE_HOUR") +
                    ", ARRIVE_MINUTE = " + ftsmain.BuildParameterName("ARRIVE_MINUTE") +
                    ", MOVE_DATE = " + ftsmain.BuildParameterName("MOVE_DATE") + ", MOVE_HOUR = " + ftsmain.BuildParameterName("MOVE_HOUR") +
                    ", MOVE_MINUTE = " + ftsmain.BuildParameterName("MOVE_MINUTE") +
                    ", HT_SHIFT_PR_KEY_CHECK_IN = " + ftsmain.BuildParameterName("HT_SHIFT_PR_KEY_CHECK_IN") +
                    " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmd, "ARRIVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmd, "MOVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(cmd, "HT_SHIFT_PR_KEY_CHECK_IN", DbType.Guid, ftsmain.UserInfo.POSShiftKey);
                // The added GUEST_ID condition, bound as a string parameter, restricts the change
                // to the one guest of this folio who is still in BOOKING.
                sql = "update HT_FOLIO_GUEST set GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "', " +
                    "GUEST_ARRIVE_DATE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_DATE") + ", GUEST_ARRIVE_HOUR = " + ftsmain.BuildParameterName("GUEST_ARRIVE_HOUR") +
                    ", GUEST_ARRIVE_MINUTE = " + ftsmain.BuildParameterName("GUEST_ARRIVE_MINUTE") +
                    " where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID") + " and GUEST_STATUS = '" + HotelEnum.FolioStatus.BOOKING.ToString() + "'";
                DbCommand cmdGuest = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_DATE", DbType.Date, movedate);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_HOUR", DbType.Int32, movehour);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ARRIVE_MINUTE", DbType.Int32, moveminute);
                ftsmain.DbMain.AddInParameter(cmdGuest, "FR_KEY", DbType.Guid, pr_key_folio);
                ftsmain.DbMain.AddInParameter(cmdGuest, "GUEST_ID", DbType.String, guest_id);
                #endregion
                // The transaction, logging, execution order and commit follow the same steps as
                // the overload without guest_id.
                using (DbConnection dbMainConnection = ftsmain.DbMain.CreateConnection())
                {
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                    {
                        dbMainConnection.Open();
                        dbTransaction = dbMainConnection.BeginTransaction();
                    }
                    else ftsmain.DbMain.BeginTransactionOnline();
                    // The multi-site log copies the folio command with all its parameters before
                    // it executes in the shared transaction.
                    if (ftsmain.IsMultiSite)
                    {
                        Global.Command oCommand = new Global.Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter tParameter in cmd.Parameters)
                        {
                            oCommand.Parameters.Add(new Global.Parameter(tParameter.DbType, tParameter.Direction, tParameter.ParameterName,
                                tParameter.Size, tParameter.SourceColumn, tParameter.SourceColumnNullMapping, tParameter.SourceVersion, tParameter.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", oCommand, dbTransaction);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(cmd, dbTransaction);
                    // The guest command is logged the same way, including the GUEST_ID parameter.
                    if (ftsmain.IsMultiSite)
                    {
                        Global.Command oCommand = new Global.Command(cmdGuest.CommandText, cmdGuest.CommandTimeout, cmdGuest.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter tParameter in cmdGuest.Parameters)
                        {
                            oCommand.Parameters.Add(new Global.Parameter(tParameter.DbType, tParameter.Direction, tParameter.ParameterName,
                                tParameter.Size, tParameter.SourceColumn, tParameter.SourceColumnNullMapping, tParameter.SourceVersion, tParameter.Value));
                        }
                        Data_Log.InsertDataLog(ftsmain, "COMMAND", oCommand, dbTransaction);
                    }
                    ftsmain.DbMain.ExecuteNonQuery(cmdGuest, dbTransaction);
                    // A charge returned by ChargeCheckInBefore is saved in the same transaction as
                    // both updates.
                    if (foBillingCheckIn != null)
                    {
                        foBillingCheckIn.UpdateData(dbTransaction);
                    }
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                        dbTransaction.Commit();
                    else ftsmain.DbMain.CommitTransactionOnline();
                }
            }
            catch (Exception ex)
            {
                // Same rollback handling as the other overload; a failed rollback is swallowed so
                // the original exception is what is rethrown.
                try
                {
                    if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Normal)
                        dbTransaction.Rollback();
                    else ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                }
                catch (Exception)
                {
                }
                throw new GARRERIAException(ex);
            }
        }
    }
}
