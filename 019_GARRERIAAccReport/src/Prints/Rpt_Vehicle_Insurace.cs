/*
 * Loads every VIEW_VEHICLE_INSURANCE row whose DOCUMENT_DATE falls within the report period and
 * that matches the user's filter into the report's template table.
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
    public class Rpt_Vehicle_Insurace : GARRERIAReport
    {
        public Rpt_Vehicle_Insurace(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }

        /// <summary>
        /// Thực hiện tính toán dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            string sqlCommand = @" SELECT * FROM VIEW_VEHICLE_INSURANCE";
            // The period applies to DOCUMENT_DATE with both bounds included. EMPLOYEE_ID and
            // ORGANIZATION_ID in FilterString are qualified with the view name.
            sqlCommand += " WHERE DOCUMENT_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND DOCUMENT_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + @" AND " + FilterString.Replace("EMPLOYEE_ID", "VIEW_VEHICLE_INSURANCE.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "VIEW_VEHICLE_INSURANCE.ORGANIZATION_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // These names must match the ones given to BuildParameterName above, and the values
            // are bound as Date.
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
