/*
 * Code behind the time-device list form: these handlers view fingerprint data, poll each active
 * device for its status, and switch selected devices between active and inactive. They share the
 * form's timeDevice object, which does the device connections and saves the data, and they share
 * the grid and DataObject.DataTable behind it. RefreshDeviceStatus reads the N_STATUS flag that
 * DisableSelectedRows writes, so only rows marked active are contacted. Connection results and
 * device counters are written back into the same table rows the grid shows.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Menu;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.TimeKeeping;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_List : FrmDataList
    {
        /// <summary>
        /// Opens the fingerprint data dialog for today's date range on the current timeDevice, with
        /// a wait dialog shown while the form is built.
        /// </summary>
        private void ShowFingerData(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.WaitDialogShow("", "", 500, 100);

                FrmHr_Employee_FingerData fm = new FrmHr_Employee_FingerData(GARRERIAMain, DateTime.Today, DateTime.Today, timeDevice);
                // The wait dialog is hidden before ShowDialog, because ShowDialog blocks until the
                // user closes the fingerprint form.
                GARRERIAMain.WaitDialogHide();

                fm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                // On failure the error is logged, the wait dialog is hidden so it does not stay on
                // screen, and the message is shown to the user.
                ExceptionManager.SaveLogError("FrmDm_Time_Device_List.ShowFingerData", ex);
                GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message.ToString());
            }
        }

        /// <summary>
        /// Polls every row of the device table in turn and stores each device's connection result
        /// and counters in that row. Each row has its own try block, so one failing device is
        /// reported and the loop goes on to the next.
        /// </summary>
        private void RefreshDeviceStatus(object sender, EventArgs e)
        {
            waitDialog = new WaitDialogForm("Confirming...", GARRERIAMain.MsgManager.Localize("N00035"), new Size(500, 100));
            foreach (DataRow row in DataObject.DataTable.Rows)
            {
                // These are declared outside the try block so the catch can still use the device
                // number; it stays 0 if the failure comes before it is read from the row.
                int iMachineNumber = 0;
                string sSerialNumber = string.Empty;
                try
                {
                    // Reading fields of a deleted DataRow throws, so deleted rows are skipped.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Only devices whose N_STATUS is 1 are contacted; DisableSelectedRows sets
                        // this flag to 0 or 1.
                        if (Convert.ToInt16(row["N_STATUS"]) == 1)
                        {
                            String sIPAddress = row["C_IP"].ToString();
                            String sCommPassword = "";
                            iMachineNumber = Convert.ToInt32(row["N_DEVICE_NUMBER"]);
                            sSerialNumber = row["C_DEVICE_SERIAL_NO"].ToString();
                            int iBaudRate = Convert.ToInt32(row["N_COM_BAUDRATE"]);
                            string sCommPort = row["N_COM_PORT"].ToString();
                            int iCommBaudRate = Convert.ToInt32(row["N_COM_BAUDRATE"]);
                            // SetCommPassword is called only for a nonzero value with at most
                            // three digits. For example, 123 is passed on, while 9600 (four
                            // digits) and 0 are not.
                            if (iCommBaudRate != 0)
                            {
                                if (iCommBaudRate.ToString().Length < 4)
                                {
                                    bool bSetCommPassword = timeDevice.Device.SetCommPassword(iCommBaudRate);
                                }
                            }
                            if (row["C_CONNECT_TYPE"].ToString() == Dm_Connect_Type_List.TCP)
                            {
                                // When B_IS_REPLACE_IP is set, the N_COM_PORT text replaces C_IP
                                // as the address only if it is longer than 7 characters. A
                                // 9-character value replaces it; a short port number such as "4"
                                // leaves C_IP in use.
                                if (Convert.ToBoolean(row["B_IS_REPLACE_IP"]))
                                {
                                    if (sCommPort != string.Empty)
                                    {
                                        if (sCommPort.Length > 7)
                                        {
                                            sIPAddress = sCommPort;
                                        }
                                    }
                                    
                                }

                                // These are ref parameters that GetDeviceStatus fills; they start
                                // at 0, so on failure the row gets any values the call left in
                                // them.
                                int licenseMachine = 0;
                                int iVersionNumber = 0;
                                int iPlatformNumber = 0;
                                int iOSVersionNumber = 0;
                                int dwWorkCode = 0;
                                int dwMemoryAlloc = 0;
                                int dwUsers = 0;
                                int dwFingers = 0;
                                int dwRecords = 0;
                                int dwDupThreshold = 0;
                                int dwAttendances = 0;
                                int dwOplogs = 0;
                                int dwAttPhotos = 0;
                                int dwFreeAtt = 0;
                                string sMsg = "";
                                WaitDialogForm _singleFormInstance = waitDialog;
                                // Only the odd slots are filled. string.Concat treats the null
                                // even slots as empty, so the caption reads the localized text,
                                // then " - Device No: 5 - Serial: " and the serial when the device
                                // number is 5.
                                string[] msg = new string[10];
                                msg[1] = GARRERIAMain.MsgManager.Localize("N00035");
                                msg[3] = " - Device No: ";
                                msg[5] = iMachineNumber.ToString();
                                msg[7] = " - Serial: ";
                                msg[9] = sSerialNumber;
                                _singleFormInstance.SetCaption(string.Concat(msg));
                                // GetDeviceStatus takes the device number, address and baud rate
                                // and returns true on success, with the counters filled through
                                // ref.
                                if (timeDevice.GetDeviceStatus(iMachineNumber, sIPAddress, iBaudRate, 0, ref licenseMachine, ref iVersionNumber, ref iPlatformNumber, ref iOSVersionNumber, ref dwWorkCode, ref dwMemoryAlloc, ref dwUsers, ref dwFingers, ref dwRecords, ref dwDupThreshold, ref dwAttendances, ref dwOplogs, ref dwAttPhotos, ref dwFreeAtt, ref sMsg))
                                {
                                    // On success the row gets one localized status text, every
                                    // counter, and the device message in C_MESSAGE.
                                    row["N_STATUS_CONNECT"] = GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "I00046");
                                    row["N_VERSION"] = licenseMachine;
                                    row["N_VERSION_NUMBER"] = iVersionNumber;
                                    row["N_OS_VERSION"] = iOSVersionNumber;
                                    row["N_PLATFORM"] = iPlatformNumber;
                                    row["N_DEVJOB"] = dwWorkCode;
                                    row["N_MEG"] = dwMemoryAlloc;
                                    row["N_USERS"] = dwUsers;
                                    row["N_FINGERS"] = dwFingers;
                                    row["N_RECORDS"] = dwRecords;
                                    row["N_DUPFINGER"] = dwDupThreshold;
                                    row["N_ATT"] = dwAttendances;
                                    row["N_OPLOGS"] = dwOplogs;
                                    row["N_ATTPHOTOS"] = dwAttPhotos;
                                    row["N_FACE"] = dwFreeAtt;
                                    row["C_MESSAGE"] = sMsg;
                                }
                                else
                                {
                                    // On failure the row gets a different localized status text
                                    // and the counters as they were left; C_MESSAGE is not
                                    // changed.
                                    row["N_STATUS_CONNECT"] = GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "I00185");
                                    row["N_VERSION"] = licenseMachine;
                                    row["N_VERSION_NUMBER"] = iVersionNumber;
                                    row["N_OS_VERSION"] = iOSVersionNumber;
                                    row["N_PLATFORM"] = iPlatformNumber;
                                    row["N_DEVJOB"] = dwWorkCode;
                                    row["N_MEG"] = dwMemoryAlloc;
                                    row["N_USERS"] = dwUsers;
                                    row["N_FINGERS"] = dwFingers;
                                    row["N_RECORDS"] = dwRecords;
                                    row["N_DUPFINGER"] = dwDupThreshold;
                                    row["N_ATT"] = dwAttendances;
                                    row["N_OPLOGS"] = dwOplogs;
                                    row["N_ATTPHOTOS"] = dwAttPhotos;
                                    row["N_FACE"] = dwFreeAtt;
                                }
                                // After either result the device is enabled again and the
                                // connection is closed before the next row is handled.
                                bool bEnabledSucess = timeDevice.Device.EnableDevice(iMachineNumber, true);
                                timeDevice.DisConnectToDevice();
                            }
                            // Serial-port devices are checked only by whether ConnectToDeviceCom
                            // succeeds with the row's port and baud rate; no counters are read for
                            // them.
                            if (row["C_CONNECT_TYPE"].ToString() == Dm_Connect_Type_List.R232)
                            {
                                if (timeDevice.ConnectToDeviceCom(Convert.ToInt32(row["N_COM_PORT"]), iMachineNumber, Convert.ToInt32(row["N_COM_BAUDRATE"])))
                                {
                                    row["N_STATUS_CONNECT"] = GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "I00046");
                                }
                                else
                                {
                                    row["N_STATUS_CONNECT"] = GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "I00185");
                                }
                                bool bGetSerialNumber = timeDevice.Device.GetSerialNumber(iMachineNumber, ref sCommPassword);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If any step for this row throws, the device is disabled and disconnected,
                    // and the exception goes to the background handler instead of stopping the
                    // loop.
                    bool bEnabledSucess = timeDevice.Device.EnableDevice(iMachineNumber, false);
                    timeDevice.DisConnectToDevice();
                    GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
                }
            }
            // The wait dialog is hidden and disposed once all rows are done; RefreshDeviceStatus
            // creates a new one on its next run.
            waitDialog.Hide();
            waitDialog.Dispose();
        }

		/// <summary>
		/// Handles two menu items told apart by their Name: "btnBack" sets N_STATUS to 0 and
		/// "btnActive" sets it to 1 on every selected row, after a yes/no prompt, and then saves
		/// through timeDevice.UpdateData. Any other name does nothing.
		/// </summary>
		private void DisableSelectedRows(object sender, EventArgs e)
		{
            try
            {
                int iRowHandler = grid.ViewGrid.FocusedRowHandle;
                var arrSelectedRows = grid.ViewGrid.GetSelectedRows();
                ArrayList arr = new ArrayList();
                // The sender is cast to ToolStripMenuItem, so this handler works only when it is
                // attached to menu items.
                string sTag = ((ToolStripMenuItem)sender).Name;
                if (sTag == "btnBack")
                {
                    if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "Q_DISABLE_DEVICE")) == (int)DialogResult.Yes)
                    {
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            // Negative row handles, such as group rows, have no DataRow behind
                            // them and are left out.
                            if (arrSelectedRows[i] >= 0)
                                arr.Add(grid.ViewGrid.GetDataRow(arrSelectedRows[i]));
                        }

                        try
                        {
                            // BeginUpdate holds back grid redraws while the rows change; EndUpdate
                            // sits in finally so the grid is released even if a row update throws.
                            this.grid.ViewGrid.BeginUpdate();

                            for (int i = 0; i < arr.Count; i++)
                            {
                                DataRow dr = (DataRow)arr[i];
                                dr["N_STATUS"] = 0;
                                // EndEdit commits each change to the row before UpdateData saves
                                // the table.
                                dr.EndEdit();
                            }
                        }
                        finally
                        {                               
                            this.grid.ViewGrid.EndUpdate();
                        }

                        // Saving happens only after the user answers yes; answering no leaves the
                        // rows unchanged.
                        timeDevice.UpdateData();
                    }
                }
                else if (sTag == "btnActive")
                {
                    if ((int)GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("cTimeKeeping", "Q_ENABLE_DEVICE")) == (int)DialogResult.Yes)
                    {
                        for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                        {
                            if (arrSelectedRows[i] >= 0)
                                arr.Add(grid.ViewGrid.GetDataRow(arrSelectedRows[i]));
                        }

                        try
                        {
                            this.grid.ViewGrid.BeginUpdate();

                            for (int i = 0; i < arr.Count; i++)
                            {
                                DataRow dr = (DataRow)arr[i];
                                dr["N_STATUS"] = 1;
                                dr.EndEdit();
                            }
                        }
                        finally
                        {
                            this.grid.ViewGrid.EndUpdate();
                        }

                        // Same save step as for disabling, this time after the selected rows are
                        // set to active.
                        timeDevice.UpdateData();
                    }

                }
            }
            catch (GARRERIAException)
            {
            }
		}
	}
}
