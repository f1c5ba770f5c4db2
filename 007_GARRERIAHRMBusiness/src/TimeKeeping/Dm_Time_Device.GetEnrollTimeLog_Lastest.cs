/*
 * Pulls attendance punches from one TCP-connected time clock and stores the new ones as rows of
 * Dm_Time_Checkinout. The machine row found in this object's DataTable supplies the address, port
 * and SDK type. The window for records runs from the latest stored Date_Time for that machine, or
 * six months before today when none exists, up to the current server minute. The device is
 * connected and disabled, its log is read record by record through one of several SDK read loops,
 * and then it is clock-synced, re-enabled and disconnected. Each in-window record with a positive
 * enrollment number is either written at once through sqlHelper or queued in a Dm_Time_CheckInOut
 * list that is saved in one batch at the end, depending on configuration.
 */
using DevExpress.XtraPrinting;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {

        /// <summary>
        /// Returns true only when the device was reached and one of the two log read calls
        /// succeeded; every other path returns false and puts the reason in status. num_new_log is
        /// added to and never reset, so the caller's starting value counts toward both the reported
        /// total and the test that decides whether queued rows are saved. is_getNew is passed
        /// straight to ReadLastestLogData. is_clean asks for the device log to be cleared after a
        /// successful read.
        /// </summary>
        public bool GetEnrollTimeLog_Lastest(int Machine_Id, int is_getNew, bool is_clean, ref string status, ref int num_new_log)
        {
            // This outer try turns any exception into a false result with the exception message in
            // status, after re-enabling and disconnecting the device. That includes errors
            // rethrown from the read loops, conversion errors on machine columns, and
            // ArgumentOutOfRangeException from an impossible date sent by the device.
            try
            {
            // These locals are ref slots that the device read calls fill for each record. The
            // loops rebuild punchTime from the year-to-minute fields and drop idwSecond.
            int idwYear=default, idwMonth = default, idwDay = default, idwHour = default, idwMinute = default, idwSecond = default;
            // Like idwWorkCode1, this only receives output that a read call's signature requires;
            // it is never written to any row.
            int idwMachineNumberCode = default;

            // Ends up in the INOUTTIME column of each new row.
            int idwVerifyMode = default;
            // Ends up in INOUT_TYPE_ID.
            int idwInOutMode = default;
            // idwTaskID becomes WORKCODE in the queued rows of the TFT loops; idwEnrollNumber is
            // the numeric employee key used by the GetGeneralExtLogData loops.
            int idwTaskID = default, idwEnrollNumber = default;

            // Filled by the SSR read calls but not stored anywhere.
            string MachineNumberCode = "", EnrollNumberCode = "";

            int idwWorkCode1 = default;

            // Holds the lookup query first. The SSR loops later reuse it as the ref slot through
            // which the device returns the enrollment number as text.
            string sql;
            DateTime punchTime;
            // Server time is read once here. It fixes the window's upper bound and is the
            // UPDATE_TIME of every queued row, so all rows queued in one call share one timestamp.
            DateTime dt = Functions.GetDateTimeServer(GARRERIAMain);
            // Today's midnight is only kept as the base for the six-month fallback; it is replaced
            // either by the last stored punch or by that fallback.
            DateTime date = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);

            // Upper bound of the window is the server time cut to the minute. A server reading of
            // 10:42:37 gives 10:42:00, so a punch at 10:42 passes but one at 10:43, from a device
            // clock running ahead, is skipped.
            DateTime dateFrom = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, 0);

            DataRow drMachine;
            // Rows.Find searches by the table's primary key, so the machine must already be loaded
            // in this object's DataTable; a miss ends the call with the machine-error status.
            drMachine = this.DataTable.Rows.Find(Machine_Id);

            if (drMachine != null)
            {
                // Fetches the newest Date_Time already stored for this machine, which becomes the
                // start of the import window.
                sql = string.Format(
                   @"select top 1 Date_Time from Dm_Time_Checkinout (nolock) where Machine_Id = @Machine_Id
                    order by Date_Time desc", Functions.FromDateToData(Functions.GetDateTimeServer(GARRERIAMain).ToString("dd/MM/yyyy"), DataType.Data), "26/11/2014")
                    ;
                // The machine id goes in as a typed Int32 parameter instead of being written into
                // the query text.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                //adds the parameters to the command.
                GARRERIAMain.DbMain.AddInParameter(cmd, "@Machine_Id", DbType.Int32, Machine_Id);
                // ExecuteScalar gives the first column of the first row, or null when the machine
                // has no stored punches.
                object lastPunchTime = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                // Both null and DBNull are treated as having no earlier punch.
                if (lastPunchTime != null && lastPunchTime != DBNull.Value)
                {
                    // The lower bound keeps the stored time exactly. Stored punches carry zero
                    // seconds, so a device record equal to the last stored punch passes the
                    // inclusive test again. Where the de-duplication branch is active, the
                    // FindTimeLog check is what keeps it from being stored twice.
                    date = Convert.ToDateTime(lastPunchTime);
                }
                else
                {
                    // With no history, the window reaches back six months from today's midnight.
                    // AddMonths moves a day that does not exist in the target month to that
                    // month's last day.
                    date = date.AddMonths(-6);
                }


                // Collects the rows queued through AddNew for a single batch save at the end; it
                // is created with the window start.
                Dm_Time_CheckInOut dmTimeCheckInout = new Dm_Time_CheckInOut(GARRERIAMain, date);
                // Set before any row is added; the queued rows are later saved through UpdateData.
                dmTimeCheckInout.Edit_list = true;
                // Only TCP-type machines are read. Any other device_type_id ends the call with the
                // not-connectable status, and no device call is made.
                if (Convert.ToString(drMachine["device_type_id"]) == Dm_Connect_Type_List.TCP)
                {
                    string stIPAddress = string.Empty;
                    stIPAddress = drMachine["ip_address"].ToString();
                    string ip = string.Empty;
                    // ip_local is the default address.
                    ip = drMachine["ip_local"].ToString();
                    int port = 5005;
                    // The 5005 default is always overwritten. The port comes from the door_serial
                    // column, and a null or non-numeric value throws into the outer catch.
                    port = Convert.ToInt32(drMachine["door_serial"]);
                    // As coded, when use_local is true, ip_address replaces ip_local, but only if
                    // it has more than four characters. An empty or very short value falls back to
                    // ip_local.
                    if (Convert.ToBoolean(drMachine["use_local"]))
                    {
                        if (stIPAddress.Length > 4)
                        {
                            ip = stIPAddress;
                        }
                    }
                    // Passed to ConnectToDevice and, when is_clean is set, to ClearTimeLog.
                    int databitBaudrate = Convert.ToInt32(drMachine["databit_baudrate"]);
                    // If connecting fails, no enable or disable call is made and the method
                    // returns false with the cannot-connect status.
                    if (this.ConnectToDevice(ip, port, databitBaudrate))
                    {
                        // Disables the device while its log is read. Every later exit calls
                        // EnableDevice with true, including the outer catch; this result is not
                        // checked.
                        bool b_enable = Device.EnableDevice(Machine_Id, false);
                        bool check = false;

                        // First tries a read limited to records from the window start, passing its
                        // year to minute, zero seconds and is_getNew. If that fails,
                        // ReadGeneralLogData reads the whole log. The loops below filter by time
                        // either way, so the fallback only means more records to scan.
                        if (Device.ReadLastestLogData(Machine_Id, is_getNew, date.Year, date.Month, date.Day, date.Hour, date.Minute, 0))
                        {
                            check = true;
                        }
                        else if (Device.ReadGeneralLogData(Machine_Id))
                        {
                            check = true;
                        }

                        // Counts every record the loops pull, in or out of the window. It appears
                        // in the status next to the number stored, for example 12 stored out of
                        // 340 read.
                        int count = 0;
                        if (check)
                        {
                            // For TFT machines the SDK type then picks the read loop. Arithmetic_9
                            // uses numeric enrollment numbers, ZK or a MACHINE_BIOTIME_TYPE of "0"
                            // uses SSR_GetGeneralLogData, and ZKFace uses the mask variant. A TFT
                            // machine that matches none of these reads no records, leaving count
                            // at 0. Non-TFT machines use GetGeneralExtLogData.
                            if (Device.IsTFTMachine(Machine_Id))
                            {
                                // device_sdk_type is compared to Device_Type.Arithmetic_9 as text.
                                if (Convert.ToString(drMachine["device_sdk_type"]) == Device_Type.Arithmetic_9)
                                {
                                    // Each successful call yields the next record, and the loop
                                    // ends when the call returns false.
                                    while (Device.GetGeneralExtLogData(Machine_Id, ref idwTaskID, ref idwEnrollNumber, ref idwWorkCode1, ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond
                                            , ref idwMachineNumberCode, ref idwVerifyMode, ref idwInOutMode))
                                    {
                                        // Seconds are dropped, so punches are compared and stored
                                        // at minute precision. Invalid fields from the device make
                                        // this constructor throw, which ends the whole import
                                        // through the outer catch. Queued rows are then left
                                        // unsaved, while rows already written one by one remain.
                                        punchTime = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                        count += 1;
                                        // Keeps only records where date <= punchTime <= dateFrom.
                                        // Records outside this window are counted but not stored.
                                        if (punchTime.CompareTo(date) >= 0)
                                        {
                                            // Both ends are inclusive. With a window start of
                                            // 08:15 and an end of 10:42, punches at 08:15 and
                                            // 10:42 pass, while 08:14 and 10:43 do not.
                                            if (punchTime.CompareTo(dateFrom) <= 0)
                                            {
                                                // Records with an enrollment number of zero or below
                                                // are skipped.
                                                if (idwEnrollNumber > 0)
                                                {
                                                    // An IS_NOT_UPDATE_NEW_TIMELOG value of "1" turns on
                                                    // a duplicate check against dmTimeCheckInout's rows.
                                                    // Any other value stores every in-window record
                                                    // without a lookup.
                                                    if (GARRERIAMain.GlobalConfigs.GetConfig("IS_NOT_UPDATE_NEW_TIMELOG") == "1")
                                                    {
                                                        // rows is the table's own collection, not a copy, so
                                                        // the Clear below empties dmTimeCheckInout.DataTable
                                                        // itself.
                                                        var rows = dmTimeCheckInout.DataTable.Rows;
                                                        // Once the cached table passes 70000 rows it is
                                                        // emptied. From then on, FindTimeLog only sees rows
                                                        // added after the clear, and rows that were added
                                                        // but not yet saved are written by UpdateData
                                                        // before the clear.
                                                        if (rows.Count > 70000)
                                                        {
                                                            dmTimeCheckInout.UpdateData();
                                                            rows.Clear();
                                                        }
                                                        // FindTimeLog gets the enrollment number, machine
                                                        // and minute-precision time; a non-null result skips
                                                        // the record.
                                                        if (this.FindTimeLog(rows, idwEnrollNumber, Machine_Id, punchTime) == null)
                                                        {
                                                            // A USE_GEN_KEY_TIMELOG value of "1" writes each
                                                            // record to the database immediately through
                                                            // sqlHelper. Any other value queues it with AddNew
                                                            // for the batch save at the end.
                                                            if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                            {
                                                                // Fetches a row for the condition checkin_out_id=0,
                                                                // which supplies the Dm_Time_Checkinout columns to
                                                                // fill; UpdateOne then writes it.
                                                                DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                dr["MACHINE_ID"] = Machine_Id;
                                                                dr["DATE_TIME"] = punchTime;
                                                                // INOUTDATE keeps only the calendar day of the
                                                                // punch.
                                                                dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                // The device's verify mode is stored in INOUTTIME.
                                                                dr["INOUTTIME"] = idwVerifyMode;
                                                                dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                                // This immediate-write path stores WORKCODE 0, while
                                                                // the queued path of the same loop stores idwTaskID.
                                                                dr["WORKCODE"] = 0;
                                                                dr["INTYPE"] = 0;
                                                                dr["DESCRIPTION"] = "";
                                                                dr["data_type_id"] = Data_Type.Import_From_Device;

                                                               
                                                                // The immediate path stamps each row with a fresh
                                                                // server time, which costs one server query per
                                                                // record. The queued path uses dt instead.
                                                                dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                                // Written now, so these rows stay stored even if a
                                                                // later record throws.
                                                                this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                // Counted together with queued rows, so the final
                                                                // num_new_log > 0 test also runs UpdateData when
                                                                // only immediate writes happened.
                                                                num_new_log += 1;
                                                            }
                                                            else
                                                            {
                                                                // Queued in dmTimeCheckInout; nothing reaches the
                                                                // database until UpdateData runs, either at the
                                                                // 70000-row flush or after the loop.
                                                                DataRow dr = dmTimeCheckInout.AddNew();
                                                                dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                dr["MACHINE_ID"] = Machine_Id;
                                                                dr["DATE_TIME"] = punchTime;
                                                                dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                dr["INOUTTIME"] = idwVerifyMode;
                                                                dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                                dr["WORKCODE"] = idwTaskID;
                                                                dr["INTYPE"] = 0;
                                                                dr["DESCRIPTION"] = "";
                                                                dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                dr["UPDATE_TIME"] = dt;
                                                                // EndEdit commits the field changes into the row
                                                                // before the next record is read.
                                                                dr.EndEdit();
                                                                num_new_log += 1;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Without the duplicate check, every in-window
                                                        // record with a positive enrollment number is
                                                        // stored. Records imported by an earlier call are
                                                        // stored again if they fall inside the window.
                                                        if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                        {
                                                            // Same immediate write as in the checked branch,
                                                            // without FindTimeLog.
                                                            DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                            dr["MACHINE_ID"] = Machine_Id;
                                                            dr["DATE_TIME"] = punchTime;
                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                            dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                            dr["WORKCODE"] = 0;
                                                            dr["INTYPE"] = 0;
                                                            dr["DESCRIPTION"] = "";
                                                            dr["data_type_id"] = Data_Type.Import_From_Device;


                                                            dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                            this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                            num_new_log += 1;
                                                        }
                                                        else
                                                        {
                                                            // Queued without any duplicate check.
                                                            DataRow dr = dmTimeCheckInout.AddNew();
                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                            dr["MACHINE_ID"] = Machine_Id;
                                                            dr["DATE_TIME"] = punchTime;
                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                            dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                            dr["WORKCODE"] = idwTaskID;
                                                            dr["INTYPE"] = 0;
                                                            dr["DESCRIPTION"] = "";
                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                            dr["UPDATE_TIME"] = dt;
                                                            dr.EndEdit();
                                                            num_new_log += 1;
                                                        }

                                                    
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {

                                    // ZK SDK machines, and any TFT machine when
                                    // MACHINE_BIOTIME_TYPE is "0", use the SSR read, which returns
                                    // the enrollment number as text in sql.
                                    if (Convert.ToString(drMachine["device_sdk_type"]) == Device_Sdk_Type.ZK || Convert.ToString(GARRERIAMain.GlobalConfigs.GetConfig("MACHINE_BIOTIME_TYPE")) == "0")
                                    {
                                        while (Device.SSR_GetGeneralLogData(Machine_Id, ref sql, ref idwTaskID, ref idwEnrollNumber, ref idwYear,
                                            ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond, ref idwVerifyMode, ref idwInOutMode,
                                            ref MachineNumberCode, ref EnrollNumberCode))
                                        {
                                            // The inner catch rethrows, so any error still ends
                                            // the import through the outer catch.
                                            try
                                            {
                                                // count rises before the parse, so records with
                                                // non-numeric enrollment text are still counted.
                                                count += 1;
                                                int empcode_temp = 0;
                                                // Only numeric enrollment text is stored; anything
                                                // else is counted and skipped. The text itself, not
                                                // the parsed value, goes into ENROLLNUMBER and
                                                // FindTimeLog, so "007" keeps its leading zeros.
                                                if (int.TryParse(sql,out empcode_temp))
                                                {
                                                    punchTime = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                                    // Same inclusive window as the Arithmetic_9 loop,
                                                    // checked only after the enrollment text parses.
                                                    if (punchTime.CompareTo(date) >= 0)
                                                    {

                                                        if (punchTime.CompareTo(dateFrom) <= 0)
                                                        {
                                                            // The parsed value must be positive; "0" or "-5"
                                                            // parses but is skipped.
                                                            if (empcode_temp > 0)
                                                            {
                                                                if (GARRERIAMain.GlobalConfigs.GetConfig("IS_NOT_UPDATE_NEW_TIMELOG") == "1")
                                                                {
                                                                    var rows = dmTimeCheckInout.DataTable.Rows;
                                                                    if (rows.Count > 70000)
                                                                    {
                                                                        dmTimeCheckInout.UpdateData();
                                                                        rows.Clear();
                                                                    }
                                                                    // This FindTimeLog call takes the enrollment number
                                                                    // as text.
                                                                    if (this.FindTimeLog(rows, sql, Machine_Id, punchTime) == null)
                                                                    {
                                                                        if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                                        {
                                                                            DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                            dr["MACHINE_ID"] = Machine_Id;
                                                                            dr["DATE_TIME"] = punchTime;
                                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                                            // ENROLLNUMBER is set from the text, not from the
                                                                            // parsed integer.
                                                                            dr["ENROLLNUMBER"] = sql;
                                                                            dr["WORKCODE"] = 0;
                                                                            dr["INTYPE"] = 0;
                                                                            dr["DESCRIPTION"] = "";
                                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                           
                                                                            dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                                            this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                            num_new_log += 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            DataRow dr = dmTimeCheckInout.AddNew();
                                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                            dr["MACHINE_ID"] = Machine_Id;
                                                                            dr["DATE_TIME"] = punchTime;
                                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                                            dr["ENROLLNUMBER"] = sql;
                                                                            dr["WORKCODE"] = idwTaskID;
                                                                            dr["INTYPE"] = 0;
                                                                            dr["DESCRIPTION"] = "";
                                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                            dr["UPDATE_TIME"] = dt;
                                                                            dr.EndEdit();
                                                                            num_new_log += 1;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // De-duplication is off here, so every qualifying
                                                                    // record is stored.
                                                                    if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                                    {
                                                                        DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                        dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                        dr["MACHINE_ID"] = Machine_Id;
                                                                        dr["DATE_TIME"] = punchTime;
                                                                        dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                        dr["INOUTTIME"] = idwVerifyMode;
                                                                        dr["ENROLLNUMBER"] = sql;
                                                                        dr["WORKCODE"] = 0;
                                                                        dr["INTYPE"] = 0;
                                                                        dr["DESCRIPTION"] = "";
                                                                        dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                       
                                                                        dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                                        this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                        num_new_log += 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        DataRow dr = dmTimeCheckInout.AddNew();
                                                                        dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                        dr["MACHINE_ID"] = Machine_Id;
                                                                        dr["DATE_TIME"] = punchTime;
                                                                        dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                        dr["INOUTTIME"] = idwVerifyMode;
                                                                        dr["ENROLLNUMBER"] = sql;
                                                                        dr["WORKCODE"] = idwTaskID;
                                                                        dr["INTYPE"] = 0;
                                                                        dr["DESCRIPTION"] = "";
                                                                        dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                        dr["UPDATE_TIME"] = dt;
                                                                        dr.EndEdit();
                                                                        num_new_log += 1;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                        }
                                    }
                                    else if (Convert.ToString(drMachine["device_sdk_type"]) == Device_Sdk_Type.ZKFace)
                                    {
                                        // oldEventType and readMark are extra ref slots of the
                                        // mask read; they start at 0 and are not read afterwards.
                                        int oldEventType = 0;
                                        int readMark = 0;

                                        // ZKFace machines read with the mask variant. The parsing,
                                        // window, positive-number and storage steps below follow
                                        // the SSR loop above.
                                        while (Device.SSR_GetGeneralLogDataWithMask(Machine_Id, ref sql, ref idwTaskID, ref idwEnrollNumber, ref idwYear,
                                            ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond, ref idwVerifyMode, ref idwInOutMode,
                                            ref MachineNumberCode, ref EnrollNumberCode, ref oldEventType, ref readMark))
                                        {
                                            try
                                            {
                                                count += 1;
                                                int empcode_temp = 0;
                                                // As in the SSR loop, a non-numeric enrollment text
                                                // is counted but not stored.
                                                if (int.TryParse(sql, out empcode_temp))
                                                {
                                                    punchTime = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                                    if (punchTime.CompareTo(date) >= 0)
                                                    {

                                                        if (punchTime.CompareTo(dateFrom) <= 0)
                                                        {
                                                            if (empcode_temp > 0)
                                                            {
                                                                if (GARRERIAMain.GlobalConfigs.GetConfig("IS_NOT_UPDATE_NEW_TIMELOG") == "1")
                                                                {
                                                                    var rows = dmTimeCheckInout.DataTable.Rows;
                                                                    if (rows.Count > 70000)
                                                                    {
                                                                        dmTimeCheckInout.UpdateData();
                                                                        rows.Clear();
                                                                    }
                                                                    // Duplicate check on the enrollment text, machine
                                                                    // and punch minute.
                                                                    if (this.FindTimeLog(rows, sql, Machine_Id, punchTime) == null)
                                                                        {
                                                                        if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                                        {
                                                                            DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                            dr["MACHINE_ID"] = Machine_Id;
                                                                            dr["DATE_TIME"] = punchTime;
                                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                                            dr["ENROLLNUMBER"] = sql;
                                                                            dr["WORKCODE"] = 0;
                                                                            dr["INTYPE"] = 0;
                                                                            dr["DESCRIPTION"] = "";
                                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                            this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                            num_new_log += 1;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Queued path of the ZKFace loop; it stores
                                                                            // idwTaskID as WORKCODE and dt as UPDATE_TIME.
                                                                            DataRow dr = dmTimeCheckInout.AddNew();
                                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                            dr["MACHINE_ID"] = Machine_Id;
                                                                            dr["DATE_TIME"] = punchTime;
                                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                                            dr["ENROLLNUMBER"] = sql;
                                                                            dr["WORKCODE"] = idwTaskID;
                                                                            dr["INTYPE"] = 0;
                                                                            dr["DESCRIPTION"] = "";
                                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                            dr["UPDATE_TIME"] = dt;
                                                                            dr.EndEdit();
                                                                            num_new_log += 1;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // De-duplication is off here, so each qualifying
                                                                    // ZKFace record is stored.
                                                                    if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                                    {
                                                                        DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                        dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                        dr["MACHINE_ID"] = Machine_Id;
                                                                        dr["DATE_TIME"] = punchTime;
                                                                        dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                        dr["INOUTTIME"] = idwVerifyMode;
                                                                        dr["ENROLLNUMBER"] = sql;
                                                                        dr["WORKCODE"] = 0;
                                                                        dr["INTYPE"] = 0;
                                                                        dr["DESCRIPTION"] = "";
                                                                        dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                        this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                        num_new_log += 1;
                                                                    }
                                                                    else
                                                                    {
                                                                        DataRow dr = dmTimeCheckInout.AddNew();
                                                                        dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                        dr["MACHINE_ID"] = Machine_Id;
                                                                        dr["DATE_TIME"] = punchTime;
                                                                        dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                        dr["INOUTTIME"] = idwVerifyMode;
                                                                        dr["ENROLLNUMBER"] = sql;
                                                                        dr["WORKCODE"] = idwTaskID;
                                                                        dr["INTYPE"] = 0;
                                                                        dr["DESCRIPTION"] = "";
                                                                        dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                        dr["UPDATE_TIME"] = dt;
                                                                        dr.EndEdit();
                                                                        num_new_log += 1;
                                                                    }


                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                    // Non-TFT machines use the numeric GetGeneralExtLogData read.
                                    // Here both the immediate and the queued paths store WORKCODE
                                    // 0.
                                    while (Device.GetGeneralExtLogData(Machine_Id, ref idwTaskID, ref idwEnrollNumber, ref idwWorkCode1, ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond
                                            , ref idwMachineNumberCode, ref idwVerifyMode, ref idwInOutMode))
                                    {
                                        punchTime = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                        count += 1;
                                        // The window test and the positive-number rule match the
                                        // TFT numeric loop.
                                        if (punchTime.CompareTo(date) >= 0)
                                        {
                                            if (punchTime.CompareTo(dateFrom) <= 0)
                                            {
                                                if (idwEnrollNumber > 0)
                                                {
                                                    if (GARRERIAMain.GlobalConfigs.GetConfig("IS_NOT_UPDATE_NEW_TIMELOG") == "1")
                                                    {
                                                        var rows = dmTimeCheckInout.DataTable.Rows;
                                                        if (rows.Count > 70000)
                                                        {
                                                            dmTimeCheckInout.UpdateData();
                                                            rows.Clear();
                                                        }
                                                        // Numeric FindTimeLog call, as in the Arithmetic_9
                                                        // loop.
                                                        if (this.FindTimeLog(rows,idwEnrollNumber,Machine_Id,punchTime)==null)
                                                        {
                                                            if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                            {
                                                                DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                                dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                dr["MACHINE_ID"] = Machine_Id;
                                                                dr["DATE_TIME"] = punchTime;
                                                                dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                dr["INOUTTIME"] = idwVerifyMode;
                                                                dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                                dr["WORKCODE"] = 0;
                                                                dr["INTYPE"] = 0;
                                                                dr["DESCRIPTION"] = "";
                                                                dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                
                                                                dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                                this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                                num_new_log += 1;
                                                            }
                                                            else
                                                            {
                                                                // Queued for the batch save, stamped with dt.
                                                                DataRow dr = dmTimeCheckInout.AddNew();
                                                                dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                                dr["MACHINE_ID"] = Machine_Id;
                                                                dr["DATE_TIME"] = punchTime;
                                                                dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                                dr["INOUTTIME"] = idwVerifyMode;
                                                                dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                                dr["WORKCODE"] = 0;
                                                                dr["INTYPE"] = 0;
                                                                dr["DESCRIPTION"] = "";
                                                                dr["data_type_id"] = Data_Type.Import_From_Device;

                                                                dr["UPDATE_TIME"] = dt;
                                                                dr.EndEdit();
                                                                num_new_log += 1;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Reached when de-duplication is off; each in-window
                                                        // record is stored.
                                                        if (GARRERIAMain.SpConfigs.GetReader(Global.Config_Real.USE_GEN_KEY_TIMELOG) == "1")
                                                        {
                                                            DataRow dr = this.GARRERIAMain.sqlHelper.SelectByTableNameAndCondition("Dm_Time_Checkinout", "checkin_out_id=0");

                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                            dr["MACHINE_ID"] = Machine_Id;
                                                            dr["DATE_TIME"] = punchTime;
                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                            dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                            dr["WORKCODE"] = 0;
                                                            dr["INTYPE"] = 0;
                                                            dr["DESCRIPTION"] = "";
                                                            dr["data_type_id"] = Data_Type.Import_From_Device;


                                                            dr["UPDATE_TIME"] = Functions.GetDateTimeServer(GARRERIAMain);

                                                            this.GARRERIAMain.sqlHelper.UpdateOne(dr);
                                                            num_new_log += 1;
                                                        }
                                                        else
                                                        {
                                                            DataRow dr = dmTimeCheckInout.AddNew();
                                                            dr["INOUT_TYPE_ID"] = idwInOutMode;
                                                            dr["MACHINE_ID"] = Machine_Id;
                                                            dr["DATE_TIME"] = punchTime;
                                                            dr["INOUTDATE"] = new DateTime(idwYear, idwMonth, idwDay);

                                                            dr["INOUTTIME"] = idwVerifyMode;
                                                            dr["ENROLLNUMBER"] = idwEnrollNumber;
                                                            dr["WORKCODE"] = 0;
                                                            dr["INTYPE"] = 0;
                                                            dr["DESCRIPTION"] = "";
                                                            dr["data_type_id"] = Data_Type.Import_From_Device;

                                                            dr["UPDATE_TIME"] = dt;
                                                            dr.EndEdit();
                                                            num_new_log += 1;
                                                        }


                                                    }
                                                }
                                            }
                                        }
                                    }
                            }
                        }
                        else
                        {

                                // Reached when both log reads failed. The device clock is still
                                // set to server time, and the device is re-enabled and
                                // disconnected before returning false.
                                if (SyncDateTimeMachines(Convert.ToInt32(Machine_Id), Functions.GetDateTimeServer(GARRERIAMain)))
                                {
                                    status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgDateTimeMachineSynced", null);
                                }
                                else
                                {
                                    status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgDateTimeMachineNotSynced", null);
                                }

                                // status becomes the msgGetTimeLogSuccess template with a carriage
                                // return and the sync message as its two arguments.
                                status = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogSuccess", null), "\r", status);

                                b_enable = Device.EnableDevice(Machine_Id, true);
                                DisConnectToDevice();
                                // Here false means no log could be read; num_new_log is unchanged.
                                return false;
                        }
                            // After a read, the device clock is set to server time; the result
                            // only decides which sync message status holds.
                            if (SyncDateTimeMachines(Convert.ToInt32(Machine_Id), Functions.GetDateTimeServer(GARRERIAMain)))
                            {
                                status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgDateTimeMachineSynced", null);
                            }
                            else
                            {
                                status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgDateTimeMachineNotSynced", null);
                            }

                            // Reverses the disable done before the read, before the connection is
                            // closed.
                            bool b_enable_off = Device.EnableDevice(Machine_Id, true);
                        DisConnectToDevice();
                        // Queued rows are saved only when num_new_log is above zero.
                        if (num_new_log > 0)
                            {
                                // Writes every row still queued in dmTimeCheckInout.
                                dmTimeCheckInout.UpdateData();

                                // The success template is filled with a carriage return and a text
                                // holding the stored count, count and the sync message.
                                status = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogSuccess", null), "\r", GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogSuccessNum", null) + " = " + num_new_log.ToString() +", count all = "+ count + "," + " " + status);
                            }
                            else
                            {
                                // The not-success text is first put in front of the sync message.
                                status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogNotSuccess", null) + status;
                                
                                // The combined text from the line above becomes the tail of the
                                // final message, built from the not-success template with the
                                // stored count and count.
                                status = string.Format(GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogNotSuccess", null), "\r", GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgGetTimeLogSuccessNum", null) + " = " + num_new_log.ToString() + " (Số nhật ký < số máy)," + count + "\r" + " " + status);
                            }
                        // Clearing runs after the save above and after the disconnect, with the
                        // same address, port and baud. It runs whenever is_clean is set, whether
                        // or not any record was stored.
                        if (is_clean)
                            {
                                this.ClearTimeLog(Machine_Id, ip, port, databitBaudrate);
                            }
                    


                        // true means the log was read, even if nothing new was stored.
                        return true;
                    }
                    else
                    {
                        // The device was never disabled on this path, so nothing is re-enabled.
                        status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgCanNotConnectMachine", null);
                        return false;
                    }
                }
                else
                {
                    // Machine type is not TCP; no connection was attempted.
                    status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgMachineTypeNotConnection", null);
                    return false;
                }
            }
            else
            {
                // Machine_Id was not found in this object's DataTable.
                status = GARRERIAMain.ResourceManager.GetLocalizedText("TimeKeeping.Machines.msgMachineError", null);
                return false;
            }
            }
            catch (Exception ex)
            {
                // Runs for any exception, whether thrown before or after the connection, and
                // always tries to re-enable and disconnect the device. Exceptions from these two
                // calls are not caught here.
                bool b_enable_error = Device.EnableDevice(Machine_Id, true);
                DisConnectToDevice();
                // Only the exception message reaches the caller.
                status = ex.Message;
                return false;
            }
        }


    }
}
