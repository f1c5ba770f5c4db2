/*
 * Computes one employee's worked time for one shift from raw punch rows, and picks the punches
 * shown in the slots of time_Show_Inout. For customer 54, punches far from the shift boundaries
 * are clamped, and each clamp queues two correction rows in the static table dtHrTimeChk, which is
 * saved through Dm_Time_CheckInOut.UpdateData before any time is counted. With slot configuration
 * rows, punches are matched to time-of-day windows and each lot is timed through Cal_WT_In_Lot.
 * Without them, CreateTimeInOut reduces the punches, and the shift flags, leave codes and customer
 * choose the pairing. Failures are appended to msg and logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Time_Work_V4 : ObjectBase
    {
        /// <summary>
        /// allTimeCheck returns the punch array after clamping, or null when there are no rows.
        /// work_time returns the summed time, count_time_check the entry count used for pairing
        /// (left at 0 on the IsTakeTimeBefore path), and count_check_manual twice the number of
        /// manual rows. time_Show_Inout must already hold values, with GARRERIAMain.DATETIME_MIN
        /// meaning an empty slot. On the customer 54 slot path, time_Of_Lot is read up to index 17
        /// and time_Show_Inout up to index 9.
        /// </summary>
        public static void CalculateTimeLogEmployee(GARRERIAMain garreriaMain, DataRow[] rowTimeCheckInOut, DataRow rowShiftInfo, DataRow[] rowShiftSlotConfig, DateTime[] time_Of_Lot, string leave1, string leave2, out DateTime[] allTimeCheck, ref DateTime[] time_Show_Inout, ref decimal work_time, int sothapphanWT, ref int count_time_check, ref int count_check_manual, ref string msg)
        {
            // Values passed in through these refs are discarded. If an exception occurs later,
            // each output keeps whatever value the steps reached before it.
            work_time = 0;
            count_time_check = 0;
            count_check_manual = 0;
            allTimeCheck = null;
            try
            {
                DateTime[] allTimeCheckEmp = null;
                // With no punch rows, allTimeCheck stays null and every later step is skipped.
                // work_time and the counters stay 0, and time_Show_Inout is returned as passed in.
                if (rowTimeCheckInOut != null && rowTimeCheckInOut.Length > 0)
                {
                    // For customer 54, dtHrTimeChk is static and reused across calls. The first
                    // call loads it with the V4_SelectColumnFromTableTimeChk query, and later
                    // calls clear it, so when it is saved below it holds only the correction rows
                    // queued for this employee.
                    if ((int)garreriaMain.Customer == 54)
                    {
                        if (dtHrTimeChk == null)
                        {
                            string queryHrTimeChk = V4_SelectColumnFromTableTimeChk;
                            DbCommand cmdHrTimeChk = garreriaMain.DbMain.GetSqlStringCommand(queryHrTimeChk);
                            dtHrTimeChk = garreriaMain.DbMain.LoadDataTable(cmdHrTimeChk, "TableNull");
                        }
                        else
                        {
                            // Clear drops the rows queued by the previous call, so they are not
                            // saved a second time with this employee's corrections.
                            dtHrTimeChk.Clear();
                        }
                    }

                    // allTimeCheckEmp has the same length and order as rowTimeCheckInOut, so index
                    // i names the same punch in both arrays in every later loop.
                    allTimeCheckEmp = new DateTime[rowTimeCheckInOut.Length];
                    for (int i = 0; i < rowTimeCheckInOut.Length; i++)
                    {
                        // Checkinout must convert to DateTime. A DBNull or a malformed value
                        // throws, and the catch block then ends the whole calculation for this
                        // employee.
                        allTimeCheckEmp[i] = Convert.ToDateTime(rowTimeCheckInOut[i]["Checkinout"]);

                        // A row whose SourceData, trimmed and upper-cased, equals ADD counts as
                        // manually added, and each such row adds 2. For example, three added rows
                        // give count_check_manual 6. Rows with any other SourceData add nothing.
                        if (rowTimeCheckInOut[i]["SourceData"].ToString().Trim().ToUpper().Equals("ADD"))
                        {
                            count_check_manual += 2;
                        }

                        // Only customer 54 rewrites punch times. For other customers,
                        // allTimeCheckEmp keeps the raw times from Checkinout.
                        if ((int)garreriaMain.Customer == 54)
                        {
                            DataRow RowNew = null;
                            // Shift codes containing RD01, CD followed by a space, or D10 get
                            // start and end clamping. The code OT-N gets the rules in the else
                            // branch, and any other code leaves the punch unchanged. Contains
                            // matches anywhere in the code, while OT-N must match exactly.
                            if (rowShiftInfo["Shift_Code"].ToString().Contains("RD01") || rowShiftInfo["Shift_Code"].ToString().Contains("CD ") || rowShiftInfo["Shift_Code"].ToString().Contains("D10"))
                            {
                                DateTime ShiftDayin = Convert.ToDateTime(rowShiftInfo["ShiftDayIn"]);
                                // For example, with ShiftDayIn at 07:00, a punch at 11:00 or later
                                // meets this test and is replaced by 07:00. A punch at 10:59 goes
                                // on to the ShiftDayout test instead.
                                if (ShiftDayin.AddMinutes(240) <= allTimeCheckEmp[i])//vao ca truoc 4h mà sau 03/06 thì ko tinh là bắt dầu ca chuyển thành 7 để tính được đủ ngày
                                {
                                    // Each clamp queues two rows. The first stores the boundary
                                    // time as Checkinout with Chk_IO -1 and the real punch in
                                    // TimeCheck_Print. The second stores the real punch with
                                    // Chk_IO 1 and the boundary in TimeCheck_Print. Both rows get
                                    // a new Guid ID, an empty Time_ID, the shift code and the
                                    // current user as creator.
                                    RowNew = dtHrTimeChk.NewRow();
                                    RowNew["ID"] = Guid.NewGuid();
                                    RowNew["Time_ID"] = Guid.Empty;
                                    RowNew["Checkinout"] = rowShiftInfo["ShiftDayIn"];
                                    RowNew["Employee_Id"] = Convert.ToDateTime(rowShiftInfo["ShiftDayIn"]).Date;
                                    RowNew["TCO_Card_ID"] = "00000000";
                                    RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                    RowNew["SourceData"] = string.Empty;
                                    RowNew["TimeSheet"] = "05/2021";
                                    RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                    RowNew["Created_Date"] = DateTime.Now;
                                    RowNew["Last_Updated_By"] = 1;
                                    RowNew["TimeCheck_Print"] = allTimeCheckEmp[i];
                                    RowNew["Chk_IO"] = -1;
                                    // EndEdit closes editing on the detached row before Rows.Add
                                    // attaches it to dtHrTimeChk.
                                    RowNew.EndEdit();
                                    dtHrTimeChk.Rows.Add(RowNew);

                                    RowNew = dtHrTimeChk.NewRow();
                                    RowNew["ID"] = Guid.NewGuid();
                                    RowNew["Time_ID"] = Guid.Empty;
                                    RowNew["Checkinout"] = allTimeCheckEmp[i];
                                    RowNew["Employee_Id"] = Convert.ToDateTime(allTimeCheckEmp[i]).Date;
                                    RowNew["TCO_Card_ID"] = "00000000";
                                    RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                    RowNew["SourceData"] = string.Empty;
                                    RowNew["TimeSheet"] = "05/2021";
                                    RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                    RowNew["Created_Date"] = DateTime.Now;
                                    RowNew["Last_Updated_By"] = 1;
                                    RowNew["TimeCheck_Print"] = rowShiftInfo["ShiftDayIn"];
                                    RowNew["Chk_IO"] = 1;
                                    RowNew.EndEdit();
                                    dtHrTimeChk.Rows.Add(RowNew);
                                    // Only the in-memory copy changes. rowTimeCheckInOut[i] still
                                    // holds the real time, and the matching loop later pairs this
                                    // clamped time with that row's stored Chk_IO.
                                    allTimeCheckEmp[i] = Convert.ToDateTime(rowShiftInfo["ShiftDayIn"]);
                                }
                                else
                                {
                                    // Reached when the punch is less than 240 minutes after
                                    // ShiftDayIn, which includes any punch before the shift start.
                                    DateTime shiftOut = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                    // For example, with ShiftDayout at 16:00, a punch at 00:30 the
                                    // next day is 510 minutes later and is replaced by 16:00. A
                                    // punch at 23:30, 450 minutes later, is kept.
                                    if (shiftOut.AddMinutes(480) <= allTimeCheckEmp[i])// sau >8h tính tiep
                                    {
                                        // Same two-row pattern as the start clamp, with
                                        // ShiftDayout as the boundary time.
                                        RowNew = dtHrTimeChk.NewRow();
                                        RowNew["ID"] = Guid.NewGuid();
                                        RowNew["Time_ID"] = Guid.Empty;
                                        RowNew["Checkinout"] = rowShiftInfo["ShiftDayout"];
                                        RowNew["Employee_Id"] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]).Date;
                                        RowNew["TCO_Card_ID"] = "00000000";
                                        RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                        RowNew["SourceData"] = string.Empty;
                                        RowNew["TimeSheet"] = "05/2021";
                                        RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                        RowNew["Created_Date"] = DateTime.Now;
                                        RowNew["Last_Updated_By"] = 1;
                                        RowNew["TimeCheck_Print"] = allTimeCheckEmp[i];
                                        RowNew["Chk_IO"] = -1;
                                        RowNew.EndEdit();
                                        dtHrTimeChk.Rows.Add(RowNew);

                                        RowNew = dtHrTimeChk.NewRow();
                                        RowNew["ID"] = Guid.NewGuid();
                                        RowNew["Time_ID"] = Guid.Empty;
                                        RowNew["Checkinout"] = allTimeCheckEmp[i];
                                        RowNew["Employee_Id"] = Convert.ToDateTime(allTimeCheckEmp[i]).Date;
                                        RowNew["TCO_Card_ID"] = "00000000";
                                        RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                        RowNew["SourceData"] = string.Empty;
                                        RowNew["TimeSheet"] = "05/2021";
                                        RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                        RowNew["Created_Date"] = DateTime.Now;
                                        RowNew["Last_Updated_By"] = 1;
                                        RowNew["TimeCheck_Print"] = rowShiftInfo["ShiftDayout"];
                                        RowNew["Chk_IO"] = 1;
                                        RowNew.EndEdit();
                                        dtHrTimeChk.Rows.Add(RowNew);
                                        // From here on, the punch reads as ShiftDayout in the
                                        // pairing and work-time steps.
                                        allTimeCheckEmp[i] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                    }
                                }
                            }
                            else
                            {
                                // For the OT-N shift, a late punch is either clamped to
                                // ShiftDayout (480 minutes or more after it) or, when it falls
                                // after ShiftDayout and before ShiftDayout plus 240 minutes, replaced by ShiftDayout
                                // plus 270 minutes. A punch between 240 and 480 minutes after
                                // ShiftDayout is left unchanged.
                                if (rowShiftInfo["Shift_Code"].ToString().Equals("OT-N"))
                                {
                                    DateTime shiftOut = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                    if (shiftOut.AddMinutes(480) <= allTimeCheckEmp[i])// sau > 8h tinh tiep
                                    {
                                        // Same pattern as the other end clamp: the row holding
                                        // ShiftDayout gets Chk_IO -1 and the row holding the real
                                        // punch gets Chk_IO 1.
                                        RowNew = dtHrTimeChk.NewRow();
                                        RowNew["ID"] = Guid.NewGuid();
                                        RowNew["Time_ID"] = Guid.Empty;
                                        RowNew["Checkinout"] = rowShiftInfo["ShiftDayout"];
                                        RowNew["Employee_Id"] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]).Date;
                                        RowNew["TCO_Card_ID"] = "00000000";
                                        RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                        RowNew["SourceData"] = string.Empty;
                                        RowNew["TimeSheet"] = "05/2021";
                                        RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                        RowNew["Created_Date"] = DateTime.Now;
                                        RowNew["Last_Updated_By"] = 1;
                                        RowNew["TimeCheck_Print"] = allTimeCheckEmp[i];
                                        RowNew["Chk_IO"] = -1;
                                        RowNew.EndEdit();
                                        dtHrTimeChk.Rows.Add(RowNew);

                                        RowNew = dtHrTimeChk.NewRow();
                                        RowNew["ID"] = Guid.NewGuid();
                                        RowNew["Time_ID"] = Guid.Empty;
                                        RowNew["Checkinout"] = allTimeCheckEmp[i];
                                        RowNew["Employee_Id"] = Convert.ToDateTime(allTimeCheckEmp[i]).Date;
                                        RowNew["TCO_Card_ID"] = "00000000";
                                        RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                        RowNew["SourceData"] = string.Empty;
                                        RowNew["TimeSheet"] = "05/2021";
                                        RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                        RowNew["Created_Date"] = DateTime.Now;
                                        RowNew["Last_Updated_By"] = 1;
                                        RowNew["TimeCheck_Print"] = rowShiftInfo["ShiftDayout"];
                                        RowNew["Chk_IO"] = 1;
                                        RowNew.EndEdit();
                                        dtHrTimeChk.Rows.Add(RowNew);
                                        // For example, with ShiftDayout at 22:00, a punch at 07:00
                                        // the next day is 540 minutes later and is replaced by
                                        // 22:00.
                                        allTimeCheckEmp[i] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                    }
                                    else
                                    {
                                        shiftOut = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                        // This condition is true for a punch after ShiftDayout,
                                        // and the check below limits it to ShiftDayout plus 4
                                        // hours.
                                        if (shiftOut < allTimeCheckEmp[i])// trong voong nua dem
                                        {
                                            shiftOut = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]);
                                            // With ShiftDayout at 22:00, a punch at 23:30 (90
                                            // minutes after) qualifies. One at 02:00 (exactly 240
                                            // minutes after) does not, because the bound is
                                            // strict.
                                            if (shiftOut.AddMinutes(240) > allTimeCheckEmp[i])
                                            {
                                                // In this pair the Chk_IO marks are the other way
                                                // round from the clamps above. The row holding
                                                // ShiftDayout gets 1, and the row holding the real
                                                // punch gets -1.
                                                RowNew = dtHrTimeChk.NewRow();
                                                RowNew["ID"] = Guid.NewGuid();
                                                RowNew["Time_ID"] = Guid.Empty;
                                                RowNew["Checkinout"] = rowShiftInfo["ShiftDayout"];
                                                RowNew["Employee_Id"] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]).Date;
                                                RowNew["TCO_Card_ID"] = "00000000";
                                                RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                                RowNew["SourceData"] = string.Empty;
                                                RowNew["TimeSheet"] = "05/2021";
                                                RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                                RowNew["Created_Date"] = DateTime.Now;
                                                RowNew["Last_Updated_By"] = 1;
                                                RowNew["TimeCheck_Print"] = allTimeCheckEmp[i];
                                                RowNew["Chk_IO"] = 1;
                                                RowNew.EndEdit();
                                                dtHrTimeChk.Rows.Add(RowNew);

                                                RowNew = dtHrTimeChk.NewRow();
                                                RowNew["ID"] = Guid.NewGuid();
                                                RowNew["Time_ID"] = Guid.Empty;
                                                RowNew["Checkinout"] = allTimeCheckEmp[i];
                                                RowNew["Employee_Id"] = Convert.ToDateTime(allTimeCheckEmp[i]).Date;
                                                RowNew["TCO_Card_ID"] = "00000000";
                                                RowNew["Shift_Code"] = rowShiftInfo["Shift_Code"];
                                                RowNew["SourceData"] = string.Empty;
                                                RowNew["TimeSheet"] = "05/2021";
                                                RowNew["Created_By"] = garreriaMain.UserInfo.UserID;
                                                RowNew["Created_Date"] = DateTime.Now;
                                                RowNew["Last_Updated_By"] = 1;
                                                RowNew["TimeCheck_Print"] = rowShiftInfo["ShiftDayout"];
                                                RowNew["Chk_IO"] = -1;
                                                RowNew.EndEdit();
                                                dtHrTimeChk.Rows.Add(RowNew);
                                                // With ShiftDayout at 22:00, a 23:30 punch becomes
                                                // 02:30 the next day in allTimeCheckEmp, while the
                                                // queued rows still hold 22:00 and 23:30.
                                                allTimeCheckEmp[i] = Convert.ToDateTime(rowShiftInfo["ShiftDayout"]).AddMinutes(270);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // allTimeCheck refers to the same array as allTimeCheckEmp, so the caller
                    // receives the clamped times and not the raw ones.
                    allTimeCheck = allTimeCheckEmp;
                }
                else
                {
                    allTimeCheckEmp = null;
                    allTimeCheck = null;
                }

                // All remaining steps need at least one punch. With none, the method ends here
                // with zero work time.
                if (allTimeCheckEmp != null)
                {
                    if ((int)garreriaMain.Customer == 54)
                    {
                        if (dtHrTimeChk != null)
                        {
                            // Corrections are saved only when at least one row was queued. The
                            // save happens before any time is counted, so a failure in the later
                            // steps does not undo it.
                            if (dtHrTimeChk.Rows.Count > 0)
                            {
                                bool UpdateTimeCheckInOut = Dm_Time_CheckInOut.UpdateData(garreriaMain, dtHrTimeChk, ref msg, false);
                            }
                        }
                    }

                    // Slot configuration rows select window matching. Without them, the shift's
                    // IsTakeTimeBefore and IsTakeTimeCenter flags choose a positional pairing path
                    // in the else branch.
                    if (rowShiftSlotConfig != null && rowShiftSlotConfig.Length > 0)
                    {
                        DateTime[] inputTimeCheck = allTimeCheckEmp;
                        // Multiple_Check must be set in rowShiftInfo, since Convert.ToBoolean
                        // throws on DBNull.
                        bool isMultipleCheckTime = Convert.ToBoolean(rowShiftInfo["Multiple_Check"]);
                        // This call passes time_Of_Lot[1] second and time_Of_Lot[0] last. The
                        // paths without slot configuration pass the same two values in the
                        // opposite order.
                        DateTime[] lstTimeIn__Out = CreateTimeInOut(inputTimeCheck, time_Of_Lot[1], isMultipleCheckTime, time_Of_Lot[0]);
                        // count_time_check is the number of entries CreateTimeInOut returned. It
                        // bounds the matching loop, but that loop reads allTimeCheckEmp and
                        // rowTimeCheckInOut at the same index rather than the reduced list
                        // lstTimeIn__Out.
                        count_time_check = lstTimeIn__Out.Length;

                        // These locals are reused, first for each config row and then for each
                        // window in the matching loop, and each is assigned before it is read.
                        DateTime lot1_from = DateTime.Today;
                        DateTime lot1_to = DateTime.Today;
                        DateTime lot2_from = DateTime.MinValue;
                        DateTime lot2_to = DateTime.MinValue;
                        string leaveCode = string.Empty;
                        bool isPlusOutOffice = false;

                        // dtWSLotConfig is a local copy of the window rows. Derived CHM*1 and
                        // CHM*2 rows can be added to it and the whole set sorted without changing
                        // rowShiftSlotConfig.
                        DataTable dtWSLotConfig = new DataTable();
                        DataColumn dc1 = dtWSLotConfig.Columns.Add("LeaveCode_Sub", System.Type.GetType("System.String"));
                        DataColumn dc2 = dtWSLotConfig.Columns.Add("Lot1_From", System.Type.GetType("System.DateTime"));
                        DataColumn dc3 = dtWSLotConfig.Columns.Add("Lot1_To", System.Type.GetType("System.DateTime"));
                        DataColumn dc4 = dtWSLotConfig.Columns.Add("Lot2_From", System.Type.GetType("System.DateTime"));
                        DataColumn dc5 = dtWSLotConfig.Columns.Add("Lot2_To", System.Type.GetType("System.DateTime"));
                        DataColumn dc6 = dtWSLotConfig.Columns.Add("IsPlusOutOffice", System.Type.GetType("System.Boolean"));

                        for (int i = 0; i < rowShiftSlotConfig.Length; i++)
                        {
                            // Lot1_From, Lot1_To and IsPlusOutOffice must be non-null, or the
                            // conversion throws. A null Lot2 bound becomes DateTime.MinValue,
                            // which marks a row with no second window.
                            lot1_from = Convert.ToDateTime(rowShiftSlotConfig[i]["Lot1_From"]);
                            lot1_to = Convert.ToDateTime(rowShiftSlotConfig[i]["Lot1_To"]);
                            lot2_from = rowShiftSlotConfig[i]["Lot2_From"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowShiftSlotConfig[i]["Lot2_From"]);
                            lot2_to = rowShiftSlotConfig[i]["Lot2_To"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowShiftSlotConfig[i]["Lot2_To"]);
                            leaveCode = rowShiftSlotConfig[i]["LeaveCode_Sub"].ToString();
                            isPlusOutOffice = Convert.ToBoolean(rowShiftSlotConfig[i]["IsPlusOutOffice"]);
                            // Each config row is copied as read, before any derived rows are added
                            // for it.
                            AddRowToDataTable(dtWSLotConfig, leaveCode, lot1_from, lot1_to, lot2_from, lot2_to, isPlusOutOffice);
                            // A CHM** row with both Lot2 bounds set adds two rows, CHM*1 and
                            // CHM*2, each taking the Lot2 window as its own Lot1 window and having
                            // no second window. For CHM** with Lot2 at 13:00–14:00, both new rows
                            // cover 13:00–14:00, and the CHM** row itself is kept as well.
                            if (leaveCode.Equals("CHM**"))
                            {
                                if (lot2_from != DateTime.MinValue)
                                {
                                    if (lot2_to != DateTime.MinValue)
                                    {
                                        AddRowToDataTable(dtWSLotConfig, "CHM*1", lot2_from, lot2_to, DateTime.MinValue, DateTime.MinValue, isPlusOutOffice);
                                    }
                                }

                                if (leaveCode.Equals("CHM**"))
                                {
                                    if (lot2_from != DateTime.MinValue)
                                    {
                                        if (lot2_to != DateTime.MinValue)
                                        {
                                            // CHM*2 uses the same Lot2 window as CHM*1. In the in
                                            // loop, CHM*1 fills slot 6 and CHM*2 fills slot 8.
                                            AddRowToDataTable(dtWSLotConfig, "CHM*2", lot2_from, lot2_to, DateTime.MinValue, DateTime.MinValue, isPlusOutOffice);
                                        }
                                    }
                                }
                            }
                        }

                        // The rows are sorted so that the first matching window wins in the loop
                        // below. Field<string> reads the column declared as string.
                        List<DataRow> dtWSLotCfgOrderBy = dtWSLotConfig.AsEnumerable().OrderBy(row => row.Field<string>("LeaveCode_Sub")).ThenBy(p => p.Field<DateTime>("Lot1_From")).ToList();

                        DateTime max_Checkinout = time_Show_Inout[1];
                        

                        // Each pair records the window that filled a slot group. maxIn12 serves
                        // INT and IsPlusOutOffice windows, maxIn3 other codes, and maxInGL INTO3.
                        // maxInHCM1 serves CHM1, CHM*1 and the CHM** middle window, and maxInHCM2
                        // serves CHM2, CHM*2 and the CHM** last window. Outside the
                        // IsPlusOutOffice branch, any pair except maxIn3 that has left
                        // DateTime.MinValue closes its group to further matches. The in and out
                        // loops share these pairs, so a group filled by an in punch is closed to
                        // out punches.
                        DateTime maxIn12 = DateTime.MinValue;
                        DateTime maxOut12 = DateTime.MinValue;

                        DateTime maxIn3 = DateTime.MinValue;
                        DateTime maxOut3 = DateTime.MinValue;

                        DateTime maxInGL = DateTime.MinValue;
                        DateTime maxOutGL = DateTime.MinValue;

                        DateTime maxInHCM1 = DateTime.MinValue;
                        DateTime maxOutHCM1 = DateTime.MinValue;

                        DateTime maxInHCM2 = DateTime.MinValue;
                        DateTime maxOutHCM2 = DateTime.MinValue;

                        // isGotMaxTime is reset for each punch. It is set by the first window that
                        // fills a slot, which ends the window scan for that punch.
                        bool isGotMaxTime = false;

                        // Loops over count_time_check entries. The i-th punch time comes from
                        // allTimeCheckEmp and its Chk_IO from rowTimeCheckInOut, both at index i.
                        for (int i = 0; i < count_time_check; i++)
                        {
                            isGotMaxTime = false;
                            // rowTCO is the stored row of this punch. A punch with no Chk_IO or
                            // with Chk_IO 0 fills an in slot; any other value fills an out slot.
                            DataRow rowTCO = rowTimeCheckInOut[i];
                            // The Chk_IO tested here is the stored value. Customer 54 clamping
                            // changed only allTimeCheckEmp[i], not this row.
                            if (rowTCO["Chk_IO"] == DBNull.Value || Convert.ToInt32(rowTCO["Chk_IO"]) == 0)
                            {
                                // Windows are tried in sorted order, and every test compares only
                                // TimeOfDay, so dates play no part. A window whose start is later
                                // than its end, such as 22:00–06:00, matches no punch. Each slot
                                // must still equal DATETIME_MIN, so slots set by the caller are
                                // never overwritten here.
                                foreach (DataRow rowConfigIO in dtWSLotCfgOrderBy)
                                {
                                    if (!isGotMaxTime)
                                    {
                                        // Each window's values are read again from the sorted
                                        // table, so the derived CHM*1 and CHM*2 rows take part
                                        // like any other window.
                                        lot1_from = Convert.ToDateTime(rowConfigIO["Lot1_From"]);
                                        lot1_to = Convert.ToDateTime(rowConfigIO["Lot1_To"]);
                                        lot2_from = rowConfigIO["Lot2_From"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowConfigIO["Lot2_From"]);
                                        lot2_to = rowConfigIO["Lot2_To"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowConfigIO["Lot2_To"]);
                                        leaveCode = rowConfigIO["LeaveCode_Sub"].ToString();
                                        isPlusOutOffice = Convert.ToBoolean(rowConfigIO["IsPlusOutOffice"]);
                                        // Windows without IsPlusOutOffice fill in-slots by code:
                                        // INT fills slot 0, INTO3 slot 4, CHM1 and CHM*1 slot 6,
                                        // CHM2 and CHM*2 slot 8, and any code without CHM slot 2.
                                        if (isPlusOutOffice == false)
                                        {
                                            if (leaveCode.Equals("INT"))
                                            {
                                                if (maxIn12 == DateTime.MinValue && maxOut12 == DateTime.MinValue)
                                                {
                                                    // Both bounds are inclusive. With a 07:00–09:00
                                                    // window, punches at 07:00 and 09:00 match, and one
                                                    // at 09:00:01 does not.
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[0] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxIn12 = lot1_from;
                                                        maxOut12 = lot1_to;
                                                        time_Show_Inout[0] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                            else if (leaveCode.Equals("INTO3"))
                                            {
                                                if (maxInGL == DateTime.MinValue && maxOutGL == DateTime.MinValue)
                                                {
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[4] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxInGL = lot1_from;
                                                        maxOutGL = lot1_to;
                                                        time_Show_Inout[4] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                            else if (leaveCode.Contains("CHM"))
                                            {
                                                if (leaveCode.Equals("CHM1"))
                                                {
                                                    if (maxInHCM1 == DateTime.MinValue && maxOutHCM1 == DateTime.MinValue)
                                                    {
                                                        if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                            allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[6] == GARRERIAMain.DATETIME_MIN)
                                                        {
                                                            maxInHCM1 = lot1_from;
                                                            maxOutHCM1 = lot1_to;
                                                            time_Show_Inout[6] = allTimeCheckEmp[i];
                                                            isGotMaxTime = true;
                                                        }
                                                    }
                                                }
                                                else if (leaveCode.Equals("CHM*1"))
                                                {
                                                    if (maxInHCM1 == DateTime.MinValue && maxOutHCM1 == DateTime.MinValue)
                                                    {
                                                        if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                            allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[6] == GARRERIAMain.DATETIME_MIN)
                                                        {
                                                            maxInHCM1 = lot1_from;
                                                            maxOutHCM1 = lot1_to;
                                                            time_Show_Inout[6] = allTimeCheckEmp[i];
                                                            isGotMaxTime = true;
                                                        }
                                                    }
                                                }
                                                else if (leaveCode.Equals("CHM2"))
                                                {
                                                    if (maxInHCM2 == DateTime.MinValue && maxOutHCM2 == DateTime.MinValue)
                                                    {
                                                        if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                            allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[8] == GARRERIAMain.DATETIME_MIN)
                                                        {
                                                            maxInHCM2 = lot1_from;
                                                            maxOutHCM2 = lot1_to;
                                                            time_Show_Inout[8] = allTimeCheckEmp[i];
                                                            isGotMaxTime = true;
                                                        }
                                                    }
                                                }
                                                else if (leaveCode.Equals("CHM*2"))
                                                {
                                                    if (maxInHCM2 == DateTime.MinValue && maxOutHCM2 == DateTime.MinValue)
                                                    {
                                                        if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                            allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[8] == GARRERIAMain.DATETIME_MIN)
                                                        {
                                                            maxInHCM2 = lot1_from;
                                                            maxOutHCM2 = lot1_to;
                                                            time_Show_Inout[8] = allTimeCheckEmp[i];
                                                            isGotMaxTime = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other code fills slot 2. maxIn3 is recorded
                                                // here but not tested, so the only requirement is an
                                                // empty slot 2.
                                                if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                    allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[2] == GARRERIAMain.DATETIME_MIN)
                                                {
                                                    maxIn3 = lot1_from;
                                                    maxOut3 = lot1_to;
                                                    time_Show_Inout[2] = allTimeCheckEmp[i];
                                                    isGotMaxTime = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A window flagged IsPlusOutOffice matches, whatever
                                            // its code, when the punch lies within it and slot 2
                                            // is empty. The test uses the unshifted start.
                                            if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[2] == GARRERIAMain.DATETIME_MIN)
                                            {
                                                // The start stored for the group is moved 60 minutes
                                                // earlier, so 07:00 becomes 06:00. The match above
                                                // still used 07:00.
                                                lot1_from = Convert.ToDateTime(lot1_from.AddMinutes(-60));
                                                // If the INT group is still open, slot 0 takes the
                                                // punch and the group closes with the shifted
                                                // window.
                                                if (maxIn12 == DateTime.MinValue && maxOut12 == DateTime.MinValue)
                                                {
                                                    maxIn12 = lot1_from;
                                                    maxOut12 = lot1_to;
                                                    time_Show_Inout[0] = allTimeCheckEmp[i];
                                                    isGotMaxTime = true;
                                                }

                                                if (maxIn12 == DateTime.MinValue && maxOut12 == DateTime.MinValue)
                                                {
                                                    if (leaveCode.Equals("INT"))
                                                    {
                                                        time_Show_Inout[0] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }

                                                // If the default group is open and the code is not
                                                // INT, slot 2 also takes the punch. A single punch
                                                // can therefore fill both slot 0 and slot 2.
                                                if (maxIn3 == DateTime.MinValue && maxOut3 == DateTime.MinValue)
                                                {
                                                    if (leaveCode.Equals("INT") == false)
                                                    {
                                                        time_Show_Inout[2] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A slot was filled for this punch, so the remaining
                                        // windows are skipped.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Out punches scan the same windows and fill the odd slots: INT
                                // fills slot 1, INTO3 slot 5, and CHM** slot 7 from its Lot1
                                // window and slot 9 from its Lot2 window. Every other code, CHM1,
                                // CHM*1, CHM2 and CHM*2 included, fills slot 3.
                                foreach (DataRow rowConfigIO in dtWSLotCfgOrderBy)
                                {
                                    if (!isGotMaxTime)
                                    {
                                        lot1_from = Convert.ToDateTime(rowConfigIO["Lot1_From"]);
                                        lot1_to = Convert.ToDateTime(rowConfigIO["Lot1_To"]);
                                        lot2_from = rowConfigIO["Lot2_From"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowConfigIO["Lot2_From"]);
                                        lot2_to = rowConfigIO["Lot2_To"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(rowConfigIO["Lot2_To"]);
                                        leaveCode = rowConfigIO["LeaveCode_Sub"].ToString();
                                        isPlusOutOffice = Convert.ToBoolean(rowConfigIO["IsPlusOutOffice"]);
                                        if (isPlusOutOffice == false)
                                        {
                                            if (leaveCode.Equals("INT"))
                                            {
                                                if (maxIn12 == DateTime.MinValue && maxOut12 == DateTime.MinValue)
                                                {
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[1] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxIn12 = lot1_from;
                                                        maxOut12 = lot1_to;
                                                        time_Show_Inout[1] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                            else if (leaveCode.Equals("INTO3"))
                                            {
                                                if (maxInGL == DateTime.MinValue && maxOutGL == DateTime.MinValue)
                                                {
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[5] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxInGL = lot1_from;
                                                        maxOutGL = lot1_to;
                                                        time_Show_Inout[5] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                            else if (leaveCode.Equals("CHM**"))
                                            {
                                                //check luồng giữa
                                                if (maxInHCM1 == DateTime.MinValue && maxOutHCM1 == DateTime.MinValue)
                                                {
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[7] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxInHCM1 = lot1_from;
                                                        maxOutHCM1 = lot1_to;
                                                        time_Show_Inout[7] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }

                                                //check luồng cuối
                                                if (maxInHCM2 == DateTime.MinValue && maxOutHCM2 == DateTime.MinValue)
                                                {
                                                    // Both CHM** tests run for the same window, so a
                                                    // punch inside both windows fills slots 7 and 9. A
                                                    // DateTime.MinValue Lot2 bound has time of day
                                                    // 00:00, so when there is no second window only a
                                                    // punch at exactly midnight matches here.
                                                    if (allTimeCheckEmp[i].TimeOfDay >= lot2_from.TimeOfDay &&
                                                        allTimeCheckEmp[i].TimeOfDay <= lot2_to.TimeOfDay && time_Show_Inout[9] == GARRERIAMain.DATETIME_MIN)
                                                    {
                                                        maxInHCM2 = lot2_from;
                                                        maxOutHCM2 = lot2_to;
                                                        time_Show_Inout[9] = allTimeCheckEmp[i];
                                                        isGotMaxTime = true;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Any other code fills slot 3. As in the in loop,
                                                // maxIn3 is recorded but not tested.
                                                if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                    allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[3] == GARRERIAMain.DATETIME_MIN)
                                                {
                                                    maxIn3 = lot1_from;
                                                    maxOut3 = lot1_to;
                                                    time_Show_Inout[3] = allTimeCheckEmp[i];
                                                    isGotMaxTime = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A flagged window needs slot 3 to be empty, but it
                                            // fills slot 1, and only while the INT group is open.
                                            // Slot 3 itself is left unchanged, and maxIn12 stores
                                            // the start moved 60 minutes earlier.
                                            if (allTimeCheckEmp[i].TimeOfDay >= lot1_from.TimeOfDay &&
                                                allTimeCheckEmp[i].TimeOfDay <= lot1_to.TimeOfDay && time_Show_Inout[3] == GARRERIAMain.DATETIME_MIN)
                                            {
                                                lot1_from = Convert.ToDateTime(lot1_from.AddMinutes(-60));
                                                if (maxIn12 == DateTime.MinValue && maxOut12 == DateTime.MinValue)
                                                {
                                                    maxIn12 = lot1_from;
                                                    maxOut12 = lot1_to;
                                                    time_Show_Inout[1] = allTimeCheckEmp[i];
                                                    isGotMaxTime = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        // For customer 54, each stored row with a non-null Chk_IO fills the slot
                        // of its mark, and a matched row moves on to the next row.
                        if ((int)garreriaMain.Customer == 54)
                        {
                            // Rows are read in their given order, so when two rows carry the same
                            // Chk_IO mark, the later row's time ends up in the slot.
                            foreach (DataRow rowTimeCheck in rowTimeCheckInOut)
                            {
                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    // IN1, IN2 and IN3 go to slots 1, 3 and 5, and OUT1, OUT2 and
                                    // OUT3 go to slots 2, 4 and 6, overwriting any window matches.
                                    // Other Chk_IO values leave the slots unchanged. This layout
                                    // differs from window matching, where slot 0 holds the first
                                    // in and slot 1 its out.
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.IN1))
                                    {
                                        time_Show_Inout[1] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }

                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.IN2))
                                    {
                                        time_Show_Inout[3] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }

                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.IN3))
                                    {
                                        time_Show_Inout[5] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }

                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.OUT1))
                                    {
                                        time_Show_Inout[2] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }

                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.OUT2))
                                    {
                                        time_Show_Inout[4] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }

                                if (rowTimeCheck["Chk_IO"] != DBNull.Value)
                                {
                                    if (Convert.ToInt32(rowTimeCheck["Chk_IO"]) == Convert.ToInt32(TypeTimeCheckInOut.OUT3))
                                    {
                                        time_Show_Inout[6] = Convert.ToDateTime(rowTimeCheck["Checkinout"]);
                                        continue;
                                    }
                                }
                            }
                           
                            // For customer 54, work time needs at least two entries from
                            // CreateTimeInOut. With fewer, work_time stays 0.
                            if (count_time_check >= 2)
                            {
                                // With no leave codes, lot 1 is timed from slot 1 when slots 1 and
                                // 2 are both set. Lot 2 adds time only when slots 3 and 4 are set:
                                // from configured times alone when slot 5 or 6 is empty, otherwise
                                // with slot 3 as the second argument.
                                if (leave1.Equals(string.Empty) && leave2.Equals(string.Empty))
                                {
                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)//lot1
                                    {
                                        // Lot 1 assigns work_time and later lots add to it. When
                                        // slot 1 or 2 is empty, lot 1 contributes nothing, and a
                                        // lot 2 result stands alone.
                                        work_time = Cal_WT_In_Lot(time_Show_Inout[1], // thidinh
                                            time_Of_Lot[2],// tbd
                                            time_Of_Lot[3],// ktd
                                            time_Of_Lot[4],// tbc
                                            time_Of_Lot[5],// ktc
                                            time_Of_Lot[6],// stp
                                            sothapphanWT);
                                    }
                                    // The empty block means lot 2 adds nothing when slot 3 or slot
                                    // 4 is empty.
                                    if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 || time_Show_Inout[4].CompareTo(GARRERIAMain.DATETIME_MIN) == 0) { }
                                    else if (time_Show_Inout[5].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 || time_Show_Inout[6].CompareTo(GARRERIAMain.DATETIME_MIN) == 0)//lot2
                                    {
                                        // No punch is passed here, so the result depends only on
                                        // time_Of_Lot[7] to [12] and sothapphanWT.
                                        work_time += Cal_WT_In_Lot(time_Of_Lot[7], // thidinh
                                            time_Of_Lot[8],// tbd
                                            time_Of_Lot[9],// ktd
                                            time_Of_Lot[10],// tbc
                                            time_Of_Lot[11],// ktc
                                            time_Of_Lot[12],// stp
                                            sothapphanWT);
                                    }
                                    else
                                    {
                                        // Slot 3 takes the place of a configured time as the
                                        // second argument, with time_Of_Lot[13] before it and [14]
                                        // to [17] after it.
                                        work_time += Cal_WT_In_Lot(time_Of_Lot[13], // thidinh
                                            time_Show_Inout[3],// tbd
                                            time_Of_Lot[14],// ktd
                                            time_Of_Lot[15],// tbc
                                            time_Of_Lot[16],// ktc
                                            time_Of_Lot[17],// stp
                                            sothapphanWT);
                                    }
                                }
                                else if (leave1.Equals(string.Empty))
                                {
                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)//lot1
                                    {
                                        work_time = Cal_WT_In_Lot(time_Show_Inout[1], // thidinh
                                            time_Of_Lot[2],// tbd
                                            time_Of_Lot[3],// ktd
                                            time_Of_Lot[4],// tbc
                                            time_Of_Lot[5],// ktc
                                            time_Of_Lot[6],// stp
                                            sothapphanWT);
                                    }
                                }
                                else if (leave2.Equals(string.Empty))
                                {
                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)//lot1
                                    {
                                        if (time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 || time_Show_Inout[4].CompareTo(GARRERIAMain.DATETIME_MIN) == 0)// tt1
                                        {
                                            work_time = Cal_WT_In_Lot(time_Of_Lot[2], // thidinh
                                                time_Of_Lot[0],// tbd
                                                time_Of_Lot[3],// ktd
                                                time_Of_Lot[4],// tbc
                                                time_Of_Lot[5],// ktc
                                                time_Of_Lot[6],// stp
                                                sothapphanWT);
                                        }
                                        else//lot1
                                        {
                                            work_time = Cal_WT_In_Lot(time_Of_Lot[2], // thidinh
                                                time_Show_Inout[2],// tbd
                                                time_Of_Lot[3],// ktd
                                                time_Of_Lot[4],// tbc
                                                time_Of_Lot[5],// ktc
                                                time_Of_Lot[6],// stp
                                                sothapphanWT);
                                        }
                                    }
                                }
                            }
                        }
                        else if (count_time_check >= 3)
                        {
                            if (leave1.Equals(string.Empty) && leave2.Equals(string.Empty))//kh vao trong va cuoi
                            {
                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[1] != GARRERIAMain.DATETIME_MIN)
                                {
                                    work_time = Cal_WT_In_Lot(time_Show_Inout[0],// thidinh
                                        time_Of_Lot[1],// tbd
                                        time_Of_Lot[2],// ktd
                                        time_Of_Lot[3],// tbc
                                        time_Of_Lot[4],// ktc
                                        time_Of_Lot[5],// stp
                                        sothapphanWT);
                                }
                                if (time_Show_Inout[2].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 || time_Show_Inout[3].CompareTo(GARRERIAMain.DATETIME_MIN) == 0) { }
                                else if (time_Show_Inout[4].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 || time_Show_Inout[5].CompareTo(GARRERIAMain.DATETIME_MIN) == 0)//lot2
                                {
                                    // Lot 2 here comes from configured times alone, time_Of_Lot[6]
                                    // to [11].
                                    work_time += Cal_WT_In_Lot(time_Of_Lot[6],// thidinh
                                        time_Of_Lot[7],// tbd
                                        time_Of_Lot[8],// ktd
                                        time_Of_Lot[9],// tbc
                                        time_Of_Lot[10],// ktc
                                        time_Of_Lot[11],// stp
                                        sothapphanWT);
                                }
                                else
                                {
                                    // Slot 2 is passed second, with time_Of_Lot[12] before it and
                                    // [13] to [16] after it.
                                    work_time += Cal_WT_In_Lot(time_Of_Lot[12],// thidinh
                                        time_Show_Inout[2],// tbd
                                        time_Of_Lot[13],// ktd
                                        time_Of_Lot[14],// tbc
                                        time_Of_Lot[15],// ktc
                                        time_Of_Lot[16],// stp
                                        sothapphanWT);
                                }
                            }
                            else if (leave1.Equals(string.Empty))
                            {
                                // With only leave2 set, only lot 1 is counted, using the same call
                                // as the first lot above.
                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)//lot1
                                {
                                    work_time = Cal_WT_In_Lot(time_Show_Inout[0],// thidinh
                                        time_Of_Lot[1],// tbd
                                        time_Of_Lot[2],// ktd
                                        time_Of_Lot[3],// tbc
                                        time_Of_Lot[4],// ktc
                                        time_Of_Lot[5],// stp
                                        sothapphanWT);
                                }
                            }
                            else if (leave2.Equals(string.Empty))
                            {
                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 && time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)//lot1
                                {
                                    // With only leave1 set, time_Of_Lot[1] goes first and slot 1
                                    // second.
                                    work_time = Cal_WT_In_Lot(time_Of_Lot[1],// thidinh
                                        time_Show_Inout[1],// tbd
                                        time_Of_Lot[2],// ktd
                                        time_Of_Lot[3],// tbc
                                        time_Of_Lot[4],// ktc
                                        time_Of_Lot[5],// stp
                                        sothapphanWT);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without slot configuration, IsTakeTimeBefore and IsTakeTimeCenter choose
                        // the path, and both must be non-null. With both false, positional pairing
                        // runs and computes work time. With IsTakeTimeBefore true, only slots 0
                        // and 1 are chosen and work_time stays 0. With IsTakeTimeBefore false and
                        // IsTakeTimeCenter true, neither branch runs.
                        bool isTT1 = Convert.ToBoolean(rowShiftInfo["IsTakeTimeBefore"]);
                        bool isTTC = Convert.ToBoolean(rowShiftInfo["IsTakeTimeCenter"]);
                        if (isTT1 == false)
                        {
                            if (isTTC == false) // kh ap dung
                            {
                                bool isMultipleCheckTime = Convert.ToBoolean(rowShiftInfo["Multiple_Check"]);
                                // Here time_Of_Lot[0] is passed second and time_Of_Lot[1] last.
                                DateTime[] lstTimeIn_Out = CreateTimeInOut(allTimeCheckEmp, time_Of_Lot[0], isMultipleCheckTime, time_Of_Lot[1]);

                                // For customer 54, two or more entries are replaced by the first
                                // and last punches of allTimeCheckEmp, so count_time_check becomes
                                // 2. For punches at 07:58, 12:01, 13:00 and 17:05, the list
                                // becomes 07:58 and 17:05.
                                if ((int)garreriaMain.Customer == 54)
                                {
                                    if (lstTimeIn_Out.Length >= 2)
                                    {
                                        lstTimeIn_Out = new DateTime[2];
                                        lstTimeIn_Out[0] = allTimeCheckEmp[0];
                                        lstTimeIn_Out[1] = allTimeCheckEmp[allTimeCheckEmp.Length - 1];
                                    }
                                }
                                // count_time_check records the list length after the customer 54
                                // cut, and the odd and even tests below read it.
                                count_time_check = lstTimeIn_Out.Length;

                                if (leave1.Equals(string.Empty) && leave2.Equals(string.Empty))
                                {
                                    // With no leave codes and two or more entries, slot 0 takes
                                    // the first entry and slot 1 the last.
                                    if (lstTimeIn_Out.Length >= 2)
                                    {
                                        time_Show_Inout[0] = lstTimeIn_Out[0];
                                        time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                    }
                                    else
                                    {
                                        // With fewer than two entries, each entry goes to slot 0
                                        // when it is at or before time_Of_Lot[1] or before
                                        // time_Of_Lot[0], and to slot 1 otherwise. These compare
                                        // full DateTime values, dates included.
                                        for (int i = 0; i < lstTimeIn_Out.Length; i++)
                                        {
                                            if (lstTimeIn_Out[i].CompareTo(time_Of_Lot[1]) <= 0)
                                            {
                                                time_Show_Inout[0] = lstTimeIn_Out[i];
                                            }
                                            else if (lstTimeIn_Out[i].CompareTo(time_Of_Lot[0]) < 0)
                                            {
                                                time_Show_Inout[0] = lstTimeIn_Out[i];
                                            }
                                            else
                                            {
                                                time_Show_Inout[1] = lstTimeIn_Out[i];
                                            }
                                        }
                                    }
                                }
                                else if (leave1.Equals(string.Empty))
                                {

                                    // With only leave2 set, slots are rebuilt only when slot 0 as
                                    // passed in is at or before time_Of_Lot[0]. Slot 0 then takes
                                    // the first entry.
                                    if (time_Show_Inout[0].CompareTo(time_Of_Lot[0]) <= 0)
                                    {
                                        time_Show_Inout[0] = lstTimeIn_Out[0];
                                        // With an odd punch count of three or more, the second-to-last punch is
                                        // used as out, unless leave2 is set and time_Of_Lot[8] is
                                        // noon or later. For example, with punches 08:00, 12:00
                                        // and 12:05, out is 12:00.
                                        if ((lstTimeIn_Out.Length % 2) == 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                        }
                                        else
                                        {
                                            // The second-to-last rule applies only to other
                                            // customers. For customer 54, an odd count leaves slot
                                            // 1 as it was.
                                            if ((int)garreriaMain.Customer != 54 && lstTimeIn_Out.Length >= 2)
                                            {
                                                time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 2];

                                                if (leave2.Equals(string.Empty) == false && time_Of_Lot[8].TimeOfDay >= new TimeSpan(12, 0, 0))
                                                {
                                                    time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise slot 1 is replaced by the last entry, but only
                                        // when it already equals time_Of_Lot[1].
                                        if (time_Show_Inout[1].CompareTo(time_Of_Lot[1]) == 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                        }
                                    }



                                }
                                else if (leave2.Equals(string.Empty))
                                {
                                    // With only leave1 set and a time_Of_Lot[2] after 00:00 and
                                    // before 12:00, slot 0 takes the first entry. Slot 1 takes the
                                    // last entry for an even count, or the second-to-last for an
                                    // odd count (other customers only). For entries 13:00, 17:00
                                    // and 17:02, slot 1 becomes 17:00.
                                    if (time_Of_Lot[2].TimeOfDay > new TimeSpan(0, 0, 0) && time_Of_Lot[2].TimeOfDay < new TimeSpan(12, 0, 0))
                                    {
                                        time_Show_Inout[0] = lstTimeIn_Out[0];
                                        if ((lstTimeIn_Out.Length % 2) == 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                        }
                                        else
                                        {
                                            if ((int)garreriaMain.Customer != 54 && lstTimeIn_Out.Length >= 2)
                                            {
                                                time_Show_Inout[1] = lstTimeIn_Out[lstTimeIn_Out.Length - 2];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Otherwise, when slot 1 already equals time_Of_Lot[1],
                                        // slot 0 takes the last entry if slot 1 equals it, and the
                                        // second-to-last entry if not.
                                        if (time_Show_Inout[1].CompareTo(time_Of_Lot[1]) == 0)
                                        {
                                            if (time_Show_Inout[1].CompareTo(lstTimeIn_Out[lstTimeIn_Out.Length - 1]) == 0)
                                            {
                                                time_Show_Inout[0] = lstTimeIn_Out[lstTimeIn_Out.Length - 1];
                                            }
                                            else
                                            {
                                                time_Show_Inout[0] = lstTimeIn_Out[lstTimeIn_Out.Length - 2];
                                            }
                                        }




                                    }
                                }

                                // Work time is computed for every customer other than 54, and for
                                // customer 54 only when slots 0 and 1 are both set.
                                if ((int)garreriaMain.Customer != 54 || (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0 &&
                                    time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0))
                                {
                                    if (leave1.Equals(string.Empty))
                                    {
                                        if (leave2.Equals(string.Empty))
                                        {
                                            // With no leave codes, customer 54 times slots 0 and 1
                                            // when Multiple_Check is false. When it is true and
                                            // the count is even, consecutive pairs of the list are
                                            // summed, and after the cut above that list holds at
                                            // most two entries.
                                            if ((int)garreriaMain.Customer == 54)
                                            {
                                                if (isMultipleCheckTime == false)
                                                {
                                                    if (!isTT1)
                                                    {
                                                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                        {
                                                            if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                            {
                                                                // Slots 0 and 1 are the first two arguments,
                                                                // followed by time_Of_Lot[2] to [5].
                                                                work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                       time_Show_Inout[1],// thi cuoi
                                                                                       time_Of_Lot[2],// tbd
                                                                                       time_Of_Lot[3],// ktd
                                                                                       time_Of_Lot[4],// tbc
                                                                                       time_Of_Lot[5],// ktc
                                                                                       sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                        {
                                                            if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                            {
                                                                work_time = Cal_WT_In_Lot(time_Show_Inout[0],// thiShiftstart
                                                                                      time_Show_Inout[1],// thi cuoi
                                                                                      time_Of_Lot[2],//thoi gian bd
                                                                                      time_Of_Lot[3],//thoi gian kt
                                                                                      time_Of_Lot[4],//t bd center
                                                                                      time_Of_Lot[5],//t kt center
                                                                                      sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // An odd count adds nothing here, and work_time
                                                    // stays 0.
                                                    if (count_time_check % 2 == 0)
                                                    {
                                                        if (!isTT1)
                                                        {
                                                            // Pairs are (0,1), (2,3) and so on. Since i starts
                                                            // at 0 and steps by 2, the i % 2 test is always
                                                            // true. Entries at 08:00, 12:00, 13:00 and 17:00
                                                            // would give two calls, for 08:00–12:00 and
                                                            // 13:00–17:00.
                                                            for (int i = 0; i < count_time_check - 1; i += 2)
                                                            {
                                                                if (i % 2 == 0)
                                                                {
                                                                    work_time += Cal_WT_In_Lot(lstTimeIn_Out[i], // thinhan
                                                                                         lstTimeIn_Out[i + 1],// thian
                                                                                         time_Of_Lot[2],// tbd
                                                                                         time_Of_Lot[3],// ktd
                                                                                         time_Of_Lot[4],// tbc
                                                                                         time_Of_Lot[5],// ktc
                                                                                         sothapphanWT);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int j = 0; j < count_time_check - 1; j += 2)
                                                            {
                                                                if (j % 2 == 0)
                                                                {
                                                                    work_time += Cal_WT_In_Lot(lstTimeIn_Out[j],//thoi gian ra vao 
                                                                                            lstTimeIn_Out[j + 1],//thoi gian cntsValid
                                                                                            time_Of_Lot[2],// thoi gian bdv
                                                                                            time_Of_Lot[3],//thoi gian ktv
                                                                                            time_Of_Lot[6],//tb donvi
                                                                                            time_Of_Lot[7],//tkdv
                                                                                            sothapphanWT);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if ((int)garreriaMain.Customer == 54)
                                                {
                                                    if (!isTT1)
                                                    {
                                                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                        {
                                                            if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                            {
                                                                work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                       time_Show_Inout[1],// thi cuoi
                                                                                       time_Of_Lot[2],// tbd
                                                                                       time_Of_Lot[3],// ktd
                                                                                       time_Of_Lot[4],// tbc
                                                                                       time_Of_Lot[5],// ktc
                                                                                       sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                        {
                                                            if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                            {
                                                                work_time = Cal_WT_In_Lot(time_Show_Inout[0],// thiShiftstart
                                                                                      time_Show_Inout[1],// thi cuoi
                                                                                      time_Of_Lot[2],//thoi gian bd
                                                                                      time_Of_Lot[3],//thoi gian kt
                                                                                      time_Of_Lot[4],//t bd center
                                                                                      time_Of_Lot[5],//t kt center
                                                                                      sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                    goto OutOfScript;
                                                }

                                                if ((int)garreriaMain.Customer == 54)
                                                {
                                                    if (count_time_check % 2 != 0)
                                                    {
                                                        goto OutOfScript;
                                                    }
                                                }

                                                if ((int)garreriaMain.Customer == 54)
                                                {
                                                    for (int i = 0; i < count_time_check - 1; i += 2)
                                                    {
                                                        if (i % 2 == 0)
                                                        {
                                                            work_time += Cal_WT_In_Lot(lstTimeIn_Out[i], // thinhan
                                                                                 lstTimeIn_Out[i + 1],// thian
                                                                                 time_Of_Lot[2],// tbd
                                                                                 time_Of_Lot[3],// ktd
                                                                                 time_Of_Lot[4],// tbc
                                                                                 time_Of_Lot[5],// ktc
                                                                                 sothapphanWT);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Other customers sum consecutive pairs, and an odd
                                                    // last entry stays unpaired. Five entries give pairs
                                                    // (0,1) and (2,3), and entry 4 is left out.
                                                    for (int i = 0; i < count_time_check - 1; i += 2)
                                                    {
                                                        if (i % 2 == 0)
                                                        {
                                                            work_time += Cal_WT_In_Lot(lstTimeIn_Out[i], // thinhan
                                                                                 lstTimeIn_Out[i + 1],// thian
                                                                                 time_Of_Lot[2],// tbd
                                                                                 time_Of_Lot[3],// ktd
                                                                                 time_Of_Lot[4],// tbc
                                                                                 time_Of_Lot[5],// ktc
                                                                                 sothapphanWT);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // count_time_check2 counts the punches at or before
                                            // the out slot. The pairs are read from the start of
                                            // lstTimeIn_Out.
                                            int count_time_check2 = 0;
                                            for (int i = 0; i < lstTimeIn_Out.Length; i++)
                                            {
                                                if (lstTimeIn_Out[i].CompareTo(time_Show_Inout[1]) <= 0)
                                                {
                                                    count_time_check2 += 1;
                                                }
                                            }
                                            // At least two such entries are needed. Customer 54
                                            // also needs an even count, while other customers pair
                                            // from the start and drop an odd last entry.
                                            if (count_time_check2 >= 2)
                                            {
                                                if ((count_time_check2 % 2 == 0 && (int)garreriaMain.Customer == 54) || (int)garreriaMain.Customer != 54)
                                                {
                                                    if (!isTT1 || (int)garreriaMain.Customer == 54)
                                                    {
                                                        // For entries at 08:00, 12:00 and 13:00 with slot 1
                                                        // at 12:00, count_time_check2 is 2 and only
                                                        // 08:00–12:00 is summed.
                                                        for (int i = 0; i < count_time_check2 - 1; i += 2)
                                                        {
                                                            if (i % 2 == 0)
                                                            {
                                                                work_time += Cal_WT_In_Lot(lstTimeIn_Out[i], // thinhan
                                                                                     lstTimeIn_Out[i + 1],// thian
                                                                                     time_Of_Lot[2],// tbd
                                                                                     time_Of_Lot[3],// ktd
                                                                                     time_Of_Lot[4],// tbc
                                                                                     time_Of_Lot[5],// ktc
                                                                                     sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int i = 0; i < count_time_check2 - 1; i += 2)
                                                        {
                                                            if (i % 2 == 0)
                                                            {
                                                                work_time += Cal_WT_In_Lot(lstTimeIn_Out[i],//thoi gian ra vao 
                                                                                        lstTimeIn_Out[i + 1],//thoi gian cntsValid
                                                                                        time_Of_Lot[2],// thoi gian bdv
                                                                                        time_Of_Lot[3],//thoi gian ktv
                                                                                        time_Of_Lot[6],//tb donvi
                                                                                        time_Of_Lot[7],//tkdv
                                                                                        sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (leave1.Equals(string.Empty))
                                    {
                                        if ((int)garreriaMain.Customer == 54)
                                        {
                                            if (count_time_check % 2 != 0)
                                            {
                                                goto OutOfScript;
                                            }
                                        }

                                        if ((int)garreriaMain.Customer == 54)
                                        {
                                            for (int i = 0; i < lstTimeIn_Out.Length - 1; i += 2)
                                            {
                                                if (i % 2 == 0)
                                                {
                                                    work_time += Cal_WT_In_Lot(lstTimeIn_Out[i],//tgra vao
                                                                         lstTimeIn_Out[i + 1],//tg cantBeValid
                                                                         time_Of_Lot[2],//tbddv
                                                                         time_Of_Lot[3],//ktdv
                                                                         time_Of_Lot[4],//tbcdv
                                                                         time_Of_Lot[5],//ktcdv
                                                                         sothapphanWT);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (isTTC == false)//kh ap dung
                                            {
                                                if (lstTimeIn_Out.Length >= 2)
                                                {
                                                    if ((int)garreriaMain.Customer != 79)
                                                    {
                                                        for (int i = 0; i < lstTimeIn_Out.Length - 1; i += 2)
                                                        {
                                                            if (i % 2 == 0)
                                                            {
                                                                work_time += Cal_WT_In_Lot(lstTimeIn_Out[i],//tgra vao
                                                                                     lstTimeIn_Out[i + 1],//tg cantBeValid
                                                                                     time_Of_Lot[2],//tbddv
                                                                                     time_Of_Lot[3],//ktdv
                                                                                     time_Of_Lot[4],//tbcdv
                                                                                     time_Of_Lot[5],//ktcdv
                                                                                     sothapphanWT);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        work_time = Cal_WT_In_Lot(lstTimeIn_Out[0],
                                                                             lstTimeIn_Out[1],
                                                                             time_Of_Lot[2],
                                                                             time_Of_Lot[3],
                                                                             time_Of_Lot[4],
                                                                             time_Of_Lot[5],
                                                                             sothapphanWT);
                                                    }
                                                }
                                            }
                                            else //ap dung
                                            {
                                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                {
                                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                    {
                                                        if ((int)garreriaMain.Customer == 54)
                                                        {
                                                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                      time_Show_Inout[1],// thi cuoi
                                                                                      time_Of_Lot[2],// tbd
                                                                                      time_Of_Lot[3],// ktd
                                                                                      time_Of_Lot[4],// tbc
                                                                                      time_Of_Lot[5],// ktc
                                                                                      sothapphanWT);
                                                        }
                                                        else
                                                        {
                                                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                          time_Show_Inout[1],// thi cuoi
                                                                                          time_Of_Lot[2],// tbd
                                                                                          time_Of_Lot[3],// ktd
                                                                                          time_Of_Lot[4],// tbc
                                                                                          time_Of_Lot[5],// ktc
                                                                                          sothapphanWT);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (leave2.Equals(string.Empty))
                                    {
                                        // For customer 54, an odd count jumps to OutOfScript and
                                        // leaves work_time at 0.
                                        if ((int)garreriaMain.Customer == 54)
                                        {
                                            if (count_time_check % 2 != 0)
                                            {
                                                goto OutOfScript;
                                            }
                                        }

                                        if ((int)garreriaMain.Customer == 54)
                                        {
                                            // For customer 54, pairs start at index 2, skipping
                                            // the first pair, so the loop adds time only when
                                            // count_time_check is at least 4. time_Of_Lot[6] and
                                            // [7] fill the last two lot places.
                                            for (int i = 0; i < count_time_check - 3; i += 2)
                                            {
                                                if (i % 2 == 0)
                                                {
                                                    work_time += Cal_WT_In_Lot(lstTimeIn_Out[i + 2],  //tgra vao
                                                                         lstTimeIn_Out[i + 3],// tg cantBeValid
                                                                         time_Of_Lot[2],// tbddv
                                                                         time_Of_Lot[3],// ktdv
                                                                         time_Of_Lot[6],// tbcdv
                                                                         time_Of_Lot[7],// ktcdv
                                                                         sothapphanWT);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (isTTC == false)//kh ap dung
                                            {
                                                // For other customers with two or more entries, only
                                                // the first pair is timed, with time_Of_Lot[6] and
                                                // [7] in the last two lot places.
                                                if (lstTimeIn_Out.Length >= 2)
                                                {
                                                    work_time = Cal_WT_In_Lot(lstTimeIn_Out[0],
                                                                              lstTimeIn_Out[1],
                                                                              time_Of_Lot[2],
                                                                              time_Of_Lot[3],
                                                                              time_Of_Lot[6],
                                                                              time_Of_Lot[7],
                                                                              sothapphanWT);
                                                }
                                                else
                                                {
                                                    for (int i = 0; i < count_time_check - 1; i += 2)
                                                    {
                                                        if (i % 2 == 0)
                                                        {
                                                            work_time += Cal_WT_In_Lot(lstTimeIn_Out[i + 2],  //tgra vao
                                                                                 lstTimeIn_Out[i + 3],// tg cantBeValid
                                                                                 time_Of_Lot[2],// tbddv
                                                                                 time_Of_Lot[3],// ktdv
                                                                                 time_Of_Lot[6],// tbcdv
                                                                                 time_Of_Lot[7],// ktcdv
                                                                                 sothapphanWT);
                                                        }
                                                    }
                                                }
                                            }
                                            else//ap dung
                                            {
                                                if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                {
                                                    if (time_Show_Inout[1].CompareTo(GARRERIAMain.DATETIME_MIN) != 0)
                                                    {
                                                        if ((int)garreriaMain.Customer == 54)
                                                        {
                                                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                      time_Show_Inout[1],// thi cuoi
                                                                                      time_Of_Lot[2],// tbd
                                                                                      time_Of_Lot[3],// ktd
                                                                                      time_Of_Lot[4],// tbc
                                                                                      time_Of_Lot[5],// ktc
                                                                                      sothapphanWT);
                                                        }
                                                        else
                                                        {
                                                            work_time = Cal_WT_In_Lot(time_Show_Inout[0], // thidinh
                                                                                          time_Show_Inout[1],// thi cuoi
                                                                                          time_Of_Lot[2],// tbd
                                                                                          time_Of_Lot[3],// ktd
                                                                                          time_Of_Lot[4],// tbc
                                                                                          time_Of_Lot[5],// ktc
                                                                                          sothapphanWT);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With both leave codes set, no time is counted.
                                        work_time = 0;
                                    }
                                }
                                // Target of the customer 54 odd-count jumps, which skip the
                                // remaining work-time steps.
                                OutOfScript: ;
                            }
                        }
                        else //ap dung
                        {
                            // This branch computes no work time and does not set count_time_check.
                            // It only chooses slots 0 and 1 from the reduced list.
                            bool isMultipleCheckTime = Convert.ToBoolean(rowShiftInfo["Multiple_Check"]);
                            DateTime[] lstTimeIn__Out = CreateTimeInOut(allTimeCheckEmp, time_Of_Lot[0], isMultipleCheckTime, time_Of_Lot[1]);

                            int count_time = 0;
                            int TrongLot1 = 0;
                            int TrongLot2 = 0;
                            // TrongLot1 counts entries at or before time_Of_Lot[1], and count_time
                            // counts all entries. Entries at 07:55, 11:30, 13:05 and 17:02, with
                            // time_Of_Lot[1] at 12:00, give TrongLot1 2 and count_time 4.
                            for (int i = 0; i < lstTimeIn__Out.Length; ++i)
                            {
                                //trong lot 1
                                if (lstTimeIn__Out[i].CompareTo(time_Of_Lot[1]) <= 0)
                                {
                                    ++TrongLot1;
                                }
                                ++count_time;
                            }

                            if (count_time <= 1)
                            {
                                if (lstTimeIn__Out.Length > 1)
                                {
                                    if (time_Of_Lot[4].TimeOfDay == new TimeSpan(12, 0, 0))
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                        time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                    }
                                    else
                                    {
                                        if (time_Show_Inout[0].CompareTo(GARRERIAMain.DATETIME_MIN) == 0 && leave1.Equals(string.Empty))
                                        {
                                            time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                        }
                                        else
                                        {
                                            time_Show_Inout[0] = lstTimeIn__Out[0];
                                        }
                                    }
                                }
                            }

                            if (count_time >= 2)
                            {
                                // With neither leave1 nor leave2 set, slot 0 takes the first entry
                                // and slot 1 the last.
                                if (leave1.Equals(string.Empty))
                                {
                                    if (leave2.Equals(string.Empty))
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                        time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                    }
                                    else
                                    {
                                        // With leave2 set, slot 0 takes the first entry.
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                        // TrongLot1 is used as an index, capped at the last
                                        // punch. When every punch falls in lot 1, the last punch
                                        // is used.
                                        time_Show_Inout[1] = lstTimeIn__Out[Math.Min(TrongLot1, lstTimeIn__Out.Length - 1)];
                                        if (TrongLot1 > 0)
                                        {
                                            time_Show_Inout[0] = lstTimeIn__Out[0];
                                        }

                                        if (TrongLot2 > 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                        }
                                    }
                                }
                                else if (TrongLot1 >= 2)
                                {
                                    if (leave1.Equals(string.Empty) && TrongLot1 >= 0)
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                    }
                                    else
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                    }

                                    if (TrongLot2 >= 2)
                                    {
                                        time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - TrongLot2];
                                        time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - TrongLot2];
                                    }
                                    else if (TrongLot2 == 0)
                                    {
                                        // For entries at 07:55, 11:30 and 13:05 with
                                        // time_Of_Lot[1] at 12:00, TrongLot1 is 2 and slot 1 takes
                                        // 13:05, the first entry after lot 1.
                                        if (leave2.Equals(string.Empty) && TrongLot1 >= 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn__Out[Math.Min(TrongLot1, lstTimeIn__Out.Length - 1)];
                                        }
                                        else
                                        {
                                            if (isTTC == false)
                                            {
                                                if (lstTimeIn__Out[TrongLot1].CompareTo(isTT1) <= 0)
                                                {
                                                    time_Show_Inout[0] = lstTimeIn__Out[TrongLot1];
                                                }
                                                else
                                                {
                                                    time_Show_Inout[0] = lstTimeIn__Out[TrongLot1];
                                                }
                                            }
                                            else
                                            {
                                                time_Show_Inout[1] = lstTimeIn__Out[Math.Min(TrongLot1, lstTimeIn__Out.Length - 1)];
                                            }
                                        }
                                    }
                                }
                                else if (TrongLot2 >= 2)
                                {
                                    if (leave1.Equals(string.Empty))
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                    }
                                    else
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[0];
                                    }

                                    time_Show_Inout[0] = lstTimeIn__Out[TrongLot2];
                                    time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                }
                                else if (TrongLot1 == 0)
                                {
                                    // With leave1 set and no entry at or before time_Of_Lot[1],
                                    // slots 0 and 1 first take the first two entries.
                                    time_Show_Inout[0] = lstTimeIn__Out[0];
                                    time_Show_Inout[1] = lstTimeIn__Out[1];

                                    if (TrongLot2 > 0)
                                    {
                                        time_Show_Inout[0] = lstTimeIn__Out[TrongLot1 + TrongLot2];
                                        time_Show_Inout[1] = lstTimeIn__Out[lstTimeIn__Out.Length - 1];
                                    }
                                    else if (TrongLot2 == 0)
                                    {
                                        // TrongLot1 is 0 here, so entry 0 falls after
                                        // time_Of_Lot[1] and this test fails. Slot 1 is then set
                                        // to entry 0, the same entry as slot 0.
                                        if (lstTimeIn__Out[TrongLot1].CompareTo(time_Of_Lot[1]) <= 0)
                                        {
                                            time_Show_Inout[1] = lstTimeIn__Out[TrongLot1];
                                        }
                                        else
                                        {
                                            time_Show_Inout[1] = lstTimeIn__Out[TrongLot1 + TrongLot2];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended after a TCO_Card_ID label and logged through
                // ExceptionManager. The method then returns normally, and each output keeps the
                // value it reached before the failure.
                msg = msg + "\r\n" + " TCO_Card_ID: " + ex.Message;
                ExceptionManager.SaveLogError(msg, ex);
            }
        }
    }
}
