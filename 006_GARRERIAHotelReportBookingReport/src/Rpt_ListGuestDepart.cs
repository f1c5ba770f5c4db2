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
    public class Rpt_ListGuestDepart : GARRERIAReport
    {
        public Rpt_ListGuestDepart(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            // ARRIVE_TIME and GUEST_ARRIVE_TIME start empty and are filled in the loop. Only
            // arrival times are built, even though the period is tested on departure.
            string sqlString = " SELECT *, '' as ARRIVE_TIME, '' as GUEST_ARRIVE_TIME FROM HT_FOLIO_VIEW";
            // Lists still-checked-in primary rows whose DEPART_DATE falls inclusively in the
            // period. Unlike the check-in and check-out lists, rows with an empty ROOM_ID are
            // kept, and FilterString is used without the DM_ROOM rewrite.
            sqlString += " WHERE STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN + "' AND DEPART_DATE >= "
                + GARRERIAMain.BuildParameterName("DEPART_DATE_DAU") + " AND DEPART_DATE <= "
                + GARRERIAMain.BuildParameterName("DEPART_DATE_CUOI") + " AND IS_PRIMARY =1 AND " + FilterString;

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPART_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPART_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
        
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Deleted rows are skipped because reading their values throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // The unboxing casts need Int32 values. A DBNull hour or minute throws
                    // InvalidCastException, and the report stops part-way through the loop.
                    row["ARRIVE_TIME"] = Functions.Number2String((Int32)row["ARRIVE_HOUR"]) + ":" + Functions.Number2String((Int32)row["ARRIVE_MINUTE"]);
                    row["GUEST_ARRIVE_TIME"] = Functions.Number2String((Int32)row["GUEST_ARRIVE_HOUR"]) + ":" + Functions.Number2String((Int32)row["GUEST_ARRIVE_MINUTE"]);
                    row.EndEdit();
                }
            }
            // Commits the written time strings, so each row is left Unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
