/*
 * Builds a per job and per item table of warehouse movement for the report period. One grouped
 * query totals NKHO rows and another totals XKHO rows, both loading into the same temporary table.
 * Functions.GroupTable is then given the six job and item key columns and the four totals.
 * Computed columns give the difference between the two sides, and unit and item class names are
 * copied in from the active item catalogue. DrillDown opens a transaction only in the DETAIL print
 * style.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.AccReport.Warehouse
{
    [Serializable()]
    public class Rpt_WarehouseItemByJob : GARRERIAReport
    {
        public Rpt_WarehouseItemByJob(string ma_baocao, GARRERIAMain garreriaMain)
            : base(ma_baocao, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            // Each query returns the same four total columns and zeroes the side it does not cover
            // through QUANTITY*0 and AMOUNT*0, so both result sets share one schema and can load
            // into one table; an NKHO group with quantity 5 loads as QUANTITY_NK 5 and QUANTITY_XK
            // 0.
            string strSQL = "select JOB_CLASS_ID,JOB_ID,JOB_NAME,ITEM_CLASS_ID,ITEM_ID,ITEM_NAME,SUM(QUANTITY) AS QUANTITY_NK, SUM(QUANTITY*0) AS QUANTITY_XK,\r\n                  SUM(AMOUNT) AS AMOUNT_NK ,SUM(AMOUNT*0) AS AMOUNT_XK from warehouse_view WHERE TRAN_ID ='NKHO' AND " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY JOB_CLASS_ID,JOB_ID,JOB_NAME,ITEM_CLASS_ID,ITEM_ID,ITEM_NAME ";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            strSQL = "select JOB_CLASS_ID,JOB_ID,JOB_NAME,ITEM_CLASS_ID,ITEM_ID,ITEM_NAME,SUM(QUANTITY*0) AS QUANTITY_NK, SUM(QUANTITY) AS QUANTITY_XK,\r\n                  SUM(AMOUNT*0) AS AMOUNT_NK ,SUM(AMOUNT) AS AMOUNT_XK from warehouse_view WHERE TRAN_ID ='XKHO' AND " + this.FilterString + " and tran_date >= " + Functions.ParseDate(this.ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd) + " GROUP BY JOB_CLASS_ID,JOB_ID,JOB_NAME,ITEM_CLASS_ID,ITEM_ID,ITEM_NAME ";
            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Loads into the same table as the first query, so a job and item with both kinds of
            // movement is present as two rows until the grouping step below.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
            Functions.GroupTable(this.DataSet, Template_Table_Tmp, Template_Table_Tmp, "JOB_CLASS_ID,JOB_ID,JOB_NAME,ITEM_CLASS_ID,ITEM_ID,ITEM_NAME", "QUANTITY_NK,QUANTITY_XK,AMOUNT_NK,AMOUNT_XK");
           
            // The three lookup columns default to an empty string, which is what a row keeps when
            // no active catalogue item matches it.
            DataColumn colClassName = new DataColumn("ITEM_CLASS_NAME", System.Type.GetType("System.String"));
            colClassName.DefaultValue = string.Empty;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(colClassName);
            colClassName = new DataColumn("UNIT_ID", System.Type.GetType("System.String"));
            colClassName.DefaultValue = string.Empty;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(colClassName);
            colClassName = new DataColumn("UNIT_NAME", System.Type.GetType("System.String"));
            colClassName.DefaultValue = string.Empty;
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(colClassName);
            // Expression column evaluated by the DataTable rather than stored: with QUANTITY_XK 10
            // and QUANTITY_NK 3 it shows 7, and AMOUNT_USE below works the same way on the
            // amounts.
            colClassName = new DataColumn("QUANTITY_USE", System.Type.GetType("System.Decimal"), "QUANTITY_XK  - QUANTITY_NK");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(colClassName);
            colClassName = new DataColumn("AMOUNT_USE", System.Type.GetType("System.Decimal"), "AMOUNT_XK  - AMOUNT_NK");
            this.DataSet.Tables[this.Template_Table_Tmp].Columns.Add(colClassName);
            
            strSQL = "SELECT ITEM_ID, DM_ITEM.UNIT_ID AS UNIT_ID , UNIT_NAME, ITEM_CLASS_NAME FROM DM_ITEM INNER JOIN DM_UNIT ON DM_ITEM.UNIT_ID = DM_UNIT.UNIT_ID\r\n                    INNER JOIN DM_ITEM_CLASS ON DM_ITEM.ITEM_CLASS_ID = DM_ITEM_CLASS.ITEM_CLASS_ID WHERE DM_ITEM.ACTIVE=1";

            // The catalogue is loaded once into a separate table and then filtered for each report
            // row, instead of being queried once per row.
            DataTable dtbUnitOfItem = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL), "ITEM");
            foreach (DataRow rowUnitOfItem in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // Apostrophes in the item ID are doubled so the filter expression stays well
                // formed; if several catalogue rows match, the first one in the view supplies the
                // values.
                dtbUnitOfItem.DefaultView.RowFilter = "ITEM_ID ='" + rowUnitOfItem["ITEM_ID"].ToString().Replace("'", "''") + "'";
                if (dtbUnitOfItem.DefaultView.Count > 0)
                {
                    rowUnitOfItem["UNIT_ID"] = dtbUnitOfItem.DefaultView[0]["UNIT_ID"];
                    rowUnitOfItem["UNIT_NAME"] = dtbUnitOfItem.DefaultView[0]["UNIT_NAME"];
                    rowUnitOfItem["ITEM_CLASS_NAME"] = dtbUnitOfItem.DefaultView[0]["ITEM_CLASS_NAME"];
                }
            }
            // Accepts the lookup edits so every row is left in the Unchanged state.
            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
        }
        public override void DrillDown(DataRow row)
        {
            if (this.Print_Style == "DETAIL")
            {
                GARRERIA.Base.Forms.GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY"]);
            }
        }
    }
}
