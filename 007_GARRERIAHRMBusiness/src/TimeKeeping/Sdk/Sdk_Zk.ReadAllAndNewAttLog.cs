/*
 * Reads attendance records from a connected device into a five-column DataTable, either the full
 * log or only records not yet fetched. Both methods follow the same sequence: disable the device,
 * load records into the device buffer, drain that buffer one record at a time into rows, then
 * re-enable the device. The result code is 0 on success, -1 when not connected, or the device
 * error code. msg is set to a one-line summary with the row count, code and time. Exceptions are
 * logged and rethrown.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public partial class Sdk_Zk
    {
        /// <summary>
        /// Returns every record stored on the device. machine_Id is passed straight through as the
        /// device machine number.
        /// </summary>
        public int ReadAttLogAll(int machine_Id, out DataTable dt, out string msg)
        {
            // The table is built before the connection check, so the caller always gets a table
            // with this schema, even an empty one on the -1 return.
            dt = new DataTable("LOG");
            dt.Columns.Add("LOG_CODE", System.Type.GetType("System.String"));
            dt.Columns.Add("FINGER_CODE", System.Type.GetType("System.String"));
            dt.Columns.Add("LOG_TIME", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("LOG_DATE",  System.Type.GetType("System.Decimal"));
            dt.Columns.Add("INFOM", System.Type.GetType("System.Decimal"));
            try
            {                
                // Exits before any device call, so the device is neither disabled nor read when
                // the connection is down.
                if (!Connected){
                    msg = "Machine is not connected.";
                    return -1 ; 
                }
                int eMachineNumber = machine_Id;
                int ret = 0;
                // Disables the device for the duration of the read and re-enables it further down;
                // the boolean results of both calls are not checked.
                bool bRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(eMachineNumber, false);
                string sdwEnrollNumber = "";
                int idwVerifyMode = 0;
                int idwInOutMode = 0;
                int idwYear = 0;
                int idwMonth = 0;
                int idwDay = 0;
                int idwHour = 0;
                int idwMinute = 0;
                int idwSecond = 0;
                int idwWorkcode = 0;
                int ierrorcode =0;
                int iCount = 0;
                // On success, records sit in the device buffer; each SSR_GetGeneralLogData call
                // then yields one record until it returns false.
                if (c93ec996f4d67ad14295762db19fec6a3.ReadGeneralLogData(eMachineNumber))//read all the attendance records to the memory
                {                    
                    while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetGeneralLogData(eMachineNumber, out sdwEnrollNumber, out idwVerifyMode,
                                out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))
                    {
                        DataRow dr = dt.NewRow();
                        dr["LOG_CODE"] = sdwEnrollNumber;
                        // Parts are not zero-padded, so month 5, day 7, hour 8 and minute 4
                        // produce "-5-7 8:4:0". Seconds are always written as the literal 0, and
                        // idwSecond is not used.
                        dr["FINGER_CODE"] = System.String.Concat(new string[] { idwYear.ToString(), "-", idwMonth.ToString(), "-", idwDay.ToString(), " ", idwHour.ToString(), ":", idwMinute.ToString(), ":", "0" });
                        // Going by the assignments, LOG_TIME holds the verify mode and LOG_DATE
                        // holds the in/out mode. These int values are stored into Decimal columns.
                        dr["LOG_TIME"] = idwVerifyMode;
                        dr["LOG_DATE"] = idwInOutMode;
                        dr["INFOM"] = idwWorkcode;
                        dt.Rows.Add(dr);
                        iCount += 1;
                    }    
                    // Success is 0 even when the loop added no rows.
                    ret = 0;
                }
                else
                {
                    // The device reports why the load failed. A code of 0 here is treated as
                    // having no records to return.
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref ierrorcode);
                    ret = ierrorcode;                    
                    if (ierrorcode != 0)
                    {
                        msg = String.Format("Bug! Return Error Code: {0}", ierrorcode.ToString());
                    }
                    else
                    {
                        msg = ConstantMessage.NO_DATA;
                    }
                }
                // Re-enabled on both the success and the failure branch, since this follows the
                // if/else.
                bRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(eMachineNumber, true);
                // Only slots 0–5 are filled. String.Join treats the four null slots as empty, so
                // 12 rows with code 0 give "Col: 'LOG',Row: '12',Code: '0',Exec: '" followed by
                // the current time.
                string[] result = new string[10];
                result[0] = "Col: 'LOG',Row: '";
                result[1] = iCount.ToString();
                result[2] = "',Code: '";
                result[3] = ret.ToString();
                result[4] = "',Exec: '";
                result[5] = DateTime.Now.ToString();
                msg = String.Join("", result);
                // A nonzero value here is the device error code taken in the else branch, as in
                // ReadNewAttLog; it also appears in msg as Code.
                return ret;

            }
            catch (Exception ex)
            {
                // throw without an argument keeps the original stack trace after the error is
                // logged.
                ExceptionManager.SaveLogError("ReadAttLog -> Exception", ex);
                throw;
            }            
        }

        /// <summary>
        /// Same as ReadAttLogAll but reads only records not yet fetched. Like it, returns the device
        /// error code, 0 on success or -1 when not connected.
        /// </summary>
        public int ReadNewAttLog(int machine_Id, out DataTable dt, out string msg)
        {
            // Same schema as ReadAttLogAll, so callers can handle both results with the same code.
            dt = new DataTable("LOG");
            dt.Columns.Add("LOG_CODE", System.Type.GetType("System.String"));
            dt.Columns.Add("FINGER_CODE", System.Type.GetType("System.String"));
            dt.Columns.Add("LOG_TIME", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("LOG_DATE", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("INFOM", System.Type.GetType("System.Decimal"));
            try
            {
                if (!Connected)
                {
                    msg = "Machine is not connected.";
                    return -1;
                }
                int eMachineNumber = machine_Id;
                int ret = 0;
                bool bRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(eMachineNumber, false);
                string sdwEnrollNumber = "";
                int idwVerifyMode = 0;
                int idwInOutMode = 0;
                int idwYear = 0;
                int idwMonth = 0;
                int idwDay = 0;
                int idwHour = 0;
                int idwMinute = 0;
                int idwSecond = 0;
                int idwWorkcode = 0;
                int ierrorcode = 0;
                int iCount = 0;
                // This load call is the only functional difference from ReadAttLogAll. The loop,
                // row mapping and error handling below match it line for line.
                if (c93ec996f4d67ad14295762db19fec6a3.ReadNewGLogData(eMachineNumber))//read the new attendance records to the memory
                {
                    while (c93ec996f4d67ad14295762db19fec6a3.SSR_GetGeneralLogData(eMachineNumber, out sdwEnrollNumber, out idwVerifyMode,
                                out idwInOutMode, out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond, ref idwWorkcode))
                    {
                        DataRow dr = dt.NewRow();
                        dr["LOG_CODE"] = sdwEnrollNumber;
                        dr["FINGER_CODE"] = System.String.Concat(new string[] { idwYear.ToString(), "-", idwMonth.ToString(), "-", idwDay.ToString(), " ", idwHour.ToString(), ":", idwMinute.ToString(), ":", "0" });
                        dr["LOG_TIME"] = idwVerifyMode;
                        dr["LOG_DATE"] = idwInOutMode;
                        dr["INFOM"] = idwWorkcode;
                        dt.Rows.Add(dr);
                        iCount += 1;
                    }
                    ret = 0;
                }
                else
                {
                    c93ec996f4d67ad14295762db19fec6a3.GetLastError(ref ierrorcode);
                    ret = ierrorcode;
                    if (ierrorcode != 0)
                    {
                        msg = String.Format("Bug! Return Error Code: {0}", ierrorcode.ToString());
                    }
                    else
                    {
                        msg = ConstantMessage.NO_DATA;
                    }
                }
                bRet = c93ec996f4d67ad14295762db19fec6a3.EnableDevice(eMachineNumber, true);
                string[] result = new string[10];
                // The "New:" prefix is what distinguishes this summary from the "Col:" prefix that
                // ReadAttLogAll writes.
                result[0] = "New: 'LOG',Row: '";
                result[1] = iCount.ToString();
                result[2] = "',Code: '";
                result[3] = ret.ToString();
                result[4] = "',Exec: '";
                result[5] = DateTime.Now.ToString();
                msg = String.Join("", result);
                return ret;

            }
            catch (Exception ex)
            {
                // The log label names this method, so entries from the two methods can be told
                // apart.
                ExceptionManager.SaveLogError("ReadNewAttLog -> Exception", ex);
                throw;
            }
        }
    }
}
