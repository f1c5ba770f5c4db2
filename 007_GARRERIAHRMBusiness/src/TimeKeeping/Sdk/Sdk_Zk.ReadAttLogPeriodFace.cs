/*
 * Pulls attendance records from a connected device into a caller-supplied DataTable, one row per
 * log entry, for the range DayStart to DayEnd. It first asks the device for that range directly.
 * If that read fails, it reads the full log and keeps only the entries inside the range. If both
 * reads fail, it reports the device's last error code. It returns 0 on success, -1 when neither
 * read succeeds, -2 when not connected and -3 for a null table, setting msg on each return.
 */
using System;
using System.Runtime.InteropServices;
using GARRERIA.Base.Systems;
using System.Data;
namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        #region "BioTimeDevice"
        public int ReadAttLogPeriodFace(int MachineID, DateTime DayStart, DateTime DayEnd, string userId, ref DataTable tblCheckInOut, out string msg)
        {
            try
            {
                // Both checks run before the device is disabled, so these early returns need no
                // re-enable.
                if (!Connected)
                {
                    msg = "Chưa kết nối";
                    return -2;
                }
                // The table passed by ref must already have every column named below, since the
                // DataRow indexer throws on an unknown column name. Rows are appended and existing
                // rows are kept.
                if (tblCheckInOut == null)
                {
                    msg = "datatableCheckInOut is null";
                    return -3;
                }
                // The device stays disabled while the log is read. Each branch below re-enables
                // it, and an exception thrown after this point re-enables it in the catch block
                // before being logged and rethrown.
                axCZKEM1.EnableDevice(MachineID, false);
                int idwErrorCode = 0;
                string dwEnrollNumber = "";
                int idwVerifyMode = 0, idwInOutMode = 0, idwYear = 0, idwMonth = 0, idwDay = 0, idwHour = 0, idwMinute = 0, idwSecond = 0;
                int idwWorkcode = 0, Count = 0, getSece = 0;
                DataRow dr = tblCheckInOut.NewRow();
                // The range goes to the device as yyyy-MM-dd strings. If this call fails, the
                // whole log is read instead and filtered in code.
                if (axCZKEM1.ReadTimeGLogData(MachineID, DayStart.ToString("yyyy-MM-dd HH:mm:ss"), DayEnd.ToString("yyyy-MM-dd HH:mm:ss")))
                {
                    // Each call fills the out parameters with the next buffered record and returns
                    // false once none are left, which ends the loop.
                    while (axCZKEM1.SSR_GetGeneralLogDataWithMask(MachineID, out dwEnrollNumber, out idwVerifyMode, out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, out idwWorkcode, out getSece, out var byState))
                    {
                        dr = tblCheckInOut.NewRow();
                        dr[DataConstant.PRIMARY_KEY] = Guid.NewGuid();
                        // The enrollment number must be numeric. If it is not, int.Parse throws
                        // and control goes to the catch block, leaving any rows already added in
                        // the table.
                        dr["MemberID"] = int.Parse(dwEnrollNumber);
                        // The timestamp is rebuilt as year/month/day hour:minute:second text and
                        // parsed by Convert.ToDateTime with the current culture. Text that does
                        // not parse throws into the catch block.
                        dr["CheckTime"] = Convert.ToDateTime($"{idwYear}/{idwMonth}/{idwDay} {idwHour}:{idwMinute}:{idwSecond}");
                        // The same text is parsed again, and Date keeps only the day with the time
                        // set to midnight.
                        dr["CheckDate"] = Convert.ToDateTime($"{idwYear}/{idwMonth}/{idwDay} {idwHour}:{idwMinute}:{idwSecond}").Date;
                        dr["Machine"] = MachineID;
                        dr["CheckCode"] = dwEnrollNumber;
                        dr["Source"] = "BIO_TIME_DEVICE";
                        // DateSync takes the local clock when each row is built, so rows from one
                        // call get close but not identical values.
                        dr["DateSync"] = DateTime.Now;
                        dr["DateMissed"] = 1;
                        dr["Note"] = string.Empty;
                        dr["CardCode"] = dwEnrollNumber;
                        dr.EndEdit();
                        tblCheckInOut.Rows.Add(dr);
                        Count++;
                    }
                    axCZKEM1.EnableDevice(MachineID, true);
                }
                else if (axCZKEM1.ReadAllGLogData(MachineID))
                {
                    while (axCZKEM1.SSR_GetGeneralLogDataWithMask(MachineID, out dwEnrollNumber, out idwVerifyMode, out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, out idwWorkcode, out getSece, out var byState))
                    {
                        DateTime tempTime = Convert.ToDateTime($"{idwYear}/{idwMonth}/{idwDay} {idwHour}:{idwMinute}:{idwSecond}");
                        // Both bounds are inclusive. An entry stamped exactly at DayEnd or
                        // DayStart is kept, while one a second outside the range is skipped but
                        // still read from the buffer.
                        if (tempTime <= DayEnd)
                        {
                            if (tempTime >= DayStart)
                            {
                                dr = tblCheckInOut.NewRow();
                                dr[DataConstant.PRIMARY_KEY] = Guid.NewGuid();
                                dr["MemberID"] = int.Parse(dwEnrollNumber);
                                dr["CheckTime"] = Convert.ToDateTime($"{idwYear}/{idwMonth}/{idwDay} {idwHour}:{idwMinute}:{idwSecond}");
                                dr["CheckDate"] = Convert.ToDateTime($"{idwYear}/{idwMonth}/{idwDay} {idwHour}:{idwMinute}:{idwSecond}").Date;
                                dr["Machine"] = MachineID;
                                dr["CheckCode"] = dwEnrollNumber;
                                dr["Source"] = "BIO_TIME_DEVICE";
                                dr["DateSync"] = DateTime.Now;
                                dr["DateMissed"] = 1;
                                dr["Note"] = string.Empty;
                                dr["CardCode"] = dwEnrollNumber;
                                dr.EndEdit();
                                tblCheckInOut.Rows.Add(dr);
                                Count++;
                            }
                        }
                    }
                    axCZKEM1.EnableDevice(MachineID, true);
                }
                else
                {
                    // This is reached only when both the range read and the full read return
                    // false. An error code of 0 is reported as no data found for the range.
                    axCZKEM1.GetLastError(ref idwErrorCode);
                    if (idwErrorCode != 0)
                    {
                        msg = string.Format("Mã lỗi:{0}", idwErrorCode.ToString());
                    }
                    else
                    {
                        msg = string.Format("Không tìm thấy dữ liệu check in/out: {0} đến {1}", DayStart.ToString("dd/MM/yyyy HH:mm:ss"), DayEnd.ToString("dd/MM/yyyy HH:mm:ss"));
                    }
                    axCZKEM1.EnableDevice(MachineID, true);
                    return -1;
                }
                // Count covers only the rows added by this call, not rows that were already in the
                // table.
                msg = $"{ "Thiết bị" } [{ MachineID }] đã lấy thành công số controll : { Count }. Từ ngày { DayStart.ToString("dd/MM/yyyy HH:mm:ss") } đến { DayEnd.ToString("dd/MM/yyyy HH:mm:ss") }";
                return 0;
            }
            catch (Exception ex)
            {
                // After logging, the original exception is rethrown, so callers get no msg value
                // on this path.
                axCZKEM1.EnableDevice(MachineID, true);
                ExceptionManager.SaveLogError("Sdk_Zk.ReadAttLogPeriodFace", ex);
                throw;
            }
        }
        #endregion
    }
}
