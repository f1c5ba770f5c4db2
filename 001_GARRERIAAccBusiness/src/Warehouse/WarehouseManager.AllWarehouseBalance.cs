/*
 * Computes stock balances as of a cut-off date by adding three parts: an opening balance read from
 * WAREHOUSE_BALANCE_VIEW on DayStartOfFirstYear, issues ('X') from WAREHOUSE_VIEW negated, and
 * receipts ('N') from WAREHOUSE_VIEW, both counted from DayStartOfFirstYear up to the cut-off.
 * Every method first loads the shared mDmOrganization table if it is still null, turns it into an
 * organization SQL filter, runs the three queries into one BALANCE table and then totals what that
 * table holds. Three methods return totals for one item or combo, and one returns a quantity per
 * item. The organization filter and dates are spliced into the SQL text, while item, warehouse and
 * combo ids are bound as parameters.
 */
namespace GARRERIA.AccBusiness.Warehouse
{
    using GARRERIA.Base.Business;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Net.Http;
    using Newtonsoft.Json;

    public partial class WarehouseManager
    {
        /// <summary>
        /// Lấy hàng tồn từ tất cả kho cùng cty => return[Sl, Thành tiền, Tiền quy đổi, NVL]
        /// </summary>
        public decimal[] GetBlanceAllWarehouse(string item_id, DateTime todate)
        {
            // mDmOrganization is kept on the instance and shared by all four methods, so only the
            // first call on an instance reads DM_ORGANIZATION (active rows only); later calls
            // reuse that table as it was loaded.
            if (this.mDmOrganization == null)
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The returned string is a SQL condition that is concatenated into every WHERE clause
            // below, so it must be a complete boolean expression that can sit between two ANDs.
            string strOrganizationDatabaseName = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet ldsRelation = new DataSet();
            // Opening stock is matched with TRAN_DATE equal to DayStartOfFirstYear, so a balance
            // row dated on any other day is not counted as opening stock.
            string sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");
            DbCommand oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Only ITEM_ID is bound as a parameter; BuildParameterName supplies the placeholder
            // text that this name must match.
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // Issues are summed with each column multiplied by -1 so that the loop below can
            // simply add every row. The range is half-open: movements on DayStartOfFirstYear are
            // included and movements on todate itself are excluded, giving the balance at the
            // start of todate.
            sql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " and tran_date < " + Functions.ParseDate(todate) + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");
            // Each query builds a fresh command, so the ITEM_ID parameter has to be added again;
            // the earlier command's parameter does not carry over.
            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // Receipts keep their sign and use the same date window and filters as the issue
            // query, so the two movement totals cover the same period.
            sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " AND tran_date < " + Functions.ParseDate(todate) + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");

            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // These four totals begin at zero, so an item with no opening row and no movements
            // comes back as all zeros rather than failing.
            decimal dbAmount = 0;
            decimal dbQty = 0;
            decimal dbQtyExtra = 0;
            decimal dbMoneyExtra = 0;

            // The three aggregate queries were all loaded under the BALANCE table name, and the
            // loop adds every row it finds there. Example: opening quantity 100, issues 30 (row
            // shows -30) and receipts 50 give dbQty = 100 - 30 + 50 = 120.
            foreach (DataRow rowDetail in ldsRelation.Tables["BALANCE"].Rows)
            {
                // SUM over no matching rows yields NULL, which arrives as DBNull.Value; skipping
                // it makes an empty part count as zero. The (decimal) unboxing requires the column
                // to hold a decimal value.
                if ((rowDetail["AMOUNT"] != null) && (rowDetail["AMOUNT"] != DBNull.Value))
                {
                    dbAmount = dbAmount + (decimal)rowDetail["AMOUNT"];
                }

                // The lowercase names still find the QUANTITY and QUANTITY_EXTRA columns, because
                // DataRow column lookup falls back to a case-insensitive match.
                if ((rowDetail["quantity"] != null) && (rowDetail["quantity"] != DBNull.Value))
                {
                    dbQty = dbQty + (decimal)rowDetail["quantity"];
                }


                if ((rowDetail["quantity_extra"] != null) && (rowDetail["quantity_extra"] != DBNull.Value))
                {
                    dbQtyExtra = dbQtyExtra + (decimal)rowDetail["quantity_extra"];
                }

                if ((rowDetail["AMOUNT_EXTRA"] != null) && (rowDetail["AMOUNT_EXTRA"] != DBNull.Value))
                {
                    dbMoneyExtra = dbMoneyExtra + (decimal)rowDetail["AMOUNT_EXTRA"];
                }
            }
            // The totals are already in local variables, so the data set can be cleared before
            // returning.
            Functions.ClearDataSet(ldsRelation);
            // The result order is quantity, amount, AMOUNT_EXTRA, QUANTITY_EXTRA, which differs
            // from the order of the accumulator declarations; callers index by this position.
            return new decimal[] { dbQty, dbAmount, dbMoneyExtra, dbQtyExtra };
        }

