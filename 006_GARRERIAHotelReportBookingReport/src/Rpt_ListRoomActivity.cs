// Function: Calculate values of report columns
using System;
using GARRERIA.ReportBase;

using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
namespace GARRERIA.HotelReport.BookingReport
{
    public class Rpt_ListRoomActivity : GARRERIAReport
    {
        public Rpt_ListRoomActivity(string report_id, GARRERIAMain ftsmain)
            : base(report_id, ftsmain)
        {
        }

        public override void CalculateReport()
        {
            string sqlString = " SELECT *,";
            // Builds a GROUP text for each row from three localized labels. The N prefix makes
            // each literal Unicode, and EscapeSqlText doubles quotes so a label cannot end the
            // literal early. Under SQL Server's default null handling, a NULL ROOM_NAME or
            // ROOM_CLASS_NAME makes the whole GROUP value NULL.
            sqlString += " N'" + EscapeSqlText(GARRERIAMain.MsgManager.Localize("RPT_LISTROOMACTIVITY_ROOM_NAME"))
                + " : ' + ROOM_NAME + N', " + EscapeSqlText(GARRERIAMain.MsgManager.Localize("RPT_LISTROOMACTIVITY_ROOM_CLASS_NAME"))
                + " : ' + ROOM_CLASS_NAME + N', " + EscapeSqlText(GARRERIAMain.MsgManager.Localize("RPT_LISTROOMACTIVITY_ARRIVE_DEPART_DATE")) + " :' + CONVERT(VARCHAR(20),ARRIVE_DATE,103) + ' - '";
            // CONVERT style 103 writes both dates as dd/mm/yyyy, so the label ends in the form
            // dd/mm/yyyy - dd/mm/yyyy.
            sqlString += " + CONVERT(VARCHAR(20),DEPART_DATE,103) AS 'GROUP' FROM HT_FOLIO_VIEW";
            // The OR keeps a stay that covers the period's first day or its last day. With a
            // period from day 3 to day 10, a stay from 1 to 4 matches the first pair and one from
            // 9 to 12 the second. A stay from 5 to 7 matches neither.
            sqlString += " WHERE  ROOM_ID != '' AND "
                + "( STATUS = '" + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKIN + "' OR STATUS = '"
                + ShareBusiness.Hotel.HotelEnum.FolioStatus.CHECKOUT + "') AND "
                + "((ARRIVE_DATE <= "
                + GARRERIAMain.BuildParameterName("ARRIVE_DATE1") + " AND DEPART_DATE >= "
                + GARRERIAMain.BuildParameterName("DEPART_DATE1") + ") OR (ARRIVE_DATE <= "
                + GARRERIAMain.BuildParameterName("ARRIVE_DATE2") + " AND DEPART_DATE >= "
                + GARRERIAMain.BuildParameterName("DEPART_DATE2") + ")) "
                + " AND " + FilterString.Replace("DM_ROOM", "HT_FOLIO_VIEW.ROOM_ID");


            DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
            // ARRIVE_DATE1 and DEPART_DATE1 both bind DayStart, while the pair ending in 2 both
            // bind DayEnd. Swapping them changes which stays match.
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "ARRIVE_DATE1", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "ARRIVE_DATE2", DbType.Date, ReportPeriod.DayEnd);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPART_DATE1", DbType.Date, ReportPeriod.DayStart);
            GARRERIAMain.DbMain.AddInParameter(dbCmd, "DEPART_DATE2", DbType.Date, ReportPeriod.DayEnd);

            GARRERIAMain.DbMain.LoadDataSet(dbCmd, DataSet, Template_Table_Tmp);
            DataSet.Tables[Template_Table_Tmp].AcceptChanges();
            DataSet.AcceptChanges();
        }

        /// <summary>
        /// Doubles every single quote, so it's becomes it''s inside the N'...' literal. A null
        /// label is returned as null, and C# concatenation then adds nothing for it.
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            return text == null ? text : text.Replace("'", "''");
        }
    }
}
