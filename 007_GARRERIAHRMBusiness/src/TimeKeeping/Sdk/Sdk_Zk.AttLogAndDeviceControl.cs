/*
 * Reads and deletes attendance logs, plays sounds, powers off or restarts the device, and changes
 * a few device settings for the partial class Sdk_Zk, always through the shared object
 * c93ec996f4d67ad14295762db19fec6a3. The four log methods share one sequence: check Connected,
 * block the device with EnableDevice(false), run the command, read an error code with GetLastError
 * on failure, unblock the device, then build a msg summary. These return 0 on success, the device
 * error code on failure, and HRMGlobalHelper.Error.Connected_False when not connected. Exceptions
 * in the try-wrapped methods are logged by ExceptionManager.SaveLogError with a method tag, then
 * rethrown. The short wrappers near the end return the device call's bool result unchanged.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        /// <summary>
        /// Fills dt with one row per general-log record that ReadLastestLogData selects from the
        /// Date and isNewLog arguments, and returns the device error code (0 on success). dt and
        /// its columns are created before the try block, so the caller gets an empty table even
        /// when not connected.
        /// </summary>
        public int ReadAttLogDate(int machine_Id, int isNewLog, DateTime Date, out DataTable dt, out string msg)
        {
            // All five columns are stored as strings or ints, and Time is text rather than a
            // DateTime, so callers must parse it themselves.
            dt = new DataTable("tblAttLog");
            DataColumn dc0 = dt.Columns.Add("dwEnrollNumber", System.Type.GetType("System.String"));
            DataColumn dc1 = dt.Columns.Add("Time", System.Type.GetType("System.String"));//giờ chấm công
            DataColumn dc2 = dt.Columns.Add("nState", System.Type.GetType("System.Int32"));//giá trị đánh dấu vào ra
            DataColumn dc3 = dt.Columns.Add("VerifyType", System.Type.GetType("System.Int32"));
            DataColumn dc4 = dt.Columns.Add("nReserved", System.Type.GetType("System.Int32"));
            try
            {
                if (Connected)
                {
                    //---------------------------------------------------------------------------------------------------
                    //Read Data: Bắt đầu khởi tạo giá trị để đọc dữ liệu
                    int idwErrorCode = 0;
                    // Blocks the device while records are read; EnableDevice(machine_Id, true)
                    // after the if/else unblocks it on both branches.
                    bool te = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machine_Id, false);//không cho thiết bị làm việc trong quá trình đọc dữ liệu, 
                    string dwEnrollNumber = "";
                    int nState = 0;
                    int dwVerifyMode = 0;
                    int dwWorkCode = 0;
                    int dwYear = 0;
                    int dwMonth = 0;
                    int dwDay = 0;
                    int dwHour = 0;
                    int dwMinute = 0;
                    int dwSecond = 0;
                    int dwTotal = 0;
                    // Date's parts are passed one by one; its seconds go to the device, but the
                    // time the loop writes always has 0 seconds.
                    if (c93ec996f4d67ad14295762db19fec6a3.ReadLastestLogData(machine_Id, isNewLog, Date.Year, Date.Month, Date.Day, Date.Hour, Date.Minute, Date.Second))//đọc dữ liệu từ thiết bị dưới dạng General Log
                    {
                        // SSR_GetGeneralLogData returns one record per call and false once no
                        // records are left, so the loop drains every selected record. dwWorkCode
                        // is passed by ref and starts at 0.
                        while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetGeneralLogData(machine_Id, out dwEnrollNumber, out nState, out dwVerifyMode,
                            out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond, ref dwWorkCode))
                        {
                            DataRow r = dt.NewRow();
                            r["dwEnrollNumber"] = dwEnrollNumber;
                            // Builds the time from the integers with no zero padding, e.g. hour 8
                            // and minute 7 give "T8:7:0" after the date part. dwSecond is read but
                            // not used here.
                            r["Time"] = dwYear.ToString() + "-" + dwMonth.ToString() + "-" + dwDay.ToString() + "T" + dwHour.ToString() + ":" + dwMinute.ToString() + ":" + 0;
                            r["nState"] = nState;
                            r["VerifyType"] = dwVerifyMode;
                            r["nReserved"] = dwWorkCode;
                            dt.Rows.Add(r);
                            dwTotal++;
                        }
                        // An empty read still reaches this line, so it returns 0 just like a read
                        // with rows; only the dwTotal count in msg tells them apart.
                        idwErrorCode = 0;
                    }
                    else
                    {
                        // Error code 0 after a failed read is reported as MSG_NO_DATA. Both
                        // messages on this branch are replaced by the summary msg assigned before
                        // the return.
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        //
                        if (idwErrorCode != 0)
                        {
                            msg = String.Concat("ReadAttLog ", idwErrorCode.ToString());
                        }
                        else
                        {
                            msg = HRMGlobalHelper.MSG_NO_DATA;
                        }
                    }

                    //
                    //Restore communication status
                    bool re = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machine_Id, true);

                    //
                    //end read
                    //---------------------------------------------------------------------------------------------------
                    msg = String.Concat("dwTotal :", dwTotal, " , IDWErrorCode:", idwErrorCode, "    ", DateTime.Now);
                    // The return value is the device error code, so callers must compare it with 0
                    // and not with HRMGlobalHelper.Error values.
                    return idwErrorCode;
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }

            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_ReadAttLogDate", ex);

                // The exception is logged first and then rethrown with its original stack trace,
                // so callers still need their own handling.
                throw;
            }
        }


        /// <summary>
        /// Deletes logs dated from DayStart to DayEnd. Both dates are sent as yyyyMMdd strings, so
        /// their time parts are dropped. Returns 0 on success or the device error code.
        /// </summary>
        public int DeleteAttLogPeriod(int MachineNumber, DateTime DayStart, DateTime DayEnd, out string msg)
        {
            int idwErrorCode = 0;

            try
            {
                if (Connected)
                {
                    bool te = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, false);

                    // Day strings are built here, e.g. the third of March becomes "…0303" after
                    // the year digits; the device decides whether each end is inclusive.
                    if (c93ec996f4d67ad14295762db19fec6a3.DeleteAttlogBetweenTheDate(MachineNumber,
                        DayStart.ToString("yyyyMMdd"),
                        DayEnd.ToString("yyyyMMdd")))
                    {
                        // RefreshData runs only after a successful delete; its bool result is kept
                        // in key and not checked.
                        bool key = c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineNumber);
                    }
                    else
                    {
                        // idwErrorCode stays 0 on success, so it is both the return value and the
                        // number shown in msg on every connected path.
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        //
                        if (idwErrorCode != 0)
                        {
                            msg = String.Concat("DeleteAttLogDate: ", idwErrorCode.ToString());
                        }
                        else
                        {
                            msg = HRMGlobalHelper.MSG_NO_DATA;
                        }
                    }
                    //

                    bool tg = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);

                    // msg always ends as this summary with the error code and the current time, so
                    // the text set in the else branch never reaches the caller.
                    msg = String.Concat(" IDWErrorCode:", idwErrorCode.ToString(),
                                        "    ",
                                        DateTime.Now.ToString());
                    return idwErrorCode;
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }

            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_DeleteAttLogPeriod", ex);

                throw;
            }
        }

        /// <summary>
        /// Clears the whole general log with ClearGLog and returns 0 on success or the GetLastError
        /// code on failure. The error code is kept in nrow.
        /// </summary>
        public int DeleteAllAttLog(int machineID, out string msg)
        {
            try
            {
                if (Connected)
                {
                    int idwErrorCode = 0;
                    int nrow = 0;
                    // Blocks the device before the clear; the EnableDevice(machineID, true) call
                    // after the if/else unblocks it on either outcome.
                    bool te = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, false);
                    //Begin Delete all log
                    if (c93ec996f4d67ad14295762db19fec6a3.ClearGLog(machineID) == true)
                    {
                        //
                        bool key = c93ec996f4d67ad14295762db19fec6a3.RefreshData(machineID);//refresh the information in the device

                        //
                        nrow = 0;
                    }
                    else
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        // nrow carries the error code to both the summary msg and the return
                        // value, so a failure that reports code 0 returns 0, the same as success.
                        nrow = idwErrorCode;
                        if (idwErrorCode != 0)
                        {
                            msg = String.Concat("ClearAllAttLog ", idwErrorCode.ToString());
                        }
                        else
                        {
                            msg = HRMGlobalHelper.MSG_NO_DATA;
                        }
                    }
                    //
                    //End Delete all log


                    bool rte = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(machineID, true);

                    // Replaces any msg set above, matching the summary pattern of the other log
                    // methods.
                    msg = String.Concat(" IDWErrorCode:", nrow.ToString(), "    ", DateTime.Now.ToString());
                    return nrow;
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_DeleteAllAttLog", ex);

                throw;
            }
        }

        /// <summary>
        /// Sends only DayStart, as a yyyyMMdd string, to DeleteAttlogByTime; the device decides
        /// which records relative to that day are removed. Returns 0 on success or the device error
        /// code.
        /// </summary>
        public int DeleteOldAttLog(int MachineNumber, DateTime DayStart, out string msg)
        {
            try
            {
                if (Connected)
                {
                    int idwErrorCode = 0;
                    int nrow = 0;
                    bool te = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, false);

                    // The time of day in DayStart is discarded by the format string, so any time
                    // on the same day gives the same request.
                    if (c93ec996f4d67ad14295762db19fec6a3.DeleteAttlogByTime(MachineNumber, DayStart.ToString("yyyyMMdd")))
                    {
                        bool key = c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineNumber);
                        nrow = 0;
                    }
                    else
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        // Same result rule as DeleteAllAttLog: nrow holds the error code and is
                        // also the return value.
                        nrow = idwErrorCode;
                        if (idwErrorCode != 0)
                        {
                            msg = String.Concat("DeleteOldAttLog: ", idwErrorCode.ToString());
                        }
                        else
                        {
                            msg = HRMGlobalHelper.MSG_NO_DATA;
                        }
                    }

                    bool rte = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineNumber, true);

                    msg = String.Concat(" IDWErrorCode:", nrow.ToString(), "    ", DateTime.Now.ToString());
                    return nrow;
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_DeleteOldAttLog", ex);

                throw;
            }
        }

        /// <summary>
        /// Returns 0 when PlayVoiceByIndex reports success and 1 otherwise. MachineNumber is not
        /// passed to the device call and there is no Connected check.
        /// </summary>
        public int PlaySoundByIndex(int MachineNumber, int SoundIndex)
        {
            try
            {
                if (c93ec996f4d67ad14295762db19fec6a3.PlayVoiceByIndex(SoundIndex))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_PlaySoundByIndex", ex);

                throw;
            }
        }

        /// <summary>
        /// Same 0/1 result as PlaySoundByIndex, using PlayVoice with Position and Index. No error
        /// code is read on failure.
        /// </summary>
        public int PlaySound(int MachineNumber, int Position, int Index)
        {
            try
            {
                if (c93ec996f4d67ad14295762db19fec6a3.PlayVoice(Position, Index))
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_PlaySound", ex);

                throw;
            }
        }

        /// <summary>
        /// Powers the device off. Success returns HRMGlobalHelper.Error.Success and failure returns
        /// the GetLastError code, with msg set on every path.
        /// </summary>
        public int TurnOff(int MachineNumber, out string msg)
        {
            int idwErrorCode = 0;
            try
            {
                if (Connected)
                {
                    if (c93ec996f4d67ad14295762db19fec6a3.PowerOffDevice(MachineNumber))
                    {
                        // DisConnect is called only after PowerOffDevice succeeds, so a failed
                        // command leaves this instance connected.
                        DisConnect();
                        msg = HRMGlobalHelper.MSG_MACHINE_TURNOFF;
                        return HRMGlobalHelper.Error.Success;
                    }
                    else
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        msg = String.Concat(HRMLanguage.HRM_COMMAND_EXECUTE_ERROR, idwErrorCode.ToString());
                        return idwErrorCode;
                    }
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_TurnOff", ex);

                throw;
            }
        }

        /// <summary>
        /// Restarts the device using the same result and DisConnect rules as TurnOff, with the
        /// restart message on success.
        /// </summary>
        public int Restart(int MachineNumber, out string msg)
        {
            int idwErrorCode = 0;
            try
            {
                if (Connected)
                {
                    if (c93ec996f4d67ad14295762db19fec6a3.RestartDevice(MachineNumber))
                    {
                        DisConnect();
                        msg = HRMGlobalHelper.MSG_MACHINE_RESTART;
                        return HRMGlobalHelper.Error.Success;
                    }
                    else
                    {
                        c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref idwErrorCode);
                        msg = String.Concat(HRMLanguage.HRM_COMMAND_EXECUTE_ERROR, idwErrorCode.ToString());
                        return idwErrorCode;
                    }
                }
                else
                {
                    msg = HRMGlobalHelper.MSG_CONNECTED_FALSE;
                    return HRMGlobalHelper.Error.Connected_False;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("SDK_Restart", ex);

                throw;
            }
        }

        /// <summary>
        /// These wrappers pass the bool result of the same-named device call straight back, with no
        /// Connected check, no GetLastError lookup and no logging.
        /// </summary>
        public bool RefreshData(int machineNumber)
        {
            return c93ec996f4d67ad14295762db19fec6a3.RefreshData(machineNumber);
        }
        public bool ClearAdmin(int machineID)
        {
            return c93ec996f4d67ad14295762db19fec6a3.ClearAdministrators(machineID);
        }
        public bool ClearKeeperData(int machineID)
        {
            return c93ec996f4d67ad14295762db19fec6a3.ClearKeeperData(machineID);
        }
        public bool SetDeviceIP(int machineID, string ip)
        {
            return c93ec996f4d67ad14295762db19fec6a3.SetDeviceIP(machineID, ip);
        }
        public bool SetSysOption(int machineID, string option, string value)
        {
            return c93ec996f4d67ad14295762db19fec6a3.SetSysOption(machineID, option, value);
        }
        public bool IsTFT(int MachineID)
        {
            return c93ec996f4d67ad14295762db19fec6a3.IsTFTMachine(MachineID);
        }
        public bool BatchUpdate(int MachineID)
        {
            return c93ec996f4d67ad14295762db19fec6a3.BatchUpdate(MachineID);
        }

        /// <summary>
        /// Sets the device clock from DateTimeServer, then refreshes the device. It has no
        /// try/catch, so exceptions reach the caller without being logged.
        /// </summary>
        public int sta_SetDeviceTime(int MachineID, DateTime DateTimeServer)
        {
                int ret = HRMGlobalHelper.Error.Connected_False;
                // Returns Error_Connect when disconnected, a different code from the
                // Connected_False used by the other methods; the Connected_False set in ret is
                // never returned.
                if (!Connected)
                    return HRMGlobalHelper.Error.Error_Connect;

                int dwYear = Convert.ToInt32(DateTimeServer.Year.ToString());
                int dwMonth = Convert.ToInt32(DateTimeServer.Month.ToString());
                int dwDay = Convert.ToInt32(DateTimeServer.Day.ToString());
                int dwHour = Convert.ToInt32(DateTimeServer.Hour.ToString());
                int dwMinute = Convert.ToInt32(DateTimeServer.Minute.ToString());
                int dwSecond = Convert.ToInt32(DateTimeServer.Second.ToString());


                // Year through second go over as separate ints; milliseconds in DateTimeServer are
                // dropped.
                if (c93ec996f4d67ad14295762db19fec6a3.SetDeviceTime2(MachineID, dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond))
                {
                    bool key = c93ec996f4d67ad14295762db19fec6a3.RefreshData(MachineID);
                }
                else
                {
                    // GetLastError overwrites ret, so a failed set returns the device code in
                    // place of the starting Connected_False value.
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref ret);
                    return ret;
                }

                // Success is returned whatever RefreshData gave, since key is not checked.
                return HRMGlobalHelper.Error.Success;

        }
    }
}
