// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_LaundaryDetail : GARRERIAReport
    {
        public Rpt_LaundaryDetail(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT * FROM HT_LAUNDARY_VIEW";
            // Both date bounds are inclusive. FilterString closes the WHERE clause after an AND,
            // so it must be a complete condition on HT_LAUNDARY_VIEW's columns.
            sqlString += " WHERE TRAN_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString;

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // These names must match the ones passed to BuildParameterName above. DayStart binds
            // the lower bound and DayEnd the upper, both as DbType.Date.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            // Rows are loaded into the DataSet table named Template_Table_Tmp, and AcceptChanges
            // then marks each of them Unchanged.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
