/*
 * Pulls user records and biometric templates from one checked time-attendance device into the
 * employee finger-data table. Exactly one machine must be checked, and its row in
 * timeDevice.DataTable supplies the address, port and key used to connect. Once connected, the
 * terminal is disabled and one of three read loops is chosen by device kind. Each user the device
 * returns is matched to a selected employee row by FID number, and its privilege, card number,
 * fingerprint templates and face template are copied into that row. The device is then refreshed,
 * re-enabled and disconnected, and the edited rows are passed to UpdateData. The waitDialog field
 * shows progress and is closed on every exit path.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Employee_FingerData : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// Click-style handler that syncs finger and face data for the single checked machine.
        /// Leaving zero or several machines checked only shows an error, and any exception ends the
        /// whole sync in the catch block.
        /// </summary>
        private void SyncFingerData(object sender, EventArgs e)
        {
            // Created before the try so every branch below, including the catch, can hide and
            // dispose it; each exit path does both.
            waitDialog = new WaitDialogForm(Resources.TimeKeeping.connecting, GARRERIAMain.MsgManager.Localize(ProcilisNames.PleaseWait), new Size(100, 100));
            try
            {
                // Checked machine numbers; only the count and the first item are used, so the
                // three outcomes are none, exactly one, or several.
                ArrayList arr = GetCheckedItems();
                if (arr.Count > 0)
                {
                    if (arr.Count == 1)
                    {
                        // Convert.ToInt16 throws for values outside the short range (e.g. 40000),
                        // and that exception is handled by the outer catch.
                        int MachineNo = Convert.ToInt16(arr[0]);
                        // Rows.Find needs timeDevice.DataTable to have a primary key on the
                        // machine number; an unknown number yields null, which skips straight to
                        // the disconnect and closing message below.
                        DataRow rowMachine = timeDevice.DataTable.Rows.Find(MachineNo);
                        // These locals are reused by ref across every device call and every loop
                        // pass, so each holds the last value the device wrote into it.
                        string anPin = "";
                        int anPrivilege = 0;
                        int anSuccess = 0;
                        bool anEnabled = false;
                        string anName = "";
                        string anPassword = "";
                        string anCardnumber = "";
                        string tmpData = "";
                        int tmpLength = 0;
                        int FpIndex = 0;
                        string fpTmpData = "";
                        string faceTmpData = "";
                        // Becomes true only after a connection succeeded and a read branch (or the
                        // no-selection branch) finished; it picks which closing message is shown.
                        bool AcceptRead = false;
                        if (rowMachine != null)
                        {
                            // Only rows whose DeviceType equals the configured device name are
                            // read; any other type falls through to the disconnect with AcceptRead
                            // still false.
                            if (rowMachine[Resources.HR.DeviceType].ToString() == Resources.HR.Device_Name)
                            {
                                string anIPAddress = rowMachine[Resources.UserInterface.stIPAddress].ToString();
                                if (!Convert.ToBoolean(rowMachine[Resources.UserInterface.IPConnect]) || String.IsNullOrEmpty(anIPAddress) || anIPAddress.Length < 7)
                                    anIPAddress = rowMachine[Resources.HR.IPAddress].ToString();
                                // Convert.ToInt32 throws on DBNull or non-numeric text, and the
                                // catch block then handles it.
                                int anComKey = Convert.ToInt32(rowMachine[Resources.HR.ComKey]);
                                if (timeDevice.ConnectToDevice(anIPAddress, Convert.ToInt32(rowMachine[Resources.HR.port]), anComKey))
                                {
                                    // Disables the terminal while its user list and templates are
                                    // read; the matching EnableDevice(true) calls come after the
                                    // read branches.
                                    bool bolEnable = timeDevice.Device.EnableDevice(MachineNo, false);
                                    // IsUseFinger and IsUseFace on the machine row decide whether
                                    // fingerprint and face templates are fetched for each matched
                                    // employee.
                                    bool anReturn = Convert.ToBoolean(rowMachine[Resources.UserInterface.IsUseFinger]);
                                    bool anReturnFace = Convert.ToBoolean(rowMachine[Resources.UserInterface.IsUseFace]);
                                    string strDeviceType = rowMachine[Resources.HR.Device_Type].ToString();
                                    // TFT devices identify users by string PIN, so they take the
                                    // SSR_ loop; other devices return integer enroll numbers.
                                    bool isTFTMachine = timeDevice.Device.IsTFTMachine(MachineNo);
                                    int CountRead = 0;
                                    // Counts employee rows that match the CheckRead filter; with
                                    // none selected nothing is read, and the else branch releases
                                    // the device and reports the error.
                                    int CountSelectRow = new DataView(employeeFingerData.DataTable) { RowFilter = Resources.HR.CheckRead }.Count;
                                    if (CountSelectRow > 0)
                                    {
                                        if (isTFTMachine)
                                        {
                                            #region Read All User ID

                                            #region Read Data by SSR_GetAllUserInfo
                                            // The user IDs and templates are loaded on the device
                                            // side first; the SSR_GetAllUserInfo loop below then
                                            // walks that loaded list.
                                            bool bRetvalue = timeDevice.Device.ReadAllUserID(MachineNo);
                                            bool bolRead = timeDevice.Device.ReadAllTemplate(MachineNo);

                                            // Each call fills the ref variables with the next user
                                            // and returns false when the list is exhausted, which
                                            // ends the loop.
                                            while (timeDevice.Device.SSR_GetAllUserInfo(MachineNo, ref anPin, ref anName, ref anPassword, ref anPrivilege, ref anEnabled))
                                            {
                                                #region Find Code
                                                int anAppEmpCode = 0;
                                                // Only numeric PINs reach the lookup: "105" passes,
                                                // while "A12" is skipped. The lookup itself uses the
                                                // original string anPin.
                                                if (int.TryParse(anPin, out anAppEmpCode))
                                                {
                                                    try
                                                    {
                                                        // The table key is switched to AppFIDNumber just for
                                                        // the Find below and restored to AppCode right after
                                                        // it, on every pass. If this assignment throws, for
                                                        // example because the column is absent or holds
                                                        // duplicates, a message is shown and the loop
                                                        // continues.
                                                        employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.HR.AppFIDNumber] };
                                                    }
                                                    catch (Exception)
                                                    {
                                                        GARRERIAMessageBox.ShowErrorMessage(Resources.HR.AppFIDNumberNotFound);
                                                    }
                                                    // Find converts the string PIN to the key column's
                                                    // type. A user with no matching FID row gives null
                                                    // and is skipped.
                                                    DataRow foundRow = employeeFingerData.DataTable.Rows.Find(anPin);
                                                    employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.General.AppCode] };
                                                    // Device users whose employee row is not ticked
                                                    // IsSelected are ignored, so only selected employees
                                                    // are updated.
                                                    if (foundRow != null && Convert.ToBoolean(foundRow[Resources.General.IsSelected]))
                                                    {
                                                        // CountRead counts matched, selected employees, not
                                                        // device users, so the caption shows progress
                                                        // through the selection.
                                                        CountRead += 1;
                                                        // The loop runs on the UI thread; DoEvents before
                                                        // and after SetCaption lets the wait dialog repaint.
                                                        // With CountRead at 3 the caption reads the
                                                        // localized text, Dot, "3", Slash and the employee
                                                        // name.
                                                        Application.DoEvents();
                                                        waitDialog.SetCaption(GARRERIAMain.MsgManager.Localize(ProcilisNames.ReadingFingerData) + Resources.UserInterface.Dot + CountRead.ToString() + Resources.UserInterface.Slash + foundRow[Resources.General.EmpName].ToString());
                                                        Application.DoEvents();
                                                        // An empty value or the NoValue marker leaves the
                                                        // row's existing EmpName unchanged.
                                                        if (!string.IsNullOrEmpty(anPassword))
                                                        {
                                                            if (anPassword != Resources.HR.NoValue)
                                                                foundRow["EmpName"] = anPassword;
                                                        }
                                                        // Privileges above 3 are stored as 0: a value of 14
                                                        // becomes 0, while 3 is kept.
                                                        if (anPrivilege > 3)
                                                        {
                                                            anPrivilege = 0;
                                                        }
                                                        foundRow[Resources.General.EmpPrivilege] = anPrivilege;
                                                        // GetStrCardNumber takes neither a machine nor a
                                                        // user argument; it is called right after the user
                                                        // call in each pass. An empty value or NoValue keeps
                                                        // the old card number.
                                                        if (timeDevice.Device.GetStrCardNumber(ref anCardnumber))
                                                        {
                                                            if (!string.IsNullOrEmpty(anCardnumber))
                                                            {
                                                                if (anCardnumber != Resources.HR.NoValue)
                                                                    foundRow[Resources.General.AppCardNo] = anCardnumber;
                                                            }
                                                        }
                                                        if (anReturn)
                                                        {
                                                            // Reset per employee so one person's templates are
                                                            // never appended to the previous person's string.
                                                            fpTmpData = "";
                                                            // Tries finger slots 0 through 9. A failed call just
                                                            // moves to the next slot, but a successful call
                                                            // returning empty data stops the scan. With
                                                            // templates in slots 0 and 1 the result is "0", t0,
                                                            // separator, "1", t1, separator.
                                                            for (FpIndex = 0; FpIndex < 10; FpIndex += 1)
                                                            {
                                                                // anSuccess is cleared before each call because the
                                                                // device writes into it by ref.
                                                                anSuccess = 0;
                                                                if (timeDevice.Device.GetUserTmpExStr(MachineNo, foundRow[Resources.HR.AppFIDNumber].ToString(), FpIndex, ref anSuccess, ref tmpData, ref tmpLength))
                                                                {
                                                                    if (string.IsNullOrEmpty(tmpData))
                                                                        break;
                                                                    else
                                                                    {
                                                                        fpTmpData = fpTmpData + FpIndex.ToString() + tmpData + Resources.HR.TemplateSeparator;
                                                                        // FpTmp is rewritten after each slot, so the row
                                                                        // holds the accumulated string even if a later slot
                                                                        // stops the loop.
                                                                        foundRow["FpTmp"] = fpTmpData;
                                                                    }
                                                                }
                                                            }
                                                            // In this branch the face read sits inside the
                                                            // IsUseFinger block, so a face template is read only
                                                            // when fingerprints are enabled too.
                                                            if (anReturnFace)
                                                            {
                                                                faceTmpData = "";
                                                                // The face read passes a fixed index of 50 and the
                                                                // FID as a string; the row is left unchanged unless
                                                                // the call succeeds and returns non-empty data.
                                                                if (timeDevice.Device.GetUserFaceStr(MachineNo, foundRow[Resources.HR.AppFIDNumber].ToString(), 50, ref faceTmpData, ref tmpLength))
                                                                {
                                                                    if (!string.IsNullOrEmpty(faceTmpData))
                                                                    {
                                                                        foundRow["AnContent"] = faceTmpData;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            #endregion
                                            #endregion
                                        }
                                        else if (strDeviceType == GARRERIA.HRMBusiness.TimeKeeping.Device_Type.Arithmetic_9)
                                        {
                                            int enrollNumber = 0;
                                            // The non-TFT branches wrap the read in
                                            // BeginBatchUpdate and BatchUpdate; the closing
                                            // BatchUpdate comes after the loop.
                                            bool anReturn1 = timeDevice.Device.BeginBatchUpdate(MachineNo, 1);
                                            #region Read All User ID
                                            bool bRetvalue = timeDevice.Device.ReadAllUserID(MachineNo);
                                            bool bolRead = timeDevice.Device.ReadAllTemplate(MachineNo);

                                            // Same per-user flow as the TFT loop, but users come
                                            // back as integer enroll numbers, so there is no
                                            // numeric PIN check here.
                                            while (timeDevice.Device.GetAllUserInfo(MachineNo, ref enrollNumber, ref anName, ref anPassword, ref anPrivilege, ref anEnabled))
                                            {
                                                try
                                                {
                                                    // The same swap as in the TFT loop: set the key to
                                                    // AppFIDNumber for this Find, then restore AppCode
                                                    // right after.
                                                    employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.HR.AppFIDNumber] };
                                                }
                                                catch (Exception)
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(Resources.HR.AppFIDNumberNotFound);
                                                }
                                                // The integer enroll number is the Find key; Find
                                                // converts it to the type of the AppFIDNumber
                                                // column.
                                                DataRow foundRow = employeeFingerData.DataTable.Rows.Find(enrollNumber);
                                                employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.General.AppCode] };
                                                if (foundRow != null && Convert.ToBoolean(foundRow[Resources.General.IsSelected]))
                                                {
                                                    CountRead += 1;
                                                    Application.DoEvents();
                                                    waitDialog.SetCaption(GARRERIAMain.MsgManager.Localize(ProcilisNames.ReadingFingerData) + Resources.UserInterface.Dot + CountRead.ToString() + Resources.UserInterface.Slash + foundRow[Resources.General.EmpName].ToString());
                                                    Application.DoEvents();

                                                    if (!string.IsNullOrEmpty(anPassword))
                                                    {
                                                        if (anPassword != Resources.HR.NoValue)
                                                            foundRow["EmpName"] = anPassword;
                                                    }
                                                    // Same privilege clamp as above: 4 and higher is
                                                    // stored as 0.
                                                    if (anPrivilege > 3)
                                                    {
                                                        anPrivilege = 0;
                                                    }
                                                    foundRow[Resources.General.EmpPrivilege] = anPrivilege;
                                                    if (timeDevice.Device.GetStrCardNumber(ref anCardnumber))
                                                    {
                                                        if (!string.IsNullOrEmpty(anCardnumber))
                                                        {
                                                            if (anCardnumber != Resources.HR.NoValue)
                                                                foundRow[Resources.General.AppCardNo] = anCardnumber;
                                                        }
                                                    }

                                                    if (anReturn)
                                                    {
                                                        fpTmpData = "";
                                                        for (FpIndex = 0; FpIndex < 10; FpIndex += 1)
                                                        {
                                                            // This variant takes the FID as an integer.
                                                            // Convert.ToInt32 on a non-numeric FID throws, which
                                                            // ends the whole sync through the outer catch. It
                                                            // has no success out-parameter, unlike
                                                            // GetUserTmpExStr.
                                                            if (timeDevice.Device.GetUserTmpStr(Convert.ToInt32(MachineNo), Convert.ToInt32(foundRow[Resources.HR.AppFIDNumber]), FpIndex, ref tmpData, ref tmpLength))
                                                            {
                                                                if (string.IsNullOrEmpty(tmpData))
                                                                    break;
                                                                else
                                                                {
                                                                    fpTmpData = fpTmpData + FpIndex.ToString() + tmpData + Resources.HR.TemplateSeparator;
                                                                    foundRow["FpTmp"] = fpTmpData;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Here the face read is independent of IsUseFinger,
                                                    // so it runs whenever IsUseFace is set.
                                                    if (anReturnFace)
                                                    {
                                                        faceTmpData = "";
                                                        if (timeDevice.Device.GetUserFaceStr(MachineNo, foundRow[Resources.HR.AppFIDNumber].ToString(), 50, ref faceTmpData, ref tmpLength))
                                                        {
                                                            if (!string.IsNullOrEmpty(faceTmpData))
                                                            {
                                                                foundRow["AnContent"] = faceTmpData;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            // Closes the batch opened by BeginBatchUpdate before
                                            // the loop.
                                            bool bolResult = timeDevice.Device.BatchUpdate(MachineNo);
                                            #endregion
                                        }
                                        else
                                        {
                                            #region Read All User ID
                                            // Default branch for non-TFT devices of any other
                                            // type: a batch bracket like the Arithmetic_9 branch,
                                            // but the templates are read with the string-FID
                                            // GetUserTmpExStr call.
                                            bool bRetvalue = timeDevice.Device.BeginBatchUpdate(MachineNo, 1);
                                            bool bolRead = timeDevice.Device.ReadAllUserID(MachineNo);
                                            bool bolReadFinger = timeDevice.Device.ReadAllTemplate(MachineNo);
                                            int enrollNumber = 0;
                                            while (timeDevice.Device.GetAllUserInfo(MachineNo, ref enrollNumber, ref anName, ref anPassword, ref anPrivilege, ref anEnabled))
                                            {
                                                #region Find Code
                                                try
                                                {
                                                    employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.HR.AppFIDNumber] };
                                                }
                                                catch (Exception)
                                                {
                                                    GARRERIAMessageBox.ShowErrorMessage(Resources.HR.AppFIDNumberNotFound);
                                                }
                                                DataRow foundRow = employeeFingerData.DataTable.Rows.Find(enrollNumber);
                                                employeeFingerData.DataTable.PrimaryKey = new DataColumn[] { employeeFingerData.DataTable.Columns[Resources.General.AppCode] };
                                                #endregion
                                                // Same filter as the other loops: the FID must be
                                                // found and the row must be ticked IsSelected.
                                                if (foundRow != null && Convert.ToBoolean(foundRow[Resources.General.IsSelected]))
                                                {
                                                    CountRead += 1;
                                                    Application.DoEvents();
                                                    waitDialog.SetCaption(GARRERIAMain.MsgManager.Localize(ProcilisNames.ReadingFingerData) + Resources.UserInterface.Dot + CountRead.ToString() + Resources.UserInterface.Slash + foundRow[Resources.General.EmpName].ToString());
                                                    Application.DoEvents();
                                                    if (!string.IsNullOrEmpty(anPassword))
                                                    {
                                                        if (anPassword != Resources.HR.NoValue)
                                                            foundRow["EmpName"] = anPassword;
                                                    }
                                                    if (anPrivilege > 3)
                                                    {
                                                        anPrivilege = 0;
                                                    }
                                                    foundRow[Resources.General.EmpPrivilege] = anPrivilege;
                                                    if (timeDevice.Device.GetStrCardNumber(ref anCardnumber))
                                                    {
                                                        if (!string.IsNullOrEmpty(anCardnumber))
                                                        {
                                                            if (anCardnumber != Resources.HR.NoValue)
                                                                foundRow[Resources.General.AppCardNo] = anCardnumber;
                                                        }
                                                    }
                                                    if (anReturn)
                                                    {
                                                        fpTmpData = "";
                                                        // Declared once per employee rather than per slot,
                                                        // so each slot's call starts from whatever the
                                                        // previous call wrote.
                                                        int intAnSuccess = 0;
                                                        for (FpIndex = 0; FpIndex < 10; FpIndex += 1)
                                                        {
                                                            // MachineNo is already an int, so Convert.ToInt32
                                                            // here leaves it unchanged; the FID is passed as
                                                            // text.
                                                            if (timeDevice.Device.GetUserTmpExStr(Convert.ToInt32(MachineNo), foundRow[Resources.HR.AppFIDNumber].ToString(), FpIndex, ref intAnSuccess, ref tmpData, ref tmpLength))
                                                            {
                                                                if (string.IsNullOrEmpty(tmpData))
                                                                    break;
                                                                else
                                                                {
                                                                    fpTmpData = fpTmpData + FpIndex.ToString() + tmpData + Resources.HR.TemplateSeparator;
                                                                    foundRow["FpTmp"] = fpTmpData;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (anReturnFace)
                                                    {
                                                        faceTmpData = "";
                                                        if (timeDevice.Device.GetUserFaceStr(MachineNo, foundRow[Resources.HR.AppFIDNumber].ToString(), 50, ref faceTmpData, ref tmpLength))
                                                        {
                                                            if (!string.IsNullOrEmpty(faceTmpData))
                                                            {
                                                                foundRow["AnContent"] = faceTmpData;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            bool bolResult = timeDevice.Device.BatchUpdate(MachineNo);
                                            #endregion
                                        }
                                    }
                                    else
                                    {
                                        #region Unlock Device

                                        // With no selected employees the device is refreshed,
                                        // re-enabled and disconnected, and the dialog is closed
                                        // before the error is shown. Control then continues to the
                                        // shared steps after this if/else.
                                        bool bolResult = timeDevice.Device.RefreshData(MachineNo);
                                        bolEnable = timeDevice.Device.EnableDevice(MachineNo, true);
                                        timeDevice.DisConnectToDevice();
                                        waitDialog.Hide();
                                        waitDialog.Dispose();
                                        #endregion

                                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.ResourceManager.GetLocalizedText(ProcilisNames.GridFingerDataEmployee, ProcilisNames.SelectOnlyOneFlag));
                                    }
                                    // Runs after every branch: it refreshes the device, re-enables
                                    // it and releases the lock taken at connect time.
                                    bool Result = timeDevice.Device.RefreshData(MachineNo);
                                    bolEnable = timeDevice.Device.EnableDevice(MachineNo, true);
                                    // Called once after the read loops, so every field written
                                    // above is first changed only in the in-memory rows.
                                    employeeFingerData.UpdateData();
                                    AcceptRead = true;
                                }
                            }
                        }
                        #region Unlock Device

                        // Reached for every single-machine outcome, including a missing machine
                        // row, a wrong device type and a failed connection, so a disconnect is
                        // attempted even when no connection was made.
                        timeDevice.DisConnectToDevice();
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        Application.DoEvents();
                        // AcceptRead is true only when a connection succeeded, so the success text
                        // depends on the read path having run; otherwise the
                        // ConnectMachineSuccessfully text is shown.
                        if (AcceptRead)
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(ProcilisNames.GetInfoEmployeeSuccessfully));
                        }
                        else
                        {
                            GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(ProcilisNames.ConnectMachineSuccessfully));
                        }
                        #endregion
                    }
                    else
                    {
                        // Several checked machines are rejected, because the sync works with
                        // exactly one device connection at a time.
                        waitDialog.Hide();
                        waitDialog.Dispose();
                        GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(ProcilisNames.AppSelectOne));
                        return;
                    }

                }
                else
                {
                    // No machine was checked, so the dialog is closed and the user is asked to
                    // select a record.
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(ProcilisNames.AppSelectRecord));
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing, lookups or device calls ends here; the dialog is
                // closed and the exception is passed to the shared exception manager. No
                // EnableDevice or disconnect call is made on this path.
                waitDialog.Hide();
                waitDialog.Dispose();
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
