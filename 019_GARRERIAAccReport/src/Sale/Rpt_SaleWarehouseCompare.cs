using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    public class Rpt_SaleWarehouseCompare : GARRERIAReport
    {
        public Rpt_SaleWarehouseCompare(string ma_baocao, GARRERIAMain garreriaMain) : base(ma_baocao, garreriaMain) { }
        public override void CalculateReport()
        {
            // The first query loads sale invoices as the sale side, and the second loads
            // warehouse-balancing transactions as the warehouse side; both append to the same table.
            // Multiplying by zero keeps the column type while zeroing the other side, so summed
            // columns line up when compared.
            string query = "select SALE_ALL_VIEW.*,QUANTITY AS QUANTITY_SALE,QUANTITY_EXTRA AS QUANTITY_EXTRA_SALE,QUANTITY*0 AS QUANTITY_WAREHOUSE,QUANTITY_EXTRA*0 AS QUANTITY_EXTRA_WAREHOUSE from SALE_ALL_VIEW   where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd)+" AND EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE  SALE_ALL_VIEW.TRAN_ID=SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='IS_SALE_INVOICE' AND CONFIG_VALUE='1') AND PR_DETAIL_ID <> ''";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            query = "select SALE_ALL_VIEW.*,QUANTITY *0 AS QUANTITY_SALE,QUANTITY_EXTRA *0 AS QUANTITY_EXTRA_SALE,QUANTITY AS QUANTITY_WAREHOUSE,QUANTITY_EXTRA AS QUANTITY_EXTRA_WAREHOUSE from SALE_ALL_VIEW   where " + FilterString + " and tran_date >= " + Functions.ParseDate(ReportPeriod.DayStart) + " and tran_date <= " + Functions.ParseDate(ReportPeriod.DayEnd) + " AND EXISTS(SELECT 'TRUE' FROM SYS_TRAN_CONFIG WHERE  SALE_ALL_VIEW.TRAN_ID=SYS_TRAN_CONFIG.TRAN_ID AND CONFIG_ID='WAREHOUSE_BALANCE' AND CONFIG_VALUE='1') AND PR_DETAIL_ID <> ''";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
        }

        public override void DrillDown(DataRow row)
        {
            // Drill-down opens the source voucher only in the detail layout.
            if (Print_Style == "DETAIL")
            {
                GARRERIAMainForm.ApplicationMainWindow.ShowTransaction(row["TRAN_ID"].ToString(), row["PR_KEY_CTU"]);
            }
        }
    }
}
