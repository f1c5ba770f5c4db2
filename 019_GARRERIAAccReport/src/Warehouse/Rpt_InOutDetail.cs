/*
 * Builds a warehouse in/out ledger with a running balance. CalculateReport loads the period's
 * receipt and issue rows into one template table, with each movement in either its IN or its OUT
 * columns. When exactly one warehouse and one item or combo are selected, it also adds opening and
 * closing balance rows. A pass over the rows, sorted by date and type, then writes the running
 * balance into each movement's BEGINNING columns. DrillDown opens the source transaction of a
 * movement row.
 */
using System;
using System.Data;
using GARRERIA.Base ;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms ;
using GARRERIA.Base.Utilities ;
using GARRERIA.ReportBase;
using GARRERIA.AccBusiness.Warehouse ;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable ]
    public class Rpt_InOutDetail : GARRERIAReport
    {
        public Rpt_InOutDetail(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {

            // Receipts (ISSUE_RECEIVE 'N') become type '01' rows, with the quantity and amounts in
            // the IN columns. The BEGINNING and OUT columns are source columns multiplied by zero,
            // so both queries return the same column layout. Each UNIT_ID in the filter text is
            // rewritten to UNIT_ID_ACTUAL before it is applied to the view.
            string sqlstr =
                "select '01' as DATA_TYPE, TRAN_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO, VAT_TRAN_NO, TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO, DESCRIPTION,COMMENTS, PR_DETAIL_NAME,ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +
			    "QUANTITY AS QTY_IN, AMOUNT AS AMOUNT_IN, AMOUNT_EXTRA AS AMOUNT_IN_EXTRA," +
                "QUANTITY * 0 AS QTY_OUT, AMOUNT * 0 AS AMOUNT_OUT, AMOUNT_EXTRA * 0 AS AMOUNT_OUT_EXTRA " +
                " FROM WAREHOUSE_VIEW  " + 
                " WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("UNIT_ID", "UNIT_ID_ACTUAL") +
            " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            System.Data.Common.DbCommand CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, Template_Table_Tmp); 

            // Issues (ISSUE_RECEIVE 'X') become type '02' rows and load into the same table as the
            // receipts. The query mirrors the one above, but the movement goes to the OUT columns
            // and TRAN_NO fills OUT_TRAN_NO instead of IN_TRAN_NO.
            sqlstr =
             "select '02' as DATA_TYPE, TRAN_ID,ORIGIN,PR_KEY,TRAN_DATE, TRAN_NO,VAT_TRAN_NO,  '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO, DESCRIPTION,COMMENTS, PR_DETAIL_NAME, ACCOUNT_ID_CONTRA, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING, AMOUNT_EXTRA * 0 AS AMOUNT_BEGINNING_EXTRA," +
			 "QUANTITY * 0 AS QTY_IN, AMOUNT * 0 AS AMOUNT_IN, AMOUNT_EXTRA * 0 AS AMOUNT_IN_EXTRA," +
             "QUANTITY AS QTY_OUT, AMOUNT AS AMOUNT_OUT, AMOUNT_EXTRA AS AMOUNT_OUT_EXTRA " +
             " FROM WAREHOUSE_VIEW  " +
             " WHERE ISSUE_RECEIVE='X' AND  WAREHOUSE_ID <> '' AND ITEM_ID <> '' AND " + FilterString.Replace("UNIT_ID", "UNIT_ID_ACTUAL") +
            " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            CmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.LoadDataSet(CmdSelect, DataSet, Template_Table_Tmp);

            DataRow row;
            decimal qty_blance;
			decimal amount_blance;
			decimal amount_blance_extra;
            // With any other selection no '00' row exists, so the running balance below starts
            // from zero and adds up every selected warehouse and item together.
            if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 1 && GetNumberOfSelectedItems("ITEM_ID") == 1)
            {
                string warehouse_id = GetSelectedValue("WAREHOUSE_ID");
                string item_id = GetSelectedValue("ITEM_ID");
                WarehouseManager wm = new WarehouseManager(GARRERIAMain, null, null);
                // Indexes 0, 1 and 2 of the returned array go into the quantity, amount and
                // extra-amount BEGINNING columns. The row is dated DayStart with type '00', so the
                // sort puts it ahead of movements with the same TRAN_DATE.
                decimal[] beginning_blance = wm.GetBlance(warehouse_id, item_id, ReportPeriod.DayStart);
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "00";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayStart;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
				row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
				row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["QTY_BEGINNING"] = beginning_blance[0];
                row["AMOUNT_BEGINNING"] = beginning_blance[1];
                row["AMOUNT_BEGINNING_EXTRA"] = beginning_blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

                // The closing balance is asked for at DayEnd plus one day, but the row is dated
                // DayEnd with type '03', so it sorts after every movement with that TRAN_DATE. The
                // loop below leaves '03' rows untouched, so these figures stay as they are.
                beginning_blance = wm.GetBlance(warehouse_id, item_id, ReportPeriod.DayEnd.AddDays(1));
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "03";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayEnd;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
				row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
				row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["QTY_BEGINNING"] = beginning_blance[0];
                row["AMOUNT_BEGINNING"] = beginning_blance[1];
                row["AMOUNT_BEGINNING_EXTRA"] = beginning_blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);
            }
            else if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 1 && GetNumberOfSelectedItems("ITEM_COMBO_ID") == 1)
            {
                string warehouse_id = GetSelectedValue("WAREHOUSE_ID");
                string item_id = GetSelectedValue("ITEM_COMBO_ID");
                WarehouseManager wm = new WarehouseManager(GARRERIAMain, null, null);
                decimal[] beginning_blance = wm.GetBlanceCombo(warehouse_id, item_id, ReportPeriod.DayStart);
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "00";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayStart;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
				row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
				row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                row["QTY_BEGINNING"] = beginning_blance[0];
                row["AMOUNT_BEGINNING"] = beginning_blance[1];
                row["AMOUNT_BEGINNING_EXTRA"] = beginning_blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

                beginning_blance = wm.GetBlanceCombo(warehouse_id, item_id, ReportPeriod.DayEnd.AddDays(1));
                row = DataSet.Tables[Template_Table_Tmp].NewRow();
                row["DATA_TYPE"] = "03";
                row["ORIGIN"] = "";
                row["TRAN_DATE"] = ReportPeriod.DayEnd;
                row["DESCRIPTION"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
				row["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
				row["PR_DETAIL_NAME"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                row["QTY_BEGINNING"] = beginning_blance[0];
                row["AMOUNT_BEGINNING"] = beginning_blance[1];
                row["AMOUNT_BEGINNING_EXTRA"] = beginning_blance[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(row);

            }

            // The sort puts the '00' opening row first, then each date's '01' receipts before its
            // '02' issues, then the '03' closing row. This lets the running total be built in one
            // pass.
            DataView view = new DataView(DataSet.Tables[Template_Table_Tmp], "", "TRAN_DATE,DATA_TYPE,TRAN_NO", DataViewRowState.CurrentRows);
            qty_blance = 0;
			amount_blance = 0;
			amount_blance_extra = 0;

            // Each movement row ends up holding the balance after itself in its BEGINNING columns.
            // Example: an opening balance of 10, a receipt of 5 and then an issue of 3 give 15 and
            // then 12. Only columns outside the sort key are written, so the view's order does not
            // shift during the loop.
            foreach (DataRowView rowvw in view)
            {                
                // A '00' row sets the totals to the opening balance instead of adding to them.
                if (rowvw["DATA_TYPE"].ToString() == "00")
                {
                    qty_blance = (decimal)rowvw["QTY_BEGINNING"];
					amount_blance = (decimal)rowvw["AMOUNT_BEGINNING"];
					amount_blance_extra = (decimal)rowvw["AMOUNT_BEGINNING_EXTRA"];
                }
                if (rowvw["DATA_TYPE"].ToString() == "01")
                {
                    qty_blance += (decimal)rowvw["QTY_IN"];
					amount_blance += (decimal)rowvw["AMOUNT_IN"];
					amount_blance_extra += (decimal)rowvw["AMOUNT_IN_EXTRA"];
                    rowvw.Row["QTY_BEGINNING"] = qty_blance;
					rowvw.Row["AMOUNT_BEGINNING"] = amount_blance;
					rowvw.Row["AMOUNT_BEGINNING_EXTRA"] = amount_blance_extra;
                }
                if (rowvw["DATA_TYPE"].ToString() == "02")
                {
                    qty_blance -= (decimal)rowvw["QTY_OUT"];
					amount_blance -= (decimal)rowvw["AMOUNT_OUT"];
					amount_blance_extra -= (decimal)rowvw["AMOUNT_OUT_EXTRA"];
                    rowvw.Row["QTY_BEGINNING"] = qty_blance;
					rowvw.Row["AMOUNT_BEGINNING"] = amount_blance;
					rowvw.Row["AMOUNT_BEGINNING_EXTRA"] = amount_blance_extra;
                }
                rowvw.Row.EndEdit();
            }

            // Marks the added balance rows and the rewritten movement rows as unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Works only in the DETAIL print style and only for movement rows. The balance rows never
        /// get a TRAN_ID or PR_KEY, so they open nothing.
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            if (Print_Style == "DETAIL" )
            {               
                if (row["DATA_TYPE"].ToString() == "01" || row["DATA_TYPE"].ToString() == "02")
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
                }
            }
        }
    }
}
