/*
 * Builds a meeting-room booking report for the period Start to End as a DataSet of two tables. It
 * loads the room list, optionally narrowed by the semicolon-separated ROOM_ID. It then loads
 * reference rows and queries the non-cancelled registrations that overlap the period and that the
 * current employee registered, created, or that carry an approved OFM_STATUS, optionally narrowed
 * by a status group. Each registration gets a menu_title from the reference rows, and
 * RefillMeetingRoom expands every room into one row per day with per-slot columns filled by
 * fillTransactionNumberAndStatusByDate.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register: ObjectBase
    {
        public DataSet Get_Meeting_Room_Report()
        {
            DataSet ds = new DataSet();

            string strSQL = Get_Meeting_Room_Data_By_Date_Str;

            //thêm dk nếu chọn phòng họp
            if(!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                // Each id is wrapped in quotes with embedded single quotes doubled, so "A;B"
                // becomes 'A','B'; an empty segment, as in "A;", becomes ''.
                var roomIds = ROOM_ID.Split(';').Select(x => $"'{x.Replace("'", "''")}'");
                var roomsStr = string.Join(",", roomIds);
                // The condition is appended with AND straight onto the base query text.
                strSQL = string.Concat(strSQL, " AND ROOM_ID IN (", roomsStr, ")");
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable rooms = GARRERIAMain.DbMain.LoadDataTable(cmd, "MEETING_ROOM_LIST");

            // These reference rows are keyed by REF_CODE and give REF_VALUE titles for the
            // registration rows in the loop below.
            strSQL = Get_Type_Reference_Data_Str("LMS_MENU_ITEM_MEETING_ROOM");
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            DataTable meetingRoomCategories = GARRERIAMain.DbMain.LoadDataTable(cmd, "MEETING_ROOM_CATEGORY");

            // menu_title starts as an empty NVARCHAR(1000) so the loop below can write titles into
            // it. status_room is APPROVED when either STATUS or OFM_STATUS is approved, and
            // otherwise it is STATUS itself. A booking is kept when it starts before @end and ends
            // at or after @start.
            string sqlAll = $@"SELECT d.* FROM (
    SELECT r.*, CAST(N'' AS NVARCHAR(1000)) AS menu_title,
        CASE
            WHEN r.STATUS = '{Job_Tran_Status.APPROVED}' OR r.OFM_STATUS = '{Dm_Ofm_Status.Approve}' THEN '{Job_Tran_Status.APPROVED}'
            WHEN r.STATUS IN ('{Job_Tran_Status.CHECK}','{Job_Tran_Status.CHECKED}','{Job_Tran_Status.REJECT}') THEN r.STATUS
            WHEN r.STATUS IN ('{Job_Tran_Status.DRAFT}','{Job_Tran_Status.WITHDRAW}') THEN r.STATUS
            ELSE r.STATUS
        END AS status_room
    FROM OFM_MEETING_ROOM_REGISTER r
    WHERE r.STATUS <> '{Job_Tran_Status.CANCEL}'
        AND (r.EMPLOYEE_ID = @employee_id OR r.CREATED_BY = @employee_id OR r.OFM_STATUS = '{Dm_Ofm_Status.Approve}')
) d
WHERE d.START_TIME < @end AND d.END_TIME >= @start";

            // Only "Approve", "NotApprove" and "NotProcessed" add a filter, matched
            // case-sensitively. Any other non-empty value leaves every status_room in the result.
            if(!string.IsNullOrEmpty(statusRoom))
            {
                if(statusRoom.Equals("Approve"))
                {
                    sqlAll = $"{sqlAll} AND d.status_room IN ('{Job_Tran_Status.APPROVED}')";
                }
                else if(statusRoom.Equals("NotApprove"))
                {
                    var refCodesStrt = $"{sqlAll} AND d.status_room IN ('{Job_Tran_Status.CHECK}','{Job_Tran_Status.CHECKED}','{Job_Tran_Status.REJECT}')";
                    sqlAll = refCodesStrt;
                }
                else if(statusRoom.Equals("NotProcessed"))
                {
                    var refCodesStrt = $"{sqlAll} AND d.status_room IN ('{Job_Tran_Status.DRAFT}','{Job_Tran_Status.WITHDRAW}')";
                    sqlAll = refCodesStrt;
                }
            }
            if(!string.IsNullOrWhiteSpace(ROOM_ID))
            {
                // Same quoting as the room-list filter, applied to the registrations.
                sqlAll = string.Concat(sqlAll, " AND d.ROOM_ID IN (", string.Join(",", ROOM_ID.Split(';').Select(x => $"'{x.Replace("'", "''")}'")), ")");
            }
            sqlAll = string.Concat(sqlAll, " ORDER BY creation_date desc ");

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlAll);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@start", DbType.DateTime, Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@end", DbType.DateTime, End);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@status_room", DbType.String, statusRoom);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@employee_id", DbType.String, GARRERIAMain.UserInfo.EmployeeId);

            DataTable dtAll = GARRERIAMain.DbMain.LoadDataTable(cmd, "DATA_ALL");
            foreach (DataRow row in dtAll.Rows)
            {
                // EMPLOYEE_ID is the lookup key matched against REF_CODE. Several matches are
                // joined with ", ", blank titles are dropped, and no match leaves an empty string.
                string categoryId = row["EMPLOYEE_ID"].ToString();
                string[] nameCategory = meetingRoomCategories.Select($"REF_CODE='{categoryId}'")
                    .Select(x => x["REF_VALUE"].ToString())
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .ToArray();
                row["menu_title"] = string.Join(", ", nameCategory);
            }



            // The expanded room grid is added first and the registrations second, so callers find
            // them at indexes 0 and 1.
            DataTable tbl = RefillMeetingRoom(rooms, dtAll, "MEETING_ROOM");
            ds.Tables.Add(tbl);
            ds.Tables.Add(dtAll);

            return ds;

        }

        private DataTable RefillMeetingRoom(DataTable table, DataTable dtTranMeetingRoom, string fomatTable)
        {
            // Clone copies only the schema, so the new table starts with no rows.
            DataTable nTable = table.Clone();
            nTable.TableName = fomatTable;
            // Counts days inclusively: for Start on the 1st and End on the 3rd this gives 3. If
            // End is earlier than Start, the count is zero or less and no rows are made.
            int numRet = (End.Date - Start.Date).Days + 1;
            DataColumn dc = nTable.Columns.Add("MEETING_DATE");
            //tạo các cột ngày giờ 
            for (int i = 7; i < 19; i += 2)
            {
                // i takes the values 7, 9, 11, 13, 15 and 17, adding six column groups such as
                // Tran7Status and Tran7Id.
                DataColumn dcStatusCodeDate = nTable.Columns.Add($"Tran{i}Status");
                DataColumn dcReasonInCancelledDate = nTable.Columns.Add($"Tran{i}ReasonInCancelledDate");
                DataColumn dcStatusNameInCancelledDate = nTable.Columns.Add($"Tran{i}StatusNameInCancelledDate");
                DataColumn dcTranNo = nTable.Columns.Add($"Tran{i}Id");
                DataColumn dcTranMeetingRoom = nTable.Columns.Add($"Tran{i}MeetingRoomId");
                DataColumn dcContent = nTable.Columns.Add($"Tran{i}Content");
            }

            // duyệt mỗi phòng họp
            foreach (DataRow row in table.Rows)
            {

                // This local copy hides the ROOM_ID property inside the loop.
                string ROOM_ID = row["ROOM_ID"].ToString();
                // ngày cụ thể từ ngày bắt đầu đến kết thúc của mỗi phòng họp
                for (int j = 0; j < numRet; j++)
                {
                    DateTime dt = Start.Date.AddDays(j);
                    DataRow newRow = nTable.NewRow();
                    newRow["ROOM_ID"] = ROOM_ID;
                    newRow["ROOM_NAME"] = row["ROOM_NAME"];
                    // The date is stored as text, and its time part is always 00:00:00.
                    newRow["MEETING_DATE"] = dt.ToString("dd/MM/yyyy HH:mm:ss");


                    //duyệt qua ngày giờ
                    fillTransactionNumberAndStatusByDate(newRow, dtTranMeetingRoom, ROOM_ID, dt);

                    nTable.Rows.Add(newRow);
                }
            }

            return nTable;
        }
    }
}
