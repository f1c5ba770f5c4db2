// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListBookingCancel : GARRERIAReport
    {
        public Rpt_ListBookingCancel(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT TRAN_NO,TRAN_DATE,ARRIVE_DATE,DEPART_DATE,STATUS,ROOM_NAME,ROOM_CLASS_NAME,FIRST_NAME,LAST_NAME,UNIT_PRICE,COUNT(*) as PAX FROM HT_FOLIO_VIEW";
            // Only rows whose STATUS equals the CANCEL or NOSHOW value are kept, and those values
            // are written into the SQL as quoted text. The parentheses stop the OR from taking in
            // the date and filter conditions that follow.
            sqlString += " WHERE ( STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CANCEL + "' OR STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.NOSHOW + "' ) AND TRAN_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND TRAN_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND " + FilterString;
            // The grouping matches the full booking list, with PAX counting view rows that share
            // all ten columns. A cancelled row and a no-show row that are otherwise equal still
            // form separate groups, because STATUS differs.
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
