/*
 * Builds stock balances per warehouse and item as of a date, and recomputes cost of goods for
 * sales of items whose cost method is 'NTXT' by replaying those sales against receipt lots.
 * GetBlance stacks signed rows from several queries into one table: the opening balance at the
 * system balance date, issues and receipts up to the requested date, and that day's issues counted
 * separately. It then sums the rows per item and price. CalculateFIFOCost builds a table of
 * remaining lots per warehouse, keyed by receive date and unit price, and passes it to a single
 * SaleManager that reloads, recosts and saves each sale in date order. Both methods load the
 * active organization table into the shared mDmOrganization on first use.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using GARRERIA.AccBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        /// <summary>
        /// Returns a standalone copy of the grouped balance. All queries load into the same
        /// "BALANCE" table, and the signs are applied in SQL, so summing gives the balance. For
        /// example, 10 opening, issues of 3 before todate (loaded as -3) and receipts of 5 give
        /// QUANTITY 12. Issues of 2 dated todate add 2 to QUANTITY_OUT only.
        /// </summary>
        public System.Data.DataTable GetBlance(System.DateTime todate)
        {
            // Loaded once and cached on the instance, so later calls and CalculateFIFOCost reuse
            // it. It holds only organizations with ACTIVE=1.
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The filter text is placed directly into each WHERE clause after "AND", so it must be
            // a complete boolean SQL expression.
            string org_Filter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            DataSet ds = new DataSet();
            string strSQL = string.Empty;
            // When the flag is set, quantities come from QUANTITY_EXTRA and the unit from
            // UNIT_ID_ACTUAL, aliased to UNIT_ID. Otherwise QUANTITY and DM_ITEM.UNIT_ID are used.
            // Both branches produce the same column names for the grouping step.
            if (Convert.ToBoolean(mGARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL")))
            {
            	// Opening balance rows at the balance date. QUANTITY_OUT and QUANTITY_IN are built
            	// as SUM(x*0), so every query returns the same numeric columns and LoadDataSet can
            	// append them all into one table.
            	strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
                DbCommand dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");

                // cộng các chứng từ phát sinh trong kỳ, từ ngày tồn đầu đến ngày xem
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");

                // Receipts ('N') dated from the balance date up to the day before todate are added
                // with a positive sign. Receipts dated todate itself are not loaded by any query.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");

                // Issues dated exactly todate have AMOUNT, QUANTITY and AMOUNT_EXTRA zeroed, and
                // only their quantity goes into QUANTITY_OUT. The earlier issue query uses
                // TRAN_DATE < todate, so these issues are not also subtracted from the balance.
                // QUANTITY_IN stays zero in every query.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * 0) AS AMOUNT, SUM(QUANTITY_EXTRA * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE = " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");
            }
            else {
	            // The same four queries as above, using plain QUANTITY and the item's own UNIT_ID.
	            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA , SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
	            DbCommand dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
	            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");
	
	            // cộng các chứng từ phát sinh trong kỳ, từ ngày tồn đầu đến ngày xem
	            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA, SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
	            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
	            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");
	
	            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA, SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
	            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
	            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");
	
	            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * 0) AS AMOUNT, SUM(QUANTITY * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA, SUM(QUANTITY)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE = " + Functions.ParseDate(todate) + " AND " + org_Filter + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
	            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
	            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "BALANCE");
            }

            // Items costed by BQ or BQTT have their UNIT_PRICE set to 0. This lets the grouping
            // below merge all their price lines into one row per item, while other items keep one
            // row per unit price.
            foreach (DataRow r in ds.Tables["BALANCE"].Rows)
            {
                if (r["COST_METHOD"].ToString() == CostMethod.BQ || r["COST_METHOD"].ToString() == CostMethod.BQTT)
                {
                    r["UNIT_PRICE"] = 0;
                }
            }
            // Commits the price edits so the rows carry no pending changes before they are
            // grouped.
            ds.Tables["BALANCE"].AcceptChanges();

            // Groups by organization, source, warehouse, cost account, name, unit, item and price.
            // COST_METHOD is left out of the key and is only used in the loop above. The five
            // listed columns are summed.
            Functions.GroupTable(ds, "BALANCE", "BALANCESUM", "ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,ACCOUNT_ID_COST,ITEM_NAME,UNIT_ID,ITEM_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA,QUANTITY_IN,QUANTITY_OUT");
            // Copied before ClearDataSet empties the dataset, so the returned table keeps its
            // rows.
            DataTable _tbBalance = ds.Tables["BALANCESUM"].Copy();
            Functions.ClearDataSet(ds);
            return _tbBalance;
        }

        /// <summary>
        /// Recosts the NTXT sales in the period one warehouse at a time. An empty itemtype selects
        /// sales of any item type but skips transactions whose sub-class is 'PTHUK'. A non-empty
        /// itemtype restricts sales to that DM_ITEM.ITEM_TYPE_ID and applies no sub-class test.
        /// </summary>
        public void CalculateFIFOCost(ReportPeriod dataperiod, string itemtype)
        {
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The current SHOW_VAT_WARNING value is kept and the warning is switched off while the
            // sales are saved. The saved value is written back at the end of the method.
            bool showVatWarning = Convert.ToBoolean(mGARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING"));
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", false);
            string org_Filter;
            // With the flag set, sales of the organization filter's organizations are included.
            // Otherwise only the user's own organization is included, with single quotes doubled
            // inside the literal.
            if (Convert.ToBoolean(mGARRERIAMain.SystemVars.GetSystemVar("CALCULATE_ITEM_COST_FOR_SUB_ORG")))
            {
                org_Filter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            }
            else
            {
                org_Filter = "ORGANIZATION_ID='" + Convert.ToString(mGARRERIAMain.UserInfo.OrganizationID).Replace("'", "''") + "'";
            }

            // Selects the warehouses that had NTXT sales in the period, with both ends of the
            // period included. Transaction IDs listed in ISSUE_TRAN_ID_NOT_APPLIED and the 'PTHUK'
            // sub-class are excluded. GROUP BY gives one row per warehouse.
            string strSQL = "select WAREHOUSE_ID FROM SALE_ALL_VIEW WHERE TRAN_ID  NOT IN " + Functions.PopulateString(Convert.ToString(mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED"))) + " AND TRAN_DATE >=" + Functions.ParseDate(dataperiod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND " + org_Filter + " AND EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE SYS_TRAN.TRAN_ID=SALE_ALL_VIEW.TRAN_ID AND SYS_TRAN.TRAN_SUB_CLASS <> 'PTHUK') AND EXISTS(SELECT 'TRUE' FROM  DM_ITEM WHERE  SALE_ALL_VIEW.ITEM_ID=DM_ITEM.ITEM_ID AND DM_ITEM.COST_METHOD='NTXT') GROUP BY WAREHOUSE_ID";
            DataTable tbWarhouse = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "DM_WAREHOUSE");

            foreach (DataRow wh in tbWarhouse.Rows)
            {
                // The filter starts with " AND", so it can be appended straight after another
                // condition. Quotes are doubled for the same reason as the organization literal.
                string wh_Filter = " AND WAREHOUSE_ID = '" + wh["WAREHOUSE_ID"].ToString().Replace("'", "''") + "'";
                DataSet ds = new DataSet();
                // Opening lots at the balance date for this warehouse, kept apart by RECEIVE_DATE
                // and UNIT_PRICE so each receipt lot can be drawn from separately.
                strSQL = "select WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE_VIEW WHERE " + org_Filter + " AND TRAN_DATE=" + Functions.ParseDate(mGARRERIAMain.BalanceDate) + wh_Filter + "  GROUP BY WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE";
                DbCommand dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "REMAINITEMDATA");

                // Receipts from the balance date through the period end (inclusive, passed as a
                // date parameter) are added as new or enlarged lots.
                strSQL = "select WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE " + org_Filter + wh_Filter + " AND ISSUE_RECEIVE = 'N' AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " GROUP BY WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE";
                dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "TRAN_DATE", DbType.Date, dataperiod.DayEnd);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "REMAINITEMDATA");

                // Issues before the period start are subtracted from their lots. Only lots
                // received by the period end count, and transactions with ID Xdc are excluded. For
                // example, a lot of 100 at price 10 with 30 issued before DayStart becomes a
                // single row of 70 once grouped.
                strSQL = "select WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE " + org_Filter + wh_Filter + " AND ISSUE_RECEIVE = 'X' AND RECEIVE_DATE <= " + mGARRERIAMain.BuildParameterName("RECEIVE_DATE") + " AND TRAN_ID <> '" + TranIDType.Xdc + "' AND TRAN_DATE < " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + "  GROUP BY WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE";
                dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "RECEIVE_DATE", DbType.Date, dataperiod.DayEnd);
                mGARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "TRAN_DATE", DbType.Date, dataperiod.DayStart);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, ds, "REMAINITEMDATA");

                // Groups the table onto itself, so the three sources collapse into one signed row
                // per warehouse, item, receive date and price.
                Functions.GroupTable(ds, "REMAINITEMDATA", "REMAINITEMDATA", "WAREHOUSE_ID,ITEM_ID,RECEIVE_DATE,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

                DbCommand saleCommand;
                if (itemtype != string.Empty)
                {
                    // Sales are selected when at least one detail line has an NTXT item of the
                    // given type in this warehouse. The warehouse filter is rewritten to point at
                    // SALE_DETAIL.WAREHOUSE_ID.
                    strSQL = "select * FROM SALE WHERE TRAN_ID  NOT IN " + Functions.PopulateString(Convert.ToString(mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED"))) + " AND TRAN_DATE >=" + Functions.ParseDate(dataperiod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND " + org_Filter + " AND EXISTS(SELECT 'TRUE' FROM SALE_DETAIL, DM_ITEM WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY  AND SALE_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID AND DM_ITEM.COST_METHOD='NTXT' " + wh_Filter.Replace("WAREHOUSE_ID", "SALE_DETAIL.WAREHOUSE_ID") + " AND DM_ITEM.ITEM_TYPE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_TYPE_ID") + ")ORDER BY TRAN_DATE,TRAN_NO ASC";
                    saleCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    mGARRERIAMain.DbMain.AddInParameter(saleCommand, "ITEM_TYPE_ID", DbType.String, itemtype ?? string.Empty);
                }
                else
                {
                    strSQL = "select * FROM SALE WHERE TRAN_ID  NOT IN " + Functions.PopulateString(Convert.ToString(mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED"))) + " AND TRAN_DATE >=" + Functions.ParseDate(dataperiod.DayStart) + " AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND " + org_Filter + " AND EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE SYS_TRAN.TRAN_ID=SALE.TRAN_ID AND SYS_TRAN.TRAN_SUB_CLASS <> 'PTHUK') AND EXISTS(SELECT 'TRUE' FROM SALE_DETAIL, DM_ITEM WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY  AND SALE_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID AND DM_ITEM.COST_METHOD='NTXT' " + wh_Filter.Replace("WAREHOUSE_ID", "SALE_DETAIL.WAREHOUSE_ID") + " )ORDER BY TRAN_DATE,TRAN_NO ASC";
                    saleCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                }

                // Sales are sorted by date and then transaction number, and each one in turn is
                // given the same REMAINITEMDATA table.
                DataTable tbSale = mGARRERIAMain.DbMain.LoadDataTable(saleCommand, "SALE");

                if (tbSale.Rows.Count > 0)
                {
                    // One manager is created with the first sale's transaction ID and reused for
                    // every sale. TranId is reset on each row because the sales can belong to
                    // different transaction types.
                    SaleManager saleSale = new SaleManager(this.mGARRERIAMain, tbSale.Rows[0]["TRAN_ID"].ToString().Trim());
                    saleSale.StopIfNagativeInventory = true;
                    saleSale.IsLogging = false;
                    foreach (DataRow r in tbSale.Rows)
                    {
                        saleSale.TranId = r["TRAN_ID"].ToString();
                        saleSale.LoadRecordWithPrkey(r["PR_KEY"]);
                        //nếu chứng từ bán hàng đã xoá thì không tính giá vốn
                        if (saleSale.sale.DataTable.Rows.Count > 0)
                        {
                            // The lot table passed here is the same instance for every sale of
                            // this warehouse, so every sale is recosted against the same lots.
                            saleSale.RefreshCOG(ds.Tables["REMAINITEMDATA"], wh["WAREHOUSE_ID"].ToString());
                            saleSale.sale.SetValue("COMMENTS", saleSale.sale.GetValue("COMMENTS"));

                            // These flags are set on every pass before UpdateData, which saves the
                            // recosted sale with IsUpdateCOG set and logging off.
                            saleSale.AllowCreateOtherOrg = true;
                            saleSale.IsLogging = false;
                            saleSale.IsUpdateCOG = true;
                            saleSale.UpdateData();
                        }
                    }
                }
            }
            // Puts the warning setting back to the value it had when the method started.
            mGARRERIAMain.SystemVars.SetSystemVarBool("SHOW_VAT_WARNING", showVatWarning);
        }

    }
}
