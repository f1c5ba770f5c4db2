/*
 * Talks to attendance devices over the network. It pulls transaction logs into the check-in/out
 * records, and it can clear logs, administrators or all data, set device time, power off, restart
 * or change a device's IP. Many operations follow the same order: connect with address, port and
 * communication key, disable the unit with Device.EnableDevice(id, false), do the action, then
 * enable it again. The bulk methods load the machine table and loop over its TCP/IP rows. Most
 * methods catch exceptions and show them in a message box, so callers get false or nothing instead
 * of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Global.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        /// <summary>
        /// Connects through cea8e8fcb318c98b57d214f0d6294b30a and reads transactions from a start
        /// date. It hands them to Dm_Time_CheckInOut.UpdateEnrollTimeLog and reports a localized
        /// message in status and the count of stored records in num_new_log. It returns false only
        /// when the connection fails. A read that gives zero or a negative count still returns
        /// true, so callers must read status to tell these outcomes apart.
        /// </summary>
        public bool GetZkAccess_TimeLog(int deviceId, string ipaddress, int port, string comm_pass, int timeout, bool is_getNew, DateTime date_start_get, bool is_clean, ref string status, ref int num_new_log)
        {

            // Any earlier session is dropped first, so the connect below starts from a fresh
            // connection.
            cea8e8fcb318c98b57d214f0d6294b30a.DisconnectToDevice();

            // Server time, not local time, is what the status messages below show.
            DateTime current = Functions.GetDateTimeServer(GARRERIAMain);
            string formatconn = "protocol=TCP,ipaddress={0},port={1},timeout={2},passwd={3}";
            var conn_info = String.Format(formatconn, ipaddress, port, timeout, comm_pass);
            // A result of 0 is treated as success; any other value is passed to GetError to build
            // the error text.
            int result = cea8e8fcb318c98b57d214f0d6294b30a.ConnectToDevice(conn_info);

            // This is only a starting value; both read branches overwrite it with the device
            // call's return.
            int GetTrans = -100;
            if (result == 0)
            {
                status = GARRERIAMain.ResourceManager.GetLocalizedText("ConnectToDeviceSuccessfull", GARRERIAMain.GlobalData.Setting.Language);

                List<Pl_Transaction> lstTrans = new List<Pl_Transaction>();// tạo 1 list

                string sEnrollNumber_notExist = "";
                
                // With is_getNew, the start date comes from the database function for this
                // machine's last stored log instead of from the caller.
                if (is_getNew)
                {
                    // tim ngay log cuoi cung
                    string sqltxt = string.Format("select dbo.GARRERIA_FuncGetLastDateTimeLog({0})", GARRERIAMain.BuildParameterName(Global.DataFields.MachineId));
                    var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqltxt);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Global.DataFields.MachineId, DbType.Int32, deviceId);
                    var xltlog = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    // The scalar is checked for both null and DBNull before conversion, and either
                    // case falls back to the caller's date.
                    if (xltlog != null && xltlog != DBNull.Value)
                    {
                        date_start_get = Convert.ToDateTime(xltlog);
                        
                    }
                    else // lay du lieu 3 thang truoc
                    {
                        // The fallback goes three months before the caller's date. AddMonths
                        // clamps the day, so the 31st of a month becomes the last day of the month
                        // three months earlier when that month is shorter.
                        date_start_get = date_start_get.AddMonths(-3);
                    }
                    GetTrans = cea8e8fcb318c98b57d214f0d6294b30a.GetDeviceDataTransactions(date_start_get, ref lstTrans, sEnrollNumber_notExist, false);

                }
                else
                {
                    // Without is_getNew, the caller's date is used exactly as given.
                    GetTrans = cea8e8fcb318c98b57d214f0d6294b30a.GetDeviceDataTransactions(date_start_get, ref lstTrans, sEnrollNumber_notExist, false);
                }

                // A positive count is handled as records read, zero as no records, and a negative
                // value as a failed read.
                if(GetTrans > 0)
                {
                    // The count is reset before it is passed by ref, so it starts at 0 for
                    // UpdateEnrollTimeLog to fill.
                    num_new_log = 0;
                    // The status text this call may set is replaced below in both branches; only
                    // num_new_log carries over.
                    bool isUpdate = Dm_Time_CheckInOut.UpdateEnrollTimeLog(GARRERIAMain, deviceId, date_start_get, lstTrans, ref status, ref num_new_log);
                    
                    // When nothing new was stored, the message shows how many records the device
                    // returned. For example, with 25 records read and none new, it shows the
                    // label, then 25, a blank line and the server time.
                    if(num_new_log <= 0)
                    {
                        string formatmsg = @"{0}: {1}

{2}";
                        status = String.Format(formatmsg, GARRERIAMain.ResourceManager.GetLocalizedText("GetData_HavenotLog", GARRERIAMain.GlobalData.Setting.Language),
                            lstTrans.Count.ToString(), current.ToLongTimeString());
                    }
                    else
                    {
                        status = String.Format(@"{0}: {1}

{2}", GARRERIAMain.ResourceManager.GetLocalizedText("GetData_NewLog", GARRERIAMain.GlobalData.Setting.Language), num_new_log.ToString(), current.ToLongTimeString());
                    }
                    return true;

                }
                else if(GetTrans == 0)
                {
                    // Zero records: status says there is no log, and the method still returns
                    // true.
                    status = GARRERIAMain.ResourceManager.GetLocalizedText("GetData_HavenotLog", GARRERIAMain.GlobalData.Setting.Language);
                    num_new_log = 0;
                    return true;

                }
                else
                {
                    // A negative read result: status carries the failure text, yet the method
                    // returns true.
                    status = GARRERIAMain.ResourceManager.GetLocalizedText("GetDeviceDataTransactionsFail", GARRERIAMain.GlobalData.Setting.Language);
                    num_new_log = 0;
                    return true;
                }
            }
            else
            {
                // Appends the device's error text for the result code, disconnects and returns
                // false.
                status = GARRERIAMain.ResourceManager.GetLocalizedText("ConnectToDeviceError", GARRERIAMain.GlobalData.Setting.Language)
                    + " "
                    + cea8e8fcb318c98b57d214f0d6294b30a.GetError(result, false);
                cea8e8fcb318c98b57d214f0d6294b30a.DisconnectToDevice();
                return false;
            }
        }

        #region "Methods User"

        /// <summary>
        /// Clears one machine's attendance log after connecting with the given key. The device is
        /// refreshed and enabled again only when the clear succeeds; otherwise a failure message is
        /// shown.
        /// </summary>
        public void ClearTimeLog(int machine_id, string ipaddress, int port, int comm_pass)
        {
            try
            {
                if (ConnectToDevice(ipaddress, port, comm_pass))
                {
                    bool iRet = Device.EnableDevice(machine_id, false);
                    // Lets the UI process pending messages between disabling and clearing.
                    Application.DoEvents();
                    if (Device.ClearGLog(machine_id))
                    {
                        bool iRefresh = Device.RefreshData(machine_id);
                        iRet = Device.EnableDevice(machine_id, true);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("ClearGLog_Fail"));
                    }

                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("Connectdevicefail"));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Makes no connect call of its own, so it acts on whatever connection is already open. It
        /// disables the device, clears administrators and enables it again.
        /// </summary>
        public void ClearAdministratorOnDevice(int machine_id)
        {
            try
            {
                bool iRet = Device.EnableDevice(machine_id, false);
                Application.DoEvents();

                iRet = Device.ClearAdministrators(machine_id);

                iRet = Device.EnableDevice(machine_id, true);

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Exposes the base class's organization filter as a public method.
        /// </summary>
        public string GetPrOrganizationFilter()
        {
            return base.GetPrOrganizationFilter();
        }

        /// <summary>
        /// Returns true only when the connection succeeds and ClearKeeperData reports success. A
        /// failed connect or an exception leaves result false. The device is enabled again whether
        /// or not the clear worked.
        /// </summary>
        public bool ClearAllDataOnDevice(int machine_id, string ipaddress, int port, int comm_pass)
        {
            bool result = false;
            try
            {
                // When the connect fails, nothing is shown and result stays false.
                if (ConnectToDevice(ipaddress, port, comm_pass))
                {
                    bool iRet = Device.EnableDevice(machine_id, false);
                    Application.DoEvents();
                    if (Device.ClearKeeperData(machine_id))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }

                    iRet = Device.EnableDevice(machine_id, true);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Loads the machine table, sets MachineId as its primary key and walks every row. It acts
        /// only on Active machines whose connection type is exactly "TCP/IP". For each one that
        /// connects, it disables the unit, calls SetDeviceTime and RefreshData, and enables it
        /// again. There is no try block here, so an exception stops the loop for the remaining
        /// rows.
        /// </summary>
        public void SyncDateTimeMachines(DateTime date_time)
        {
            DataTable dtb_Data = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Tables.Dm_Time_Device.TableName, Tables.Dm_Time_Machines.TableName);
            DataTable dtMachines = DataTable;
            // The primary key is set on the DataTable property that the loop reads.
            dtMachines.PrimaryKey = new DataColumn[] { DataTable.Columns[Global.DataFields.MachineId]};
            
            foreach (DataRow r in dtMachines.Rows)
            {
                // Status is converted to a 16-bit integer and compared with the Active enum value.
                if (Convert.ToInt16(r[Tables.Dm_Time_Machines.Status]) == (int)Enums.Status.Active)
                {
                    // The comparison is case-sensitive and exact, so other spellings or connection
                    // types are passed over.
                    if(r[Tables.Dm_Time_Machines.ConnectionType].ToString() =="TCP/IP")
                    {
                        if (ConnectToDevice(r[Tables.Dm_Time_Machines.IpAddress].ToString(), Convert.ToInt32(r[Tables.Dm_Time_Machines.Port]), Convert.ToInt32(r[Tables.Dm_Time_Machines.CommKey])))
                        {
                            bool iRet = Device.EnableDevice(Convert.ToInt32(r[Global.DataFields.MachineId]), false);
                            if (Device.SetDeviceTime(Convert.ToInt32(r[Global.DataFields.MachineId])))
                            {
                                iRet = Device.RefreshData(Convert.ToInt32(r[Global.DataFields.MachineId]));

                                SYSTEMTIME st = new SYSTEMTIME();
                                st.wYear = (short)date_time.Year;
                                st.wMonth = (short)date_time.Month;
                                st.wDayOfWeek = 0;
                                st.wDay = (short)date_time.Day;
                                st.wHour = (short)date_time.Hour;
                                st.wMinute = (short)date_time.Minute;
                                st.wSecond = (short)date_time.Second;
                                st.wMilliseconds = (short)date_time.Millisecond;
                            }

                            iRet = Device.EnableDevice(Convert.ToInt32(r[Global.DataFields.MachineId]), true);
                        }
                    }
                    
                }
            }
        }

        /// <summary>
        /// Single-machine form that relies on an already open connection. It disables the device,
        /// sets its time, refreshes, enables it again and returns true only when SetDeviceTime
        /// succeeds. Any exception gives false without a message.
        /// </summary>
        public bool SyncDateTimeMachines(int machine_id, DateTime date_time)
        {
            bool result = false;
            try
            {
                bool iRet = Device.EnableDevice(machine_id, false);
                if (Device.SetDeviceTime(machine_id))
                {
                    bool bRefresh = Device.RefreshData(machine_id);
                    SYSTEMTIME st = new SYSTEMTIME();
                    st.wYear = (short)date_time.Year;
                    st.wMonth = (short)date_time.Month;
                    st.wDayOfWeek = 0;
                    st.wDay = (short)date_time.Day;
                    st.wHour = (short)date_time.Hour;
                    st.wMinute = (short)date_time.Minute;
                    st.wSecond = (short)date_time.Second;
                    st.wMilliseconds = (short)date_time.Millisecond;

                    result = true;
                }

                // The device is enabled again whether or not setting the time succeeded.
                bool iRet_enable = Device.EnableDevice(machine_id, true);

                return result;
                
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Walks every TCP/IP machine in the table without checking status. It connects, disables
        /// the unit and sends power off. On success it disconnects and shows a plain message box
        /// for that machine, so several machines produce several boxes.
        /// </summary>
        public void PowerOffDevice()
        {
            try
            {

                DataTable dtb_Data = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Tables.Dm_Time_Device.TableName, Tables.Dm_Time_Machines.TableName);
                DataTable dtMachines = DataTable;
                dtMachines.PrimaryKey = new DataColumn[] { DataTable.Columns[Global.DataFields.MachineId] };

                foreach (DataRow r in dtMachines.Rows)
                {
                    if (r[Tables.Dm_Time_Machines.ConnectionType].ToString() == "TCP/IP")
                    {
                        if (ConnectToDevice(r[Tables.Dm_Time_Machines.IpAddress].ToString(), Convert.ToInt32(r[Tables.Dm_Time_Machines.Port]), Convert.ToInt32(r[Tables.Dm_Time_Machines.CommKey])))
                        {
                            bool iRet = Device.EnableDevice(Convert.ToInt32(r[Global.DataFields.MachineId]), false);
                            Application.DoEvents();
                            if (Device.PowerOffDevice(Convert.ToInt32(r[Global.DataFields.MachineId])))
                            {
                                DisConnectToDevice();
                                var dialog = MessageBox.Show("Power Off device!");
                            }


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Connects and powers off one machine, returning true only when both steps succeed. The
        /// device is not disabled first.
        /// </summary>
        public bool PowerOffDevice(int machine_id, string ip_address, int post, int comm_pass)
        {
            try
            {
                if (ConnectToDevice(ip_address, post, comm_pass))
                {
                    if (Device.PowerOffDevice(machine_id))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Connects and restarts one machine, returning true only when both the connect and the
        /// restart succeed. An exception is shown and gives false.
        /// </summary>
        public bool RestartDevice(int machine_id, string ip_address, int post, int comm_pass)
        {
            try
            {
                if (ConnectToDevice(ip_address, post, comm_pass))
                {
                    if (Device.RestartDevice(machine_id))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        #endregion

        #region "Methods Config"
        /// <summary>
        /// Uses the open connection. It enables the device again on both outcomes before returning
        /// the ClearAdministrators result.
        /// </summary>
        public bool ClearAdministrators(int machine_id)
        {
            try
            {

                bool iRet = Device.EnableDevice(machine_id, false);

                if (Device.ClearAdministrators(machine_id))
                {
                    iRet = Device.EnableDevice(machine_id, true);
                    return true;

                }
                else
                {
                    iRet = Device.EnableDevice(machine_id, true);
                    return false;
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Connects through Connect_Net with address and port only, without a communication key. It
        /// then sets the new IP and refreshes the data. It returns true only when the connect and
        /// SetDeviceIP both succeed.
        /// </summary>
        public bool SetIP(int machine_id, string ip_address, int post, string ip_address_new)
        {
            try
            {
                if (Device.Connect_Net(ip_address, post))
                {
                    if (Device.SetDeviceIP(machine_id, ip_address_new))
                    {
                        bool iRefresh = Device.RefreshData(machine_id);

                        return true;
                    }


                }

                return false;

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
        #endregion
    }
}
