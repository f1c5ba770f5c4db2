/*
 * Recomputes the cost of print-stock issue invoices over a report period, and answers single-row
 * lookups about print serial ranges: issuing employee, receipt dates, batch balances, sale rows,
 * and whether a record exists, is released, cancelled or deleted. CalculateFIFOCost builds a
 * remaining-stock table from balance and receipt views and subtracts earlier issues from it. It
 * then hands that one table to an issue manager for each invoice in the period, in date order. Its
 * queries share the ORG_ID, WH_ID and FILTER_PRINTS_ID parameters that AddFilterParameters binds.
 * The other methods each run their own queries and keep no state beyond the cached organization
 * table.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Prints;


namespace GARRERIA.AccBusiness.Prints
{
	public partial class PrintsManager
	{
		/// <summary>
		/// Order matters here: both stock queries fill REMAINITEMDATA, earlier issues are then
		/// subtracted from it, and only after that are invoices walked, each one seeing that same
		/// table. dataperiod supplies DayEnd as the receipt cutoff and DayStart and DayEnd as the
		/// issue window. An empty warehouse_id or prints_id widens the scope to every warehouse or
		/// every print item of the user's organization.
		/// </summary>
		public void CalculateFIFOCost(ReportPeriod dataperiod, string warehouse_id, string prints_id)
		{
			// The organization table is loaded once per manager instance and reused by later
			// calls; this method only fills that cache.
			if( mDmOrganization == null)
			{
				mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
			}
			// Every query below reuses this organization test, and the Replace calls qualify
			// ORGANIZATION_ID with the table or view name wherever it appears in this string.
			string swhere = "ORGANIZATION_ID=" + GARRERIAMain.BuildParameterName("ORG_ID");

			// Each filter starts as the always-true ' 1=1 ' so it can be joined with ' and ' into
			// every query whether or not a restriction is added to it.
			string sfilter_warehouse = " 1=1 ";
			string swarehouse_def = " 1=1 ";
			string hang_khuyenmai = " 1=1 ";

			// When the system variable WAREHOUSE_CLASS_ID_IN_USE is non-blank, warehouses whose
			// class is in the list that Functions.PopulateString builds from it are excluded.
			if( GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim() != string.Empty )
			{
				swarehouse_def = " WAREHOUSE_CLASS_ID not in " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_CLASS_ID_IN_USE").ToString().Trim());
			}

			// The WH_ID and FILTER_PRINTS_ID placeholders appear only when their argument is
			// non-empty, while AddFilterParameters binds both every time, so the SQL text alone
			// decides whether they filter.
			if( warehouse_id != string.Empty )
			{
				sfilter_warehouse = sfilter_warehouse + " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WH_ID");
			}


			if( prints_id != string.Empty)
			{
				hang_khuyenmai = hang_khuyenmai + " and PRINTS_ID = " + GARRERIAMain.BuildParameterName("FILTER_PRINTS_ID");
			}
			
			//tạo 2 bảng kê tồn kho
			DataSet ds = new DataSet();
			// Balance rows are grouped by item, series, price, receipt date and leo_doi, a value
			// built from ROW_NUMBER; here it is (SERI_START - 1) times the row number taken in
			// warehouse, item, series, receipt date, transaction date and start order.
			// MIN(SERI_START) and MAX(SERI_END) give each group's span, and QUANTITY and AMOUNT
			// are summed. Series are upper-cased in the inner query, so case variants fall into
			// the same group.
			string sql = "SELECT  WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,UNIT_PRICE,RECEIPT_DATE,sum(QUANTITY) as QUANTITY, sum(AMOUNT) as AMOUNT\r\n" + 
				"            FROM    ( SELECT    PRINTS_BALANCE_VIEW.WAREHOUSE_ID,PRINTS_ID,UPPER(PRINTS_SERIE) as PRINTS_SERIE,UNIT_PRICE,RECEIPT_DATE, SERI_START, SERI_END, QUANTITY, AMOUNT ,\r\n" +
				"                    (SERI_END - (SERI_END - SERI_START + 1 )) * ROW_NUMBER() OVER ( ORDER BY PRINTS_BALANCE_VIEW.WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,RECEIPT_DATE ,TRAN_DATE, SERI_START ) AS leo_doi\r\n" +
				"                                FROM    PRINTS_BALANCE_VIEW WHERE " + swhere.Replace("ORGANIZATION_ID", "PRINTS_BALANCE_VIEW.ORGANIZATION_ID") + " and " + sfilter_warehouse.Replace("WAREHOUSE_ID", "PRINTS_BALANCE_VIEW.WAREHOUSE_ID") + 
				" and " + swarehouse_def + " and " + hang_khuyenmai + ") R\r\n" +
				"            GROUP BY WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,UNIT_PRICE,RECEIPT_DATE,leo_doi ";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			AddFilterParameters(dbCommand, warehouse_id, prints_id);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "REMAINITEMDATA");

			// Receipts use TRAN_DATE as their receipt date. leo_doi is SERI_END minus the range
			// length times the row number, which stays constant along back-to-back ranges of equal
			// length. For example, 1-50 at row 1 and 51-100 at row 2 both give 0, so they collapse
			// into one row 1-100 with summed quantity. A following 101-120 at row 3 gives 60 and
			// starts a new group.
			sql = "SELECT  WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,MIN(SERI_START) as SERI_START,MAX(SERI_END) as SERI_END,UNIT_PRICE,RECEIPT_DATE,sum(QUANTITY) as QUANTITY, sum(AMOUNT) as AMOUNT\r\n" + 
				"            FROM    ( SELECT    PRINTS_RECEIPT_VIEW.WAREHOUSE_ID,PRINTS_ID,UPPER(PRINTS_SERIE) as PRINTS_SERIE,UNIT_PRICE,TRAN_DATE as RECEIPT_DATE, SERI_START, SERI_END, QUANTITY, AMOUNT ,\r\n" +
				"                    SERI_END - (SERI_END - SERI_START + 1 ) * ROW_NUMBER() OVER ( ORDER BY PRINTS_RECEIPT_VIEW.WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,UNIT_PRICE, TRAN_DATE , SERI_START ) AS leo_doi\r\n" +
				"                                FROM    PRINTS_RECEIPT_VIEW WHERE " + swhere.Replace("ORGANIZATION_ID", "PRINTS_RECEIPT_VIEW.ORGANIZATION_ID") + " and " + 
				sfilter_warehouse.Replace("WAREHOUSE_ID", "PRINTS_RECEIPT_VIEW.WAREHOUSE_ID") + " and " + swarehouse_def + " and " + hang_khuyenmai + 
				" AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE") + ") R\r\n" +
				"            GROUP BY WAREHOUSE_ID,PRINTS_ID,PRINTS_SERIE,UNIT_PRICE,RECEIPT_DATE,leo_doi ";

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// The receipt cutoff is the period's last day, inclusive.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE", DbType.Date, dataperiod.DayEnd);
			AddFilterParameters(dbCommand, warehouse_id, prints_id);
			// Filling into the existing REMAINITEMDATA table adds these receipt rows after the
			// balance rows instead of replacing them, so the table holds both sets.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "REMAINITEMDATA");
			//end tạo bảng kê tồn kho

			//tạo bảng chứa các phiếu xuất đích danh trước ngày cần chuyển
            sql = "select PRINTS_VIEW.WAREHOUSE_ID,PRINTS_VIEW.PRINTS_ID,PRINTS_VIEW.PRINTS_SERIE,SERI_START,SERI_END,PRINTS_VIEW.RECEIPT_DATE,PRINTS_VIEW.UNIT_PRICE, PRINTS_VIEW.quantity * (-1) as QUANTITY, PRINTS_VIEW.AMOUNT * (-1) AS AMOUNT "+ 
				" FROM PRINTS_VIEW left outer join DM_WAREHOUSE on DM_WAREHOUSE.WAREHOUSE_ID = PRINTS_VIEW.WAREHOUSE_ID WHERE " +
				swhere.Replace("ORGANIZATION_ID", "PRINTS_VIEW.ORGANIZATION_ID") + " and " + sfilter_warehouse.Replace("WAREHOUSE_ID", "PRINTS_VIEW.WAREHOUSE_ID") + 
                " and " + swarehouse_def + " and " + hang_khuyenmai + " AND ISSUE_RECEIVE = 'X'";
            
			// Only issue rows ('X') dated strictly before the period start are taken, with
			// quantity and amount negated so that adding them later subtracts from stock. They are
			// loaded as ISSUE_PRIVIOUS.
			sql = sql + "  AND TRAN_DATE < " + GARRERIAMain.BuildParameterName("TRAN_DATE");
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "RECEIPT_DATE", DbType.Date, dataperiod.DayEnd);
			// TRAN_DATE is bound to DayStart here, whereas the receipt query bound it to DayEnd.
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE", DbType.Date, dataperiod.DayStart);
			AddFilterParameters(dbCommand, warehouse_id, prints_id);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "ISSUE_PRIVIOUS");
			//end tạo bảng các hàng xuất trước

			//Điều tra lại bảng kê tồn kho, tách phần bị xuật trước
			foreach( DataRow dtremain in ds.Tables["REMAINITEMDATA"].Rows)
			{
				// For each remaining-stock row, the earlier issues with the same item and series
				// whose range lies wholly inside the row's range are selected; an issue that only
				// partly overlaps is not matched. The row's values are spliced into the filter
				// text, with SERI_START and SERI_END compared as numbers.
				DataView viewsold = new DataView(ds.Tables["ISSUE_PRIVIOUS"], "PRINTS_ID = '" + dtremain["PRINTS_ID"].ToString() + 
					"' and PRINTS_SERIE = '" + dtremain["PRINTS_SERIE"].ToString() + 
					"' and SERI_START >= " + dtremain["SERI_START"].ToString() + 
					" and SERI_END <= " + dtremain["SERI_END"].ToString(),
					"RECEIPT_DATE,SERI_START", DataViewRowState.CurrentRows);
				foreach( DataRowView dtmove in viewsold)
				{
					// Adding the negated issue values reduces the row in place: a row 1-100 with
					// quantity 100 and amount 500, matched by an issue 1-30 of -30 and -150, ends
					// at quantity 70 and amount 350. The serial span of the row is left unchanged.
					dtremain["QUANTITY"] = Convert.ToDecimal( dtremain["QUANTITY"] ) + Convert.ToDecimal( dtmove["QUANTITY"] );
					dtremain["AMOUNT"] = Convert.ToDecimal( dtremain["AMOUNT"] ) + Convert.ToDecimal( dtmove["AMOUNT"] );
				}
			}
            
			//Đi kiếm các hoá đơn phát sinh giá vốn hàng xuất trong kỳ, theo ngày phát sinh từ ngày star đến ngày end
			sql = "select PRINTS_ISSUE.* FROM PRINTS_ISSUE left outer join DM_WAREHOUSE on DM_WAREHOUSE.WAREHOUSE_ID = PRINTS_ISSUE.WAREHOUSE_ID WHERE "+
				" TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + 
                " AND " + swhere.Replace("ORGANIZATION_ID", "PRINTS_ISSUE.ORGANIZATION_ID") + " and " + swarehouse_def + 
                " and " + sfilter_warehouse.Replace("WAREHOUSE_ID", "PRINTS_ISSUE.WAREHOUSE_ID") +
                " AND EXISTS(SELECT 'TRUE' FROM PRINTS_ISSUE_DETAIL WHERE PRINTS_ISSUE.PR_KEY=PRINTS_ISSUE_DETAIL.FR_KEY and " + hang_khuyenmai + ")";
			
			
			// The period bounds are inlined through Functions.ParseDate, while organization,
			// warehouse and item stay parameters. The item filter sits inside EXISTS, so an
			// invoice qualifies when any of its detail lines matches. Ordering by date and then
			// number sets the sequence in which the invoices are processed below.
			sql = sql + " ORDER BY TRAN_DATE,TRAN_NO";

			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			AddFilterParameters(dbCommand, warehouse_id, prints_id);
			DataTable dtinfor = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "PRINTS_ISSUE");
			//create object manager invoice
			if (dtinfor.Rows.Count > 0)
			{
				// One manager is created with the first invoice's TRAN_ID and then reused; its
				// TranId is reset for each row before the record is loaded by PR_KEY. When no
				// invoice matches, nothing is created or updated.
				Prints_IssueManager m_IssueManager = new Prints_IssueManager(GARRERIAMain, dtinfor.Rows[0]["TRAN_ID"].ToString());
				foreach (DataRow drinfor in dtinfor.Rows)
				{
					m_IssueManager.TranId = drinfor["TRAN_ID"].ToString();
					m_IssueManager.LoadRecordWithPrkey(drinfor["PR_KEY"]);				
					// Invoices whose load yields no header row are skipped and do not touch
					// REMAINITEMDATA.
					if (m_IssueManager.mPrint_Issue.DataTable.Rows.Count > 0)
					{
						// The same REMAINITEMDATA table instance is passed to every call, so any
						// change one invoice's refresh makes to it is visible to the invoices
						// processed after it.
						m_IssueManager.RefreshCOG(ds.Tables["REMAINITEMDATA"], prints_id);

						// A GARRERIAException is logged together with the organization, TRAN_ID and
						// TRAN_NO, and the loop moves on to the next invoice. Other exception
						// types end the whole recalculation.
						try	
						{
							m_IssueManager.UpdateData();
						}
						catch(GARRERIAException ex )
						{
							GARRERIAMain.ExceptionManager.LogError( ex.Message + drinfor["ORGANIZATION_ID"].ToString() + "_" + drinfor["TRAN_ID"].ToString() + "_"
								 + drinfor["TRAN_NO"].ToString());
						}
					}
				}
			}
		}
		/// <summary>
		/// Binds the three parameters shared by CalculateFIFOCost's queries. ORG_ID always comes
		/// from the current user's organization, never from the arguments. Both filter values are
		/// bound even when empty and even when the SQL has no matching placeholder.
		/// </summary>
		private void AddFilterParameters(DbCommand dbCommand, string warehouse_id, string prints_id)
		{
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "ORG_ID", DbType.String, GARRERIAMain.UserInfo.OrganizationID);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WH_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "FILTER_PRINTS_ID", DbType.String, prints_id);
		}
		/// <summary>
		/// Returns the EMPLOYEE_ID of the newest receipt row ('N') in PRINTS_VIEW whose serial
		/// range contains serino and which is dated on or before date, for the given warehouse,
		/// item and series. The query runs within tran. It returns an empty string when no row
		/// matches or the value is NULL. serino and date are inlined into the SQL text; the rest
		/// are parameters.
		/// </summary>
		public string GetEmployeeId(string warehouseid, string printsid, string printserie, int serino, DateTime date, DbTransaction tran)
		{
			string sql = "SELECT TOP 1 EMPLOYEE_ID FROM PRINTS_VIEW WHERE warehouse_id=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" AND SERI_START <= " + serino.ToString() + " AND SERI_END >= " + serino.ToString() + " AND TRAN_DATE <=" + Functions.ParseDate(date) + " AND ISSUE_RECEIVE='N' ORDER BY TRAN_DATE DESC";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouseid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, printsid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, printserie);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand,tran);
			if (obj != null && obj != System.DBNull.Value) return obj.ToString();
			return string.Empty;
		}
		/// <summary>
		/// Same lookup as the overload above, executed without passing a transaction.
		/// </summary>
		public string GetEmployeeId(string warehouseid, string printsid, string printserie, int serino, DateTime date)
		{
			string sql = "SELECT TOP 1 EMPLOYEE_ID FROM PRINTS_VIEW WHERE warehouse_id=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" AND SERI_START <= " + serino.ToString() + " AND SERI_END >= " + serino.ToString() + " AND TRAN_DATE <=" + Functions.ParseDate(date) + " AND ISSUE_RECEIVE='N' ORDER BY TRAN_DATE DESC";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouseid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, printsid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, printserie);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return obj.ToString();
			return string.Empty;
		}
		/// <summary>
		/// Returns per-batch stock of one item and series in one warehouse. Opening balance rows
		/// dated DayStartOfFirstYear, then negated issues and receipts from that date up to today's
		/// date, are all loaded into BALANCE. Functions.GroupTable then gets PRINTS_ID and BATCH_NO
		/// as keys and AMOUNT, QUANTITY and SERI_QUANTITY as values, and only rows with QUANTITY
		/// above zero are kept, ordered by BATCH_NO.
		/// </summary>
		public DataView GetTablePrintsBalance(string warehouse_id, string prints_id, string prints_serie, DateTime todate)
		{
			if( mDmOrganization == null)
			{
				mDmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
			}
			string swhere = "1=1";

			// When CHECK_INV_WAREHOUSE_BY_ORG is true, the organization test comes from
			// Dm_Organization for the user's independent parent organization; otherwise every
			// organization passes. The cast requires the variable to hold a boolean.
			if ( (bool)GARRERIAMain.SystemVars.GetSystemVar("CHECK_INV_WAREHOUSE_BY_ORG") == true )
			{
				swhere = Dm_Organization.GetOrganizationFilter(GARRERIAMain, mDmOrganization, 
					Dm_Organization.GetIndependantParentOrganization(mDmOrganization, GARRERIAMain.UserInfo.OrganizationID) );
			}
		
			//tạo 2 bảng kê tồn kho
			DataSet ds = new DataSet();
			string sql = "select PRINTS_ID, BATCH_NO, SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(SERI_QUANTITY) AS SERI_QUANTITY " + 
				" from PRINTS_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + 
				" AND " + swhere +
				" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID")+
				" AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" GROUP BY PRINTS_ID, BATCH_NO";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, prints_serie);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "BALANCE");
			//end tạo bảng kê tồn kho

			//tạo bảng chứa các phiếu xuất kho trước ngày cần chuyển
			sql = "select PRINTS_ID, BATCH_NO, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(SERI_QUANTITY * (-1)) AS SERI_QUANTITY " +
				" from PRINTS_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + 
				" AND " + swhere + " and tran_date <= " + Functions.ParseDate(DateTime.Now.Date) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
				" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") +
				" AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" GROUP BY PRINTS_ID, BATCH_NO";
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, prints_serie);
			// Issue rows with negated sums are added after the opening rows in the same BALANCE
			// table, and receipt rows follow, so the grouping step can net all three sets per
			// batch.
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "BALANCE");

			sql = "select PRINTS_ID, BATCH_NO, SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(SERI_QUANTITY) AS SERI_QUANTITY " +
				" from PRINTS_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + 
				" AND " + swhere + " AND tran_date <= " + Functions.ParseDate(DateTime.Now.Date) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
				" AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") +
				" AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" GROUP BY PRINTS_ID, BATCH_NO";
			dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, prints_id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, prints_serie);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "BALANCE");
			
			//Group table
			Functions.GroupTable(ds, "BALANCE", "BALANCE", "PRINTS_ID, BATCH_NO", "AMOUNT,QUANTITY,SERI_QUANTITY");
			
			// If GroupTable sums each key's rows, a batch with opening 100, receipts 50 and issues
			// 120 nets to 30 and stays in the view, while a batch issued down to 0 is filtered
			// out.
			return new DataView(ds.Tables["BALANCE"], "QUANTITY>0", "BATCH_NO ASC", DataViewRowState.CurrentRows);
		}
		/// <summary>
		/// Lists sale rows of one warehouse from DayStartOfFirstYear up to todate under the
		/// caller's cwhere, which is inserted into the SQL text unchanged and must be a valid
		/// condition on PRINTS_VIEW. Issues are negated and receipts kept as they are, both grouped
		/// by key, detail id, item, batch, VAT date and the four status columns. A row therefore
		/// nets only against rows that share all of those values. The view keeps QUANTITY&gt;0,
		/// sorted by batch.
		/// </summary>
		public DataView GetSalePrints(string warehouse_id, string cwhere, DateTime todate)
		{
			//tạo 2 bảng kê tồn kho
			DataSet ds = new DataSet();
			string sql = "select PR_KEY, PR_DETAIL_ID, PRINTS_ID, BATCH_NO, VAT_TRAN_DATE, STATUS_PRINTS, STATUS_MAIL, STATUS_SMS, STATUS_CONVERT, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(SERI_QUANTITY * (-1)) AS SERI_QUANTITY " +
				" from PRINTS_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + 
				" AND " + cwhere + " and tran_date <= " + Functions.ParseDate(todate) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
				" GROUP BY PR_KEY, PR_DETAIL_ID, PRINTS_ID, BATCH_NO, VAT_TRAN_DATE, STATUS_PRINTS, STATUS_MAIL,STATUS_SMS, STATUS_CONVERT";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "PRINTS_VIEW");

			sql = "select PR_KEY, PR_DETAIL_ID, PRINTS_ID, BATCH_NO, VAT_TRAN_DATE, STATUS_PRINTS, STATUS_MAIL, STATUS_SMS, STATUS_CONVERT, SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(SERI_QUANTITY) AS SERI_QUANTITY " +
				" from PRINTS_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) + 
				" AND " + cwhere + " AND tran_date <= " + Functions.ParseDate(todate) +
				" and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " GROUP BY PR_KEY, PR_DETAIL_ID, PRINTS_ID, BATCH_NO, VAT_TRAN_DATE, STATUS_PRINTS, STATUS_MAIL, STATUS_SMS, STATUS_CONVERT";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "PRINTS_VIEW");

            //Group table
            Functions.GroupTable(ds, "PRINTS_VIEW", "PRINTS_VIEW", "PR_KEY, PR_DETAIL_ID, PRINTS_ID, BATCH_NO, VAT_TRAN_DATE, STATUS_PRINTS, STATUS_MAIL, STATUS_SMS, STATUS_CONVERT", "AMOUNT,QUANTITY,SERI_QUANTITY");
			
			return new DataView(ds.Tables["PRINTS_VIEW"], "QUANTITY>0", "BATCH_NO ASC", DataViewRowState.CurrentRows);
		}

		/// <summary>
		/// Returns the receipt date and validity window of every receipt row ('N') whose range
		/// contains serino and which is dated on or before date, for the given warehouse, item and
		/// series. The view's sort replaces the SQL's newest-first order, so callers see the
		/// earliest RECEIPT_DATE first; the '1=1' filter keeps every row.
		/// </summary>
		public DataView GetReceiptDate(string printsid, string printserie, string warehouseid, int serino, DateTime date)
		{
			DataSet ds = new DataSet();

			string sql = "SELECT RECEIPT_DATE, VALID_DATE_START, VALID_DATE_END FROM PRINTS_VIEW WHERE warehouse_id=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND PRINTS_ID=" + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND PRINTS_SERIE=" + GARRERIAMain.BuildParameterName("PRINTS_SERIE") +
				" AND SERI_START <= " + serino.ToString() + " AND SERI_END >= " + serino.ToString() + " AND TRAN_DATE <=" + Functions.ParseDate(date) + " AND ISSUE_RECEIVE='N' ORDER BY TRAN_DATE DESC";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouseid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, printsid);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, printserie);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "RECEIPT");
			
			return new DataView(ds.Tables["RECEIPT"], "1=1", "RECEIPT_DATE ASC", DataViewRowState.CurrentRows);
		}
		/// <summary>
		/// True when the query returns a non-null, non-DBNull value. For any xmltype other than
		/// 'XMLTT78' it matches pr_key, compares BATCH_NO with vat_tran_no and matches tran_id. For
		/// 'XMLTT78' it matches pr_key_einvoice, compares SERI_START with vat_tran_no and ignores
		/// tran_id.
		/// </summary>
		public Boolean CheckExitsPrints(string pr_key, string vat_tran_no, string tran_id, string xmltype)
		{
			string sql = string.Empty;
			if (xmltype != "XMLTT78")
			{
				sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND BATCH_NO = " + GARRERIAMain.BuildParameterName("BATCH_NO") + " AND TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID");
			}
			else
			{
				sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key_einvoice  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND SERI_START = " + GARRERIAMain.BuildParameterName("BATCH_NO") + " ";
			}
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "BATCH_NO", DbType.String, vat_tran_no);
			// TRAN_ID is bound only in the branch whose SQL references it.
			if (xmltype != "XMLTT78")
			{
				GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_ID", DbType.String, tran_id);
			}
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;

		}
		/// <summary>
		/// True when any PRINTS_VIEW row carries this pr_key.
		/// </summary>
		public Boolean CheckUsePrints(string pr_key)
		{
			string sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " ";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;
		}
		/// <summary>
		/// Chooses the key column by xmltype: pr_key_einvoice for 'XMLTT78', and pr_key for every
		/// other value, null included.
		/// </summary>
		public Boolean CheckUsePrints(string pr_key, string xmltype)
		{
			string sql = string.Empty;
			if (xmltype != "XMLTT78")
			{
				sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " ";
			}
			else
			{
				sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key_einvoice  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " ";
			}
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;
		}
        /// <summary>
        /// Queries the PRINTS table rather than the view, for a row whose PR_KEY_EINVOICE matches
        /// and whose EXPORT_TYPE_ID equals ExportType.SU_DUNG, which is inlined as a quoted
        /// literal.
        /// </summary>
        public Boolean CheckPrintsToRelease(string pr_key)
        {
            string sql = "SELECT TOP 1 'TRUE' FROM PRINTS WHERE PR_KEY_EINVOICE  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND EXPORT_TYPE_ID = '" + ExportType.SU_DUNG + "'";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (obj != null && obj != System.DBNull.Value) return true;
            return false;
        }
        /// <summary>
        /// Returns a three-element array holding VAT_TRAN_NO, VAT_TRAN_SERIE and PRINTS_ID from the
        /// PRINTS_DELETE row with this fr_key and the highest VAT_TRAN_NO. All three elements stay
        /// null when no row matches, and also when pr_key equals the single literal tested below,
        /// because no query runs then. An element can be DBNull when its column is NULL.
        /// </summary>
        public Object[] CheckExitsPrintsDelete(string pr_key)
		{
			DataSet ds = new DataSet();
			Object[] values = new Object[3];
			string sql = string.Empty;
			if (pr_key != "00000000-0000-0000-0000-000000000000")
			{
				sql = "SELECT VAT_TRAN_NO, VAT_TRAN_SERIE, PRINTS_ID FROM PRINTS_DELETE WHERE fr_key  = " + GARRERIAMain.BuildParameterName("FR_KEY") + " ORDER BY VAT_TRAN_NO DESC";
				DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.String, pr_key);
				GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "PRINTSDEL");
				if (ds.Tables["PRINTSDEL"].Rows.Count > 0)
				{
					values[0] = ds.Tables["PRINTSDEL"].Rows[0]["VAT_TRAN_NO"];
					values[1] = ds.Tables["PRINTSDEL"].Rows[0]["VAT_TRAN_SERIE"];
					values[2] = ds.Tables["PRINTSDEL"].Rows[0]["PRINTS_ID"];
				}
			}
			return values;			
		}
		/// <summary>
		/// True when a PRINTS_VIEW row with pr_key sits in the cancel warehouse that
		/// DM_ORGANIZATION_MAPPING configures for the user's organization.
		/// </summary>
		public Boolean CheckExitsPrintsCancel(string pr_key)
		{			
			string warehouse = string.Empty;		
			// Rows.Find looks the row up by the table's primary key, so the loaded definition must
			// have one. When no mapping row is found, warehouse stays empty and that is the value
			// bound below.
			System.Data.DataRow dr = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING").Rows.Find(GARRERIAMain.UserInfo.OrganizationID);
			if ( dr != null)
			{
				warehouse = dr["CANCEL_WAREHOUSE_ID"].ToString();
			}
			string sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " ";
			
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;		
		}
		/// <summary>
		/// True when a PRINTS_VIEW row with pr_key has STATUS_PRINTS equal to SalePrintStatus.DA_PH
		/// or SalePrintStatus.DIEU_CHINH; both constants are inlined as quoted literals.
		/// </summary>
		public Boolean CheckPrintsRelease(string pr_key)
		{
			string sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE pr_key  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND (STATUS_PRINTS = '" + SalePrintStatus.DA_PH + "' OR STATUS_PRINTS = '" + SalePrintStatus.DIEU_CHINH + "')";			
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;		
		}
        /// <summary>
        /// Same status test as CheckPrintsRelease, run against the PRINTS table and keyed by
        /// pr_key_einvoice.
        /// </summary>
        public Boolean CheckPrintsReleaseTT78(string pr_key)
        {
            string sql = "SELECT TOP 1 'TRUE' FROM PRINTS WHERE pr_key_einvoice  = " + GARRERIAMain.BuildParameterName("PR_KEY") + " AND (STATUS_PRINTS = '" + SalePrintStatus.DA_PH + "' OR STATUS_PRINTS = '" + SalePrintStatus.DIEU_CHINH + "')";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY", DbType.String, pr_key);
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (obj != null && obj != System.DBNull.Value) return true;
            return false;
        }
		/// <summary>
		/// Looks up by batch number, series and item rather than by key, and is true when such a
		/// row has STATUS_PRINTS equal to SalePrintStatus.HUY_HD. vat_tran_no is bound to BATCH_NO
		/// and vat_tran_seri to PRINTS_SERIE.
		/// </summary>
		public Boolean CheckExitsPrintsCancel(string vat_tran_no, string vat_tran_seri, string prints_id)
		{			
			string sql = "SELECT TOP 1 'TRUE' FROM PRINTS_VIEW WHERE batch_no  = " + GARRERIAMain.BuildParameterName("BATCH_NO") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("PRINTS_SERIE") + " AND PRINTS_ID = " + GARRERIAMain.BuildParameterName("PRINTS_ID") + " AND (STATUS_PRINTS = '" + SalePrintStatus.HUY_HD + "')";			
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "BATCH_NO", DbType.String, vat_tran_no);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_SERIE", DbType.String, vat_tran_seri);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PRINTS_ID", DbType.String, prints_id);
			Object obj = GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
			if (obj != null && obj != System.DBNull.Value) return true;
			return false;		
		}
	}
}
