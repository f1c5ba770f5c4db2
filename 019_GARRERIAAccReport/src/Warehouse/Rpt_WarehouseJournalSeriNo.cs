/*
 * Totals warehouse quantities and amounts of one Issue_Receive kind for the report period, limited
 * to the warehouses listed in the STR_WAREHOUSE report setting. It then spreads each row's width,
 * depth and size into one set of columns per warehouse. Those extra columns join the four totals
 * as the value columns that Functions.GroupTable receives, keyed on the three serial numbers and
 * the item ID. The constructor excludes DM_SHIFT from the general filter, and SHIFT_ID comes back
 * as an empty literal.
 */
using System;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.Base.Forms;


namespace GARRERIA.AccReport.Warehouse
{
    [Serializable()]
    public class Rpt_WarehouseJournalSeriNo : GARRERIAReport
    {
        private string mIssueReceive;
        public Rpt_WarehouseJournalSeriNo(string ma_baocao, GARRERIAMain garreriaMain, string issuereceive)
            : base(ma_baocao, garreriaMain)
        {
            this.mIssueReceive = issuereceive;
            this.ExcludedFilterStringTables = "DM_SHIFT";
        }
        public override void CalculateReport()
        {
            string warehouse_id = string.Empty;
            try
            {
                // A missing or failing setting is swallowed and leaves warehouse_id empty, and
                // that empty value still goes to Functions.PopulateString for both the query and
                // the warehouse list.
                warehouse_id = Sys_Report_Config.GetConfigValue("STR_WAREHOUSE").ToString();
            }
            catch { }
            string strsql = "select ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,  ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,  ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID,ITEM_ID,  ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID,UNIT_ID_ACTUAL,UNIT_ID_WH AS UNIT_ID,  UNIT_ID_EXTRA, COST_METHOD,UNIT_PRICE,'' as SHIFT_ID, JOB_ID,  SUM(QUANTITY) AS QTY,SUM(QUANTITY_EXTRA) AS QTY_EXTRA, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA  from warehouse_view  where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString + " AND warehouse_id in " + Functions.PopulateString(warehouse_id) + " and tran_date >= " +
                       Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,  ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,  ACCOUNT_ID,ORGANIZATION_ID,LOT_NO,ORIGIN,WAREHOUSE_ID, ITEM_ID,  ITEM_NAME, ITEM_CLASS_ID,ITEM_STATUS_ID, UNIT_ID_WH,  UNIT_ID_ACTUAL,UNIT_ID_EXTRA, UNIT_PRICE,COST_METHOD, JOB_ID";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            // The warehouse rows loaded here decide which per-warehouse columns exist.
            DataTable tableWH = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME",
                                     "WAREHOUSE_ID IN " + Functions.PopulateString(warehouse_id) ?? "");
            DataColumn col = null;
            string strCol = "QTY,QTY_EXTRA,AMOUNT,AMOUNT_EXTRA";
            foreach (DataRow row in tableWH.Rows)
            {
                // With warehouses A and B, every row gets ITEM_WIDTH_A and ITEM_WIDTH_B, and
                // likewise for depth and size; a row from A copies its own values into the A
                // columns and gets 0 in the B columns.
                col = new DataColumn("ITEM_WIDTH_" + row["WAREHOUSE_ID"], System.Type.GetType("System.Decimal"));
                this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);
                col = new DataColumn("ITEM_DEPTH_" + row["WAREHOUSE_ID"], System.Type.GetType("System.Decimal"));
                this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);
                col = new DataColumn("ITEM_SIZE_" + row["WAREHOUSE_ID"], System.Type.GetType("System.Decimal"));
                this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(col);
                foreach (DataRow row1 in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
                {
                    if (row1["WAREHOUSE_ID"].ToString() == row["WAREHOUSE_ID"].ToString())
                    {
                        row1["ITEM_WIDTH_" + row["WAREHOUSE_ID"]] = row1["ITEM_WIDTH"];
                        row1["ITEM_DEPTH_" + row["WAREHOUSE_ID"]] = row1["ITEM_DEPTH"];
                        row1["ITEM_SIZE_" + row["WAREHOUSE_ID"]] = row1["ITEM_SIZE"];
                    }
                    else
                    {
                        row1["ITEM_WIDTH_" + row["WAREHOUSE_ID"]] = 0;
                        row1["ITEM_DEPTH_" + row["WAREHOUSE_ID"]] = 0;
                        row1["ITEM_SIZE_" + row["WAREHOUSE_ID"]] = 0;
                    }
                }
                // These names are appended to the value list so the per-warehouse figures go
                // through the same grouping step as QTY and AMOUNT.
                strCol = strCol + ",ITEM_WIDTH_" + row["WAREHOUSE_ID"];
                strCol = strCol + ",ITEM_DEPTH_" + row["WAREHOUSE_ID"];
                strCol = strCol + ",ITEM_SIZE_" + row["WAREHOUSE_ID"];
            }
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_ID", strCol);
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
        }
    }
}