        /// <summary>
        /// Returns one quantity per item across the organization filter, with no item or warehouse
        /// parameter. It uses the same opening-plus-movements scheme as the single-item methods but
        /// groups the rows by ITEM_ID.
        /// </summary>
        public DataTable GetBlanceAllWarehouseQuantity(DateTime todate)
        {
            if (this.mDmOrganization == null)
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string strOrganizationDatabaseName = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet ldsRelation = new DataSet();
            string sql = string.Empty;
            // The inner join with DM_ITEM keeps only items that exist in DM_ITEM. GROUP BY gives
            // one opening row per item, and the same item later gets up to two more rows from the
            // movement queries.
            sql = "select WAREHOUSE_BALANCE_VIEW.ITEM_ID, SUM(QUANTITY) AS QUANTITY  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " GROUP BY WAREHOUSE_BALANCE_VIEW.ITEM_ID";
            DbCommand oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // Issued quantities are negated per item so that, once all rows sit in BALANCE,
            // summing by item yields opening minus issues plus receipts.
            sql = "select WAREHOUSE_VIEW.ITEM_ID, SUM(QUANTITY * (-1)) AS QUANTITY  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + "  AND " + strOrganizationDatabaseName + " GROUP BY WAREHOUSE_VIEW.ITEM_ID";
            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // The date window and filters match the issue query, so both movement sets cover the
            // same period before todate.
            sql = "select WAREHOUSE_VIEW.ITEM_ID, SUM(QUANTITY) AS QUANTITY  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " AND " + strOrganizationDatabaseName + " GROUP BY WAREHOUSE_VIEW.ITEM_ID";

            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);

            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // GroupTable is given BALANCE as the source, BALANCESUM as the target, ITEM_ID as the
            // key and QUANTITY as the value column, and the result is read from BALANCESUM.
            // Example: rows (A, 10), (A, -4), (A, 6) should come out as (A, 12).
            Functions.GroupTable(ldsRelation, "BALANCE", "BALANCESUM", "ITEM_ID", "QUANTITY");

            // Copy produces a table detached from ldsRelation, so the returned data survives the
            // ClearDataSet call that follows.
            DataTable tblResult = ldsRelation.Tables["BALANCESUM"].Copy();

            Functions.ClearDataSet(ldsRelation);

            return tblResult;
        }

        /// <summary>
        /// Works like the single-item total but restricts every query to one warehouse and matches
        /// on ITEM_COMBO_ID instead of ITEM_ID.
        /// </summary>
        public decimal[] GetBlanceCombo(string warehouse_id, string item_combo_id, DateTime todate)
        {
            if (this.mDmOrganization == null)
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string strOrganizationDatabaseName = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet ldsRelation = new DataSet();
            // The opening row must match both the warehouse and the combo id in addition to the
            // DayStartOfFirstYear date and the organization filter.
            string sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + strOrganizationDatabaseName + " AND ITEM_COMBO_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");
            DbCommand oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // Both parameters are bound on every one of the three commands, because each query
            // text refers to both placeholders.
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_COMBO_ID", DbType.String, item_combo_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // Combo issues are negated and limited to the half-open window from
            // DayStartOfFirstYear up to, but not including, todate.
            sql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY,SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ITEM_COMBO_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");
            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_COMBO_ID", DbType.String, item_combo_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " and tran_date < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ITEM_COMBO_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_COMBO_ID");

            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_COMBO_ID", DbType.String, item_combo_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            decimal dbAmount = 0;
            decimal dbQty = 0;
            decimal dbQtyExtra = 0;
            decimal dbMoneyExtra = 0;

