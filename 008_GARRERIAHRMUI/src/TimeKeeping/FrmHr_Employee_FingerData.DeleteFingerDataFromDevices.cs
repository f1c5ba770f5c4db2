/*
 * Event handlers for a form that lists employee fingerprint records and the time-attendance
 * devices they belong to. DeleteFingerDataFromDevices works through the checked devices and
 * connects to each one whose Device_IO is FORALL. It removes users through fingerSdk for PL
 * devices and through timeDevice.Device for the others, counting failures for one summary message.
 * ReloadFingerData copies the date range and status filter into employeeFingerData before
 * reloading it, and SetControls fills the two combos. ToggleEditMode alternates on refreshTick
 * between locking grid columns and saving, CleanTempFingerData cleans temporary data and saves,
 * and the delete and reload handlers share the waitDialog field.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.Utils;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.TimeKeeping;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : GARRERIA.Base.Forms.FrmDataEditList
    {
        #region "Event"

        /// <summary>
        /// Runs only after the user answers Yes. iErr adds one for each PL device whose
        /// DeleteDeviceDataUser returns a negative value, and one for each row whose SSR delete
        /// fails on the other path. For example, one failing PL device plus two failing rows on
        /// another device reports 3.
        /// </summary>
        private void DeleteFingerDataFromDevices(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize(HrmStrings.Del5)) == Result.Yes)
            {
                try
                {
                    int iErr = 0;
                    // An empty selection skips the wait dialog and goes straight to the error
                    // message in the else branch.
                    ArrayList i_D_Device_Id = GetCheckedItems();
                    if (i_D_Device_Id.Count > 0)
                    {
                        waitDialog = new WaitDialogForm(HrmStrings.CaptionWait, GARRERIAMain.MsgManager.Localize(HrmTKStrings.Device_Del1), new Size(300, 60));
                        for (int i = 0; i < i_D_Device_Id.Count; i++)
                        {
                            // An ID outside the Int16 range throws OverflowException, which lands
                            // in the outer catch; that catch hides the dialog and reports the
                            // exception, and the remaining devices are not processed.
                            int i_Id = Convert.ToInt16(i_D_Device_Id[i]);
                            // Rows.Find needs a primary key on the device table; an ID with no
                            // matching row is skipped without counting as an error.
                            DataRow dRow = timeDevice.DataTable.Rows.Find(i_Id);
                            if (dRow != null)
                            {
                                // Both branches act only on devices whose Device_IO equals FORALL;
                                // any other value is passed over silently.
                                if (dRow["Device_Type"].ToString() == GARRERIA.HRMBusiness.TimeKeeping.Device_Sdk_Type.PL)
                                {
                                    if (dRow["Device_IO"].ToString() == HrmTKStrings.FORALL)
                                    {
                                        waitDialog.SetCaption(this.GARRERIAMain.ResourceManager.GetLocalizedText(TimeKeepingStrings.Del5, TimeKeepingStrings.Del5_Default) + i_Id.ToString());
                                        string ip = dRow["COM_IP"].ToString().Trim();
                                        int port = Convert.ToInt32(dRow["COM_Port"]);
                                        // A COM_Key of 0 means no password, so an empty string
                                        // goes into the connection string; a non-numeric key
                                        // throws here.
                                        string passwordout = Convert.ToInt32(dRow["COM_Key"]) != 0 ? dRow["COM_Key"].ToString() : string.Empty;
                                        int timeout = GARRERIADefaultValues.TimeOut;
                                        string stConnect = string.Format(HrmStrings.GeneralConnectDevice, ip, port, timeout, passwordout);
                                        // A failed connection is not added to iErr; the device is
                                        // simply skipped.
                                        if (fingerSdk.ConnectToDevice(stConnect) == HrmTKStrings.TRUE)
                                        {
                                            DataView dv = new DataView(employeeFingerData.DataTable);
                                            // Every row left by the filter becomes a Pl_Users
                                            // entry; the FromDataRow result is not checked, so the
                                            // user is added even when it returns false.
                                            dv.RowFilter = TimeKeepingStrings.Del1;
                                            List<Pl_Users> i_Users = new List<Pl_Users>();
                                            foreach (DataRowView item in dv)
                                            {
                                                Pl_Users user = new Pl_Users();
                                                bool bresult = user.FromDataRow(item);
                                                i_Users.Add(user);
                                            }
                                            // A negative result counts as one error for the whole
                                            // device, however many users were sent.
                                            if (fingerSdk.DeleteDeviceDataUser(i_Users) < 0)
                                            {
                                                iErr += 1;
                                            }
                                            fingerSdk.DisconnectToDevice();
                                        }
                                    }
                                }
                                else
                                    if (dRow["Device_IO"].ToString() == HrmTKStrings.FORALL)
                                {
                                    string strIP = dRow["Device_IP"].ToString();
                                    // Device_IP is used only when Is_Restart is true and the IP
                                    // has at least 3 characters. For example, Is_Restart true with
                                    // an empty Device_IP falls back to COM_IP.
                                    if ((!Convert.ToBoolean(dRow["Is_Restart"]) || (strIP == string.Empty || strIP.Length < 3)))
                                        strIP = dRow["COM_IP"].ToString();
                                    int iKey = Convert.ToInt32(dRow["COM_Key"]);
                                    if (timeDevice.ConnectToDevice(strIP, Convert.ToInt32(dRow["COM_Port"]), iKey))
                                    {
                                        // The caption changes only after a successful connect, so
                                        // failed connects leave the previous caption showing.
                                        waitDialog.SetCaption(GARRERIAMain.MsgManager.Localize(HrmTKStrings.Device_Del5) + HrmTKStrings.Device_Del5_Sep + i_Id.ToString());
                                        try
                                        {
                                            // Walks every row of the finger-data table with no
                                            // per-device filter. Deleted rows are skipped because
                                            // reading their fields would throw.
                                            foreach (DataRow row in employeeFingerData.DataTable.Rows)
                                            {
                                                if (row.RowState != DataRowState.Deleted)
                                                {
                                                    // Only rows with FingerIndex 20 and a positive
                                                    // EnrollNumber are sent to the device.
                                                    if (Convert.ToInt16(row["FingerIndex"]) == 20)
                                                    {
                                                        if (Convert.ToInt32(row["EnrollNumber"]) > 0)
                                                        {
                                                            // Passes the device ID as the machine number and the
                                                            // enroll number as a string. On success or failure a
                                                            // marker plus the device ID is appended to Note, so
                                                            // a row gains one marker per device processed.
                                                            if (timeDevice.Device.SSR_DeleteEnrollData(i_Id, row["EnrollNumber"].ToString(), Convert.ToInt32(DelFingerType.OjbectWithoutTemplate)))
                                                            {
                                                                row["Note"] = row["Note"].ToString() + HrmTKStrings.Device_Del4 + i_Id.ToString();
                                                            }
                                                            else
                                                            {
                                                                row["Note"] = row["Note"].ToString() + HrmTKStrings.Device_Del6 + i_Id.ToString();
                                                                iErr += 1;
                                                            }
                                                            // Commits the Note change on the row.
                                                            row.EndEdit();
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // The finally disconnects even if a delete throws,
                                            // then calls RefreshData for the same device ID after
                                            // the disconnect.
                                            timeDevice.DisConnectToDevice();
                                            timeDevice.Device.RefreshData(i_Id);
                                        }
                                    }
                                }
                            }
                        }

                        // Closes the dialog before the summary so the message box is not hidden
                        // behind it.
                        if (waitDialog != null)
                        {
                            waitDialog.Hide();
                            waitDialog.Dispose();
                        }
                        // The failure count sits between the two localized text pieces; zero
                        // failures shows the success message instead.
                        if (iErr > 0)
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(HrmTKStrings.Device_Del7) + iErr.ToString() + HrmTKStrings.Device_Del8);
                        else
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(HrmTKStrings.Device_Del2));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(HrmTKStrings.Device_No_Info13));
                    }
                }
                catch (Exception ex)
                {
                    if (waitDialog != null)
                    {
                        waitDialog.Hide();
                        waitDialog.Dispose();
                    }
                    this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                }
            }
        }

        /// <summary>
        /// Status and date filters are assigned before LoadData runs. The wait dialog is hidden but
        /// not disposed here, and errors go to BackgroundProcessException instead of
        /// ProcessException.
        /// </summary>
        void ReloadFingerData(object sender, System.EventArgs e)
        {
            try
            {
                employeeFingerData.Day_Start = Convert.ToDateTime(dateStart.DateTime.EditValue);
                employeeFingerData.Day_End = Convert.ToDateTime(dateEnd.DateTime.EditValue);
                // A null EditValue throws NullReferenceException here, which the catch below
                // handles.
                employeeFingerData.Employee_Startus = comboDevice.ComboBox.EditValue.ToString().Trim();
                waitDialog = new WaitDialogForm(HrmStrings.CaptionWait, GARRERIAMain.ResourceManager.GetLocalizedText(TimeKeepingStrings.Employee_Finger_Data, TimeKeepingStrings.Employee_Finger_Data_Default), new Size(300, 70));

                employeeFingerData.LoadData();
                waitDialog.Hide();
            }
            catch (Exception ex)
            {
                if (waitDialog != null)
                    waitDialog.Hide();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// comboDevice is bound to the employee-status field and comboEmployee to the command list.
        /// The status combo receives its default value right after binding, and the device radio
        /// button starts checked.
        /// </summary>
        public override void SetControls()
        {
            comboDevice.Set(this.GARRERIAMain, HrmFieldNames.EMPLOYEE_STATUS, this.DataObject.DataSet, FormConfig.Labels.EMPLOYEE_STATUS, HrmStrings.EMPLOYEE_STATUS, GARRERIA.Base.Controls.ComboComType.NameOnly, FormConfig.ReadOnly.EMPLOYEE);
            this.comboDevice.ComboBox.EditValue = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            comboEmployee.Set(Dm_Conmands_List.GetConmands_Driver(GARRERIAMain), HrmTKStrings.COMMAND_DESCRIPTION, HrmFieldNames.COMMAND_ID, HrmFieldNames.COMMAND_DESCRIPTION);
            deviceRadioButton.Checked = true;
        }

        /// <summary>
        /// The outer finally raises refreshTick even when an exception occurs, so the next click
        /// always takes the other branch. Both catches handle only GARRERIAException; other
        /// exceptions propagate after the finally runs.
        /// </summary>
        private void ToggleEditMode(object sender, EventArgs e)
        {
            try
            {
                // Since refreshTick rises by one on every click, this branch runs only when the
                // count is even, e.g. clicks 1, 3, 5; the other branch saves the
                // record.
                if (refreshTick % 2 == 0)
                {
                    // Locks all four key columns, sets allowEditing and turns the button red.
                    this.grid.ViewGrid.Columns[HrmFieldNames.EMPLOYEE_ID].OptionsColumn.AllowEdit = false;
                    this.grid.ViewGrid.Columns[HrmFieldNames.DEVICE_NO].OptionsColumn.AllowEdit = false;
                    this.grid.ViewGrid.Columns[HrmFieldNames.ENROLLNUMBER].OptionsColumn.AllowEdit = false;
                    this.grid.ViewGrid.Columns[HrmFieldNames.FINGERINDEX].OptionsColumn.AllowEdit = false;
                    allowEditing = true;
                    this.actionButton.Text = "Sửa thông tin";
                    actionButton.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    try
                    {
                        // Unlocks employee ID and device number while enroll number and finger
                        // index stay locked, then saves with UpdateRecord.
                        this.grid.ViewGrid.Columns[HrmFieldNames.EMPLOYEE_ID].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns[HrmFieldNames.DEVICE_NO].OptionsColumn.AllowEdit = true;
                        this.grid.ViewGrid.Columns[HrmFieldNames.ENROLLNUMBER].OptionsColumn.AllowEdit = false;
                        this.grid.ViewGrid.Columns[HrmFieldNames.FINGERINDEX].OptionsColumn.AllowEdit = false;
                        this.UpdateRecord();
                        // Reached only if UpdateRecord does not throw; on a GARRERIAException
                        // allowEditing keeps its previous value.
                        allowEditing = false;
                    }
                    catch (GARRERIAException ex)
                    {
                        this.GARRERIAMain.ExceptionManager.ProcessException(ex);
                    }
                    finally
                    {
                        // Runs whether or not the save succeeded, so the button text and colour
                        // are reset in every case.
                        this.actionButton.Text = "Update";
                        actionButton.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            finally
            {
                this.refreshTick += 1;
            }
        }
        
        /// <summary>
        /// The Clean_FingerTemp result is not checked and there is no try/catch here, so exceptions
        /// go to the caller.
        /// </summary>
        private void CleanTempFingerData(object sender, System.EventArgs e)
        {
            bool bresult = employeeFingerData.Clean_FingerTemp();
            // allowEditing is cleared both before and after UpdateRecord, so it ends false
            // whatever UpdateRecord leaves in it, provided UpdateRecord returns normally.
            this.allowEditing = false;
            UpdateRecord();
            this.allowEditing = false;
        }
        #endregion
    }
}
