/*
 * Reads attendance logs from time-clock devices into a table, saves them to the check-in/out
 * store, and sets a device clock to server time. GetAttLogPeriod is the entry point. It checks
 * that the device row is marked connected and can work out the date range from the last saved
 * record. It then dispatches on Device_Code to the ZK, ZK face or PL reader, saves the returned
 * table with Dm_Time_CheckInOut.UpdateData, and may clear the ZK device log. Each reader returns
 * either its filled table or the shared Dm_Time_CheckInOut.dt_CheckInOut, and callers tell the two
 * apart by reference.
 */
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    public class ConnectDeviceNew_SDK
    {

        public ConnectDeviceNew_SDK()
        {

        }

        /// <summary>
        /// Every ZK call in this class goes through this one static instance: connect, read, clear,
        /// set time and disconnect. A connection opened by one method is the one a later call acts
        /// on.
        /// </summary>
        public static Sdk_Zk sdk_Zk = new Sdk_Zk();
        public static Sdk_Pl sdk_Pl = new Sdk_Pl();

        /// <summary>
        /// Appends the parameter name to the script text, binds deviceId, and returns the first
        /// column of the first row as a string. It returns an empty string when no row matches or
        /// the value is DB null.
        /// </summary>
        public static string GetTypeSdk(GARRERIAMain garreriaMain, int deviceId)
        {
            string sql = Filter.GetSql(ScriptKey.Get_tk_Device_by_Devideid, string.Empty) + garreriaMain.BuildParameterName(Column.DevicceId);
            DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
            garreriaMain.DbMain.AddInParameter(dbCommand, Column.DevicceId, DbType.Int32, deviceId);
            Object oType = garreriaMain.DbMain.ExecuteScalar(dbCommand);

            if (oType == null || oType == DBNull.Value)
            {
                return string.Empty;
            }
            return oType.ToString();
        }

        /// <summary>
        /// Returns false only when the row's Is_Connected flag is false; every other path returns
        /// true, and failures are reported only through msg. Without isSetDate the caller's
        /// startDate and endDate are used as given.
        /// </summary>
        public static bool GetAttLogPeriod(GARRERIAMain garreriaMain, DataRow rowTimeDevice, DateTime startDate, DateTime endDate, ref string msg, bool isSetDate = false, bool isClearLog = false)
        {
            if (!Convert.ToBoolean(rowTimeDevice[Column.Is_Connected]))
            {
                msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Nhan_Du_Lieu_Cham_Cong, Message.str_Thiet_bi_chua_ket_noi);
                return false;
            }

            // With isSetDate, the range is recomputed and the caller's dates are ignored. The end
            // is the server day plus one. The start is the day after the latest saved DateTo, so a
            // last DateTo of day D gives a start of D+1. With no saved row, the start is one month
            // before the end plus one day: a server date of the 10th gives an end of the 11th and
            // a start of the 12th of the previous month.
            if (isSetDate)
            {
                int deviceID = Convert.ToInt32(rowTimeDevice[Column.DevicceId]);

                endDate = Functions.GetDateTimeServer(garreriaMain).AddDays(1);

                // ExecuteScalar takes only the first row, so this yields the DateTo of the record
                // with the newest DateFrom for this device.
                string sql = "SELECT DateTo FROM Dm_Time_CheckInOut WHERE DeviceId = @DeviceId Order By DateFrom DESC";

                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);
                garreriaMain.DbMain.AddInParameter(dbCommand, Column.DevicceId, DbType.Int32, deviceID);

                object oData = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                if (oData != null && oData != DBNull.Value)
                {
                    startDate = Convert.ToDateTime(oData).AddDays(1);
                }
                else
                {
                    startDate = endDate.AddMonths(-1).AddDays(1);
                }
            }

            string protocol = rowTimeDevice[Column.Device_Code].ToString();

            // The shared fallback table is the default. An unrecognised Device_Code leaves it in
            // place, and it is still passed to UpdateData below.
            DataTable dt = Dm_Time_CheckInOut.dt_CheckInOut;

            // An empty Device_Code is handled the same way as ZK.
            if (String.Equals(protocol, string.Empty) || String.Equals(protocol, Device_Sdk_Type.ZK))
            {
                dt = zkGetAttLogPeriod(garreriaMain, rowTimeDevice, startDate, endDate, ref msg);
            }
            else if (String.Equals(protocol, Device_Sdk_Type.PL))
            {
                dt = plGetAttLogPeriod(garreriaMain, rowTimeDevice, startDate, endDate, ref msg);
            }
            else if (String.Equals(protocol, Device_Sdk_Type.ZKFace))
            {
                dt = zkGetAttLogPeriod_Face(garreriaMain, rowTimeDevice, startDate, endDate, ref msg);
            }

            string err = string.Empty;
            // The save result decides what is added to msg and whether the device log is cleared;
            // both branches return true, so a caller cannot tell a failed save from the return value.
            if (!Dm_Time_CheckInOut.UpdateData(garreriaMain, dt, ref err, true))
            {
                msg = msg + err;

                return true;
            }

            // The ZK device log is cleared only after a successful read has been saved.
            if (isClearLog && dt != Dm_Time_CheckInOut.dt_CheckInOut && (String.Equals(protocol, string.Empty) || String.Equals(protocol, Device_Sdk_Type.ZK)))
            {
                // A read that fell back to the shared table fails the reference check above, so
                // nothing is cleared after a failed read. The message from DeleteAllAttLog
                // replaces msg and discards the earlier read and save text.
                sdk_Zk.DeleteAllAttLog(Convert.ToInt32(rowTimeDevice[Column.DevicceId]), out msg);
            }

            return true;
        }

        /// <summary>
        /// Connects over the transport named in Connect_Type and writes the server time to the
        /// device. It returns false without connecting when the row is null or the transport is
        /// unknown. It also returns false when the connect call fails. Exceptions are rethrown
        /// unchanged.
        /// </summary>
        public static bool SyncTime(GARRERIAMain garreriaMain, DataRow rowTimeDevice, out string msg)
        {
            try
            {
                msg = "";

                if (rowTimeDevice == null)
                {
                    return false;
                }


                int deviceId = Convert.ToInt32(rowTimeDevice[Column.DevicceId]);
                // Connect_Type chooses the transport (TCP, serial or USB); Device_Code, used in
                // GetAttLogPeriod, chooses the SDK family.
                string codeDevice = rowTimeDevice[Column.Connect_Type].ToString();
                string ip = rowTimeDevice[Column.IP_Address].ToString();
                int port = Convert.ToInt32(rowTimeDevice[Column.Port]);
                int zkComm = Convert.ToInt32(rowTimeDevice[Column.Device_Com_Key]);
                string comPort = rowTimeDevice[Column.Serial_Port_Name].ToString();

                // When Is_Try_Last_Setting is true and a serial port name is present, that name
                // replaces the IP address handed to ConnectTCP. An empty name keeps the IP.
                if (Convert.ToBoolean(rowTimeDevice[Column.Is_Try_Last_Setting]))
                {
                    if (comPort.Length > 0)
                    {
                        ip = comPort;
                    }
                }

                if (String.Equals(codeDevice, Dm_Connect_Type_List.TCP))
                {
                    if (!sdk_Zk.ConnectTCP(ip, port, deviceId, out msg, zkComm))
                    {
                        return false;
                    }
                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.R232))
                {
                    // The serial link always uses 115200 baud. The device id is passed in both the
                    // first and the last argument positions.
                    int baudRate = 115200;
                    if (!sdk_Zk.ConnectRS(deviceId, port, baudRate, out msg, zkComm, deviceId))
                    {
                        return false;
                    }

                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.USB))
                {
                    if (!sdk_Zk.ConnectUSB(out msg, deviceId.ToString(), zkComm, deviceId))
                    {
                        return false;
                    }
                }
                else
                {
                    msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Thong_Bao_Dong_Bo_Thiet_Bi, Message.str_Cong_Ket_Noi_Khong_Hop_Le);
                    return false;
                }

                DateTime now = Functions.GetDateTimeServer(garreriaMain);
                // msg gets the numeric result of sta_SetDeviceTime as text, not a localized
                // message, and the result does not affect the return value.
                msg = sdk_Zk.sta_SetDeviceTime(deviceId, now).ToString();

                // DisConnect runs only on this success path; the early returns above leave the
                // connection state as the connect call set it.
                sdk_Zk.DisConnect();

                return true;
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Uses the same connection selection as SyncTime, then loads a check-in/out table from the
        /// update script for ReadAttLogPeriod to fill through ref. It returns that table only when
        /// the read reports 1; otherwise it returns the shared fallback table. The connection is
        /// left open after a successful read, so GetAttLogPeriod's later DeleteAllAttLog acts on
        /// this same sdk_Zk session.
        /// </summary>
        public static DataTable zkGetAttLogPeriod(GARRERIAMain garreriaMain, DataRow rowTimeDevice, DateTime startDate, DateTime endDate, ref string msg, bool isClearLog = false)
        {
            try
            {
                if (rowTimeDevice == null)
                {
                    return Dm_Time_CheckInOut.dt_CheckInOut;
                }

                int deviceId = Convert.ToInt32(rowTimeDevice[Column.DevicceId]);
                string codeDevice = rowTimeDevice[Column.Connect_Type].ToString();
                string ip = rowTimeDevice[Column.IP_Address].ToString();
                int port = Convert.ToInt32(rowTimeDevice[Column.Port]);
                int zkComm = Convert.ToInt32(rowTimeDevice[Column.Device_Com_Key]);
                string comPort = rowTimeDevice[Column.Serial_Port_Name].ToString();

                if (Convert.ToBoolean(rowTimeDevice[Column.Is_Try_Last_Setting]))
                {
                    if (comPort.Length > 0)
                    {
                        ip = comPort;
                    }
                }

                if (String.Equals(codeDevice, Dm_Connect_Type_List.TCP))
                {
                    if (!sdk_Zk.ConnectTCP(ip, port, deviceId, out msg, zkComm))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.R232))
                {
                    int baudRate = 115200;
                    if (!sdk_Zk.ConnectRS(deviceId, port, baudRate, out msg, zkComm, deviceId))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }

                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.USB))
                {
                    if (!sdk_Zk.ConnectUSB(out msg, deviceId.ToString(), zkComm, deviceId))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                }
                else
                {
                    // Unlike SyncTime, this stores the raw message constant without passing it
                    // through the ResourceManager.
                    msg = Message.str_Cong_Ket_Noi_Khong_Hop_Le;
                    return Dm_Time_CheckInOut.dt_CheckInOut;
                }

                string sql = Filter.GetSql(ScriptKey.Cls_Dm_Time_CheckInOut_Update, string.Empty);
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);

                // The table is named CheckInOuts, and its columns come from the update script.
                // That gives the rows added by the SDK the layout that UpdateData later saves.
                DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, CommonTable.CheckInOuts);

                // Only a return of 1 counts as success; any other code disconnects and falls back,
                // and msg keeps the read's own text.
                if (sdk_Zk.ReadAttLogPeriod(deviceId, startDate, endDate, garreriaMain.UserInfo.UserID, ref dt, out msg) == 1)
                {
                    // The device log is cleared only after a successful read, and before anything
                    // is saved to the database, so GetAttLogPeriod does not pass isClearLog and
                    // clears after its save. The DeleteAllAttLog result replaces the read message.
                    if (isClearLog)
                    {
                        int xx = sdk_Zk.DeleteAllAttLog(deviceId, out msg);
                    }

                    return dt;
                }

                sdk_Zk.DisConnect();
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
        }

        /// <summary>
        /// Follows the same connect, load and read steps as zkGetAttLogPeriod but calls
        /// ReadAttLogPeriodFace and has no option to clear the log. It also leaves the connection
        /// open after a successful read.
        /// </summary>
        public static DataTable zkGetAttLogPeriod_Face(GARRERIAMain garreriaMain, DataRow rowTimeDevice, DateTime startDate, DateTime endDate, ref string msg)
        {
            try
            {
                if (rowTimeDevice == null)
                {
                    return Dm_Time_CheckInOut.dt_CheckInOut;
                }

                int deviceId = Convert.ToInt32(rowTimeDevice[Column.DevicceId]);
                string codeDevice = rowTimeDevice[Column.Connect_Type].ToString();
                string ip = rowTimeDevice[Column.IP_Address].ToString();
                int port = Convert.ToInt32(rowTimeDevice[Column.Port]);
                int zkComm = Convert.ToInt32(rowTimeDevice[Column.Device_Com_Key]);
                string comPort = rowTimeDevice[Column.Serial_Port_Name].ToString();

                if (Convert.ToBoolean(rowTimeDevice[Column.Is_Try_Last_Setting]))
                {
                    if (comPort.Length > 0)
                    {
                        ip = comPort;
                    }
                }

                if (String.Equals(codeDevice, Dm_Connect_Type_List.TCP))
                {
                    if (!sdk_Zk.ConnectTCP(ip, port, deviceId, out msg, zkComm))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.R232))
                {
                    int baudRate = 115200;
                    if (!sdk_Zk.ConnectRS(deviceId, port, baudRate, out msg, zkComm, deviceId))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }

                }
                else if (String.Equals(codeDevice, Dm_Connect_Type_List.USB))
                {
                    if (!sdk_Zk.ConnectUSB(out msg, deviceId.ToString(), zkComm, deviceId))
                    {
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                }
                else
                {
                    msg = Message.str_Cong_Ket_Noi_Khong_Hop_Le;
                    return Dm_Time_CheckInOut.dt_CheckInOut;
                }

                string sql = Filter.GetSql(ScriptKey.Cls_Dm_Time_CheckInOut_Update, string.Empty);
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);

                DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, CommonTable.CheckInOuts);

                // A result of 1 returns the filled table; anything else disconnects and returns
                // the shared fallback.
                if (sdk_Zk.ReadAttLogPeriodFace(deviceId, startDate, endDate, garreriaMain.UserInfo.UserID, ref dt, out msg) == 1)
                {
                    return dt;
                }

                sdk_Zk.DisConnect();
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
            catch (Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
        }

        /// <summary>
        /// Builds a connection string from a format template and connects through the shared PL
        /// instance. It fetches transactions from startDate onward and copies each one into a new
        /// check-in/out row. The Connect_Type transport switch used by the ZK paths does not apply
        /// here. The format receives the IP, port, baud rate and password in that order.
        /// </summary>
        public static DataTable plGetAttLogPeriod(GARRERIAMain garreriaMain, DataRow rowTimeDevice, DateTime startDate, DateTime endDate, ref string msg)
        {
            try
            {
                if (rowTimeDevice == null)
                {
                    return Dm_Time_CheckInOut.dt_CheckInOut;
                }

                int deviceId = Convert.ToInt32(rowTimeDevice[Column.DevicceId]);
                string codeDevice = rowTimeDevice[Column.Connect_Type].ToString();
                string ip = rowTimeDevice[Column.IP_Address].ToString();
                int port = Convert.ToInt32(rowTimeDevice[Column.Port]);
                int zkComm = Convert.ToInt32(rowTimeDevice[Column.Device_Com_Key]);
                string password = string.Empty;
                // The password stays empty when Device_Com_Key is zero or negative. A key of 1234
                // becomes the text "1234".
                if (zkComm > 0)
                {
                    password = zkComm.ToString();
                }
                string comPort = rowTimeDevice[Column.Serial_Port_Name].ToString();
                // isTryLastSetting is read but does not change the connection string, so the
                // serial port name is not used on this path.
                bool isTryLastSetting = Convert.ToBoolean(rowTimeDevice[Column.Is_Try_Last_Setting]);
                // The fixed 115200 fills the third slot of the connection format.
                int nComm = 115200;

                // Disconnecting first ends any session still open on the shared PL instance before
                // a new connect.
                sdk_Pl.DisconnectToDevice();

                DateTime now = Functions.GetDateTimeServer(garreriaMain);

                string conStr1 = string.Format(Message.str_eth_protocol_TCP_address_0_port_1, ip, port, nComm, password);

                int nState = sdk_Pl.ConnectToDevice(conStr1);
                int DummySize = 0;
                // A state of 0 means connected. Any other value is passed to GetError to build the
                // failure text.
                if (nState == 0) // device connected
                {
                    msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Nhan_Du_Lieu_Cham_Cong, Message.str_Lay_du_lieu_tu_thiet_bi);
                    string description = Message.str_Khoang_tu_ngay_1_den_ngay_2_tu_Thiet_bi_3;
                    List<Pl_Transaction> lstUserLog = new List<Pl_Transaction>();

                    // A positive count means transactions were read, zero means no usable data,
                    // and a negative value is a device error; each case sets its own msg below.
                    DummySize = sdk_Pl.GetDeviceDataTransactions(startDate, ref lstUserLog, description, false);

                    if (DummySize > 0)
                    {
                        string sql = Filter.GetSql(ScriptKey.Cls_Dm_Time_CheckInOut_Update, string.Empty);
                        DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(sql);

                        DataTable dt = garreriaMain.DbMain.LoadDataTable(dbCommand, CommonTable.CheckInOuts);

                        // Each transaction becomes one new row with a fresh Guid. Time is the GMT
                        // time from GetTimeSecondGMT and Date is its date part. The Pin goes to
                        // MachineId, the Verified value to DateOrder, and the InOutState to InOut.
                        for (int i = 0; i < lstUserLog.Count; i++)
                        {
                            DataRow r = dt.NewRow();
                            r[Column.CommonId] = Guid.NewGuid();
                            r[Column.DateOrder] = lstUserLog[i].Verified;
                            r[Column.Time] = lstUserLog[i].GetTimeSecondGMT();
                            r[Column.Date] = lstUserLog[i].GetTimeSecondGMT().Date;
                            r[Column.InOut] = lstUserLog[i].InOutState;
                            r[Column.DevicceId] = deviceId;
                            r[Column.MachineId] = lstUserLog[i].Pin;
                            r[Column.Note] = "";
                            r[Column.MachineName] = Column.MachineId;
                            r[Column.CreateUserID] = garreriaMain.UserInfo.UserID;
                            r[Column.CreateDate] = now;
                            r[Column.Is_Connected] = 1;
                            r[Column.Device_Connect_Note] = string.Empty;
                            r[Column.Status] = 1;
                            // EndEdit is called before the row is added, so the table holds only
                            // completed rows.
                            r.EndEdit();
                            dt.Rows.Add(r);
                        }

                        // The success message joins the localized text, the row count and the
                        // server time of this run. With 25 transactions, the count part reads
                        // "25".
                        msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Lay_Du_Lieu_Thanh_Cong, Message.str_Lay_du_lieu_tu_thiet_bi) + Message.str_0__1_dong__phuc_vu_cho_viec_tinh_cong__2 + lstUserLog.Count.ToString() + Message.str_ngay_ + now.ToLongTimeString();


                        // This return and the two below leave the PL connection open. The
                        // disconnect at the end is reached only after a failed connect.
                        return dt;
                    }
                    else if (DummySize == 0)
                    {
                        msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Nhan_Du_Lieu_Cham_Cong, Message.str_Du_lieu_khong_chinh_xac_hoac_khong_co_du_lieu);
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                    else
                    {
                        msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Nhan_Du_Lieu_Cham_Cong, Message.str_Loi_lay_du_lieu_tren_thiet_bi);
                        return Dm_Time_CheckInOut.dt_CheckInOut;
                    }
                }
                else // device not connected
                {
                    // The error text from GetError is appended to the localized "could not
                    // connect" message, so the caller sees the device's reason.
                    msg = garreriaMain.ResourceManager.GetLocalizedText(Message.str_Nhan_Du_Lieu_Cham_Cong, Message.str_Khong_ket_noi_duoc_thiet_bi) + Message.str_ + sdk_Pl.GetError(nState, true);
                }

                sdk_Pl.DisconnectToDevice();
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
            catch (Exception ex)
            {
                // Exceptions are shown in a message box and not rethrown; the shared fallback
                // table signals failure to GetAttLogPeriod.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return Dm_Time_CheckInOut.dt_CheckInOut;
            }
        }
    }
}
