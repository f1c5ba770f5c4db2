/*
 * Holds two POS report classes. Rpt_PosConsumptionItems has an empty CalculateReport and loads
 * nothing. Rpt_PosGross sums SALE_VIEW lines per item-op group and item over the report period
 * into Template_Table_Tmp. It then sets each row's TOTAL_AMOUNT_DELIVERY to QUANTITY_WH times a
 * delivery unit price that GetUnitPriceItem looks up per item.
 */
using System;
using System.Data;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;

namespace GARRERIA.POSReport.Pos
{
    /// <summary>
    /// Dự trù vật tư mua ban ngày
    /// </summary>
    [Serializable]
    public class Rpt_PosConsumptionItems : GARRERIAReport
    {
        public Rpt_PosConsumptionItems(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        public override void CalculateReport()
        {
        }
    }

    /// <summary>
    /// TỔNG HỢP HÀNG BÁN NGÀY
    /// </summary>
    [Serializable]
    public class Rpt_PosGross : GARRERIAReport
    {
        public Rpt_PosGross(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        public override void CalculateReport()
        {
            // SUM(TOTAL_AMOUNT_ORIG*0) only creates a zero-valued TOTAL_AMOUNT_DELIVERY column for
            // the loop below to fill. The LEFT JOIN keeps sales whose ITEM_OP_ID has no DM_ITEM_OP
            // row, leaving ITEM_OP_NAME null.
            string sql = "SELECT SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME,SALE_VIEW.ITEM_ID,ITEM_NAME,SUM(QUANTITY) AS QUANTITY,SUM(QUANTITY_WH) AS QUANTITY_WH,SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA,SUM(QUANTITY_WH) AS QUANTITY_WH, " +
            "SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG, " +
            "SUM(EXPORT_TAX_AMOUNT) AS EXPORT_TAX_AMOUNT, SUM(EXPORT_TAX_AMOUNT_ORIG) AS EXPORT_TAX_AMOUNT_ORIG,SUM(SALE_COST) AS SALE_COST,SUM(SALE_COST_ORIG) AS SALE_COST_ORIG, " +
            "SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT,SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT,SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(TOTAL_AMOUNT_ORIG*0) AS TOTAL_AMOUNT_DELIVERY " +
            "FROM SALE_VIEW LEFT JOIN DM_ITEM_OP ON SALE_VIEW.ITEM_OP_ID = DM_ITEM_OP.ITEM_OP_ID ";
            // ITEM_OP_ID is qualified because both joined tables have that column; here
            // FilterString comes first and must again be a non-empty condition.
            sql += " where " + FilterString.Replace("ITEM_OP_ID", "SALE_VIEW.ITEM_OP_ID") + " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " + GARRERIAMain.BuildParameterName("DAY_END");
            sql += "  group by SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME,SALE_VIEW.ITEM_ID,ITEM_NAME order by SALE_VIEW.ITEM_OP_ID,SALE_VIEW.ITEM_ID";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.Date, ReportPeriod.DayEnd);

            //Set condition
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            // Deleted rows are skipped because reading their current values throws.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Runs one price query per result row; e.g. QUANTITY_WH 3 at a unit price of
                    // 12000 gives 36000.
                    dr["TOTAL_AMOUNT_DELIVERY"] = Convert.ToDecimal(dr["QUANTITY_WH"]) * GetUnitPriceItem(dr["ITEM_ID"].ToString());
                    dr.EndEdit();
                }
            }
        }
        //Get gia ban
        private decimal GetUnitPriceItem(string item_id)
        {
            decimal _price;
            _price = 0;

            // Orders by EFFECTIVE_DATE descending so ExecuteScalar, which takes the first column
            // of the first row, returns the latest price in effect on the period's start day.
            // FilterString is applied here too, so its columns must exist in
            // POS_ITEM_PRICE_FOR_DELIVERY.
            string sql = "select UNIT_PRICE from POS_ITEM_PRICE_FOR_DELIVERY where ITEM_ID=" + GARRERIAMain.BuildParameterName("ITEM_ID") + " and  EFFECTIVE_DATE <=" + GARRERIAMain.BuildParameterName("START_DATE") + " and " + FilterString + " order by EFFECTIVE_DATE desc";

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "START_DATE", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, item_id);
            object unitPrice = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // No matching row gives null and a NULL price gives DBNull; both leave the price at 0.
            if (unitPrice != DBNull.Value && unitPrice != null)
            {
                _price = Convert.ToDecimal(unitPrice);
            }
            return _price;
        }
    }
}
