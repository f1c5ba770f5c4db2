/*
 * Builds a stock card for one print at one warehouse. Receipts and issues within the period are
 * loaded as rows of type 01 and 02. Opening and closing balance rows of type 00 and 03 are then
 * added from PrintsManager. A pass in date order turns the *_BEGINNING columns into a running
 * balance. Exactly one warehouse and one print ID must be selected. DrillDown opens the source
 * transaction of a receipt or issue row.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Prints
{
    [Serializable]
    public class Rpt_StockPrintsCard : GARRERIAReport
    {
        public Rpt_StockPrintsCard(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }

        /// <summary>
        /// Thực hiện tính toán dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            // Receipts (ISSUE_RECEIVE 'N') put their figures in the IN columns and zero the others
            // by multiplying by 0, so they share one schema with the issue rows added next. Period
            // dates are written into the SQL text through Functions.ParseDate rather than bound as
            // parameters.
            string sqlCommand = @"select '01' as DATA_TYPE, TRAN_ID,PR_KEY,TRAN_DATE, TRAN_NO, TRAN_NO AS IN_TRAN_NO, '' AS OUT_TRAN_NO,COMMENTS, ACCOUNT_ID, ACCOUNT_ID_CONTRA, PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,SERI_START,SERI_END, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, SERI_QUANTITY *0 as SERI_QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING,QUANTITY AS QTY_IN, SERI_QUANTITY AS SERI_QTY_IN, AMOUNT AS AMOUNT_IN,QUANTITY * 0 AS QTY_OUT, SERI_QUANTITY * 0 AS SERI_QTY_OUT, AMOUNT * 0 AS AMOUNT_OUT  FROM PRINTS_VIEW   WHERE ISSUE_RECEIVE='N' AND WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);     
           
            // Issues (ISSUE_RECEIVE 'X') carry their figures in the OUT columns and are appended
            // to the receipt rows already in the table.
            sqlCommand = @"select '02' as DATA_TYPE, TRAN_ID,PR_KEY,TRAN_DATE, TRAN_NO,  '' AS IN_TRAN_NO, TRAN_NO AS OUT_TRAN_NO, COMMENTS, ACCOUNT_ID, ACCOUNT_ID_CONTRA, PRINTS_ID,PRINTS_NAME,PRINTS_SERIE,SERI_START,SERI_END, UNIT_ID_WH AS UNIT_ID, UNIT_PRICE, QUANTITY * 0 AS QTY_BEGINNING, SERI_QUANTITY * 0 AS SERI_QTY_BEGINNING, AMOUNT * 0 AS AMOUNT_BEGINNING,QUANTITY * 0 AS QTY_IN, AMOUNT * 0 AS AMOUNT_IN,QUANTITY AS QTY_OUT,SERI_QUANTITY as SERI_QTY_OUT, AMOUNT AS AMOUNT_OUT  FROM PRINTS_VIEW   WHERE ISSUE_RECEIVE='X' AND  WAREHOUSE_ID <> '' AND PRINTS_ID <> '' AND " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);

            // Tinh so luong ton cuar các báo cáo biểu thẻ kho.
            if (GetNumberOfSelectedItems("WAREHOUSE_ID") == 1 && GetNumberOfSelectedItems("PRINTS_ID") == 1)
            {
                string warehouse_id = GetSelectedValue("WAREHOUSE_ID");
                string prints_id = GetSelectedValue("PRINTS_ID");
                PrintsManager mngr = new PrintsManager(GARRERIAMain);

                // The balance at DayStart becomes the opening row. The returned array is read as
                // quantity, serial quantity and amount, in that order.
                decimal[] qty_ton_dauky = mngr.GetPrintsBalance(warehouse_id, prints_id, ReportPeriod.DayStart);
                DataRow dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                dr["DATA_TYPE"] = "00";
                dr["TRAN_DATE"] = ReportPeriod.DayStart;
                dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_DAU_KY");
                dr["QTY_BEGINNING"] = qty_ton_dauky[0];
                dr["SERI_QTY_BEGINNING"] = qty_ton_dauky[1];
                dr["AMOUNT_BEGINNING"] = qty_ton_dauky[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);

                // The balance on the day after DayEnd includes all of DayEnd's movements. It
                // becomes the closing row, dated DayEnd and stored in the same *_BEGINNING
                // columns.
                qty_ton_dauky = mngr.GetPrintsBalance(warehouse_id, prints_id, ReportPeriod.DayEnd.AddDays(1));
                dr = DataSet.Tables[Template_Table_Tmp].NewRow();
                dr["DATA_TYPE"] = "03";
                dr["TRAN_DATE"] = ReportPeriod.DayEnd;
                dr["COMMENTS"] = GARRERIAMain.MsgManager.Localize("MSG_SO_DU_CUOI_KY");
                dr["QTY_BEGINNING"] = qty_ton_dauky[0];
                dr["SERI_QTY_BEGINNING"] = qty_ton_dauky[1];
                dr["AMOUNT_BEGINNING"] = qty_ton_dauky[2];
                DataSet.Tables[Template_Table_Tmp].Rows.Add(dr);
            }
            else
            {
                // This is thrown when the selection is not exactly one warehouse and one print,
                // after the transaction rows are already loaded.
                throw new GARRERIAException("MSG_SELECT_ONLY_ID");
            }

            // Tính tồn cuối các dòng sau dòng tồn đầu kỳ
            DataView dv = new DataView(DataSet.Tables[Template_Table_Tmp], "", "TRAN_DATE,DATA_TYPE,TRAN_NO", DataViewRowState.CurrentRows);
            decimal QTY_Balance = 0;
            decimal AMOUNT_Balance = 0;
            decimal SERI_QTY_Balance = 0;
            foreach (DataRowView dr in dv)
            {
                // The opening row resets the running totals. Each receipt adds and each issue
                // subtracts, and the result is written into that row's *_BEGINNING columns. From
                // an opening of 100, a receipt of 30 gives 130 and an issue of 50 then gives 80.
                // The closing row keeps its own balance.
                if (dr["DATA_TYPE"].ToString() == "00")
                {
                    QTY_Balance = Convert.ToDecimal(dr["QTY_BEGINNING"]);
                    AMOUNT_Balance = Convert.ToDecimal(dr["AMOUNT_BEGINNING"]);
                    SERI_QTY_Balance = Convert.ToDecimal(dr["SERI_QTY_BEGINNING"]);
                }
                if (dr["DATA_TYPE"].ToString() == "01")
                {
                    QTY_Balance += Convert.ToDecimal(dr["QTY_IN"]);
                    AMOUNT_Balance += Convert.ToDecimal(dr["AMOUNT_IN"]);
                    SERI_QTY_Balance += Convert.ToDecimal(dr["SERI_QTY_IN"]);
                    dr.Row["QTY_BEGINNING"] = QTY_Balance;
                    dr.Row["AMOUNT_BEGINNING"] = AMOUNT_Balance;
                    dr.Row["SERI_QTY_BEGINNING"] = SERI_QTY_Balance;
                }
                if (dr["DATA_TYPE"].ToString() == "02")
                {
                    QTY_Balance -= Convert.ToDecimal(dr["QTY_OUT"]);
                    AMOUNT_Balance -= Convert.ToDecimal(dr["AMOUNT_OUT"]);
                    SERI_QTY_Balance -= Convert.ToDecimal(dr["SERI_QTY_OUT"]);
                    dr.Row["QTY_BEGINNING"] = QTY_Balance;
                    dr.Row["AMOUNT_BEGINNING"] = AMOUNT_Balance;
                    dr.Row["SERI_QTY_BEGINNING"] = SERI_QTY_Balance;
                }
                dr.Row.EndEdit();
            }

            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }

        /// <summary>
        /// Thực hiện Drill Down
        /// </summary>
        public override void DrillDown(DataRow row)
        {
            // Drill-down works only in the DETAIL style and only for receipt and issue rows,
            // because balance rows carry no TRAN_ID.
            if (Print_Style == "DETAIL")
            {
                if (row["DATA_TYPE"].ToString() == "01" || row["DATA_TYPE"].ToString() == "02")
                {
                    GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
                }
            }
        }
    }
}
