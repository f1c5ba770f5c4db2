/*
 * Deletes ledger lines of one transaction type within a date range, and reprices one account's
 * credit lines for a period by first-in-first-out cost. Both delete methods follow the same path:
 * they read the keys of the lines about to be deleted and, when multi-site logging applies, queue
 * one compressed delete record per key in the shared mDataLog table. They then delete the lines,
 * insert the queued records into DATA_LOG and clear the table. CalculateFIFORate builds a table of
 * remaining received lots, and CreateFIFOCost consumes those lots oldest first for each credit
 * line. The repriced amounts, removal of old adjustments and the new LEDGER_COST breakdown are
 * then written inside one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Interface;
using System.Data.Common;

namespace GARRERIA.AccBusiness.Ledger
{
	public partial class LedgerManager
	{
		#region Public Method
		/// <summary>
		/// Deletes every ledger line with the given tran_id whose date falls between startdate and
		/// enddate inclusive and which passes the current organization filter, without any
		/// transaction.
		/// </summary>
		public void RemoveAll(string tran_id,DateTime startdate, DateTime enddate)
		{
			string organizationfilter = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
			// Both ends of the range are checked against the period lock before anything is read
			// or deleted.
			mGARRERIAMain.Sys_Lock.CheckLock(tran_id, startdate);
			mGARRERIAMain.Sys_Lock.CheckLock(tran_id, enddate);
			string systemCommand;
			if (IsDataLog)
			{
				if (mGARRERIAMain.IsMultiSite)
				{
					if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
					{
						// The keys must be read before the delete below runs, since afterwards the
						// rows no longer exist to be logged. Dates are written into the SQL
						// through ParseDate while tran_id is bound as a parameter.
						string __sql = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
							                        " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(startdate)+ " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(enddate)+" and "+organizationfilter;
						DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(__sql);
						mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String,tran_id);

						DataTable datatable = mGARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER");
						// Clearing first stops records queued by an earlier call from being
						// inserted again with this call's records.
						mDataLog.Clear();
						foreach (DataRow row in datatable.Rows)
						{
							// A new instance of the type registered for LEDGER carries only the
							// delete state and the key. When IsRequiredField is false, nothing is
							// queued for the row.
							object deletedLedger = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
							bool isinsert = false;
							if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
							{
								isinsert = true;
								((IHead)deletedLedger).DataState = DataState.Delete;
								((IHead)deletedLedger).IdValue = row["PR_KEY_LEDGER"];
							}
							if (isinsert)
							{
								DataRow r = mDataLog.NewRow();
								r["TABLE_NAME"] = "LEDGER";
								r["LOG_TIME"] = DateTime.Now;
								// The delete record is serialized to XML and compressed before
								// storage.
								r["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(deletedLedger));
								r["IS_UPLOAD"] = 0;
								r["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
								// A child site leaves IS_DOWNLOAD empty. Otherwise it gets one
								// flag character per workstation: all '0' when IsNameField holds
								// and all '1' otherwise, so a NUMBER_WORKSTATION of 3 gives "000"
								// or "111".
								if (mGARRERIAMain.IsChildSite)
								{
									r["IS_DOWNLOAD"] = string.Empty;
								}
								else
								{
									string Download = string.Empty;
									// A count of 0 leaves the flag string empty.
									int count = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
									if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
									{
										for (int index = 0; index < count; index++)
										{
											Download += "0";
										}
									}
									else
									{
										for (int index = 0; index < count; index++)
										{
											Download += "1";
										}

									}
									r["IS_DOWNLOAD"] = Download;
								}								
								r.EndEdit();
								mDataLog.Rows.Add(r);
							}
						}
					}						
				}


			}
			// The delete uses the same tran_id, range and organization filter as the select above,
			// so the logged keys are the keys of the rows removed here.
			systemCommand = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
				                        " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(startdate) +
				                        " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(enddate) + " and " + organizationfilter;
			DbCommand _cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(_cmd, "tran_id", DbType.String, tran_id);
			mGARRERIAMain.DbMain.ExecuteNonQuery(_cmd);
			// Log records are inserted only after the delete has run; if the delete throws, the
			// queued rows stay in mDataLog until the next call clears them.
			if (mDataLog.Rows.Count > 0)
			{
				// Clearing after the insert leaves mDataLog empty for the next caller.
				mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
				mDataLog.Clear();
			}
		}	
		/// <summary>
		/// Recalculates the cost of each credit line of accountid inside dataperiod by consuming
		/// received lots in date order. It rewrites those lines to that cost and posts the
		/// difference against the income or expense account named in the system variables. Lines
		/// whose TRAN_ID equals the TRAN_ID_CLTGCASH value are the tran id given to the adjustment
		/// entries, and they are excluded from the queries that read lines.
		/// </summary>
		public void CalculateFIFORate(ReportPeriod dataperiod, string accountid)
		{
			// Appending "" turns a missing system variable into an empty string instead of null.
			string _TranId = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCASH")+"";
			string systemCommand;
			systemCommand = "select PR_KEY,TRAN_ID FROM LEDGER WHERE  ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND DEBIT_CREDIT='CRD' AND TRAN_DATE >=" + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayStart) +
				" AND TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayEnd) + " AND TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + "  ORDER BY TRAN_DATE ASC";
			DbCommand cmdtotal = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(cmdtotal, "ACCOUNT_ID", DbType.String, accountid);
			mGARRERIAMain.DbMain.AddInParameter(cmdtotal, "TRAN_ID", DbType.String, _TranId);
			DataTable ledgertotal = mGARRERIAMain.DbMain.LoadDataTable(cmdtotal, "LEDGER");

			// Each credit voucher of the period is reloaded by key and saved again through
			// VoucherManager before any cost is calculated, so the queries below read the ledger
			// as it stands after those saves.
			GARRERIA.AccBusiness.Voucher.VoucherManager voucher = new GARRERIA.AccBusiness.Voucher.VoucherManager(mGARRERIAMain, GARRERIA.ShareBusiness.Acc.TranIDType.GBN);
			foreach (DataRow row in ledgertotal.Rows)
			{
				voucher.TranId = row["TRAN_ID"].ToString();
				voucher.ChangeTranId();
				voucher.LoadRecordWithPrkey(row["PR_KEY"]);
				// Assigning COMMENTS to itself marks the voucher row as edited, so EndEdit and
				// UpdateData write the voucher back without changing any value.
				voucher.voucher.DataTable.Rows[0]["COMMENTS"] = voucher.voucher.DataTable.Rows[0]["COMMENTS"];
				voucher.EndEdit();
				voucher.UpdateData();
			}
			DataSet ds = new DataSet();
			

			// The lot table starts from the account's debit balance, grouped by date and rate.
			systemCommand = "select TRAN_DATE AS RECEIVE_DATE,EXCHANGE_RATE, sum(AMOUNT_ORIG) as AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
				" FROM BALANCE_VIEW " +
				" WHERE ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
				" AND DEBIT_CREDIT='DEB' " +
				" GROUP BY TRAN_DATE,EXCHANGE_RATE";
			DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
			
			mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINITEMDATA");
			foreach (DataRow row in ds.Tables["REMAINITEMDATA"].Rows)
			{
				// Moving each balance date back one day puts these lots ahead of a lot received on
				// the same date in the oldest-first order that CreateFIFOCost uses.
				row["RECEIVE_DATE"] = ((DateTime)row["RECEIVE_DATE"]).AddDays(-1);
			}
			ds.Tables["REMAINITEMDATA"].AcceptChanges();

			// Debit receipts up to the period end, excluding adjustment entries, are appended to
			// the same REMAINITEMDATA table, grouped the same way.
			systemCommand = "select TRAN_DATE AS RECEIVE_DATE,EXCHANGE_RATE, sum(AMOUNT_ORIG) as AMOUNT_ORIG, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
				" FROM ledger_total_view " +
				" WHERE DEBIT_CREDIT= 'DEB' " +
				" AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") +
				" AND ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
				" AND TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " GROUP BY TRAN_DATE,EXCHANGE_RATE";
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, dataperiod.DayEnd);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, _TranId);
			mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINITEMDATA");

			// Cost already consumed before the period start is appended with its signs flipped, so
			// after grouping it reduces the matching lot; a lot of 100 received at one rate with
			// 40 consumed earlier nets to 60. Entries whose TRAN_ID equals the Xdc type are left
			// out of this subtraction.
			systemCommand = "select RECEIVE_DATE,EXCHANGE_RATE_COST AS EXCHANGE_RATE, sum(AMOUNT_ORIG * (-1)) as AMOUNT_ORIG, SUM(AMOUNT_COST * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
				" FROM LEDGER_COST WHERE DEBIT_CREDIT = 'CRD' " +
				" AND ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
				" AND RECEIVE_DATE <= " + mGARRERIAMain.BuildParameterName("RECEIVE_DATE") + " AND TRAN_ID <> '"+GARRERIA.ShareBusiness.Acc.TranIDType.Xdc+"' " +
				" AND TRAN_DATE < " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + "  GROUP BY RECEIVE_DATE,EXCHANGE_RATE_COST";
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "RECEIVE_DATE", DbType.Date,dataperiod.DayEnd);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, dataperiod.DayStart);
			mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINITEMDATA");
			// The appended rows are combined by RECEIVE_DATE and EXCHANGE_RATE, with the three
			// amount columns summed, giving one remaining lot per date and rate.
			GARRERIA.Base.Utilities.Functions.GroupTable(ds, "REMAINITEMDATA", "REMAINITEMDATA", "RECEIVE_DATE,EXCHANGE_RATE", "AMOUNT_ORIG,AMOUNT,AMOUNT_EXTRA");
			// These are the same credit lines as in the voucher loop, now with every column and in
			// date order, so earlier credits consume the oldest lots first.
			systemCommand = "select * FROM LEDGER WHERE  ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND DEBIT_CREDIT='CRD' AND TRAN_DATE >=" + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayStart) +
				" AND TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayEnd) + " AND TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + "  ORDER BY TRAN_DATE ASC";
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
			mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, _TranId);
			System.Data.DataTable ledger = mGARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER");
			// The old cost breakdown for the period's credit lines of this account is deleted
			// before being rebuilt. This delete runs on its own, outside the transaction opened
			// further down.
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand("DELETE FROM LEDGER_COST WHERE ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND DEBIT_CREDIT='CRD' AND TRAN_DATE >=" + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayStart) +
				" AND TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(dataperiod.DayEnd));
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid);
			mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);


			DataSet costtotal = new DataSet();
			// The WHERE 1=0 query returns no rows; it only gives costtotal the LEDGER_COST columns
			// for the new breakdown rows.
			mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand("select * from LEDGER_COST WHERE 1=0"), costtotal, "LEDGER_COST");
			string incomeid = mGARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_INCOME") + "";
			string expenseid = mGARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_EXPENSE") + "";
			// Both adjustment accounts have their CURRENCY_ID cleared before any adjustment is
			// posted to them.
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand("UPDATE DM_ACCOUNT SET CURRENCY_ID='' WHERE ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID"));
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, incomeid);
			mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);
			cmd = mGARRERIAMain.DbMain.GetSqlStringCommand("UPDATE DM_ACCOUNT SET CURRENCY_ID='' WHERE ACCOUNT_ID=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID"));
			mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, expenseid);
			mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);

			foreach (DataRow row in ledger.Rows)
			{
				// CreateFIFOCost returns what the line's AMOUNT_ORIG costs at the consumed lots'
				// rates, and subtracting the booked AMOUNT leaves the difference to post. For
				// example, a booked AMOUNT of 1,200 against a FIFO cost of 1,150 gives -50.
				decimal amount = CreateFIFOCost(row, ds, costtotal.Tables["LEDGER_COST"]);
				amount = amount - (decimal)row["AMOUNT"];
				decimal amountextra = GARRERIA.Base.Utilities.Functions.GetAmountExtra(mGARRERIAMain, mGARRERIAMain.MainCurrency, row["AMOUNT_ORIG"], amount, row["EXCHANGE_RATE_EXTRA"]);
				// Adding the difference makes the line's AMOUNT equal the FIFO cost and marks the
				// row Modified for the update loop below.
				row["AMOUNT"] = (decimal)row["AMOUNT"]+amount;
				row["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"] + amountextra;
				string debitcredit;
				// A positive difference is posted as a debit against the expense account. A zero
				// or negative difference goes to the else branch as a credit against the income
				// account with both amounts negated, so the -50 above becomes a credit of 50.
				if (amount > 0)
				{
					debitcredit = GARRERIA.ShareBusiness.Acc.DebitCredit.DEB;
					CreateAdjustmentTransaction(_TranId, row["organization_id"].ToString(), string.Empty, accountid, string.Empty, expenseid, row["CURRENCY_ID"].ToString(), (DateTime)row["TRAN_DATE"], debitcredit, amount, amountextra,1,(decimal)row["EXCHANGE_RATE_EXTRA"]);
				}
				else
				{
					debitcredit = GARRERIA.ShareBusiness.Acc.DebitCredit.CRD;
					CreateAdjustmentTransaction(_TranId, row["organization_id"].ToString(), string.Empty, accountid, string.Empty, incomeid, row["CURRENCY_ID"].ToString(), (DateTime)row["TRAN_DATE"], debitcredit, amount * -1, amountextra * -1, 1,(decimal)row["EXCHANGE_RATE_EXTRA"]);
				}
				
			}
			// tran stays null in online mode, where the transaction is begun through DbMain. In
			// offline mode it is opened on a new connection.
			DbTransaction tran=null;
			try
			{
				using (DbConnection conn = mGARRERIAMain.DbMain.CreateConnection())
				{
					if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
					{
						conn.Open();
						tran = conn.BeginTransaction();

					}
					else
					{
						mGARRERIAMain.DbMain.BeginTransactionOnline();
						
					}
					foreach (System.Data.DataRow row in ledger.Rows)
					{
						if (row.RowState == DataRowState.Modified)
						{
							// Only rows changed by the repricing loop are written. The first
							// statement updates matching lines in the row's own currency. The
							// second updates lines with the same keys in any other currency and
							// also sets their AMOUNT_ORIG to the row's AMOUNT.
							string syscommand = "UPDATE LEDGER SET AMOUNT = " + mGARRERIAMain.BuildParameterName("AMOUNT") + ",AMOUNT_EXTRA=" + mGARRERIAMain.BuildParameterName("AMOUNT_EXTRA") + " WHERE CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " AND PR_KEY=" + mGARRERIAMain.BuildParameterName("PR_KEY") + " AND PR_KEY_DETAIL=" + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
							DbCommand cmdu = mGARRERIAMain.DbMain.GetSqlStringCommand(syscommand);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "AMOUNT", DbType.Currency, row["AMOUNT"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "AMOUNT_EXTRA", DbType.Currency, row["AMOUNT_EXTRA"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "CURRENCY_ID", DbType.String, row["CURRENCY_ID"].ToString());
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "PR_KEY", DbType.Guid, row["PR_KEY"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "PR_KEY_DETAIL", DbType.Guid, row["PR_KEY_DETAIL"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "TRAN_ID", DbType.String, row["TRAN_ID"]);
							mGARRERIAMain.DbMain.ExecuteNonQuery(cmdu,tran);
							syscommand = "UPDATE LEDGER SET AMOUNT = " + mGARRERIAMain.BuildParameterName("AMOUNT") + ",AMOUNT_EXTRA=" + mGARRERIAMain.BuildParameterName("AMOUNT_EXTRA") + ", AMOUNT_ORIG = " + mGARRERIAMain.BuildParameterName("AMOUNT_ORIG") + " WHERE CURRENCY_ID <> " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " AND PR_KEY=" + mGARRERIAMain.BuildParameterName("PR_KEY") + " AND PR_KEY_DETAIL=" + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND TRAN_ID=" + mGARRERIAMain.BuildParameterName("TRAN_ID");
							 cmdu = mGARRERIAMain.DbMain.GetSqlStringCommand(syscommand);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "AMOUNT", DbType.Currency, row["AMOUNT"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "AMOUNT_EXTRA", DbType.Currency, row["AMOUNT_EXTRA"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "AMOUNT_ORIG", DbType.Currency, row["AMOUNT"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "CURRENCY_ID", DbType.String, row["CURRENCY_ID"].ToString());
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "PR_KEY", DbType.Guid, row["PR_KEY"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "PR_KEY_DETAIL", DbType.Guid, row["PR_KEY_DETAIL"]);
							mGARRERIAMain.DbMain.AddInParameter(cmdu, "TRAN_ID", DbType.String, row["TRAN_ID"]);
							mGARRERIAMain.DbMain.ExecuteNonQuery(cmdu,tran);
						}
					}
					// Existing entries of the adjustment tran id for this account and period are
					// removed. Update(tran) runs next, and the new LEDGER_COST rows are then
					// inserted, all under tran.
					RemoveAllWithAccount(_TranId, dataperiod.DayStart, dataperiod.DayEnd, accountid,tran);
					Update(tran);

					mGARRERIAMain.DbMain.UpdateDataSet(costtotal, "LEDGER_COST", mGARRERIAMain.DbMain.CreateInsertCommand("LEDGER_COST", costtotal.Tables["LEDGER_COST"], string.Empty), null, null,tran);
					if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
					{
						tran.Commit();
					}
					else
					{
						mGARRERIAMain.DbMain.CommitTransactionOnline();
					}
				}
			}
			catch (Exception)
			{
				// In online mode tran is null, so this Rollback throws and is swallowed like any
				// other rollback failure, and the original exception is then rethrown.
				try
				{
					tran.Rollback();
				}
				catch (Exception)
				{
					
				}
				throw;
			}
		}
		#endregion
		#region private Method
		/// <summary>
		/// Consumes lots from the shared REMAINITEMDATA table to cover the credit line's
		/// AMOUNT_ORIG and returns the summed main-currency cost of what it took. Each consumed
		/// part becomes a row in ledgercost. The lots are reduced in place, so a later call for a
		/// later credit sees only what earlier calls left.
		/// </summary>
		private decimal CreateFIFOCost(DataRow row, DataSet ds,DataTable ledgercost)
		{

			// Only lots received on or before the line's date are eligible, oldest first.
			DataView dv = new DataView(ds.Tables["REMAINITEMDATA"], "RECEIVE_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]), "RECEIVE_DATE ASC", DataViewRowState.CurrentRows);
			decimal remainson = (decimal)row["AMOUNT_ORIG"];
			decimal amount = 0;
			foreach (DataRowView rv in dv)
			{				
				// Lots with a negative balance are skipped, and once remainson reaches zero
				// nothing more is taken. If the eligible lots hold less than AMOUNT_ORIG, the
				// returned cost covers only the part they hold.
				if (remainson > 0 && (decimal)rv["AMOUNT_ORIG"]>=0)
				{
					// A lot no larger than what remains is taken whole at its recorded AMOUNT and
					// then emptied. Because the lot is then zero, the partial branch below cannot
					// also fire for it.
					if (remainson >= (decimal)rv["AMOUNT_ORIG"])
					{
						DataRow newrow = ledgercost.NewRow();
						// ItemArray assignment is positional, so the copied ledger values land in
						// LEDGER_COST by column order.
						newrow.ItemArray = (object[])row.ItemArray.Clone();
						newrow["EXCHANGE_RATE_COST"] = rv["EXCHANGE_RATE"];
						newrow["AMOUNT_ORIG"] = rv["AMOUNT_ORIG"];
						newrow["AMOUNT_COST"] = rv["AMOUNT"];
						newrow["RECEIVE_DATE"]=rv["RECEIVE_DATE"];						
						ledgercost.Rows.Add(newrow);
						amount += (decimal)newrow["AMOUNT_COST"];
						remainson -= (decimal)rv["AMOUNT_ORIG"];
						rv.Row["AMOUNT_ORIG"] = 0;
						rv.Row["AMOUNT"] = 0;
						rv.Row["AMOUNT_EXTRA"] = 0;
						rv.Row.AcceptChanges();
					}
					// Example: remainson 30 against a lot of 50 at rate r takes 30 at a cost of
					// GetAmount(30, r) and leaves 20 in the lot, with its AMOUNT reduced by the
					// same cost. With lots of 30 then 50, a line of 60 takes the whole first lot
					// plus this part.
					if (remainson < (decimal)rv["AMOUNT_ORIG"])
					{
						DataRow newrow = ledgercost.NewRow();
						newrow.ItemArray = (object[])row.ItemArray.Clone();
						newrow["EXCHANGE_RATE_COST"] = rv["EXCHANGE_RATE"];
						newrow["AMOUNT_ORIG"] = remainson;
						newrow["AMOUNT_COST"] = GARRERIA.Base.Utilities.Functions.GetAmount(mGARRERIAMain, remainson, rv["EXCHANGE_RATE"]);
						newrow["RECEIVE_DATE"] = rv["RECEIVE_DATE"];
						ledgercost.Rows.Add(newrow);
						rv.Row["AMOUNT_ORIG"] = (decimal)rv["AMOUNT_ORIG"] - remainson;
						rv.Row["AMOUNT"] = (decimal)rv["AMOUNT"] - (decimal)newrow["AMOUNT_COST"];
						amount += (decimal)newrow["AMOUNT_COST"];
						rv.Row.EndEdit();
						rv.Row.AcceptChanges();
						remainson = 0;
					}
				}

			}
			return amount;			
		}
		/// <summary>
		/// Follows the same steps as RemoveAll but is limited to one TRAN_NO and can run inside a
		/// caller's transaction; tran may be null.
		/// </summary>
		public void RemoveAllWithTranNo(string tran_id, DateTime startdate, DateTime enddate,string tranno,System.Data.Common.DbTransaction tran)
		{
			string organizationfilter = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
			mGARRERIAMain.Sys_Lock.CheckLock(tran_id, startdate);
			mGARRERIAMain.Sys_Lock.CheckLock(tran_id, enddate);
			string systemCommand;
			if (IsDataLog)
			{
				if (mGARRERIAMain.IsMultiSite)
				{
					if (mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
					{
						string __sql = "select PR_KEY_LEDGER from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
							                        " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(startdate) + " and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(enddate) + " and TRAN_NO=" + mGARRERIAMain.BuildParameterName("TRAN_NO") + " and " + organizationfilter;
						DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(__sql);
						mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
						mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, tranno);

						DataTable datatable;
						// The key read goes through tran when one is given.
						if (tran != null)
						{
							datatable = mGARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER", tran);
						}
						else
						{
							datatable = mGARRERIAMain.DbMain.LoadDataTable(cmd, "LEDGER");
						}
						mDataLog.Clear();
						foreach (DataRow row in datatable.Rows)
						{
							object deletedLedger = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
							bool isinsert = false;
							if (mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
							{
								isinsert = true;
								((IHead)deletedLedger).DataState = DataState.Delete;
								((IHead)deletedLedger).IdValue = row["PR_KEY_LEDGER"];
							}
							if (isinsert)
							{
								DataRow r = mDataLog.NewRow();
								r["TABLE_NAME"] = "LEDGER";
								r["LOG_TIME"] = DateTime.Now;
								r["OBJECT_VALUE"] = Functions.Zip(Functions.ToXml(deletedLedger));
								r["IS_UPLOAD"] = 0;
								r["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();
								if (mGARRERIAMain.IsChildSite)
								{
									r["IS_DOWNLOAD"] = string.Empty;
								}
								else
								{
									string Download = string.Empty;
									int count = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
									if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
									{
										for (int index = 0; index < count; index++)
										{
											Download += "0";
										}
									}
									else
									{
										for (int index = 0; index < count; index++)
										{
											Download += "1";
										}

									}
									r["IS_DOWNLOAD"] = Download;
								}
								r.EndEdit();
								mDataLog.Rows.Add(r);
							}
						}
					}
				}


			}
			systemCommand = "delete from ledger where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") +
								        " and tran_date >= " + GARRERIA.Base.Utilities.Functions.ParseDate(startdate) +
										" and tran_date <= " + GARRERIA.Base.Utilities.Functions.ParseDate(enddate) + " and TRAN_NO=" + mGARRERIAMain.BuildParameterName("TRAN_NO") + " and " + organizationfilter;
			DbCommand _cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(systemCommand);
			mGARRERIAMain.DbMain.AddInParameter(_cmd, "tran_id", DbType.String, tran_id);
			mGARRERIAMain.DbMain.AddInParameter(_cmd, "TRAN_NO", DbType.String, tranno);
			// Offline, a null tran makes the delete run on its own; online, tran is passed as
			// given, null included.
			if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.Offline)
			{
				if (tran != null)
					mGARRERIAMain.DbMain.ExecuteNonQuery(_cmd, tran);
				else
					mGARRERIAMain.DbMain.ExecuteNonQuery(_cmd);
			}
			else
			{
				mGARRERIAMain.DbMain.ExecuteNonQuery(_cmd, tran);
			}
			if (mDataLog.Rows.Count > 0)
			{
				// The log insert gets the same tran as the delete.
				mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
				mDataLog.Clear();
			}
		}



		#endregion
		
	}
}
