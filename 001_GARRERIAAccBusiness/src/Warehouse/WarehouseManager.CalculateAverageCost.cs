/*
 * Recomputes weighted-average unit costs for items whose DM_ITEM.COST_METHOD equals CostMethod.BQ,
 * and reports an item's remaining stock at a date. CalculateAverageCost builds one pooled quantity
 * and amount per item from the opening balance plus receipts and issues. It then passes each pool
 * to UpdatePrice. UpdatePrice reprices that item's loaded WAREHOUSE rows in memory and puts any
 * rounding remainder on one issue row. The edited table then goes to UpdateLedger, is saved, and a
 * copy goes to UpdateTransactions. All methods read precision settings and transaction-id lists
 * from mGARRERIAMain.SystemVars on every call.
 */
namespace GARRERIA.AccBusiness.Warehouse
{
    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Acc;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using GlobalFunctions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

    public partial class WarehouseManager
    {
        /// <summary>
        /// Returns {quantity, unit price, amount, extra amount} for one warehouse and item as of
        /// todate. Three single-row aggregates are added together: the balance view, receipts up to
        /// todate, and issues up to todate, negated, leaving out the issue row whose PR_KEY_DETAIL
        /// equals pr_key.
        /// </summary>
        public decimal[] GetRemainDataBQTT(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            // Unlike CalculateAverageCost, this method does not load mDmOrganization when it is
            // null; it uses the field as it stands.
            string oganization = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            DataSet remainitemdata = new DataSet();
            // This query has no date condition, so the whole WAREHOUSE_BALANCE_VIEW total for the
            // pair is counted. An aggregate without GROUP BY always returns one row, with NULL
            // sums when nothing matches.
            string sqlstring = "select sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND " + oganization;
            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, remainitemdata, "REMAINITEMDATA");

            // Each LoadDataSet call into the same table name appends its row, so REMAINITEMDATA
            // ends with one row per query. TRAN_DATE is inclusive of todate.
            sqlstring = "select sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = '" +
                IssueReceive.RECEIVE + "' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " +
                mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND " + oganization;
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, remainitemdata, "REMAINITEMDATA");

            // Issue sums are multiplied by -1 so that adding all rows gives receipts minus issues.
            sqlstring = "select sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = '" +
                IssueReceive.ISSUE + "' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " +
                mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND " + oganization;
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_DETAIL", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, remainitemdata, "REMAINITEMDATA");

            decimal quantity = 0;
            decimal unitPrice = 0;
            decimal unitAmount = 0;
            decimal unitAmountExtra = 0;
            // NULL sums from empty queries are skipped, so a pair with no data yields zeros.
            foreach (DataRow row in remainitemdata.Tables["REMAINITEMDATA"].Rows)
            {
                if (row["QUANTITY"] != DBNull.Value)
                    quantity += (decimal)row["QUANTITY"];
                if (row["AMOUNT"] != DBNull.Value)
                    unitAmount += (decimal)row["AMOUNT"];
                if (row["AMOUNT_EXTRA"] != DBNull.Value)
                    unitAmountExtra += (decimal)row["AMOUNT_EXTRA"];
            }
            // Example: quantities 10 + 5 - 3 = 12 and amounts 100 + 60 - 30 = 130 give 130 / 12,
            // rounded to DECIMAL_PRICE places (2 gives 10.83). Zero quantity leaves the price at 0
            // and avoids dividing by zero.
            if (quantity != 0)
                unitPrice = Functions.Round(unitAmount / quantity,
                    (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));

