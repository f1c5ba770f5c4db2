/*
 * Wraps a zkemkeeper device object to talk to attendance terminals: it connects over the network
 * or a serial port, reads status counters and clock, enables or disables a user, writes one
 * check-in row, and copies per-employee data from a terminal into an employee table. The shared
 * Device object and the _isConnect flag carry state between calls; Device is not created here, so
 * it must be assigned before any method runs. GetDeviceStatus opens and closes its own connection.
 * GetEmployeesOnDevice reuses a connection when the flag is set, otherwise it connects only for
 * API devices and disconnects afterwards.
 */
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Dm_Time_Device : ObjectBase
    {
        /// <summary>
        /// SDK object used by every method; none of them null-check it, so an unassigned value
        /// fails on first use.
        /// </summary>
        public zkemkeeper.CZKEMClass Device;
        private Sdk_Pl sdk;
        public string list_enroll_number;
        private bool _isConnect;
        private bool _isPullTSByAPIOnly;
        /// <summary>
        /// LoadData runs before LoadFields; GetEmployeesOnDevice later searches the base-class
        /// DataTable for device rows by Time_Device_ID.
        /// </summary>
        public Dm_Time_Device(GARRERIAMain ftsmain)
            : base(ftsmain, nameof(Dm_Time_Device))
        {
            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Only the setter and the disconnect paths below change the flag; connecting does not set
        /// it, so callers must set it after a successful connect.
        /// </summary>
        public bool ConnectToDecive_Status
        {
            get { return _isConnect; }
            set { _isConnect = value; }
        }

        /// <summary>
        /// Returns the result of Connect_Net; on an exception it logs, reports through the
        /// exception manager and returns false.
        /// </summary>
        public bool ConnectToDevice(string IpAddress, int Port, int comm_pass)
        {
            try
            {
                // The password is set before Connect_Net so the terminal accepts the session; zero
                // or a negative value means no password is sent.
                if (comm_pass > 0)
                {
                    bool b = Device.SetCommPassword(comm_pass);
                }
                return Device.Connect_Net(IpAddress, Port);
            }
            catch (Exception ex)
            {
                Base.Systems.ExceptionManager.SaveLogError("ex.Message", ex);
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }
        }
        /// <summary>
        /// Clears the flag so GetEmployeesOnDevice no longer assumes an open connection.
        /// </summary>
        public void DisConnectToDevice()
        {
            Device.Disconnect();
            _isConnect = false;
        }
        /// <summary>
        /// Serial variant; Machine_id selects the terminal on the line, and the flag is left
        /// unchanged as with the network connect.
        /// </summary>
        public bool ConnectToDeviceCom(int ComPort, int Machine_id, int BaudRate)
        {
            try
            {
                return Device.Connect_Com(ComPort, Machine_id, BaudRate);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }

        }
        /// <summary>
        /// Fills the ref arguments from a fresh network connection and always disconnects before
        /// returning. It returns true only when connecting succeeds and dwStatus is 0, even if
        /// single counter reads fail.
        /// </summary>
        public bool GetDeviceStatus(int Machine_id,string IpAddress, int Port, int dwStatus, ref int num_admin, ref int num_registered_users,
            ref int num_finge_temp, ref int num_pass, ref int num_operation_records, ref int num_attendance_records,
            ref int finger_temp_capacity, ref int user_capacity, ref int attendance_record_capacity, ref int residual_finger_temp_capacity,
            ref int residual_user_capacity, ref int residual_attendance_record_capacity, ref int num_faces, ref int face_capacity, ref string datetime_current)
        {
            try
            {
                bool[] tmp = new bool[14];
                int year=0;
                int month=0;
                int day=0;
                int hour=0;
                int minute=0;
                int second=0;
                // Machine_id is not used to connect; the terminal is chosen by IpAddress and Port
                // alone.
                if (Device.Connect_Net(IpAddress, Port))
                {
                    // Any dwStatus other than 0 reads nothing and falls through to disconnect and
                    // return false.
                    if (dwStatus == 0)
                    {
                        // Status codes 1 to 14 map in order onto the ref arguments, from admin
                        // count to face capacity.
                        tmp[0] = Device.GetDeviceStatus(Machine_id, 1, ref num_admin);
                        tmp[1] = Device.GetDeviceStatus(Machine_id, 2, ref num_registered_users);
                        tmp[2] = Device.GetDeviceStatus(Machine_id, 3, ref num_finge_temp);
                        tmp[3] = Device.GetDeviceStatus(Machine_id, 4, ref num_pass);
                        tmp[4] = Device.GetDeviceStatus(Machine_id, 5, ref num_operation_records);
                        tmp[5] = Device.GetDeviceStatus(Machine_id, 6, ref num_attendance_records);
                        tmp[6] = Device.GetDeviceStatus(Machine_id, 7, ref finger_temp_capacity);
                        tmp[7] = Device.GetDeviceStatus(Machine_id, 8, ref user_capacity);
                        tmp[8] = Device.GetDeviceStatus(Machine_id, 9, ref attendance_record_capacity);
                        tmp[9] = Device.GetDeviceStatus(Machine_id, 10, ref residual_finger_temp_capacity);
                        tmp[10] = Device.GetDeviceStatus(Machine_id, 11, ref residual_user_capacity);
                        tmp[11] = Device.GetDeviceStatus(Machine_id,12, ref residual_attendance_record_capacity);
                        tmp[12] = Device.GetDeviceStatus(Machine_id, 13, ref num_faces);
                        tmp[13] = Device.GetDeviceStatus(Machine_id, 14, ref face_capacity);
                        // If GetDeviceTime fails and leaves year, month and day at 0, new DateTime
                        // throws, the empty catch swallows it, and datetime_current keeps the
                        // caller's value.
                        try
                        {
                            bool tmp_time = Device.GetDeviceTime(Machine_id, ref year, ref month, ref day, ref hour, ref minute, ref second);
                            // Formats day first with a 24-hour clock, so day 5 of month 3 at
                            // 14:07:09 becomes "05/03/<year> 14:07:09".
                            datetime_current = new DateTime(year, month, day, hour, minute, second).ToString("dd/MM/yyyy HH:mm:ss");
                        }
                        catch
                        {
                        }
                        Device.Disconnect();
                        return true;
                    }
                }
                // Reached when the connect fails or dwStatus is not 0; Disconnect is called in
                // both cases.
                Device.Disconnect();
                return false;
            }
            catch (Exception ex)
            {
                // Disconnects before reporting so an exception does not leave the socket open.
                Device.Disconnect();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
                return false;
            }

        }
        /// <summary>
        /// Like RaisehandlerDisConnect, it only clears the flag, so the next GetEmployeesOnDevice
        /// call takes its reconnect path.
        /// </summary>
        private void RaisehandlerException()
        {
            _isConnect = false;
        }
        private void RaisehandlerDisConnect()
        {
            _isConnect = false;
        }
        /// <summary>
        /// Builds one Dm_Time_CheckInOut row from a log entry and saves it at once; failures are
        /// shown in a message box, not rethrown.
        /// </summary>
        private void SavePersonalLogs(string BadgeNumber, int VerifyMode, int InOutMode, int workCode, int year, int month, int day, int hour, int minute, int second, int machine_id)
        {
            try
            {
                // The number starts as Device.MachineNumber, and GetDeviceInfo with info code 32
                // may overwrite it through the ref argument.
                int MachineNumber = Device.MachineNumber;
                bool Result_Device_info = Device.GetDeviceInfo(Device.MachineNumber, 32, ref MachineNumber);
                System.Data.DataTable dt_emp = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "Hr_Personal_Profile", "Employee_ID=");
                Dm_Time_CheckInOut BM = new Dm_Time_CheckInOut(GARRERIAMain, true);
                DataRow dr = BM.AddNew();
                // Convert.ToInt16 throws OverflowException above 32767, which ends in the catch
                // below, so no row is saved.
                dr["Time_Device_ID"] = Convert.ToInt16(MachineNumber);
                // CheckTime is built from the year, month, day, hour and minute with zero seconds;
                // CheckDate keeps only the date part.
                dr["CheckTime"] = new DateTime(year, month, day, hour, minute, 00);
                dr["CheckDate"] = new DateTime(year, month, day);
                dr["CheckType"] = InOutMode;
                dr["BadgeNumber"] = BadgeNumber;
                dr["IsSyn"] = "False";
                dr["Modified_Date"] = DateTime.Now;
                // EndEdit closes the new row before UpdateData writes the table to the database.
                dr.EndEdit();
                BM.UpdateData();
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// The terminal is disabled around the change and enabled again after it; an exception
        /// shows its message and is not rethrown.
        /// </summary>
        public void SetEnableEmployee(int machine_id, int enrollnumber, bool isEnable)
        {
            try
            {
                bool disable = Device.EnableDevice(machine_id, false);// disable device
                // Lets the UI process pending messages while the terminal is disabled.
                Application.DoEvents();
                // The SSR call takes the enroll number as a string, so the int is converted first.
                bool enableEmp = Device.SSR_EnableUser(machine_id, enrollnumber.ToString(), isEnable);
                bool disable12 = Device.EnableDevice(machine_id, true);// enable device
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Returns the employee table with device fields filled for each employee the terminal
        /// knows. If device_id is not in DataTable, or there is no connection and the device is not
        /// an API device, the table comes back as loaded from the database.
        /// </summary>
        public DataTable GetEmployeesOnDevice(int device_id)
        {
            DateTime dt=Functions.GetDateTimeServer(GARRERIAMain);
            string sql = string.Empty;
            // Employees are filtered by the default employee status passed as the
            // Employee_ID_For_Get_Data parameter.
            sql = SQLStringHRM.GetEmployeeIDs + GARRERIAMain.BuildParameterName("Employee_ID_For_Get_Data");
            var comm = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(comm, "Employee_ID_For_Get_Data" , DbType.Int32, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
            DataTable dt_emp = GARRERIAMain.DbMain.LoadDataTable(comm, "Hr_Personal_Profile");
            // Keys are set so rows can be found by Employee_ID and Time_Device_ID; device_id is
            // also used as the machine number in every SDK call.
            dt_emp.PrimaryKey = new DataColumn[] { dt_emp.Columns["Employee_ID"] };
            DataTable dt_dev = DataTable;
            dt_dev.PrimaryKey = new DataColumn[] { DataTable.Columns["Time_Device_ID"] };
            DataRow drDevice = DataTable.Rows.Find(device_id);
            int enrollnumber = 0;
            bool adflag = false;
            string Password = "";
            string name = "";
            string sTmp="";
            int length=0;
            string EnrollData="";
            bool IsFinger=false;            
            bool IsFace=false;
            // These flags decide, once for the whole run, whether fingerprint templates and face
            // data are read per employee.
            IsFinger = Check_Is_Finger(device_id);
            IsFace = Check_Is_Face(device_id);
            Application.DoEvents();
            if (drDevice != null)
            {
                // Uses the existing connection and leaves it open; the else branch connects only
                // for this call.
                if (_isConnect)
                {
                    bool vtmp3 = Device.EnableDevice(device_id, false);//Disable The Device
                    try
                    {
                    // Loads all users and templates into SDK memory so the per-user reads below
                    // are served from it.
                    bool vTmp = Device.ReadAllUserID(device_id);//read all the user information to the memory
                    bool vVerify=Device.ReadAllTemplate(device_id);//read all the users' fingerprint templates to the memory
                    foreach (DataRow dr in dt_emp.Rows)
                    {
                        // Employees whose Employee_ID_Device is unknown to the terminal keep the
                        // values loaded from the database.
                        if (Device.SSR_GetUserInfo(device_id, dr["Employee_ID_Device"].ToString(), out Password, out name, out enrollnumber, out adflag))//get user information from memory
                        {
                            // An empty name or ".E" leaves Employee_Name_On_Device unchanged.
                            if (!string.Equals(name,string.Empty))
                            {
                                if (!string.Equals(name, ".E"))
                                {
                                    dr["Employee_Name_On_Device"] = name;
                                }
                                                            
                            }
                            // Enroll numbers are capped, so 3500 is stored as 2999 and 2999 or
                            // less is kept.
                            if (enrollnumber >2999)
                            {
                                enrollnumber = 2999;
                            }
                            dr["EnrollNumber_Device"] = enrollnumber;
                            // GetStrCardNumber takes no user id, so it returns the card of the
                            // user last read by SSR_GetUserInfo; empty or "0" is not stored.
                            if (Device.GetStrCardNumber(out sTmp))
                            {
                                if (!string.Equals(sTmp, string.Empty))
                                {
                                    if (!string.Equals(sTmp, "0"))
                                    {
                                        dr["User_Card_ID"] = sTmp;
                                    }
                                }
                            }
                            // Both buffers are reset so one employee's data cannot carry over to
                            // the next.
                            EnrollData = "";
                            sTmp = "";
                            if (IsFinger == true)
                            {
                                // Finger indexes 0 to 29 are tried; a failed read skips that
                                // index, but the first empty template stops the loop.
                                for (int i = 0; i < 30; i += 1)//all the users' fingerprint
                                {
                                    if (Device.SSR_GetUserTmpStr(device_id, dr["Employee_ID_Device"].ToString(), i, out sTmp, out length))
                                    {
                                        if (string.IsNullOrEmpty(sTmp))
                                        {
                                            break;
                                        }
                                        // Each template is appended to the running string with ";"
                                        // as separator, and the column is rewritten after every
                                        // append so it always holds all templates read so far.
                                        EnrollData = StringManager.StringManager.ObjectToString(EnrollData, sTmp, ";");
                                        dr["Fingerprint_String"] = EnrollData;
                                    }

                                }
                            }
                            if (IsFace == true)
                            {
                                EnrollData = "";
                                // Only face index 0 is read, and an empty result leaves
                                // FaceInformation unchanged.
                                if (Device.GetUserFaceStr(device_id, dr["Employee_ID_Device"].ToString(), 0, out EnrollData, out length))
                                {
                                    if (!string.IsNullOrEmpty(EnrollData))
                                    {
                                        dr["FaceInformation"] = EnrollData;
                                    }
                                }

                            }



                        }
                    }
                    // Refreshes the terminal's data after the bulk reads, before it is enabled
                    // again in finally.
                    bool refresh = Device.RefreshData(device_id);//the data in the device should be refreshed
                    }
                    finally
                    {
                    // Runs even when a read throws, so the terminal is not left disabled by this
                    // loop.
                    bool vtmp = Device.EnableDevice(device_id, true);//enable the device
                    }

                }
                else
                {   
                    // Is_API is compared as text, so a boolean true stored in the column gives
                    // "True".
                    if(string.Equals(drDevice["Is_API"].ToString(),"True"))
                    {
                        // Port and Comm_Pass must convert to int; a null or non-numeric value
                        // throws here.
                        if (ConnectToDevice(drDevice["IP"].ToString(), Convert.ToInt32(drDevice["Port"]), Convert.ToInt32(drDevice["Comm_Pass"])))
                        {
                            try
                            {
                            bool vtmp3 = Device.EnableDevice(device_id, false);//Disable The Device
                            bool vTmp = Device.ReadAllUserID(device_id);//read all the user information to the memory
                            bool vVerify = Device.ReadAllTemplate(device_id);//read all the users' fingerprint templates to the memory
                            // Same per-employee reads as in the connected branch above, over the
                            // connection just opened.
                            foreach (DataRow dr in dt_emp.Rows)
                            {
                                if (Device.SSR_GetUserInfo(device_id, dr["Employee_ID_Device"].ToString(), out Password, out name, out enrollnumber, out adflag))//get user information from memory
                                {
                                    if (!string.Equals(name, string.Empty))
                                    {
                                        if (!string.Equals(name, ".E"))
                                        {
                                            dr["Employee_Name_On_Device"] = name;
                                        }

                                    }
                                    if (enrollnumber > 2999)
                                    {
                                        enrollnumber = 2999;
                                    }
                                    dr["EnrollNumber_Device"] = enrollnumber;
                                    if (Device.GetStrCardNumber(out sTmp))
                                    {
                                        if (!string.Equals(sTmp, string.Empty))
                                        {
                                            if (!string.Equals(sTmp, "0"))
                                            {
                                                dr["User_Card_ID"] = sTmp;
                                            }
                                        }
                                    }
                                    EnrollData = "";
                                    sTmp = "";
                                    if (IsFinger == true)
                                    {
                                        for (int i = 0; i < 30; i += 1)//all the users' fingerprint
                                        {
                                            if (Device.SSR_GetUserTmpStr(device_id, dr["Employee_ID_Device"].ToString(), i, out sTmp, out length))
                                            {
                                                if (string.IsNullOrEmpty(sTmp))
                                                {
                                                    break;
                                                }
                                                EnrollData = StringManager.StringManager.ObjectToString(EnrollData, sTmp, ";");
                                                dr["Fingerprint_String"] = EnrollData;
                                            }

                                        }
                                    }
                                    if (IsFace == true)
                                    {
                                        EnrollData = "";
                                        if (Device.GetUserFaceStr(device_id, dr["Employee_ID_Device"].ToString(), 0, out EnrollData, out length))
                                        {
                                            if (!string.IsNullOrEmpty(EnrollData))
                                            {
                                                dr["FaceInformation"] = EnrollData;
                                            }
                                        }

                                    }
                                }
                            }
                            bool refresh = Device.RefreshData(device_id);//the data in the device should be refreshed
                            }
                            finally
                            {
                            bool vtmp = Device.EnableDevice(device_id, true);//enable the device
                            // Closes the connection this branch opened and clears the flag, so a
                            // later call connects again.
                            DisConnectToDevice();
                            }
                        }
                    }
                    
                }
                
            }
            // The table is returned even when nothing was read from the terminal.
            return dt_emp;
        }
    }
}
