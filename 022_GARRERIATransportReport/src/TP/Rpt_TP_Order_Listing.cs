/*
 * Lists every column of confirmed orders departing within the report period, narrowed by the
 * report's filter string, into Template_Table_Tmp with no further processing.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;

namespace GARRERIA.TransportReport.TP
{
    [Serializable]
    public class Rpt_TP_Order_Listing : GARRERIAReport
    {
        public Rpt_TP_Order_Listing(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }
        public override void CalculateReport()
        {
            base.CalculateReport();
            string sql = @"
                        SELECT  *
                        FROM    tp_order_view
                        WHERE   STATUS = 'TP_CONFIRM'
                                AND DEPART_DATE BETWEEN " + Functions.ParseDate(this.ReportPeriod.DayStart) + @" 
                                AND " + Functions.ParseDate(this.ReportPeriod.DayEnd) + @" 
                                AND " + this.FilterStringWithoutOrganization;

            // The rename runs over the whole statement, turning the filter's PR_DETAIL_ID into the
            // view's SHIPPING_PR_DETAIL_ID.
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql.Replace("PR_DETAIL_ID",
                "SHIPPING_PR_DETAIL_ID"));

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Template_Table_Tmp);
            this.DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
        }
    }

   

}
