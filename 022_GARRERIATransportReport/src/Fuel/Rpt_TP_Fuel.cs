/*
 * Loads confirmed transport orders that depart within the report period into the report's
 * temporary table, then fills in a derived kilometre column. CalculateReport first runs the base
 * calculation. It then builds one query from the period bounds and the report filter, loads the
 * result, and post-processes each row in memory before committing the changes.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;
using GARRERIA.Base;
using GARRERIA.Base.Utilities;

using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.TransportBusiness.Systems;

namespace GARRERIA.TransportReport.Fuel
{
    [Serializable]
    public class Rpt_Tp_Fuel: GARRERIAReport
    {
        #region Contructors

        public Rpt_Tp_Fuel(string report_id, GARRERIAMain garreriaMain)
            : base(report_id, garreriaMain)
        {
        }

        #endregion

        #region Override Methods


        /// <summary>
        /// Tính toán báo cáo (sau khi chọn tham số)
        /// </summary>
        public override void CalculateReport()
        {
            base.CalculateReport();

            // --query dữ liệu
            string strSQL = @"
                        SELECT  *, 0 as KMHD
                        FROM    {0}
                        WHERE   STATUS = 'TP_CONFIRM'
                                AND DEPART_DATE BETWEEN {1} 
                                AND {2} 
                                AND {3}"
                ;

            // The replacement runs over the whole formatted query, so any PR_DETAIL_ID in the
            // filter string reads the view's SHIPPING_PR_DETAIL_ID column instead.
            DbCommand _sqlCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(string.Format(strSQL, "tp_order_view",
                                                                                           Functions.ParseDate(this.ReportPeriod.DayStart),
                                                                                           Functions.ParseDate(this.ReportPeriod.DayEnd),
                                                                                           this.FilterStringWithoutOrganization).Replace("PR_DETAIL_ID", "SHIPPING_PR_DETAIL_ID"));

            this.GARRERIAMain.DbMain.LoadDataSet(_sqlCommand, this.DataSet, this.Template_Table_Tmp);

            foreach (DataRow _row in this.DataSet.Tables[this.Template_Table_Tmp].Rows)
            {
                // Comparing the text "1" accepts the flag whether it arrives as a number or a
                // string; only these rows get kilometres from the distances and route points.
                if (_row["DISTANCE_MAX"].ToString() == "1")
                {
                    _row["KMHD"] = TranFunctions.GetKM_hd(_row["DISTANCE_INBOUND"], _row["DISTANCE_OUTBOUND"], _row["ROUTE_POINT_INBOUND"], _row["ROUTE_POINT_OUTBOUND"]);
                }
            }

            this.DataSet.Tables[this.Template_Table_Tmp].AcceptChanges();
            this.DataSet.AcceptChanges();
        }

        #endregion       
    }
}
