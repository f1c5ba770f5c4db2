/*
 * Keeps a year's company holidays in step with the meeting-room register and guards saves of
 * register rows. RenderHoliday reads the holiday rows for a year and the register rows starting in
 * that year. It adds or rewrites one company-event row per holiday and saves through UpdateData
 * when anything changed. UpdateData sends mail after saving unless the holiday path or a deletion
 * is involved. CheckBusinessRules checks room availability for live meeting rows and permissions
 * for deleted rows, reading deleted rows through their original values.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

using GARRERIA.Base.Business;
using GARRERIA.HRMBusiness.JobOfferManagement;
namespace GARRERIA.HRMBusiness.OfficeManagement
{
    public partial class Ofm_Meeting_Room_Register : ObjectBase
    {
        /// <summary>
        /// When true, UpdateData does a plain base save with no mail; RenderHoliday sets it before
        /// saving holiday rows.
        /// </summary>
        public bool isnew2022 = false;
        /// <summary>
        /// Group owner whose employees may delete company-event rows; if it is empty, every such
        /// deletion is refused.
        /// </summary>
        public string Creater_Id;
        /// <summary>
        /// Zero lets DRAFT meeting rows go through the room check in CheckBusinessRules, the same
        /// as checked or approved rows.
        /// </summary>
        public int isUseApprove = 0;
        public override void LoadDataByIDList(string lisIdKey)
        {
            // A null list becomes one empty key; "a,b" gives two keys and the placeholders @IdKey0
            // and @IdKey1.
            string[] idKeys = (lisIdKey ?? string.Empty).Split(',');
            string[] idParams = new string[idKeys.Length];
            for (int i = 0; i < idKeys.Length; i++)
            {
                idParams[i] = "@IdKey" + i;
            }
            string sqlCommand = new PatternSQL().SELECT(new string[] { "*" }).
                FROM("[" + TableNameOrig + "]").
                WHERE().Append("[" + IdField + "] IN (" + string.Join(",", idParams) + ")").
                ORDER_BY("[" + IdField + "]").SQLText;

            // Clearing first keeps rows from an earlier load from mixing with the new result.
            if (DataTable != null)
            {
                DataTable.Clear();

            }

            DbCommand cnn = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(cnn, "@" + Dm_Ofm_Status.Status, DbType.String, lisIdKey);
            for (int i = 0; i < idKeys.Length; i++)
            {
                // Each key has its whitespace and single quotes stripped, so "'A01', 'B02'" binds
                // A01 and B02.
                GARRERIAMain.DbMain.AddInParameter(cnn, idParams[i], DbType.String, idKeys[i].Trim().Trim('\''));
            }


            GARRERIAMain.DbMain.LoadDataSet(cnn, DataSet, TableName);
            // The table reference is taken again from the data set so that it points at the
            // freshly filled table.
            DataTable = DataSet.Tables[TableName];
            RenderConfirm();
        }

        public void RenderHoliday(object year)
        {
            string sql = string.Empty;
            // Only undeleted holidays whose Year column equals the given year are read.
            sql = @"SELECT " + Dm_Holiday.cot_ID + @"
                        , " + Dm_Holiday.cot_Year + @"
                        , " + Dm_Holiday.cot_Holiday_Start_Time + @"
                        , " + Dm_Holiday.cot_Holiday_End_Time + @"
                        , " + Dm_Holiday.cot_Note + @"
                        , " + Dm_Holiday.cot_Holiday_Name + @" 
                    FROM " + Dm_Holiday.tableName + @"
                    WHERE " + Dm_Holiday.cot_Year + @" = @" + Dm_Holiday.cot_Year + @"
                        AND " + GARRERIA.Base.Systems.CommonConst.CommonColumns.cot_IS_DELETED + @" = 0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@" + Dm_Holiday.cot_Year, DbType.String, year);
            DataTable dtHoliday = GARRERIAMain.DbMain.LoadDataTable(cmd, "tblHoliday");
            // Register rows are matched by the calendar year of their start time, and only five
            // columns are loaded.
            sql = @"SELECT " + Ofm_Meeting_Room_Register.cot_ID + @"
                        , " + Ofm_Meeting_Room_Register.cot_Purpose + @"
                        , " + Ofm_Meeting_Room_Register.cot_Note + @"
                        , " + Ofm_Meeting_Room_Register.cot_Start_Time + @"
                        , " + Ofm_Meeting_Room_Register.cot_End_Time + @"
                    FROM " + Ofm_Meeting_Room_Register.tableName + @"
                    WHERE year(" + Ofm_Meeting_Room_Register.cot_Start_Time + @") = @" + Dm_Holiday.cot_Year + @"";
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@" + Dm_Holiday.cot_Year, DbType.String, year);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            bool eventsChanged = false;
            // Holiday IDs are stored as register IDs, so each holiday maps to the register rows
            // with the same ID.
            foreach (DataRow dr in dtHoliday.Rows)
            {
                // If the end time is null or cannot be converted, the empty catch leaves endTime
                // at the current moment.
                DateTime endTime = DateTime.Now;
                try
                {
                    endTime = Convert.ToDateTime(dr[Dm_Holiday.cot_Holiday_End_Time]);
                    // The end is pushed to the last second of its day, so an end of 2024-05-01
                    // 08:00 becomes 2024-05-01 23:59:59.
                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);
                }
                catch { }
                DataRow[] allSel = DataTable.Select(string.Format("{0} = '{1}'", Ofm_Meeting_Room_Register.cot_ID, dr[Dm_Holiday.cot_ID]));
                if (allSel.Length == 0)
                {
                    // A holiday with no register row yet gets a new row typed as a holiday, with
                    // an empty approval status and the company-event status.
                    DataRow newR = this.AddNew();
                    newR[Ofm_Meeting_Room_Register.cot_ID] = dr[Dm_Holiday.cot_ID];
                    newR[Dm_Holiday.cot_Year] = dr[Dm_Holiday.cot_Year];
                    newR[Ofm_Meeting_Room_Register.cot_Meeting_Date] = dr[Dm_Holiday.cot_Holiday_Start_Time];
                    newR[Ofm_Meeting_Room_Register.cot_Start_Time] = dr[Dm_Holiday.cot_Holiday_Start_Time];
                    newR[Ofm_Meeting_Room_Register.cot_End_Time] = endTime;
                    newR[Ofm_Meeting_Room_Register.cot_Purpose] = dr[Dm_Holiday.cot_Note];
                    newR[Ofm_Meeting_Room_Register.cot_Type] = Dm_Ofm_Status.Holiday;
                    newR[Job_Tran_Status.Status] = string.Empty;
                    // Marking the row as a company event means deleting it later needs the
                    // Creater_Id group check in CheckBusinessRules.
                    newR[Ofm_Meeting_Room_Register.cot_Status] = Dm_Ofm_Status.Company_Events;
                    eventsChanged = true;
                }
                else
                {
                    foreach (DataRow r in allSel)
                    {
                        // check1 compares the stored start with the holiday start. check2 compares
                        // the day-end time with the holiday's raw end, so an end stored at 00:00
                        // gives 1 and rewrites the row.
                        int check1 = System.DateTime.Compare(Convert.ToDateTime(r[Ofm_Meeting_Room_Register.cot_Start_Time])
                                                                    , Convert.ToDateTime(dr[Dm_Holiday.cot_Holiday_Start_Time]));
                        int check2 = System.DateTime.Compare(endTime, Convert.ToDateTime(dr[Dm_Holiday.cot_Holiday_End_Time]));
                        if (check1 != 0 || check2 != 0)
                        {
                            r[Ofm_Meeting_Room_Register.cot_Meeting_Date] = dr[Dm_Holiday.cot_Holiday_Start_Time];
                            r[Ofm_Meeting_Room_Register.cot_Start_Time] = dr[Dm_Holiday.cot_Holiday_Start_Time];
                            r[Ofm_Meeting_Room_Register.cot_End_Time] = endTime;
                            r[Ofm_Meeting_Room_Register.cot_Purpose] = dr[Dm_Holiday.cot_Note];
                            eventsChanged = true;
                        }
                    }
                }
            }
            if (eventsChanged)
            {
                // The flag sends the save down the plain base path, so no mail goes out for
                // holiday rows.
                isnew2022 = true;
                UpdateData();
            }
        }
        public override void UpdateData()
        {
            if (isnew2022)
            {
                base.UpdateData();
                return;
            }
            // The loop looks for any row marked deleted.
            bool flagCheck = false;
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                {
                    flagCheck = true;
                }
            }
            // Mail goes out only when no row was deleted; the copy is taken after the base save
            // and handed to Send_Mail.
            if (!flagCheck)
            {
                base.UpdateData();
                DataTable tblData = DataTable.Copy();
                bool sendMail = Send_Mail(tblData);
            }
            else
            {
                base.UpdateData();
            }
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // Deleted rows can only be read through their original version, which is why each
            // branch below uses DataRowVersion.Original.
            foreach (DataRow r in DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    if (r[Ofm_Meeting_Room_Register.cot_Status].ToString()
                         == Dm_Ofm_Status.Meeting_Room
                        || r[Ofm_Meeting_Room_Register.cot_Status].ToString()
                         == Dm_Ofm_Status.Meeting_Online)
                    {
                        // Only rows that are approved, checked, or in draft with isUseApprove at
                        // zero get the room check. The first test reads the column named by
                        // Dm_Ofm_Status.Status; the others read Job_Tran_Status.Status.
                        if (r[Dm_Ofm_Status.Status].ToString() == Dm_Ofm_Status.Approve
                            || (r[Job_Tran_Status.Status].ToString() == Job_Tran_Status.DRAFT && isUseApprove == 0)
                            || r[Job_Tran_Status.Status].ToString() == Job_Tran_Status.CHECK
                            || r[Job_Tran_Status.Status].ToString() == Job_Tran_Status.CHECKED
                            || r[Job_Tran_Status.Status].ToString() == Job_Tran_Status.APPROVED)
                        {
                            // The room value is resolved through GetTransIdFromTable. The save
                            // stops when CheckRoomEmpty returns true for the row's ID, room and
                            // time span.
                            bool isEmpty = CheckRoomEmpty(r[Ofm_Meeting_Room_Register.cot_ID].ToString()
                            , GetTransIdFromTable(r[Ofm_Meeting_Room_Register.cot_Room_ID].ToString(), Ofm_Meeting_Rooms.cot_Room_Name, r[Ofm_Meeting_Rooms.cot_ID].ToString())
                            , Convert.ToDateTime(r[Ofm_Meeting_Room_Register.cot_Start_Time])
                            , Convert.ToDateTime(r[Ofm_Meeting_Room_Register.cot_End_Time]));
                            if (isEmpty)
                            {
                                throw new Exception(RS_CHECK_ROOM_EMPTY);
                            }
                        }
                    }
                }
                else if (r[Ofm_Meeting_Room_Register.cot_Status, DataRowVersion.Original].ToString() == Dm_Ofm_Status.Meeting_Room
                    || r[Ofm_Meeting_Room_Register.cot_Status, DataRowVersion.Original].ToString() == Dm_Ofm_Status.Meeting_Online)
                {
                    // A deleted meeting row that had reached CHECK, CHECKED or APPROVED cannot be
                    // removed.
                    if (r[Job_Tran_Status.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.CHECK
                        || r[Job_Tran_Status.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.CHECKED
                        || r[Job_Tran_Status.Status, DataRowVersion.Original].ToString() == Job_Tran_Status.APPROVED)
                    {
                        throw new Exception(RS_NOT_PERMISSION);
                    }
                    // The deletion is also refused when IsEmployeeCharge returns true for the
                    // row's original employee and the current user.
                    if (IsEmployeeCharge(r[Ofm_Meeting_Role.cot_Employee_Id, DataRowVersion.Original].ToString(), GARRERIAMain.UserInfo.EmployeeId))
                    {
                        throw new Exception(RS_NOT_PERMISSION);
                    }
                }
                else if (r[Ofm_Meeting_Room_Register.cot_Status, DataRowVersion.Original].ToString() == Dm_Ofm_Status.Company_Events)
                {
                    if (string.IsNullOrEmpty(Creater_Id))
                    {
                        throw new Exception(RS_NOT_PERMISSION_EVENT);
                    }
                    // The current user must be among the employee IDs returned for Creater_Id to
                    // delete a company event.
                    string[] lisEmployee = GARRERIA.Base.Business.Sys_Group_Manager.GetArrayEmployeeID(GARRERIAMain, Creater_Id);
                    if (Array.IndexOf(lisEmployee, GARRERIAMain.UserInfo.EmployeeId) == -1)
                    {
                        throw new Exception(RS_NOT_PERMISSION_EVENT);
                    }
                }
                else if (r[Ofm_Meeting_Room_Register.cot_Status, DataRowVersion.Original].ToString() == Dm_Ofm_Status.Personal_Work)
                {
                    // A personal-work row is refused with RS_DELETE_EMPLOYEE under the same
                    // IsEmployeeCharge test; rows with any other original status pass without
                    // checks.
                    if (IsEmployeeCharge(r[Ofm_Meeting_Role.cot_Employee_Id, DataRowVersion.Original].ToString(), GARRERIAMain.UserInfo.EmployeeId))
                    {
                        throw new Exception(RS_DELETE_EMPLOYEE);
                    }
                }
            }
        }
    }
}
