/*
 * Builds a per-item stock balance table as of `todate` for the organizations allowed by the
 * current filter. Four queries load rows into one BALANCE table: opening balances dated at the
 * first-year start, 'X' movements from that date up to `todate` with their signs flipped, 'N'
 * movements over the same range added as they are, and 'X' movements on `todate` itself, counted
 * only in QUANTITY_OUT. A system variable chooses whether quantities and units come from the
 * actual-unit columns or the item's own unit. The rows are then adjusted for cost method and
 * missing cost account, summed by item key into BALANCESUM, and a copy is returned.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        /// <summary>
        /// Lấy số dư kho
        /// </summary>
        /// <returns>Số dư kho</returns>
        public DataTable GetAdjustmentBlance(DateTime todate, string tranid)
        {
            // The organization table is loaded lazily with active rows only; once the field is
            // set, this method reuses it instead of reloading.
            if (mDmOrganization == null)
            {
                mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID",
                     "ACTIVE=1");
            }
            // The returned filter is pasted verbatim as a SQL condition into every query below.
            string filterorg = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, mDmOrganization);
            // A null `tranid` becomes empty, and single quotes are doubled so the value fits
            // inside the quoted SQL literal; for example A'1 becomes A''1.
            tranid = (tranid ?? string.Empty).Replace("'", "''");
            DataSet mds = new DataSet();
            string sql = string.Empty;
            // The value is unboxed straight to bool, so this throws if the setting is missing or
            // holds something other than a boolean.
            if ((bool)this.mGARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
            {
                // Opening balances are the rows dated exactly at the first-year start.
                // QUANTITY_EXTRA is reported as QUANTITY and UNIT_ID_ACTUAL as UNIT_ID. The `*0`
                // sums yield numeric zero QUANTITY_OUT and QUANTITY_IN columns, so every query
                // returns the same column set for the shared table.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE TRAN_DATE = " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND " + filterorg
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
                System.Data.Common.DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Every query loads into the same table name, so their rows end up side by side
                // and are netted only by the grouping at the end.
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // 'X' rows from the first-year start up to, but not including, `todate` are
                // negated, so they reduce amount and quantity when summed.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY_EXTRA * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                         + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // 'N' rows over the same date range keep their sign and add to the balance.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                         + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // 'X' rows dated on `todate` leave the balance untouched, since amount and
                // quantity are multiplied by zero, but their quantity is reported as QUANTITY_OUT;
                // rows of transaction `tranid` on that date are left out. For example, opening
                // 100, 'X' 30 and 'N' 20 before `todate`, plus 'X' 5 on it, gives QUANTITY 90 and
                // QUANTITY_OUT 5.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * 0) AS AMOUNT, SUM(QUANTITY_EXTRA * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA, SUM(QUANTITY_EXTRA)  AS QUANTITY_OUT, SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE ISSUE_RECEIVE='X' AND TRAN_DATE = " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                         + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");
            }
            else
            {
                // The same four steps as above, but using QUANTITY and the item's own UNIT_ID
                // instead of the actual-unit columns.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA , SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                        + " WHERE TRAN_DATE = " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND " + filterorg
                        + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE";
                System.Data.Common.DbCommand cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // Subtracts the earlier 'X' rows, as in the other branch.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * (-1)) AS AMOUNT, SUM(QUANTITY * (-1)) AS QUANTITY, SUM(AMOUNT_EXTRA * (-1))  AS AMOUNT_EXTRA, SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE ISSUE_RECEIVE='X' AND TRAN_DATE >= " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                         + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // Adds the earlier 'N' rows, as in the other branch.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA, SUM(QUANTITY*0)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                         + " WHERE ISSUE_RECEIVE='N' AND TRAN_DATE >= " + this.mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                         + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                         + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

                // Reports same-day 'X' quantity in QUANTITY_OUT only, as in the other branch.
                sql = "select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE,SUM(AMOUNT * 0) AS AMOUNT, SUM(QUANTITY * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA, SUM(QUANTITY)  AS QUANTITY_OUT, SUM(QUANTITY*0)  AS QUANTITY_IN  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID"
                        + " WHERE ISSUE_RECEIVE='X' AND TRAN_DATE = " + todate.ParseDate() + " AND " + filterorg + " AND (TRAN_ID <> '"
                        + tranid + "' or TRAN_DATE <> " + todate.ParseDate() + ")"
                        + " GROUP BY ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST,DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE";
                cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.LoadDataSet(cmd, mds, "BALANCE");

            }


            // Every item is loaded with its cost account. The Rows.Find lookup below needs this
            // table to have ITEM_ID as its primary key; without a key, Find throws.
            DataTable mItems = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ITEM", "ITEM_ID,ACCOUNT_ID_COST", "1=1");

            //Xử lý alloc giá DQB giá hạch toán
            foreach (DataRow row in mds.Tables["BALANCE"].Rows)
            {
                // For the BQ and BQTT cost methods the unit price is blanked to 0. Because
                // UNIT_PRICE is a grouping key, this merges rows of one item recorded at different
                // prices; for example, rows at 10 and 12 both become 0 and sum into a single row.
                if (row["COST_METHOD"].ToString() == GARRERIA.ShareBusiness.Acc.CostMethod.BQ
                    || row["COST_METHOD"].ToString() == GARRERIA.ShareBusiness.Acc.CostMethod.BQTT)
                {
                    row["UNIT_PRICE"] = 0;
                }

                // Rows with an empty cost account take it from the item table; if the item is not
                // found, the account stays empty.
                if (row["ACCOUNT_ID_COST"].ToString().Trim() == string.Empty)
                {
                    DataRow itemrow = mItems.Rows.Find(row["ITEM_ID"]);
                    if (itemrow != null)
                    {
                        row["ACCOUNT_ID_COST"] = itemrow["ACCOUNT_ID_COST"];
                    }
                }


            }
            // Marks the edited rows as unchanged before the table is grouped.
            mds.Tables["BALANCE"].AcceptChanges();


            // Sums quantity, amount, extra amount and the in/out columns across all four row
            // sources into BALANCESUM. COST_METHOD is not a key, so it does not split groups and
            // is absent from the result.
            Functions.GroupTable(mds, "BALANCE", "BALANCESUM",
          "ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,ACCOUNT_ID_COST,ITEM_NAME,UNIT_ID,ITEM_ID,UNIT_PRICE",
          "QUANTITY,AMOUNT,AMOUNT_EXTRA,QUANTITY_IN,QUANTITY_OUT");

            // The copy is taken before ClearDataSet empties `mds`, so the returned table keeps its
            // rows.
            DataTable dtSumBlance = mds.Tables["BALANCESUM"].Copy();
            Functions.ClearDataSet(mds);
            return dtSumBlance;
        }



    }
}
