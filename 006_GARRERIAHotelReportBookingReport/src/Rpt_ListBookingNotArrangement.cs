// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListBookingNotArrangement : GARRERIAReport
    {
        public Rpt_ListBookingNotArrangement(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT * FROM HT_FOLIO_VIEW";
            // Keeps BOOKING-status rows whose ROOM_ID is the empty string. A NULL ROOM_ID does not
            // satisfy = '' in SQL, so such rows are left out. IS_PRIMARY =1 further limits the
            // list to rows flagged primary.
            sqlString += " WHERE STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.BOOKING + "' AND ROOM_ID = '' AND TRAN_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND IS_PRIMARY =1 AND " + FilterString;

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            // Nothing edits the loaded rows, so AcceptChanges only leaves each one Unchanged
            // before the report uses the table.
            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
