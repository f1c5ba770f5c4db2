/*
 * Deletes PRINTS rows and answers stock lookups for prints: summed quantities, balance at a date,
 * which issue holds a serial number, remaining stock per serie, and warehouse/department mapping.
 * DeleteInData works in two phases: in multi-site mode it first queues delete records in the
 * shared mDataLog table, then deletes the row and writes those records to DATA_LOG in one
 * transaction. GetPrintsBalance, CheckPosotionCurrentPrints and GetRemainDataDDLN share the lazily
 * loaded mDmOrganization table and append the organization filter built from it to their queries.
 * Balances are built by adding an opening-balance view to receipts ('N') and negated issues ('X').
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Interface;

namespace GARRERIA.AccBusiness.Prints
{
	public partial class PrintsManager
	{
		/// <summary>
		/// Logging happens only when the site is multi-site, PRINTS is a bound table and PRINTS is
		/// also marked as a required field; otherwise the method only deletes.
		/// </summary>
		public void DeleteInData(string tran_id, Object pr_key_prints)
		{
			#region Ghi lai du lieu
			if (GARRERIAMain.IsMultiSite && GARRERIAMain.CommunicateManager.IsBoundField("PRINTS"))
			{
				// The select runs before the delete and outside the transaction, so it still finds
				// the row that is about to go; when nothing matches, no log rows are queued.
				string sqlsel2 = "SELECT PR_KEY_PRINTS from PRINTS where "
								+ " tran_id=" + GARRERIAMain.BuildParameterName("tran_id")
								+ " and pr_key_prints=" + GARRERIAMain.BuildParameterName("pr_key_prints")
								;
				DbCommand cmdsel2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlsel2);
				GARRERIAMain.DbMain.AddInParameter(cmdsel2, "tran_id", DbType.String, tran_id);
				GARRERIAMain.DbMain.AddInParameter(cmdsel2, "pr_key_prints", DbType.Guid, pr_key_prints);
				DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmdsel2, "PRINTS");
				// mDataLog is an instance field shared with other methods, so it is cleared first
				// to keep only this call's records.
				mDataLog.Clear();
				foreach (DataRow dr in tb.Rows)
				{
					// A fresh instance of the registered PRINTS class is created per row, and only
					// DataState and IdValue are set, so the logged object carries the delete
					// marker and key rather than the row's other values.
					Object obj = Activator.CreateInstance(((ClassInfo)Registrator.Hash["PRINTS"]).Type);
					bool isLog = false;
					if (GARRERIAMain.CommunicateManager.IsRequiredField("PRINTS"))
					{
						isLog = true;
						((IHead)obj).DataState = DataState.Delete;
						((IHead)obj).IdValue = dr["PR_KEY_PRINTS"];
					}

					if (isLog)
					{
						var drLog = mDataLog.NewRow();
						drLog["TABLE_NAME"] = "PRINTS";
						drLog["LOG_TIME"] = DateTime.Now;
						// The object is serialized to XML and then compressed with Functions.Zip
						// before being stored in OBJECT_VALUE.
						drLog["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(obj));
						drLog["IS_UPLOAD"] = 0;
						drLog["USER_ID"] = GARRERIAMain.UserInfo.UserID.ToUpper();
						// On a child site IS_DOWNLOAD is left empty; elsewhere it holds one flag
						// character per workstation.
						if (GARRERIAMain.IsChildSite)
						{
							drLog["IS_DOWNLOAD"] = string.Empty;
						}
						else
						{
							var largetDownload = string.Empty;
							// NUMBER_WORKSTATION sets the flag string length: with 3 workstations
							// the result is "000" when PRINTS is a name or primary-key field and
							// "111" otherwise; 0 workstations gives an empty string.
							int numOfWorkstation = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
							if (GARRERIAMain.CommunicateManager.IsNameField("PRINTS") ||
									GARRERIAMain.CommunicateManager.IsPrimaryKeyField("PRINTS"))
							{
								for (int i = 0; i < numOfWorkstation; i++)
								{
									largetDownload += "0";
								}
							}
							else
							{
								for (int i = 0; i < numOfWorkstation; i++)
								{
									largetDownload += "1";
								}
							}

							drLog["IS_DOWNLOAD"] = largetDownload;
						}

						drLog.EndEdit();
						mDataLog.Rows.Add(drLog);
					}
				}
			}
			#endregion
			// tran stays null in online mode, where the database object runs its own transaction
			// through BeginTransactionOnline/CommitTransactionOnline; the null check below then
			// picks the ExecuteNonQuery overload without a transaction.
			DbTransaction tran = null;
			try
			{
				using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
				{
					if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
					{
						conn.Open();
						// The system variable is cast directly to bool, so it must hold a boolean;
						// true selects snapshot isolation, false the provider's default level.
						if ((bool)GARRERIAMain.SystemVars.GetSystemVar("USE_SNAPSHOT_TRANSACTION"))
						{
							tran = conn.BeginTransaction(IsolationLevel.Snapshot);
						}
						else
						{
							tran = conn.BeginTransaction();
						}
					}
					else
					{
						GARRERIAMain.DbMain.BeginTransactionOnline();
					}
					string sqldel = "delete from PRINTS where "
									+ " tran_id=" + GARRERIAMain.BuildParameterName("tran_id")
									+ " and pr_key_prints=" + GARRERIAMain.BuildParameterName("pr_key_prints")
									;
					DbCommand cmddel = GARRERIAMain.DbMain.GetSqlStringCommand(sqldel);
					GARRERIAMain.DbMain.AddInParameter(cmddel, "tran_id", DbType.String, tran_id);
					GARRERIAMain.DbMain.AddInParameter(cmddel, "pr_key_prints", DbType.Guid, pr_key_prints);
					if (tran != null)
					{
						GARRERIAMain.DbMain.ExecuteNonQuery(cmddel, tran);
					}
					else
					{
						GARRERIAMain.DbMain.ExecuteNonQuery(cmddel);
					}
					#region Ghi log
					// The log insert runs after the delete and inside the same transaction, so the
					// delete and its log records commit or roll back together; mDataLog is cleared
					// only after a successful insert.
					if (GARRERIAMain.IsMultiSite && mDataLog.Rows.Count > 0)
					{
						GARRERIAMain.DbMain.UpdateTable(mDataLog, GARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
						mDataLog.Clear();
					}
					#endregion
					// Commit happens inside the using block, while the connection is still open.
					if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
					{
						tran.Commit();
					}
					else
					{
						GARRERIAMain.DbMain.CommitTransactionOnline();
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception thrown by the rollback attempt is swallowed, so the exception
				// rethrown is the one from the delete or log insert.
				try
				{
					tran.Rollback();
				}
				catch (Exception)
				{
				}
				throw ex;
			}
		}
		/// <summary>
		/// Sums SERI_QUANTITY over PRINTS_VIEW rows matching serie, batch and export type; SUM
		/// yields NULL when no rows match, which is returned as 0.
		/// </summary>
		public static decimal GetPrintsQuantity(GARRERIAMain ftsmain, Guid posshiftprkey, string exporttype, string serieno, string batchno)
		{
			string strSql;
			strSql = "select sum(SERI_QUANTITY) as SERI_QUANTITY from PRINTS_VIEW where PRINTS_SERIE = " + ftsmain.BuildParameterName("PRINTS_SERIE") +
					 " and BATCH_NO = " + ftsmain.BuildParameterName("BATCH_NO") +
					 " and EXPORT_TYPE_ID = " + ftsmain.BuildParameterName("EXPORT_TYPE_ID");
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
			ftsmain.DbMain.AddInParameter(cmd, "PRINTS_SERIE", DbType.String, serieno);
			ftsmain.DbMain.AddInParameter(cmd, "BATCH_NO", DbType.String, batchno);
			ftsmain.DbMain.AddInParameter(cmd, "EXPORT_TYPE_ID", DbType.String, exporttype);
			Object obj = ftsmain.DbMain.ExecuteScalar(cmd);
			if (obj != null && obj != DBNull.Value)
			{
				return Convert.ToDecimal(obj);
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Ham tra ve gia tri quantity theo thoi diem cummulative
		/// </summary>
		public decimal[] GetPrintsBalance(string warehouse_id, string item_id, DateTime todate)
		{
			// mDmOrganization is loaded once, with active organizations only, and reused by later
			// calls on this instance.
			if (mDmOrganization == null)
			{
				mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
			}
			string strFlt = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization);
			DataSet ds = new DataSet();
			string strSql;
			// Three queries append rows to the same BALANCE table: the opening balance stored at
			// DayStartOfFirstYear, issues ('X') negated, and receipts ('N'), both from that day up
			// to but excluding todate. Example: opening 100, issues 30, receipts 20 gives rows
			// 100, -30 and 20, so quantity 90.
			strSql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(SERI_QUANTITY) AS SERI_QUANTITY  from PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + strFlt +
				" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID");

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, item_id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
			strSql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(SERI_QUANTITY * (-1)) AS SERI_QUANTITY  from PRINTS_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
			" AND " + strFlt + " and tran_date < " + Functions.ParseDate(todate) +
			" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
			" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID");
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, item_id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
			strSql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(SERI_QUANTITY) AS SERI_QUANTITY  from PRINTS_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
				" AND " + strFlt + " AND tran_date < " + Functions.ParseDate(todate) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
				" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID");
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, item_id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
			decimal amount = 0;
			decimal quantity = 0;
			decimal serquantity = 0;
			// Each SUM is NULL when its query matches nothing, so NULL values are skipped and
			// count as zero; DataRow column lookup falls back to case-insensitive matching, so
			// "quantity" finds QUANTITY.
			foreach (DataRow dr in ds.Tables["BALANCE"].Rows)
			{
				if (dr["AMOUNT"] != null && dr["AMOUNT"] != DBNull.Value)
					amount += Convert.ToDecimal(dr["AMOUNT"]);
				if (dr["quantity"] != null && dr["quantity"] != DBNull.Value)
					quantity += Convert.ToDecimal(dr["quantity"]);
				if (dr["seri_quantity"] != null && dr["seri_quantity"] != DBNull.Value)
					serquantity += Convert.ToDecimal(dr["seri_quantity"]);
			}
			Functions.ClearDataSet(ds);
			// The result order is quantity, serial quantity, amount, which differs from the
			// select's column order.
			return new decimal[] { quantity, serquantity, amount };
		}
		/// <summary>
		/// Looks for an issue row whose serial range SERI_START..SERI_END contains seri_no for the
		/// given prints and serie, excluding the current transaction line; returns a 10-slot array
		/// that stays all null when nothing qualifies.
		/// </summary>
		public object[] CheckPosotionCurrentPrints(string prints_id, string prints_serie, int seri_no, Guid pr_key, Guid pr_key_detail, string tran_id,
			DbTransaction tran)
		{
			object[] tbl = new object[10];
			DataRow row = null;
			if (mDmOrganization == null)
			{
				mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
			}
			// Unlike the balance methods, the filter here is built from the independent parent
			// organization of the current user.
			string strParentOrganize = Dm_Organization.GetIndependantParentOrganization(mDmOrganization, GARRERIAMain.UserInfo.OrganizationID);
			string strFlt = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization, strParentOrganize);
			string strSql;
			// When pr_key and pr_key_detail differ, a row is excluded only if tran_id, PR_KEY and
			// PR_KEY_DETAIL all match; when they are equal, the detail key is ignored and matching
			// tran_id and PR_KEY is enough. The Guid keys are written into the SQL as quoted
			// strings, not parameters.
			if (pr_key != pr_key_detail)
			{
				strSql = "select PR_KEY,PR_KEY_DETAIL,ISSUE_RECEIVE,TRAN_ID,TRAN_NO,TRAN_DATE,PRINTS_ID,PRINTS_SERIE,EXPORT_TYPE_ID from PRINTS_VIEW where "
					+ strFlt
					+ " AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " and PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE")
					+ " and SERI_START <= " + GARRERIAMain.BuildParameterName("SERI_NO") + " and SERI_END >= " + GARRERIAMain.BuildParameterName("SERI_NO") + " AND (TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID") + " or PR_KEY <> '" + pr_key + "' or PR_KEY_DETAIL <> '" + pr_key_detail + "') order by TRAN_DATE desc,PRINTS_ID";
			}
			else
			{
				//IF THIS IS THE OUT TRANSACTION THEN THIS IS THE MUST CONDITION (AND (TRAN_ID <> '" + tran_id + "' or PR_KEY <> '" +  pr_key + "'))

				strSql = "select PR_KEY,PR_KEY_DETAIL,ISSUE_RECEIVE,TRAN_ID,TRAN_NO,TRAN_DATE,PRINTS_ID,PRINTS_SERIE,EXPORT_TYPE_ID from PRINTS_VIEW where "
					+ strFlt
					+ " AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " and PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE")
					+ " and SERI_START <= " + GARRERIAMain.BuildParameterName("SERI_NO") + " and SERI_END >= " + GARRERIAMain.BuildParameterName("SERI_NO")
					+ " AND (TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID") + " or PR_KEY <> '" + pr_key + "') order by TRAN_DATE desc,PRINTS_ID";
			}
			DbCommand sqlcmdseri = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(sqlcmdseri, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(sqlcmdseri, "PRINTS_SERIE", DbType.String, prints_serie);
			GARRERIAMain.DbMain.AddInParameter(sqlcmdseri, "SERI_NO", DbType.Int32, seri_no);
			GARRERIAMain.DbMain.AddInParameter(sqlcmdseri, "TRAN_ID", DbType.String, tran_id);
			DataTable tblseri;
			if (tran != null)
			{
				tblseri = GARRERIAMain.DbMain.LoadDataTable(sqlcmdseri, "PRTS", tran);
			}
			else
			{
				tblseri = GARRERIAMain.DbMain.LoadDataTable(sqlcmdseri, "PRTS");
			}
			// Rows are ordered by TRAN_DATE descending, so row 0 has the latest date; the view
			// keeps issue rows with a non-empty export type dated on or before it, sorts them by
			// EXPORT_TYPE_ID, and the first one fills the result.
			if (tblseri.Rows.Count > 0)
			{
				DataView dv = new DataView(tblseri, "TRAN_DATE <= " + Functions.ParseDateFilter((DateTime)tblseri.Rows[0]["TRAN_DATE"]) + " and ISSUE_RECEIVE = 'X' and EXPORT_TYPE_ID <> ''", "EXPORT_TYPE_ID", DataViewRowState.CurrentRows);
				if (dv.Count > 0)
				{
					row = dv[0].Row;
					tbl[0] = row["PR_KEY"];
					tbl[1] = row["PR_KEY_DETAIL"];
					tbl[2] = row["TRAN_ID"];
					tbl[3] = row["TRAN_NO"];
					// The date is built as day/month/year without zero padding, e.g. day 5 and
					// month 3 give "5/3/" followed by the year.
					tbl[4] = ((DateTime)row["TRAN_DATE"]).Day.ToString() + "/" + ((DateTime)row["TRAN_DATE"]).Month.ToString() + "/" + ((DateTime)row["TRAN_DATE"]).Year.ToString(); ;
					tbl[5] = row["PRINTS_ID"];
					tbl[6] = row["PRINTS_SERIE"];
					tbl[7] = seri_no;
					// The export type label is localized from the message key "EXPORT_TYPE_" plus
					// the type id; slot 9 keeps the raw id.
					tbl[8] = GARRERIAMain.MsgManager.Localize("EXPORT_TYPE_" + row["EXPORT_TYPE_ID"].ToString());
					tbl[9] = row["EXPORT_TYPE_ID"];
				}
			}
			return tbl;
		}
		/// <summary>
		/// Returns the first warehouse found for the department, or an empty string when none
		/// exists. It throws GARRERIAException when that warehouse has a class not listed in
		/// WAREHOUSE_CLASS_ID_IN_USE. An empty class skips the check.
		/// </summary>
		public string GetWarehouseFromDepartment(string department_id)
		{
			string strwhcls = " and 1=1 ";
			string warehouse_id = String.Empty;
			string warehouseclass = String.Empty;
			string strSql = "Select WAREHOUSE_ID, WAREHOUSE_CLASS_ID from DM_WAREHOUSE where DEPARTMENT_ID = " + GARRERIAMain.BuildParameterName("DEPARTMENT_ID") + " " + strwhcls;
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "DEPARTMENT_ID", DbType.String, department_id);
			DataTable tbl = GARRERIAMain.DbMain.LoadDataTable(cmd, "TMP");
			if (tbl.Rows.Count > 0)
			{
				warehouse_id = tbl.Rows[0]["WAREHOUSE_ID"].ToString().Trim();
				warehouseclass = tbl.Rows[0]["WAREHOUSE_CLASS_ID"].ToString().Trim();
			}
			if (warehouseclass != String.Empty && !Functions.InListAbsolute(warehouseclass, GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim()))
			{
				throw new GARRERIAException(null, "MSG_INVALID_PRINTS_WAREHOUSE_ID_COSTING", "PRINTS", "WAREHOUSE_ID");
			}
			return warehouse_id;
		}
		/// <summary>
		/// dmwarehouse needs a primary key on WAREHOUSE_ID for Rows.Find. When the warehouse is not
		/// cached, DM_WAREHOUSE is queried instead. An empty string is returned when neither source
		/// has a department. Only the database value is trimmed.
		/// </summary>
		public string GetDepartmentFromWarehouse(DataTable dmwarehouse, string warehouse_id)
		{
			string strdept = String.Empty;
			DataRow row = dmwarehouse.Rows.Find(warehouse_id);
			if (row == null)
			{
				string sqlsel2 = "Select DEPARTMENT_ID from DM_WAREHOUSE where WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
				DbCommand cmdsel2 = GARRERIAMain.DbMain.GetSqlStringCommand(sqlsel2);
				GARRERIAMain.DbMain.AddInParameter(cmdsel2, "WAREHOUSE_ID", DbType.String, warehouse_id);
				Object obj = GARRERIAMain.DbMain.ExecuteScalar(cmdsel2);
				if (obj != null && obj != DBNull.Value)
				{
					strdept = obj.ToString().Trim();
				}
			}
			else
			{
				strdept = row["DEPARTMENT_ID"].ToString();
			}
			return strdept;
		}
		/// <summary>
		/// Ham tinh Remain theo SERI de chi cho nguoi dung biet
		/// </summary>
		public DataTable GetRemainDataDDLN(string warehouse_id, string prints_id, DateTime todate, object pr_key)
		{
			if (mDmOrganization == null)
			{
				mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
			}
			string strFlt = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization);
			DataSet ds = new DataSet();
			string strSql;
			// Three queries append rows to REMAINPRINTSDATA. The first is the opening balance,
			// with no date limit. The second is receipts up to and including todate. The third is
			// negated issues up to todate, leaving out the detail line pr_key so the line being
			// edited does not count against itself.
			strSql = "select BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT FROM PRINTS_BALANCE_VIEW WHERE WAREHOUSE_ID = " +
				GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND " + strFlt + " GROUP BY BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINPRINTSDATA");

			strSql = "select BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT FROM PRINTS_VIEW WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID = " +
						   GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID")
						   + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE")
						   + " AND " + strFlt + " GROUP BY BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE", DbType.Date, todate);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINPRINTSDATA");

			strSql = "select BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT FROM PRINTS_VIEW WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID = " +
					   GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID")
					   + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("RECEIPT_DATE")
					   + " AND PR_KEY_DETAIL <> " + GARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND " + strFlt + " GROUP BY BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "RECEIPT_DATE", DbType.Date, todate);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);
			GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "REMAINPRINTSDATA");
			// GroupTable merges the appended rows per BATCH_QUANTITY, PRINTS_SERIE and UNIT_PRICE,
			// summing QUANTITY and AMOUNT; e.g. one serie and price with opening 50, receipts 20
			// and issues -15 yields a single row with quantity 55.
			Functions.GroupTable(ds, "REMAINPRINTSDATA", "REMAINPRINTSDATA", "BATCH_QUANTITY,PRINTS_SERIE,UNIT_PRICE", "QUANTITY,AMOUNT");
			// The table is copied before ClearDataSet empties the data set, so the returned table
			// keeps its rows.
			DataTable tbl = ds.Tables["REMAINPRINTSDATA"].Copy();
			Functions.ClearDataSet(ds);
			return tbl;
		}
		/// <summary>
		/// Returns true when the warehouse's class appears in WAREHOUSE_CLASS_ID_IN_USE; a
		/// warehouse missing from dm_warehouse is checked with an empty class, and dm_warehouse
		/// needs a primary key on WAREHOUSE_ID for Find.
		/// </summary>
		public bool IsWarehouseUsed(DataTable dm_warehouse, string warehouse_id)
		{
			if (Functions.InListAbsolute(dm_warehouse.Rows.Find(warehouse_id) != null ? dm_warehouse.Rows.Find(warehouse_id)["WAREHOUSE_CLASS_ID"].ToString().Trim() : String.Empty, GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim()))
			{
				return true;
			}
			return false;
		}
	}
}
