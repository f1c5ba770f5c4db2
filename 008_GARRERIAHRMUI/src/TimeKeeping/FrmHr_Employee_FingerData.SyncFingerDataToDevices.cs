/*
 * Pushes the employee records held in employeeFingerData to each time-attendance device whose id
 * is checked on the form, then shows one summary message. The device row in timeDevice.DataTable
 * picks the route. A PL-SDK TX628 device gets the whole filtered user list in one call through
 * fingerSdk. Any other TX628 device is driven one employee at a time through timeDevice.Device,
 * either directly when its ISOTF flag is set or inside a batch opened by BeginBatchUpdate.
 * Failures go into strErrCard (device ids), errCardInfo (employee machine numbers), numFail and
 * numEmployeeFail, and these four decide which final message is shown.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Views.Base;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.HRMBusiness.TimeKeeping;
    using GARRERIA.HRMBusiness.TimeKeeping.Sdk;

    public partial class FrmHr_Employee_FingerData : FrmDataEditList
    {
        /// <summary>
        /// The sync runs from start to end inside this handler, device after device, and sender and
        /// e are never read. Any return from the inner catch blocks ends the whole run, so later
        /// devices are not touched and no summary message appears.
        /// </summary>
        private void SyncFingerDataToDevices(object sender, EventArgs e)
        {
            int numFail = 0; // number of finger templates not uploaded
            int numEmployeeFail = 0; // number of employees with upload errors
            // Collects employee machine numbers for the final message. A rejected user-info call
            // adds the number followed by " ; ", for example "12 ; ". Finger failures add the
            // machine number joined to a message key, followed by ",".
            string errCardInfo = "";
            // Collects the device ids that could not be connected or updated. The PL route
            // separates ids with one space, for example "5" and then "5 7". The other route puts a
            // message key in front of each id and adds no separator.
            string strErrCard = "";
            // The dialog stays up for the whole run. Its caption is changed through SetCaption as
            // each device and each employee is reached, and each exit below hides and disposes it.
            waitDialog = new DevExpress.Utils.WaitDialogForm("بَرنامَج يَقومُ بِبَعْضِ العمليات ، أَلرجاء الانتظار", "رجاءَ الانتظار", new Size(280, 50));

            try
            {
                // Reused buffer that receives the '@'-split finger data of the current employee.
                // It is reassigned on every split, so it only ever holds the pieces of one
                // employee.
                string[] fingerDatas = new string[] { };
                // Each checked id is used below as a primary-key value of timeDevice.DataTable, so
                // the checked items are read as device ids.
                System.Collections.ArrayList m_alSelectedID = GetCheckedItems(); // list of ID select'
                ConvertFont convertFont = new ConvertFont();
                // Holds the culture that was in effect before the switch on the next line. Names
                // are later title-cased with this saved culture's TextInfo, so name casing follows
                // it and not en-US.
                System.Globalization.CultureInfo culColutreInfo = System.Threading.Thread.CurrentThread.CurrentCulture;
                // From here on, Convert and ToString calls on this thread format and parse with
                // en-US rules, whatever the user's own culture is.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                bool convertDataANSI = false;
                // System-wide switch that decides whether employee names go through
                // ConvertFont.getANSIString. The per-device ConvertDataANSI read later is a
                // separate flag: it gates finger uploads, not name encoding.
                convertDataANSI = Convert.ToBoolean(GARRERIAMain.SystemVars["converDataANSI"]);
                // Part of the success test at the end, together with an empty strErrCard and zero
                // failure counters.
                bool updateDataOK = true;

                // With no checked ids the else branch closes the dialog and shows an error instead
                // of a summary.
                if (m_alSelectedID.Count > 0)
                {
                    foreach (object selectedID in m_alSelectedID)
                    {
                        // Convert.ToInt16 throws OverflowException for values outside
                        // -32768..32767, and the outer catch then ends the whole sync. Rows.Find
                        // below searches by the table's primary key. A null result skips the id
                        // and records no error.
                        int empid = Convert.ToInt16(selectedID);
                        // find datarow of device
                        DataRow drDevice = timeDevice.DataTable.Rows.Find(empid);
                        if (drDevice != null)
                        {
                            // PL-SDK devices are handled only when their driver is TX628. A PL
                            // device with any other driver is passed over without a message.
                            if (drDevice[TBHRMDevice.FIELD_HRM_DEV_DEVICE_SDK].ToString().Equals(Device_Sdk_Type.PL))
                            {
                                if (drDevice[TBHRMDevice.FIELD_HRM_DEV_DEVICE_DRIVER].ToString().Equals(Device_Driver.TX628))
                                {
                                    // The caption shows the localized count label followed by the
                                    // device id being worked on.
                                    waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.TOTAL_CountLabel) + empid.ToString());
                                    // The PL route always uses the machine IP, trimmed. The other
                                    // route may prefer the device's default IP.
                                    string strIPAddress = drDevice[TBHRMDevice.FIELD_HRM_DEV_MACHINE_IP].ToString().Trim();
                                    int iPort = Convert.ToInt32(drDevice[TBHRMDevice.FIELD_HRM_DEV_PORT]);
                                    // A stored password of 0 means "none" and becomes an empty
                                    // string. For example 0 gives "passwd=" and 1234 gives
                                    // "passwd=1234". A non-numeric value makes Convert.ToInt32
                                    // throw, which ends the sync through the outer catch.
                                    string iPassword = (Convert.ToInt32(drDevice[TBHRMDevice.FIELD_HRM_DEV_PASSWORD]) != 0) ? drDevice[TBHRMDevice.FIELD_HRM_DEV_PASSWORD].ToString() : string.Empty;
                                    int nSerialNo = 0;
                                    // Builds the key=value connection string the SDK expects.
                                    // Protocol, timeout and serialno are fixed at 0, and only the
                                    // IP, port and password come from the device row.
                                    string sConnStr = string.Format("protocol={0},ipaddress={1},port={2},timeout={3},passwd={4},serialno={5}", new object[] { 0, strIPAddress, iPort, 0, iPassword, nSerialNo });

                                    // A failed PL connect skips this device and adds its id to
                                    // strErrCard, so the final message reports it.
                                    if (!(plError.ErrorSucess == fingerSdk.ConnectToDevice(sConnStr)))
                                    {
                                        // The device id is appended with a single space, so two
                                        // failures give "5 7". The continue moves to the next id,
                                        // and no disconnect is needed because no connection was
                                        // opened.
                                        strErrCard = (strErrCard != string.Empty ? string.Format("{0} {1}", strErrCard, empid) : empid.ToString());
                                        // Skips the user upload for this device only, and the loop
                                        // carries on with the next checked id.
                                        continue;
                                    }
                                    // Uses the same FILTER_FINGER_DATA row filter as the other
                                    // route. Unlike that route, this one does not skip inactive
                                    // employees or ids of zero or less: every filtered row is
                                    // sent.
                                    DataView dv = new DataView(employeeFingerData.DataTable);
                                    dv.RowFilter = TBHRMEmployee.FILTER_FINGER_DATA;
                                    List<Pl_Users> userList = new List<Pl_Users>();
                                    foreach (DataRowView drv in dv)
                                    {
                                        Pl_Users user = new Pl_Users();
                                        // Each filtered row becomes one Pl_Users entry, in view
                                        // order, whatever FromDataRow returns.
                                        var result = user.FromDataRow(drv);
                                        userList.Add(user);
                                    }
                                    //SetDeviceDataUser
                                    if (fingerSdk.SetDeviceDataUser(userList) == 0)
                                    {
                                        // SetDeviceDataUserAuthorize
                                        int nRetCode = fingerSdk.SetDeviceDataUserAuthorize(userList);
                                        // A return value of 0 from SetDeviceDataUser is taken as
                                        // success, and only then is the authorize list sent. The
                                        // authorize return code does not affect the result or any
                                        // message.
                                        updateDataOK = true;
                                    }
                                    else
                                    {
                                        // A non-zero return from SetDeviceDataUser records this
                                        // device id the same way as a failed connect. The
                                        // disconnect below still runs.
                                        strErrCard = (strErrCard != string.Empty ? string.Format("{0} {1}", strErrCard, empid) : empid.ToString());
                                    }
                                    // Disconnect
                                    fingerSdk.DisconnectToDevice();
                                }
                            }
                            else if (drDevice[TBHRMDevice.FIELD_HRM_DEV_DEVICE_DRIVER].ToString().Equals(Device_Driver.TX628))
                            {
                                // Starts from the device's default IP, which is replaced on the
                                // next lines when it cannot be used.
                                string strMachineIp = drDevice[TBHRMDevice.FIELD_HRM_DEV_DEFAULT_IP].ToString();
                                // Falls back to the machine IP when the device is not on default
                                // settings, or when the default IP is empty or shorter than 5
                                // characters. For example, with the flag true and a default IP of
                                // "", the machine IP is used.
                                if (!Convert.ToBoolean(drDevice[TBHRMDevice.FIELD_HRM_DEV_IS_DEFAULT_SETTING]) || (strMachineIp == string.Empty || strMachineIp.Length < 5))
                                {
                                    strMachineIp = drDevice[TBHRMDevice.FIELD_HRM_DEV_MACHINE_IP].ToString();
                                }
                                // Here the numeric password is passed to ConnectToDevice as it
                                // stands, including 0. The PL route turns 0 into an empty string
                                // instead.
                                int iPassword = Convert.ToInt32(drDevice[TBHRMDevice.FIELD_HRM_DEV_PASSWORD]);
                                // A failed connect falls through to the else branch further down,
                                // which records the id in strErrCard with the start-update message
                                // key.
                                if (timeDevice.ConnectToDevice(strMachineIp, Convert.ToInt32(drDevice[TBHRMDevice.FIELD_HRM_DEV_PORT]), iPassword))
                                {
                                    bool EnableDeviceOK = this.timeDevice.Device.EnableDevice(empid, false);
                                    // Per-device flags. ConvertDataANSI gates the finger template
                                    // upload. ConvertDataISOTF selects the direct, non-batch route
                                    // and also gates the face upload.
                                    bool ConvertDataANSI = Convert.ToBoolean(drDevice[TBHRMDevice.FIELD_HRM_DEV_CONVERT_ANSI]);
                                    bool ConvertDataISOTF = Convert.ToBoolean(drDevice[TBHRMDevice.FIELD_HRM_DEV_CONVERT_ISOTF]);
                                    // Device type string compared against Device_Type.Arithmetic_9
                                    // when a finger piece cannot be parsed.
                                    string DeviceType = drDevice[TBHRMDevice.FIELD_HRM_DEV_DEVICE_TYPE].ToString();
                                    bool blnTmpDelOldFinger = this.timeDevice.Device.EnableDevice(empid, true);
                                    // Default privilege. It is overwritten from each employee row
                                    // before that employee's user info is sent.
                                    int iPrivilege = HRMUIConstants.Privilege.EMPLOYEE;
                                    // Card-number mode passed to SetUserFaceStr with every face
                                    // upload on this route.
                                    int iCardNo = (int)GARRERIA.HRMBusiness.TimeKeeping.Card_No_Enable.Hide;
                                    // Holds the message key chosen for the most recent finger
                                    // piece. It is joined to the machine number in ErrFinger when
                                    // an upload fails.
                                    string strErrMess = "";

                                    // When ISOTF is set, users are written straight to the device
                                    // with no batch. Otherwise the else-if below opens a batch,
                                    // and a failed BeginBatchUpdate records the device as failed.
                                    if (ConvertDataISOTF)
                                    {
                                        // Walks the same filtered employee rows as the PL route,
                                        // in view order, rebuilding the view for this device.
                                        foreach (DataRowView drv in new DataView(employeeFingerData.DataTable) { RowFilter = TBHRMEmployee.FILTER_FINGER_DATA })
                                        {
                                            // Caption shows the device id and the name of the
                                            // employee being uploaded.
                                            waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.TOTAL_CountLabel) + empid.ToString() + GARRERIA.HRMBusiness.Constants.TimeAttendance.UPLOAD_DATA_TO_MACHINE + drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString());
                                            // Inactive rows are skipped silently and are not
                                            // counted as failures.
                                            if (Convert.ToInt16(drv[TBHRMEmployee.FIELD_EMPLOYEE_ACTIVE]) == Convert.ToInt32(Active_Status.Yes))
                                            {
                                                string strNameCoded = string.Empty;
                                                // The employee id is used as the machine number on
                                                // the device. Rows with 0 or a negative id are
                                                // skipped without being counted.
                                                int iEMachineNumber = Convert.ToInt32(drv[TBHRMEmployee.FIELD_EMPLOYEE_ID]);
                                                if (iEMachineNumber > 0)
                                                {
                                                    string strName = string.Empty;
                                                    // The Thai-name field is sent as its own argument,
                                                    // next to the coded display name built from the
                                                    // employee name.
                                                    strName = drv[TBHRMEmployee.FIELD_EMPLOYEE_THAI_NAME].ToString();
                                                    // The system-wide flag read before the loop, not the
                                                    // per-device one.
                                                    if (convertDataANSI)
                                                    {
                                                        strNameCoded = convertFont.getANSIString(drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString());
                                                    }
                                                    else
                                                    {
                                                        strNameCoded = drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString();
                                                    }
                                                    // Lower-cases first so ToTitleCase also changes
                                                    // fully upper-case words. For example "JOHN SMITH"
                                                    // becomes "john smith" and then "John Smith".
                                                    strNameCoded = (culColutreInfo.TextInfo).ToTitleCase(strNameCoded.ToLower());
                                                    // Stays false if the user-info call returns false.
                                                    // The else branch further down then counts the
                                                    // employee in numEmployeeFail.
                                                    bool ok = false;
                                                    // An exception anywhere in the privilege, card or
                                                    // user-info steps ends the whole method. Remaining
                                                    // employees and devices are not processed, and no
                                                    // summary message is shown.
                                                    try
                                                    {
                                                        // Set Privilege
                                                        iPrivilege = Convert.ToInt32(drv[TBHRMEmployee.FIELD_EMPLOYEE_AUTHORITY_TITLE]);
                                                        // Caps the privilege at Privilege_Type.USER. Any row
                                                        // value above USER is sent as USER, while lower
                                                        // values pass through unchanged.
                                                        if (iPrivilege > Convert.ToInt32(Privilege_Type.USER))
                                                        {
                                                            iPrivilege = Convert.ToInt32(Privilege_Type.USER);
                                                        }
                                                        String strPassword = string.Empty;
                                                        // The trimmed badge number is the value handed to
                                                        // SetStrCardNumber. The card number is set before
                                                        // SetUserInfo so that the user-info write picks it
                                                        // up.
                                                        strPassword = drv[TBHRMEmployee.FIELD_EMPLOYEE_BADGE_NUMBER].ToString().Trim();
                                                        // A non-empty badge number is sent as the card
                                                        // number. An empty badge number clears the card
                                                        // number so no earlier value is reused.
                                                        if (strPassword != string.Empty)
                                                        {
                                                            bool Add = this.timeDevice.Device.SetStrCardNumber(strPassword);
                                                        }
                                                        else
                                                        {
                                                            bool Addsss = this.timeDevice.Device.SetStrCardNumber("");
                                                        }
                                                        // TFT machines take the SSR_ variant with the
                                                        // machine number as a string. Other machines take
                                                        // SetUserInfo with an int.
                                                        if (!this.timeDevice.Device.IsTFTMachine(empid))
                                                        {
                                                            ok = this.timeDevice.Device.SetUserInfo(empid, iEMachineNumber, strNameCoded, strName, iPrivilege, Convert.ToBoolean(Function_On.OFF));
                                                        }
                                                        else
                                                        {
                                                            // For TFT machines the enable flag passed here comes
                                                            // from converting Card_No_Enable.Hide to bool.
                                                            ok = this.timeDevice.Device.SSR_SetUserInfo(empid, iEMachineNumber.ToString(), strNameCoded, strName, iPrivilege, Convert.ToBoolean(Card_No_Enable.Hide));
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // Re-enables the device before abandoning the run so
                                                        // it is not left disabled. The results of the
                                                        // re-enable and the dispose are not checked.
                                                        bool disableok_Err1 = this.timeDevice.Device.EnableDevice(empid, true);
                                                        waitDialog.Hide();
                                                        waitDialog.Dispose();
                                                        return;
                                                    }

                                                    // Fingers and face are only sent after the device
                                                    // has accepted this employee's user info.
                                                    if (ok)
                                                    {
                                                        // The per-device flag. With it false, no finger
                                                        // templates are sent to this device and no finger
                                                        // failure is recorded.
                                                        if (ConvertDataANSI)
                                                        {
                                                            // A DBNull value is not null, so this test passes
                                                            // for it. DBNull.ToString() then gives an empty
                                                            // string, which the length test below rejects.
                                                            if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0] != null)
                                                            {
                                                                // Set Finger data
                                                                if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0].ToString().Length > 10)
                                                                {
                                                                    // The stored finger data holds several templates
                                                                    // joined by '@'. Each template starts with a
                                                                    // 10-character finger index.
                                                                    string fingerData = drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0].ToString();
                                                                    char[] padding = { '@' };
                                                                    // For example "0000000001AAAA@0000000002BBBB" splits
                                                                    // into two pieces, and a trailing '@' yields an
                                                                    // extra empty piece.
                                                                    fingerDatas = fingerData.Split(padding);
                                                                    // At most 10 pieces are accepted. With 11 or more,
                                                                    // none of this employee's fingers are sent and no
                                                                    // failure is counted.
                                                                    if ((fingerDatas.Length < 11) && (fingerDatas.Length > 0))
                                                                    {
                                                                        // ErrFinger stays empty unless some piece fails. It
                                                                        // then holds the text of the last failure only.
                                                                        string ErrFinger = "";
                                                                        for (int i = 0; i < fingerDatas.Length; i++)
                                                                        {
                                                                            try
                                                                            {
                                                                                if (null != fingerDatas[i])
                                                                                {
                                                                                    // Pieces of 10 characters or fewer, such as the
                                                                                    // empty piece after a trailing '@', are skipped
                                                                                    // without being counted.
                                                                                    if (fingerDatas[i].Length > 10)
                                                                                    {
                                                                                        // Only the message key depends on this length: under
                                                                                        // 50 characters picks the old-finger key, and 50 or
                                                                                        // more picks the new-finger key.
                                                                                        if (fingerDatas[i].Length < 50)
                                                                                        {
                                                                                            strErrMess = TextKeyMessage.MACHINE_CHM7_OLD_FINGER;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            strErrMess = TextKeyMessage.MACHINE_CHM7_NEW_FINGER;
                                                                                        }
                                                                                        // Defaults to the loop position. If the parse below
                                                                                        // throws, the fallback calls in the catch still use
                                                                                        // this value.
                                                                                        int indexFinger = i;
                                                                                        try
                                                                                        {
                                                                                            // Reads the first 10 characters as the finger index,
                                                                                            // so "0000000003XYZ..." gives 3 and the template
                                                                                            // "XYZ...". A non-numeric or out-of-range prefix
                                                                                            // throws, and the catch below then sends the whole
                                                                                            // piece unsplit.
                                                                                            indexFinger = Convert.ToInt32(
                                                                                                fingerDatas[i].Substring(
                                                                                                0,
                                                                                                10)
                                                                                            );
                                                                                            // Non-TFT machines with a piece shorter than 691
                                                                                            // characters use only SetUserTmpStr.
                                                                                            if (!this.timeDevice.Device.IsTFTMachine(empid))
                                                                                            {
                                                                                                // An exception in this branch is shown in a message
                                                                                                // box but not counted. The continue then skips the
                                                                                                // SetUserTmpExStr call for this piece.
                                                                                                if (fingerDatas[i].Length < 691)
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, indexFinger, fingerDatas[i].Substring(10)))
                                                                                                        {
                                                                                                            numFail = numFail + 1;
                                                                                                            ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                        }
                                                                                                    }
                                                                                                    catch (Exception ex)
                                                                                                    {
                                                                                                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                                                                                    }
                                                                                                    continue;
                                                                                                }
                                                                                            }
                                                                                            // All other pieces try SetUserTmpExStr with the ON
                                                                                            // flag first and fall back to SetUserTmpStr. Only
                                                                                            // when both return false is numFail incremented and
                                                                                            // ErrFinger set.
                                                                                            if (!this.timeDevice.Device.SetUserTmpExStr(empid, iEMachineNumber.ToString(), indexFinger, Convert.ToInt32(Function_On.ON), fingerDatas[i].Substring(10)))
                                                                                            {
                                                                                                if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, indexFinger, fingerDatas[i].Substring(10)))
                                                                                                {
                                                                                                    numFail = numFail + 1;
                                                                                                    ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            // Reached when the parse or a device call in the try
                                                                                            // throws. For Arithmetic_9 devices, a piece shorter
                                                                                            // than 691 characters is sent whole as
                                                                                            // Finger_Print.ONE. Its result is ignored and the
                                                                                            // loop moves on.
                                                                                            if (DeviceType.Equals(Device_Type.Arithmetic_9))
                                                                                            {
                                                                                                if (fingerDatas[i].Length < 691)
                                                                                                {
                                                                                                    bool uploadusertemp = this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, Convert.ToInt32(Finger_Print.ONE), fingerDatas[i]);
                                                                                                    continue;
                                                                                                }

                                                                                            }
                                                                                            // Otherwise the whole piece, prefix included, is
                                                                                            // tried with SetUserTmpExStr at indexFinger, and
                                                                                            // then with SetUserTmpStr at Finger_Print.ONE. A
                                                                                            // double failure is counted.
                                                                                            if (!this.timeDevice.Device.SetUserTmpExStr(empid, iEMachineNumber.ToString(), indexFinger, Convert.ToInt32(Function_On.ON), fingerDatas[i]))
                                                                                            {
                                                                                                if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, Convert.ToInt32(Finger_Print.ONE), fingerDatas[i]))
                                                                                                {
                                                                                                    numFail = numFail + 1;
                                                                                                    ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch
                                                                            {
                                                                                // SetUserTmp Error
                                                                                Boolean disableFingerErr = this.timeDevice.Device.EnableDevice(empid, true);

                                                                                // Any exception that escapes the per-piece handling
                                                                                // re-enables the device and ends the method, with no
                                                                                // refresh and no summary message.
                                                                                waitDialog.Hide();
                                                                                waitDialog.Dispose();
                                                                                return;
                                                                            }
                                                                        }
                                                                        // The employee counts once in numEmployeeFail
                                                                        // however many pieces failed, while numFail counts
                                                                        // every failed piece. For example, two failed pieces
                                                                        // add 2 to numFail and 1 to numEmployeeFail.
                                                                        if (ErrFinger.Length > 10)
                                                                        {
                                                                            numEmployeeFail = numEmployeeFail + 1;
                                                                            // Appends the last failure text with a trailing
                                                                            // comma, so several employees give "text1,text2,".
                                                                            errCardInfo = errCardInfo + ErrFinger + ",";
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Set Face data
                                                        if (ConvertDataISOTF)
                                                        {
                                                            // Face data is only sent on devices with the ISOTF
                                                            // flag. The same DBNull and length rules as finger
                                                            // data apply.
                                                            if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA] != null)
                                                            {
                                                                if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA].ToString().Length > 10)
                                                                {
                                                                    try
                                                                    {
                                                                        // The face string is sent as a whole with the fixed
                                                                        // length argument 1906 and the iCardNo mode. The
                                                                        // returned value is not checked.
                                                                        var AddFace = this.timeDevice.Device.SetUserFaceStr(empid, iEMachineNumber.ToString(), iCardNo, drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA].ToString(), 1906);
                                                                    }
                                                                    catch
                                                                    {
                                                                        // SetUserTmp Error
                                                                        Boolean disableFingerErr = this.timeDevice.Device.EnableDevice(empid, true);
                                                                        // A throwing face upload re-enables the device and
                                                                        // ends the method, like the finger path.
                                                                        waitDialog.Hide();
                                                                        waitDialog.Dispose();
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A rejected user-info write counts the employee and
                                                        // adds "machineNumber ; " to errCardInfo. No fingers
                                                        // or face are attempted for them.
                                                        numEmployeeFail = numEmployeeFail + 1;
                                                        errCardInfo = errCardInfo + iEMachineNumber.ToString() + " ; ";
                                                    }
                                                }
                                            }
                                        }
                                        // After every filtered row is handled, the caption
                                        // switches to the refresh message for this device.
                                        waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.REFRESH_MACHINE_DATA) + empid.ToString() + GARRERIA.HRMBusiness.Constants.TimeAttendance.REFRESHING_MACHINE_DATA);
                                        // Refresh, then re-enable, then disconnect, in that order.
                                        // None of the three results affect the counters or the
                                        // final message.
                                        bool reFreshOK = this.timeDevice.Device.RefreshData(empid);
                                        bool enableOK = this.timeDevice.Device.EnableDevice(empid, true);
                                        timeDevice.DisConnectToDevice();

                                        updateDataOK = true;
                                    }
                                    else if (this.timeDevice.Device.BeginBatchUpdate(empid, 1))
                                    {
                                        // Batch route. The per-employee steps mirror the direct
                                        // route, but the writes are queued until BatchUpdate
                                        // commits them after the loop.
                                        foreach (DataRowView drv in new DataView(employeeFingerData.DataTable) { RowFilter = TBHRMEmployee.FILTER_FINGER_DATA })
                                        {
                                            // Caption shows the device id and the employee being
                                            // queued.
                                            waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.TOTAL_CountLabel) + empid.ToString() + GARRERIA.HRMBusiness.Constants.TimeAttendance.UPLOAD_DATA_TO_MACHINE + drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString());
                                            // Inactive employees are skipped here too, without
                                            // being counted.
                                            if (Convert.ToInt16(drv[TBHRMEmployee.FIELD_EMPLOYEE_ACTIVE]) == Convert.ToInt32(Active_Status.Yes))
                                            {
                                                string strNameCoded = string.Empty;
                                                // The employee id again serves as the machine
                                                // number, and 0 or negative ids are skipped.
                                                int iEMachineNumber = Convert.ToInt32(drv[TBHRMEmployee.FIELD_EMPLOYEE_ID]);
                                                if (iEMachineNumber > 0)
                                                {
                                                    string strName = string.Empty;
                                                    // Thai-name field passed separately, as on the
                                                    // direct route.
                                                    strName = drv[TBHRMEmployee.FIELD_EMPLOYEE_THAI_NAME].ToString();
                                                    if (convertDataANSI)
                                                    {
                                                        strNameCoded = convertFont.getANSIString(drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString());
                                                    }
                                                    else
                                                    {
                                                        strNameCoded = drv[TBHRMEmployee.FIELD_EMPLOYEE_NAME].ToString();
                                                    }
                                                    // Same title-casing with the saved culture as the
                                                    // direct route, so "JOHN SMITH" becomes "John
                                                    // Smith".
                                                    strNameCoded = (culColutreInfo.TextInfo).ToTitleCase(strNameCoded.ToLower());
                                                    bool ok = false;
                                                    try
                                                    {
                                                        // Set Privilege
                                                        iPrivilege = Convert.ToInt32(drv[TBHRMEmployee.FIELD_EMPLOYEE_AUTHORITY_TITLE]);
                                                        // Privilege capped at Privilege_Type.USER, as on the
                                                        // direct route.
                                                        if (iPrivilege > Convert.ToInt32(Privilege_Type.USER))
                                                        {
                                                            iPrivilege = Convert.ToInt32(Privilege_Type.USER);
                                                        }
                                                        String strPassword = string.Empty;
                                                        strPassword = drv[TBHRMEmployee.FIELD_EMPLOYEE_BADGE_NUMBER].ToString().Trim();
                                                        // As on the direct route, an empty badge sets an
                                                        // empty card number so the previous employee's value
                                                        // is not carried over.
                                                        if (strPassword != string.Empty)
                                                        {
                                                            bool Add = this.timeDevice.Device.SetStrCardNumber(strPassword);
                                                        }
                                                        else
                                                        {
                                                            bool Addsss = this.timeDevice.Device.SetStrCardNumber("");
                                                        }
                                                        // TFT check chooses SSR_SetUserInfo with a string id
                                                        // or SetUserInfo with an int id.
                                                        if (!this.timeDevice.Device.IsTFTMachine(empid))
                                                        {
                                                            ok = this.timeDevice.Device.SetUserInfo(empid, iEMachineNumber, strNameCoded, strName, iPrivilege, Convert.ToBoolean(Function_On.OFF));
                                                        }
                                                        else
                                                        {
                                                            ok = this.timeDevice.Device.SSR_SetUserInfo(empid, iEMachineNumber.ToString(), strNameCoded, strName, iPrivilege, Convert.ToBoolean(Card_No_Enable.Hide));
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // Like the non-batch path, which re-enables the
                                                        // device in its catch, this path re-enables it
                                                        // before ending the method. The open batch is not
                                                        // committed.
                                                        bool disableok_Err1 = this.timeDevice.Device.EnableDevice(empid, true);
                                                        waitDialog.Hide();
                                                        waitDialog.Dispose();
                                                        return;
                                                    }
                                                    // Fingers are only queued after the user info was
                                                    // accepted. Otherwise the else branch counts the
                                                    // employee.
                                                    if (ok)
                                                    {
                                                        // The per-device flag gates the finger upload here
                                                        // as well.
                                                        if (ConvertDataANSI)
                                                        {
                                                            if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0] != null)
                                                            {
                                                                //  set finger data
                                                                if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0].ToString().Length > 10)
                                                                {
                                                                    string fingerData = drv[TBHRMEmployee.FIELD_EMPLOYEE_FINGER_DATA0].ToString();
                                                                    char[] padding = { '@' };
                                                                    // Same '@' split as the direct route, and only 1 to
                                                                    // 10 pieces are processed.
                                                                    fingerDatas = fingerData.Split(padding);
                                                                    if ((fingerDatas.Length < 11) && (fingerDatas.Length > 0))
                                                                    {
                                                                        string ErrFinger = "";
                                                                        for (int i = 0; i < fingerDatas.Length; i++)
                                                                        {
                                                                            try
                                                                            {
                                                                                if (null != fingerDatas[i])
                                                                                {
                                                                                    // Pieces of 10 characters or fewer are skipped.
                                                                                    if (fingerDatas[i].Length > 10)
                                                                                    {
                                                                                        if (fingerDatas[i].Length < 50)
                                                                                        {
                                                                                            strErrMess = TextKeyMessage.MACHINE_CHM7_OLD_FINGER;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            strErrMess = TextKeyMessage.MACHINE_CHM7_NEW_FINGER;
                                                                                        }

                                                                                        // Loop position is kept as the index when the
                                                                                        // 10-character prefix cannot be parsed.
                                                                                        int indexFinger = i;
                                                                                        try
                                                                                        {
                                                                                            // The prefix parse works as on the direct route:
                                                                                            // "0000000003XYZ..." gives index 3 and template
                                                                                            // "XYZ...".
                                                                                            indexFinger = Convert.ToInt32(
                                                                                                fingerDatas[i].Substring(0, 10)
                                                                                            );
                                                                                            if (!this.timeDevice.Device.IsTFTMachine(empid))
                                                                                            {
                                                                                                // Short pieces on non-TFT machines use only
                                                                                                // SetUserTmpStr. Exceptions there are displayed, not
                                                                                                // counted.
                                                                                                if (fingerDatas[i].Length < 691)
                                                                                                {
                                                                                                    try
                                                                                                    {
                                                                                                        if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, indexFinger, fingerDatas[i].Substring(10)))
                                                                                                        {
                                                                                                            numFail = numFail + 1;
                                                                                                            ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                        }
                                                                                                    }
                                                                                                    catch (Exception ex)
                                                                                                    {
                                                                                                        GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                                                                                                    }
                                                                                                    continue;
                                                                                                }
                                                                                            }
                                                                                            // SetUserTmpExStr first, then SetUserTmpStr. Only a
                                                                                            // double failure counts.
                                                                                            if (!this.timeDevice.Device.SetUserTmpExStr(empid, iEMachineNumber.ToString(), indexFinger, Convert.ToInt32(Function_On.ON), fingerDatas[i].Substring(10)))
                                                                                            {
                                                                                                if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, indexFinger, fingerDatas[i].Substring(10)))
                                                                                                {
                                                                                                    numFail = numFail + 1;
                                                                                                    ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            // Fallback after an exception: Arithmetic_9 short
                                                                                            // pieces are sent whole as finger ONE and the loop
                                                                                            // moves on.
                                                                                            if (DeviceType.Equals(Device_Type.Arithmetic_9))
                                                                                            {
                                                                                                if (fingerDatas[i].Length < 691)
                                                                                                {
                                                                                                    bool uploadusertemp = this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, Convert.ToInt32(Finger_Print.ONE), fingerDatas[i]);
                                                                                                    continue;
                                                                                                }

                                                                                            }
                                                                                            // Other devices retry with the whole piece, first at
                                                                                            // indexFinger through the Ex call, then at
                                                                                            // Finger_Print.ONE.
                                                                                            if (!this.timeDevice.Device.SetUserTmpExStr(empid, iEMachineNumber.ToString(), indexFinger, Convert.ToInt32(Function_On.ON), fingerDatas[i]))
                                                                                            {
                                                                                                if (!this.timeDevice.Device.SetUserTmpStr(empid, iEMachineNumber, Convert.ToInt32(Finger_Print.ONE), fingerDatas[i]))
                                                                                                {
                                                                                                    numFail = numFail + 1;
                                                                                                    ErrFinger = (iEMachineNumber.ToString() + strErrMess);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch
                                                                            {
                                                                                // SetUserTmp Error
                                                                                Boolean disableFingerErr = this.timeDevice.Device.EnableDevice(empid, true);

                                                                                // An escaping exception ends the method without
                                                                                // committing the open batch.
                                                                                waitDialog.Hide();
                                                                                waitDialog.Dispose();
                                                                                return;
                                                                            }
                                                                        }
                                                                        // One employee failure per employee, however many
                                                                        // pieces failed.
                                                                        if (ErrFinger.Length > 10)
                                                                        {
                                                                            numEmployeeFail = numEmployeeFail + 1;
                                                                            errCardInfo = errCardInfo + ErrFinger + ",";
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        if (ConvertDataISOTF)
                                                        {
                                                            if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA] != null)
                                                            {
                                                                if (drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA].ToString().Length > 10)
                                                                {
                                                                    try
                                                                    {
                                                                        // Same face call as the direct route, with the fixed
                                                                        // 1906 argument.
                                                                        var AddFace = this.timeDevice.Device.SetUserFaceStr(empid, iEMachineNumber.ToString(), iCardNo, drv[TBHRMEmployee.FIELD_EMPLOYEE_FACE_DATA].ToString(), 1906);
                                                                    }
                                                                    catch
                                                                    {
                                                                        // SetUserTmp Error
                                                                        Boolean disableFingerErr = this.timeDevice.Device.EnableDevice(empid, true);
                                                                        waitDialog.Hide();
                                                                        waitDialog.Dispose();
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Rejected user info is recorded as "machineNumber ;
                                                        // ", as on the direct route.
                                                        numEmployeeFail = numEmployeeFail + 1;
                                                        errCardInfo = errCardInfo + iEMachineNumber.ToString() + " ; ";
                                                    }
                                                }
                                            }
                                        }
                                        waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.REFRESH_MACHINE_DATA) + empid.ToString() + GARRERIA.HRMBusiness.Constants.TimeAttendance.REFRESHING_MACHINE_DATA);
                                        // BatchUpdate commits the queued user, card and finger
                                        // writes. It runs before RefreshData so the refresh sees
                                        // them, followed by re-enable and disconnect. None of the
                                        // four results are checked.
                                        bool batchOK = this.timeDevice.Device.BatchUpdate(empid);
                                        bool reFreshOK = this.timeDevice.Device.RefreshData(empid);
                                        bool enableDevice = this.timeDevice.Device.EnableDevice(empid, true);
                                        timeDevice.DisConnectToDevice();
                                        // The success flag is not changed by any of the batch
                                        // results.
                                        updateDataOK = true;
                                    }
                                    else
                                    {
                                        // BeginBatchUpdate returned false. The device id is
                                        // recorded after the start-update message key, with no
                                        // separator, for example key followed by "7".
                                        waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.MACHINE_ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.MACHINE_CountLabel) + empid.ToString() + TextKeyMessage.CONNECT_FAIL);
                                        strErrCard = strErrCard + TextKeyMessage.MACHINE_CHM7_ERR_STARTUPDATE + empid.ToString();
                                    }

                                }
                                else
                                {
                                    // Connect failed on the non-PL route. The id is recorded the
                                    // same way as a failed batch start.
                                    waitDialog.SetCaption(GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIA.HRMBusiness.Constants.TimeAttendance.MACHINE_ID, GARRERIA.HRMBusiness.Constants.TimeAttendance.MACHINE_CountLabel) + empid.ToString() + TextKeyMessage.CONNECT_FAIL);
                                    strErrCard = strErrCard + TextKeyMessage.MACHINE_CHM7_ERR_STARTUPDATE + empid.ToString();
                                }
                            }
                        }
                    }
                    // End foreach
                    waitDialog.Hide();
                    // The dialog is closed before the result message so the message is not hidden
                    // behind it.
                    waitDialog.Dispose();

                    // Full success requires that no device, employee or finger failure was
                    // recorded anywhere.
                    if (updateDataOK && (strErrCard.Trim().Length == 0) && (numFail == 0) && (numEmployeeFail == 0))
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Common.LabelCaptions.SUCCESS, TimeAttendance.SUCCESS_OVER));
                    }
                    else if ((strErrCard.Trim().Length > 0) && (numFail == 0 && numEmployeeFail == 0))
                    {
                        // Only device-level failures occurred. The message names the devices in
                        // strErrCard without any employee or finger counts.
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.ResourceManager.GetLocalizedText(Common.LabelCaptions.RESULT, TimeAttendance.SUCCESS_OVER_BUT_FAIL) + Environment.NewLine + GARRERIAMain.ResourceManager.GetLocalizedText(TimeAttendance.MACHINE_ERROR, TimeAttendance.FINGER_MIS) + strErrCard);
                    }
                    else
                    {
                        // Any employee or finger failure produces the full report. For example,
                        // one failed employee with two failed pieces shows the device list, "1",
                        // the separator, errCardInfo, and then "2". The device list may be empty
                        // here.
                        string[] param = new string[] {
                            GARRERIAMain.ResourceManager.GetLocalizedText( Common.LabelCaptions.RESULT, TimeAttendance.SUCCESS_OVER_BUT_FAIL ),
                            Environment.NewLine,
                            GARRERIAMain.ResourceManager.GetLocalizedText( TimeAttendance.MACHINE_ERROR, TimeAttendance.FINGER_MIS ),
                            strErrCard,
                            Environment.NewLine,
                            GARRERIAMain.ResourceManager.GetLocalizedText( TimeAttendance.CARD_NUMBER_COUNT, TimeAttendance.INPUT_FAIL ),
                            numEmployeeFail.ToString(),
                            TimeAttendance.LIST_SEPARATOR,
                            errCardInfo,
                            Environment.NewLine,
                            GARRERIAMain.ResourceManager.GetLocalizedText( TimeAttendance.FINGER_COUNT, TimeAttendance.CARD_MIS ),
                            numFail.ToString()
                        };
                        // The parts are joined in array order with no extra separators beyond the
                        // NewLine entries.
                        GARRERIAMessageBox.ShowInfoMessage(string.Concat(param));
                    }
                }
                else
                {
                    // No checked ids: the dialog is closed first, then the localized retrieve-data
                    // error is shown and nothing is sent.
                    waitDialog.Hide();
                    waitDialog.Dispose();
                    GARRERIAMessageBox.ShowErrorMessage(GARRERIAMain.MsgManager.Localize(TimeAttendance.RETRIEVE_DATA_MAN));
                }
            }
            catch (Exception ex)
            {
                // catch Error
                waitDialog.Hide();
                waitDialog.Dispose();
                // Any exception not handled inside, such as a bad conversion of a device field,
                // ends the whole sync here. The ExceptionManager handles it, and no summary
                // message is shown.
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }


    }
}