            // Callers read the results by position: 0 quantity, 1 unit price, 2 amount, 3 extra
            // amount.
            return new decimal[] { quantity, unitPrice, unitAmount, unitAmountExtra };
        }
        /// <summary>
        /// Reprices the period's WAREHOUSE rows for BQ items, then saves them. Order matters:
        /// prices are set first, then the ledger step, then the save, then the transactions step on
        /// a pre-save copy.
        /// </summary>
        public void CalculateAverageCost(ReportPeriod dataperiod)
        {
            // If no item uses the BQ method, or the count comes back null, nothing is loaded or
            // changed.
            string sqlstring = "SELECT COUNT(*) FROM DM_ITEM WHERE COST_METHOD='" + CostMethod.BQ + "'";
            object count = mGARRERIAMain.DbMain.ExecuteScalar(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring));
            if ((count != null) && (count != DBNull.Value))
            {
                if (Convert.ToInt32(count) == 0)
                    return;
            }
            else
                return;

            // The organization table is loaded once and kept in the field for later calls.
            if (mDmOrganization == null)
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION",
                    "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");

            string organization = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            int DECIMAL_QTY = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int DECIMAL_PRICE = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int DECIMAL_PRICE_ORIG = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            string RECEIVE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();
            string ISSUE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();
            string RECEIVE_TRAN_ID_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED").ToString();
            string ISSUE_TRAN_ID_NOT_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString();
            // An empty setting is replaced by a fixed literal before it is used in the NOT IN list
            // of a later query.
            if (RECEIVE_TRAN_ID_NOT_CALCULATED == string.Empty)
                RECEIVE_TRAN_ID_NOT_CALCULATED = "ABCDEFXYZ";
            if (ISSUE_TRAN_ID_NOT_APPLIED == string.Empty)
                ISSUE_TRAN_ID_NOT_APPLIED = "ABCDEFXYZ";
            DataSet warehouse = new DataSet();
            // These are the rows that may be rewritten: every 'X' row in the period, plus 'N' rows
            // whose TRAN_ID is in RECEIVE_TRAN_ID_APPLIED. Dates are inlined with ParseDate rather
            // than passed as parameters.
            sqlstring = "select warehouse.TRAN_ID,WAREHOUSE.ISSUE_RECEIVE,WAREHOUSE.TRAN_DATE,warehouse.PR_KEY_WAREHOUSE,warehouse.PR_KEY,warehouse.PR_KEY_DETAIL,warehouse.WAREHOUSE_ID,warehouse.WAREHOUSE_ID_ISSUE,warehouse.ITEM_ID,warehouse.UNIT_PRICE,warehouse.QUANTITY,warehouse.AMOUNT,warehouse.AMOUNT_EXTRA from warehouse inner join dm_item on warehouse.item_id=dm_item.item_id where (ISSUE_RECEIVE='X' OR (ISSUE_RECEIVE='N' AND TRAN_ID IN " +
                Functions.PopulateString(RECEIVE_TRAN_ID_APPLIED) + ")) AND tran_date >= " +
                Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) +
                " AND " + organization + " and DM_ITEM.COST_METHOD='" + CostMethod.BQ + "'";

            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "WAREHOUSE");
            DataTable dtwarehouse = warehouse.Tables["WAREHOUSE"];
            // Sorting by ITEM_ID is required because UpdatePrice calls FindRows with a single
            // ITEM_ID key.
            DataView dvWarehouse = new DataView(dtwarehouse, "", "ITEM_ID", DataViewRowState.CurrentRows);

            // The first pool part is the opening balance stored at DayStartOfFirstYear. The next
            // four queries append their own per-item rows to the same TMPDATA table.
            sqlstring = "SELECT WAREHOUSE_BALANCE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE inner join dm_item on WAREHOUSE_BALANCE.item_id=dm_item.item_id " +
                " WHERE TRAN_DATE=" + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " " +
                " AND COST_METHOD = '" + CostMethod.BQ + "' AND " + organization +
                " GROUP BY WAREHOUSE_BALANCE.ITEM_ID";
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "TMPDATA");

            // Receipts from year start up to, but not including, DayStart.
            sqlstring = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id " +
                " WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " +
                Functions.ParseDate(dataperiod.DayStart) + " AND ISSUE_RECEIVE = '" + IssueReceive.RECEIVE +
                "' " + " AND COST_METHOD = '" + CostMethod.BQ + "' AND " + organization + " GROUP BY WAREHOUSE.ITEM_ID";
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "TMPDATA");

            // Receipts inside the period, without the not-calculated and applied transaction ids.
            // Applied receipts are instead repriced and netted inside UpdatePrice.
            sqlstring = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id " +
                " WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " +
                Functions.ParseDate(dataperiod.DayEnd) + " AND ISSUE_RECEIVE = '" + IssueReceive.RECEIVE + "' " +
                " and TRAN_ID NOT IN " + Functions.PopulateString(RECEIVE_TRAN_ID_NOT_CALCULATED) +
                " and TRAN_ID NOT IN " + Functions.PopulateString(RECEIVE_TRAN_ID_APPLIED) +
                " " + " AND COST_METHOD = '" + CostMethod.BQ + "' AND " + organization + " GROUP BY WAREHOUSE.ITEM_ID";
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "TMPDATA");

            // Issues in the period whose TRAN_ID is in ISSUE_TRAN_ID_NOT_APPLIED are negated into
            // the pool. UpdatePrice leaves these rows at their existing amounts.
            sqlstring = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY*-1) AS QUANTITY, SUM(AMOUNT*-1) AS AMOUNT, SUM(AMOUNT_EXTRA*-1) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id " +
                " WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " +
                Functions.ParseDate(dataperiod.DayEnd) + " AND ISSUE_RECEIVE = '" + IssueReceive.ISSUE +
                "' " + " and TRAN_ID IN " + Functions.PopulateString(mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString()) +
                " " + " AND COST_METHOD = '" + CostMethod.BQ + "' and " + organization + " GROUP BY WAREHOUSE.ITEM_ID";
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "TMPDATA");

            // Issues from year start up to before the period are negated, so the pool holds stock
            // available at DayStart plus eligible period receipts.
            sqlstring = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY* (-1)) AS QUANTITY, SUM(AMOUNT* (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA* (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id " +
                " WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " +
                Functions.ParseDate(dataperiod.DayStart) + " AND ISSUE_RECEIVE = '" + IssueReceive.ISSUE +
                "' " + " " + " AND COST_METHOD = '" + CostMethod.BQ + "' AND " + organization + " GROUP BY WAREHOUSE.ITEM_ID";
            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, warehouse, "TMPDATA");

            // Groups TMPDATA by ITEM_ID over the three sum columns. The loop below then uses each
            // row as one item's pool.
            Functions.GroupTable(warehouse, "TMPDATA", "TMPDATA", "ITEM_ID", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            foreach (DataRow row in warehouse.Tables["TMPDATA"].Rows)
            {
                decimal quantity = (decimal)row["QUANTITY"];
                decimal unitPrice = 0;
                decimal unitPriceExtra = 0;
                decimal amount = (decimal)row["AMOUNT"];
                decimal amountExtra = (decimal)row["AMOUNT_EXTRA"];
                // Items with zero pooled quantity are skipped and keep their stored prices. The
                // price stays unrounded here; UpdatePrice rounds per row. Example: quantity 40 and
                // amount 1000 give 25.
                if (quantity != 0)
                {
                    unitPrice = amount / quantity;
                    unitPriceExtra = amountExtra / quantity;
                    //tinh gia binh quan cho cac mat hang
                    UpdatePrice(dvWarehouse, row["ITEM_ID"].ToString(), quantity, unitPrice, unitPriceExtra, amount, amountExtra);
                }
            }

            // UpdateLedger receives the table after all repricing and before anything is written
            // to the database.
            UpdateLedger(dtwarehouse, dataperiod);

            // The copy is taken before the save. A data adapter update normally accepts changes,
            // which would reset row states in dtwarehouse.
            DataTable dtSaved = dtwarehouse.Copy();
            // Only an update command is supplied, keyed on PR_KEY_WAREHOUSE, so the save writes
            // modified rows back in batches of mBatchSize.
            mGARRERIAMain.DbMain.UpdateDataSet(warehouse, "WAREHOUSE", null, mGARRERIAMain.DbMain.CreateUpdateCommand("WAREHOUSE", dtwarehouse, "PR_KEY_WAREHOUSE"),
                null, UpdateBehavior.Standard, mBatchSize);
            UpdateTransactions(dtSaved, dataperiod);
            Functions.ClearDataSet(warehouse);
        }
        /// <summary>
        /// Returns the most recent non-zero UNIT_PRICE of an 'X' row for the warehouse and item
        /// dated before the period start. Transactions listed in ISSUE_TRAN_ID_NOT_APPLIED are
        /// excluded.
        /// </summary>
        private decimal GetLastPeriodUnitPrice(string warehouseid, string itemid, ReportPeriod dataperiod)
        {
            string lastperiodnotcalc = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString();
            if (lastperiodnotcalc == string.Empty)
                lastperiodnotcalc = "ABCXYZ";
            string sqlstring = "SELECT TOP 1 UNIT_PRICE FROM WAREHOUSE WHERE  WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " AND ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND ISSUE_RECEIVE='X' " +
                " AND TRAN_DATE <" + Functions.ParseDate(dataperiod.DayStart) +
                " AND TRAN_ID NOT IN " + Functions.PopulateString(lastperiodnotcalc) +
                " AND UNIT_PRICE <> 0 ORDER BY TRAN_DATE DESC";
            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            // Null ids are sent as empty strings, so the query runs and matches only rows with
            // empty ids.
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouseid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "ITEM_ID", DbType.String, itemid ?? string.Empty);
            object o = mGARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            // Returns 0 when no earlier priced row exists.
            if ((o != null) && (o != DBNull.Value))
                return (decimal)o;
            return 0;
        }

        #region Unit Price
        /// <summary>
        /// Applies one item's pooled average to its rows in the view. Issue rows get the new price
        /// and amounts unless their TRAN_ID is in ISSUE_TRAN_ID_NOT_APPLIED. Receive rows listed in
        /// RECEIVE_TRAN_ID_APPLIED are repriced too.
        /// </summary>
        private void UpdatePrice(DataView warehouseview, string item_id, decimal quantity, decimal unit_price, decimal unit_price_extra, decimal amount, decimal amount_extra)
        {
            int DECIMAL_PRICE = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            string RECEIVE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();
            string ISSUE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();
            string RECEIVE_TRAN_ID_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED").ToString();
            string ISSUE_TRAN_ID_NOT_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString();
            string TRAN_ID_WAREHOUSE_TRANSFER = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_WAREHOUSE_TRANSFER").ToString();
            int DECIMAL_AMOUNT = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            // FindRows matches against the view's sort key, so the view must be sorted on ITEM_ID
            // alone.
            DataRowView[] rows = warehouseview.FindRows(item_id);
            decimal quantityTemplUpdated = 0;
            decimal amountTemplUpdated = 0;
            decimal amountTemplUpdatedExtra = 0;
            foreach (DataRowView row in rows)
            {
                if (row["ISSUE_RECEIVE"].ToString() == IssueReceive.ISSUE)
                {
                    // Not-applied issues keep their stored amounts. They still count toward the
                    // totals used for the rounding check below.
                    if (GlobalFunctions.InList(row["TRAN_ID"].ToString(), ISSUE_TRAN_ID_NOT_APPLIED))
                    {
                        quantityTemplUpdated += (decimal)row.Row["QUANTITY"];
                        amountTemplUpdated += (decimal)row.Row["AMOUNT"];
                        amountTemplUpdatedExtra += (decimal)row.Row["AMOUNT_EXTRA"];
                    }
                    else
                    {
                        quantityTemplUpdated += (decimal)row.Row["QUANTITY"];
                        // The stored UNIT_PRICE is rounded, but AMOUNT uses the unrounded price
                        // times quantity, rounded to DECIMAL_AMOUNT. AMOUNT_EXTRA is rounded to
                        // DECIMAL_AMOUNT_ORIG.
                        row.Row["UNIT_PRICE"] = Functions.Round(unit_price, DECIMAL_PRICE);
                        row.Row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"] * unit_price, DECIMAL_AMOUNT);
                        amountTemplUpdated += (decimal)row.Row["AMOUNT"];
                        row.Row["AMOUNT_EXTRA"] = Functions.Round((decimal)row["QUANTITY"] * unit_price_extra, DECIMAL_AMOUNT_ORIG);
                        amountTemplUpdatedExtra += (decimal)row.Row["AMOUNT_EXTRA"];
                    }
                }
                else if (GlobalFunctions.InList(row["TRAN_ID"].ToString(), RECEIVE_TRAN_ID_APPLIED))
                {
                    // Applied receipts are subtracted, matching the way the pool queries excluded
                    // them from period receipts.
                    quantityTemplUpdated -= (decimal)row.Row["QUANTITY"];
                    row.Row["UNIT_PRICE"] = Functions.Round(unit_price, DECIMAL_PRICE);
                    row.Row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"] * unit_price, DECIMAL_AMOUNT);
                    amountTemplUpdated -= (decimal)row.Row["AMOUNT"];
                    row.Row["AMOUNT_EXTRA"] = Functions.Round((decimal)row["QUANTITY"] * unit_price_extra, DECIMAL_AMOUNT_ORIG);
                    amountTemplUpdatedExtra -= (decimal)row.Row["AMOUNT_EXTRA"];
                }
            }
            // Rounding is reconciled only when net issued quantity equals the pooled quantity.
            // Example: pool 3 units for 100 at 2 decimals; three 1-unit issues get 33.33 each,
            // totalling 99.99. The 0.01 gap is added to the last issue row, making it 33.34.
            if (quantityTemplUpdated == quantity)
            {
                if (amountTemplUpdated != amount || amountTemplUpdatedExtra != amount_extra)
                {
                    // The filter has no sort, so the row adjusted is the last matching issue in
                    // the view's filter order. Rows with TRAN_ID_WAREHOUSE_TRANSFER never receive
                    // the remainder.
                    DataView viewUpdateAmount = new DataView(warehouseview.Table,
                        "ITEM_ID='" + item_id + "' AND ISSUE_RECEIVE = '" + IssueReceive.ISSUE + "' AND TRAN_ID <> '" + TRAN_ID_WAREHOUSE_TRANSFER + "'",
                        "", DataViewRowState.CurrentRows);
                    if (viewUpdateAmount.Count > 0)
                    {
                        viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT"] =
                            (decimal)viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT"] + amount - amountTemplUpdated;
                        viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT_EXTRA"] =
                            (decimal)viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT_EXTRA"] + amount_extra - amountTemplUpdatedExtra;
                    }
                }
            }
        }
        /// <summary>
        /// Per-warehouse variant. warehouseview must be sorted on two columns matching (warehouse
        /// id, item id). warehouseview1 must be sorted on three columns matching (warehouse id,
        /// item id, 'N').
        /// </summary>
        private void UpdatePrice(DataView warehouseview, DataView warehouseview1, string warehouseid, string item_id, decimal quantity, decimal unit_price, decimal unit_price_extra, decimal amount, decimal amount_extra)
        {
            int DECIMAL_PRICE = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            string RECEIVE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();
            string ISSUE_TRAN_ID_NOT_CALCULATED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();
            string RECEIVE_TRAN_ID_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED").ToString();
            string ISSUE_TRAN_ID_NOT_APPLIED = mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString();
            string TRAN_ID_WAREHOUSE_TRANSFER = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_WAREHOUSE_TRANSFER").ToString();
            int DECIMAL_AMOUNT = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int DECIMAL_AMOUNT_ORIG = (int)mGARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRowView[] rows = warehouseview.FindRows(new object[2] { warehouseid, item_id });
            DataRowView[] rows1 = warehouseview1.FindRows(new object[3] { warehouseid, item_id, 'N' });
            decimal quantityTemplUpdated = 0;
            decimal amountTemplUpdated = 0;
            decimal amountTemplUpdatedExtra = 0;
            foreach (DataRowView row in rows)
            {
                if (row["ISSUE_RECEIVE"].ToString() == IssueReceive.ISSUE)
                {
                    if (GlobalFunctions.InList(row["TRAN_ID"].ToString(), ISSUE_TRAN_ID_NOT_APPLIED))
                    {
                        quantityTemplUpdated += (decimal)row.Row["QUANTITY"];
                        amountTemplUpdated += (decimal)row.Row["AMOUNT"];
                        amountTemplUpdatedExtra += (decimal)row.Row["AMOUNT_EXTRA"];
                    }
                    else
                    {
                        quantityTemplUpdated += (decimal)row.Row["QUANTITY"];
                        row.Row["UNIT_PRICE"] = Functions.Round(unit_price, DECIMAL_PRICE);
                        row.Row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"] * unit_price, DECIMAL_AMOUNT);
                        amountTemplUpdated += (decimal)row.Row["AMOUNT"];
                        row.Row["AMOUNT_EXTRA"] = Functions.Round((decimal)row["QUANTITY"] * unit_price_extra, DECIMAL_AMOUNT_ORIG);
                        amountTemplUpdatedExtra += (decimal)row.Row["AMOUNT_EXTRA"];
                        // When a repriced issue's TRAN_ID is in TRAN_ID_WAREHOUSE_TRANSFER, every
                        // row found in rows1 takes the same price and recomputed amounts. Those
                        // rows are not added to the running totals.
                        if (Functions.InListAbsolute(row["TRAN_ID"].ToString(), TRAN_ID_WAREHOUSE_TRANSFER))
                        {
                            foreach (DataRowView rowTranf in rows1)
                            {
                                rowTranf.Row["UNIT_PRICE"] = Functions.Round(unit_price, DECIMAL_PRICE);
                                rowTranf.Row["AMOUNT"] = Functions.Round((decimal)rowTranf["QUANTITY"] * unit_price, DECIMAL_AMOUNT);
                                rowTranf.Row["AMOUNT_EXTRA"] = Functions.Round((decimal)rowTranf["QUANTITY"] * unit_price_extra, DECIMAL_AMOUNT_ORIG);
                            }
                        }
                    }
                }
                else if (GlobalFunctions.InList(row["TRAN_ID"].ToString(), RECEIVE_TRAN_ID_APPLIED) && !Functions.InListAbsolute(row["TRAN_ID"].ToString(), TRAN_ID_WAREHOUSE_TRANSFER))
                {
                    // Receive rows in the transfer list are not handled by this branch. Their
                    // price can only come from the transfer step above, and they are not
                    // subtracted.
                    quantityTemplUpdated -= (decimal)row.Row["QUANTITY"];
                    row.Row["UNIT_PRICE"] = Functions.Round(unit_price, DECIMAL_PRICE);
                    row.Row["AMOUNT"] = Functions.Round((decimal)row["QUANTITY"] * unit_price, DECIMAL_AMOUNT);
                    amountTemplUpdated -= (decimal)row.Row["AMOUNT"];
                    row.Row["AMOUNT_EXTRA"] = Functions.Round((decimal)row["QUANTITY"] * unit_price_extra, DECIMAL_AMOUNT_ORIG);
                    amountTemplUpdatedExtra -= (decimal)row.Row["AMOUNT_EXTRA"];
                }
            }
            if (quantityTemplUpdated == quantity)
            {
                if (amountTemplUpdated != amount || amountTemplUpdatedExtra != amount_extra)
                {
                    // Same remainder rule as the single-item overload, with the filter also
                    // narrowed to this warehouse.
                    DataView viewUpdateAmount = new DataView(warehouseview.Table, "WAREHOUSE_ID='" + warehouseid + "' AND ITEM_ID='" + item_id + "' AND ISSUE_RECEIVE = '" + IssueReceive.ISSUE + "' AND TRAN_ID <> '" + TRAN_ID_WAREHOUSE_TRANSFER + "'", "", DataViewRowState.CurrentRows);
                    if (viewUpdateAmount.Count > 0)
                    {
                        viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT"] =
                            (decimal)viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT"] + amount - amountTemplUpdated;

                        viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT_EXTRA"] =
                            (decimal)viewUpdateAmount[viewUpdateAmount.Count - 1].Row["AMOUNT_EXTRA"] + amount_extra - amountTemplUpdatedExtra;
                    }
                }
            }
        }
        #endregion Unit Price


    }
}
