namespace GARRERIA.HRMBusiness.TimeKeeping.Sdk
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Wraps the PullSDK plcommpro.dll exports and keeps at most one device handle per instance. A
    /// non-zero DeviceHandle is what every method checks before it calls the device.
    /// </summary>
    public class Sdk_Pl
    {
        #region API Zkteco

        #region Khai báo API

        /// <summary>
        /// Hàm kết nối thiết bị
        /// </summary>
        /// <param name="Parameters">connstr</param>
        /// <returns>device handle</returns>
        [DllImport(@"plcommpro.dll", EntryPoint = "Connect", SetLastError = false)]
        public static extern IntPtr Connect(string Parameters);

        /// <summary>
        /// Hàm ngắt kết nối với thiết bị
        /// </summary>
        /// <param name="handle">device handle</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "Disconnect", SetLastError = false)]
        public static extern void Disconnect(IntPtr handle);

        /// <summary>
        /// Hàm cài đặt các tham số thiết bị
        /// </summary>
        /// <param name="h">device handle</param>
        /// <param name="itemvalues">String can be built in several forms: ¡°DeviceID =?¡±,¡±DeviceID =1¡± </param>
        /// <returns>int, return code</returns>
        [DllImport(@"plcommpro.dll", EntryPoint = "SetDeviceParam", SetLastError = false)]
        public static extern int SetDeviceParam(IntPtr h, string itemvalues);

        /// <summary>
        /// Hàm dùng để lấy các tham số thiết bị
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="buffer">buffer</param>
        /// <param name="buffersize">size of buffer</param>
        /// <param name="itemvalues">String can be built in several forms: ¡°~DeviceID,¡± ,¡±IPAddress,NetMask,GatewayIP,~SerialNumber¡± </param>
        [DllImport(@"plcommpro.dll", EntryPoint = "GetDeviceParam", SetLastError = false)]
        public static extern int GetDeviceParam(IntPtr handle, ref byte buffer, int buffersize, string itemvalues);

        /// <summary>
        /// Điều khiển thiết bị tùy theo mã điều khiển [operationid]
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="operationid">operation ID code</param>
        /// <param name="param1">param 1</param>
        /// <param name="param2">param 2</param>
        /// <param name="param3">param 3</param>
        /// <param name="param4">param 4</param>
        /// <param name="options">param wiegand : enterdevicecardno , param zone ¡°Zone=?¡± , ¡°Zone=1, Day=2, Month=1, Year=2009, Hour=8, Minute=54¡±</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "ControlDevice", SetLastError = false)]
        public static extern int ControlDevice(IntPtr handle, int operationid, int param1, int param2, int param3, int param4, string options);

        /// <summary>
        /// Takes the table name and rows of tab-separated Field=Value pairs, with rows separated by
        /// "\r\n". This is the format the methods below build.
        /// </summary>
        [DllImport(@"plcommpro.dll", EntryPoint = "SetDeviceData", SetLastError = false)]
        public static extern int SetDeviceData(IntPtr handle, string tablename, string data, string options);

        /// <summary>
        /// Hàm lấy dữ liệu từ thiết bị, dữ liệu trả về {Field1=Value1\tField2=Value2¡­¡­\tFieldn=Valuen}{Next Record The same as above} {Record 3} ¡­¡­ {Record n}
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="buffer">buffer</param>
        /// <param name="buffersize">size of buffer</param>
        /// <param name="tablename">tablename : user </param>
        /// <param name="filename">name of the file </param>
        /// <param name="filter">find all data that satisfies the conditions, Such as : PIN=123 </param>
        /// <param name="options">Control options (input parameters) : New only for Transactions , Such as : ¡°orderby=Pin asc¡± or ¡°orderby=Pin desc¡± or ¡°pagerec=50;pages=1;record=1;¡±orderby=Pin asc¡±   </param>
        [DllImport(@"plcommpro.dll", EntryPoint = "GetDeviceData", SetLastError = false)]
        public static extern int GetDeviceData(IntPtr handle, ref byte buffer, int buffersize, string tablename, string filename, string filter, string options);

        /// <summary>
        /// Hàm lấy số dòng dữ liệu 
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="tablename">tablename : user </param>
        /// <param name="filter">find all data that satisfies the conditions, Such as : PIN=123 </param>
        /// <param name="options">Control options (input parameters) : New only for Transactions , Such as : ¡°orderby=Pin asc¡± or ¡°orderby=Pin desc¡± or ¡°pagerec=50;pages=1;record=1;¡±orderby=Pin asc¡±   </param>
        [DllImport(@"plcommpro.dll", EntryPoint = "GetDeviceDataCount", SetLastError = false)]
        public static extern int GetDeviceDataCount(IntPtr handle, string tablename, string filter, string options);

        /// <summary>
        ///  Hàm xóa dữ liệu
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="tablename">tablename : user </param>
        /// <param name="data">find all data that satisfies the conditions, Such as : PIN=123 </param>
        /// <param name="options">Control options (input parameters), Such as : ¡°Administrator¡± set to 1 thì xóa người quyền quản trị viên, ¡°BackupNumber=1¡± chỉ xóa bản ghi dấu vân tay 1, mặc định ¡°BackupNumber=-1¡± sẽ xóa toàn bộ dấu vân tay,  vid khuôn mặt , thẻ và dữ liệu mệnh lệnh</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "DeleteDeviceData", SetLastError = false)]
        public static extern int DeleteDeviceData(IntPtr handle, string tablename, string data, string options);

        /// <param name="handle">device handle</param>
        /// <param name="buffer">buffer</param>
        /// <param name="buffersize">size of buffer</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "GetRTLog", SetLastError = false)]
        public static extern int GetRTLog(IntPtr handle, ref byte buffer, int buffersize);

        /// <summary>
        /// Hàm search thiết bị
        /// </summary>
        /// <param name="commtype">communication protocol type(ETHERNET,SERIALPORT,USBHID)</param>
        /// <param name="address">device address (such as: when commtype is ETHERNET then address is ip address, when commtype is SERIALPORT then address is serial port name, when commtype is USB, then address is *) </param>
        /// <param name="buffer">buffer</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "SearchDevice", SetLastError = false)]
        public static extern int SearchDevice(string commtype, string address, ref byte buffer);

        [DllImport(@"plcommpro.dll", EntryPoint = "ModifyIPAddress", SetLastError = false)]
        public static extern int ModifyIPAddress(string commtype, string address, string buffer);

        /// <summary>
        /// Returns the SDK error code of the last failed call. ConnectToDevice reads it right after
        /// Connect returns a zero handle, before any other SDK call can change it.
        /// </summary>
        [DllImport(@"plcommpro.dll", EntryPoint = "PullLastError", SetLastError = false)]
        public static extern int PullLastError();

        /// <summary>
        /// Hàm upload dữ liệu lên thiết bị 
        /// </summary>
        /// <param name="handle">device handle</param>
        /// <param name="filename">name of the file</param>
        /// <param name="buffer">buffer</param>
        /// <param name="buffersize">size of buffer</param>
        [DllImport(@"plcommpro.dll", EntryPoint = "SetDeviceFileData", SetLastError = false)]
        public static extern int SetDeviceFileData(IntPtr handle, string filename, ref byte buffer, int buffersize, string options);

        [DllImport(@"plcommpro.dll", EntryPoint = "GetDeviceFileData", SetLastError = false)]
        public static extern int GetDeviceFileData(IntPtr handle, ref byte buffer, ref int buffersize, string filename, string options);

        [DllImport(@"plcommpro.dll", EntryPoint = "ProcessBackupData", SetLastError = false)]
        public static extern int ProcessBackupData(byte[] data, int fileLen, ref byte Buffer, int BufferSize);

        #endregion Khai báo API

        /// <summary>
        /// Trạng thái kết nối
        /// </summary>
        private bool isConnect = false;

        /// <summary>
        /// Trạng thái kết nối
        /// </summary>
        public bool IsConnect
        {
            // The setter is public, so IsConnect can be changed without touching DeviceHandle. The
            // methods below check DeviceHandle, not this flag.
            get { return this.isConnect; }
            set { this.isConnect = value; }
        }

        /// <summary>
        /// IntPtr.Zero means not connected. Connect, Disconnect and every data call depend on this
        /// value.
        /// </summary>
        private IntPtr DeviceHandle = IntPtr.Zero;
        #endregion API Zkteco

        #region Method

        /// <summary>
        /// Phương thức kết nối thiết bị chấm công
        /// </summary>
        /// <returns>mã kết quả kết nối</returns>
        public int ConnectToDevice(string strConnectionString)
        {
            // Only one handle is kept. A second call while connected does not open another
            // connection.
            if (DeviceHandle == IntPtr.Zero)
            {
                // Connect returns IntPtr.Zero on failure, so that value also means the instance
                // stays disconnected.
                this.DeviceHandle = Sdk_Pl.Connect(strConnectionString);
                if (this.DeviceHandle != IntPtr.Zero)
                {
                    this.IsConnect = true;
                    return 1;
                }
                else
                {
                    this.IsConnect = false;
                    // On failure the SDK's own error code is returned. A successful connection
                    // returns 1 instead.
                    return Sdk_Pl.PullLastError();
                }
            }
            else
            {
                // An existing connection is left as it is. -997 is returned, and GetError maps
                // that code to its text.
                return -997;
            }
        }

        /// <summary>
        /// Phương thức ngắt kết nối thiết bị chấm công
        /// </summary>
        public void DisconnectToDevice()
        {
            if (DeviceHandle != IntPtr.Zero)
            {
                Sdk_Pl.Disconnect(DeviceHandle);
                // Resetting the handle lets ConnectToDevice connect again and makes the data
                // methods skip the device.
                DeviceHandle = IntPtr.Zero;
                this.IsConnect = false;
            }
        }

        /// <summary>
        /// Uploads all users in one SetDeviceData call to the "user" table. If there is no handle
        /// it returns 0 without calling the device. An empty list sends an empty data string.
        /// </summary>
        public int SetDeviceDataUser(List<Pl_Users> listUsers)
        {
            int ret = 0;
            string filename = "user";
            string data = string.Empty;

            if (DeviceHandle != IntPtr.Zero)
            {
                for (int i = 0; i < listUsers.Count; i++)
                {
                    // The first row has no leading separator, and each later row is appended after
                    // "\r\n". For two users this gives
                    // "Pin=1\tCardNo=..\tPassword=..\tName=..\r\nPin=2\t...".
                    if (string.IsNullOrEmpty(data))
                    {
                        string formatUser = "Pin={0}\tCardNo={1}\tPassword={2}\tName={3}";
                        data = string.Format(formatUser, listUsers[i].Pin, listUsers[i].CardNo, listUsers[i].Password, listUsers[i].Name);
                    }
                    else
                    {
                        string formatUser = "{0}\r\nPin={1}\tCardNo={2}\tPassword={3}\tName={4}";
                        data = string.Format(formatUser, data, listUsers[i].Pin, listUsers[i].CardNo, listUsers[i].Password, listUsers[i].Name);
                    }
                }

                ret = Sdk_Pl.SetDeviceData(DeviceHandle, filename, data, "");
            }

            return ret;
        }

        /// <summary>
        /// Writes one "userauthorize" row per user. Every user gets door 1 and time zone 1,
        /// whatever else is set on the user.
        /// </summary>
        public int SetDeviceDataUserAuthorize(List<Pl_Users> listUsers)
        {
            int ret = 0;
            string filename = "userauthorize";
            string data = string.Empty;

            if (DeviceHandle != IntPtr.Zero)
            {
                for (int i = 0; i < listUsers.Count; i++)
                {
                    if (string.IsNullOrEmpty(data))
                    {
                        // The door and time zone are fixed at 1 and 1 for every row.
                        data = string.Format("Pin={0}\tAuthorizeDoorId={1}\tAuthorizeTimezoneId={2}", listUsers[i].Pin, 1, 1);
                    }
                    else
                    {
                        string formatUser = "{0}\r\nPin={1}\tAuthorizeDoorId={2}\tAuthorizeTimezoneId={3}";
                        data = string.Format(formatUser, data, listUsers[i].Pin, 1, 1);
                    }
                }

                ret = Sdk_Pl.SetDeviceData(DeviceHandle, filename, data, "");
            }

            return ret;
        }

        /// <summary>
        /// Downloads rows from the "transaction" table and appends them to listTimeLog. The list is
        /// not cleared first, so existing entries stay.
        /// </summary>
        public int GetDeviceDataTransactions(ref List<Pl_Transaction> listTimeLog, string filter = "", bool isNew = true)
        {
            int ret = 0;
            string filename = "transaction";
            // The 2 MiB buffer is the most the SDK may write in one call. Data beyond it cannot be
            // returned by this call.
            int buffersize = 2 * 1024 * 1024;
            byte[] buffer = new byte[buffersize];
            string options = "";
            if (isNew)
            {
                // With isNew the device sorts newest first. Otherwise options stay empty and the
                // device's default order applies.
                options = "orderby=TransactionTime desc";
            }

            string tablename = "transaction";

            if (DeviceHandle != IntPtr.Zero)
            {
                // Passing ref buffer[0] gives the DLL the address of the first array element, so
                // the whole managed array is its output buffer.
                ret = Sdk_Pl.GetDeviceData(DeviceHandle, ref buffer[0], buffersize, tablename, filename, filter, options);
            }

            // If there is no handle, ret stays 0 and the zero-filled buffer is parsed. That buffer
            // holds no "\r\n", so Split yields one element and no rows are added.
            if (ret >= 0)
            {
                // Encoding.Default is the system ANSI code page. The whole buffer is decoded,
                // including the trailing zero bytes.
                string content = Encoding.Default.GetString(buffer);
                // Rows are split on "\r\n". The last piece, which follows the final line break and
                // holds the unused buffer, is skipped by the Length - 1 bound.
                content = content.Replace("\r\n", "#");
                var listRow = content.Split('#');
                if(listRow.Length > 1)
                {
                    for (int i = 0; i < listRow.Length - 1; i++)
                    {
                        string lineData = listRow[i];
                        // Fields are read by position, and data[0] is not used. Convert.ToInt32
                        // throws on any non-numeric field, and a row with fewer than 8 fields
                        // throws IndexOutOfRangeException.
                        var data = lineData.Split('\t');
                        var log = new Pl_Transaction();
                        log.CardNo = data[1];
                        log.Pin = Convert.ToInt32(data[2]);
                        log.Verified = Convert.ToInt32(data[3]);
                        log.DoorID = Convert.ToInt32(data[4]);
                        log.EventType = Convert.ToInt32(data[5]);
                        log.InOutState = Convert.ToInt32(data[6]);
                        log.TimeSecondInt = Convert.ToInt32(data[7]);

                        listTimeLog.Add(log);
                    }
                }
                
            }

            return ret;
        }

        /// <summary>
        /// Same download, but limited to punches from midnight of dateStart onward. For example, a
        /// dateStart at 14:30 is cut to 00:00 of that day before it is converted.
        /// </summary>
        public int GetDeviceDataTransactions(DateTime dateStart, ref List<Pl_Transaction> listTimeLog, string filter = "", bool isNew = true)
        {
            // With no caller filter, the time condition becomes the whole filter.
            if (string.IsNullOrEmpty(filter))
            {
                filter = string.Format("TransactionTime>={0}", Pl_Transaction.ConvertDateTimeToInt(new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0)));
            }
            else
            {
                // A caller filter is kept and joined to the time condition with " and ".
                filter = string.Format("{0} and TransactionTime>={1}", filter, Pl_Transaction.ConvertDateTimeToInt(new DateTime(dateStart.Year, dateStart.Month, dateStart.Day, 0, 0, 0)));
            }

            int ret = 0;
            string filename = "transaction";
            int buffersize = 2 * 1024 * 1024;
            byte[] buffer = new byte[buffersize];
            string options = "";
            if (isNew)
            {
                options = "orderby=TransactionTime desc";
            }

            string tablename = "transaction";

            if (DeviceHandle != IntPtr.Zero)
            {
                ret = Sdk_Pl.GetDeviceData(DeviceHandle, ref buffer[0], buffersize, tablename, filename, filter, options);
            }

            // As in the overload above, no handle leaves ret at 0, and the empty buffer yields no
            // rows.
            if (ret >= 0)
            {
                string content = Encoding.Default.GetString(buffer);
                content = content.Replace("\r\n", "#");
                var listRow = content.Split('#');
                if(listRow.Length > 1)
                {
                    for (int i = 0; i < listRow.Length - 1; i++)
                    {
                        string lineData = listRow[i];
                        var data = lineData.Split('\t');
                        var log = new Pl_Transaction();
                        log.CardNo = data[1];
                        log.Pin = Convert.ToInt32(data[2]);
                        log.Verified = Convert.ToInt32(data[3]);
                        log.DoorID = Convert.ToInt32(data[4]);
                        log.EventType = Convert.ToInt32(data[5]);
                        log.InOutState = Convert.ToInt32(data[6]);
                        log.TimeSecondInt = Convert.ToInt32(data[7]);

                        listTimeLog.Add(log);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Deletes every listed user in one call by joining their Pin conditions with " or ". An
        /// empty list sends an empty condition string. With no handle it returns 0.
        /// </summary>
        public int DeleteDeviceDataUser(List<Pl_Users> listUsers)
        {
            int ret = 0;
            string filename = "user";
            string data = string.Empty;

            if (DeviceHandle != IntPtr.Zero)
            {
                for (int i = 0; i < listUsers.Count; i++)
                {
                    if (string.IsNullOrEmpty(data))
                    {
                        data = string.Format("Pin={0}", listUsers[i].Pin);
                    }
                    else
                    {
                        // For three users this gives "Pin=1 or Pin=2 or Pin=3".
                        data = string.Format("{0} or Pin={1}", data, listUsers[i].Pin);
                    }
                }

                // The options argument is empty, so the SDK's default BackupNumber applies to the
                // delete.
                ret = Sdk_Pl.DeleteDeviceData(DeviceHandle, filename, data, "");
            }

            return ret;
        }

        /// <summary>
        /// Turns an SDK return code into text. With isReturnCode the code is prefixed, as in "Code:
        /// -997 - Server disconnects from the device.".
        /// </summary>
        public string GetError(int code, bool isReturnCode = true)
        {
            string messError = "";
            switch (code)
            {
                // The small positive codes 0 to 5 and the negative codes come from different SDK
                // calls. The same number can mean different things depending on which call
                // returned it.
                case 0:
                    {
                        messError = "Operation failed, TCP only, indicates that connection with the device could not be established";
                        break;
                    }
                case 1:
                    {
                        messError = "Incorrect function parameter value, Equipment does not support this operation";
                        break;
                    }
                case 2:
                    {
                        messError = "Equipment does not support this operation";
                        break;
                    }
                case 3:
                    {
                        messError = "Some functions may have been occupied, (for example waitding realtime event)";
                        break;
                    }
                case 4:
                    {
                        messError = "Memory allocation failed";
                        break;
                    }
                case 5:
                    {
                        messError = "Failed to execute corresponding functions, TCP only";
                        break;
                    }

                case -100:
                    {
                        //   Successful operationreturn value
                        messError = "Successful operation";
                        break;
                    }
                case -998:
                    {
                        //    Operation failed, possibly parameters used is incorrect, connection is abnormal, data does not exist, etc.
                        messError = "Operation failed, possibly parameters used is incorrect, connection is abnormal, data does not exist";
                        break;
                    }
                case -999:
                    {
                        //    Failed to allocate buffer.   
                        messError = "Failed to allocate buffer.";
                        break;
                    }
                case -996:
                    {
                        //    TCP only, indicates that the TCP packet returned correctly, but the dllreturn data was wrong.   
                        messError = "TCP only, indicates that the TCP packet returned correctly, but the dllreturn data was wrong.";
                        break;
                    }
                case -995:
                    {
                        //    TCP only, indicates that the sent TCP data packet is incorrect. 
                        messError = "TCP only, indicates that the sent TCP data packet is incorrect.";
                        break;
                    }
                case -993:
                    {
                        //    Command string format error. 
                        messError = "Command string format error.";
                        break;
                    }
                case -992:
                    {
                        //    Incorrect command string. 
                        messError = "Incorrect command string.";
                        break;
                    }
                case -991:
                    {
                        //    TCP only, indicates that the device does not return data in the specified time, the TCP connection has been closed
                        messError = "TCP only, indicates that the device does not return data in the specified time, the TCP connection has been closed";
                        break;
                    }
                case -990:
                    {
                        //    TCP only, indicates that the device has been connected by another client. 
                        messError = "TCP only, indicates that the device has been connected by another client.";
                        break;
                    }
                case -987:
                    {
                        //    Zklbunpack error 
                        messError = "Zklbunpack error";
                        break;
                    }
                case -988:
                    {
                        //    Remote call error 
                        messError = "Remote call error";
                        break;
                    }
                case -997:
                    {
                        //    Server disconnects from the device. 
                        messError = "Server disconnects from the device.";
                        break;
                    }
                case -1000:
                    {
                        //    (Reserved) Indicates that the connection is normal, but the return data length is 0, or data does not exist, or data transfer completed etc. 
                        messError = "Indicates that the connection is normal, but the return data length is 0, or data does not exist, or data transfer completed etc.";
                        break;
                    }
                // An unknown code gives an empty message. With isReturnCode the result is then
                // only "Code: 7 - ".
                default:
                    messError = "";
                    break;
            }

            if (isReturnCode) messError = string.Format("Code: {0} - {1}", code, messError);
            return messError;
        }
        #endregion Method
    }
}
