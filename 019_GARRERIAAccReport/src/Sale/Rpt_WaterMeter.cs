/*
 * Lists water meter readings within the report period, joined to DM_PR_DETAIL for the detail name,
 * and turns each reading's damage flag into a status text. The query takes the period bounds as
 * date parameters and appends the user filter. The rows of the Rpt_Template1 table are then
 * rewritten in place before all changes are accepted.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using System.Windows.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
   public class Rpt_WaterMeter: GARRERIAReport
    {
        public Rpt_WaterMeter(string report_id, GARRERIAMain ftsmain) : base(report_id,ftsmain){}
 #region overide
        public override void CalculateReport()
        {
            string sql = " SELECT TRAN_NO,METER_NO,MONTH,N'Tháng sử dụng : ' + CAST(MONTH AS char(10)) AS MONTHS,CAST(IS_DAMAGE AS char(10)) AS DAMAGE,TRAN_DATE,DM_PR_DETAIL.PR_DETAIL_NAME,USED_INDEX,INDEX_1,INDEX_2,INDEX_3,BEGIN_INDEX,END_INDEX,EVERAGE FROM WATER_INDEX_VIEW ";
            sql = sql + " INNER JOIN";
            sql = sql + " DM_PR_DETAIL ON WATER_INDEX_VIEW.PR_DETAIL_ID = DM_PR_DETAIL.PR_DETAIL_ID";
            // FilterString is rewritten to qualify PR_DETAIL_ID with WATER_INDEX_VIEW, since both
            // joined sources have that column and an unqualified name would be ambiguous.
            sql = sql + " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString.Replace("PR_DETAIL_ID", "WATER_INDEX_VIEW.PR_DETAIL_ID");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Template_Table_Tmp);
            foreach (DataRow row in DataSet.Tables["Rpt_Template1"].Rows)
            {
                // CAST to char(10) pads the flag with spaces, so "1" arrives followed by nine
                // spaces and is trimmed before matching; any value other than 1 or 0 is left as it
                // is.
                switch (row["DAMAGE"].ToString().Trim())
                {
                    case "1":
                        row["DAMAGE"] = row["DAMAGE"].ToString().Replace("1", "Hỏng");
                        break;
                    case "0":
                       row["DAMAGE"] = row["DAMAGE"].ToString().Replace("0", "Đang hoạt động");
                        break;

                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
#endregion
    }
}
