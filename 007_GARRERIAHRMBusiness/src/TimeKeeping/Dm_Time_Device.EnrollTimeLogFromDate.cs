/*
 * Pulls attendance punches from a time clock reached over TCP and adds the ones not already stored
 * as new rows of a Dm_Time_CheckInOut table. The device row is looked up by id in this object's
 * DataTable and supplies the address, port and comm key. Once connected, the device is disabled,
 * its log buffer is loaded, and that buffer is drained by one of three read loops picked from the
 * TFT flag, the device type and the SDK type. Each punch is kept only if it falls between the
 * caller's start date and the server's current minute. Afterwards the device clock is synced to
 * server time, the device is re-enabled and disconnected, new rows are saved, and the device log
 * can be cleared.
 */
using GARRERIA.Base.Classes;
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using System.Security.Cryptography;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        /// <summary>
        /// Returns true once the device is connected and read, even when nothing is saved, and
        /// false when the device row is missing, the connect type is not TCP, connecting fails or
        /// anything throws. Every return path sets status to a localized message or an exception
        /// text. num_new_log is only incremented, never reset, so the caller's starting value
        /// carries into the total. is_clean only takes effect when a log read succeeded.
        /// </summary>
        public bool GetEnrollTimeLog_Lastest(int Machine_Id, DateTime date_start_get, bool is_clean, ref string status, ref int num_new_log)
        {
            // vrOut and sVal are only filled by the masked read used for ZKFace devices.
            int vrOut = 0;
            string sVal = string.Empty;
            try
            {
                string StatusDate = string.Empty;
                string iSensorInfo = "";

                // These ref/out targets are refilled by each device read call and reused across
                // loop iterations.
                int idwEnrollNumber = 0;
                int idwVerifyMode = 0;
                int idwInOutMode = 0;
                int idwReserved = 0;
                int idwYear = 0;
                int idwMonth = 0;
                int idwDay = 0;
                int idwHour = 0;
                int idwMinute = 0;
                int idwSecond = 0;
                int idwWorkCode = 0;

                string GetTime = String.Empty;

                // Read once: this time sets the upper bound of the window and is stamped on every
                // added row.
                DateTime date_time = Functions.GetDateTimeServer(this.GARRERIAMain);

                DateTime getDate = new DateTime(date_time.Year, date_time.Month, date_time.Day, 00, 00, 01);
                // Seconds are dropped to match the punch times built below, which also use 0
                // seconds. With a server time of 14:37:52 the bound is 14:37:00, so a punch at
                // 14:37 is kept and one at 14:38 is not.
                DateTime maxGetDate = new DateTime(date_time.Year, date_time.Month, date_time.Day, date_time.Hour, date_time.Minute, 00);
                DataRow drDevice = null;
                // Find needs a single-column primary key on this DataTable and returns null when
                // no device has this id.
                drDevice = this.DataTable.Rows.Find(Machine_Id);
                if (drDevice != null)
                {
                    // The caller's start date becomes the lower bound of the window and also
                    // decides which check-in data CheckInOut loads.
                    getDate = date_start_get;
                    // The rows already loaded in CheckInOut are what the duplicate checks below
                    // search, and rows added in this run are searched too.
                    Dm_Time_CheckInOut CheckInOut = new Dm_Time_CheckInOut(this.GARRERIAMain, getDate);
                    // Both sides of the comparison are the same value, so Edit_list is set to
                    // true.
                    CheckInOut.Edit_list = (Dialog_Result.Yes == Dialog_Result.Yes);
                    if (Functions.IsEqual(drDevice[colMachine_Connect_Type].ToString(), Dm_Connect_Type_List.TCP))
                    {
                        string sMachine_Net_IP = string.Empty;
                        sMachine_Net_IP = drDevice[colMachine_Net_IP].ToString();
                        string sMachine_IP = string.Empty;
                        sMachine_IP = drDevice[colMachine_IP].ToString();
                        int iMachine_Port = 0;
                        iMachine_Port = Convert.ToInt32(drDevice[colMachine_Port]);
                        if (Convert.ToBoolean(drDevice[colIs_MDB_Device]))
                        {
                            if (sMachine_Net_IP.Length > 6)
                            {
                                sMachine_IP = sMachine_Net_IP;
                            }
                        }
                        int iMachine_Comm_Key = Convert.ToInt32(drDevice[colMachine_Comm_Key]);
                        if (ConnectToDevice(sMachine_IP, iMachine_Port, iMachine_Comm_Key))
                        {
                            // The device stays disabled while its logs are read. Every exit after
                            // a successful connect re-enables it: the no-data path, the normal
                            // path and the catch block.
                            bool enable = this.Device.EnableDevice(Machine_Id, false);
                            bool bResult = false;
                            // The latest-log read starts from the start date's year, month, day,
                            // hour and minute, with seconds as 0. If it fails, the full general
                            // log is read instead. Either success loads the buffer that the loops
                            // below drain.
                            if (Device.ReadLastestLogData(Machine_Id, 0, getDate.Year, getDate.Month, getDate.Day, getDate.Hour, getDate.Minute, 0))
                            {
                                bResult = true;
                            }
                            else if (Device.ReadGeneralLogData(Machine_Id))
                            {
                                bResult = true;
                            }
                            // count_log counts every record read from the device, whether or not
                            // it passes the filters. num_new_log counts only rows added. Both go
                            // into status.
                            int count_log = 0;
                            if (bResult)
                            {
                                // On TFT machines, a device type or SDK type that matches none of
                                // the three branches reads nothing, so count_log stays 0 and no
                                // rows are added.
                                if (Device.IsTFTMachine(Machine_Id))
                                {
                                    if (Functions.IsEqual(drDevice[colDevice_Type].ToString(), Device_Type.Arithmetic_9))
                                    {
                                        // Each call fills the ref variables with one record and
                                        // returns false once the buffer is exhausted.
                                        while (Device.GetGeneralExtLogData(Machine_Id, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond, ref idwWorkCode, ref idwReserved))
                                        {
                                            // Seconds are discarded, so two punches by the same
                                            // user within one minute share a key and only the
                                            // first is added.
                                            DateTime currDate = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);

                                            count_log += 1;
                                            // A punch is kept only when getDate <= currDate <=
                                            // maxGetDate and the enroll number is positive.
                                            if (currDate.CompareTo(getDate) >= 0)
                                            {
                                                if (currDate.CompareTo(maxGetDate) <= 0 && idwEnrollNumber > 0)
                                                {
                                                    // Searches CheckInOut's two-part primary key in the
                                                    // order (user id, punch time), so a punch already
                                                    // stored or already added in this run is skipped.
                                                    if (CheckInOut.DataTable.Rows.Find(new object[] { Convert.ToInt32(idwEnrollNumber), currDate }) == null)
                                                    {
                                                        DataRow dtRow = CheckInOut.AddNew();
                                                        dtRow[colChk_Machine_Id] = Machine_Id;
                                                        dtRow[colChk_Date_Time] = currDate;
                                                        // Holds only the date part of the punch at midnight,
                                                        // e.g. 2024-03-05 14:37 is stored as 2024-03-05
                                                        // 00:00.
                                                        dtRow[colChk_Val_Type] = new DateTime(idwYear, idwMonth, idwDay);
                                                        dtRow[colVerify_Mode] = idwVerifyMode;
                                                        dtRow[colVerify_Mode_App] = idwInOutMode;
                                                        // Rows are added with an Unknown work type, since no
                                                        // classification happens in this method.
                                                        dtRow[colWork_Type] = (int)Dm_Time_Work_Type_List.Unknown;
                                                        dtRow[colUser_ID_Value] = idwEnrollNumber;
                                                        dtRow[colSensor_Info] = "";

                                                        // Each new row gets its own generated code from
                                                        // ProfileUtils.GetCode.
                                                        dtRow[colDT_Row_ID] = ProfileUtils.GetCode(this.GARRERIAMain, colDT_Row_ID.DataType, colDT_Row_ID.FieldName);
                                                        dtRow[colChk_Day_Date_Time] = date_time;

                                                        // Ends the row edit only. Rows are written by
                                                        // CheckInOut.UpdateData further down, and only when
                                                        // num_new_log is above zero.
                                                        dtRow.EndEdit();
                                                        num_new_log += 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (Functions.IsEqual(drDevice[colDevice_Sdk_Type].ToString(), Device_Sdk_Type.ZK) || Functions.IsEqual(drDevice[colDevice_Sdk_Type].ToString(), Device_Sdk_Type.Google))
                                    {
                                        // This read returns the user id as the string GetTime,
                                        // which the loop parses and stores in colUser_ID_Value.
                                        while (Device.SSR_GetGeneralLogData(Machine_Id, out GetTime,
                                                                     out idwVerifyMode,
                                                                     out idwInOutMode,
                                                                     out idwYear,
                                                                     out idwMonth,
                                                                     out idwDay,
                                                                     out idwHour,
                                                                     out idwMinute,
                                                                     out idwSecond,
                                                                     ref idwWorkCode))
                                        {
                                            try
                                            {
                                                count_log += 1;
                                                int gettime = 0;
                                                // Ids that are not numeric are skipped but still
                                                // counted in count_log. The gettime > 0 test also
                                                // skips zero and negative ids.
                                                if (int.TryParse(GetTime, out gettime))
                                                {
                                                    DateTime currDate = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                                    if (currDate.CompareTo(getDate) >= 0)
                                                    {
                                                        if (currDate.CompareTo(maxGetDate) <= 0 && gettime > 0)
                                                        {
                                                            // The duplicate search uses the string id and the
                                                            // punch time as the key.
                                                            if (CheckInOut.DataTable.Rows.Find(new object[] { GetTime, currDate }) == null)
                                                            {
                                                                DataRow dtRow = CheckInOut.AddNew();
                                                                dtRow[colChk_Machine_Id] = Machine_Id;
                                                                dtRow[colChk_Date_Time] = currDate;
                                                                dtRow[colChk_Val_Type] = new DateTime(idwYear, idwMonth, idwDay);
                                                                dtRow[colVerify_Mode] = idwVerifyMode;
                                                                dtRow[colVerify_Mode_App] = idwInOutMode;
                                                                dtRow[colWork_Type] = (int)Dm_Time_Work_Type_List.Unknown;
                                                                dtRow[colUser_ID_Value] = Convert.ToInt32(GetTime);
                                                                dtRow[colSensor_Info] = "";

                                                                dtRow[colDT_Row_ID] = ProfileUtils.GetCode(this.GARRERIAMain, colDT_Row_ID.DataType, colDT_Row_ID.FieldName);
                                                                dtRow[colChk_Day_Date_Time] = date_time;

                                                                dtRow.EndEdit();
                                                                num_new_log += 1;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                                // The rethrow ends the read and goes to the outer
                                                // catch, which re-enables the device, disconnects
                                                // and returns the error text.
                                                throw ex;
                                            }
                                        }
                                    }
                                    else if (Functions.IsEqual(drDevice[colDevice_Sdk_Type].ToString(), Device_Sdk_Type.ZKFace))
                                    {
                                        // This loop ends only when the masked read returns false.
                                        // That read also fills vrOut and sVal.
                                        while (true)
                                        {
                                            if (!Device.SSR_GetGeneralLogDataWithMask(Machine_Id, out GetTime,
                                                                     out idwVerifyMode,
                                                                     out idwInOutMode,
                                                                     out idwYear,
                                                                     out idwMonth,
                                                                     out idwDay,
                                                                     out idwHour,
                                                                     out idwMinute,
                                                                     out idwSecond,
                                                                     ref idwWorkCode, ref vrOut, ref sVal))
                                            {
                                                // The break happens before the counter is
                                                // incremented, so a failed read is never counted.
                                                break;
                                            }
                                            try
                                            {
                                                count_log += 1;
                                                int gettime = 0;
                                                if (int.TryParse(GetTime, out gettime))
                                                {
                                                    DateTime currDate = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0);
                                                    if (currDate.CompareTo(getDate) >= 0)
                                                    {
                                                        if (currDate.CompareTo(maxGetDate) <= 0 && gettime > 0)
                                                        {
                                                            if (CheckInOut.DataTable.Rows.Find(new object[] { GetTime, currDate }) == null)
                                                            {
                                                                DataRow dtRow = CheckInOut.AddNew();
                                                                dtRow[colChk_Machine_Id] = Machine_Id;
                                                                dtRow[colChk_Date_Time] = currDate;
                                                                dtRow[colChk_Val_Type] = new DateTime(idwYear, idwMonth, idwDay);
                                                                dtRow[colVerify_Mode] = idwVerifyMode;
                                                                dtRow[colVerify_Mode_App] = idwInOutMode;
                                                                dtRow[colWork_Type] = (int)Dm_Time_Work_Type_List.Unknown;
                                                                dtRow[colUser_ID_Value] = Convert.ToInt32(GetTime);
                                                                dtRow[colSensor_Info] = "";

                                                                dtRow[colDT_Row_ID] = ProfileUtils.GetCode(this.GARRERIAMain, colDT_Row_ID.DataType, colDT_Row_ID.FieldName);
                                                                dtRow[colChk_Day_Date_Time] = date_time;

                                                                dtRow.EndEdit();
                                                                num_new_log += 1;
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
                                else
                                {
                                    // Non-TFT devices use the same extended read and the same
                                    // window, id and duplicate filters as the Arithmetic_9 branch.
                                    while (Device.GetGeneralExtLogData(Machine_Id, ref idwEnrollNumber, ref idwVerifyMode, ref idwInOutMode, ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond, ref idwWorkCode, ref idwReserved))
                                    {
                                        DateTime currDate = new DateTime(idwYear, idwMonth, idwDay, idwHour, idwMinute, 0); ;
                                        count_log += 1;
                                        if (currDate.CompareTo(getDate) >= 0)
                                        {
                                            if (currDate.CompareTo(maxGetDate) <= 0 && idwEnrollNumber > 0)
                                            {
                                                if (CheckInOut.DataTable.Rows.Find(new object[] { Convert.ToInt32(idwEnrollNumber), currDate }) == null)
                                                {
                                                    DataRow dtRow = CheckInOut.AddNew();
                                                    dtRow[colChk_Machine_Id] = Machine_Id;
                                                    dtRow[colChk_Date_Time] = currDate;
                                                    dtRow[colChk_Val_Type] = new DateTime(idwYear, idwMonth, idwDay);
                                                    dtRow[colVerify_Mode] = idwVerifyMode;
                                                    dtRow[colVerify_Mode_App] = idwInOutMode;
                                                    dtRow[colWork_Type] = (int)Dm_Time_Work_Type_List.Unknown;
                                                    dtRow[colUser_ID_Value] = Convert.ToInt32(idwEnrollNumber);
                                                    dtRow[colSensor_Info] = "";

                                                    dtRow[colDT_Row_ID] = ProfileUtils.GetCode(this.GARRERIAMain, colDT_Row_ID.DataType, colDT_Row_ID.FieldName);
                                                    dtRow[colChk_Day_Date_Time] = date_time;

                                                    dtRow.EndEdit();
                                                    num_new_log += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Neither read succeeded. The clock is still synced, status is
                                // reported with count_log (0 here), and the method returns true
                                // without saving or clearing.
                                if (SyncDateTimeMachines(Convert.ToInt32(Machine_Id), Functions.GetDateTimeServer(this.GARRERIAMain)))
                                {
                                    StatusDate = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value, _Resource_Value1);
                                }
                                else
                                {
                                    StatusDate = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value2, _Resource_Value3);
                                }
                                // DYNAMIC_1 is replaced by the record count and DYNAMIC_2 by the
                                // clock-sync message.
                                status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value4, _Resource_Value5).Replace(StringUtils.DYNAMIC_1, count_log.ToString()).Replace(StringUtils.DYNAMIC_2, StatusDate);
                                bool bViewEnable = Device.EnableDevice(Machine_Id, true);
                                DisConnectToDevice();
                                return true;
                            }
                            // The sync uses a fresh server time, not date_time from the start of
                            // the method, and its result only changes the wording of status.
                            if (SyncDateTimeMachines(Convert.ToInt32(Machine_Id), Functions.GetDateTimeServer(this.GARRERIAMain)))
                            {
                                StatusDate = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value6, _Resource_Value7);
                            }
                            else
                            {
                                StatusDate = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value8, _Resource_Value9);
                            }
                            // The device is re-enabled and disconnected before the save, so a slow
                            // database write does not keep the clock disabled.
                            bool bResultEnable = Device.EnableDevice(Machine_Id, true);
                            DisConnectToDevice();
                            // UpdateData runs only when rows were added. If it throws, the catch
                            // block returns false and the clearing step below is skipped.
                            if (num_new_log > 0)
                            {
                                CheckInOut.UpdateData();
                                // The status reports count_log, the number of records read, not
                                // the number of rows added.
                                status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value10, _Resource_Value11).Replace(StringUtils.DYNAMIC_1, count_log.ToString()).Replace(StringUtils.DYNAMIC_2, StatusDate);
                            }
                            else
                            {
                                status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value12, _Resource_Value13).Replace(StringUtils.DYNAMIC_1, count_log.ToString()).Replace(StringUtils.DYNAMIC_2, StatusDate);
                            }
                            // Clearing runs only after any new rows have been saved. It receives
                            // the same address, port and comm key used for the connection.
                            if (is_clean)
                            {
                                ClearTimeLog(Machine_Id, sMachine_IP, iMachine_Port, iMachine_Comm_Key);
                            }
                            return true;
                        }
                        else
                        {
                            // The connection failed, so the device was never disabled and is not
                            // re-enabled here.
                            status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value14, _Resource_Value15);
                            return false;
                        }
                    }
                    else
                    {
                        // Devices whose connect type is not TCP are not read.
                        status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value16, _Resource_Value17);
                        return false;
                    }
                }
                else
                {
                    // No row in this object's DataTable has the given Machine_Id.
                    status = this.GARRERIAMain.ResourceManager.GetLocalizedText(_Resource_Value18, _Resource_Value19);
                    return false;
                }
            }
            catch (Exception error)
            {
                // Runs for any failure, including one before the connection was made, such as a
                // failed Convert on the device row. Status becomes the exception message.
                bool bViewEnable = Device.EnableDevice(Machine_Id, true);
                DisConnectToDevice();
                status = error.Message;
                return false;
            }
        }
    }
}
