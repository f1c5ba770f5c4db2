/*
 * Loads one row per vehicle-insurance document that has status DXN and a batch number, is dated
 * within the period and matches the user's filter. The view's amounts are summed for each
 * document.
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
    public class Rpt_Vehicle_Insurance_Batch_Detail : GARRERIAReport
    {
        public Rpt_Vehicle_Insurance_Batch_Detail(string report_id, GARRERIAMain ftsmain) :
            base(report_id, ftsmain)
        {
        }
        /// <summary>
        /// Thực hiện tính toán dữ liệu cho báo cáo
        /// </summary>
        public override void CalculateReport()
        {
            string sqlCommand = @" SELECT     PR_KEY_CTU, DOCUMENT_NO, DOCUMENT_DATE, INPUT_DATE, EMPLOYEE_ID, EMPLOYEE_NAME, LICENSE_NO, VEHICLE_OWNER_NAME, OWNER_ADDRESS, ";
            sqlCommand += @"  APPROVE_PERSON, DEPART_MENT, DEPARTMENT_ID, ORGANIZATION_ID, ORGANIZATION_NAME, DOCUMENT_TYPE_NAME, DEALER_NAME, ";
            sqlCommand += @"  VEHICLE_SOURCE_NAME, VEHICLE_TYPE_NAME, VEHICLE_MODEL_NAME, SUM(AMOUNT) AS AMOUNT, SUM(VAT_TAX_AMOUNT) AS VAT_TAX_AMOUNT, ";
            // BANGKE is a constant smallint 0 added so the template table has that column. Because
            // it is a constant, it needs no place in the GROUP BY.
            sqlCommand += @" SUM(TOTAL_AMOUNT) AS TOTAL_AMOUNT, CONVERT(smallint, 0) AS BANGKE, DEALER_ID, APPROVE_PERSON_ID, BATCH_NO, BATCH_DATE, ";
            sqlCommand += @" BATCH_DESCRIPTION FROM  VIEW_VEHICLE_INSURANCE";
            // Only rows with STATUS 'DXN' and a non-empty BATCH_NO are kept. The period applies to
            // DOCUMENT_DATE with both bounds included, and EMPLOYEE_ID and ORGANIZATION_ID in the
            // filter are qualified with the view name.
            sqlCommand += " WHERE STATUS = 'DXN' AND BATCH_NO <> '' AND DOCUMENT_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND DOCUMENT_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + @" AND " + FilterString.Replace("EMPLOYEE_ID", "VIEW_VEHICLE_INSURANCE.EMPLOYEE_ID").Replace("ORGANIZATION_ID", "VIEW_VEHICLE_INSURANCE.ORGANIZATION_ID");

            // Every column of the SELECT that is not summed must appear here, so a column added
            // above must also be added to this list. AMOUNT, VAT_TAX_AMOUNT and TOTAL_AMOUNT are
            // summed per group.
            sqlCommand += " GROUP BY PR_KEY_CTU, DOCUMENT_NO, DOCUMENT_DATE, INPUT_DATE, EMPLOYEE_ID, EMPLOYEE_NAME, LICENSE_NO, VEHICLE_OWNER_NAME, OWNER_ADDRESS, " +
                          " APPROVE_PERSON, DEPARTMENT_ID, DEPART_MENT, ORGANIZATION_ID, ORGANIZATION_NAME, DOCUMENT_TYPE_NAME, DEALER_ID, DEALER_NAME, " +
                          " VEHICLE_SOURCE_NAME, VEHICLE_TYPE_NAME, VEHICLE_MODEL_NAME, APPROVE_PERSON_ID, BATCH_NO, BATCH_DATE, BATCH_DESCRIPTION";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, this.Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
