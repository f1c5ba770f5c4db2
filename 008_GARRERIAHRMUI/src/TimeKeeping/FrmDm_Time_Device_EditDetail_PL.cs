/*
 * Edits one time-clock device record through a Dm_Time_Device_V2 data object, whose DataSet row
 * feeds the form's controls through data bindings. The parameterized constructor sets the record
 * flags, builds and lays out the controls, binds the fields and fills the combo lists, then either
 * starts a new row or loads the row for IdValue. The device buttons share one Sdk_Pl instance.
 * Connect writes its result into lblNotification, and get-log reads transactions from a start date
 * and passes them to Dm_Time_CheckInOut to store. MyWiat holds whichever wait dialog the latest
 * button created.
 */
#pragma warning disable 1591
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk;
using System.Data;
using Resources;

#endregion

namespace GARRERIA.HRMUI.TimeKeeping
{
    /// <summary>
    /// Relies on FrmDataEditDetail for DataObject, toolbar, FlagNew, IdValue and FrmParent, which
    /// this class sets or reads but does not declare.
    /// </summary>
    public class FrmDm_Time_Device_EditDetail_PL : FrmDataEditDetail
    {
        #region Private Variables

        /// <summary>
        /// wait form
        /// </summary>
        private DevExpress.Utils.WaitDialogForm MyWiat;
        /// <summary>
        /// Holds the same instance as DataObject, cast to Dm_Time_Device_V2, and is assigned
        /// together with it in LoadData.
        /// </summary>
        private Dm_Time_Device_V2 DataObj;

        #endregion Private Variables

        #region Contructors

        /// <summary>
        /// create a new FrmDm_Time_Device_EditDetail_PL
        /// </summary>
        public FrmDm_Time_Device_EditDetail_PL()
        {
            // Only builds the controls; it binds no data and loads no record.
            InitializeComponent();
        }

        /// <summary>
        /// create a new FrmDm_Time_Device_EditDetail_PL
        /// </summary>
        /// <param name="ftsmain">Main system</param>
        /// <param name="frm">List form</param>
        /// <param name="isnew">Is insert new or not</param>
        /// <param name="SaveandClose"></param>
        /// <param name="id">ID Value</param>
        /// <param name="condition">condition</param>
        public FrmDm_Time_Device_EditDetail_PL(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose,
            object id, string condition)
            : base (ftsmain, SaveandClose, condition)
        {
            // FlagNew and IdValue are set before the setup calls because LoadLayout, the toolbar
            // line and the final branch read them.
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
            // BinControls and SetControls both read DataObject, so the data object must already
            // exist by this point; LoadData is where it is created.
            BinControls();
            SetControls();
            // The Save-and-New toolbar button appears only for new records, which matches the
            // value LoadLayout(GARRERIAMain) sets.
            toolbar.SaveNewVisible = FlagNew ? BarItemVisibility.Always : BarItemVisibility.Never;
            // NewRecord gives the bindings a fresh row to edit, while LoadDataByID fills the
            // DataSet row that the bindings already point at.
            if (FlagNew)
                NewRecord();
            else
                DataObject.LoadDataByID(IdValue);
        }

        #endregion Contructors

        #region Core Methods

        /// <summary>
        /// If DataObject were replaced after BinControls, the bindings would stay attached to the
        /// previous DataSet, because each binding keeps a reference to the DataSet object it was
        /// given.
        /// </summary>
        public override void LoadData()

        {
            DataObject = new Dm_Time_Device_V2(GARRERIAMain, FlagBrowseWhenLoadData);
            DataObj = (Dm_Time_Device_V2)DataObject;
        }

        /// <summary>
        /// Bind field with control
        /// </summary>

        public override void BinControls()

