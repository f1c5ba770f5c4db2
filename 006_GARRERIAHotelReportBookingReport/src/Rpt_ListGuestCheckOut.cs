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
    public class Rpt_ListGuestCheckOut : GARRERIAReport
    {
        public Rpt_ListGuestCheckOut(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            // Four empty-string placeholder columns are added so that each assignment in the loop
            // has a target. If any one is missing, its row[...] assignment throws.
            string sqlString = " SELECT *, '' as ARRIVE_TIME, '' as DEPART_TIME, '' as GUEST_ARRIVE_TIME, '' as GUEST_DEPART_TIME FROM HT_FOLIO_VIEW";
            // Unlike the check-in list, this one requires status CHECKOUT and applies the period
            // to DEPART_DATE. Rows with an empty or NULL ROOM_ID, and rows not flagged primary,
            // are dropped.
            sqlString += " WHERE  ROOM_ID != '' AND STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKOUT + "' AND DEPART_DATE >= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_DAU") + " AND DEPART_DATE <= "
                + GARRERIAMain.BuildParameterName("TRAN_DATE_CUOI") + " AND IS_PRIMARY =1 "
                + " AND " + FilterString.Replace("DM_ROOM", "HT_FOLIO_VIEW.ROOM_ID");

            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_DAU", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE_CUOI", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            foreach (DataRow row in DataSet.Tables[Template_Table_Tmp].Rows)
            {
                // Deleted rows are skipped because reading their fields throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    // Each time string is built from an hour column and a minute column. For
                    // DEPART_HOUR 12 and DEPART_MINUTE 0 the value is Number2String(12) + ":" +
                    // Number2String(0). A DBNull in any of the eight columns throws
                    // InvalidCastException when unboxed.
                    row["ARRIVE_TIME"] = Functions.Number2String((Int32)row["ARRIVE_HOUR"])+":" + Functions.Number2String((Int32)row["ARRIVE_MINUTE"]);
                    row["DEPART_TIME"] = Functions.Number2String((Int32)row["DEPART_HOUR"]) + ":" + Functions.Number2String((Int32)row["DEPART_MINUTE"]);
                    row["GUEST_ARRIVE_TIME"] = Functions.Number2String((Int32)row["GUEST_ARRIVE_HOUR"]) + ":" + Functions.Number2String((Int32)row["GUEST_ARRIVE_MINUTE"]);
                    row["GUEST_DEPART_TIME"] = Functions.Number2String((Int32)row["GUEST_DEPART_HOUR"]) + ":" + Functions.Number2String((Int32)row["GUEST_DEPART_MINUTE"]);
                    row.EndEdit();
                }
            }
            // AcceptChanges commits the four written strings, so every row ends Unchanged.
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }
    }
}
