/*
 * Works out stock balances per item by starting from a stored balance snapshot and adding the net
 * movement recorded since then. It also writes opening balance rows for a new period. Both methods
 * run the same three queries into one BALANCE table: the snapshot rows from
 * WAREHOUSE_BALANCE_VIEW, then WAREHOUSE_VIEW rows flagged ISSUE_RECEIVE='X' with their sums
 * negated, then rows flagged 'N' as they are. After that they zero the unit price for two cost
 * methods and group-sum the rows by key columns. GetAdjustmentBalance returns the grouped table
 * for one warehouse, while ClosingYearWareHouse inserts the grouped rows into WAREHOUSE_BALANCE.
 * GetAdjustmentBalance fills the shared mDmOrganization field if it is null; ClosingYearWareHouse
 * passes that field as it stands.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        #region "PR_WAREHOUSE_GET_ADJUSTMENTBALANCE"
        /// <summary>
        /// Returns grouped quantity and amounts per organization, source, grade, cost account,
        /// item, unit and unit price for one warehouse. The snapshot dated DayStartOfFirstYear is
        /// combined with movements from that day up to, but not including, todate. The same
        /// warehouse_id is bound as a parameter on each of the three queries. Movement queries also
        /// bind tranid.
        /// </summary>
        public DataTable GetAdjustmentBalance(string warehouse_id, DateTime todate, string tranid)
        {
            // Loads the active organization rows only once and caches them in the field, so later
            // calls and ClosingYearWareHouse see the same table.
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The organization filter is a ready SQL fragment joined straight into each WHERE
            // clause with AND, so it must be a complete boolean expression.
            string filterData = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            DataSet ds = new DataSet();
            string strSQL = string.Empty;
            // The flag picks which unit and quantity feed the result. When true, UNIT_ID_ACTUAL
            // and QUANTITY_EXTRA are used. When false, DM_ITEM.UNIT_ID and QUANTITY are used. Both
            // branches alias their columns to UNIT_ID and QUANTITY, so the rest of the method
            // reads the same column names either way. The cast fails if the system variable is not
            // a bool.
            if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
            {
                
                // Snapshot rows: only the balance dated exactly DayStartOfFirstYear, summed per
                // key, form the starting point.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                // All three loads write into the same BALANCE table, so the snapshot and both
                // movement sets end up side by side. The later grouping adds them together.
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
                // Rows flagged 'X' have AMOUNT, QUANTITY and AMOUNT_EXTRA negated here so that
                // plain summing subtracts them. Example: snapshot quantity 100, 'X' rows totalling
                // 30, 'N' rows totalling 10 give 100 - 30 + 10 = 80 after grouping.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ") GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
                // Rows flagged 'N' keep their sign and are added to the balance. The date window
                // and filters match the 'X' query.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ") GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
            }
            else
            {
                // Same three queries as above, but with the item's own DM_ITEM.UNIT_ID and the
                // QUANTITY column.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
                DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
                // Negated 'X' movements, using QUANTITY rather than QUANTITY_EXTRA.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ") GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
                // Positive 'N' movements for the same window.
                strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + filterData +
                " AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ") GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
                mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
            }
            // All item rows are loaded as a lookup for cost accounts. Rows.Find below needs this
            // table to carry a primary key on ITEM_ID, or it throws.
            DataTable m_dmItem= mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ACCOUNT_ID_COST", "1=1");
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                // For items whose cost method is BQ or BQTT, unit price is set to 0. Their rows
                // then share a key and collapse into one group. Example: rows priced 5 and 6 for
                // the same item both become 0 and are summed into one line.
                if (row["COST_METHOD"].ToString() == CostMethod.BQ || row["COST_METHOD"].ToString() == CostMethod.BQTT)
                {
                    row["UNIT_PRICE"] = 0;
                }
                // If the joined cost account is blank or only spaces, it is taken from the item
                // lookup. If the item is not found, it stays blank.
                if (row["ACCOUNT_ID_COST"].ToString().Trim() == string.Empty)
                {
                    DataRow _drCost = m_dmItem.Rows.Find(row["ITEM_ID"]);
                    if(_drCost!=null)
                        row["ACCOUNT_ID_COST"] = _drCost["ACCOUNT_ID_COST"];
                }
            }
            // Commits the edits above so the table reaches GroupTable with every row marked
            // Unchanged.
            ds.Tables["BALANCE"].AcceptChanges();
            // Sums QUANTITY, AMOUNT and AMOUNT_EXTRA into a new BALANCESUM table. COST_METHOD is
            // not among the key columns, and ITEM_NAME is a key column, so items are split by name
            // as well as ID.
            Functions.GroupTable(ds, "BALANCE", "BALANCESUM", "ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,ACCOUNT_ID_COST,ITEM_NAME,UNIT_ID,ITEM_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // A copy is returned because ClearDataSet empties the data set that holds BALANCESUM.
            DataTable m_ret= ds.Tables["BALANCESUM"].Copy();
            Functions.ClearDataSet(ds);
            return m_ret;
        }
        #endregion        
        #region PR_ClossingYearWareHouse
        /// <summary>
        /// Builds balances as of daystart for every warehouse under the organization filter. It
        /// starts from the snapshot dated BalanceDate and adds movements from BalanceDate up to,
        /// but not including, daystart. For each grouped key with no existing row on daystart, it
        /// inserts one WAREHOUSE_BALANCE row dated daystart. Keys that already have a row are left
        /// as they are, so calling it twice with the same inputs does not insert the same key
        /// twice.
        /// </summary>
        public void ClosingYearWareHouse(DateTime daystart, string organizationId)
        {
            DataSet ds = new DataSet();
            // Uses the cached organization table as it is, narrowed to organizationId, and does
            // not load it itself.
            string filterData = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationId);
            // Snapshot rows at BalanceDate, grouped with WAREHOUSE_ID and ITEM_STATUS_ID as well.
            // There is no warehouse filter, so all warehouses are covered. Quantity comes from
            // QUANTITY and unit from UNIT_ID_ACTUAL.
            string strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID, ITEM_STATUS_ID,WAREHOUSE_ID,WAREHOUSE_BALANCE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND " + filterData +
                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,WAREHOUSE_BALANCE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE,ITEM_GRADE_ID, ITEM_STATUS_ID ";
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // These queries take no bound parameters; dates and the organization filter are
            // written into the SQL text.
            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
            // Movements flagged 'X' in the window, with sums negated so that grouping subtracts
            // them.
            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID, ITEM_STATUS_ID,WAREHOUSE_ID,WAREHOUSE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(daystart) + " AND " + filterData +
                " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,WAREHOUSE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE, ITEM_GRADE_ID, ITEM_STATUS_ID";
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
            // Movements flagged 'N' in the same window, added as they are.
            strSQL = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID, ITEM_STATUS_ID,WAREHOUSE_ID,WAREHOUSE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  " +
                    " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND TRAN_DATE < " + Functions.ParseDate(daystart) + " AND " + filterData +
                    " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,WAREHOUSE_ID,WAREHOUSE_VIEW.UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE, ITEM_GRADE_ID, ITEM_STATUS_ID ";
            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "BALANCE");
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                // Zeroes unit price for BQ and BQTT items so their price-split rows merge during
                // grouping, as in GetAdjustmentBalance.
                if (row["COST_METHOD"].ToString() == CostMethod.BQ || row["COST_METHOD"].ToString() == CostMethod.BQTT)
                {
                    row["UNIT_PRICE"] = 0;
                }
            }
            // Marks the price edits as committed before grouping.
            ds.Tables["BALANCE"].AcceptChanges();
            // Groups BALANCE into a table of the same name. The key includes WAREHOUSE_ID and
            // ITEM_STATUS_ID, so each warehouse and status gets its own opening row. COST_METHOD
            // is dropped from the key.
            Functions.GroupTable(ds, "BALANCE", "BALANCE", "ORGANIZATION_ID,WAREHOUSE_ID,ITEM_SOURCE_ID,UNIT_ID_ACTUAL,ITEM_ID,UNIT_PRICE,ITEM_GRADE_ID, ITEM_STATUS_ID ", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // The flag is set before the existence checks below, which run through this object.
            Warehouse_Balance m_warehousebalance = new Warehouse_Balance(mGARRERIAMain);
            m_warehousebalance.IsCurrentYear = true;
            strSQL = string.Empty;
            // Each loop pass checks one grouped row and inserts it only when no matching balance
            // exists yet.
            foreach (DataRow row in ds.Tables["BALANCE"].Rows)
            {
                // The match uses the full key, including unit price. A row already stored at
                // another price for the same item does not block a new insert.
                if (!m_warehousebalance.GetCheckExitsWarehouseBalanceRow(daystart.Date, row["ORGANIZATION_ID"].ToString(), row["WAREHOUSE_ID"].ToString(), row["ITEM_ID"].ToString(), row["ITEM_SOURCE_ID"].ToString(), row["UNIT_ID_ACTUAL"].ToString(), Convert.ToDecimal(row["UNIT_PRICE"]), row["ITEM_STATUS_ID"].ToString(), row["ITEM_GRADE_ID"].ToString()))
                {
                    // Column list and parameter names must stay in step. Each parameter below is
                    // added by name in the same order as the VALUES list.
                    strSQL = "INSERT INTO WAREHOUSE_BALANCE(PR_KEY,TRAN_DATE,ORGANIZATION_ID,WAREHOUSE_ID,ITEM_ID,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_EXTRA,USER_ID,LOT_NO,RECEIVE_DATE,  MANU_DATE,EXPIRE_DATE,ACCOUNT_ID,ITEM_SOURCE_ID,JOB_ID,UNIT_ID_ACTUAL,ITEM_STATUS_ID,ITEM_HEIGHT,ITEM_WIDTH,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,  ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,COMMENTS)  VALUES(@PR_KEY,@TRAN_DATE,@ORGANIZATION_ID,@WAREHOUSE_ID,@ITEM_ID,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_EXTRA,@USER_ID,@LOT_NO,@RECEIVE_DATE,  @MANU_DATE,@EXPIRE_DATE,@ACCOUNT_ID,@ITEM_SOURCE_ID,@JOB_ID,@UNIT_ID_ACTUAL,@ITEM_STATUS_ID,@ITEM_HEIGHT,@ITEM_WIDTH,@ITEM_DEPTH,@ITEM_SIZE,@ITEM_LOCATION,  @ITEM_SERI_NO,@ITEM_SERI_NO1,@ITEM_SERI_NO2,@ITEM_GRADE_ID,@ITEM_GRADE1_ID,@COMMENTS) ";
                    cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    // A fresh Guid per row supplies PR_KEY.
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.Guid, Guid.NewGuid());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ORGANIZATION_ID", DbType.String, row["ORGANIZATION_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@WAREHOUSE_ID", DbType.String, row["WAREHOUSE_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_ID", DbType.String, row["ITEM_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@QUANTITY", DbType.Decimal, Convert.ToDecimal(row["QUANTITY"]));
                    // QUANTITY_EXTRA gets the same value as QUANTITY, since the grouped table
                    // carries no separate extra quantity.
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@QUANTITY_EXTRA", DbType.Decimal, Convert.ToDecimal(row["QUANTITY"]));
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@UNIT_PRICE", DbType.Decimal, Convert.ToDecimal(row["UNIT_PRICE"]));
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@AMOUNT", DbType.Decimal, Convert.ToDecimal(row["AMOUNT"]));
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@AMOUNT_EXTRA", DbType.Decimal, Convert.ToDecimal(row["AMOUNT_EXTRA"]));
                    // Fields the grouping does not carry get fixed values: user ADMIN, empty
                    // strings, zero dimensions, and daystart for the receive, manufacture and
                    // expire dates.
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@USER_ID", DbType.String, "ADMIN");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@LOT_NO", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@RECEIVE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@MANU_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@EXPIRE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ACCOUNT_ID", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_SOURCE_ID", DbType.String, row["ITEM_SOURCE_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@JOB_ID", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@UNIT_ID_ACTUAL", DbType.String, row["UNIT_ID_ACTUAL"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_STATUS_ID", DbType.String, row["ITEM_STATUS_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_HEIGHT", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_WIDTH", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_DEPTH", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_SIZE", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_LOCATION", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_SERI_NO", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_SERI_NO1", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_SERI_NO2", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_GRADE_ID", DbType.String, row["ITEM_GRADE_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@ITEM_GRADE1_ID", DbType.String, "");
                    mGARRERIAMain.DbMain.AddInParameter(cmd, "@COMMENTS", DbType.String, "");
                    try
                    {
                        if (strSQL != string.Empty)
                        {
                            // One insert is run per grouped row that did not already exist.
                            mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            // Empties the working data set once all inserts have run. The method returns nothing,
            // and its result is the rows written to WAREHOUSE_BALANCE.
            Functions.ClearDataSet(ds);

        }
        #endregion
    }
}
