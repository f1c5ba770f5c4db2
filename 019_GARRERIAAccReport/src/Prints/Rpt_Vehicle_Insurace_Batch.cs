/*
 * Loads every BATCH_VIEW row whose BATCH_DATE falls within the report period into the report's
 * template table.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ReportBase;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.AccReport.Prints
{
    [Serializable]
    public class Rpt_Vehicle_Insurace_Batch : GARRERIAReport
    {
        public Rpt_Vehicle_Insurace_Batch(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }
        /// <summary>
        /// Thực hiện tính toán dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            string sqlCommand = @" SELECT * FROM BATCH_VIEW";
            // Only the period limits this report: both bounds are inclusive and FilterString is
            // not applied, so the user's other selections do not narrow the rows.
            sqlCommand += " WHERE BATCH_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND BATCH_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") ; 

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            // AcceptChanges after the load marks the rows as unchanged for the report.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
