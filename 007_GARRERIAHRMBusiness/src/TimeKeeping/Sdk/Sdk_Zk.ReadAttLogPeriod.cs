/*
 * Reads a device's attendance log for a time period and appends one row per record to a DataTable
 * the caller supplies. It first asks the device for a ranged read, with both ends formatted to the
 * minute. If that fails, it reads the whole log and keeps only the records between DayStart and
 * DayEnd, both inclusive. Both loops fill the same columns by name and count rows in Index, which
 * the success message reports. The method returns -1 when Connected is false, -2 for a null table,
 * 0 when neither read succeeds and 1 on success, while exceptions are logged and rethrown.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        /// <summary>
        /// đọc từ ngày ngày đến ngyà nào
        /// </summary>
        public int ReadAttLogPeriod(int MachineID, DateTime DayStart, DateTime DayEnd, string userId, ref System.Data.DataTable tblCheckInOut, out string msg)
        {
            try
            {
                // The checks run before the device is disabled, so these early returns leave the
                // device state unchanged.
                if (Connected == false)
                {
                    msg = "Chưa lấy được dữ liệu trênmáy chấm công";
                    return -1;
                }
                // The table must already define every column named below. Rows are appended, and
                // any existing rows stay.
                if (tblCheckInOut == null)
                {
                    msg = "Dữ liệu rỗng";
                    return -2;
                }
                // The device is disabled so its log does not change while it is read. Every
                // path after this point re-enables it, including an exception.
                bool EnRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, false);
                // These locals are declared once and refilled through out parameters on each log
                // read.
                int dwErrorCode = 0;
                string strEnrollNumber = "";
                int Verify_mode = 0;
                int inOut_mode = 0;
                int Year = 0;
                int Month = 0;
                int Day = 0;
                int Hour = 0;
                int Minute = 0;
                int Second = 0;
                int dwWorkcode = 0;
                int Index = 0;
                DataRow dr = null;
                // Seconds are dropped from the range, so a DayStart of 08:30:45 is sent as 08:30.
                if (c93ec996f4d67ad14295762db19fec6a3.ReadTimeGLogData(MachineID, DayStart.ToString("yyyy-MM-dd HH:mm"), DayEnd.ToString("yyyy-MM-dd HH:mm")) == true)
                {
                    // Each successful call yields the next record, and the loop ends when the call
                    // returns false.
                    while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetGeneralLogData(MachineID, out strEnrollNumber, out Verify_mode, out inOut_mode, out Year, out Month, out Day, out Hour, out Minute, out Second, ref dwWorkcode))
                    {
                        dr = tblCheckInOut.NewRow();
                        // Timer is built from the parts without Second, so it has minute
                        // precision. The parts are not zero-padded: Month 3, Day 5, Hour 8 and
                        // Minute 7 give "-3-5 8:7". DateAtt is the same value truncated to
                        // midnight.
                        dr["ID"] = System.Guid.NewGuid(); dr["UserCode"] = Verify_mode; dr["Timer"] = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute);
                        dr["DateAtt"] = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute).Date; dr["CheckSta"] = inOut_mode;
                        dr["MachineID"] = MachineID; dr["Notes"] = strEnrollNumber; dr["Address"] = "No Matter!"; dr["UserCreate"] = userId;
                        dr["DateCreate"] = System.DateTime.Now; dr["CodeReg"] = 0; dr["ErrorNotes"] = string.Empty;
                        dr["CompId"] = 1;
                        dr.EndEdit();
                        tblCheckInOut.Rows.Add(dr);
                        Index++;
                    }
                    bool DisRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                }
                else if (c93ec996f4d67ad14295762db19fec6a3.ReadAllGLogData(MachineID))
                {

                    while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetGeneralLogData(MachineID, out strEnrollNumber, out Verify_mode, out inOut_mode, out Year, out Month, out Day, out Hour, out Minute, out Second, ref dwWorkcode))
                    {
                        DateTime bbb = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute);
                        // The bounds are compared with their seconds kept. A record at 08:30 is
                        // excluded when DayStart is 08:30:45, although the ranged read would be
                        // sent 08:30.
                        if (bbb <= DayEnd)
                        {
                            if (bbb >= DayStart)
                            {
                                dr = tblCheckInOut.NewRow();
                                dr["ID"] = System.Guid.NewGuid(); dr["UserCode"] = Verify_mode; dr["Timer"] = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute);
                                dr["DateAtt"] = Convert.ToDateTime(Year + "-" + Month + "-" + Day + " " + Hour + ":" + Minute).Date; dr["CheckSta"] = inOut_mode;
                                dr["MachineID"] = MachineID; dr["Notes"] = strEnrollNumber; dr["Address"] = "No Matter!"; dr["UserCreate"] = userId;
                                dr["DateCreate"] = System.DateTime.Now; dr["CodeReg"] = 0; dr["ErrorNotes"] = string.Empty;
                                dr["CompId"] = 1;
                                dr.EndEdit();
                                tblCheckInOut.Rows.Add(dr);
                                Index++;
                            }

                        }
                    }
                    bool DisRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                }
                else
                {
                    // The error code separates a device error from an empty period. Both cases
                    // return 0, so only msg tells them apart.
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref dwErrorCode);
                    if (dwErrorCode != 0)
                    {
                        msg = string.Format("Lỗi trả dữ liệu từ máy chấm công!. Mã Lỗi = {0}", dwErrorCode.ToString());
                    }
                    else
                    {
                        msg = string.Format("Từ ngày {0} đến ngày {1}.Không có dữ liệu dữ liệu từ máy chấm công!", DayStart.ToString("yyyy-MM-dd HH:mm"), DayEnd.ToString("yyyy-MM-dd HH:mm"));
                    }
                    bool DisRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                    return 0;
                }
                // A successful read with no records still reaches this point and reports a count
                // of 0.
                msg = "   Lấy dữ liệu thành công!"
                     + "\n\t Tổng số record lấy được:" + Index + ""
                      + "\n\t Lấy từ ngày:" + DayStart.ToString("yyyy-MM-dd HH:mm") + " đến " + DayEnd.ToString("yyyy-MM-dd HH:mm") + "";
                return 1;
            }
            catch (Exception ex)
            {
                // The error is logged, the device is re-enabled, and the bare throw rethrows the
                // exception with its stack trace.
                ExceptionManager.SaveLogError("Lỗi khi lấy dữ liệu từ máy chấm công!", ex);
                c93ec996f4d67ad14295762db19fec6a3.EnableDevice(MachineID, true);
                throw;
            }
        }
    }
}
