/*
 * Builds a cross-tab of purchase and sale quantities per OP and detail group, with one extra
 * column per item and unit pair. Two grouped queries, one on purchases and one on sales, append
 * their rows to the template table. Those rows are then grouped on the five key columns, and the
 * five columns are set as the primary key. Two further queries, stored in tables N and X, split
 * each group by ITEM_ID and UNIT_ID. Each of their rows adds its quantity into a QTY_<item>_<unit>
 * column on the matching group row. Purchases and sales of the same item and unit therefore land
 * in one column and are summed.
 */
using System;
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
    public class Rpt_PosPurchaseAndSaleCrossTab : GARRERIAReport
    {
        public Rpt_PosPurchaseAndSaleCrossTab(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }

        public override void CalculateReport()
        {
            // ITEM_OP_ID exists both in the view and in DM_ITEM_OP, so the filter's references to
            // it are qualified with the view name. The LEFT JOIN keeps view rows that have no
            // matching DM_ITEM_OP entry.
            string sql = "SELECT POS_PURCHASE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME,SUM(QUANTITY) AS QTY_TOTAL " +
                " FROM POS_PURCHASE_VIEW " +
                " LEFT JOIN DM_ITEM_OP ON POS_PURCHASE_VIEW.ITEM_OP_ID = DM_ITEM_OP.ITEM_OP_ID " +
                " where " + FilterString.Replace("ITEM_OP_ID", "POS_PURCHASE_VIEW.ITEM_OP_ID") + " and TRAN_DATE>= " + GARRERIAMain.BuildParameterName("DAY_START") + " and TRAN_DATE<=" + GARRERIAMain.BuildParameterName("DAY_END") +
                " GROUP BY POS_PURCHASE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME";
            //Bao cao so luong HH nhập theo OP
            DbCommand ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
            // báo cáo số lượng HH xuất theo OP
            sql = "SELECT POS_SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME,SUM(QUANTITY) AS QTY_TOTAL " +
                " FROM POS_SALE_VIEW " +
                " LEFT JOIN DM_ITEM_OP ON POS_SALE_VIEW.ITEM_OP_ID = DM_ITEM_OP.ITEM_OP_ID " +
                " where " + FilterString.Replace("ITEM_OP_ID", "POS_SALE_VIEW.ITEM_OP_ID") + " and TRAN_DATE>= " + GARRERIAMain.BuildParameterName("DAY_START") + " and TRAN_DATE<=" + GARRERIAMain.BuildParameterName("DAY_END") +
                " GROUP BY POS_SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME,dbo.DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME";
            ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            // This second load goes into the same template table, so a group that has both
            // purchases and sales now has two rows.
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, Template_Table_Tmp);
            // sau khi có bảng thì tính toán lại tổng theo dạng tổng hợp
            Functions.GroupTable(DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_OP_ID,ITEM_OP_NAME,OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME", "QTY_TOTAL");
            // The key lets Rows.Find locate a group row from the five values of a detail row. The
            // order of the columns here is the order the key arrays below must follow.
            DataSet.Tables[Template_Table_Tmp].PrimaryKey = new DataColumn[] {
                DataSet.Tables[Template_Table_Tmp].Columns["ITEM_OP_ID"],
                DataSet.Tables[Template_Table_Tmp].Columns["ITEM_OP_NAME"],
                DataSet.Tables[Template_Table_Tmp].Columns["OP_TYPE"],
                DataSet.Tables[Template_Table_Tmp].Columns["PR_DETAIL_ID"],
                DataSet.Tables[Template_Table_Tmp].Columns["PR_DETAIL_NAME"]
            };
            //Bao cao so luong HH nhập theo OP group theo hàng hóa
            sql = "SELECT POS_PURCHASE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID,SUM(QUANTITY) AS QTY" +
                " FROM POS_PURCHASE_VIEW " +
                " LEFT JOIN DM_ITEM_OP ON POS_PURCHASE_VIEW.ITEM_OP_ID = DM_ITEM_OP.ITEM_OP_ID " +
                " where " + FilterString.Replace("ITEM_OP_ID", "POS_PURCHASE_VIEW.ITEM_OP_ID") + " and TRAN_DATE>= " + GARRERIAMain.BuildParameterName("DAY_START") + " and TRAN_DATE<=" + GARRERIAMain.BuildParameterName("DAY_END") +
                " GROUP BY POS_PURCHASE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME,ITEM_ID,UNIT_ID, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME";
            ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            // One row per group, item and unit combination, with its purchased quantity in QTY.
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, "N");
            // Reused for every dynamically added quantity column, in both loops.
            DataColumn qtyColumn = null;
            foreach (DataRow purchaseRow in DataSet.Tables["N"].Rows)
            {
                if (purchaseRow.RowState != DataRowState.Deleted)
                {
                    // The column name is built from the item and unit. For example, item A01 in
                    // unit KG gives QTY_A01_KG.
                    string dataColumnName = "QTY_" + purchaseRow["ITEM_ID"].ToString() + "_" + purchaseRow["UNIT_ID"].ToString();
                    if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(dataColumnName) < 0)
                    {
                        // A DefaultValue of 0 fills every existing group row with 0 as the column
                        // is added. That lets the decimal cast below read the cell before any
                        // quantity is stored.
                        qtyColumn = new DataColumn(dataColumnName, Type.GetType("System.Decimal"));
                        qtyColumn.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(qtyColumn);
                    }
                    object[] key = new object[] { 
                            purchaseRow["ITEM_OP_ID"],
                            purchaseRow["ITEM_OP_NAME"],
                            purchaseRow["OP_TYPE"],
                            purchaseRow["PR_DETAIL_ID"],
                            purchaseRow["PR_DETAIL_NAME"]
                    };
                    // The key values must appear in the same order as the primary key columns.
                    DataRow findedRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(key);
                    // A detail row whose group has no row in the template table is skipped.
                    if (findedRow != null)
                    {
                        // The quantity is added rather than assigned, so purchases and sales
                        // accumulate. For example, 10 purchased plus 4 sold leaves 14 in the
                        // column.
                        findedRow[dataColumnName] = (decimal)findedRow[dataColumnName] + (decimal)purchaseRow["QTY"];
                    }
                }
            }
            //Báo cáo số lượng hàng xuất theo OP group theo hàng hóa
            sql = "SELECT POS_SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME,ITEM_ID,UNIT_ID,SUM(QUANTITY) AS QTY " +
                " FROM POS_SALE_VIEW " +
                " LEFT JOIN DM_ITEM_OP ON POS_SALE_VIEW.ITEM_OP_ID = DM_ITEM_OP.ITEM_OP_ID " +
                " where " + FilterString.Replace("ITEM_OP_ID", "POS_SALE_VIEW.ITEM_OP_ID") + " and TRAN_DATE>= " + GARRERIAMain.BuildParameterName("DAY_START") + " and TRAN_DATE<=" + GARRERIAMain.BuildParameterName("DAY_END") +
                " GROUP BY POS_SALE_VIEW.ITEM_OP_ID,DM_ITEM_OP.ITEM_OP_NAME,ITEM_ID,UNIT_ID, DM_ITEM_OP.OP_TYPE,PR_DETAIL_ID,PR_DETAIL_NAME";
            ts = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_START", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(ts, "DAY_END", DbType.Date, ReportPeriod.DayEnd);
            // Sale quantities per item and unit, in the same shape as table N.
            GARRERIAMain.DbMain.LoadDataSet(ts, DataSet, "X");
            foreach (DataRow saleRow in DataSet.Tables["X"].Rows)
            {
                if (saleRow.RowState != DataRowState.Deleted)
                {
                    // Built exactly as for purchases, so a sale of an item and unit already bought
                    // reuses the same column.
                    string dataColumnName = "QTY_" + saleRow["ITEM_ID"].ToString() + "_" + saleRow["UNIT_ID"].ToString();
                    if (DataSet.Tables[Template_Table_Tmp].Columns.IndexOf(dataColumnName) < 0)
                    {
                        qtyColumn = new DataColumn(dataColumnName, Type.GetType("System.Decimal"));
                        qtyColumn.DefaultValue = 0;
                        DataSet.Tables[Template_Table_Tmp].Columns.Add(qtyColumn);
                    }
                    object[] key = new object[] { 
                            saleRow["ITEM_OP_ID"],
                            saleRow["ITEM_OP_NAME"],
                            saleRow["OP_TYPE"],
                            saleRow["PR_DETAIL_ID"],
                            saleRow["PR_DETAIL_NAME"]
                    };
                    DataRow findedRow = DataSet.Tables[Template_Table_Tmp].Rows.Find(key);
                    if (findedRow != null)
                    {
                        // Adds onto whatever the purchase loop has already stored in this cell.
                        findedRow[dataColumnName] = (decimal)findedRow[dataColumnName] + (decimal)saleRow["QTY"];
                    }
                }
            }
        }
    }
}
