/*
 * Two form routines talk to time-attendance devices. SyncDeviceData walks the device grid's
 * DataTable, connects over TCP to each device of a chosen type, pulls its employee list and writes
 * it to the database inside a transaction. It records a per-device status text in that row's
 * Delete_description column. CalculateWorkTime, driven by the rows of Hr_Calculate_Timer, reads
 * today's attendance logs from every matching device, recalculates today's work time through
 * Hr_Time_Work_V3 and writes a Hr_Calculate_Timer_Log entry. ShowDeviceStatus opens a status
 * dialog on the form's shared timeDevice connection object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Net.Sockets;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using Lookups;

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Summary description for FrmDm_Time_Device_List.
    /// </summary>
    public partial class FrmDm_Time_Device_List : FrmDataList
    {
        /// <summary>
        /// Event handler that imports employees from each qualifying device. One device failing
        /// does not stop the loop, because each row has its own try block; the user sees the result
        /// per row through Delete_description.
        /// </summary>
        private void SyncDeviceData(object sender, EventArgs e)
        {
            DevExpress.Utils.WaitDialogForm dlg = null;
            // The wait dialog stays up for the whole loop and is hidden on both the normal path
            // and the outer error path.
            dlg = new DevExpress.Utils.WaitDialogForm(StringTable.Get(60086), this.GARRERIAMain.MsgManager.Localize(StringTable.Get(197927)), new System.Drawing.Size(IntConstants.Get(305188), IntConstants.Get(305192)));
            try
            {
                // ins decides whether the final info message appears. It starts from one constant
                // and is set from another only after a successful commit.
                bool ins = IntConstants.Get(305196) != 0;
                DbTransaction ts = null;
                // Deleted rows are skipped before any column is read, since reading current values
                // of a DataRow in the Deleted state throws.
                foreach (DataRow row in this.DataObject.DataTable.Rows)
                {
                    try
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (Convert.ToInt16(row["Device_type_id"]) == IntConstants.Get(305204))
                            {
                                // The SeriNumber column is used as the device's IP address for the
                                // TCP connection.
                                string ipAddress = row["SeriNumber"].ToString();
                                int deviceID = Convert.ToInt32(row["Device_id"]);
                                int port = Convert.ToInt32(row["Port_number"]);
                                int passwordComm = Convert.ToInt32(row["Password_comm"]);
                                // Only rows whose connection type equals the TCP code are
                                // contacted; other rows get no status text.
                                if (row["Connect_type_id"].ToString() == Dm_Connect_Type_List.TCP)
                                {
                                    if (timeDevice.ConnectToDevice(ipAddress, port, passwordComm))
                                    {
                                        // The employee table read from the connected device is
                                        // identified by deviceID. A null result is reported with
                                        // the same message as a table whose row count does not
                                        // exceed the threshold.
                                        DataTable empTable = this.timeDevice.UpdateHrEmployeeOtherTemp(deviceID);
                                        if (empTable != null)
                                        {
                                            if (empTable.Rows.Count > IntConstants.Get(305208))
                                            {
                                                // Each device gets its own connection and
                                                // transaction, so a failure on one device cannot
                                                // roll back the import already committed for
                                                // another.
                                                using (DbConnection dbConn = this.GARRERIAMain.DbMain.CreateConnection())
                                                {
                                                    dbConn.Open();
                                                    ts = dbConn.BeginTransaction();

                                                    // Insert, update and delete commands are built from
                                                    // the table's own name and columns; update and
                                                    // delete match rows on UserEnrollNumber.
                                                    int k = this.GARRERIAMain.DbMain.UpdateTable(empTable
                                                        , this.GARRERIAMain.DbMain.CreateInsertCommand(empTable.TableName, empTable, string.Empty)
                                                        , this.GARRERIAMain.DbMain.CreateUpdateCommand(empTable.TableName, empTable, "UserEnrollNumber", string.Empty)
                                                        , this.GARRERIAMain.DbMain.CreateDeleteCommand(empTable.TableName, empTable, "UserEnrollNumber")
                                                        ,ts
                                                        );

                                                    // The commit comes before AcceptChanges. If the
                                                    // commit throws, the rows keep their pending state
                                                    // and the per-row catch writes the error message
                                                    // instead of the success text.
                                                    ts.Commit();

                                                    empTable.AcceptChanges();
                                                    ins = IntConstants.Get(305212) != 0;

                                                    row["Delete_description"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_MSG0920", "Cập nhật nhân viên từ máy chấm công thành công");
                                                }
                                            }
                                            else
                                                row["Delete_description"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_MSG0921", "Không tồn tại nhân viên trên máy chấm công");
                                        }
                                        else
                                            row["Delete_description"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_MSG0921", "Không tồn tại nhân viên trên máy chấm công");
                                    }
                                    else
                                    {
                                        row["Delete_description"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_MSG0922", "Kết nối máy chấm công không thành công");
                                    }
                                    // The device is disconnected after every TCP attempt, whether
                                    // the connection succeeded or not, so timeDevice is free for
                                    // the next row.
                                    this.timeDevice.DisConnectToDevice();
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any exception the connection is closed here too, because the
                        // disconnect at the end of the try block is skipped.
                        this.timeDevice.DisConnectToDevice();
                        row["Delete_description"] = this.GARRERIAMain.ResourceManager.GetLocalizedText("HRM_MSG0923", "Lổi phát sinh kết nối máy chấm công");
                    }
                }

                dlg.Hide();
                // The summary message is shown only if at least one device import reached the
                // commit step.
                if (ins == true)
                    GARRERIAMessageBox.ShowInfoMessage(this.GARRERIAMain.MsgManager.Localize(StringTable.Get(289166)));
            }
            catch (Exception ex)
            {
                dlg.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Background work-time calculation. An exception escaping the inner blocks, such as a
        /// failed Convert.ToBoolean on the debug system variable, goes to
        /// BackgroundProcessException and no log row is written.
        /// </summary>
        private void CalculateWorkTime()
        {
            GARRERIAMain main = this.GARRERIAMain;
            DateTime systemDate = DateTime.Today;
            Hr_Calculate_Timer t = new Hr_Calculate_Timer(main);
            try
            {
                if (t != null)
                {
                    t.LoadData();
                    // Server time is taken after LoadData and read again in the finally block, so
                    // the log's time reflects when the run ended.
                    systemDate = Functions.GetDateTimeServer(main);

                    if (t.DataTable.Rows.Count > IntConstants.Get(305216))
                    {
                        // The counter n gates the calculation block. It starts at one constant,
                        // the block runs only while n equals another, and entering it adds a
                        // third, so later timer rows can be skipped.
                        int n = IntConstants.Get(305220);
                        foreach (DataRow row in t.DataTable.Rows)
                        {
                            // The timer row's hour and minute are kept for the log entry's
                            // scheduled-time value.
                            DateTime dtTimer = Convert.ToDateTime(row["HoursTimer"]);
                            if (n == IntConstants.Get(305224))
                            {
                                n += IntConstants.Get(305228);
                                int deviceId = IntConstants.Get(305232);
                                string error = "No error occured";
                                string logDetail = "";
                                string shiftCode = "";
                                string deleteDescription = "";
                                string noImportantError = "";
                                string comName = "";
                                int port = IntConstants.Get(305236);
                                // The system variable's text must parse as a boolean. This line
                                // sits outside the inner try, so a bad value skips both the
                                // calculation and the logging.
                                bool isDebug = Convert.ToBoolean(main.SystemVars.GetSystemVar("PrintLogCalculateTimerAndReceivedMachineLog").ToString());
                                try
                                {
                                    Dm_Time_Device device = new Dm_Time_Device(main);
                                    foreach (DataRow deviceRow in device.DataTable.Rows)
                                    {
                                        // logDetail and shiftCode are cleared for every device, so
                                        // the logDetail written to the log holds only the segment
                                        // of the last device processed.
                                        logDetail = "";
                                        shiftCode = "";
                                        try
                                        {
                                            if (deviceRow.RowState != DataRowState.Deleted)
                                            {
                                                if (Convert.ToInt16(deviceRow["Device_type_id"]) == IntConstants.Get(305244))
                                                {
                                                    deviceId = Convert.ToInt32(deviceRow["Device_id"]);
                                                    comName = deviceRow["Device_description"].ToString();
                                                    port = IntConstants.Get(305248);
                                                    // Attendance logs are read for today only, with
                                                    // today as both start and end of the period.
                                                    // shiftCode is passed by ref and ends up in the log
                                                    // text.
                                                    bool result = ConnectDeviceNew_SDK.GetAttLogPeriod(base.GARRERIAMain, deviceRow, DateTime.Today, DateTime.Today, ref shiftCode, IntConstants.Get(305252) != 0, isDebug);
                                                }
                                                else
                                                {
                                                    // Rows of another device type are labelled with the
                                                    // same localized text as deleted rows.
                                                    shiftCode = main.ResourceManager.GetLocalizedText("VPS_EDMS_LANGUAGE00344", "Bị xóa");
                                                }
                                            }
                                            else
                                            {
                                                shiftCode = main.ResourceManager.GetLocalizedText("VPS_EDMS_LANGUAGE00344", "Bị xóa");
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        finally
                                        {
                                            // The finally block runs for every device, including
                                            // ones that threw, so the connection is always
                                            // released and a log segment is always built.
                                            device.DisConnectToDevice();
                                            string[] logParts = new string[] { logDetail, " MachineCode: ", deviceId.ToString(), " - Count: ", comName,
                                                " - Time update: ", shiftCode, " - Port: ", port.ToString(), " - Com: " };
                                            logDetail = string.Concat(logParts);
                                        }
                                    }
                                    // The calculation covers today only. Is_diff_row is set around
                                    // LoadData, the calculation and UpdateData, and the results
                                    // are saved only when GetAllDataLogTimeAndCalculate returns
                                    // true.
                                    Hr_Time_Work_V3 tWV3 = new Hr_Time_Work_V3(main, DateTime.Today, DateTime.Today);
                                    tWV3.Is_diff_row = IntConstants.Get(305300) != 0;
                                    tWV3.LoadData();
                                    tWV3.Is_diff_row = IntConstants.Get(305304) != 0;
                                    if (tWV3.GetAllDataLogTimeAndCalculate(IntConstants.Get(305308) != 0, null, ref noImportantError))
                                    {
                                        tWV3.Is_diff_row = IntConstants.Get(305312) != 0;
                                        tWV3.UpdateData();
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    // The exception text replaces the default error string and is
                                    // stored in the timer log rather than rethrown.
                                    error = ex2.ToString();
                                }
                                finally
                                {
                                    Hr_Calculate_Timer_Log l = new Hr_Calculate_Timer_Log(main, IntConstants.Get(305316) != 0);
                                    systemDate = Functions.GetDateTimeServer(main);
                                    // The scheduled time combines the server's current date with
                                    // the timer row's hour and minute. For example, server date 2
                                    // March plus HoursTimer 07:30 gives 2 March 07:30, with
                                    // seconds from a constant.
                                    DateTime sqlTime = new DateTime(systemDate.Year, systemDate.Month, systemDate.Day, dtTimer.Hour, dtTimer.Minute, IntConstants.Get(305320));
                                    l.Logging(sqlTime, systemDate, main.UserInfo.ClientMachineName, main.UserInfo.ClientIP, error, logDetail, noImportantError, deleteDescription);
                                    l.UpdateData();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception dex)
            {
                main.ExceptionManager.BackgroundProcessException(dex);
            }
        }

        /// <summary>
        /// Opens a modal status dialog that receives the same timeDevice object used by
        /// SyncDeviceData.
        /// </summary>
        private void ShowDeviceStatus(object sender, EventArgs e)
        {
            DialogResult res = new FrmDevice_Status_Online(base.GARRERIAMain, this.timeDevice).ShowDialog();
        }
    }
}
