/*
 * Builds a stock card for a warehouse and period: receipts and issues from WAREHOUSE_VIEW, with a
 * running quantity and value balance after each movement. CalculateReport loads receipts and then
 * issues into the shared table Template_Table_Tmp. When exactly one warehouse and one item (or one
 * item combo) are selected, it also adds an opening and a closing balance row from
 * WarehouseManager. A date-sorted pass then writes the running balance into each movement row.
 * DrillDown opens the source transaction for movement rows.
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
    /// Stock card for one warehouse and one item or item combo; rows are told apart by DATA_TYPE:
    /// "00" opening, "01" receipt, "02" issue, "03" closing.
    /// </summary>
    [Serializable]
    public class Rpt_StockCard : GARRERIAReport
    {
        /// <summary>
        /// Passes the report code and application context to the base report.
        /// </summary>
        public Rpt_StockCard(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        /// <summary>
        /// Fills Template_Table_Tmp in DataSet and leaves every row accepted, with
        /// QTY_BEGINNING/AMOUNT_BEGINNING/AMOUNT_BEGINNING_EXTRA holding the balance after that
        /// row.
        /// </summary>
        override public void CalculateReport()
        {

            string sql = "";
            DbCommand command = null;

            #region Common process
            // Receipts (ISSUE_RECEIVE 'N') go in the IN columns; the BEGINNING and OUT columns are
            // multiplied by zero so both queries return the same column set and types.
            sql = "select '01' as DATA_TYPE, TRAN_ID,ORIGIN,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,PR_KEY,TRAN_DATE, TRAN_NO, VAT_TRAN_NO, TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO, DESCRIPTION,COMMENTS, PR_DETAIL_NAME, ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID, ITEM_GRADE1_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +       
            "QUANTITY AS QTY_IN, AMOUNT AS AMOUNT_IN, AMOUNT_EXTRA AS AMOUNT_IN_EXTRA," +
            "QUANTITY * 0 AS QTY_OUT, AMOUNT * 0 AS AMOUNT_OUT, AMOUNT_EXTRA * 0 AS AMOUNT_OUT_EXTRA " +
            " FROM WAREHOUSE_VIEW  " +
            " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate();
            // Both queries load into the same table, so receipts and issues end up as one row set
            // for the balance pass.
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);

            // Issues (ISSUE_RECEIVE 'X') are the mirror of the receipt query: quantity and amounts
            // go in the OUT columns and IN is zeroed.
            sql = "select '02' as DATA_TYPE, TRAN_ID,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO,VAT_TRAN_NO,  '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO, DESCRIPTION, COMMENTS, PR_DETAIL_NAME,  "
            + "ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2, ITEM_GRADE_ID,ITEM_GRADE1_ID, UNIT_PRICE, "
            + "QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA,"
            + "QUANTITY * 0 AS QTY_IN, AMOUNT * 0 AS AMOUNT_IN, AMOUNT_EXTRA * 0 AS AMOUNT_IN_EXTRA,"
            + "QUANTITY AS QTY_OUT, AMOUNT AS AMOUNT_OUT, AMOUNT_EXTRA AS AMOUNT_OUT_EXTRA " 
            + " FROM WAREHOUSE_VIEW  " 
            + " WHERE ISSUE_RECEIVE='X' AND  WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND "
            + this.FilterString + " and tran_date >= " + this.ReportPeriod.DayStart.ParseDate() + " and tran_date <= " + this.ReportPeriod.DayEnd.ParseDate();
            command = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(command, DataSet, this.Template_Table_Tmp);

            // Balance rows are added only when the selection pins down one warehouse and one item;
            // with any other selection the card has movements only.
            if ((this.GetNumberOfSelectedItems("WAREHOUSE_ID") == 1) && (this.GetNumberOfSelectedItems("ITEM_ID") == 1))
            {
                string warehouseId = this.GetSelectedValue("WAREHOUSE_ID");
                string itemId = this.GetSelectedValue("ITEM_ID");
                WarehouseManager ware = new WarehouseManager(this.GARRERIAMain, null, null);

                // The returned array is read by position: [0] quantity, [1] amount, [2] extra
                // amount.
                decimal[] blance = ware.GetBlance(warehouseId, itemId, this.ReportPeriod.DayStart);

                // Opening row is dated DayStart with type "00", so the sort puts it ahead of any
                // receipt or issue on the same day.
                DataRow rowBegin = DataSet.Tables[Template_Table_Tmp].NewRow();
                rowBegin["DATA_TYPE"] = "00"; rowBegin["ORIGIN"] = ""; rowBegin["TRAN_DATE"] = ReportPeriod.DayStart;
                rowBegin["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY"); 
                rowBegin["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                rowBegin["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                rowBegin["QTY_BEGINNING"] = blance[0]; rowBegin["AMOUNT_BEGINNING"] = blance[1]; rowBegin["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rowBegin);

                // Closing figures come from the same call with DayEnd plus one day as the date,
                // the point just after the period's last day.
                blance = ware.GetBlance(warehouseId, itemId, this.ReportPeriod.DayEnd.AddDays(1));
                DataRow rowEnd = DataSet.Tables[Template_Table_Tmp].NewRow();
                // Closing row is dated DayEnd with type "03", so it sorts after that day's
                // movements; its balance goes in the BEGINNING columns and the pass below leaves
                // it unchanged.
                rowEnd["DATA_TYPE"] = "03"; rowEnd["ORIGIN"] = ""; rowEnd["TRAN_DATE"] = ReportPeriod.DayEnd;
                rowEnd["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY"); 
                rowEnd["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                rowEnd["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                rowEnd["QTY_BEGINNING"] = blance[0]; rowEnd["AMOUNT_BEGINNING"] = blance[1]; rowEnd["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rowEnd);
            }
            else if ((this.GetNumberOfSelectedItems("WAREHOUSE_ID") == 1) && (this.GetNumberOfSelectedItems("ITEM_COMBO_ID") == 1))
            {
                string warehouseId = this.GetSelectedValue("WAREHOUSE_ID");
                string itemComboId = this.GetSelectedValue("ITEM_COMBO_ID");

                WarehouseManager ware = new WarehouseManager(this.GARRERIAMain, null, null);

                // Reads the same three-value array layout as GetBlance.
                decimal[] blance = ware.GetBlanceCombo(warehouseId, itemComboId, this.ReportPeriod.DayStart);

                DataRow rowBegin = DataSet.Tables[Template_Table_Tmp].NewRow();
                rowBegin["DATA_TYPE"] = "00"; rowBegin["ORIGIN"] = ""; rowBegin["TRAN_DATE"] = ReportPeriod.DayStart;
                rowBegin["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY"); rowBegin["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                rowBegin["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                rowBegin["QTY_BEGINNING"] = blance[0]; rowBegin["AMOUNT_BEGINNING"] = blance[1]; rowBegin["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rowBegin);

                blance = ware.GetBlanceCombo(warehouseId, itemComboId, this.ReportPeriod.DayEnd.AddDays(1));
                DataRow rowEnd = DataSet.Tables[Template_Table_Tmp].NewRow();
                rowEnd["DATA_TYPE"] = "03"; rowEnd["ORIGIN"] = ""; rowEnd["TRAN_DATE"] = ReportPeriod.DayEnd;
                rowEnd["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY"); rowEnd["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                rowEnd["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                rowEnd["QTY_BEGINNING"] = blance[0]; rowEnd["AMOUNT_BEGINNING"] = blance[1]; rowEnd["AMOUNT_BEGINNING_EXTRA"] = blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(rowEnd);
            }

            // Sort by date, then DATA_TYPE, then number puts opening, receipts, issues and closing
            // in that order within a day, which the running balance relies on.
            DataView view = new DataView(DataSet.Tables[Template_Table_Tmp], "", "TRAN_DATE,DATA_TYPE,TRAN_NO", DataViewRowState.CurrentRows);
            // With no "00" row the balance starts at zero, so the figures cover movements within
            // the period only.
            decimal BalanceQty = 0, BalanceAmount = 0, BalanceAmountExtra = 0;
            foreach (DataRowView v in view)
            {
                // The opening row sets the starting balance and does not change.
                if (v["DATA_TYPE"].ToString() == "00") { BalanceQty = (decimal)v["QTY_BEGINNING"]; BalanceAmount = (decimal)v["AMOUNT_BEGINNING"]; BalanceAmountExtra = (decimal)v["AMOUNT_BEGINNING_EXTRA"]; }
                if (v["DATA_TYPE"].ToString() == "01")
                {
                    // Example: opening 10, receipt of 5 gives 15, then an issue of 3 gives 12;
                    // each row stores the balance after itself.
                    BalanceQty += (decimal)v["QTY_IN"]; BalanceAmount += (decimal)v["AMOUNT_IN"]; BalanceAmountExtra += (decimal)v["AMOUNT_IN_EXTRA"];
                    v.Row["QTY_BEGINNING"] = BalanceQty; v.Row["AMOUNT_BEGINNING"] = BalanceAmount; v.Row["AMOUNT_BEGINNING_EXTRA"] = BalanceAmountExtra;
                }
                if (v["DATA_TYPE"].ToString() == "02")
                {
                    BalanceQty -= (decimal)v["QTY_OUT"]; BalanceAmount -= (decimal)v["AMOUNT_OUT"]; BalanceAmountExtra -= (decimal)v["AMOUNT_OUT_EXTRA"];
                    v.Row["QTY_BEGINNING"] = BalanceQty; v.Row["AMOUNT_BEGINNING"] = BalanceAmount; v.Row["AMOUNT_BEGINNING_EXTRA"] = BalanceAmountExtra;
                }
                // Only balance columns are edited, not the sort keys, so the view order holds for
                // the whole loop.
                v.Row.EndEdit();
            }
            // Marks all rows Unchanged, so the computed balances read as loaded data.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            #endregion
        }
        /// <summary>
        /// Only in DETAIL style, and only receipt or issue rows open their transaction; balance
        /// rows have no transaction to show.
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
