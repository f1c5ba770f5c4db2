/*
 * Event handlers for the device edit form that send commands to a time-keeping device through
 * DeviceBusiness and report each outcome with GARRERIAMessageBox. The commands are: clear data,
 * download employees into the database, set fingerprints, clear the time log, sync the clock,
 * power off, restart, open or close the event link, and clear administrators. Each handler reads
 * the device number from PrimaryUpDown and the address from MaskedAddressText, or from
 * DeviceNameText when EnabledCheck is checked. It also reads the numPort and DecimalNumeric values
 * and converts them with Convert.ToInt32. Most commands ask for confirmation first. The longer
 * ones replace the shared WaitDialog field, which each handler hides itself.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;


namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_EditDetail : GARRERIA.Base.Forms.FrmDataEditDetail
    {
        /// <summary>
        /// Only a Yes answer on the Yes/No/Cancel prompt proceeds, so both No and Cancel leave the
        /// device untouched. The device number, masked address, numPort value and DecimalNumeric
        /// value are passed in that order.
        /// </summary>
        private void ClearAllDataClick(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                , "MsgConfirmClearDataInMachine")) == DialogResult.Yes)
            {
                WaitDialog = new WaitDialogForm("", GARRERIAMain.ResourceManager.GetString("MsgWaitClearData")
                , new System.Drawing.Size(200, 60));
                if (DeviceBusiness.ClearAllDataOnDevice(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue)
                    , MaskedAddressText.Textbox.EditValue.ToString(), Convert.ToInt32(numPort.NumericTextBox.EditValue)
                    , Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue)))
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("MsgClearedData"));
                }
                else
                {
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgErrorClearData"));
                }
                // The result message is shown before this line, so the wait dialog stays open
                // behind the message box until the user closes it.
                WaitDialog.Hide();
            }
        }

        /// <summary>
        /// Reads the employee table from the device and writes it to the database inside one
        /// transaction. The insert, update and delete commands are built from the table's own name
        /// and columns, and the update and delete commands are keyed on the DmEmployeeConst.Number
        /// column.
        /// </summary>
        private void DownloadEmployeesClick(object sender, EventArgs e)
        {
            WaitDialog = new WaitDialogForm("", GARRERIAMain.MsgManager.Localize("MsgWaitDownTable")
            , new System.Drawing.Size(200, 60));
            try
            {
                DbTransaction fsTransaction = null;
                // The device is read before any database connection is opened, so the connection
                // is held only for the write.
                DataTable dtbEmployee = DeviceBusiness.GetEmployeesOnDevice(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue));
                using (DbConnection fmConnection = GARRERIAMain.DbMain.CreateConnection())
                {
                    fmConnection.Open();
                    fsTransaction = fmConnection.BeginTransaction();
                    int rs = GARRERIAMain.DbMain.UpdateTable(dtbEmployee, GARRERIAMain.DbMain.CreateInsertCommand(dtbEmployee.TableName, dtbEmployee, "")
                    , GARRERIAMain.DbMain.CreateUpdateCommand(dtbEmployee.TableName, dtbEmployee, DmEmployeeConst.Number, "")
                    , GARRERIAMain.DbMain.CreateDeleteCommand(dtbEmployee.TableName, dtbEmployee, DmEmployeeConst.Number), fsTransaction);
                    // Commit runs only after UpdateTable returns. If UpdateTable throws, the
                    // transaction is never committed, and the using block disposes the connection
                    // before the catch runs.
                    fsTransaction.Commit();
                    // Done after the commit, so the rows are marked unchanged only once they are
                    // stored.
                    dtbEmployee.AcceptChanges();
                }
                // Hidden before the success message so that the message is not covered by the wait
                // dialog.
                WaitDialog.Hide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MsgDownEmployeeSuccess"));
            }
            catch (Exception ex)
            {
                WaitDialog.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Passes the device number and a fixed 0 as the second argument. It reuses the download
        /// wait text and success text, and reports failure through an info box with
        /// MsgErrorDownEmployee rather than an error box.
        /// </summary>
        private void SetFingerEmployeesClick(object sender, EventArgs e)
        {
            WaitDialog = new WaitDialogForm("", GARRERIAMain.MsgManager.Localize("MsgWaitDownTable")
            , new System.Drawing.Size(200, 60));
            try
            {
                bool isSuccess = DeviceBusiness.SetFingerEmployeeOnDevice(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), 0);
                WaitDialog.Hide();
                if (isSuccess)
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MsgDownEmployeeSuccess"));
                }
                else
                {
                    GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MsgErrorDownEmployee"));
                }

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Arguments go to ClearTimeLog as device number, trimmed masked address, numPort value as
        /// timeout and DecimalNumeric value as port. No wait dialog or result message is shown.
        /// </summary>
        private void ClearTimeLogClick(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                , "YesNoClearAllTimeLog")) == DialogResult.Yes)
            {
                string ipAddress = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                int iD = Convert.ToInt32(PrimaryUpDown.UpDown.EditValue.ToString());
                int timeout = Convert.ToInt32(numPort.NumericTextBox.EditValue);
                int port = Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue);
                DeviceBusiness.ClearTimeLog(iD, ipAddress, timeout, port);
            }
        }

        /// <summary>
        /// After confirmation, the handler only acts when the connection type is TCP. For any other
        /// type, the wait dialog opens and the finally block closes it with nothing sent.
        /// </summary>
        private void SyncTimeClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                    , "MsgConfirmSyncTimeMachine")) == DialogResult.Yes)
                {
                    WaitDialog = new WaitDialogForm("", GARRERIAMain.ResourceManager.GetString("MsgWaitSyncTimeMachine")
                        , new System.Drawing.Size(200, 60));
                    string strIP = MaskedAddressText.Textbox.EditValue.ToString();
                    int port = 0;
                    // The combo's text is compared with the Dm_Connect_Type_List.TCP constant
                    // using ordinal string equality.
                    if (ConnectTypeCombo.ComboBox.EditValue.ToString() == Dm_Connect_Type_List.TCP)
                    {
                        // Unlike the other handlers, this check uses the untrimmed name and needs
                        // more than 6 characters. A 6-character name such as "dev-01" keeps the
                        // masked address, while "dev-001" replaces it.
                        if (Convert.ToBoolean(EnabledCheck.CheckBox.EditValue))
                        {
                            if (DeviceNameText.Textbox.EditValue.ToString() != "")
                            {
                                if (DeviceNameText.Textbox.EditValue.ToString().Length > 6)
                                {
                                    strIP = DeviceNameText.Textbox.EditValue.ToString();
                                }
                            }
                        }
                        // A non-empty DecimalNumeric value that parses as a nonzero integer is
                        // sent to SetCommPassword before connecting. An unparsable value sets the
                        // local port to 0 and skips that call.
                        if (DecimalNumeric.NumericTextBox.EditValue.ToString() != "")
                        {
                            if (!int.TryParse(DecimalNumeric.NumericTextBox.EditValue.ToString(), out port))
                            {
                                port = 0;
                            }
                            else
                            {
                                if (port != 0)
                                {
                                    bool isSuccess = DeviceBusiness.Device.SetCommPassword(port);
                                }
                            }
                        }
                        // ConnectToDevice receives the chosen address, the numPort value and the
                        // DecimalNumeric value, each converted again here. When it returns false,
                        // no message is shown.
                        if (DeviceBusiness.ConnectToDevice(strIP
                            , Convert.ToInt32(numPort.NumericTextBox.EditValue), Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue)))
                        {
                            // The device clock is set to the value returned by
                            // Functions.GetDateTimeServer, not to the local clock of this PC.
                            bool isSetTime = DeviceBusiness.SyncDateTimeMachines(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), Functions.GetDateTimeServer(GARRERIAMain));
                            if (isSetTime)
                            {
                                // This success text is a literal, not a resource string, so it is
                                // not localized.
                                GARRERIAMessageBox.ShowInfoMessage("Success:Set time Device!");
                            }
                            else
                            {
                                GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgError"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                // WaitDialog is only assigned after a Yes answer. Without the null check, the
                // first No answer would throw here, and a later No answer hides a dialog left in
                // the field by an earlier handler.
                if (WaitDialog != null)
                {
                    WaitDialog.Hide();
                }
            }
        }

        /// <summary>
        /// Sends a power-off through PowerOffDevice with the device number, chosen address, numPort
        /// value as timeout and DecimalNumeric value as port.
        /// </summary>
        private void PowerOffClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                    , "MsgConfirmPowerffMachine")) == DialogResult.Yes)
                {
                    string strIP = DeviceNameText.Textbox.EditValue.ToString().Trim();
                    // The device name is used unless the box is unchecked or the trimmed name is
                    // empty or shorter than 6 characters. A trimmed name of exactly 6 characters,
                    // such as "abcdef", is therefore used here, whereas SyncTimeClick would fall
                    // back to the masked address.
                    if (!Convert.ToBoolean(EnabledCheck.CheckBox.EditValue) || strIP == ""
                        || strIP.Length < 6)
                    {
                        strIP = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                    }
                    int timeout = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());
                    int port = Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue);
                    if (DeviceBusiness.PowerOffDevice(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), strIP, timeout, port))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("MsgSuccess"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgError"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The direction is chosen from DeviceBusiness.ConnectToDecive_Status as read before the
        /// call. RegEvent gets true to open and false to close, and the button label flips to the
        /// opposite action without checking the result.
        /// </summary>
        private void ToggleConnectionClick(object sender, EventArgs e)
        {
            try
            {
                // Always uses the masked address, never the device name, and it is the only place
                // that reads it without confirmation.
                string strIP = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                int timeout = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());
                int port = Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue);
                if (strIP != "")
                {
                    if (!DeviceBusiness.ConnectToDecive_Status)
                    {
                        // RegEvent takes address, port, timeout, which is a different argument
                        // order from the other device calls (device number, address, timeout,
                        // port).
                        DeviceBusiness.RegEvent(strIP, port, timeout, true);
                        ExtraActionButton.Text="Close";
                    }
                    else
                    {
                        DeviceBusiness.RegEvent(strIP, port, timeout, false);
                        ExtraActionButton.Text= "Open";
                    }
                }
                else
                {
                    string strMsg = GARRERIAMain.ResourceManager.GetString("MsgErrortMachine");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Uses the same address rule as PowerOffClick, including the 6-character minimum on the
        /// trimmed device name, then calls RestartDevice.
        /// </summary>
        private void RestartDeviceClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                        , "YesNoResetMachine")) == DialogResult.Yes)
                {
                    string strIP = DeviceNameText.Textbox.EditValue.ToString().Trim();
                    if (!Convert.ToBoolean(EnabledCheck.CheckBox.EditValue) || strIP == ""
                        || strIP.Length < 6)
                    {
                        strIP = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                    }
                    int timeout = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());
                    int port = Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue);
                    if (DeviceBusiness.RestartDevice(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue), strIP, timeout, port))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("MsgSuccess"));
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgError"));
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the other commands, this one opens the connection itself, clears the
        /// administrators by device number, and disconnects. The same address rule as PowerOffClick
        /// applies.
        /// </summary>
        private void ClearAdministratorsClick(object sender, EventArgs e)
        {
            try
            {
                if (GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("MsgConfirm"
                        , "MsgConfirmResetDevice")) == DialogResult.Yes)
                {
                    string strIP = DeviceNameText.Textbox.EditValue.ToString().Trim();
                    if (!Convert.ToBoolean(EnabledCheck.CheckBox.EditValue) || strIP == ""
                        || strIP.Length < 6)
                    {
                        strIP = MaskedAddressText.Textbox.EditValue.ToString().Trim();
                    }
                    int timeout = Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString().Trim());
                    int port = Convert.ToInt32(DecimalNumeric.NumericTextBox.EditValue);
                    // The error message is shown when connecting or clearing fails.
                    if (DeviceBusiness.ConnectToDevice(strIP, timeout, port))
                    {
                        bool isSuccess = DeviceBusiness.ClearAdministrators(Convert.ToInt32(PrimaryUpDown.UpDown.EditValue));
                        // The device is disconnected before the result is shown, so the link is
                        // not held open while the message box waits for the user.
                        DeviceBusiness.DisConnectToDevice();
                        if (isSuccess)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetString("MsgSuccess"));
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgError"));
                        }
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetString("MsgError"));
                    }
                }
            }
            catch (Exception ex1)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex1.Message);
            }
        }
    }
}
