/*
 * Adds rate and price lookups to the Ht_Folio business object, plus static database helpers for
 * folio rows. The three private rate methods read season, market, detail, room class, currency and
 * TRAN_DATE from the current folio row. They pass these values to a shared HT_Rate object, which
 * is created on first use and then reused. The static helpers take a GARRERIAMain and run
 * parameterized queries through its DbMain against HT_FOLIO, HT_BOOKING_DETAIL and HT_BOOKING.
 * GetPrice reads only the loaded DataSet, and it prefers a per-date HT_FOLIO_PRICE row over the
 * folio's UNIT_PRICE_ORIG.
 */
using System;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness;

namespace GARRERIA.HotelBusiness.Hotel
{
    /// <summary>
    /// Summary description for Ht_Folio.
    /// </summary>
    public partial class Ht_Folio : ObjectBase
    {
        private decimal GetHTRateHourly(short quantity, DateTime datecharge)
        {
            // A failed IsValidRow(0) check yields a rate of 0 before any folio column is read.
            if (!IsValidRow(0)) return 0;
            if(mHT_Rate == null) mHT_Rate = new HT_Rate(GARRERIAMain);
            // The rate key comes from the folio row's own columns plus the caller's datecharge.
            // TRAN_DATE must hold a DateTime or the cast throws.
            return mHT_Rate.GetHTRate(this.GetValue("SEASON_ID").ToString(),this.GetValue("MARKET_ID").ToString(),this.GetValue("PR_DETAIL_ID").ToString(),this.GetValue("RATE_TYPE_ID").ToString(),this.GetValue("ROOM_CLASS_ID").ToString(),this.GetValue("CURRENCY_ID").ToString(),(DateTime)this.GetValue("TRAN_DATE"), datecharge);
        }

        private decimal GetHTRate(DateTime datecharge)
        {
            if (!IsValidRow(0)) return 0;
            if(mHT_Rate == null) mHT_Rate = new HT_Rate(GARRERIAMain);
            return mHT_Rate.GetHTRate(this.GetValue("SEASON_ID").ToString(),this.GetValue("MARKET_ID").ToString(),this.GetValue("PR_DETAIL_ID").ToString(),this.GetValue("RATE_TYPE_ID").ToString(),this.GetValue("ROOM_CLASS_ID").ToString(),this.GetValue("CURRENCY_ID").ToString(),(DateTime)this.GetValue("TRAN_DATE"), datecharge);
        }

        /// <summary>
        /// Does the same lookup as GetHTRate(DateTime), but uses the caller's rate type in place of
        /// the row's RATE_TYPE_ID, so another rate type can be priced without changing the folio.
        /// </summary>
        private decimal GetHTRate(string rate_type_id,DateTime datecharge)
        {
            if (!IsValidRow(0)) return 0;
            if(mHT_Rate == null) mHT_Rate = new HT_Rate(GARRERIAMain);
            return mHT_Rate.GetHTRate(this.GetValue("SEASON_ID").ToString(),this.GetValue("MARKET_ID").ToString(),this.GetValue("PR_DETAIL_ID").ToString(),rate_type_id,this.GetValue("ROOM_CLASS_ID").ToString(),this.GetValue("CURRENCY_ID").ToString(),(DateTime)this.GetValue("TRAN_DATE"), datecharge);
        }

        /// <summary>
        /// Returns true when at least one folio for the booking detail has a ROOM_ID that is not
        /// the empty string. ExecuteScalar gives null when no row matches. In SQL, rows with a NULL
        /// ROOM_ID also fail the &lt;&gt; '' test, so they do not count.
        /// </summary>
        public static bool IsAsignmentBookingDetail(GARRERIAMain ftsmain,object pr_key_booking_detail)
        {
            string l_querry_string = "SELECT PR_KEY FROM HT_FOLIO WHERE ROOM_ID <> '' AND PR_KEY_BOOKING_DETAIL = " + ftsmain.BuildParameterName("PR_KEY_BOOKING_DETAIL");
            DbCommand l_command = ftsmain.DbMain.GetSqlStringCommand(l_querry_string);
            ftsmain.DbMain.AddInParameter(l_command, "PR_KEY_BOOKING_DETAIL", DbType.Guid,pr_key_booking_detail);
            object l_result  = ftsmain.DbMain.ExecuteScalar(l_command);
            if (l_result != null && l_result != DBNull.Value) return true; 
            return false;
        }

