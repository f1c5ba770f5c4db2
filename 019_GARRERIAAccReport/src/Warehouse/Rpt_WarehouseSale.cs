/*
 * Lists warehouse documents of one Issue_Receive kind for the report period beside the sale
 * invoices that carry the same TRAN_NO. Sale amounts are summed per warehouse document and
 * invoice.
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
    public class Rpt_WarehouseSale : GARRERIAReport
    {
        private string mIssueReceive;
        public Rpt_WarehouseSale(string ma_baocao, GARRERIAMain garreriaMain, string issuereceive)
            : base(ma_baocao, garreriaMain)
        {
            this.mIssueReceive = issuereceive;
        }
        public override void CalculateReport()
        {
            // strOrganization stays empty, so appending it adds nothing to the query.
            string strOrganization = string.Empty;
            // The left outer join keeps warehouse rows with no matching invoice, leaving sohd,
            // ngay_bh and amount null. The filter's ORGANIZATION_ID and WAREHOUSE_ID references
            // are prefixed with warehouse_view so they refer to that side of the join.
            string strSQL= " Select warehouse_view.TRAN_ID,warehouse_view.TRAN_NO as pxk,warehouse_view.tran_date as ngay_kho,\r\n                  warehouse_view.pr_detail_id,warehouse_view.pr_detail_name,sale_view.tran_no as sohd , sum(sale_view.amount) as amount,sale_view.tran_date as ngay_bh\r\n                  from  WAREHOUSE_VIEW left outer join SALE_INVOICE inner join sale_view on SALE_INVOICE.FR_KEY = sale_view.PR_KEY_ctu\r\n                 on WAREHOUSE_VIEW.tran_no = SALE_INVOICE.TRAN_NO  where Issue_Receive='" + (this.mIssueReceive ?? string.Empty).Replace("'", "''") + "' and " + this.FilterString.Replace("ORGANIZATION_ID", "warehouse_view.ORGANIZATION_ID").Replace("WAREHOUSE_ID ", "warehouse_view.WAREHOUSE_ID ") + strOrganization + " and warehouse_view.tran_date >= " +
                        Functions.ParseDate(this.ReportPeriod.DayStart) + " and warehouse_view.tran_date <= " + Functions.ParseDate(this.ReportPeriod.DayEnd)+ "group by  warehouse_view.TRAN_ID,warehouse_view.TRAN_NO,warehouse_view.tran_date,warehouse_view.pr_detail_id,warehouse_view.pr_detail_name,sale_view.tran_no,sale_view.tran_date";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.Template_Table_Tmp);
        }
    }
}
