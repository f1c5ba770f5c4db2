/*
 * Partial form code that connects to an attendance terminal using the settings typed into the
 * form, and then fills the form's fields with what the terminal reports about itself. It also
 * exports the terminal's attendance log for a period the user picks. The connect handler branches
 * first on connection type (TCP, R232 serial or USB) and then on SDK type. FK terminals go through
 * the static FKAttendDLL handle `nCommHandleIndex`, which stays open after a successful connect
 * and is checked later by the export handler. Other terminals go through `DeviceBusiness`, which
 * disconnects as soon as the fields are filled. The export reads the device settings from the
 * first row of `DeviceBusiness.DataTable`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using GARRERIA.HRMUI.Systems;
using DXValideProvider = DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider;





namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmDm_Time_Device_EditDetail : FrmDataEditDetail
    {

        #region -> Override Function

        /// <summary>
        /// Resolves the edit-detail form type for a table name by handing the lookup to
        /// `GetTypeHRMDic`, the HRM dictionary resolver.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Resolves the list form type for a table name through the shared UI dictionary resolver
        /// rather than the HRM one.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }


        #endregion



        #region -> Event


        /// <summary>
        /// Reads the connection settings from the form and opens a connection to the terminal. On
        /// success it reads the serial number and other identity values back into the form; on
        /// failure it writes a failure text, sometimes with an SDK result code, into `StatusLabel`.
        /// Every path that ends normally or by exception hides and disposes the wait dialog.
        /// </summary>
        private void ConnectDeviceClick(object sender, EventArgs e)
        {
            // `machine` is given a value before the try block because the catch block passes it to
            // `EnableDevice`. If parsing `PrimaryUpDown` throws, the re-enable call in the catch
            // still has a number to use.
            int machine = 2;
            // The wait dialog is created outside the try block, so both the normal end and the
            // catch block can hide and dispose it.
            this.WaitDialog = new WaitDialogForm("", this.GARRERIAMain.MsgManager.Localize(buttonWait.retrieving), new Size(11, 4));
            try
            {

                string address_ip = this.MaskedAddressText.Textbox.EditValue.ToString().Trim();
                machine = Convert.ToInt32(this.PrimaryUpDown.UpDown.EditValue.ToString());
                int port = Convert.ToInt32(this.numPort.NumericTextBox.EditValue);
                string com_name = string.Empty;
                com_name = DeviceNameText.Textbox.EditValue.ToString().Trim();

                bool isUdp = Convert.ToBoolean(this.EnabledCheck.CheckBox.EditValue);

                string Serial_ = "";
                string Ver_ = "";
                string SDKVer_ = "";
                string Product_ = "";
                string Sen_ModelSn = "";
                string Wiegand_ = "";
                string supplom_ = string.Empty;
                bool check_TFT = false;

                // Starts at the connect-type default. Only the non-FK TCP branch overrides it from
                // `DecimalNumeric`; the FK TCP branch passes the default unchanged to
                // `FK_ConnectNet`.
                int port_value = Dm_Connect_Type_List.port_value_default;



                // The value from `TimeoutNumeric` is passed as the last argument of both
                // `FK_ConnectNet` and `FK_ConnectUSB`.
                int port_range = Convert.ToInt32(TimeoutNumeric.NumericTextBox.EditValue);


                if (this.ConnectTypeCombo.ComboBox.EditValue.ToString() == Dm_Connect_Type_List.TCP)
                {
                    // When the UDP checkbox is ticked and the device name is longer than
                    // `ConstAPP.length_CommName`, the name replaces the typed IP as the address
                    // used to connect. An empty or shorter name leaves the IP in place.
                    if (isUdp)
                    {
                        if (com_name != string.Empty)
                        {
                            if (com_name.Length > GARRERIAConvert.ToInt32(Base.Systems.ConstAPP.length_CommName))
                            {
                                address_ip = com_name;

                            }
                        }
                    }
                    // FK terminals use the static `FKAttendDLL` handle shared by the whole
                    // application. Any positive handle already open is closed first, so that
                    // reconnecting does not leave a stale connection behind.
                    if (this.SdkTypeCombo.ComboBox.EditValue.ToString() == Device_Sdk_Type.FK)
                    {
                        if (FKAttendDLL.nCommHandleIndex > 0)
                        {
                            FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                        }
                        FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectNet(machine, address_ip, port, FKAttendDLL.Type.FK_PROTOCOL_TCPIP, FKAttendDLL.nComPassword, port_value, port_range);
                        // A positive handle means the connection succeeded. A value of zero or
                        // below is treated as a result code and turned into text by
                        // `ReturnResultPrint` in the else branch.
                        if (FKAttendDLL.nCommHandleIndex > 0)
                        {

                            this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnect_Reset, Base.Systems.ConstAPP.sConnect_Reset29334);

                            // The terminal is disabled while its serial number and machine name
                            // are read, and re-enabled afterwards. If a read throws, the catch
                            // block re-enables it through the same handle.
                            int disableResult = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.DISABLE);
                            int serialNumberResult = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.FK_SERIALNUMBER, ref Serial_);

                            int machineNameResult = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.FK_MACHINENAME, ref Product_);
                            this.SerialText.Textbox.EditValue = Serial_;

                            this.LocationText.Textbox.EditValue = Product_;
                            int enableResult = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.ENABLE);
                        }
                        else
                        {
                            long val = FKAttendDLL.nCommHandleIndex;
                            this.StatusLabel.Text = string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334), string.Empty, FKAttendDLL.ReturnResultPrint(val));

                        }
                    }
                    else if (this.SdkTypeCombo.ComboBox.EditValue.ToString() != Device_Sdk_Type.AK)
                    {
                        // The port value is replaced only when `DecimalNumeric` holds a value that
                        // is neither null nor the empty string instance; otherwise the
                        // connect-type default from above is kept.
                        if (this.DecimalNumeric.NumericTextBox.EditValue != null)
                        {
                            if (this.DecimalNumeric.NumericTextBox.EditValue != (object)string.Empty)
                            {
                                port_value = Convert.ToInt32(this.DecimalNumeric.NumericTextBox.EditValue);
                            }
                        }

                        // Covers every SDK type that is neither FK nor AK. AK on TCP falls through
                        // with no connect attempt and no status change.
                        bool isssconnect = this.DeviceBusiness.ConnectToDevice(address_ip, port, port_value);
                        if (isssconnect)
                        {
                            bool is_load = this.DeviceBusiness.Device.EnableDevice(machine, false);
                            this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnect_Reset, Base.Systems.ConstAPP.sConnect_Reset29334);
                            bool is_serial = this.DeviceBusiness.Device.GetSerialNumber(machine, ref Serial_);
                            bool is_ver = this.DeviceBusiness.Device.GetFirmwareVersion(machine, ref Ver_);
                            bool is_sdkinfo = this.DeviceBusiness.Device.GetSDKVersion(ref SDKVer_);
                            bool is_check_modelcode = this.DeviceBusiness.Device.GetProductCode(machine, ref Product_);
                            check_TFT = this.DeviceBusiness.Device.IsTFTMachine(machine);
                            bool is_getsen_sn = this.DeviceBusiness.Device.GetSensorSN(machine, ref Sen_ModelSn);
                            bool is_getWiegandFmt = this.DeviceBusiness.Device.GetWiegandFmt(machine, ref Wiegand_);
                            bool is_getsupplom = this.DeviceBusiness.Device.GetSysOption(machine, Device_SysOption_Type.SupplomFunOn, ref supplom_);
                            // The SupplomFunOn system option picks the device type. If the option
                            // read returns `SupplomFunOnError`, the combo is set to
                            // `Arithmetic_10`; any other result, including an empty string when
                            // the read fails, gives `Arithmetic_9`.
                            if (supplom_.Equals(Device_SysOption_Type.SupplomFunOnError))
                            {
                                this.DeviceTypeCombo.ComboBox.EditValue = Device_Type.Arithmetic_10;
                            }
                            else
                            {
                                this.DeviceTypeCombo.ComboBox.EditValue = Device_Type.Arithmetic_9;
                            }


                            this.SerialText.Textbox.EditValue = Serial_;
                            this.AddressText.Textbox.EditValue = Ver_;
                            this.ThirdText.Textbox.EditValue = SDKVer_;
                            this.LocationText.Textbox.EditValue = Product_;
                            this.NetworkText.Textbox.EditValue = Sen_ModelSn;
                            this.PortText.Textbox.EditValue = Wiegand_;
                            this.ServiceCheck.CheckBox.Checked = check_TFT;
                            bool is_load_able = this.DeviceBusiness.Device.EnableDevice(machine, true);

                            // The non-FK connection is closed right after the fields are filled,
                            // so this button only reads data and keeps no open session for later
                            // use.
                            this.DeviceBusiness.DisConnectToDevice();
                            try
                            {

                                // The sound path comes from `SystemVars`. The empty catch means
                                // that a missing key, a bad path or a playback error does not stop
                                // the handler or skip the dialog cleanup below.
                                System.Media.SoundPlayer s_ = new System.Media.SoundPlayer(this.GARRERIAMain.SystemVars[ConstAPP.sound_capture].ToString());
                                s_.Play();

                            }
                            catch { }
                        }
                        else
                        {
                            this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334);
                            try
                            {

                                System.Media.SoundPlayer s_ = new System.Media.SoundPlayer(this.GARRERIAMain.SystemVars[ConstAPP.sound_capture_erro].ToString());
                                s_.Play();

                            }
                            catch { }
                        }
                    }

                }
                else if (this.ConnectTypeCombo.ComboBox.EditValue.ToString() == Dm_Connect_Type_List.R232)
                {
                    // Serial mode takes its values from `SortUpDown`, `PrimaryUpDown` and
                    // `SpeedCombo`. The success or failure text is set first, and the serial
                    // number read below runs whichever way the connect went.
                    if (this.DeviceBusiness.ConnectToDeviceCom(Convert.ToInt32(this.SortUpDown.UpDown.EditValue), Convert.ToInt32(this.PrimaryUpDown.UpDown.EditValue), Convert.ToInt32(this.SpeedCombo.ComboBox.EditValue)))
                    {
                        this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnect_Reset, Base.Systems.ConstAPP.sConnect_Reset29334);
                    }
                    else
                    {
                        this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334);
                    }
                    bool is_com_serial = this.DeviceBusiness.Device.GetSerialNumber(machine, ref Serial_);
                    this.SerialText.Textbox.EditValue = Serial_;
                }
                //ket usb 
                else if (this.ConnectTypeCombo.ComboBox.EditValue.ToString() == Dm_Connect_Type_List.USB)
                {
                    // The USB path works like the FK TCP path, but connects with `FK_ConnectUSB`
                    // and uses no address or port. Every non-FK SDK type on USB only shows the
                    // failure text.
                    if (this.SdkTypeCombo.ComboBox.EditValue.ToString() == Device_Sdk_Type.FK)
                    {
                        if (FKAttendDLL.nCommHandleIndex > 0)
                        {
                            FKAttendDLL.FK_DisConnect(FKAttendDLL.nCommHandleIndex);
                        }
                        FKAttendDLL.nCommHandleIndex = FKAttendDLL.FK_ConnectUSB(machine, port_range);
                        if (FKAttendDLL.nCommHandleIndex > 0)
                        {
                            this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnect_Reset, Base.Systems.ConstAPP.sConnect_Reset29334);

                            int disableResult = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.DISABLE);
                            int serialNumberResult = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.FK_SERIALNUMBER, ref Serial_);

                            int machineNameResult = FKAttendDLL.FK_GetProductData(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.FK_MACHINENAME, ref Product_);

                            this.SerialText.Textbox.EditValue = Serial_;
                            this.LocationText.Textbox.EditValue = Product_;

                            int enableResult = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.ENABLE);
                        }
                        else
                        {
                            long val = FKAttendDLL.nCommHandleIndex;
                            this.StatusLabel.Text = string.Concat(this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334), string.Empty, FKAttendDLL.ReturnResultPrint(val));
                        }

                    }
                    else if (this.SdkTypeCombo.ComboBox.EditValue.ToString() != Device_Sdk_Type.AK)
                    {
                        this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334);

                    }
                    else
                    {
                        this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334);
                    }
                }
                else
                {
                    // Reached for any connection type other than TCP, R232 or USB, including an
                    // empty selection.
                    this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.ConstAPP.sConnectFail, Base.Systems.ConstAPP.sConnectFail29334);
                }



                this.WaitDialog.Hide();
                this.WaitDialog.Dispose();
            }
            catch (Exception ex)
            {
                this.WaitDialog.Hide();
                this.WaitDialog.Dispose();
                // The catch block re-enables the terminal that the try block may have left
                // disabled: ZK through `DeviceBusiness`, FK through the current static handle. It
                // then passes the exception to the background exception handler rather than
                // showing it directly.
                if (this.SdkTypeCombo.ComboBox.EditValue.ToString() == Device_Sdk_Type.ZK)
                {
                    var enableResult = this.DeviceBusiness.Device.EnableDevice(machine, true);
                }
                else if (this.SdkTypeCombo.ComboBox.EditValue.ToString() == Device_Sdk_Type.FK)
                {
                    int enableResult = FKAttendDLL.FK_EnableDevice(FKAttendDLL.nCommHandleIndex, FKAttendDLL.Type.ENABLE);
                }
                this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Exports the terminal's attendance log from a user-chosen start date up to today. It
        /// needs a loaded device row and, for FK terminals, a handle still open from a previous
        /// connect.
        /// </summary>
        private void ExportAttendanceLogClick(object sender, EventArgs e)
        {
            try
            {
                // The device record is taken from row 0 further down, so an empty table is stopped
                // here with a "no record" message.
                if (this.DeviceBusiness.DataTable.Rows.Count < 1)
                {

                    GARRERIAMessageBox.ShowErrorMessage(ConstAPP.message_no_record);

                    return;
                }
                if (this.SdkTypeCombo.ComboBox.EditValue.ToString() == Device_Sdk_Type.FK)
                {
                    // For FK, a handle of zero or below means no successful connect has happened,
                    // or the last one failed. The user is told the device is disconnected and
                    // nothing is exported.
                    if (FKAttendDLL.nCommHandleIndex <= 0)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(this.GARRERIAMain.ResourceManager.GetLocalizedText(Message_Type.disconnect, Message_Type.disconnect03548));
                        this.StatusLabel.Text = this.GARRERIAMain.ResourceManager.GetLocalizedText(Message_Type.disconnect, Message_Type.disconnect03548);
                        return;
                    }
                }


                // Nothing happens unless the date-range dialog returns OK. The security check runs
                // only after that, and the wait dialog is shown only once the check has returned.
                FrmDate_Range_CheckLog fm = new FrmDate_Range_CheckLog(GARRERIAMain);
                if (fm.ShowDialog() == DialogResult.OK)
                {
                    this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIME_DEVIVE_GETDATATIMELOG,
                                                                MIRORIAFunctionCollection.EXECU_DM_TIME_DEVIVE_GETDATATIMELOG,
                                                                  DataAction.ExecuteAction,
                                                                  string.Empty);
                    this.GARRERIAMain.WaitDialogShow(buttonWait.waiting, this.GARRERIAMain.MsgManager.Localize(waiting.getDetailLogData), ConstAPP.time_out_seconds20, ConstAPP.propress_time_seconds7);
                    bool rtn = false;
                    // `getday` is true only when `IsGetDay` equals true; any other value gives
                    // false.
                    bool getday = fm.IsGetDay == true ? true : false;

                    bool _isClean = fm.IsClean;
                    DateTime dtstart = (DateTime)fm.date_start;
                    string rtnMesage = string.Empty;
                    // The period always ends at `DateTime.Today`, which is midnight of the current
                    // day. `GetAttLogPeriod` reports through its return value and fills
                    // `rtnMesage`, which is shown as an info message on success and as an error
                    // otherwise.
                    rtn = ConnectDeviceNew_SDK.GetAttLogPeriod(GARRERIAMain, this.DeviceBusiness.DataTable.Rows[0], dtstart, DateTime.Today, ref rtnMesage, getday, _isClean);
                    this.GARRERIAMain.WaitDialogHide();
                    if (!rtn)
                    {
                        GARRERIAMessageBox.ShowErrorMessage(rtnMesage);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(rtnMesage);
                    }
                }
            }
            catch (Exception ex)
            {
                // The wait dialog is hidden even if the exception came before it was shown, for
                // example from the security check. The exception text is then shown directly.
                this.GARRERIAMain.WaitDialogHide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }
        #endregion

    }
}
