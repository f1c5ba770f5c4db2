/*
 * Loads the unaggregated rows of ELECTRIC_INDEX_VIEW whose TRAN_DATE falls in the report period
 * and that match FilterString into the DataSet table named by Template_Table_Tmp, then marks them
 * unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ReportBase;

namespace GARRERIA.AccReport.Sale
{
    [Serializable()]
    public class Rpt_ElectricMeter_Payment : GARRERIAReport
    {
            public Rpt_ElectricMeter_Payment(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
            { }
        public override void CalculateReport()
        {                      
                string sqlString = "SELECT IS_3PHA,TRAN_NO,TRAN_DATE,PR_DETAIL_NAME,TAX_FILE_NUMBER,DESCRIPTION,PR_DETAIL_ID,METER_NO,BEGIN_INDEX,END_INDEX,USED_INDEX,HE_SO,RESULT,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_VAT,AMOUNT_ORIG_VAT,TOTAL_AMOUNT FROM ELECTRIC_INDEX_VIEW";
                // Both bounds are inclusive. PR_DETAIL_ID inside FilterString is qualified with
                // the view name. FilterString must hold a complete condition because it follows
                // AND.
                sqlString += " WHERE TRAN_DATE >= " + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= " + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI")
                + " AND " + FilterString.Replace("PR_DETAIL_ID", "ELECTRIC_INDEX_VIEW.PR_DETAIL_ID");

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                // The parameter names must match the placeholders built into the WHERE clause.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Template_Table_Tmp);

                DataSet.Tables[Template_Table_Tmp].AcceptChanges();
                DataSet.AcceptChanges();
            }
    }
}
