/*
 * Builds net quantity and amount totals for one warehouse, keyed by receipt date, dimensions,
 * location, the three serial number columns, grades, status and unit price. Each method runs
 * several grouped queries: the balance view, 'N' warehouse rows up to a date, negated 'X'
 * warehouse rows and, in the two invoice variants, negated sale cost lines. All of them load into
 * the same DataSet table, REMAINITEMDATA. Functions.GroupTable is then called on that table with
 * the shared key list and the QUANTITY, AMOUNT and AMOUNT_EXTRA columns. A copy of the table is
 * returned before Functions.ClearDataSet runs.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccBusiness.Warehouse
{    
    public partial class WarehouseManager
    {
        /// <summary>
        /// Covers every item in the warehouse, so ITEM_ID and JOB_ID are part of the key. Only the
        /// 'N' query is limited by todate. The balance view and the 'X' rows are read with no date
        /// filter.
        /// </summary>
        public DataTable GetRemainDataDDSeriNoAllItem(string warehouse_id, DateTime todate)
        {
            // Local to this call. Each LoadDataSet below targets the table name REMAINITEMDATA in
            // this same DataSet, so the rows of all three queries end up in one table for
            // GroupTable.
            DataSet ds = new DataSet();

            string SQL;
            // so luong ton kho ban dau nhap xk
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE";
            // The balance view is filtered by warehouse only. The name passed to
            // BuildParameterName must match the name given to AddInParameter, so renaming one
            // means renaming the other.
            DbCommand commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // so luong nhap xuat bat thuong
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE";
            // The same variable is reused for a new command, so each AddInParameter below binds to
            // this query only. TRAN_DATE is compared with <=, so rows dated on todate itself are
            // included.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // so luong xuat kho
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE";
            // The three sums are negated in SQL so that summing the loaded rows nets them. For
            // example, a key with a receipt of 10 units (amount 500) and an 'X' row of 3 units
            // (amount 150) loads +10/+500 and −3/−150, giving 7 and 350.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // The key list must name the same columns the queries select besides the three sums. A
            // column added to the SELECT and GROUP BY clauses has to be added here too, or it is
            // not among the keys GroupTable is given.
            Functions.GroupTable(ds, "REMAINITEMDATA", "REMAINITEMDATA", "ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            // DataTable.Copy makes a new table that no DataSet owns, so whatever ClearDataSet does
            // to ds does not reach the table handed back to the caller.
            DataTable dt = ds.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(ds);
            return dt;
        }

        /// <summary>
        /// Works on a single item, so ITEM_ID and JOB_ID are not selected and not part of the key.
        /// pr_key leaves out one detail line from both outflow sources: the 'X' warehouse rows
        /// through PR_KEY_DETAIL and the sale lines through SALE_DETAIL.PR_KEY.
        /// </summary>
        public DataTable GetRemainDataDDSeriNoInvoice(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            DataSet ds = new DataSet();

            string SQL;
            SQL = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            // Balance view rows for this warehouse and item, with no date filter.
            DbCommand commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            SQL = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            // 'N' rows for this item, dated on or before todate.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            SQL = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            // 'X' rows for this item, negated, with no date filter. Any row whose PR_KEY_DETAIL
            // equals pr_key is skipped. pr_key is bound as DbType.Guid.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "PR_KEY_DETAIL", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            SQL = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,COG_UNIT_PRICE AS UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(COG_AMOUNT * (-1)) AS AMOUNT, SUM(COG_AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE SALE_DETAIL.WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND SALE_DETAIL.PR_KEY <> " + mGARRERIAMain.BuildParameterName("PR_KEY") + " AND NOT EXISTS(SELECT 'TRUE' FROM SALE SALE1 INNER JOIN SALE_DETAIL SALE_DETAIL1 ON SALE1.PR_KEY=SALE_DETAIL1.FR_KEY  WHERE EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE SALE1.TRAN_ID=SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='WAREHOUSE_BALANCE' AND CONFIG_VALUE='0') AND SALE_DETAIL.ITEM_ID=SALE_DETAIL1.ITEM_ID AND SALE_DETAIL.ITEM_SERI_NO=SALE_DETAIL1.ITEM_SERI_NO AND SALE.WAREHOUSE_ID=SALE1.WAREHOUSE_ID) GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,COG_UNIT_PRICE";
            // Sale detail lines contribute at cost: COG_UNIT_PRICE is returned under the name
            // UNIT_PRICE, and COG_AMOUNT and COG_AMOUNT_EXTRA are negated into AMOUNT and
            // AMOUNT_EXTRA. The line whose key equals pr_key is skipped. The NOT EXISTS drops a
            // line when any sale of the same ITEM_ID and ITEM_SERI_NO, in the same header
            // warehouse, has a TRAN_ID whose SYS_TRAN_CONFIG entry sets WAREHOUSE_BALANCE to '0'.
            // The outer filter uses SALE_DETAIL.WAREHOUSE_ID, while the correlation compares
            // SALE.WAREHOUSE_ID.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "PR_KEY", DbType.Guid, pr_key);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // UNIT_PRICE is in the key list, and sale lines carry their cost price in that column.
            // So a sale at cost 6 does not share a key with receipts priced 5, while a sale at
            // cost 5 does.
            Functions.GroupTable(ds, "REMAINITEMDATA", "REMAINITEMDATA", "RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            // The copy is returned before the DataSet is cleared, for the same reason as in the
            // all-item method above.
            DataTable dt = ds.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(ds);
            return dt;
        }

        /// <summary>
        /// Same three warehouse queries as GetRemainDataDDSeriNoAllItem, plus the sale cost lines
        /// of every item in the warehouse. No detail line is left out here, because there is no
        /// pr_key parameter.
        /// </summary>
        public DataTable GetRemainDataDDSeriNoInvoiceAllItem(string warehouse_id, DateTime todate)
        {
            DataSet ds = new DataSet();

            string SQL;
            // so luong ton kho ban dau nhap xk
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE";
            // The balance view is filtered by warehouse only. ITEM_ID and JOB_ID are grouped
            // because every item is covered.
            DbCommand commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // so luong nhap xuat bat thuong
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE";
            // Only these 'N' rows are limited by todate, with the date included.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // so luong xuat kho
            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID, UNIT_PRICE";
            // 'X' rows for all items, negated, with no date filter.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            SQL = "select ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,COG_UNIT_PRICE AS UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(COG_AMOUNT * (-1)) AS AMOUNT, SUM(COG_AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA FROM SALE INNER JOIN SALE_DETAIL ON SALE.PR_KEY=SALE_DETAIL.FR_KEY WHERE SALE_DETAIL.WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ITEM_ID <> '' AND NOT EXISTS(SELECT 'TRUE' FROM SALE SALE1 INNER JOIN SALE_DETAIL SALE_DETAIL1 ON SALE1.PR_KEY=SALE_DETAIL1.FR_KEY  WHERE EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE SALE1.TRAN_ID=SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='WAREHOUSE_BALANCE' AND CONFIG_VALUE='0') AND SALE_DETAIL.ITEM_ID=SALE_DETAIL1.ITEM_ID AND SALE_DETAIL.ITEM_SERI_NO=SALE_DETAIL1.ITEM_SERI_NO AND SALE.WAREHOUSE_ID=SALE1.WAREHOUSE_ID) GROUP BY ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,COG_UNIT_PRICE";
            // ITEM_ID <> '' leaves out sale lines with an empty item code. Under SQL comparison
            // rules it also leaves out lines whose ITEM_ID is NULL. The NOT EXISTS clause works as
            // in the per-item invoice query: it checks the same item, serial number and header
            // warehouse against the WAREHOUSE_BALANCE '0' configuration.
            commandWarehouseOpentingBalance = mGARRERIAMain.DbMain.GetSqlStringCommand(SQL);
            mGARRERIAMain.DbMain.AddInParameter(commandWarehouseOpentingBalance, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.LoadDataSet(commandWarehouseOpentingBalance, ds, "REMAINITEMDATA");

            // The key list includes ITEM_ID and JOB_ID, matching the four queries above. The sale
            // query supplies its cost price under the UNIT_PRICE name used here.
            Functions.GroupTable(ds, "REMAINITEMDATA", "REMAINITEMDATA", "ITEM_ID,RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,JOB_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            // The returned table is a copy not owned by ds, so it is unaffected by the
            // ClearDataSet call that follows.
            DataTable dt = ds.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(ds);
            return dt;
        }


    }
}
