/*
 * Builds stock figures per item up to a given date by loading three result sets into one DataTable
 * named BALANCE and then summing them. The three sets are the stored opening balance from
 * WAREHOUSE_BALANCE_VIEW, the ISSUE_RECEIVE='X' movements from WAREHOUSE_VIEW negated, and the 'N'
 * movements kept positive. Functions.GroupTable then totals the rows into BALANCESUM, which is
 * copied out before the DataSet is cleared. GetBlance works from BalanceDate, filters by
 * organization and keeps cost and price columns; GetBlanceQuantity works from DayStartOfFirstYear
 * and returns only ITEM_ID and QUANTITY.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Warehouse
{
    /// <summary>
    /// Truy vấn dữ liệu kho
    /// </summary>
    public partial class WarehouseManager
    {
        /// <summary>
        /// Lấy số tồn kho
        /// <param name="warehouse_id"> Kho hàng</param>
        /// <param name="todate">đến ngày</param>
        /// </summary>
        public DataTable GetBlance(string warehouse_id, DateTime todate)
        {

            // The active organization list is loaded on the first call only and reused by later
            // calls on the same manager.
            if (mDmOrganization == null)
            {
                mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }

            // orgFilter is a SQL fragment that each query appends after AND. It is built from
            // mDmOrganization, so it must come after the load above.
            string orgFilter = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);

            DataSet dts = new DataSet();
            string mSql = string.Empty;

            // When this system variable is true, QUANTITY is read from QUANTITY_EXTRA and the unit
            // comes from UNIT_ID_ACTUAL. Otherwise the else branch uses QUANTITY and
            // DM_ITEM.UNIT_ID. Both branches alias the result to UNIT_ID and QUANTITY, so the
            // later grouping sees the same columns either way.
            if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
            {
                // The opening balance takes only rows whose TRAN_DATE equals BalanceDate exactly.
                // Dates are written into the SQL text through ParseDate, and only WAREHOUSE_ID is
                // a bound parameter.
                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                           @"WHERE TRAN_DATE = " + mGARRERIAMain.BalanceDate.ParseDate()
                           + @" and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                           + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";

                DbCommand dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                // Every load in this method targets the table name BALANCE, so the later result
                // sets are added as rows to the same table. Their column aliases must therefore
                // match.
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");


                // 'X' rows are multiplied by -1 so that a plain sum nets them against the balance.
                // The range is half-open, from BalanceDate inclusive to todate exclusive. For
                // example, with BalanceDate 1 January and todate 1 March, movements from 1 January
                // through the end of February are counted, and those dated 1 March are not.
                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID  " +
                            @"WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >=" + mGARRERIAMain.BalanceDate.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                            + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";

                dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");



                // 'N' rows keep their sign. For example, an opening quantity of 10, 'X' rows
                // totalling 3 and 'N' rows totalling 5 become rows of 10, -3 and 5, which group to
                // 12.
                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                               @"WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >=" + mGARRERIAMain.BalanceDate.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                               + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";

                dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");
            }
            else
            {
                // This branch repeats the same three queries, using QUANTITY and DM_ITEM.UNIT_ID
                // in place of the actual-unit columns.
                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                           @"WHERE TRAN_DATE = " + mGARRERIAMain.BalanceDate.ParseDate()
                           + @" and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                           + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";

                DbCommand dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");


                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID  " +
                            @"WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >=" + mGARRERIAMain.BalanceDate.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                            + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";

                dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");



                mSql = @"select ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                               @"WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >=" + mGARRERIAMain.BalanceDate.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND " + orgFilter
                               + @" GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";

                dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
                mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
                mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");
            }

            // UNIT_PRICE is a grouping key below. Setting it to 0 for items whose COST_METHOD is
            // BQ or BQTT folds all their price lines into one row per item. Items with any other
            // method keep one row per distinct unit price.
            foreach (DataRow r in dts.Tables["BALANCE"].Rows)
            {
                if (r["COST_METHOD"].ToString() == ShareBusiness.Acc.CostMethod.BQ || r["COST_METHOD"].ToString() == ShareBusiness.Acc.CostMethod.BQTT)
                {
                    r["UNIT_PRICE"] = 0;
                }
            }
            // AcceptChanges commits the price edits, so every row returns to the Unchanged state
            // before grouping.
            dts.Tables["BALANCE"].AcceptChanges();
            // COST_METHOD is left out of the keys, so items that differ only by that column are
            // merged. QUANTITY, AMOUNT and AMOUNT_EXTRA are summed into the new table BALANCESUM.
            Functions.GroupTable(dts, "BALANCE", "BALANCESUM", @"ORGANIZATION_ID,ITEM_SOURCE_ID,ACCOUNT_ID_COST,ITEM_NAME,UNIT_ID,ITEM_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            // The result is copied first because ClearDataSet empties the DataSet that owns
            // BALANCESUM.
            DataTable dt = dts.Tables["BALANCESUM"].Copy();
            Functions.ClearDataSet(dts);
            return dt;
        }


        /// <summary>
        /// Lấy số lượng tồn kho
        /// <param name="warehouse_id"> Kho hàng</param>
        /// <param name="todate">đến ngày</param>
        /// </summary>
        public DataTable GetBlanceQuantity(string warehouse_id, DateTime todate)
        {
            // Unlike GetBlance, this method starts from DayStartOfFirstYear instead of
            // BalanceDate, applies no organization filter and always uses the QUANTITY column.
            DataSet dts = new DataSet();
            string mSql = string.Empty;

            // The opening quantity is taken only from rows dated exactly DayStartOfFirstYear.
            mSql = @"select WAREHOUSE_BALANCE_VIEW.ITEM_ID, SUM(QUANTITY) AS QUANTITY  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                   @"WHERE TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate()
                   + @" and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                   @" GROUP BY WAREHOUSE_BALANCE_VIEW.ITEM_ID";

            DbCommand dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");


            // 'X' quantities are negated for the range from DayStartOfFirstYear inclusive to
            // todate exclusive, the same half-open window as in GetBlance.
            mSql = @"select WAREHOUSE_VIEW.ITEM_ID, SUM(QUANTITY * (-1)) AS QUANTITY  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                    @"WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >=" + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                    @" GROUP BY WAREHOUSE_VIEW.ITEM_ID";

            dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");



            // 'N' quantities over the same window are added with a positive sign. This load
            // appends its rows to the BALANCE table filled above.
            mSql = @"select WAREHOUSE_VIEW.ITEM_ID, SUM(QUANTITY) AS QUANTITY  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID " +
                    @"WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >=" + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " and WAREHOUSE_ID = " + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                    @" GROUP BY WAREHOUSE_VIEW.ITEM_ID";

            dbcmd = mGARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            mGARRERIAMain.DbMain.AddInParameter(dbcmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(dbcmd, dts, "BALANCE");


            // Grouping by ITEM_ID alone nets the three sets. For example, an item with rows 20, -7
            // and 4 comes out as one row with QUANTITY 17. An item that appears in only one set
            // keeps that value.
            Functions.GroupTable(dts, "BALANCE", "BALANCESUM", @"ITEM_ID", "QUANTITY");

            // The copy is what the caller receives, because ClearDataSet empties the DataSet that
            // owns BALANCESUM.
            DataTable dt = dts.Tables["BALANCESUM"].Copy();
            Functions.ClearDataSet(dts);
            return dt;
        }

    }
}
