/*
 * Connects to a fingerprint time-keeping device and checks whether a scanned finger belongs to an
 * expected enrollment number, then closes as a dialog with OK or No. The constructor loads the
 * device list into a keyed DataSet. For non-sensor connections that are given a device id, it
 * selects that device and connects at once through ShowInfoAppEx. Verification events from the
 * device set Stop when the scanned number matches User_finger, and the Connect button turns that
 * flag into DialogResult.OK. All status text goes through ShowInfoApp, which moves the update onto
 * the UI thread when it is called from another thread.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using Interop.zkemkeeper;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmConnectDeviceSignature : FrmBaseForm
    {
        /// <summary>
        /// Parameterless constructor for the designer; it leaves _garreriaMain null, so loading
        /// devices or reading resources would fail from this instance.
        /// </summary>
        public FrmConnectDeviceSignature()
        {
            InitializeComponent();
        }
        #region[Declare]
        /// <summary>
        /// Set only by cad3_OnAttTransactionEx when a scan matches User_finger; btnGetData_Click
        /// reads it to decide whether the dialog may return OK.
        /// </summary>
        bool Stop = false;
        GARRERIAMain _garreriaMain = null;
        private bool _isConn = false;
        private DataSet dsDevice;
        private string _connect_type_finger = string.Empty;
        /// <summary>
        /// zkemkeeper SDK object used for the password, connect and disconnect calls to the
        /// physical device.
        /// </summary>
        public CZKEMClass Device = new CZKEMClass();
        private int _connect_timeout = ConnectTimeout.Sensor;
        /// <summary>
        /// Countdown lowered once per cad3_OnWriteFinalize event; it starts from the same value as
        /// _connect_timeout.
        /// </summary>
        private int _connect_timeout_count = ConnectTimeout.Sensor;
        string _finger_template = string.Empty;
        public Image imgFinger;
        public string Finger_template { get => _finger_template; private set => _finger_template = value; }
        /// <summary>
        /// Enrollment number the scanned finger must match; the caller sets it before the device
        /// reports a verification.
        /// </summary>
        public string User_finger
        {
            get => _user_finger;
            set => _user_finger = value;
        }

        private string _user_finger = string.Empty;

        /// <summary>
        /// Lets ShowInfoApp pass itself to Control.Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void SetMemoTextDelegate(string text);
        #endregion

        #region[ Contructor ]
        /// <summary>
        /// Builds the dialog for one connection type; device_id is used only for non-sensor types,
        /// and an empty id means no device is selected or connected automatically.
        /// </summary>
        public FrmConnectDeviceSignature(GARRERIAMain _garreriaMain, string _finger_template, string type_connect, string device_id = "")
        {
            InitializeComponent();
            _connect_type_finger = type_connect;
            this._garreriaMain = _garreriaMain;
            txtInfo.Memo.Enabled = "true" == "true" ? true : false;
            txtInfo.Memo.Font = new Font("Courier New", 9.75F);
            txtInfo.Memo.BackColor = Color.Green;
            ConvertToFingerData(_finger_template);
            dsDevice = new DataSet();
            // Must run before the Rows.Find below, because it sets the primary key that Find
            // needs.
            LoadDataSetDevice();
            // Sensor connections never auto-connect here; other types connect only when device_id
            // names a row in the loaded table.
            if (!ValidateType.isEqual(_connect_type_finger, Dm_Connect_Type_Finger.Sensor))
            {
                if (ValidateType.isNotEqual(device_id, string.Empty))
                {
                    DataRow row = dsDevice.Tables[FRM_NAME_TABLE.DEVICE].Rows.Find(device_id);
                    if (row != null)
                    {
                        cboDevice.ComboBox.EditValue = row[HRM_Device.DEVICE_ID];
                        // In this file _connect_timeout only feeds the status text built in
                        // ShowInfoAppEx.
                        _connect_timeout = Convert.ToInt32(row[HRM_Device.DEVICE_ID].ToString());
                        ShowInfoAppEx(row);
                    }
                }
            }
        }
        #endregion

        #region[ Method ]
        /// <summary>
        /// Fills the device table, keys it by DEVICE_ID and binds it to cboDevice; errors are shown
        /// in a message box and not rethrown.
        /// </summary>
        private void LoadDataSetDevice()
        {
            try
            {
                string strQuery = string.Empty;
                strQuery = SQLStatements.FINGER_SIGNATURE_SELECT_DEVICE;
                DbCommand dbCommand = _garreriaMain.DbMain.GetSqlStringCommand(strQuery);
                _garreriaMain.DbMain.LoadDataSet(dbCommand, dsDevice, FRM_NAME_TABLE.DEVICE);
                DataTable dt = dsDevice.Tables[FRM_NAME_TABLE.DEVICE];
                DataColumn[] dcPKeys = new DataColumn[1];
                // A single-column key on DEVICE_ID lets Rows.Find look up a device by the combo's
                // EditValue or the constructor's device_id.
                dcPKeys[0] = dsDevice.Tables[FRM_NAME_TABLE.DEVICE].Columns[HRM_Device.DEVICE_ID];
                dt.PrimaryKey = dcPKeys;
                cboDevice.Set(_garreriaMain, FRM_NAME_TABLE.DEVICE, dsDevice, HRM_Device.DEVICE_ID, HRM_Device.DEVICE_NAME, ComboComType.NameOnly);
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
            }
        }

        private void ConvertToFingerData(string _finger_template)
        {
            string strTemp = _finger_template.ToString();
            char[] delimiterChars = { '|' };
            string[] strsplit = strTemp.Split(delimiterChars);
            int length = strsplit.Length;
        }

        private void FrmConnectDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Also wired to btnGetFinger.Click, so that button re-runs the connect or disconnect
        /// toggle for the selected device.
        /// </summary>
        private void cboDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDevice.ComboBox.EditValue != null)
            {
                if (ValidateType.isNotEqual(cboDevice.ComboBox.EditValue.ToString(), string.Empty))
                {
                    DataRow row = dsDevice.Tables[FRM_NAME_TABLE.DEVICE].Rows.Find(cboDevice.ComboBox.EditValue);
                    if (row != null)
                    {
                        ShowInfoAppEx(row);
                    }
                    // Returns after any non-empty selection, even when no row matches, so the
                    // error below appears only for a null or empty selection.
                    return;
                }
            }
            GARRERIAMessageBox.ShowErrorMessage(_garreriaMain.ResourceManager.GetLocalizedText(HrmResourceKey.SelectIndexerChange, FunctionCaption.Connect));
        }
        #endregion

        #region[ Connect ]
        /// <summary>
        /// Disconnects when _isConn is set; otherwise it connects to the given row.
        /// </summary>
        private void ShowInfoAppEx(DataRow row)
        {
            try
            {
                if (_isConn)
                {
                    //disconnect
                    DisConnectToDevice();
                    ShowInfoApp("Device is disconnected");
                    btnGetFinger.Text = GlobalVariables.TEXT_BTNCONN;
                }
                else
                {
                    if (row != null)
                    {
                        // Only TCP devices are handled; rows with any other connection type fall
                        // through without a message.
                        if (ValidateType.isEqual(row[HRM_Device.CONNECTION_TYPE].ToString(), Dm_Connect_Type_List.TCP))
                        {
                            string _ip = row[HRM_Device.IP_ADDRESS].ToString();

                            // When USING_IP is true, a non-empty IP_NUMBER longer than three
                            // characters replaces IP_ADDRESS. For example, a three-character value
                            // such as "abc" keeps IP_ADDRESS.
                            if (Convert.ToBoolean(row[HRM_Device.USING_IP]))
                            {
                                if (ValidateType.isNotEqual(row[HRM_Device.IP_NUMBER].ToString(), string.Empty))
                                {
                                    if (row[HRM_Device.IP_NUMBER].ToString().Length > 3)
                                    {
                                        _ip = row[HRM_Device.IP_NUMBER].ToString();
                                    }
                                }
                            }
                            int _commKey = Convert.ToInt32(row[HRM_Device.MACHINE_PASSWORD]);
                            // A zero MACHINE_PASSWORD means no communication key is sent before
                            // connecting.
                            if (_commKey != 0)
                            {
                                var bconnect = Device.SetCommPassword(_commKey);
                            }
                            string _messageInfo = GlobalVariables.BreakLine + GlobalVariables.ConnectionType + GlobalVariables.Two_Dots + Dm_Connect_Type_List.TCP + GlobalVariables.BreakLine + GlobalVariables.TimeOut + GlobalVariables.Two_Dots
                                + _connect_timeout.ToString()
                                + GlobalVariables.BreakLine + GlobalVariables.DeviceName + GlobalVariables.Two_Dots
                                + row[HRM_Device.DEVICE_NAME].ToString()
                                + GlobalVariables.BreakLine + GlobalVariables.Status + GlobalVariables.Two_Dots;

                            txtInfo.Memo.EditValue = _messageInfo;
                            WaitDialogForm waitForm = new WaitDialogForm("Loading ...", _messageInfo, new System.Drawing.Size(250, 65));
                            // Pumps pending messages so the wait dialog and memo repaint before
                            // ConnectToDevice blocks the UI thread.
                            Application.DoEvents();
                            if (ConnectToDevice(_ip, Convert.ToInt32(row[HRM_Device.SOCKET_PORT])))
                            {
                                //connect
                                _connect_timeout = Convert.ToInt32(row[HRM_Device.DEVICE_ID]);
                                waitForm.Hide();
                                waitForm.Dispose();
                                txtInfo.Memo.EditValue = _garreriaMain.ResourceManager.GetString(HrmResourceKey.SuccessConnectDevice);
                                btnGetFinger.Text = FrmConnectFingerResourceKey.BtnConnect;
                                // The device and retry controls stay hidden from design time until
                                // a connection succeeds.
                                btnGetFinger.Visible = true;
                                cboDevice.Visible = true;
                            }
                            else
                            {
                                // Hiding them again after a failure keeps the user from retrying
                                // against a device that did not connect.
                                btnGetFinger.Visible = false;
                                cboDevice.Visible = false;
                                waitForm.Hide();
                                waitForm.Dispose();
                                txtInfo.Memo.EditValue = _garreriaMain.ResourceManager.GetString(HrmResourceKey.ErrorConnectDevice);
                                GARRERIAMessageBox.ShowErrorMessage(_garreriaMain.ResourceManager.GetString(HrmResourceKey.ErrorConnectDevice));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Disconnects first, then closes the modal dialog with No so the caller knows no finger
        /// was accepted.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DisConnectToDevice();
            this.DialogResult = DialogResult.No;
        }

        private void ShowConnectingAppEx()
        {
            ShowInfoApp(GlobalVariables.ConnectingDevice);
        }

        /// <summary>
        /// A pos of 100 marks the transfer as finished and shows the completion text; any other
        /// value is shown as a progress count.
        /// </summary>
        private void upDatePos(int pos)
        {
            if (pos != 100)
            {
                ShowInfoApp(GlobalVariables.RecordsMessage + pos.ToString() + GlobalVariables.IdTxtBoxDataTransferring);
            }
            else
            {
                ShowInfoApp(GlobalVariables.DataTransferring);

            }
        }

        /// <summary>
        /// Device event raised for each verification. Only sEnrollNumber is used; the validity,
        /// state, method, time and work-code values are ignored.
        /// </summary>
        private void cad3_OnAttTransactionEx(string sEnrollNumber, int iIsInValid, int iAttState, int iVerifyMethod, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond, int iWorkCode)
        {
            string strMess = string.Empty;
            if (ValidateType.isEqual(sEnrollNumber, User_finger))
            {
                strMess = _garreriaMain.ResourceManager.GetLocalizedText(HrmResourceKey.ExistEmployee, ResourceFile.FromHRMUI);
                ShowInfoApp(strMess);
                // Marks the finger as accepted so the Connect button can close the dialog with OK.
                Stop = true;
                return;
            }
            strMess = _garreriaMain.ResourceManager.GetLocalizedText(HrmResourceKey.NotEmployee, ResourceFile.FromHRMUI) + sEnrollNumber.ToString();
            ShowInfoApp(strMess);
            // A later non-matching scan clears the flag, so only the most recent verification
            // counts.
            Stop = false;
        }

        /// <summary>
        /// Counts down once per event and shows the remaining value. For example, a count of 5
        /// becomes 4 and shows "Connect (4"; a count of 2 becomes 1, shows "Connect (1" and is then
        /// reset to 0.
        /// </summary>
        private void cad3_OnWriteFinalize(int iValue)
        {
            _connect_timeout_count -= 1;
            ShowInfoApp("Connect (" + _connect_timeout_count.ToString());
            if (_connect_timeout_count == 1)
            {
                _connect_timeout_count = 0;
            }
        }

        private void ShowInfoApp(string text)
        {
            // Device events can arrive off the UI thread; Invoke re-runs this method on the thread
            // that owns txtInfo and waits for it.
            if (txtInfo.InvokeRequired)
            {
                SetMemoTextDelegate setText = new SetMemoTextDelegate(ShowInfoApp);
                this.Invoke(setText, new object[] { text });
                return;
            }
            txtInfo.Memo.EditValue = text;
        }

        /// <summary>
        /// Handler for the Connect button: it accepts only after a matching scan and shows a
        /// not-employee error otherwise.
        /// </summary>
        private void btnGetData_Click(object sender, EventArgs e)
        {
            try
            {
                if (Stop)
                {
                    // Setting DialogResult on a modal form closes it and returns OK to the caller.
                    base.DialogResult = DialogResult.OK;
                    return;
                }
                GARRERIAMessageBox.ShowErrorMessage(_garreriaMain.ResourceManager.GetLocalizedText(HrmResourceKey.NotEmployee, ResourceFile.FromHRMUI));
            }
            catch (Exception wEx)
            {
                GARRERIAMessageBox.ShowErrorMessage(wEx.Message);
            }
        }
        #endregion
    }
}
