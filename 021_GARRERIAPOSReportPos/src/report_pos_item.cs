/*
 * Holds two item-level reports. Rpt_PosGrossItemDetail sums sales per item for the period. For
 * each item it then looks up the delivery unit price, works out the delivery total and the average
 * selling price per warehouse unit, and derives a gross amount column from them.
 * Rpt_PosOutAndInItem starts from the whole item catalogue. It writes each item's issue totals
 * (ISSUE_RECEIVE 'X') and receipt totals ('N') from WAREHOUSE_VIEW into added columns, then
 * deletes items that have neither.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Xml.Serialization;

namespace GARRERIA.POSReport.Pos
{
    [Serializable]
    public class Rpt_PosGrossItemDetail : GARRERIAReport
    {
        public Rpt_PosGrossItemDetail(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // UNIT_PRICE, UNIT_PRICE_DELIVERY and TOTAL_AMOUNT_DELIVERY come back as zero for
            // every group and are filled per row in the loop below. Rows are grouped by class,
            // item and name, and ordered by item.
            string sql = "SELECT ITEM_CLASS_ID,SALE_VIEW.ITEM_ID,ITEM_NAME," +
                "0 as UNIT_PRICE,0 as UNIT_PRICE_DELIVERY," +
                "SUM(QUANTITY) AS QUANTITY,SUM(QUANTITY_WH) AS QUANTITY_WH,SUM(QUANTITY_EXTRA) AS QUANTITY_EXTRA,SUM(QUANTITY_WH) AS QUANTITY_WH, " +
                "SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, " +
                "SUM(VAT_TAX_AMOUNT_ORIG) AS VAT_TAX_AMOUNT_ORIG, SUM(EXPORT_TAX_AMOUNT) AS EXPORT_TAX_AMOUNT, " +
                "SUM(EXPORT_TAX_AMOUNT_ORIG) AS EXPORT_TAX_AMOUNT_ORIG,SUM(SALE_COST) AS SALE_COST,SUM(SALE_COST_ORIG) AS SALE_COST_ORIG, " +
                "SUM(DISCOUNT_AMOUNT) AS DISCOUNT_AMOUNT,SUM(DISCOUNT_AMOUNT_ORIG) AS DISCOUNT_AMOUNT_ORIG, " +
                "SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT,SUM(TOTAL_AMOUNT_ORIG) AS TOTAL_AMOUNT_ORIG,SUM(TOTAL_AMOUNT_ORIG*0) AS TOTAL_AMOUNT_DELIVERY " +
                "FROM SALE_VIEW where " + FilterString + " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " + GARRERIAMain.BuildParameterName("DAY_END") + "  group by ITEM_CLASS_ID,SALE_VIEW.ITEM_ID,ITEM_NAME order by SALE_VIEW.ITEM_ID";
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
            //Thêm cột Chiết khấu

            DataColumn col;
            // REDUCTION_AMOUNT and COST_AMOUNT are added with 0 and are not set anywhere in this
            // method.
            col = new DataColumn("REDUCTION_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("COST_AMOUNT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // An expression column. Its value follows TOTAL_AMOUNT minus TOTAL_AMOUNT_DELIVERY, so
            // it reflects the delivery totals written in the loop below.
            col = new DataColumn("TOTAL_GROSS_AMOUNT", Type.GetType("System.Decimal"), "TOTAL_AMOUNT-TOTAL_AMOUNT_DELIVERY");
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);			
            //Tính toán  
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Each row runs a separate price query here and another on the next line, so
                    // the database is hit twice per item.
                    dr["UNIT_PRICE_DELIVERY"] = GetUnitPriceItem(dr["ITEM_ID"].ToString());
                    // For example, QUANTITY_WH 3 at a delivery price of 50 gives a delivery total
                    // of 150. An item with no price row gets 0.
                    dr["TOTAL_AMOUNT_DELIVERY"] = Convert.ToDecimal(dr["QUANTITY_WH"]) * GetUnitPriceItem(dr["ITEM_ID"].ToString());
                    decimal quantityWh = Convert.ToDecimal(dr["QUANTITY_WH"]);
                    // Guards the division. Items with zero warehouse quantity keep the UNIT_PRICE
                    // of 0 from the query.
                    if (quantityWh != 0)
                    {
                        // The average selling price per warehouse unit. For example, TOTAL_AMOUNT
                        // 900 over QUANTITY_WH 3 gives 300 before rounding.
                        dr["UNIT_PRICE"] = Functions.MathRoundDecimal(Convert.ToDecimal(dr["TOTAL_AMOUNT"]) / quantityWh, 0);
                    }
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Returns the delivery price of one item that is in effect on the period's first day, or 0
        /// when no row qualifies.
        /// </summary>
        private decimal GetUnitPriceItem(string item_id)
        {
            decimal kq = 0;
            // Rows are ordered newest effective date first, so if several prices are effective,
            // ExecuteScalar returns the one in effect on the start date.
            // FilterString is applied to this table too, so every column it names must exist here.
            string sql = "select UNIT_PRICE from POS_ITEM_PRICE_FOR_DELIVERY where ITEM_ID=" + GARRERIAMain.BuildParameterName("ITEM_ID") + " and  EFFECTIVE_DATE <=" + GARRERIAMain.BuildParameterName("START_DATE") + " and " + FilterString + " order by EFFECTIVE_DATE desc";
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "START_DATE", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "ITEM_ID", DbType.String, item_id);
            object tmpobj = GARRERIAMain.DbMain.ExecuteScalar(ts);
            // A null means the query returned no row; DBNull means the matching price is NULL.
            // Both cases leave the result at 0.
            if (tmpobj != DBNull.Value && tmpobj != null)
            {
                kq = Convert.ToDecimal(tmpobj);
            }
            return kq;
        }
    }

    /// <summary>
    /// Rows come from the full item catalogue, so items without any warehouse movement exist until
    /// the deletion pass at the end.
    /// </summary>
    [Serializable]
    public class Rpt_PosOutAndInItem : GARRERIAReport
    {
        public Rpt_PosOutAndInItem(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            string sql = string.Empty;
            // The catalogue query takes no filter and no date range. FilterString applies only to
            // the two warehouse queries.
            sql = "SELECT DM_ITEM_CLASS.ITEM_CLASS_ID,DM_ITEM_CLASS.ITEM_CLASS_NAME,ITEM_ID,ITEM_NAME, ITEM_TYPE_ID " +
                    " FROM DM_ITEM LEFT JOIN DM_ITEM_CLASS ON  DM_ITEM.ITEM_CLASS_ID = DM_ITEM_CLASS.ITEM_CLASS_ID where 1=1";
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
            DataColumn col;
            col = new DataColumn("QTY_INPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_INPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_INPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("AMOUNT_OUTPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("TOTAL_AMOUNT_OUTPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            col = new DataColumn("QTY_OUTPUT", Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[Template_Table_Tmp].Columns.Add(col);
            // ITEM_ID becomes the key for the single-value Rows.Find calls below, so it must be
            // unique in DM_ITEM.
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[] { 
                    DataSet.Tables[Template_Table_Tmp].Columns["ITEM_ID"]};
            DataRow delRow = null;
            // Issues are summed per item. AMOUNT is summed twice, so AMOUNT_OUTPUT and
            // TOTAL_AMOUNT_OUTPUT receive the same figure.
            sql = "SELECT ITEM_ID,ITEM_NAME,SUM(QUANTITY) AS QTY,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT) AS TOTAL_AMOUNT " +
                " FROM WAREHOUSE_VIEW   WHERE ISSUE_RECEIVE='X' AND " + FilterString + " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " + GARRERIAMain.BuildParameterName("DAY_END") + " " +
                " GROUP BY ITEM_ID,ITEM_NAME ";
            ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, "POS_SALE");//Bang hang xuat
            //xử lý dữ liệu của bảng hàng xuất
            foreach (DataRow dr in DataSet.Tables["POS_SALE"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Warehouse items missing from the catalogue are skipped.
                    delRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(dr["ITEM_ID"]);
                    if (delRow != null)
                    {
                        // Values are assigned, not added. Each item is expected to appear once in
                        // the grouped result.
                        delRow["QTY_OUTPUT"] = Convert.ToDecimal(dr["QTY"]);
                        delRow["AMOUNT_OUTPUT"] = Convert.ToDecimal(dr["AMOUNT"]);
                        delRow["TOTAL_AMOUNT_OUTPUT"] = Convert.ToDecimal(dr["TOTAL_AMOUNT"]);
                    }
                }
            }

            // The same query for receipts, loaded into POS_PURCHASE and written to the input
            // columns.
            sql = "SELECT ITEM_ID,ITEM_NAME,SUM(QUANTITY) AS QTY,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT) AS TOTAL_AMOUNT " +
                " FROM WAREHOUSE_VIEW  WHERE ISSUE_RECEIVE='N' AND " + FilterString + " and tran_date >= " + GARRERIAMain.BuildParameterName("DAY_START") + " and tran_date <= " + GARRERIAMain.BuildParameterName("DAY_END") + " " +
                " GROUP BY ITEM_ID,ITEM_NAME ";
            ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, "POS_PURCHASE");//Bang hang Nhap
            //xử lý dữ liệu của bảng hàng nhập
            foreach (DataRow dr in DataSet.Tables["POS_PURCHASE"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    delRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(dr["ITEM_ID"]);
                    if (delRow != null)
                    {
                        delRow["QTY_INPUT"] = Convert.ToDecimal(dr["QTY"]);
                        delRow["AMOUNT_INPUT"] = Convert.ToDecimal(dr["AMOUNT"]);
                        delRow["TOTAL_AMOUNT_INPUT"] = Convert.ToDecimal(dr["TOTAL_AMOUNT"]);
                    }
                }
            }
            //Xoá những hàng không có dữ liệu
            List<DataRow> DelRows = new List<DataRow>();
            // Rows to remove are collected first and deleted afterwards, so the Rows collection is
            // not changed while it is enumerated.
            foreach (DataRow dr in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Both cells are decimal 0 unless a movement was written, so the casts hold. An
                // item with 5 issued and nothing received is kept.
                if ((decimal)dr["QTY_INPUT"] == 0m && (decimal)dr["QTY_OUTPUT"] == 0m)
                {
                    DelRows.Add(dr);
                }
            }
            foreach (DataRow dr in DelRows)
            {
                dr.Delete();
            }
            // Removes the rows marked as deleted, so they do not reach the report.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();           
        }
    }
}