        /// <summary>
        /// Turns a folio into a daily one by setting TRAN_ID to the INDIVIDUAL_DAILY name and
        /// HOURLY to 0 on the row whose PR_KEY matches.
        /// </summary>
        public static void HourlyToDaily(GARRERIAMain ftsmain,object pr_key_folio)
        {
            try
            {
                string l_querry_string = "UPDATE HT_FOLIO SET "
                    + " TRAN_ID = " + ftsmain.BuildParameterName("TRAN_ID")
                    + ", HOURLY = " + ftsmain.BuildParameterName("HOURLY")
                    + " where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
                
                DbCommand l_command = ftsmain.DbMain.GetSqlStringCommand(l_querry_string);
                ftsmain.DbMain.AddInParameter(l_command, "TRAN_ID", DbType.String , BookingIndividualType.INDIVIDUAL_DAILY.ToString());
                ftsmain.DbMain.AddInParameter(l_command, "HOURLY", DbType.Int32 ,0);
                ftsmain.DbMain.AddInParameter(l_command, "PR_KEY", DbType.Guid ,pr_key_folio);
                // On a multi-site setup, the update is first copied into the data log and both run
                // in one transaction. Otherwise the update runs alone and no log entry is written.
                if (ftsmain.IsMultiSite)
                {
                    DbTransaction l_transaction = null;
                    try
                    {
                        using (DbConnection cnn = ftsmain.DbMain.CreateConnection())
                        {
                            if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                            {
                                cnn.Open();
                                l_transaction = cnn.BeginTransaction();
                            }
                            else
                            {
                                ftsmain.DbMain.BeginTransactionOnline();
                            }
                            // The log entry copies the command text and every parameter with its
                            // value, so the log holds the full statement as executed.
                            Global.Command l_command_log = new GARRERIA.Global.Command(l_command.CommandText, l_command.CommandTimeout, l_command.CommandType, null, UpdateRowSource.None);
                            foreach (DbParameter par in l_command.Parameters)
                            {
                                l_command_log.Parameters.Add(new GARRERIA.Global.Parameter(par.DbType, par.Direction, par.ParameterName, par.Size, par.SourceColumn, par.SourceColumnNullMapping, par.SourceVersion, par.Value));
                            }
                            Data_Log.InsertDataLog(ftsmain, "COMMAND", l_command_log, l_transaction);
                            // Runs after the log insert and inside the same transaction, so a
                            // failure in either step rolls back both.
                            ftsmain.DbMain.ExecuteNonQuery(l_command,l_transaction);
                            if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                            {
                                 l_transaction.Commit();
                            }
                            else
                            {
                                 ftsmain.DbMain.CommitTransactionOnline();
                            }
                        }
                    }
                    catch 
                    {
                        try
                        {
                            // In online mode l_transaction is null and DbMain's transaction is
                            // rolled back. The original exception is still rethrown below.
                            if (ftsmain.DbMain.WorkingMode == WorkingMode.Offline)
                                l_transaction.Rollback();
                            else
                                ftsmain.DbMain.RollbackTransaction(ftsmain.DbMain.CurrentTransaction);
                        }
                        catch (Exception){}
                        throw ;
                    }            
                }
                else
                {
                    ftsmain.DbMain.ExecuteNonQuery(l_command);
                }
                
            }
            catch (Exception ex)
            {
                // Every failure reaches the caller as a GARRERIAException wrapping the cause.
                throw new GARRERIAException(ex);
            }
        }
        /// <summary>
        ///  Check No Show hoac Cancel den Group
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="pr_key_booking"></param>
        /// <returns></returns>
        public static bool CheckNoShowCancelGroup(GARRERIAMain ftsmain,object pr_key_booking)
        {
            // Matches folios of the booking whose status is neither CANCEL nor NO_SHOW. The status
            // names are inlined from the enum, and only the booking key is passed as a parameter.
            string l_querry_string = "SELECT HT_FOLIO.PR_KEY FROM HT_FOLIO "
                + " INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY "
                + " INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY "
                + " WHERE HT_FOLIO.STATUS <> '" + FolioStatus.CANCEL.ToString() + "'" 
                + " AND HT_FOLIO.STATUS <> '" + FolioStatus.NO_SHOW.ToString() + "'" 
                + " AND HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");            
            DbCommand l_command = ftsmain.DbMain.GetSqlStringCommand(l_querry_string);
            ftsmain.DbMain.AddInParameter(l_command, "PR_KEY", DbType.Guid,pr_key_booking);
            object l_result  = ftsmain.DbMain.ExecuteScalar(l_command);
            // True means at least one folio in the booking is neither cancelled nor no-show. False
            // means every folio is one of those, or the booking has no folios at all.
            if (l_result != null && l_result != DBNull.Value) return true; 
            return false;
        }

    public decimal GetPrice(DateTime date)
		{

			// When the DataSet has no HT_FOLIO_PRICE table, the folio's UNIT_PRICE_ORIG is
			// returned for every date.
			if(DataSet.Tables.IndexOf("HT_FOLIO_PRICE")>=0)
			{
				// A folio with no booking detail (Guid.Empty) finds its price rows by its own
				// PR_KEY. Otherwise price rows are looked up by the booking detail key.
				if((Guid)base.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"] == Guid.Empty)
				{
					System.Data.DataView l_view=new 
						System.Data.DataView(this.DataSet.Tables["HT_FOLIO_PRICE"],"PR_KEY_HT_FOLIO ='" + base.DataTable.Rows[0]["PR_KEY"].ToString() + "' and DATE = " + Functions.ParseDateFilter(date),"DATE ASC",DataViewRowState.CurrentRows);
					// Only rows for exactly this date pass the filter, so the first match is taken
					// and the DATE sort does not change which date is used.
					if (l_view.Count >0)
					{
						return (decimal)l_view[0]["PRICE"];
					}
				}
				else
				{
					System.Data.DataView l_view=new 
						System.Data.DataView(this.DataSet.Tables["HT_FOLIO_PRICE"],"PR_KEY_BOOKING_DETAIL ='" + base.DataTable.Rows[0]["PR_KEY_BOOKING_DETAIL"].ToString() +"' and DATE = " + Functions.ParseDateFilter(date),"DATE ASC",DataViewRowState.CurrentRows);
					if (l_view.Count >0)
					{
						return (decimal)l_view[0]["PRICE"];
					}
				}

				// For example, a date with no matching price row returns UNIT_PRICE_ORIG from
				// folio row 0.
				return (decimal)base.DataTable.Rows[0]["UNIT_PRICE_ORIG"];
			}else
			return (decimal)base.DataTable.Rows[0]["UNIT_PRICE_ORIG"];
		}

    }
}
