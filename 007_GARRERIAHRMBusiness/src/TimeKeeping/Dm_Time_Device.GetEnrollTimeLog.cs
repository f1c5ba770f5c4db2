/*
 * Reads attendance punches from one time-clock device and merges them into the TIME_LOG table of
 * the object's DataSet. Existing logs for the date range are loaded first and keyed on machine
 * user number plus minute-level time, so punches already stored are skipped. The device row is
 * looked up by Machine_Id in DataTable, and MACHINE_TYPE together with
 * cd53113b0adafbf0db63dc702d5c4b051 selects one of four read paths. The four paths differ in
 * whether they connect over LAN and in whether enrollment numbers come back as numbers or strings.
 * Every path disables the device around the read and re-enables it in a finally block, and it
 * counts each added row in num_new_log.
 */
using GARRERIA.Base.Classes;
using RestSharp;
using Newtonsoft.Json;
using System.Data;
using Newtonsoft.Json.Linq;
using System;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Net.Http;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Controls;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        // ham trich xuat logs
        public DataTable GetEnrollTimeLog(int Machine_Id, DateTime start_date, DateTime end_date, ref int num_new_log)
        {
            // Every failure lands in the single catch below, including connection, conversion and
            // DataTable key errors. The user sees a message box and the caller gets the null table
            // constant instead of an exception.
            try
            {
                // These locals are the ref/out buffers that the device read calls overwrite on
                // each loop pass. sdwEnrollNumber serves the string-enrollment paths and
                // dwEnrollNumber the numeric ones. dwSecond, dwWorkCode and dwReserved are
                // received but never stored.
                string sdwEnrollNumber = "";
                int dwEnrollNumber = default(int);
                int dwVerifyMode = default(int);
                int dwInOutMode = default(int);
                int dwReserved = default(int);
                int dwYear = default(int);
                int dwMonth = default(int);
                int dwDay = default(int);
                int dwHour = default(int);
                int dwMinute = default(int);
                int dwSecond = default(int);
                int dwWorkCode = default(int);

                string sTime_Second = string.Empty;

                // Lay du lieu 
                sTime_Second = string.Concat(Connection.StorageProcedure_Execute.HRM.SP_Time_Time_Log_Select, GARRERIAMain.BuildParameterName(Connection.SQLParamaterHRM.cTime_Log_Select.TIME_FROM_DATE), Connection.StorageProcedure_Execute.PARAMETER_SEPARATOR, GARRERIAMain.BuildParameterName(Connection.SQLParamaterHRM.cTime_Log_Select.TIME_TO_DATE));
                var dbCommandGetEnroll_Time_Log = this.GARRERIAMain.DbMain.GetSqlStringCommand(sTime_Second);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommandGetEnroll_Time_Log, Connection.SQLParamaterHRM.cTime_Log_Select.TIME_FROM_DATE, DbType.DateTime, start_date);
                this.GARRERIAMain.DbMain.AddInParameter(dbCommandGetEnroll_Time_Log, Connection.SQLParamaterHRM.cTime_Log_Select.TIME_TO_DATE, DbType.DateTime, end_date);
                // Loaded rows go into the TIME_LOG table of the shared DataSet. The key set below
                // lets Find detect punches that are already stored. Assigning that key throws, and
                // the catch returns the null table, if the loaded rows repeat a user-and-time
                // pair.
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommandGetEnroll_Time_Log, DataSet, TIME_LOG);

                // Tao khoa chinh trong ket qua tra ve
                DataSet.Tables[TIME_LOG].PrimaryKey = new DataColumn[] { DataSet.Tables[TIME_LOG].Columns[FieldName.USER_ID_MACHINE], DataSet.Tables[TIME_LOG].Columns[FieldName.DATE_TIME_1] };
                DataTable Time_Log = DataSet.Tables[TIME_LOG];

                // Tao khoa chinh trong ket qua tra ve
                DataTable temp = DataTable;
                // DataTable is keyed on MACHINE_ID so the Find call below can locate the device
                // row. Rows.Find throws when a table has no primary key.
                temp.PrimaryKey = new DataColumn[] { DataTable.Columns[FieldName.MACHINE_ID] };

                // If no device row matches Machine_Id, no device is contacted. The method then
                // skips to the null table return at the end, even though TIME_LOG has already been
                // loaded.
                DataRow dr = DataTable.Rows.Find(Machine_Id);
                if (dr != null)
                {
                    // Arithmetic_9 devices are read with GetGeneralExtLogData, which returns a
                    // numeric enrollment number. All other types go to the SSR_GetGeneralLogData
                    // branches below, which return it as a string.
                    if (dr[FieldName.MACHINE_TYPE].ToString() == Device_Type.Arithmetic_9)
                    {
                        // When this flag is true, the read starts without calling ConnectToDevice.
                        // When it is false, the LAN branch connects first and disconnects
                        // afterwards.
                        if (cd53113b0adafbf0db63dc702d5c4b051)
                        {
                            //!Note: before get data from device, the communication device and pc should disabled
                            bool bool_EnableDevice_start = Device.EnableDevice(Machine_Id, false);
                            // The try/finally pairs the disable above with the re-enable below, so
                            // the device is not left disabled if reading or adding a row throws.
                            try
                            {
                            //!Note: get data if data exist
                            if (Device.ReadGeneralLogData(Machine_Id))
                            {
                                // Server time is fetched once before the loop. Every row added in
                                // this batch therefore shares the same ON_DATE value.
                                DateTime datetime_now_replace = Functions.GetDateTimeServer(GARRERIAMain);
                                // Each true return fills the ref variables with the next stored
                                // record, and the loop ends when the call returns false.
                                while (Device.GetGeneralExtLogData(Machine_Id, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwWorkCode, ref dwReserved))
                                {
                                    // Seconds are dropped, so a punch at 08:15:47 becomes
                                    // 08:15:00. A second punch by the same user within the same
                                    // minute then maps to the same key and is skipped as a
                                    // duplicate.
                                    DateTime datetime_time_log = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, 0);
                                    // Both bounds are strict, so a punch exactly at either bound
                                    // is excluded. With start_date at 00:00:00, a punch at
                                    // 00:00:30 truncates to 00:00:00, does not compare greater,
                                    // and is dropped.
                                    if (datetime_time_log.CompareTo(start_date) > 0)
                                    {
                                        if (datetime_time_log.CompareTo(end_date) < 0)
                                        {
                                            // true thi nhan 
                                            DataRowCollection Time_Log_Table = DataSet.Tables[TIME_LOG].Rows;
                                            // The key values follow the PrimaryKey order, user
                                            // number then time. Find also sees rows added earlier
                                            // in this loop, so a record repeated in the device
                                            // stream is added only once.
                                            if (Time_Log_Table.Find(new object[] { dwEnrollNumber, datetime_time_log }) == null)
                                            {
                                                //Insert table time log
                                                dr = DataSet.Tables[TIME_LOG].NewRow();
                                                dr[FieldName.USER_ID] = dwVerifyMode;
                                                dr[FieldName.MACHINE_ID] = Machine_Id;
                                                dr[FieldName.DATE_TIME_1] = datetime_time_log;
                                                // DATE_TIME_2 holds only the calendar day of the
                                                // punch, at midnight.
                                                dr[FieldName.DATE_TIME_2] = new DateTime(dwYear, dwMonth, dwDay);
                                                dr[FieldName.TIME_2] = dwInOutMode;
                                                dr[FieldName.USER_ID_MACHINE] = dwEnrollNumber;
                                                dr[FieldName.INOUT_FUNCTION] = 0;
                                                dr[FieldName.INPUT_MODE] = "";
                                                dr[FieldName.AUTHENTICATION_MODE] = "Local";
                                                dr[FieldName.ON_DATE] = datetime_now_replace;
                                                dr[FieldName.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
                                                // A fresh Guid identifies each new row independently
                                                // of the user-and-time key.
                                                dr[FieldName.HRM_TIME_LOG_ID] = Guid.NewGuid();

                                                DataSet.Tables[TIME_LOG].Rows.Add(dr);
                                                // num_new_log is never reset here, so the caller
                                                // receives its own starting value plus the number of
                                                // rows added.
                                                num_new_log++;
                                            }
                                        }
                                    }
                                }
                            }
                            }
                            finally
                            {
                            // The device is enabled again after reading, whether or not there was
                            // log data or an exception.
                            bool bool_EnableDevice_end = Device.EnableDevice(Machine_Id, true);
                            }
                        }
                        else
                        {
                            // For Arithmetic_9 devices without the flag, only LAN connections are
                            // read. Any other CONNECT_TYPE falls through and returns TIME_LOG with
                            // just the rows loaded from the database.
                            if (dr[FieldName.CONNECT_TYPE].ToString() == Device_Connect_Type.LAN)
                            {
                                string ip = string.Empty;
                                ip = dr[FieldName.IP_ADDRESS].ToString();
                                string working_ip = string.Empty;
                                working_ip = dr[FieldName.WORKING_IP_ADDRESS].ToString();
                                int port = Constant.NUMBER_DEFAULT.NUMBER_ZERO;
                                // Convert.ToInt32 throws on a DBNull or non-numeric PORT, which
                                // ends in the catch block.
                                port = Convert.ToInt32(dr[FieldName.PORT]);
                                // For internet devices a non-empty IP_ADDRESS replaces
                                // WORKING_IP_ADDRESS. Otherwise the working address is used. For
                                // example, IS_INTERNET true with IP_ADDRESS empty still connects
                                // to WORKING_IP_ADDRESS.
                                if (Convert.ToBoolean(dr[FieldName.IS_INTERNET]))
                                {
                                    if (ip.Length > Constant.NUMBER_DEFAULT.NUMBER_ZERO)
                                    {
                                        working_ip = ip;
                                    }
                                }
                                // MACHINE_NO is passed to ConnectToDevice along with the address
                                // and port.
                                int selectMachineNo = Convert.ToInt32(dr[FieldName.MACHINE_NO]);

                                // If the connection fails, nothing is read and num_new_log is
                                // unchanged. The loaded table is still returned, so the caller
                                // cannot tell this case from a device that has no new punches.
                                if (ConnectToDevice(working_ip, port, selectMachineNo))
                                {
                                    // The device is disabled only after a successful connection.
                                    // The disconnect therefore happens inside the same finally
                                    // that re-enables it.
                                    bool bool_EnableDevice_start = Device.EnableDevice(Machine_Id, false);
                                    try
                                    {
                                    //!Note: get data if data exist
                                    if (Device.ReadGeneralLogData(Machine_Id))
                                    {
                                        // Same batch-wide server time as in the direct path above.
                                        DateTime datetime_now_replace = Functions.GetDateTimeServer(GARRERIAMain);
                                        // The loop body matches the direct Arithmetic_9 path
                                        // above: minute truncation, strict range check, and
                                        // duplicate lookup on user number plus time.
                                        while (Device.GetGeneralExtLogData(Machine_Id, ref dwEnrollNumber, ref dwVerifyMode, ref dwInOutMode, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwWorkCode, ref dwReserved))
                                        {
                                            DateTime datetime_time_log = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, 0);
                                            if (datetime_time_log.CompareTo(start_date) > 0)
                                            {
                                                if (datetime_time_log.CompareTo(end_date) < 0)
                                                {
                                                    // true thi nhan 
                                                    DataRowCollection Time_Log_Table = DataSet.Tables[TIME_LOG].Rows;
                                                    if (Time_Log_Table.Find(new object[] { dwEnrollNumber, datetime_time_log }) == null)
                                                    {
                                                        //Insert table time log
                                                        dr = DataSet.Tables[TIME_LOG].NewRow();
                                                        dr[FieldName.USER_ID] = dwVerifyMode;
                                                        dr[FieldName.MACHINE_ID] = Machine_Id;
                                                        dr[FieldName.DATE_TIME_1] = datetime_time_log;
                                                        dr[FieldName.DATE_TIME_2] = new DateTime(dwYear, dwMonth, dwDay);
                                                        dr[FieldName.TIME_2] = dwInOutMode;
                                                        dr[FieldName.USER_ID_MACHINE] = dwEnrollNumber;
                                                        dr[FieldName.INOUT_FUNCTION] = 0;
                                                        dr[FieldName.INPUT_MODE] = "";
                                                        dr[FieldName.AUTHENTICATION_MODE] = "Local";
                                                        dr[FieldName.ON_DATE] = datetime_now_replace;
                                                        dr[FieldName.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
                                                        dr[FieldName.HRM_TIME_LOG_ID] = Guid.NewGuid();

                                                        DataSet.Tables[TIME_LOG].Rows.Add(dr);
                                                        num_new_log++;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    }
                                    finally
                                    {
                                    bool bool_EnableDevice_end = Device.EnableDevice(Machine_Id, true);
                                    // Disconnect comes after the re-enable, so the enable call
                                    // still runs over the open connection.
                                    DisConnectToDevice();
                                    }
                                }
                            }
                        }
                    }
                    else if (cd53113b0adafbf0db63dc702d5c4b051)
                    {
                        // This is the non-Arithmetic_9 counterpart of the flagged read above,
                        // using the string enrollment API without connecting first.
                        bool bool_EnableDevice_start = Device.EnableDevice(Machine_Id, false);
                        try
                        {
                        if (Device.ReadGeneralLogData(Machine_Id))
                        {
                            DateTime datetime_now_replace = Functions.GetDateTimeServer(GARRERIAMain);
                            // sdwEnrollNumber, the year-to-second fields, dwVerifyMode and
                            // dwInOutMode are out parameters. dwWorkCode is passed by ref.
                            while (Device.SSR_GetGeneralLogData(Machine_Id, out sdwEnrollNumber, out dwVerifyMode, out dwInOutMode, out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond, ref dwWorkCode))
                            {
                                DateTime datetime_time_log = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, 0);
                                if (datetime_time_log.CompareTo(start_date) > 0)
                                {
                                    if (datetime_time_log.CompareTo(end_date) < 0)
                                    {
                                        // true thi nhan 
                                        DataRowCollection Time_Log_Table = DataSet.Tables[TIME_LOG].Rows;
                                        // The lookup key uses the string enrollment number, so it
                                        // is compared against the USER_ID_MACHINE values loaded
                                        // from the database.
                                        if (Time_Log_Table.Find(new object[] { sdwEnrollNumber, datetime_time_log }) == null)
                                        {
                                            //Insert table time log
                                            dr = DataSet.Tables[TIME_LOG].NewRow();
                                            dr[FieldName.USER_ID] = dwVerifyMode;
                                            dr[FieldName.MACHINE_ID] = Machine_Id;
                                            dr[FieldName.DATE_TIME_1] = datetime_time_log;
                                            dr[FieldName.DATE_TIME_2] = new DateTime(dwYear, dwMonth, dwDay);
                                            dr[FieldName.TIME_2] = dwInOutMode;
                                            // The string form of the enrollment number is stored
                                            // in USER_ID_MACHINE, unlike the numeric form used in
                                            // the Arithmetic_9 branches.
                                            dr[FieldName.USER_ID_MACHINE] = sdwEnrollNumber;
                                            dr[FieldName.INOUT_FUNCTION] = 0;
                                            dr[FieldName.INPUT_MODE] = "";
                                            dr[FieldName.AUTHENTICATION_MODE] = "Local";
                                            dr[FieldName.ON_DATE] = datetime_now_replace;
                                            dr[FieldName.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
                                            dr[FieldName.HRM_TIME_LOG_ID] = Guid.NewGuid();

                                            DataSet.Tables[TIME_LOG].Rows.Add(dr);
                                            num_new_log++;
                                        }
                                    }
                                }
                            }
                        }
                        }
                        finally
                        {
                        // The device is re-enabled whether or not ReadGeneralLogData reported
                        // data.
                        bool bool_EnableDevice_end = Device.EnableDevice(Machine_Id, true);
                        }
                    }
                    else if (dr[FieldName.CONNECT_TYPE].ToString() == Device_Connect_Type.LAN)
                    {
                        // Address selection matches the Arithmetic_9 LAN branch: IP_ADDRESS
                        // overrides WORKING_IP_ADDRESS only for internet devices with a non-empty
                        // IP_ADDRESS.
                        string ip = string.Empty;
                        ip = dr[FieldName.IP_ADDRESS].ToString();
                        string working_ip = string.Empty;
                        working_ip = dr[FieldName.WORKING_IP_ADDRESS].ToString();
                        int port = Constant.NUMBER_DEFAULT.NUMBER_ZERO;
                        port = Convert.ToInt32(dr[FieldName.PORT]);
                        if (Convert.ToBoolean(dr[FieldName.IS_INTERNET]))
                        {
                            if (ip.Length > Constant.NUMBER_DEFAULT.NUMBER_ZERO)
                            {
                                working_ip = ip;
                            }
                        }
                        int selectMachineNo = Convert.ToInt32(dr[FieldName.MACHINE_NO]);

                        // When the connection fails, no read or disable happens and the existing
                        // rows are returned unchanged.
                        if (ConnectToDevice(working_ip, port, selectMachineNo))
                        {
                            bool bool_EnableDevice_start = Device.EnableDevice(Machine_Id, false);
                            try
                            {
                            //!Note: get data if data exist
                            if (Device.ReadGeneralLogData(Machine_Id))
                            {
                                DateTime datetime_now_replace = Functions.GetDateTimeServer(GARRERIAMain);
                                // The string-enrollment read follows the same filtering and
                                // duplicate rules as the other three loops.
                                while (Device.SSR_GetGeneralLogData(Machine_Id, out sdwEnrollNumber, out dwVerifyMode, out dwInOutMode, out dwYear, out dwMonth, out dwDay, out dwHour, out dwMinute, out dwSecond, ref dwWorkCode))
                                {
                                    DateTime datetime_time_log = new DateTime(dwYear, dwMonth, dwDay, dwHour, dwMinute, 0);
                                    if (datetime_time_log.CompareTo(start_date) > 0)
                                    {
                                        if (datetime_time_log.CompareTo(end_date) < 0)
                                        {
                                            // true thi nhan 
                                            DataRowCollection Time_Log_Table = DataSet.Tables[TIME_LOG].Rows;
                                            if (Time_Log_Table.Find(new object[] { sdwEnrollNumber, datetime_time_log }) == null)
                                            {
                                                //Insert table time log
                                                dr = DataSet.Tables[TIME_LOG].NewRow();
                                                dr[FieldName.USER_ID] = dwVerifyMode;
                                                dr[FieldName.MACHINE_ID] = Machine_Id;
                                                dr[FieldName.DATE_TIME_1] = datetime_time_log;
                                                dr[FieldName.DATE_TIME_2] = new DateTime(dwYear, dwMonth, dwDay);
                                                dr[FieldName.TIME_2] = dwInOutMode;
                                                dr[FieldName.USER_ID_MACHINE] = sdwEnrollNumber;
                                                dr[FieldName.INOUT_FUNCTION] = 0;
                                                dr[FieldName.INPUT_MODE] = "";
                                                dr[FieldName.AUTHENTICATION_MODE] = "Local";
                                                dr[FieldName.ON_DATE] = datetime_now_replace;
                                                dr[FieldName.CREATED_BY] = GARRERIAMain.UserInfo.UserID;
                                                dr[FieldName.HRM_TIME_LOG_ID] = Guid.NewGuid();

                                                DataSet.Tables[TIME_LOG].Rows.Add(dr);
                                                num_new_log++;
                                            }
                                        }
                                    }
                                }
                            }
                            }
                            finally
                            {
                            // The device is re-enabled and then disconnected, mirroring the
                            // Arithmetic_9 LAN branch.
                            bool bool_EnableDevice_end = Device.EnableDevice(Machine_Id, true);
                            DisConnectToDevice();
                            }
                        }
                    }
                    // The returned table is the DataSet's own TIME_LOG instance. It holds the rows
                    // loaded for the range plus the newly added rows, which stay in the Added
                    // state until they are saved elsewhere.
                    return DataSet.Tables[TIME_LOG];
                }
                // The null table constant is returned only when no device row matches Machine_Id.
                return Constant.NULL_OBJECT.NULL_DATA_TABLE;
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. num_new_log keeps any increments made
                // before the failure.
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return Constant.NULL_OBJECT.NULL_DATA_TABLE;
            }
        }
    }
}
