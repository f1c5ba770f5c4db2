/*
 * Builds a stock card for many items at once, one block per ITEM_ID, each with its own opening
 * balance, movements and closing balance. Four queries load into Template_Table_Tmp: receipts,
 * issues, and one opening and one closing placeholder per item that has rows in the period. A loop
 * fills the placeholders from WarehouseManager.GetBlance for the selected warehouse. A pass sorted
 * by item, then date, resets the balance at each item's opening row and writes the running balance
 * into each movement. DrillDown opens the source transaction for movement rows.
 */
using System;

using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

using GARRERIA.AccBusiness.Warehouse;
using System.Data.Common;
using System.Data;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Warehouse
{
    /// <summary>
    /// Multi-item stock card; DATA_TYPE "00" opening, "01" receipt, "02" issue, "03" closing, with
    /// ITEM_ID and GROUPS marking each item's block.
    /// </summary>
    [Serializable]
    public class Rpt_StockCardAll : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and application context to the base report.
        /// </summary>
        public Rpt_StockCardAll(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills Template_Table_Tmp so that each movement row carries its item's balance after that
        /// movement in the BEGINNING columns.
        /// </summary>
        override public void CalculateReport()
        {
            string sql = "";
            DbCommand command = null;
            #region Common process
            // Receipts for all matching items; GROUPS joins ITEM_ID and the trimmed DESCRIPTION
            // into a label that is the same for every row of that item.
            sql = "select '01' as DATA_TYPE, TRAN_ID,ORIGIN,ITEM_ID, ITEM_ID + ' - ' + LTRIM(RTRIM(DESCRIPTION)) AS GROUPS, ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,PR_KEY,TRAN_DATE, TRAN_NO, VAT_TRAN_NO, TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO, DESCRIPTION,COMMENTS, PR_DETAIL_NAME, ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID, ITEM_GRADE1_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +        
            "QUANTITY AS QTY_IN, AMOUNT AS AMOUNT_IN, AMOUNT_EXTRA AS AMOUNT_IN_EXTRA," +
            "QUANTITY * 0 AS QTY_OUT, AMOUNT * 0 AS AMOUNT_OUT, AMOUNT_EXTRA * 0 AS AMOUNT_OUT_EXTRA " +
            " FROM WAREHOUSE_VIEW  " +
            " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate();
            // All four loads go into the same table, so the later passes see receipts, issues and
            // placeholders together.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);

            // Issues mirror the receipt query with amounts in the OUT columns and IN zeroed.
            sql = "select '02' as DATA_TYPE, TRAN_ID, ITEM_ID,  ITEM_ID + ' - ' + LTRIM(RTRIM(DESCRIPTION)) AS GROUPS, ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO,VAT_TRAN_NO,  '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO, DESCRIPTION, COMMENTS, PR_DETAIL_NAME,  "
            + "ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2, ITEM_GRADE_ID,ITEM_GRADE1_ID, UNIT_PRICE, "
            + "QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA,"
            + "QUANTITY * 0 AS QTY_IN, AMOUNT * 0 AS AMOUNT_IN, AMOUNT_EXTRA * 0 AS AMOUNT_IN_EXTRA,"
            + "QUANTITY AS QTY_OUT, AMOUNT AS AMOUNT_OUT, AMOUNT_EXTRA AS AMOUNT_OUT_EXTRA " 
            + " FROM WAREHOUSE_VIEW  " 
            + " WHERE ISSUE_RECEIVE='X' AND  WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate();
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);

            // One "00" placeholder per ITEM_ID: GROUP BY needs every other column either grouped
            // or aggregated, so the zeroed numbers are wrapped in MAX. It has no ISSUE_RECEIVE
            // filter, so an item gets a placeholder if it has any row of any kind in the period.
            // TRAN_DATE is NULL here and is set below.
            sql = "select '00' as DATA_TYPE, '' AS TRAN_ID, ITEM_ID,  ITEM_ID + ' - ' + MAX(LTRIM(RTRIM(DESCRIPTION))) AS GROUPS, MAX(ITEM_WIDTH*0) AS ITEM_WIDTH,MAX(ITEM_HEIGHT*0) AS ITEM_HEIGHT,MAX(ITEM_DEPTH*0) AS ITEM_DEPTH,MAX(ITEM_SIZE*0) AS ITEM_SIZE,'' AS ITEM_LOCATION, '' AS ITEM_SERI_NO,'' AS ITEM_SERI_NO1,'' AS ITEM_SERI_NO2,'' AS ITEM_GRADE_ID,'' AS ITEM_GRADE1_ID,'' AS ITEM_STATUS_ID,'' AS ORIGIN,'00000000-0000-0000-0000-000000000000' AS PR_KEY, NULL AS TRAN_DATE, '' AS TRAN_NO,'' AS VAT_TRAN_NO,  '' AS IN_TRAN_NO, '' AS OUT_TRAN_NO, '' AS DESCRIPTION, '' AS COMMENTS, '' AS PR_DETAIL_NAME,  "
            + "'' AS ACCOUNT_ID_CONTRA, '' AS  UNIT_ID,MAX(ITEM_WIDTH*0) AS ITEM_WIDTH,MAX(ITEM_HEIGHT*0) AS ITEM_HEIGHT,MAX(ITEM_DEPTH*0) AS ITEM_DEPTH,MAX(ITEM_SIZE*0) AS ITEM_SIZE,'' AS ITEM_LOCATION,'' AS ITEM_SERI_NO,'' AS ITEM_SERI_NO1,'' AS ITEM_SERI_NO2, '' AS ITEM_GRADE_ID,'' AS ITEM_GRADE1_ID, MAX(UNIT_PRICE*0) AS UNIT_PRICE, "
            + "MAX(QUANTITY * 0) AS QTY_BEGINNING, MAX(AMOUNT * 0) AS AMOUNT_BEGINNING, MAX(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,"
            + "MAX(QUANTITY * 0) AS QTY_IN, MAX(AMOUNT * 0) AS AMOUNT_IN, MAX(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"
            + "MAX(QUANTITY*0) AS QTY_OUT, MAX(AMOUNT*0) AS AMOUNT_OUT, MAX(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA " 
            + " FROM WAREHOUSE_VIEW  " 
            + " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate()
            + " GROUP BY ITEM_ID"; 
            // Loads the opening placeholders.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);


            // Same grouped query as the opening placeholders but typed "03", giving each item a
            // closing placeholder.
            sql = "select '03' as DATA_TYPE, '' AS TRAN_ID, ITEM_ID,  ITEM_ID + ' - ' + MAX(LTRIM(RTRIM(DESCRIPTION))) AS GROUPS, MAX(ITEM_WIDTH*0) AS ITEM_WIDTH,MAX(ITEM_HEIGHT*0) AS ITEM_HEIGHT,MAX(ITEM_DEPTH*0) AS ITEM_DEPTH,MAX(ITEM_SIZE*0) AS ITEM_SIZE,'' AS ITEM_LOCATION, '' AS ITEM_SERI_NO,'' AS ITEM_SERI_NO1,'' AS ITEM_SERI_NO2,'' AS ITEM_GRADE_ID,'' AS ITEM_GRADE1_ID,'' AS ITEM_STATUS_ID,'' AS ORIGIN,'00000000-0000-0000-0000-000000000000' AS PR_KEY, NULL AS TRAN_DATE, '' AS TRAN_NO,'' AS VAT_TRAN_NO,  '' AS IN_TRAN_NO, '' AS OUT_TRAN_NO, '' AS DESCRIPTION, '' AS COMMENTS, '' AS PR_DETAIL_NAME,  "
            + "'' AS ACCOUNT_ID_CONTRA, '' AS  UNIT_ID,MAX(ITEM_WIDTH*0) AS ITEM_WIDTH,MAX(ITEM_HEIGHT*0) AS ITEM_HEIGHT,MAX(ITEM_DEPTH*0) AS ITEM_DEPTH,MAX(ITEM_SIZE*0) AS ITEM_SIZE,'' AS ITEM_LOCATION,'' AS ITEM_SERI_NO,'' AS ITEM_SERI_NO1,'' AS ITEM_SERI_NO2, '' AS ITEM_GRADE_ID,'' AS ITEM_GRADE1_ID, MAX(UNIT_PRICE*0) AS UNIT_PRICE, "
            + "MAX(QUANTITY * 0) AS QTY_BEGINNING, MAX(AMOUNT * 0) AS AMOUNT_BEGINNING, MAX(AMOUNT_EXTRA * 0) AS AMOUNT_BEGINNING_EXTRA,"
            + "MAX(QUANTITY * 0) AS QTY_IN, MAX(AMOUNT * 0) AS AMOUNT_IN, MAX(AMOUNT_EXTRA * 0) AS AMOUNT_IN_EXTRA,"
            + "MAX(QUANTITY*0) AS QTY_OUT, MAX(AMOUNT*0) AS AMOUNT_OUT, MAX(AMOUNT_EXTRA*0) AS AMOUNT_OUT_EXTRA " 
            + " FROM WAREHOUSE_VIEW  " 
            + " WHERE WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate()
            + " GROUP BY ITEM_ID";
            // Loads the closing placeholders.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);
            // One warehouse value from the selection is used for every item's balance lookup.
            string warehouseId = this.GetSelectedValue("WAREHOUSE_ID");
            string itemId = "";
            // A single manager instance serves every GetBlance call in the loop.
            WarehouseManager ware = new WarehouseManager(this.GARRERIAMain, null, null);

            foreach (DataRow r in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Fills an opening placeholder: the date becomes DayStart so it sorts first in its
                // item, and GetBlance's [0] quantity, [1] amount, [2] extra go into the BEGINNING
                // columns.
                if ((string)r["DATA_TYPE"] == "00")
                {
                    itemId = (string)r["ITEM_ID"];
                    decimal[] blance = ware.GetBlance(warehouseId, itemId, this.ReportPeriod.DayStart);
                    r["ORIGIN"] = ""; r["TRAN_DATE"] = ReportPeriod.DayStart;
                    r["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY"); r["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                    r["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                    r["QTY_BEGINNING"] = blance[0]; r["AMOUNT_BEGINNING"] = blance[1]; r["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                }
                // Fills a closing placeholder with the balance at DayEnd plus one day, the point
                // just after the period's last day, dated DayEnd so it sorts after that day's
                // movements.
                if ((string)r["DATA_TYPE"] == "03")
                {
                    itemId = (string)r["ITEM_ID"];
                    decimal[] blance = ware.GetBlance(warehouseId, itemId, this.ReportPeriod.DayEnd.AddDays(1));
                    r["ORIGIN"] = ""; r["TRAN_DATE"] = ReportPeriod.DayEnd;
                    r["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY"); r["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                    r["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                    r["QTY_BEGINNING"] = blance[0]; r["AMOUNT_BEGINNING"] = blance[1]; r["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                }
            }

            // ITEM_ID comes first in the sort, so each item's rows stay together and start with
            // its "00" row, which resets the balance below.
            DataView view = new DataView(DataSet.Tables[Template_Table_Tmp], "", "ITEM_ID,TRAN_DATE,DATA_TYPE,TRAN_NO", DataViewRowState.CurrentRows);

            // Running totals carry across the whole view; only a "00" row resets them, and every
            // item with movements has one.
            decimal BalanceQty = 0, BalanceAmount = 0, BalanceAmountExtra = 0;
            foreach (DataRowView v in view)
            {
                // Reset at each item's opening row, so one item's total never carries into the
                // next.
                if (v["DATA_TYPE"].ToString() == "00") { BalanceQty = (decimal)v["QTY_BEGINNING"]; BalanceAmount = (decimal)v["AMOUNT_BEGINNING"]; BalanceAmountExtra = (decimal)v["AMOUNT_BEGINNING_EXTRA"]; }
                if (v["DATA_TYPE"].ToString() == "01")
                {
                    // Example: item A opens at 20, a receipt of 4 gives 24; then item B's opening
                    // row of 7 resets the total to 7 before B's movements.
                    BalanceQty += (decimal)v["QTY_IN"]; BalanceAmount += (decimal)v["AMOUNT_IN"]; BalanceAmountExtra += (decimal)v["AMOUNT_IN_EXTRA"];
                    v.Row["QTY_BEGINNING"] = BalanceQty; v.Row["AMOUNT_BEGINNING"] = BalanceAmount; v.Row["AMOUNT_BEGINNING_EXTRA"] = BalanceAmountExtra;
                }
                // Issues subtract from the item's running total; "03" rows match no branch and
                // keep their looked-up closing balance.
                if (v["DATA_TYPE"].ToString() == "02")
                {
                    BalanceQty -= (decimal)v["QTY_OUT"]; BalanceAmount -= (decimal)v["AMOUNT_OUT"]; BalanceAmountExtra -= (decimal)v["AMOUNT_OUT_EXTRA"];
                    v.Row["QTY_BEGINNING"] = BalanceQty; v.Row["AMOUNT_BEGINNING"] = BalanceAmount; v.Row["AMOUNT_BEGINNING_EXTRA"] = BalanceAmountExtra;
                }
                // Only balance columns change, not the sort keys, so the view order holds while
                // iterating.
                v.Row.EndEdit();
            }
            // Marks all rows Unchanged after the edits.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion  
        }
        /// <summary>
        /// Only in DETAIL style, and only receipt or issue rows open their transaction; opening and
        /// closing rows have no transaction to show.
        /// </summary>
        override public void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL") 
            {
                if (row["DATA_TYPE"].ToString() == "01" || row["DATA_TYPE"].ToString() == "02")
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }
    }
}
