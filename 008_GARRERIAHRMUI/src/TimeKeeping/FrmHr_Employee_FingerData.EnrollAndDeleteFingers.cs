/*
 * Event handlers on the employee finger-data form that move fingerprint templates between the
 * grid's data table, attendance devices and the database. Deleting connects to the single checked
 * device, removes the templates of the rows tied to that device and flags those rows. Enrolling
 * opens a device or sensor capture dialog for the focused row, writes the captured template back
 * to that row, saves it and syncs the employee. Auto update and sync hand their work to
 * employeeFingerData. The waitDialog field is created for each delete and is hidden and disposed
 * on every exit path, and allowEditing is raised only around the save that follows an enrollment.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : GARRERIA.Base.Forms.FrmDataEditList
    {
        private void DeleteSelectedFingers(object sender, System.EventArgs e)
        {
            // The confirmation comes first; any answer other than Yes leaves the device and the
            // table untouched.
            if (GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("HR_FORM_ANH_BEN_TRAI", "HR_FORM_DELETE_FINGER_OR_FACE")) == System.Windows.Forms.DialogResult.Yes)
            {

                try
                {
                    var checkedDevices = GetCheckedItems();
                    // Deletion works against exactly one device; with none or several checked, an
                    // error is shown and nothing is connected.
                    if (checkedDevices.Count != 1)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MsgWaitConnect"));
                        return;
                    }
                    // From here on, each return hides and disposes this dialog, which every branch
                    // below does.
                    waitDialog = new DevExpress.Utils.WaitDialogForm(HRMCommon.caption_message, GARRERIAMain.MsgManager.Localize("MsgWaitConnect"), new System.Drawing.Size(300, 60));

                    // The checked item is converted to a 16-bit id, so a value outside the Int16
                    // range throws and lands in the catch below. The same id is the lookup key
                    // into timeDevice's table and the value compared with each row's Device_id.
                    int devID = System.Convert.ToInt16(checkedDevices[0]);
                    // Rows.Find searches by the table's primary key; an unknown device returns
                    // null and the method ends without a message.
                    var devRow = this.timeDevice.DataTable.Rows.Find(devID);
                    if (devRow == null)
                    {
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                        return;
                    }
                    // Only devices of connect type "Device" are handled; any other type returns
                    // silently, after hiding the wait dialog created above.
                    if (System.Convert.ToString(devRow["Connect_type"]) != "Device")
                    {
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                        return;
                    }
                    // The cloud address is kept only when Use_ip_clouds is true and Device_ip has
                    // at least five characters; a false flag, an empty address or "1.2" all fall
                    // back to Device_local_ip.
                    string DeviceIP = devRow["Device_ip"].ToString();
                    if (!System.Convert.ToBoolean(devRow["Use_ip_clouds"]) || string.IsNullOrEmpty(DeviceIP) || DeviceIP.Length < 5)
                        DeviceIP = devRow["Device_local_ip"].ToString();
                    int DevicePort = System.Convert.ToInt32(devRow["Device_port"]);


                    // If the connection fails, nothing is deleted, the wait dialog is hidden and
                    // disposed, and an error message is shown.
                    if (this.timeDevice.ConnectToDevice(DeviceIP, System.Convert.ToInt32(devRow["Device_in_num"]), DevicePort))
                    {
                        // Only field values change inside this loop and no rows are added or
                        // removed, so enumerating the Rows collection directly stays valid.
                        foreach (System.Data.DataRow R in employeeFingerData.DataTable.Rows)
                        {
                            // Rows already marked Deleted are skipped because reading their
                            // current values would throw.
                            if (R.RowState != System.Data.DataRowState.Deleted)
                            {
                                if (System.Convert.ToInt16(R["Device_id"]) == devID)
                                {
                                    // A row is flagged "N" only when the device call reports
                                    // success; a failed delete leaves the row untouched, so
                                    // only removed templates are marked in the grid and table.
                                    if (this.timeDevice.Device.SSR_DeleteEnrollData(devID, R["Employee_code"].ToString(), System.Convert.ToInt32(GARRERIA.HRMBusiness.TimeKeeping.DelFingerType.DeleteUserTemplate)))
                                    {
                                        R["Std"] = "N";
                                        R.EndEdit();
                                    }
                                }
                            }
                        }


                        // The connection is closed only after every matching row has been tried.
                        this.timeDevice.DisConnectToDevice();
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                    }
                    else
                    {
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MsgWaitConnect"));
                    }
                }
                catch (System.Exception bEx)
                {
                    // The null check covers an exception raised before any dialog was created, for
                    // example inside GetCheckedItems.
                    if (waitDialog != null)
                    {
                        this.waitDialog.Hide();
                        this.waitDialog.Dispose();
                    }
                    // Disconnect runs here even when the failure happened before a connection was
                    // made.
                    this.timeDevice.DisConnectToDevice();

                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(bEx.ToString());
                }
            }
        }

        private void AutoUpdateFingers(object sender, System.EventArgs e)
        {
            // Collects the codes of rows flagged IsAutoUpload=1 into one quoted, comma-separated
            // list.
            string employeeCode = string.Empty;
            try
            {
                System.Data.DataView dtemp = new System.Data.DataView(employeeFingerData.DataTable);
                dtemp.RowFilter = "IsAutoUpload=1";
                foreach (System.Data.DataRowView rowView in dtemp)
                {
                    // Single quotes are doubled so each code stays a valid literal; codes A01 and
                    // O'Neil give "Employee_code in ('A01','O''Neil')".
                    string code = rowView["Employee_code"].ToString().Replace("'", "''");
                    if (string.IsNullOrEmpty(employeeCode))
                        employeeCode = $"'{code}'";
                    else
                        employeeCode += $",'{code}'";
                }
                // With no flagged rows the list stays empty and only an error message is shown, so
                // Update_Finger_Auto is never called.
                if (!string.IsNullOrEmpty(employeeCode))
                {
                    employeeCode = "Employee_code in (" + employeeCode + ")";
                    // Both the filter text and the filtered view are passed, so the callee
                    // receives the same set of rows in two forms.
                    employeeFingerData.Update_Finger_Auto(employeeCode, dtemp);
                }
                else
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText("LAYOUT_CONTROLSASSIGN_EMPIDEMPTY", "LAYOUT_CONTROLSASSIGN_EMPIDEMPTY"));
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }


        private void SyncFingerData2(object sender, System.EventArgs e)
        {
            string s = string.Empty;
            try
            {
                // The returned text is appended to the localized notice, so the user sees whatever
                // summary the sync produces.
                s = employeeFingerData.Sync_Finger_Form_Dm_Pr_Detail_Finger();
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText("NOTIFY", "NOTIFY") + s);
            }
            catch (System.Exception ex)
            {
                // The full exception text, stack trace included, is shown rather than just the
                // message.
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }


        /// <summary>
        ///  Hiển thị bảng Form lên
        /// </summary>
        private void EnrollFinger(object sender, System.EventArgs e)
        {
            try
            {
                // A negative handle means no data row is focused, so there is no row to read or
                // update.
                if (this.grid.ViewGrid.FocusedRowHandle < 0)
                {
                    GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage("Vui lòng chọn dòng hiển thị. Please check your choice!!!??");
                    return;
                }
                System.Data.DataRow row = this.grid.ViewGrid.GetDataRow(this.grid.ViewGrid.FocusedRowHandle);
                string empId = row["Employee_id"].ToString();
                string empName = row["Full_name"].ToString();
                // The stored template is handed to the capture dialog below as its starting data.
                string xml = row["Finger_template"].ToString();
                string empCode = row["Employee_code"].ToString();
                // The radio button picks the path: the device path goes through FrmConnect_Device
                // with one checked device, otherwise FrmConnectSensor_V2 talks to a sensor with no
                // device check.
                if (this.deviceRadioButton.Checked)
                {
                    // Unlike deletion, the two failure cases get separate messages: none checked,
                    // or more than one.
                    var checkedDevices = GetCheckedItems();
                    if (checkedDevices.Count == 0)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("MsgWaitConnect"));
                        return;
                    }
                    if (checkedDevices.Count > 1)
                    {
                        GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize("ONLY_ONE_DEVICE"));
                        return;
                    }

                    string di1 = checkedDevices[0].ToString();
                    FrmConnect_Device TemForm = new FrmConnect_Device(this.GARRERIAMain, xml, GARRERIA.HRMBusiness.TimeKeeping.Dm_Connect_Type_Finger.Device, di1);

                    string temp = TemForm.Text;
                    // The caption temporarily shows the attendance id, name and employee code
                    // separated by "||", and the original text is restored right after the dialog
                    // closes.
                    TemForm.Text = $"{temp}||Mã chấm công: {empId}||Họ tên: {empName}||Mã NV: {empCode}";
                    // The employee code is the user identifier the device dialog enrolls under.
                    TemForm.User_finger = empCode;
                    System.Windows.Forms.DialogResult rDlgResult = TemForm.ShowDialog(this);
                    TemForm.Text = temp;
                    if (TemForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {

                        // Only an OK result writes back; a cancelled dialog leaves the row and the
                        // database unchanged.
                        row["Finger_template"] = TemForm.Finger_template;
                        row["Date_update_finger"] = TemForm.Date_update_finger;
                        // allowEditing is true only while UpdateRecord saves the row and the
                        // employee is synced, and is reset afterwards.
                        this.allowEditing = true;

                        this.UpdateRecord();
                        try
                        {
                            // The sync receives the employee id and the row's whole table, not
                            // just the edited row.
                            this.GARRERIAMain.SyncEmployeeToDm_Pr_Detail(empId, null, row.Table);
                        }
                        catch (System.Exception exSync)
                        {
                            // If the sync fails, allowEditing is reset, the error is shown and the
                            // method returns; this happens in both enrollment branches.
                            this.allowEditing = false;
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exSync.ToString());
                            return;
                        }
                        this.allowEditing = false;

                    }
                }
                else
                {
                    // This path works the same way as the device path but skips the device checks
                    // and does not set User_finger.
                    FrmConnectSensor_V2 conIp = new FrmConnectSensor_V2(this.GARRERIAMain, xml);
                    string temp = conIp.Text;
                    conIp.Text = $"{temp}||Mã chấm công: {empId}||Họ tên: {empName}||Mã NV: {empCode}";
                    System.Windows.Forms.DialogResult rDlgResult = conIp.ShowDialog(this);
                    conIp.Text = temp;
                    if (conIp.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        row["Finger_template"] = conIp.Finger_template;
                        row["Date_update_finger"] = conIp.Date_update_finger;
                        this.allowEditing = true;

                        this.UpdateRecord();
                        try
                        {
                            this.GARRERIAMain.SyncEmployeeToDm_Pr_Detail(empId, null, row.Table);
                        }
                        catch (System.Exception exSync)
                        {
                            this.allowEditing = false;
                            GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(exSync.ToString());
                            return;
                        }
                        this.allowEditing = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GARRERIA.Base.Utilities.GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        /// <summary>
        /// The usual designer pattern: components are released only when called through Dispose
        /// rather than from a finalizer, and the base class always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