            // The totalling is identical to the all-warehouse method, so absent or NULL aggregates
            // add zero to each total.
            foreach (DataRow rowDetail in ldsRelation.Tables["BALANCE"].Rows)
            {
                if ((rowDetail["AMOUNT"] != null) && (rowDetail["AMOUNT"] != DBNull.Value))
                {
                    dbAmount = dbAmount + (decimal)rowDetail["AMOUNT"];
                }

                if ((rowDetail["quantity"] != null) && (rowDetail["quantity"] != DBNull.Value))
                {
                    dbQty = dbQty + (decimal)rowDetail["quantity"];
                }


                if ((rowDetail["quantity_extra"] != null) && (rowDetail["quantity_extra"] != DBNull.Value))
                {
                    dbQtyExtra = dbQtyExtra + (decimal)rowDetail["quantity_extra"];
                }

                if ((rowDetail["AMOUNT_EXTRA"] != null) && (rowDetail["AMOUNT_EXTRA"] != DBNull.Value))
                {
                    dbMoneyExtra = dbMoneyExtra + (decimal)rowDetail["AMOUNT_EXTRA"];
                }
            }
            Functions.ClearDataSet(ldsRelation);
            // Same position order as the other totals: quantity, amount, AMOUNT_EXTRA,
            // QUANTITY_EXTRA.
            return new decimal[] { dbQty, dbAmount, dbMoneyExtra, dbQtyExtra };
        }

        /// <summary>
        /// Gives the balance of one item in one warehouse up to a time of day on todate, not just
        /// up to the start of todate. hour and minute are combined into minutes after midnight.
        /// </summary>
        public decimal[] GetBlance(string warehouse_id, string item_id, DateTime todate, int hour, int minute)
        {
            if (this.mDmOrganization == null)
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string strOrganizationDatabaseName = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet ldsRelation = new DataSet();
            // The opening balance has no time cut-off; only the movement queries below use hour
            // and minute.
            string sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY,SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW WHERE TRAN_DATE = " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + strOrganizationDatabaseName + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");
            DbCommand oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // A movement counts if it falls on an earlier day, or on todate with a time strictly
            // before the cut-off. Example: hour 14 and minute 30 give 870, so a row at 14:29 (869)
            // is included and one at 14:30 (870) is not. The minute value is written into the SQL
            // as a literal number.
            sql = "select SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " and (tran_date < " + Functions.ParseDate(todate) + " OR (TRAN_DATE= " + Functions.ParseDate(todate) + " AND TRAN_HOUR*60+TRAN_MINUTE < " + Convert.ToInt32((hour * 60) + minute).ToString() + ")) and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");
            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            // Receipts use the same day and minute cut-off as issues, so both movement totals stop
            // at the same moment.
            sql = "select SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(this.mGARRERIAMain.DayStartOfFirstYear) + " AND " + strOrganizationDatabaseName + " and (tran_date < " + Functions.ParseDate(todate) + " OR (TRAN_DATE= " + Functions.ParseDate(todate) + " AND TRAN_HOUR*60+TRAN_MINUTE < " + Convert.ToInt32((hour * 60) + minute).ToString() + ")) and WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ITEM_ID = " + this.mGARRERIAMain.BuildParameterName("ITEM_ID");

            // WAREHOUSE_ID and ITEM_ID are bound again on this third command, just as on the first
            // two.
            oSelectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
            this.mGARRERIAMain.DbMain.AddInParameter(oSelectCommand, "ITEM_ID", DbType.String, item_id);
            this.mGARRERIAMain.DbMain.LoadDataSet(oSelectCommand, ldsRelation, "BALANCE");

            decimal dbAmount = 0;
            decimal dbQty = 0;
            decimal dbQtyExtra = 0;
            decimal dbMoneyExtra = 0;

            // The three rows are totalled as in the other methods, with NULL sums treated as zero.
            foreach (DataRow rowDetail in ldsRelation.Tables["BALANCE"].Rows)
            {
                if ((rowDetail["AMOUNT"] != null) && (rowDetail["AMOUNT"] != DBNull.Value))
                {
                    dbAmount = dbAmount + (decimal)rowDetail["AMOUNT"];
                }

                if ((rowDetail["quantity"] != null) && (rowDetail["quantity"] != DBNull.Value))
                {
                    dbQty = dbQty + (decimal)rowDetail["quantity"];
                }

                if ((rowDetail["quantity_extra"] != null) && (rowDetail["quantity_extra"] != DBNull.Value))
                {
                    dbQtyExtra = dbQtyExtra + (decimal)rowDetail["quantity_extra"];
                }

                if ((rowDetail["AMOUNT_EXTRA"] != null) && (rowDetail["AMOUNT_EXTRA"] != DBNull.Value))
                {
                    dbMoneyExtra = dbMoneyExtra + (decimal)rowDetail["AMOUNT_EXTRA"];
                }
            }
            // The data set is cleared only after all four totals have been read into locals.
            Functions.ClearDataSet(ldsRelation);
            return new decimal[] { dbQty, dbAmount, dbMoneyExtra, dbQtyExtra };
        }
    }
}