        {
            // Each binding ties the control's value property to a member path built as TableName +
            // "." + column name in DataObject.DataSet. udMachineNo is bound to the MAX_VALUE
            // column, and its value is what btnGetLogData_Click reads as the machine number.
            // WinForms throws if the same property is bound twice, so this method must run only
            // once per form.
            udMachineNo.UpDown.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.MAX_VALUE);
            txtDeviceName.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.DEVICE_NAME);
            udPuPos.UpDown.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.PU_POS);
            cboSpeed.ComboBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.SPEED);
            cboConnectType.ComboBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.CONNECT_TYPE);
            txtIpAddress.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.IP_ADDRESS);
            txtPort.NumericTextBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.PORT);
            txtSerial.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.SERIAL);
            txtDepartCode.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.DEPART_CODE);
            txtModel.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.MODEL);
            txtPcbVersion.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.PCB_VERSION);
            txtFaceVersion.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.FACE_VERSION);
            txtFirmware.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.FIRMWARE);
            cboDeviceType.ComboBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.DEVICE_TYPE);
            txtWriteNum.NumericTextBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.WRITE_NUM);
            chkActived.CheckBox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.ACTIVED);
            txtHoursValue.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.HOURS_VALUE);
            txtItemText.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.ITEM_TEXT);
            txtItemValue.Textbox.DataBindings.Add(GARRERIAConstant.PropertyValue, DataObject.DataSet, DataObject.TableName + "." + Dm_Time_Device_V2.FieldName.ITEM_VALUE);
        }

        /// <summary>
        /// Set control features--- use in edit new record
        /// </summary>
        public override void SetControls()

        {
            txtIpAddress.Textbox.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            txtIpAddress.Textbox.Properties.Mask.EditMask = "((25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])[.]){3}(25[0-5]|2[0-4][0-9]|1[0-9]{2}|[1-9]?[0-9])$";
            // The combo items come from list helpers that load through GARRERIAMain, so the lists
            // reflect whatever those helpers return at open time.
            cboSpeed.Set(Dm_Speed_Com_List.GetSpeedCom(GARRERIAMain));
            cboConnectType.Set(Dm_Connect_Type_List.GetConnectType(GARRERIAMain));
            // SetTextLength caps input using the field info of the matching column; txtFaceVersion
            // and txtFirmware receive no cap here.
            txtDeviceName.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.DEVICE_NAME));
            txtIpAddress.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.IP_ADDRESS));
            txtSerial.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.SERIAL));
            txtDepartCode.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.DEPART_CODE));
            txtModel.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.MODEL));
            txtPcbVersion.SetTextLength(DataObject.GetFieldInfo(Dm_Time_Device_V2.FieldName.PCB_VERSION));
            cboDeviceType.Set(Device_Sdk_Type.GetSDKDeviceType(GARRERIAMain));
            // udMachineNo is the control focused first.
            FocusControl = udMachineNo;
        }

        /// <summary>
        /// Load Layout
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <remarks>Overloading LoadLayout of <see cref="FrmGenericEditDetail" /></remarks>
        public override void LoadLayout(GARRERIAMain ftsmain)

        {
            // The base layout runs first, so the SaveNew visibility and the disabled fields set
            // below override whatever it applied.
            base.LoadLayout(ftsmain);
            if (FlagNew)
            {
                toolbar.SaveNewVisible = BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = BarItemVisibility.Never;
            }
            // These device-reported fields stay bound and display record data but cannot be typed
            // into; txtSerial is disabled as a whole control, whereas the others disable only
            // their inner Textbox.
            txtModel.Textbox.Enabled = false;
            txtDepartCode.Textbox.Enabled = false;
            txtPcbVersion.Textbox.Enabled = false;
            txtFaceVersion.Textbox.Enabled = false;
            txtSerial.Enabled = false;
            txtFirmware.Textbox.Enabled = false;
        }

        /// <summary>
        /// Update information
        /// </summary>

        public override void UpdateInfo()
        {
            // The machine number is editable for existing records and locked for new ones.
            base.UpdateInfo();
            if (!FlagNew)
                udMachineNo.Enabled = true;
            else
                udMachineNo.Enabled = false;
        }

        /// <summary>
        /// Using this method to return type of Edit form
        /// </summary>
        /// <param name="tablename">Dictionary name</param>
        /// <returns>Form type</returns>
        /// <remarks>Overriding GetFrmDicEditDetail of <see cref="FrmGenericEditDetail"/></remarks>
        public override Type GetFrmDicEditDetail(string tablename)

        {
            // Edit-form types are resolved through the HRM lookup, whereas GetFrmDicList below
            // uses the ShareUI lookup.
            return GARRERIA.HRMUI.Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Using this method to return type List
        /// </summary>
        /// <param name="tablename">Dictionary name</param>
        /// <returns>Form type</returns>
        /// <remarks>Overriding GetFrmDicList of <see cref="FrmGenericEditDetail"/></remarks>
        public override Type GetFrmDicList(string tablename)

        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #endregion Core Methods

        #region Events
        /// <summary>
        /// Delegates to ConnectDevice so the connect logic stays separate from the event signature.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            ConnectDevice();
        }

        /// <summary>
        /// Acts only when the connect type equals Dm_Connect_Type_List.TCP and the device type
        /// equals Device_Sdk_Type.PL; any other combination leaves lblNotification unchanged. In
        /// that case it calls sdk.ConnectToDevice, where a result of 1 counts as success and any
        /// other value is turned into text by sdk.GetError.
        /// </summary>
        private void ConnectDevice()
        {
            #region Check Connect Device

            MyWiat = new DevExpress.Utils.WaitDialogForm(Constant.PleaseWait, GARRERIAMain.MsgManager.Localize(MessageKey.CONNECT_DEVICE), new System.Drawing.Size(IntConstants.Get(223464), IntConstants.Get(223468)));
            try
            {
                // An empty IP, machine number or type combo makes ToString throw, and the catch
                // below then hides the dialog and passes the exception to ExceptionManager.
                var ip = txtIpAddress.Textbox.EditValue.ToString().Trim();
                var port = Convert.ToInt32(udMachineNo.UpDown.EditValue.ToString());
                var machinenum = Convert.ToInt32(txtPort.NumericTextBox.EditValue);
                var code = "";
                int soodp = IntConstants.Get(223472);
                if (cboConnectType.ComboBox.EditValue.ToString().Equals(Dm_Connect_Type_List.TCP))
                    switch (cboDeviceType.ComboBox.EditValue.ToString())
                    {
                        case Device_Sdk_Type.PL:
                            var strConnectDeviceIP = string.Format("protocol = TCP,IPAddress = {0},Port = {1},{2},TimeOut = 2000,Passwd = {3}", ip, machinenum, soodp, code);
                            var resultsPL = sdk.ConnectToDevice(strConnectDeviceIP);
                            if (resultsPL == 1)
                            {
                                lblNotification.Text = GARRERIAMain.ResourceManager.GetLocalizedText("txt_networkinfo", "Kết nối với máy Controler thành công!");
                            }
                            else
                            {
                                lblNotification.Text = GARRERIAMain.ResourceManager.GetLocalizedText("txt_notification", "Không thể kết nối với máy {0}!") + StringTable.Get(641469) + sdk.GetError(resultsPL, IntConstants.Get(223500) != 0);
                            }
                            break;
                    }
                // The dialog is hidden and disposed on both the normal path and the exception
                // path, so each call leaves no wait dialog open.
                MyWiat.Hide();
                MyWiat.Dispose();
            }
            catch (Exception ex)
            {
                MyWiat.Hide();
                MyWiat.Dispose();
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
            #endregion
        }

        /// <summary>
        /// The order matters: the handler requires a non-zero machine number and sdk.IsConnect, so
        /// Connect must have succeeded first. It then asks for the date range, checks security, and
        /// only then reads from the device.
        /// </summary>
        private void btnGetLogData_Click(object sender, EventArgs e)
        {
            try
            {
                int machinenum;
                if (udMachineNo.UpDown.EditValue == null)
                {
                    // A null value is treated as 0, so it falls into the same error message as an
                    // explicit 0.
                    machinenum = 0;
                }
                else
                {
                    machinenum = Convert.ToInt32(udMachineNo.UpDown.EditValue);
                }

                if (machinenum == 0)
                {
                    GARRERIAMessageBox.ShowErrorMessage(Constant.Machine_nothing);
                    return;
                }

                // sdk is one field per form, so this checks the connection opened by
                // ConnectDevice.
                if (!sdk.IsConnect)
                {
                    GARRERIAMessageBox.ShowErrorMessage(Constant.Connect_Device);
                    return;
                }

                var frm = new FrmDate_Range_CheckLog(GARRERIAMain);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The security check runs after the user confirms the date dialog and before
                    // any wait dialog or device read.
                    GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_TIME_DEVIVE_GETDATATIMELOG,
                        MIRORIAFunctionCollection.EXECU_DM_TIME_DEVIVE_GETDATATIMELOG, DataAction.ExecuteAction, "");
                    MyWiat = new DevExpress.Utils.WaitDialogForm(Constant.PleaseWait, GARRERIAMain.MsgManager.Localize(MessageKey.CONNECT_DEVICE), new System.Drawing.Size(IntConstants.Get(223512), IntConstants.Get(223516)));
                    string user = string.Empty;
                    string pass = StringTable.Get(641568);

                    List<Pl_Transaction> scans = new List<Pl_Transaction>();
                    int result = 0;
                    int cout = 0;
                    var startdate = DateTime.Today;
                    // With IsGetDay set, the user's start date is used directly; otherwise the
                    // start date comes from the database.
                    if (frm.IsGetDay)
                    {
                        startdate = frm.date_start;
                        result = sdk.GetDeviceDataTransactions(startdate, ref scans, pass, IntConstants.Get(223528) != 0);
                    }
                    else
                    {
                        // The machine number is passed as an Int32 parameter rather than
                        // concatenated into the SQL text.
                        var sql = "SELECT REPORT_DATE FROM " + TableName.TIME_LOG_ALL + " WHERE MACHINENO = " + GARRERIAMain.BuildParameterName(GARRERIAFieldName.MACHINENO) + StringTable.Get(641715);
                        var dbcommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(dbcommand, GARRERIAFieldName.MACHINENO, DbType.Int32, machinenum);
                        // ExecuteScalar returns the first column of the first row. When there is
                        // no row or a NULL, the start date falls back to AddMonths(-1) from today,
                        // which clamps the day, so a 31st becomes the last day of the shorter
                        // month.
                        var data = GARRERIAMain.DbMain.ExecuteScalar(dbcommand);
                        if (data != null && data != DBNull.Value)
                        {
                            startdate = Convert.ToDateTime(data);
                        }
                        else
                        {
                            startdate = startdate.AddMonths(-1);
                        }
                        result = sdk.GetDeviceDataTransactions(startdate, ref scans, pass, IntConstants.Get(223540) != 0);
                    }
                    // The sign of result picks the outcome: a positive value stores the scans from
                    // the same startdate, zero shows that there is no new data, and a negative
                    // value is turned into a message by sdk.GetError.
                    if (result > 0)
                    {
                        // UpdateEnrollTimeLog fills user and cout through ref, and the message
                        // shows them, for example the user text followed by "SL: 42".
                        bool getall = Dm_Time_CheckInOut.UpdateEnrollTimeLog(GARRERIAMain, machinenum, startdate, scans, ref user, ref cout
                        );
                        GARRERIAMessageBox.ShowInfoMessage(user + "\n SL: " + cout.ToString());
                    }
                    else if (result == 0)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(Constant.NoNewLogData);
                    }
                    else
                    {
                        GARRERIAMessageBox.ShowInfoMessage(sdk.GetError(result, IntConstants.Get(223548) != 0));
                    }
                    // The wait dialog is created only inside the OK branch, so it is hidden only
                    // there.
                    MyWiat.Hide();
                }
            }
            catch (Exception ex)
            {
                // MyWiat can still reference a dialog from an earlier button, in which case that
                // dialog is the one hidden; it is null only if no button has created one yet.
                if (MyWiat != null)
                    MyWiat.Hide();
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only a Yes answer proceeds; No and Cancel do nothing.
        /// </summary>
        private void btnClearData_Click(object sender, EventArgs e)
        {
            if (GARRERIAMessageBox.ShowYesNoCancelMessage(GARRERIAMain.ResourceManager.GetLocalizedText("FrmDm_Time_Device_EditDetail_PL", "FrmDm_Time_Device_EditDetail_PL_ct_004")) == DialogResult.Yes)
            {
                MyWiat = new DevExpress.Utils.WaitDialogForm(Constant.PleaseWait, GARRERIAMain.ResourceManager.GetLocalizedText("FrmDm_Time_Device_EditDetail_PL", "FrmCountDataInDayAll_wait_message"), new System.Drawing.Size(250, 50));
                MyWiat.Hide();
            }
        }

        private void btnCheckDevice_Click(object sender, EventArgs e)
        {
            MyWiat = new DevExpress.Utils.WaitDialogForm(Constant.PleaseWait, GARRERIAMain.MsgManager.Localize(MessageKey.CONNECT_DEVICE), new System.Drawing.Size(250, 50));
            try
            {
                MyWiat.Hide();
                GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize(MessageKey.CHECK_DEVICE_DONE));
            }
            catch (Exception exm)
            {
                MyWiat.Hide();
                GARRERIAMessageBox.ShowErrorMessage(exm.Message);
            }
        }

        private void btnUpdateForUser_Click(object sender, EventArgs e)
        {
        }

        private void btnGetDeviceInfo_Click(object sender, EventArgs e)
        {
        }

        private void btnDelLogData_Click(object sender, EventArgs e)
        {
        }

        private void btnUploadUser_Click(object sender, EventArgs e)
        {
        }

        private void btnDelUserAllData_Click(object sender, EventArgs e)
        {
        }

        private void btnReadInfo_Click(object sender, EventArgs e)
        {
        }
        #endregion Events

        #region Dispose

        /// <summary>
        /// components is disposed only during explicit disposal and only when it exists, while the
        /// base class cleanup runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Designer
        private IContainer components;
        private GARRERIATextCom txtDeviceName;
        private GARRERIANumericCom txtPort;
        private GARRERIATextCom txtIpAddress;
        private GARRERIATextCom txtSerial;
        private GARRERIACheckCom chkActived;
        private GARRERIATextCom txtDepartCode;
        private GARRERIAButton btnConnect;
        private GARRERIAComboCom cboConnectType;
        private GARRERIAComboCom cboSpeed;
        private GARRERIAGroupBox grpDevice;
        private GARRERIAUpDownCom udPuPos;
        /// <summary>
        /// Its value serves as the machine number for get-log and for the MACHINENO database query.
        /// </summary>
        private GARRERIAUpDownCom udMachineNo;
        private GARRERIAGroupBox grpCom;
        private GARRERIAGroupBox grpNetwork;
        /// <summary>
        /// ConnectDevice writes the connection result here, not into a message box.
        /// </summary>
        private GARRERIALabel lblNotification;
        private GARRERIAButton btnGetLogData;
        private GARRERIAButton btnClearData;
        private GARRERIAButton btnCheckDevice;
        private GARRERIAButton btnUpdateForUser;
        private GARRERIAButton btnGetDeviceInfo;
        private GARRERIAButton btnDelLogData;
        private GARRERIAButton btnUploadUser;
        private GARRERIAButton btnDelUserAllData;
        private GARRERIATextCom txtPcbVersion;
        private GARRERIATextCom txtModel;
        private GARRERIANumericCom txtWriteNum;
        private GARRERIATextCom txtFirmware;
        private GARRERIATextCom txtFaceVersion;
        private GARRERIAButton btnReadInfo;
        private GARRERIATextCom txtDescription;
        private GARRERIATextCom txtItemValue;
        private GARRERIATextCom txtItemText;
        private GARRERIATextCom txtHoursValue;
        private GARRERIAComboCom cboDeviceType;

        /// <summary>
        /// Creates every control, suspends layout on the panel and group boxes while adding
        /// children and setting properties, then ends initialization and resumes layout for each.
        /// Sizes, positions, tab order and captions are read through IntConstants and StringTable
        /// rather than written as literals. Click handlers are attached here, so a button has no
        /// action until this method has run.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDm_Time_Device_EditDetail_PL));
            txtDeviceName = new GARRERIATextCom();
            cboSpeed = new GARRERIAComboCom();
            cboConnectType = new GARRERIAComboCom();
            txtIpAddress = new GARRERIATextCom();
            txtPort = new GARRERIANumericCom();
            txtSerial = new GARRERIATextCom();
            txtDepartCode = new GARRERIATextCom();
            chkActived = new GARRERIACheckCom();
            grpDevice = new GARRERIAGroupBox();
            cboDeviceType = new GARRERIAComboCom();
            txtFirmware = new GARRERIATextCom();
            txtFaceVersion = new GARRERIATextCom();
            txtPcbVersion = new GARRERIATextCom();
            txtModel = new GARRERIATextCom();
            udMachineNo = new GARRERIAUpDownCom();
            txtDescription = new GARRERIATextCom();
            btnReadInfo = new GARRERIAButton();
            udPuPos = new GARRERIAUpDownCom();
            grpCom = new GARRERIAGroupBox();
            grpNetwork = new GARRERIAGroupBox();
            txtWriteNum = new GARRERIANumericCom();
            lblNotification = new GARRERIALabel();
            txtHoursValue = new GARRERIATextCom();
            txtItemText = new GARRERIATextCom();
            txtItemValue = new GARRERIATextCom();
            btnGetDeviceInfo = new GARRERIAButton();
            btnClearData = new GARRERIAButton();
            btnDelUserAllData = new GARRERIAButton();
            btnUploadUser = new GARRERIAButton();
            btnDelLogData = new GARRERIAButton();
            btnUpdateForUser = new GARRERIAButton();
            btnConnect = new GARRERIAButton();
            btnGetLogData = new GARRERIAButton();
            btnCheckDevice = new GARRERIAButton();
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((ISupportInitialize)grpDevice).BeginInit();
            grpDevice.SuspendLayout();
            ((ISupportInitialize)grpCom).BeginInit();
            grpCom.SuspendLayout();
            ((ISupportInitialize)grpNetwork).BeginInit();
            grpNetwork.SuspendLayout();
            SuspendLayout();
            // toolbar
            toolbar.Size = new Size(IntConstants.Get(223580), IntConstants.Get(223584));
            // palMain
            palMain.Appearance.BackColor = SystemColors.Control;
            palMain.Appearance.Options.UseBackColor = IntConstants.Get(223588) != 0;
            palMain.Controls.Add(txtItemValue);
            palMain.Controls.Add(txtItemText);
            palMain.Controls.Add(btnGetDeviceInfo);
            palMain.Controls.Add(btnClearData);
            palMain.Controls.Add(lblNotification);
            palMain.Controls.Add(txtHoursValue);
            palMain.Controls.Add(btnDelUserAllData);
            palMain.Controls.Add(btnUploadUser);
            palMain.Controls.Add(grpDevice);
            palMain.Controls.Add(btnDelLogData);
            palMain.Controls.Add(grpNetwork);
            palMain.Controls.Add(btnUpdateForUser);
            palMain.Controls.Add(btnConnect);
            palMain.Controls.Add(btnGetLogData);
            palMain.Controls.Add(grpCom);
            palMain.Controls.Add(btnCheckDevice);
            palMain.NoBorderColor = IntConstants.Get(223592) != 0;
            palMain.Size = new Size(IntConstants.Get(223596), IntConstants.Get(223600));
            // txtDeviceName
            txtDeviceName.BackColor = Color.Transparent;
            txtDeviceName.CharacterCasing = (CharacterCasing)IntConstants.Get(223604);
            txtDeviceName.DisableBackColor = Color.WhiteSmoke;
            txtDeviceName.HelpText = "";
            txtDeviceName.LabelText = StringTable.Get(642214);
            txtDeviceName.Location = new Point(IntConstants.Get(223608), IntConstants.Get(223612));
            txtDeviceName.Name = StringTable.Get(634877);
            txtDeviceName.Size = new Size(IntConstants.Get(223616), IntConstants.Get(223620));
            txtDeviceName.TabIndex = IntConstants.Get(223624);
            txtDeviceName.Text = StringTable.Get(642214);
            // cboSpeed
            cboSpeed.AccessibleDescription = "";
            cboSpeed.BackColor = Color.Transparent;
            cboSpeed.DisableBackColor = Color.WhiteSmoke;
            cboSpeed.HelpText = "";
            cboSpeed.IsChanged = IntConstants.Get(223628) != 0;
            cboSpeed.LabelText = StringTable.Get(642243);
            cboSpeed.Location = new Point(IntConstants.Get(223632), IntConstants.Get(223636));
            cboSpeed.Name = StringTable.Get(642262);
            cboSpeed.Size = new Size(IntConstants.Get(223640), IntConstants.Get(223644));
            cboSpeed.TabIndex = IntConstants.Get(223648);
            cboSpeed.Text = StringTable.Get(642243);
            // cboConnectType
            cboConnectType.BackColor = Color.Transparent;
            cboConnectType.DisableBackColor = Color.WhiteSmoke;
            cboConnectType.HelpText = "";
            cboConnectType.IsChanged = IntConstants.Get(223652) != 0;
            cboConnectType.LabelText = StringTable.Get(642287);
            cboConnectType.Location = new Point(IntConstants.Get(223656), IntConstants.Get(223660));
            cboConnectType.Name = StringTable.Get(642318);
            cboConnectType.Size = new Size(IntConstants.Get(223664), IntConstants.Get(223668));
            cboConnectType.TabIndex = IntConstants.Get(223672);
            cboConnectType.Text = StringTable.Get(642287);
            // txtIpAddress
            txtIpAddress.BackColor = Color.Transparent;
            txtIpAddress.CharacterCasing = (CharacterCasing)IntConstants.Get(223676);
            txtIpAddress.DisableBackColor = Color.WhiteSmoke;
            txtIpAddress.HelpText = "";
            txtIpAddress.LabelLength = IntConstants.Get(223680);
            txtIpAddress.LabelText = StringTable.Get(642349);
            txtIpAddress.Location = new Point(IntConstants.Get(223684), IntConstants.Get(223688));
            txtIpAddress.Name = StringTable.Get(642374);
            txtIpAddress.Size = new Size(IntConstants.Get(223692), IntConstants.Get(223696));
            txtIpAddress.TabIndex = IntConstants.Get(223700);
            txtIpAddress.Text = StringTable.Get(642349);
            // txtPort
            txtPort.BackColor = Color.Transparent;
            txtPort.HelpText = "";
            txtPort.IsChanged = IntConstants.Get(223704) != 0;
            txtPort.LabelLength = IntConstants.Get(223708);
            txtPort.LabelText = StringTable.Get(642401);
            txtPort.Location = new Point(IntConstants.Get(223712), IntConstants.Get(223716));
            txtPort.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(223720)));
            txtPort.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(223724)));
            txtPort.Name = StringTable.Get(635872);
            txtPort.Size = new Size(IntConstants.Get(223728), IntConstants.Get(223732));
            txtPort.TabIndex = IntConstants.Get(223736);
            txtPort.Text = StringTable.Get(642401);
            // txtSerial
            txtSerial.BackColor = Color.Transparent;
            txtSerial.CharacterCasing = (CharacterCasing)IntConstants.Get(223740);
            txtSerial.DisableBackColor = Color.WhiteSmoke;
            txtSerial.Enabled = IntConstants.Get(223744) != 0;
            txtSerial.HelpText = "";
            txtSerial.LabelText = StringTable.Get(642412);
            txtSerial.Location = new Point(IntConstants.Get(223748), IntConstants.Get(223752));
            txtSerial.Name = StringTable.Get(635237);
            txtSerial.Size = new Size(IntConstants.Get(223756), IntConstants.Get(223760));
            txtSerial.TabIndex = IntConstants.Get(223764);
            txtSerial.Text = StringTable.Get(642412);
            // txtDepartCode
            txtDepartCode.BackColor = Color.Transparent;
            txtDepartCode.CharacterCasing = (CharacterCasing)IntConstants.Get(223768);
            txtDepartCode.DisableBackColor = Color.WhiteSmoke;
            txtDepartCode.HelpText = "";
            txtDepartCode.LabelText = StringTable.Get(642429);
            txtDepartCode.Location = new Point(IntConstants.Get(223772), IntConstants.Get(223776));
            txtDepartCode.Name = StringTable.Get(642454);
            txtDepartCode.Size = new Size(IntConstants.Get(223780), IntConstants.Get(223784));
            txtDepartCode.TabIndex = IntConstants.Get(223788);
            txtDepartCode.Text = StringTable.Get(642429);
            // chkActived
            chkActived.BackColor = Color.Transparent;
            chkActived.HelpText = "";
            chkActived.LabelLenght = IntConstants.Get(223792);
            chkActived.LabelText = StringTable.Get(8678);
            chkActived.Location = new Point(IntConstants.Get(223796), IntConstants.Get(223800));
            chkActived.Name = StringTable.Get(179915);
            chkActived.Size = new Size(IntConstants.Get(223804), IntConstants.Get(223808));
            chkActived.TabIndex = IntConstants.Get(223812);
            chkActived.Text = StringTable.Get(8678);
            // grpDevice
            grpDevice.Controls.Add(cboDeviceType);
            grpDevice.Controls.Add(txtFirmware);
            grpDevice.Controls.Add(txtFaceVersion);
            grpDevice.Controls.Add(txtPcbVersion);
            grpDevice.Controls.Add(txtModel);
            grpDevice.Controls.Add(udMachineNo);
            grpDevice.Controls.Add(txtDeviceName);
            grpDevice.Controls.Add(txtDescription);
            grpDevice.Controls.Add(cboConnectType);
            grpDevice.Controls.Add(chkActived);
            grpDevice.Controls.Add(txtSerial);
            grpDevice.Controls.Add(txtDepartCode);
            grpDevice.Controls.Add(btnReadInfo);
            grpDevice.Location = new Point(IntConstants.Get(223816), IntConstants.Get(223820));
            grpDevice.Name = StringTable.Get(2543);
            grpDevice.Size = new Size(IntConstants.Get(223824), IntConstants.Get(223828));
            grpDevice.TabIndex = IntConstants.Get(223832);
            grpDevice.Text = StringTable.Get(642481);
            // cboDeviceType
            cboDeviceType.BackColor = Color.Transparent;
            cboDeviceType.DisableBackColor = Color.WhiteSmoke;
            cboDeviceType.HelpText = "";
            cboDeviceType.IsChanged = IntConstants.Get(223836) != 0;
            cboDeviceType.LabelText = StringTable.Get(642522);
            cboDeviceType.Location = new Point(IntConstants.Get(223840), IntConstants.Get(223844));
            cboDeviceType.Name = StringTable.Get(642539);
            cboDeviceType.Size = new Size(IntConstants.Get(223848), IntConstants.Get(223852));
            cboDeviceType.TabIndex = IntConstants.Get(223856);
            cboDeviceType.Text = StringTable.Get(642522);
            // txtFirmware
            txtFirmware.BackColor = Color.Transparent;
            txtFirmware.CharacterCasing = (CharacterCasing)IntConstants.Get(223860);
            txtFirmware.DisableBackColor = Color.WhiteSmoke;
            txtFirmware.Enabled = IntConstants.Get(223864) != 0;
            txtFirmware.HelpText = "";
            txtFirmware.LabelText = StringTable.Get(642576);
            txtFirmware.Location = new Point(IntConstants.Get(223868), IntConstants.Get(223872));
            txtFirmware.Name = StringTable.Get(642597);
            txtFirmware.Size = new Size(IntConstants.Get(223876), IntConstants.Get(223880));
            txtFirmware.TabIndex = IntConstants.Get(223884);
            txtFirmware.Text = StringTable.Get(642576);
            // txtFaceVersion
            txtFaceVersion.BackColor = Color.Transparent;
            txtFaceVersion.CharacterCasing = (CharacterCasing)IntConstants.Get(223888);
            txtFaceVersion.DisableBackColor = Color.WhiteSmoke;
            txtFaceVersion.Enabled = IntConstants.Get(223892) != 0;
            txtFaceVersion.HelpText = "";
            txtFaceVersion.LabelText = StringTable.Get(642626);
            txtFaceVersion.Location = new Point(IntConstants.Get(223896), IntConstants.Get(223900));
            txtFaceVersion.Name = StringTable.Get(642639);
            txtFaceVersion.Size = new Size(IntConstants.Get(223904), IntConstants.Get(223908));
            txtFaceVersion.TabIndex = IntConstants.Get(223912);
            txtFaceVersion.Text = StringTable.Get(642626);
            // txtPcbVersion
            txtPcbVersion.BackColor = Color.Transparent;
            txtPcbVersion.CharacterCasing = (CharacterCasing)IntConstants.Get(223916);
            txtPcbVersion.DisableBackColor = Color.WhiteSmoke;
            txtPcbVersion.Enabled = IntConstants.Get(223920) != 0;
            txtPcbVersion.HelpText = "";
            txtPcbVersion.LabelText = StringTable.Get(642664);
            txtPcbVersion.Location = new Point(IntConstants.Get(223924), IntConstants.Get(223928));
            txtPcbVersion.Name = StringTable.Get(642691);
            txtPcbVersion.Size = new Size(IntConstants.Get(223932), IntConstants.Get(223936));
            txtPcbVersion.TabIndex = IntConstants.Get(223940);
            txtPcbVersion.Text = StringTable.Get(642664);
            // txtModel
            txtModel.BackColor = Color.Transparent;
            txtModel.CharacterCasing = (CharacterCasing)IntConstants.Get(223944);
            txtModel.DisableBackColor = Color.WhiteSmoke;
            txtModel.Enabled = IntConstants.Get(223948) != 0;
            txtModel.HelpText = "";
            txtModel.LabelText = StringTable.Get(642720);
            txtModel.Location = new Point(IntConstants.Get(223952), IntConstants.Get(223956));
            txtModel.Name = StringTable.Get(642739);
            txtModel.Size = new Size(IntConstants.Get(223960), IntConstants.Get(223964));
            txtModel.TabIndex = IntConstants.Get(223968);
            txtModel.Text = StringTable.Get(642720);
            // udMachineNo
            udMachineNo.BackColor = Color.Transparent;
            udMachineNo.HelpText = "";
            udMachineNo.LabelText = StringTable.Get(642778);
            udMachineNo.Location = new Point(IntConstants.Get(223972), IntConstants.Get(223976));
            udMachineNo.MaxValue = new decimal(IntArrayFactory.Create(IntConstants.Get(223980)));
            udMachineNo.MinValue = new decimal(IntArrayFactory.Create(IntConstants.Get(223984)));
            udMachineNo.Name = StringTable.Get(634825);
            udMachineNo.Size = new Size(IntConstants.Get(223988), IntConstants.Get(223992));
            udMachineNo.TabIndex = IntConstants.Get(223996);
            udMachineNo.Text = StringTable.Get(642778);
            // txtDescription
            txtDescription.BackColor = Color.Transparent;
            txtDescription.CharacterCasing = (CharacterCasing)IntConstants.Get(224000);
            txtDescription.DisableBackColor = Color.WhiteSmoke;
            txtDescription.HelpText = "";
            txtDescription.LabelText = StringTable.Get(642807);
            txtDescription.Location = new Point(IntConstants.Get(224004), IntConstants.Get(224008));
            txtDescription.Name = StringTable.Get(642840);
            txtDescription.Size = new Size(IntConstants.Get(224012), IntConstants.Get(224016));
            txtDescription.TabIndex = IntConstants.Get(224020);
            txtDescription.Text = StringTable.Get(642807);
            // btnReadInfo
            btnReadInfo.HelpText = "";
            btnReadInfo.Location = new Point(IntConstants.Get(224024), IntConstants.Get(224028));
            btnReadInfo.Name = StringTable.Get(642859);
            btnReadInfo.Size = new Size(IntConstants.Get(224032), IntConstants.Get(224036));
            btnReadInfo.TabIndex = IntConstants.Get(224040);
            btnReadInfo.Text = StringTable.Get(642876);
            btnReadInfo.ToolTip = StringTable.Get(642883);
            btnReadInfo.Visible = IntConstants.Get(224044) != 0;
            btnReadInfo.Click += new EventHandler(btnReadInfo_Click);
            // udPuPos
            udPuPos.BackColor = Color.Transparent;
            udPuPos.HelpText = "";
            udPuPos.LabelText = StringTable.Get(642950);
            udPuPos.Location = new Point(IntConstants.Get(224048), IntConstants.Get(224052));
            udPuPos.MaxValue = new decimal(IntArrayFactory.Create(IntConstants.Get(224056)));
            udPuPos.MinValue = new decimal(IntArrayFactory.Create(IntConstants.Get(224060)));
            udPuPos.Name = StringTable.Get(642969);
            udPuPos.Size = new Size(IntConstants.Get(224064), IntConstants.Get(224068));
            udPuPos.TabIndex = IntConstants.Get(224072);
            udPuPos.Text = StringTable.Get(642950);
            // grpCom
            grpCom.Controls.Add(udPuPos);
            grpCom.Controls.Add(cboSpeed);
            grpCom.Location = new Point(IntConstants.Get(224076), IntConstants.Get(224080));
            grpCom.Name = StringTable.Get(9782);
            grpCom.Size = new Size(IntConstants.Get(224084), IntConstants.Get(224088));
            grpCom.TabIndex = IntConstants.Get(224092);
            grpCom.Text = StringTable.Get(642992);
            // grpNetwork
            grpNetwork.Controls.Add(txtWriteNum);
            grpNetwork.Controls.Add(txtIpAddress);
            grpNetwork.Controls.Add(txtPort);
            grpNetwork.Location = new Point(IntConstants.Get(224096), IntConstants.Get(224100));
            grpNetwork.Name = StringTable.Get(2275);
            grpNetwork.Size = new Size(IntConstants.Get(224104), IntConstants.Get(224108));
            grpNetwork.TabIndex = IntConstants.Get(224112);
            grpNetwork.Text = StringTable.Get(643027);
            // txtWriteNum
            txtWriteNum.BackColor = Color.Transparent;
            txtWriteNum.HelpText = "";
            txtWriteNum.IsChanged = IntConstants.Get(224116) != 0;
            txtWriteNum.LabelLength = IntConstants.Get(224120);
            txtWriteNum.LabelText = StringTable.Get(359692);
            txtWriteNum.Location = new Point(IntConstants.Get(224124), IntConstants.Get(224128));
            txtWriteNum.Max = new decimal(IntArrayFactory.Create(IntConstants.Get(224132)));
            txtWriteNum.Min = new decimal(IntArrayFactory.Create(IntConstants.Get(224136)));
            txtWriteNum.Name = StringTable.Get(643080);
            txtWriteNum.Size = new Size(IntConstants.Get(224140), IntConstants.Get(224144));
            txtWriteNum.TabIndex = IntConstants.Get(224148);
            txtWriteNum.Text = StringTable.Get(359692);
            // lblNotification
            lblNotification.Font = new Font(StringTable.Get(11426), IntConstants.FloatResources(224152), (FontStyle)IntConstants.Get(224156), (GraphicsUnit)IntConstants.Get(224160), (byte)IntConstants.Get(224164));
            lblNotification.HelpText = "";
            lblNotification.Location = new Point(IntConstants.Get(224168), IntConstants.Get(224172));
            lblNotification.Name = StringTable.Get(643105);
            lblNotification.Size = new Size(IntConstants.Get(224176), IntConstants.Get(224180));
            lblNotification.TabIndex = IntConstants.Get(224184);
            lblNotification.TextAlign = (ContentAlignment)IntConstants.Get(224188);
            // txtHoursValue
            txtHoursValue.CharacterCasing = (CharacterCasing)IntConstants.Get(224192);
            txtHoursValue.DisableBackColor = Color.WhiteSmoke;
            txtHoursValue.HelpText = "";
            txtHoursValue.LabelLength = IntConstants.Get(224196);
            txtHoursValue.LabelText = StringTable.Get(10105);
            txtHoursValue.Location = new Point(IntConstants.Get(224200), IntConstants.Get(224204));
            txtHoursValue.Name = StringTable.Get(643124);
            txtHoursValue.Size = new Size(IntConstants.Get(224208), IntConstants.Get(224212));
            txtHoursValue.TabIndex = IntConstants.Get(224216);
            txtHoursValue.Text = StringTable.Get(10105);
            // txtItemText
            txtItemText.CharacterCasing = (CharacterCasing)IntConstants.Get(224220);
            txtItemText.DisableBackColor = Color.WhiteSmoke;
            txtItemText.HelpText = "";
            txtItemText.LabelLength = IntConstants.Get(224224);
            txtItemText.LabelText = StringTable.Get(9911);
            txtItemText.Location = new Point(IntConstants.Get(224228), IntConstants.Get(224232));
            txtItemText.Name = StringTable.Get(643161);
            txtItemText.Size = new Size(IntConstants.Get(224236), IntConstants.Get(224240));
            txtItemText.TabIndex = IntConstants.Get(224244);
            txtItemText.Text = StringTable.Get(9911);
            // txtItemValue
            txtItemValue.CharacterCasing = (CharacterCasing)IntConstants.Get(224248);
            txtItemValue.DisableBackColor = Color.WhiteSmoke;
            txtItemValue.HelpText = "";
            txtItemValue.LabelLength = IntConstants.Get(224252);
            txtItemValue.LabelText = StringTable.Get(643198);
            txtItemValue.Location = new Point(IntConstants.Get(224256), IntConstants.Get(224260));
            txtItemValue.Name = StringTable.Get(643217);
            txtItemValue.Size = new Size(IntConstants.Get(224264), IntConstants.Get(224268));
            txtItemValue.TabIndex = IntConstants.Get(224272);
            txtItemValue.Text = StringTable.Get(643198);
            // btnGetDeviceInfo
            btnGetDeviceInfo.HelpText = "";
            btnGetDeviceInfo.Image = (Image)resources.GetObject(StringTable.Get(643254));
            btnGetDeviceInfo.Location = new Point(IntConstants.Get(224276), IntConstants.Get(224280));
            btnGetDeviceInfo.Name = StringTable.Get(643297);
            btnGetDeviceInfo.Size = new Size(IntConstants.Get(224284), IntConstants.Get(224288));
            btnGetDeviceInfo.TabIndex = IntConstants.Get(224292);
            btnGetDeviceInfo.ToolTip = StringTable.Get(643328);
            btnGetDeviceInfo.Visible = IntConstants.Get(224296) != 0;
            btnGetDeviceInfo.Click += new EventHandler(btnGetDeviceInfo_Click);
            // btnClearData
            btnClearData.HelpText = "";
            btnClearData.Image = (Image)resources.GetObject(StringTable.Get(643395));
            btnClearData.Location = new Point(IntConstants.Get(224300), IntConstants.Get(224304));
            btnClearData.Name = StringTable.Get(643440);
            btnClearData.Size = new Size(IntConstants.Get(224308), IntConstants.Get(224312));
            btnClearData.TabIndex = IntConstants.Get(224316);
            btnClearData.ToolTip = StringTable.Get(643473);
            btnClearData.Click += new EventHandler(btnClearData_Click);
            // btnDelUserAllData
            btnDelUserAllData.HelpText = "";
            btnDelUserAllData.Image = (Image)resources.GetObject(StringTable.Get(643530));
            btnDelUserAllData.Location = new Point(IntConstants.Get(224320), IntConstants.Get(224324));
            btnDelUserAllData.Name = StringTable.Get(643569);
            btnDelUserAllData.Size = new Size(IntConstants.Get(224328), IntConstants.Get(224332));
            btnDelUserAllData.TabIndex = IntConstants.Get(224336);
            btnDelUserAllData.Text = StringTable.Get(643596);
            btnDelUserAllData.Click += new EventHandler(btnDelUserAllData_Click);
            // btnUploadUser
            btnUploadUser.HelpText = "";
            btnUploadUser.Image = (Image)resources.GetObject(StringTable.Get(643619));
            btnUploadUser.Location = new Point(IntConstants.Get(224340), IntConstants.Get(224344));
            btnUploadUser.Name = StringTable.Get(643652);
            btnUploadUser.Size = new Size(IntConstants.Get(224348), IntConstants.Get(224352));
            btnUploadUser.TabIndex = IntConstants.Get(224356);
            btnUploadUser.Text = StringTable.Get(643673);
            btnUploadUser.Click += new EventHandler(btnUploadUser_Click);
            // btnDelLogData
            btnDelLogData.HelpText = "";
            btnDelLogData.Image = (Image)resources.GetObject(StringTable.Get(643692));
            btnDelLogData.Location = new Point(IntConstants.Get(224360), IntConstants.Get(224364));
            btnDelLogData.Name = StringTable.Get(643727);
            btnDelLogData.Size = new Size(IntConstants.Get(224368), IntConstants.Get(224372));
            btnDelLogData.TabIndex = IntConstants.Get(224376);
            btnDelLogData.Text = StringTable.Get(643750);
            btnDelLogData.Click += new EventHandler(btnDelLogData_Click);
            // btnUpdateForUser
            btnUpdateForUser.HelpText = "";
            btnUpdateForUser.Image = (Image)resources.GetObject(StringTable.Get(643765));
            btnUpdateForUser.Location = new Point(IntConstants.Get(224380), IntConstants.Get(224384));
            btnUpdateForUser.Name = StringTable.Get(643814);
            btnUpdateForUser.Size = new Size(IntConstants.Get(224388), IntConstants.Get(224392));
            btnUpdateForUser.TabIndex = IntConstants.Get(224396);
            btnUpdateForUser.Text = StringTable.Get(643851);
            btnUpdateForUser.ToolTip = StringTable.Get(643876);
            btnUpdateForUser.Click += new EventHandler(btnUpdateForUser_Click);
            // btnConnect
            btnConnect.HelpText = "";
            btnConnect.Image = (Image)resources.GetObject(StringTable.Get(643931));
            btnConnect.Location = new Point(IntConstants.Get(224400), IntConstants.Get(224404));
            btnConnect.Name = StringTable.Get(643964);
            btnConnect.Size = new Size(IntConstants.Get(224408), IntConstants.Get(224412));
            btnConnect.TabIndex = IntConstants.Get(224416);
            btnConnect.Text = StringTable.Get(121264);
            btnConnect.Click += new EventHandler(btnConnect_Click);
            // btnGetLogData
            btnGetLogData.HelpText = "";
            btnGetLogData.Image = (Image)resources.GetObject(StringTable.Get(643985));
            btnGetLogData.Location = new Point(IntConstants.Get(224420), IntConstants.Get(224424));
            btnGetLogData.Name = StringTable.Get(644030);
            btnGetLogData.Size = new Size(IntConstants.Get(224428), IntConstants.Get(224432));
            btnGetLogData.TabIndex = IntConstants.Get(224436);
            btnGetLogData.Text = StringTable.Get(644063);
            btnGetLogData.Click += new EventHandler(btnGetLogData_Click);
            // btnCheckDevice
            btnCheckDevice.HelpText = "";
            btnCheckDevice.Image = (Image)resources.GetObject(StringTable.Get(644096));
            btnCheckDevice.Location = new Point(IntConstants.Get(224440), IntConstants.Get(224444));
            btnCheckDevice.Name = StringTable.Get(644139);
            btnCheckDevice.Size = new Size(IntConstants.Get(224448), IntConstants.Get(224452));
            btnCheckDevice.TabIndex = IntConstants.Get(224456);
            btnCheckDevice.Text = StringTable.Get(644170);
            btnCheckDevice.Click += new EventHandler(btnCheckDevice_Click);
            // FrmDm_Time_Device_EditDetail_PL
            AutoScaleDimensions = new SizeF(IntConstants.FloatResources(224460), IntConstants.FloatResources(224464));
            AutoScaleMode = (AutoScaleMode)IntConstants.Get(224468);
            ClientSize = new Size(IntConstants.Get(224472), IntConstants.Get(224476));
            IsMdiContainer = IntConstants.Get(224480) != 0;
            Name = StringTable.Get(644231);
            Text = StringTable.Get(644294);
            Controls.SetChildIndex(toolbar, IntConstants.Get(224484));
            Controls.SetChildIndex(palMain, IntConstants.Get(224488));
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(IntConstants.Get(224492) != 0);
            ((ISupportInitialize)grpDevice).EndInit();
            grpDevice.ResumeLayout(IntConstants.Get(224496) != 0);
            ((ISupportInitialize)grpCom).EndInit();
            grpCom.ResumeLayout(IntConstants.Get(224500) != 0);
            ((ISupportInitialize)grpNetwork).EndInit();
            grpNetwork.ResumeLayout(IntConstants.Get(224504) != 0);
            ResumeLayout(IntConstants.Get(224508) != 0);
        }

        #endregion //Designer
        /// <summary>
        /// A field initializer creates the single Sdk_Pl before any constructor body runs; its
        /// connection state, read through IsConnect, is shared by ConnectDevice and
        /// btnGetLogData_Click.
        /// </summary>
        Sdk_Pl sdk = new Sdk_Pl();
    }
}
