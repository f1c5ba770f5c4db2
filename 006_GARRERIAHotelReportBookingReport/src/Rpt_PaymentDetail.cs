// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_PaymentDetail : GARRERIAReport
    {
        public Rpt_PaymentDetail(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT * FROM HT_PAYMENT_VIEW";
            // Uses the same inclusive TRAN_DATE window as the laundry list, applied to
            // HT_PAYMENT_VIEW. FilterString ends the WHERE clause, so it must be a full condition
            // on this view's columns.
            sqlString += " WHERE TRAN_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString;

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            // Rows go into the Template_Table_Tmp table of DataSet, and AcceptChanges then marks
            // each of them Unchanged.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
