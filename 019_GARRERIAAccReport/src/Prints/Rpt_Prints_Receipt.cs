/*
 * Loads every PRINTS_RECEIPT_VIEW row that is dated within the report period and matches the
 * user's filter into the report's template table.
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
    public class Rpt_Prints_Receipt : GARRERIAReport
    {
        public Rpt_Prints_Receipt(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlCommand = @" SELECT * FROM PRINTS_RECEIPT_VIEW";
            // Both dates are inclusive bounds and are bound as Date parameters. The filter's
            // PR_DETAIL_ID is mapped to the view's EMPLOYEE_ID, and ORGANIZATION_ID and
            // WAREHOUSE_ID are qualified with the view name.
            sqlCommand += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + @" AND " + FilterString.Replace("PR_DETAIL_ID", "PRINTS_RECEIPT_VIEW.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "PRINTS_RECEIPT_VIEW.ORGANIZATION_ID").Replace("WAREHOUSE_ID", "PRINTS_RECEIPT_VIEW.WAREHOUSE_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            // Rows go into the table named by Template_Table_Tmp, and the AcceptChanges calls that
            // follow mark them as unchanged.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }       
    }
}
