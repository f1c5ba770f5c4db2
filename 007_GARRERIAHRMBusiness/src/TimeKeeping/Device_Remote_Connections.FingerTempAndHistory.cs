/*
 * Reads and writes fingerprint template rows in Hr_Employee_Finger_Temp and adds rows to
 * Hr_Device_Connect_History. Each method builds an SQL string whose placeholders come from
 * GARRERIAMain.BuildParameterName. It then binds values under the same names through
 * GARRERIAMain.DbMain and runs the command. The update only changes a row that already exists for
 * an enroll number and finger number pair; Check_Hr_Employee_Finger_Temp reports whether such a
 * row is there. The three methods handle errors differently: the update logs and rethrows, the
 * check logs and returns false, and the history insert logs and carries on.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Web;
using System.Data.Common;
using System.Windows;
using DevExpress.XtraPrinting;
using System.Data;
using GARRERIA.Global;


namespace GARRERIA.HRMBusiness.TimeKeeping
{
    /// <summary>
    /// Kết nối tới thiết bị lấy mã vân tay
    /// </summary>
    public partial class Device_Remote_Connections: ObjectBase
    {
       #region Thêm dl
        /// <summary>
        /// Overwrites the device id, template text, date and update flag of rows matching both
        /// enroll_number and finger_no. It never inserts, so if no row has that pair, nothing
        /// changes and no error is raised.
        /// </summary>
        public void UpdateHr_Employee_Finger_Temp(Int16 device_id, int enroll_number, string finger_template, int finger_no, DateTime date_add, bool is_update)
        {
            try
            {
                var _with2 = new System.Text.StringBuilder();
                // Each placeholder is built by BuildParameterName from the same name later passed
                // to AddInParameter. The two names must stay identical or the value will not bind
                // to its placeholder.
                _with2.Append("Update Hr_Employee_Finger_Temp Set Device_Id = " + GARRERIAMain.BuildParameterName("Device_Id"));
                _with2.Append(", Finger_Temp = " + GARRERIAMain.BuildParameterName("Finger_Temp"));
                _with2.Append(", Date_Add = " + GARRERIAMain.BuildParameterName("Date_Add"));
                _with2.Append(", Is_Update = " + GARRERIAMain.BuildParameterName("Is_Update"));
                string strExecute = _with2.ToString();
                // The Where clause is appended after the Set list is turned into a string. Both
                // keys are required, so employee 105 finger 3 and employee 105 finger 4 are
                // updated separately.
                strExecute = strExecute + " Where Enroll_Number = " + GARRERIAMain.BuildParameterName("Enroll_Number") + " AND Finger_No = " + GARRERIAMain.BuildParameterName("Finger_No");

                DbCommand cmdAdd = GARRERIAMain.DbMain.GetSqlStringCommand(strExecute);
                // Device_Id is bound as Int16 to match the method's parameter type. The other keys
                // are bound as Int32.
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Device_Id", DbType.Int16, device_id);
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Enroll_Number", DbType.Int32, enroll_number);
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Finger_Temp", DbType.String, finger_template);
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Finger_No", DbType.Int32, finger_no);
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Date_Add", DbType.DateTime, date_add);
                GARRERIAMain.DbMain.AddInParameter(cmdAdd, "Is_Update", DbType.Boolean, is_update);
                // ExecuteNonQuery returns the count of affected rows, which is 0 when the key pair
                // is absent.
                int nReturn = GARRERIAMain.DbMain.ExecuteNonQuery(cmdAdd);
            }
            catch (Exception ex)
            {
                // The method name is joined directly to the exception text in the log entry. The
                // exception is then rethrown, so the caller sees the failure.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("UpdateHr_Employee_Finger_Temp" + ex.ToString());
                throw ex;
            }
        }
        #endregion
        #region  Kiểm tra dữ liệu
        /// <summary>
        /// Kiểm tra đã có dữ liệu trong bảng hay chưa
        /// </summary>
        /// <param name="enroll_number">Mã nhân viên</param>
        /// <param name="finger_no">Vân tay số </param>
        public bool Check_Hr_Employee_Finger_Temp(int enroll_number, int finger_no)
        {
            try
            {
                bool Result = false;
                // Select * is used only as an existence test. ExecuteScalar keeps just the first
                // column of the first returned row.
                string strExec = "Select * from Hr_Employee_Finger_Temp Where Enroll_Number = " + GARRERIAMain.BuildParameterName("Enroll_Number") + " AND Finger_No = " + GARRERIAMain.BuildParameterName("Finger_No");

                DbCommand cmdCheck = GARRERIAMain.DbMain.GetSqlStringCommand(strExec);
                GARRERIAMain.DbMain.AddInParameter(cmdCheck, "Enroll_Number", DbType.Int32, enroll_number);
                GARRERIAMain.DbMain.AddInParameter(cmdCheck, "Finger_No", DbType.Int32, finger_no);

                // ExecuteScalar yields null when the query returns no row. It yields DBNull.Value
                // when a row exists but its first column is NULL.
                object firstColumn = GARRERIAMain.DbMain.ExecuteScalar(cmdCheck);
                if (firstColumn != null)
                {
                    // Both checks must pass for a true result. If a matching row's first column is
                    // NULL, the value is DBNull and the method returns false even though the row
                    // exists.
                    if (firstColumn != System.DBNull.Value)
                    {
                        Result = true;
                    }

                }

                return Result;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("Check_Hr_Employee_Finger_Temp" + ex.ToString());
                // Any database error is logged and turned into false, so the caller cannot tell a
                // failed query from a missing row.
                return false;
            }

        }

        #endregion
        #region Thêm lịch sử kết nối.
        /// <summary>
        /// Thêm lịch  sử kết nối vào bảng Hr_Device_Connect_History
        /// </summary>
        /// <param name="device_id">Mã thiết bị</param>
        /// <param name="enroll_number">Mã nhân viên</param>
        /// <param name="device_name">Tên thiết bị</param>
        /// <param name="device_model">Model thiết bị</param>
        /// <param name="device_serial">Số serial</param>
        /// <param name="device_ip_address">Địa chỉ IP</param>
        /// <param name="device_mac_address">Địa chỉ mac</param>
        /// <param name="device_port">Cổng kết nối</param>
        /// <param name="count_employee_finger">Số nhân viên đã lưu</param>
        /// <param name="count_finger">Số dữ liệu finger</param>
        /// <param name="date_add">Ngày thêm</param>
        /// <param name="is_update">đã cập nhật</param>
        private void AddHr_Device_Connect_History(Int16 device_id, int enroll_number, string device_name, string device_model, string device_serial, string device_ip_address, string device_mac_address, int device_port, int count_employee_finger, string count_finger, DateTime date_add, bool is_update)
        {
            try
            {
                // The column list and the values list are written in the same order, one
                // placeholder per column. Adding a column means extending both lists and adding a
                // matching AddInParameter call below.
                var _with4 = new System.Text.StringBuilder();
                _with4.Append("Insert into Hr_Device_Connect_History (");
                _with4.Append("History_Id" + ",");
                _with4.Append("Device_Id" + ",");
                _with4.Append("Enroll_Number" + ",");
                _with4.Append("Device_Name" + ",");
                _with4.Append("Device_Model" + ",");
                _with4.Append("Device_Serial" + ",");
                _with4.Append("IP_Address" + ",");
                _with4.Append("MAC_Address" + ",");
                _with4.Append("Device_Port" + ",");
                _with4.Append("Count_Employee_Finger" + ",");
                _with4.Append("Count_Finger" + ",");
                _with4.Append("Date_Add" + ",");
                _with4.Append("Is_Update");
                _with4.Append(")");
                _with4.Append(" values(");
                _with4.Append(GARRERIAMain.BuildParameterName("History_Id") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Device_Id") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Enroll_Number") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Device_Name") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Device_Model") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Device_Serial") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("IP_Address") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("MAC_Address") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Device_Port") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Count_Employee_Finger") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Count_Finger") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Date_Add") + ",");
                _with4.Append(GARRERIAMain.BuildParameterName("Is_Update"));
                _with4.Append(")");

                string exprInsert = _with4.ToString();

                string strSQL = exprInsert;

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // A new Guid is generated on every call, so each call inserts a separate history
                // row, even when all the other arguments repeat.
                GARRERIAMain.DbMain.AddInParameter(cmd, "History_Id", DbType.Guid, Guid.NewGuid());
                GARRERIAMain.DbMain.AddInParameter(cmd, "Device_Id", DbType.Int16, device_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Enroll_Number", DbType.Int32, enroll_number);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Device_Name", DbType.String, device_name);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Device_Model", DbType.String, device_model);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Device_Serial", DbType.String, device_serial);
                GARRERIAMain.DbMain.AddInParameter(cmd, "IP_Address", DbType.String, device_ip_address);
                GARRERIAMain.DbMain.AddInParameter(cmd, "MAC_Address", DbType.String, device_mac_address);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Device_Port", DbType.Int32, device_port);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Count_Employee_Finger", DbType.Int32, count_employee_finger);
                // Count_Finger is bound as a string, while Count_Employee_Finger is bound as
                // Int32. Each value passed in must suit the type declared for its parameter.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Count_Finger", DbType.String, count_finger);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Add", DbType.DateTime, date_add);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Is_Update", DbType.Boolean, is_update);

                int nReturn = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            }
            catch (Exception ex)
            {

                // The error is only logged and not rethrown. A failed history insert therefore
                // returns normally, and the caller gets no sign that the row is missing.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError("AddHr_Device_Connect_History" + ex.ToString());
            }
        }
        #endregion

    }
}
