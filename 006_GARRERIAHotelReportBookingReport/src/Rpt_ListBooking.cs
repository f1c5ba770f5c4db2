// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListBooking : GARRERIAReport
    {
        public Rpt_ListBooking(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            // COUNT(*) AS PAX counts the view rows that share all ten grouped columns. For
            // example, three rows with the same TRAN_NO, dates, room, guest name and price
            // collapse into one row with PAX 3.
            string sqlString = " SELECT TRAN_NO,TRAN_DATE,ARRIVE_DATE,DEPART_DATE,STATUS,ROOM_NAME,ROOM_CLASS_NAME,FIRST_NAME,LAST_NAME,UNIT_PRICE,COUNT(*) as PAX FROM HT_FOLIO_VIEW";
            sqlString += " WHERE TRAN_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString;
            // The GROUP BY list must name every non-aggregate column in the SELECT list, so a
            // column added above must be added here too. A different value in any one of them,
            // such as UNIT_PRICE, splits the group and lowers each PAX.
            sqlString += " GROUP BY TRAN_NO,TRAN_DATE,ARRIVE_DATE,DEPART_DATE,STATUS,ROOM_NAME,ROOM_CLASS_NAME,FIRST_NAME,LAST_NAME,UNIT_PRICE";

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
