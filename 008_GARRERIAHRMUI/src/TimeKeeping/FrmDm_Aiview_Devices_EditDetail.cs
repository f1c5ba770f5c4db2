/*
 * Edits one device record and lets the user talk to that device from the same form. The
 * constructor builds the controls, binds eleven columns of the data object's table to them, and
 * then either starts a new row or loads the row for the given id. Three of the action handlers
 * share one SDK client, which is created on first use from the host and port then on screen. Each
 * handler appends the device's reply, with a timestamp, to a read-only log box. A wait dialog
 * covers each SDK call and is hidden on both success and failure.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.TimeKeeping;
using GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV;
using GARRERIA.HRMUI.Systems;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmDm_Aiview_Devices_EditDetail : FrmDataEditDetail
    {	 
	
	/// <summary>
	/// Controls are created before LoadLayout, BinControls and SetControls run, because those steps
	/// read or bind the controls. Data is loaded last, so the new or fetched row appears in
	/// controls that are already bound.
	/// </summary>
	public FrmDm_Aiview_Devices_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition) : base(ftsmain, SaveandClose, condition)
    {	

      // FlagNew is set first because the LoadLayout(ftsmain) and UpdateInfo overrides read it to
      // choose toolbar and serial-field behaviour.
      this.FlagNew = isnew;
      this.FrmParent = (GARRERIAForm) frm;
      this.IdValue = id;
      this.InitializeComponent();
      this.LoadLayout();
      this.LayoutItems();
      this.BinControls();
      this.SetControls();
      if (this.FlagNew)
      {
        this.NewRecord();
      }
      else
      {
        ((ObjectBase) this.DataObject).LoadDataByID(this.IdValue);
      }
    }
    /// <summary>
    /// Each binding targets the DataSet with the member "TableName.COLUMN", so a control follows
    /// the current row of that table. The check boxes bind EditValue, and every other control binds
    /// Text.
    /// </summary>
    public override void BinControls()
    {
        Binding binding1 = txtSerial.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".SERIAL");
		Binding binding30 = txtIp.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".IP");
		Binding binding31 = txtHost.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".HOST");
		Binding binding32 = txtUsername.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".USERNAME");
		Binding binding33 = txtPassword.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".PASSWORD");
		Binding binding34 = chkIsActive.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".ISACTIVE");
		Binding binding35 = memoDescription.Memo.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".DESCRIPTION");
		Binding binding36 = txtCreatedBy.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".CREATED_BY");
		Binding binding37 = txtCreatedDate.Textbox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".CREATED_DATE");
		Binding binding38 = chkInUsed.CheckBox.DataBindings.Add("EditValue", base.DataObject.DataSet, base.DataObject.TableName + ".INUSED");
		Binding binding39 = numPort.NumericTextBox.DataBindings.Add("Text", base.DataObject.DataSet, base.DataObject.TableName + ".PORT");
    }

    public override void LoadData()
    {
        // Supplies the data object whose DataSet, TableName and LoadDataByID the binding code and
        // the constructor use.
        base.DataObject = (ObjectBase) new Dm_AIView_Devices(base.GARRERIAMain);
    }

    public override void SetControls()
    {
        base.FocusControl = txtSerial;
		rtbLog.ReadOnly = true;
		// Clearing the mask type and pattern lets the serial and host fields accept free text.
		txtSerial.Textbox.Properties.Mask.MaskType = MaskType.None;
		txtSerial.Textbox.Properties.Mask.EditMask = "";
		txtHost.Textbox.Properties.Mask.MaskType = MaskType.None;
		txtHost.Textbox.Properties.Mask.EditMask = "";
    }

    public override void LoadLayout(GARRERIAMain ftsmain)
    {
      base.LoadLayout(ftsmain);
      // The save-and-new toolbar item is hidden while creating a record and shown while editing an
      // existing one.
      if (this.FlagNew)
        this.toolbar.SaveNewVisible = BarItemVisibility.Never;
      else
        this.toolbar.SaveNewVisible = BarItemVisibility.Always;
    }

    public override void UpdateInfo()
    {
      base.UpdateInfo();
      // The serial can be edited only on a new record. On a saved record it stays fixed, and the
      // manual-time dialog receives it as its key.
      if (!this.FlagNew)
        this.txtSerial.Enabled = false;
      else
        this.txtSerial.Enabled = true;
    }
	
	
	public override Type GetFrmDicList(string tablename)
    {
      // Picker and editor form types are resolved by table name. The list type comes from the
      // shared UI lookup, and the edit-detail type comes from the HRM lookup.
      return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
    }

    public override Type GetFrmDicEditDetail(string tablename)
    {
      return GetTypeHRMDic.GetTypeEditDetail(tablename);
    }

    private void btnConnect_Click(object sender, EventArgs e)
    {

            try
            {
                // The catch block also hides the dialog, so a failed call does not leave it on
                // screen.
                base.GARRERIAMain.WaitDialogShow("", "", "Đang lấy thông tin...");

                // The client is built once and then reused for the form's lifetime, so it keeps
                // the host and port it was built with. The port text goes through Convert.ToInt32,
                // so "8080" gives 8080. A null EditValue throws in ToString, and a non-numeric
                // port throws a FormatException; both go to the catch.
                if (aiViewSdk == null)
                    aiViewSdk = new AiViewSDK(txtHost.Textbox.EditValue.ToString(), Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString()), true);

                // Credentials are read straight from the bound text boxes. The returned token is
                // written only to the log.
                string token = aiViewSdk.GetToken(txtUsername.Textbox.EditValue.ToString(),
                                                  txtPassword.Textbox.EditValue.ToString());
                // The log grows as: previous text, a newline, a "dd/MM/yyyy hh:mm:ss" timestamp, "
                // - ", and then the reply.
                rtbLog.Text = string.Concat(new string[] { rtbLog.Text, Environment.NewLine, DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), " - ", token });
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
    }

    private void btnUploadEmployee_Click(object sender, EventArgs e)
    {
      
            try
            {
                base.GARRERIAMain.WaitDialogShow("", "", "Đang lấy thông tin...");

                if (aiViewSdk == null)
                    aiViewSdk = new AiViewSDK(txtHost.Textbox.EditValue.ToString(), Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString()), true);

                // The record's serial is the first argument sent when creating the monitor
                // profile.
                string monitorResponse = aiViewSdk.CreateNewMonitorProfile(txtSerial.Textbox.EditValue.ToString(),
                                                                           "",
                                                                           "",
                                                                           "");

                rtbLog.Text = string.Concat(new string[] { rtbLog.Text, Environment.NewLine, DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), " - ", monitorResponse });
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
    }

    private void btnDeleteEmployee_Click(object sender, EventArgs e)
    {
      
            try
            {
                base.GARRERIAMain.WaitDialogShow("", "", "Đang lấy thông tin...");

                if (aiViewSdk == null)
                    aiViewSdk = new AiViewSDK(txtHost.Textbox.EditValue.ToString(), Convert.ToInt32(numPort.NumericTextBox.EditValue.ToString()), true);

                // Uses the same lazily built client as Connect, so clicking this button first
                // still creates the client.
                string deleteMonitor = aiViewSdk.DeleteMonitorProfile("");

                rtbLog.Text = string.Concat(new string[] { rtbLog.Text, Environment.NewLine, DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), " - ", deleteMonitor });
                base.GARRERIAMain.WaitDialogHide();
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.WaitDialogHide();
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
    }

    private void btnViewList_Click(object sender, EventArgs e)
    {

        // Opens the face-data list as a modal dialog owned by this form.
        Form frmSelect = new FrmDm_Aiview_Facedata_List(base.GARRERIAMain);

        DialogResult result = frmSelect.ShowDialog(this);
    }

    private void btnManualTime_Click(object sender, EventArgs e)
    {
      try
            {
                // The current serial is passed to the date-time dialog. If its EditValue is null,
                // ToString throws and the exception is sent to ProcessException.
                Form frmSelect = new FrmDm_Aiview_SelectDateTime(base.GARRERIAMain, txtSerial.Textbox.EditValue.ToString());

                DialogResult result = frmSelect.ShowDialog(this);
            }
            catch (Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
    }
	
	protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null unless the designer added container-owned components, so the
                // null check avoids a NullReferenceException here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSerial = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtIp = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtHost = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtUsername = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPassword = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkIsActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.memoDescription = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtCreatedBy = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtCreatedDate = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.chkInUsed = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.grpGeneral = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.grpActions = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			this.btnViewList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnManualTime = new GARRERIA.Base.Controls.GARRERIAButton();
            this.rtbLog = new System.Windows.Forms.RichTextBox();
            this.btnUploadEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDeleteEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnConnect = new GARRERIA.Base.Controls.GARRERIAButton();
            this.lblInfo = new GARRERIA.Base.Controls.GARRERIALabel();
            this.numPort = new GARRERIA.Base.Controls.GARRERIANumericCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).BeginInit();
            this.grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpActions)).BeginInit();
            this.grpActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(613, 41);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.grpActions);
            this.palMain.Controls.Add(this.grpGeneral);
            this.palMain.Size = new System.Drawing.Size(613, 456);
            // 
            // txtSerial
            // 
            this.txtSerial.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSerial.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSerial.HelpText = "";
            this.txtSerial.LabelText = "Số Serial";
            this.txtSerial.Location = new System.Drawing.Point(6, 16);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new System.Drawing.Size(460, 24);
            this.txtSerial.TabIndex = 0;
            this.txtSerial.Text = "Số Serial";
            // 
            // txtIp
            // 
            this.txtIp.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIp.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtIp.HelpText = "";
            this.txtIp.LabelText = "IP";
            this.txtIp.Location = new System.Drawing.Point(6, 42);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(583, 24);
            this.txtIp.TabIndex = 1;
            this.txtIp.Text = "IP";
            // 
            // txtHost
            // 
            this.txtHost.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtHost.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHost.HelpText = "";
            this.txtHost.LabelText = "Host";
            this.txtHost.Location = new System.Drawing.Point(6, 68);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(365, 24);
            this.txtHost.TabIndex = 2;
            this.txtHost.Text = "Host";
            // 
            // txtUsername
            // 
            this.txtUsername.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtUsername.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtUsername.HelpText = "";
            this.txtUsername.LabelText = "Username";
            this.txtUsername.Location = new System.Drawing.Point(6, 120);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(365, 24);
            this.txtUsername.TabIndex = 4;
            this.txtUsername.Text = "Username";
            // 
            // txtPassword
            // 
            this.txtPassword.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPassword.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPassword.HelpText = "";
            this.txtPassword.LabelText = "Password";
            this.txtPassword.Location = new System.Drawing.Point(6, 146);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(365, 24);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.Text = "Password";
            // 
            // chkIsActive
            // 
            this.chkIsActive.HelpText = "";
            this.chkIsActive.LabelLenght = 150;
            this.chkIsActive.LabelText = "Sử dụng";
            this.chkIsActive.Location = new System.Drawing.Point(7, 172);
            this.chkIsActive.Name = "chkIsActive";
            this.chkIsActive.Size = new System.Drawing.Size(288, 24);
            this.chkIsActive.TabIndex = 8;
            this.chkIsActive.Text = "Sử dụng";
            // 
            // memoDescription
            // 
            this.memoDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.memoDescription.HelpText = "";
            this.memoDescription.LabelLength = 120;
            this.memoDescription.LabelText = "Diễn giải";
            this.memoDescription.Location = new System.Drawing.Point(7, 198);
            this.memoDescription.Name = "memoDescription";
            this.memoDescription.Size = new System.Drawing.Size(449, 41);
            this.memoDescription.TabIndex = 10;
            this.memoDescription.Text = "Diễn giải";
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreatedBy.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreatedBy.HelpText = "";
            this.txtCreatedBy.LabelText = "Người nhập";
            this.txtCreatedBy.Location = new System.Drawing.Point(7, 244);
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Size = new System.Drawing.Size(365, 24);
            this.txtCreatedBy.TabIndex = 11;
            this.txtCreatedBy.Text = "Người nhập";
            // 
            // txtCreatedDate
            // 
            this.txtCreatedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreatedDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtCreatedDate.HelpText = "";
            this.txtCreatedDate.LabelText = "Ngày nhập";
            this.txtCreatedDate.Location = new System.Drawing.Point(7, 270);
            this.txtCreatedDate.Name = "txtCreatedDate";
            this.txtCreatedDate.Size = new System.Drawing.Size(365, 24);
            this.txtCreatedDate.TabIndex = 12;
            this.txtCreatedDate.Text = "Ngày nhập";
            // 
            // chkInUsed
            // 
            this.chkInUsed.HelpText = "";
            this.chkInUsed.LabelLenght = 150;
            this.chkInUsed.LabelText = "chkInUsed";
            this.chkInUsed.Location = new System.Drawing.Point(7, 296);
            this.chkInUsed.Name = "chkInUsed";
            this.chkInUsed.Size = new System.Drawing.Size(328, 24);
            this.chkInUsed.TabIndex = 13;
            this.chkInUsed.Text = "chkInUsed";
            // 
            // grpGeneral
            // 
            this.grpGeneral.Controls.Add(this.txtSerial);
            this.grpGeneral.Controls.Add(this.txtIp);
            this.grpGeneral.Controls.Add(this.txtHost);
            this.grpGeneral.Controls.Add(this.numPort);
            this.grpGeneral.Controls.Add(this.txtUsername);
            this.grpGeneral.Controls.Add(this.txtPassword);
            this.grpGeneral.Controls.Add(this.chkIsActive);
            this.grpGeneral.Controls.Add(this.memoDescription);
            this.grpGeneral.Controls.Add(this.txtCreatedBy);
            this.grpGeneral.Controls.Add(this.txtCreatedDate);
            this.grpGeneral.Controls.Add(this.chkInUsed);
            this.grpGeneral.Location = new System.Drawing.Point(6, 45);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.Size = new System.Drawing.Size(465, 329);
            this.grpGeneral.TabIndex = 0;
            this.grpGeneral.Text = "Thông tin chung";
            // 
            // grpActions
            // 
            this.grpActions.Controls.Add(this.btnManualTime);
            this.grpActions.Controls.Add(this.lblInfo);
            this.grpActions.Controls.Add(this.rtbLog);
            this.grpActions.Controls.Add(this.btnViewList);
            this.grpActions.Controls.Add(this.btnDeleteEmployee);
            this.grpActions.Controls.Add(this.btnUploadEmployee);
            this.grpActions.Controls.Add(this.btnConnect);
            this.grpActions.Location = new System.Drawing.Point(483, 45);
            this.grpActions.Name = "grpActions";
            this.grpActions.Size = new System.Drawing.Size(418, 329);
            this.grpActions.TabIndex = 1;
            this.grpActions.Text = "Thao tác";
            // 
            // btnViewList
            // 
            this.btnViewList.Appearance.Options.UseTextOptions = true;
            this.btnViewList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnViewList.HelpText = "";
            this.btnViewList.Location = new System.Drawing.Point(13, 83);
            this.btnViewList.Name = "btnViewList";
            this.btnViewList.Size = new System.Drawing.Size(112, 24);
            this.btnViewList.TabIndex = 118;
            this.btnViewList.Text = "Xem danh sách";
            this.btnViewList.Click += new System.EventHandler(this.btnViewList_Click);
            // 
            // btnManualTime
            // 
            this.btnManualTime.Appearance.Options.UseTextOptions = true;
            this.btnManualTime.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnManualTime.HelpText = "";
            this.btnManualTime.Location = new System.Drawing.Point(6, 53);
            this.btnManualTime.Name = "btnManualTime";
            this.btnManualTime.Size = new System.Drawing.Size(412, 24);
            this.btnManualTime.TabIndex = 119;
            this.btnManualTime.Text = "Thời gian thủ công";
            this.btnManualTime.Click += new System.EventHandler(this.btnManualTime_Click);
            // 
            // rtbLog
            // 
            this.rtbLog.Location = new System.Drawing.Point(6, 113);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.Size = new System.Drawing.Size(406, 104);
            this.rtbLog.TabIndex = 100;
            this.rtbLog.Text = "";
            // 
            // btnUploadEmployee
            // 
            this.btnUploadEmployee.Appearance.Options.UseTextOptions = true;
            this.btnUploadEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnUploadEmployee.HelpText = "";
            this.btnUploadEmployee.Location = new System.Drawing.Point(6, 83);
            this.btnUploadEmployee.Name = "btnUploadEmployee";
            this.btnUploadEmployee.Size = new System.Drawing.Size(152, 24);
            this.btnUploadEmployee.TabIndex = 113;
            this.btnUploadEmployee.Text = "Upload nhân viên";
            this.btnUploadEmployee.Click += new System.EventHandler(this.btnUploadEmployee_Click);
            // 
            // btnDeleteEmployee
            // 
            this.btnDeleteEmployee.Appearance.Options.UseTextOptions = true;
            this.btnDeleteEmployee.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnDeleteEmployee.HelpText = "";
            this.btnDeleteEmployee.Location = new System.Drawing.Point(168, 83);
            this.btnDeleteEmployee.Name = "btnDeleteEmployee";
            this.btnDeleteEmployee.Size = new System.Drawing.Size(250, 24);
            this.btnDeleteEmployee.TabIndex = 114;
            this.btnDeleteEmployee.Text = "Xoá nhân viên";
            this.btnDeleteEmployee.Click += new System.EventHandler(this.btnDeleteEmployee_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Appearance.Options.UseTextOptions = true;
            this.btnConnect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnConnect.HelpText = "";
            this.btnConnect.Location = new System.Drawing.Point(6, 23);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(152, 24);
            this.btnConnect.TabIndex = 98;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.HelpText = "";
            this.lblInfo.Location = new System.Drawing.Point(257, 23);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(154, 24);
            this.lblInfo.TabIndex = 100;
            this.lblInfo.Text = "Hủy";
            // 
            // numPort
            // 
            this.numPort.HelpText = "";
            this.numPort.IsChanged = false;
            this.numPort.LabelLength = 200;
            this.numPort.LabelText = "Port";
            this.numPort.Location = new System.Drawing.Point(6, 94);
            this.numPort.Max = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(450, 24);
            this.numPort.TabIndex = 3;
            this.numPort.Text = "Port";
            // 
            // FrmDm_Aiview_Devices_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 545);
            this.Name = "FrmDm_Aiview_Devices_EditDetail";
            this.Text = "FrmDm_Aiview_Devices_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpGeneral)).EndInit();
            this.grpGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpActions)).EndInit();
            this.grpActions.ResumeLayout(false);
            this.grpActions.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Shared by the Connect, Upload and Delete handlers. It stays null until the first of them
        /// runs.
        /// </summary>
        private GARRERIA.HRMBusiness.TimeKeeping.Sdk.AIViewBKAV.AiViewSDK aiViewSdk = null;
        private IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIATextCom txtSerial;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIp;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpActions;
        private GARRERIA.Base.Controls.GARRERIAButton btnViewList;
        private GARRERIA.Base.Controls.GARRERIAButton btnManualTime;
        private System.Windows.Forms.RichTextBox rtbLog;
        private GARRERIA.Base.Controls.GARRERIAButton btnUploadEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton btnDeleteEmployee;
        private GARRERIA.Base.Controls.GARRERIAButton btnConnect;
        private GARRERIA.Base.Controls.GARRERIALabel lblInfo;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpGeneral;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkInUsed;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCreatedDate;
        private GARRERIA.Base.Controls.GARRERIATextCom txtHost;
        private GARRERIA.Base.Controls.GARRERIATextCom txtCreatedBy;
        private GARRERIA.Base.Controls.GARRERIATextCom txtUsername;
        private GARRERIA.Base.Controls.GARRERIAMemoCom memoDescription;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPassword;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIsActive;
        /// <summary>
        /// InitializeComponent limits this field to 0 through 65535. Its Text is bound to the PORT
        /// column and also parsed when the SDK client is built.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIANumericCom numPort;
    }
}
