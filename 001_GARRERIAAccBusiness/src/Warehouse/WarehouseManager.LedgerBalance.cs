/*
 * Recalculated warehouse costs are pushed back into sale detail, purchase detail and ledger rows,
 * and stock balances are read as quantity and amount totals. UpdateTransactions and UpdateLedger
 * take a warehouse DataTable and act only on its Modified rows. Each loads the matching rows for
 * the period and organization filter into a temporary DataSet, copies values across through
 * primary-key Find, and writes the changes back with generated update commands. UpdateTransactions
 * also rewrites the amounts on purchase-side warehouse rows, so if it runs before UpdateLedger the
 * ledger receives the cost-adjusted amounts. The balance methods sum an opening-balance row with
 * negated issue totals and positive receipt totals up to todate. Every method loads the shared
 * mDmOrganization table on first use.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        /// <summary>
        /// Copies cost values from Modified warehouse rows into SALE_DETAIL rows (ISSUE rows) or
        /// PURCHASE_DETAIL rows (all other rows), matched by PR_KEY_DETAIL, within the dataperiod
        /// day range. For purchase rows the computed cost of goods is also written back into the
        /// warehouse row.
        /// </summary>
        private void UpdateTransactions(DataTable warehouse, ReportPeriod dataperiod)
        {
            // The organization table is loaded once and kept in the field, so later calls to any
            // method here reuse it.
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The returned filter is pasted as raw SQL into every query below, so it must be a
            // complete boolean condition.
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            // Both detail tables go into this one DataSet, which is cleared at the end of the
            // method.
            DataSet dsTemp = new DataSet();


            //get sale detail data
            mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT PR_KEY,ITEM_ID,QUANTITY,QUANTITY_WH,COG_UNIT_PRICE,COG_UNIT_PRICE_ORIG,COG_AMOUNT,COG_AMOUNT_ORIG,COG_AMOUNT_EXTRA,SALE_COST,SALE_COST_ORIG,SALE_COST_EXTRA FROM SALE_DETAIL" +
                " WHERE EXISTS(SELECT 'TRUE' FROM SALE WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " and " + organizationfilter + ")")
                , dsTemp, "SALE_DETAIL");
            // Only sale details whose header SALE row falls in the period and passes the
            // organization filter are loaded.
            DataTable tbSaleDetail = dsTemp.Tables["SALE_DETAIL"];
            // A primary key is required for Rows.Find below; without it Find throws instead of
            // returning null.
            tbSaleDetail.PrimaryKey = new DataColumn[] { tbSaleDetail.Columns["PR_KEY"] };

            //get purchase detail data
            mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT PURCHASE_DETAIL.PR_KEY,PURCHASE_DETAIL.ITEM_ID,PURCHASE_DETAIL.QUANTITY,PURCHASE_DETAIL.QUANTITY_WH,PURCHASE_DETAIL.COG_UNIT_PRICE,PURCHASE_DETAIL.COG_UNIT_PRICE_ORIG,PURCHASE_DETAIL.COG_AMOUNT,PURCHASE_DETAIL.COG_AMOUNT_ORIG,PURCHASE_DETAIL.COG_AMOUNT_EXTRA,PURCHASE_DETAIL.UNIT_PRICE,PURCHASE_DETAIL.UNIT_PRICE_ORIG,PURCHASE_DETAIL.AMOUNT,PURCHASE_DETAIL.AMOUNT_ORIG,PURCHASE_DETAIL.AMOUNT_EXTRA,PURCHASE.TRAN_ID,PURCHASE_COST,PURCHASE_COST_ORIG,PURCHASE_COST_EXTRA FROM PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY" +
                " WHERE TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) + " and TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " and " + organizationfilter)
                , dsTemp, "PURCHASE_DETAIL");
            // The join with the PURCHASE header supplies TRAN_ID, which is loaded alongside the
            // detail columns and also passed to the update command.
            DataTable tbPurchaseDetail = dsTemp.Tables["PURCHASE_DETAIL"];
            // Keyed on PR_KEY alone, so each purchase detail row must have a distinct PR_KEY or
            // setting the key throws.
            tbPurchaseDetail.PrimaryKey = new DataColumn[] { tbPurchaseDetail.Columns["PR_KEY"] };
            
            // Rows in any other state (Unchanged, Added, Deleted) are skipped, so only prices
            // changed before this call are propagated.
            foreach(DataRow row in warehouse.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    // The column is compared as a string. Every value other than the ISSUE code
                    // goes down the purchase branch.
                    if (row["ISSUE_RECEIVE"].ToString() == IssueReceive.ISSUE)
                    {
                        // A warehouse row whose detail is not among the loaded sale rows, for
                        // example one outside the period, is left untouched.
                        DataRow r = tbSaleDetail.Rows.Find(row["PR_KEY_DETAIL"]);
                        if (r != null)
                        {
                            // Sale details take the warehouse cost directly. COG_UNIT_PRICE_ORIG,
                            // COG_AMOUNT_ORIG and SALE_COST are loaded but not changed.
                            r["COG_UNIT_PRICE"] = row["UNIT_PRICE"]; r["COG_AMOUNT"] = row["AMOUNT"]; r["COG_AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                            r.EndEdit();
                        }
                    }
                    else
                    {                        
                        // The key is passed as a one-element array, which Find treats the same as
                        // a single value for a one-column key.
                        DataRow r = tbPurchaseDetail.Rows.Find(new object[] { row["PR_KEY_DETAIL"] });
                        if (r != null)
                        {
                            // These decimal casts expect non-null decimal values in the warehouse
                            // row columns.
                            r["UNIT_PRICE"] = (decimal)row["UNIT_PRICE"]; r["AMOUNT"] = (decimal)row["AMOUNT"]; r["AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"];
                            // Cost of goods is the purchase amount plus the extra purchase cost.
                            // For example, AMOUNT 1000 plus PURCHASE_COST 50 gives COG_AMOUNT
                            // 1050.
                            r["COG_AMOUNT"] = (decimal)row["AMOUNT"] + (decimal)r["PURCHASE_COST"];
                            // The extra-currency cost of goods is built the same way from
                            // AMOUNT_EXTRA and PURCHASE_COST_EXTRA.
                            r["COG_AMOUNT_EXTRA"] = (decimal)row["AMOUNT_EXTRA"] + (decimal)r["PURCHASE_COST_EXTRA"];

                            // The unit price is recomputed only when there is a purchase cost to
                            // spread and a nonzero warehouse quantity, which also prevents
                            // division by zero. With 1050 over QUANTITY_WH 10, COG_UNIT_PRICE is
                            // 105, rounded to TPDGVND decimals.
                            if ((decimal)r["PURCHASE_COST"] != decimal.Zero && (decimal)r["QUANTITY_WH"] != decimal.Zero)
                            {
                                r["COG_UNIT_PRICE"] = Functions.Round((decimal)r["COG_AMOUNT"] / (decimal)r["QUANTITY_WH"], mGARRERIAMain.TPDGVND);
                            }
                            else
                            {
                                // With no purchase cost, or zero quantity, the cost unit price
                                // equals the plain purchase unit price.
                                r["COG_UNIT_PRICE"] = (decimal)row["UNIT_PRICE"];
                            }
                            // EndEdit leaves the detail row Modified so UpdateDataSet sends it to
                            // the database.
                            r.EndEdit();

                            //warehouse
                            row["UNIT_PRICE"] = r["COG_UNIT_PRICE"];
                            row["AMOUNT"] = r["COG_AMOUNT"];
                            row["AMOUNT_EXTRA"] = r["COG_AMOUNT_EXTRA"];
                        }
                    }
                }
            }

            //update to database
            mGARRERIAMain.DbMain.UpdateDataSet(dsTemp, "SALE_DETAIL", null, mGARRERIAMain.DbMain.CreateUpdateCommand("SALE_DETAIL", tbSaleDetail, "PR_KEY"), null, UpdateBehavior.Standard);
            // The purchase update command also receives TRAN_ID, the header column brought in by
            // the join.
            mGARRERIAMain.DbMain.UpdateDataSet(dsTemp, "PURCHASE_DETAIL", null, mGARRERIAMain.DbMain.CreateUpdateCommand("PURCHASE_DETAIL", tbPurchaseDetail, "PR_KEY", "TRAN_ID"), null, UpdateBehavior.Standard);

            // The temporary tables are cleared once both updates have run.
            Functions.ClearDataSet(dsTemp);
        }

        /// <summary>
        /// Copies AMOUNT and AMOUNT_EXTRA from each Modified warehouse row onto both its debit and
        /// credit LEDGER rows, matched by TRAN_ID and PR_KEY_DETAIL.
        /// </summary>
        private void UpdateLedger(DataTable warehouse, ReportPeriod dataperiod)
        {
            // Same lazy load of the organization table as in the other methods.
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            DataSet dsTemp = new DataSet();

            // The system variable holds the purchase-class transaction IDs that count here.
            // PopulateString turns it into the list placed after IN in the query.
            string receive = mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED").ToString();

            //get ledger
            mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(
                "SELECT PR_KEY_LEDGER,TRAN_ID,PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA FROM LEDGER"
                + " WHERE EXISTS(SELECT 'TRUE' FROM SYS_TRAN WHERE LEDGER.TRAN_ID=SYS_TRAN.TRAN_ID AND (TRAN_ID='" + TranIDType.Promotion + "' OR TRAN_CLASS='SALE' or (TRAN_CLASS='PURCHASE' AND SYS_TRAN.TRAN_ID IN " + Functions.PopulateString(receive) + ")))"
                + " AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStart) + " and IS_PRODUCT_COST = 1 AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " and " + organizationfilter)
                , dsTemp, "LEDGER");
            // The table holds only the loaded ledger subset. Warehouse rows with no match are
            // skipped by the null checks.
            DataTable tbLedger = dsTemp.Tables["LEDGER"];
            // The composite key allows one lookup per side. If two loaded rows share TRAN_ID,
            // PR_KEY_DETAIL and DEBIT_CREDIT, setting this key throws.
            tbLedger.PrimaryKey = new DataColumn[] { tbLedger.Columns["TRAN_ID"], tbLedger.Columns["PR_KEY_DETAIL"], tbLedger.Columns["DEBIT_CREDIT"] };

            foreach (DataRow row in warehouse.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    // The debit-side row takes the warehouse amounts unchanged.
                    DataRow r = tbLedger.Rows.Find(new object[] { row["TRAN_ID"], row["PR_KEY_DETAIL"], DebitCredit.DEB });
                    if (r != null)
                    {
                        // Column values are copied as they are; AMOUNT_ORIG is not touched.
                        r["AMOUNT"] = row["AMOUNT"]; r["AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                        r.EndEdit();
                    }

                    // The credit side receives the same amounts, so both sides of the posting stay
                    // equal.
                    r = tbLedger.Rows.Find(new object[] { row["TRAN_ID"], row["PR_KEY_DETAIL"], DebitCredit.CRD });
                    if (r != null)
                    {
                        r["AMOUNT"] = row["AMOUNT"]; r["AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                        r.EndEdit();
                    }
                }
            }

            // The lookup key is removed once all lookups are done, before the update is sent.
            tbLedger.PrimaryKey = null;

            //update to database
            mGARRERIAMain.DbMain.UpdateDataSet(dsTemp, "LEDGER", null, mGARRERIAMain.DbMain.CreateUpdateCommand("LEDGER", tbLedger, "PR_KEY_LEDGER"), null, UpdateBehavior.Standard, mBatchSize);

            // The temporary ledger table is cleared after the write.
            Functions.ClearDataSet(dsTemp);
        }

        /// <summary>
        /// Balance of one item in one warehouse and item source before todate. The result is the
        /// opening balance at DayStartOfFirstYear, minus issues and plus receipts from that date up
        /// to but excluding todate. The array order is quantity, amount, amount_extra,
        /// quantity_extra.
        /// </summary>
        public decimal[] GetBlance(string warehouse_id, string itemsourceid, string item_id, DateTime todate)
        {
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            // All three aggregate queries load into the same BALANCE table, so it ends up with one
            // row per query.
            DataSet ds = new DataSet();

            #region ton dau ky

            // The opening balance is taken only from rows dated exactly DayStartOfFirstYear in the
            // balance view.
            string strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " AND " + organizationfilter
            + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");

            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            // A null item source is sent as an empty string, not as a database null.
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            // An aggregate SELECT with no GROUP BY returns a single row, and its sums are NULL
            // when nothing matches.
            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");


            #endregion

            #region ban tru kho

            // Issue rows are summed with their sign flipped, so adding this row to the others
            // subtracts issues from stock.
            strsql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " AND " + organizationfilter + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");

            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            // Parameters are bound by name, so the order of these AddInParameter calls does not
            // have to follow their order in the SQL text.
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion

            #region nhap tru kho
            // Receipt rows are summed as positive values over the same date range: from
            // DayStartOfFirstYear up to, not including, todate.
            strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND " + organizationfilter + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
                + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");
            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion
            // Running totals across the three BALANCE rows.
            decimal amount = Decimal.Zero;
            decimal quantity = Decimal.Zero;
            decimal quantity_extra = Decimal.Zero;
            decimal amount_extra = Decimal.Zero;

            // For example, opening quantity 100, issues 30 (loaded as -30) and receipts 20 give a
            // quantity of 90.
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                // Sums over no matching rows come back as DBNull and are skipped, so a missing
                // part counts as zero.
                if (row["AMOUNT"] != null && row["AMOUNT"] != DBNull.Value)
                {
                    amount = amount + (decimal)row["AMOUNT"];
                }
                // The lower-case column names still resolve, because DataRow name lookup falls
                // back to a case-insensitive match.
                if (row["quantity"] != null && row["quantity"] != DBNull.Value)
                {
                    quantity = quantity + (decimal)row["quantity"];
                }
                if (row["quantity_extra"] != null && row["quantity_extra"] != DBNull.Value)
                {
                    quantity_extra = quantity_extra + (decimal)row["quantity_extra"];
                }

                if (row["AMOUNT_EXTRA"] != null && row["AMOUNT_EXTRA"] != DBNull.Value)
                {
                    amount_extra = amount_extra + (decimal)row["AMOUNT_EXTRA"];
                }
            }

            // The result is held in locals, so the DataSet can be cleared before returning.
            Functions.ClearDataSet(ds);

            // The order differs from the SQL column order. Callers index quantity at 0 and amount
            // at 1.
            return new decimal[] { quantity, amount,amount_extra,quantity_extra };
        }

        /// <summary>
        /// Same calculation as the item balance, but the three queries filter on ITEM_COMBO_ID
        /// instead of ITEM_ID, so all matching rows are summed together.
        /// </summary>
        public decimal[] GetBlanceCombo(string warehouse_id, string itemsourceid, string item_combo_id, DateTime todate)
        {
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            DataSet ds = new DataSet();

            #region ton dau ky

            // The opening balance is again limited to the exact DayStartOfFirstYear date.
            string strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " AND " + organizationfilter
            + " AND ITEM_COMBO_ID = " + mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");

            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            // As in the item version, a null item source is sent as an empty string.
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_COMBO_ID", System.Data.DbType.String, item_combo_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");


            #endregion

            #region ban tru kho

            // Combo issues are negated before summing.
            strsql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " AND " + organizationfilter + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND ITEM_COMBO_ID = " + mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");

            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_COMBO_ID", System.Data.DbType.String, item_combo_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion

            #region nhap tru kho
            // Combo receipts are summed as positive values.
            strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND " + organizationfilter + " AND ITEM_SOURCE_ID=" + mGARRERIAMain.BuildParameterName("ITEM_SOURCE_ID") + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
                + " AND ITEM_COMBO_ID = " + mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");
            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_SOURCE_ID", System.Data.DbType.String, itemsourceid ?? string.Empty);
            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_COMBO_ID", System.Data.DbType.String, item_combo_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion
            decimal amount = Decimal.Zero;
            decimal quantity = Decimal.Zero;
            decimal quantity_extra = Decimal.Zero;
            decimal amount_extra = Decimal.Zero;

            // DBNull sums are skipped, as in the item version.
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                if (row["AMOUNT"] != null && row["AMOUNT"] != DBNull.Value)
                {
                    amount = amount + (decimal)row["AMOUNT"];
                }
                if (row["quantity"] != null && row["quantity"] != DBNull.Value)
                {
                    quantity = quantity + (decimal)row["quantity"];
                }
                if (row["quantity_extra"] != null && row["quantity_extra"] != DBNull.Value)
                {
                    quantity_extra = quantity_extra + (decimal)row["quantity_extra"];
                }

                if (row["AMOUNT_EXTRA"] != null && row["AMOUNT_EXTRA"] != DBNull.Value)
                {
                    amount_extra = amount_extra + (decimal)row["AMOUNT_EXTRA"];
                }

            }

            Functions.ClearDataSet(ds);

            // The same array order: quantity, amount, amount_extra, quantity_extra.
            return new decimal[] { quantity, amount, amount_extra, quantity_extra };
        }

        /// <summary>
        /// Overload with no item source filter, so the totals cover every ITEM_SOURCE_ID for the
        /// item and warehouse. The date rules and result order match the four-argument version.
        /// </summary>
        public decimal[] GetBlance(string warehouse_id, string item_id, DateTime todate)
        {
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            DataSet ds = new DataSet();

            #region ton dau ky

            // This opening-balance query has no ITEM_SOURCE_ID condition.
            string strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND " + organizationfilter
            + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");

            DbCommand command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");


            #endregion

            #region ban tru kho

            // Issues across all item sources, negated.
            strsql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND " + organizationfilter + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
            + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");

            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion

            #region nhap tru kho
            // Receipts across all item sources, positive.
            strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= "
            + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND " + organizationfilter + " AND tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID")
                + " AND ITEM_ID = " + mGARRERIAMain.BuildParameterName("ITEM_ID");
            command = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);

            mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", System.Data.DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(command, "ITEM_ID", System.Data.DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(command, ds, "BALANCE");

            #endregion
            decimal amount = Decimal.Zero;
            decimal quantity = Decimal.Zero;
            decimal quantity_extra = Decimal.Zero;
            decimal amount_extra = Decimal.Zero;

            // The three BALANCE rows are added up as in the other overloads.
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                if (row["AMOUNT"] != null && row["AMOUNT"] != DBNull.Value)
                {
                    amount = amount + (decimal)row["AMOUNT"];
                }
                if (row["quantity"] != null && row["quantity"] != DBNull.Value)
                {
                    quantity = quantity + (decimal)row["quantity"];
                }
                if (row["quantity_extra"] != null && row["quantity_extra"] != DBNull.Value)
                {
                    quantity_extra = quantity_extra + (decimal)row["quantity_extra"];
                }

                if (row["AMOUNT_EXTRA"] != null && row["AMOUNT_EXTRA"] != DBNull.Value)
                {
                    amount_extra = amount_extra + (decimal)row["AMOUNT_EXTRA"];
                }
            }

            Functions.ClearDataSet(ds);

            // The same four-value layout as the other balance methods.
            return new decimal[] { quantity, amount, amount_extra, quantity_extra };
        }
    }
}
