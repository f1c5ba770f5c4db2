// Function: Calculate values of report columns
using System;
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListGuestCheckIn : GARRERIAReport
    {
        public Rpt_ListGuestCheckIn(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            // The two empty-string columns give the loop below somewhere to write. Without them in
            // the result, assigning row["ARRIVE_TIME"] or row["GUEST_ARRIVE_TIME"] would throw,
            // because the column would not exist.
            string sqlString = " SELECT *, '' as ARRIVE_TIME, '' as GUEST_ARRIVE_TIME FROM HT_FOLIO_VIEW";
            // ROOM_ID != '' drops rows with no room, and NULL rooms too. Replace rewrites every
            // DM_ROOM in the filter text to HT_FOLIO_VIEW.ROOM_ID, even one inside a longer name.
            sqlString += " WHERE  ROOM_ID != '' AND STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN
                + "' AND ARRIVE_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND ARRIVE_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND IS_PRIMARY =1 "
                + " AND " + FilterString.Replace("DM_ROOM", "HT_FOLIO_VIEW.ROOM_ID");

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Reading a deleted row's fields throws, so such rows are skipped.
                if (row.RowState != DataRowState.Deleted)
                {
                    // The casts unbox, so a DBNull or non-Int32 hour or minute throws
                    // InvalidCastException. An hour of 9 and a minute of 5 give Number2String(9) +
                    // ":" + Number2String(5).
                    row["ARRIVE_TIME"] = Functions.Number2String((Int32)row["ARRIVE_HOUR"]) + ":" + Functions.Number2String((Int32)row["ARRIVE_MINUTE"]);
                    row["GUEST_ARRIVE_TIME"] = Functions.Number2String((Int32)row["GUEST_ARRIVE_HOUR"]) + ":" + Functions.Number2String((Int32)row["GUEST_ARRIVE_MINUTE"]);
                    row.EndEdit();
                }
            }
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
