/*
 * Loads the print-issue report rows for the report period into the report's template table: issue
 * records from PRINTS_ISSUE_VIEW that match the user's filter, each with the name of its receiving
 * warehouse.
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
    public class Rpt_Prints_Issue : GARRERIAReport
    {
        public Rpt_Prints_Issue(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Thực hiện tính toán dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {                 
            // The LEFT OUTER JOIN keeps issues whose WAREHOUSE_ID_RECEIVE has no DM_WAREHOUSE
            // match, and WAREHOUSE_NAME_RECEIVE is then null for them.
            string sqlCommand = @" SELECT PRINTS_ISSUE_VIEW.*, DM_WAREHOUSE.WAREHOUSE_NAME as WAREHOUSE_NAME_RECEIVE FROM PRINTS_ISSUE_VIEW LEFT OUTER JOIN DM_WAREHOUSE on DM_WAREHOUSE.WAREHOUSE_ID = PRINTS_ISSUE_VIEW.WAREHOUSE_ID_RECEIVE";
            // Both date bounds are inclusive. FilterString column names are prefixed with the view
            // name because DM_WAREHOUSE also has a WAREHOUSE_ID, which would otherwise be
            // ambiguous. PR_DETAIL_ID in the filter is rewritten to the view's EMPLOYEE_ID.
            sqlCommand += " WHERE PRINTS_ISSUE_VIEW.TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND PRINTS_ISSUE_VIEW.TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + @" AND " + FilterString.Replace("PR_DETAIL_ID", "PRINTS_ISSUE_VIEW.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "PRINTS_ISSUE_VIEW.ORGANIZATION_ID").Replace("WAREHOUSE_ID", "PRINTS_ISSUE_VIEW.WAREHOUSE_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // These parameter names must match the ones given to BuildParameterName above, and the
            // values are bound as Date.
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
