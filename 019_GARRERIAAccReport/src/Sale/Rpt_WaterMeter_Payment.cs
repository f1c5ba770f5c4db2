/*
 * Lists each water-meter row from WATER_INDEX_VIEW within the report's date range, with indexes,
 * unit price and amounts before and after VAT. The result is loaded into the report's
 * Template_Table_Tmp table.
 */
using System;
using GARRERIA.ReportBase;
using GARRERIA.Base.Systems;
using System.Data;

namespace GARRERIA.AccReport.Sale
{
    [Serializable]
	public class Rpt_WaterMeter_Payment : GARRERIAReport
	{
		public Rpt_WaterMeter_Payment(String report_id, GARRERIAMain ftsmain)
			: base(report_id, ftsmain)
		{
		}
		public override void  CalculateReport()
        {
            string str = "SELECT TRAN_NO,TRAN_DATE,PR_DETAIL_NAME,TAX_FILE_NUMBER,DESCRIPTION,PR_DETAIL_ID,METER_NO,BEGIN_INDEX,END_INDEX,USED_INDEX,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_VAT,AMOUNT_ORIG_VAT,TOTAL_AMOUNT FROM WATER_INDEX_VIEW";
            // Inside FilterString, PR_DETAIL_ID is qualified with the view name. The filter is
            // appended after AND, so it must be a complete condition.
            str += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString.Replace("PR_DETAIL_ID", "WATER_INDEX_VIEW.PR_DETAIL_ID");
            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", System.Data.DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", System.Data.DbType.Date, ReportPeriod.DayEnd);     
            // The date parameters are bound before the load, and the loaded rows are then accepted
            // as unchanged.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
	}
}
