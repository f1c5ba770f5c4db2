// Function: Calculate values of report columns
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListGuestArrive : GARRERIAReport
    {
        public Rpt_ListGuestArrive(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT * FROM HT_FOLIO_VIEW";
            // Keeps rows whose status is none of CHECKOUT, CANCEL or NOSHOW, so other statuses
            // such as BOOKING or CHECKIN qualify. A NULL STATUS fails every <> test and is
            // dropped.
            sqlString += " WHERE STATUS <> '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKOUT
                + "' AND STATUS <> '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CANCEL
                + "' AND STATUS <>'" + ShareBusiness.Hotel.HotelEnum.FolioStatus.NOSHOW
                + "' AND ARRIVE_DATE >= "
                + GARRERIAMain.BuildParameterName("ARRIVE_DATE_DAU") + " AND ARRIVE_DATE <= "
                + GARRERIAMain.BuildParameterName("ARRIVE_DATE_CUOI") + " AND " + FilterString;

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // Unlike the transaction-date reports, this period applies to ARRIVE_DATE and is
            // inclusive at both ends. The parameter names must match the BuildParameterName calls
            // above.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "ARRIVE_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "ARRIVE_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
