namespace GARRERIA.POSUI.Sale
{
  partial class FrmPos_SendSms_Cd
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPos_SendSms_Cd));
      this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
      this.txtDate_Create = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.txtContent_Sms = new GARRERIA.Base.Controls.GARRERIAMemoCom();
      this.garreriaNumericCom1 = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.txtComments = new GARRERIA.Base.Controls.GARRERIATextCom();
      this.btnImport_Phone = new GARRERIA.Base.Controls.GARRERIAButton();
      this.cboStatus_Sms = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.chkGhiDe = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.btnUploadFile = new GARRERIA.Base.Controls.GARRERIAButton();
      this.btnDownloadFile = new GARRERIA.Base.Controls.GARRERIAButton();
      this.btnSend_Sms = new GARRERIA.Base.Controls.GARRERIAButton();
      this.btnExcel_Export = new GARRERIA.Base.Controls.GARRERIAButton();
      this.txtName_File = new GARRERIA.Base.Controls.GARRERIATextCom();
      this.panel_sms = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
      this.btnSend_Sms_VNPT = new GARRERIA.Base.Controls.GARRERIAButton();
      this.cboLabel_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.chkDATACODING = new GARRERIA.Base.Controls.GARRERIACheckCom();
      this.cboTemplate_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
      this.txtDateSend = new GARRERIA.Base.Controls.GARRERIADateCom();
      this.txtAmount = new GARRERIA.Base.Controls.GARRERIANumericCom();
      this.txtItem = new GARRERIA.Base.Controls.GARRERIATextCom();
      ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
      this.palMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
      this.palFill.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
      this.groupBottom.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
      this.groupHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
      this.palRight.SuspendLayout();
      this.txtContent_Sms.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panel_sms)).BeginInit();
      this.panel_sms.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolbar
      // 
      this.toolbar.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.toolbar.Size = new System.Drawing.Size(1049, 26);
      // 
      // palMain
      // 
      this.palMain.Margin = new System.Windows.Forms.Padding(2);
      this.palMain.Size = new System.Drawing.Size(1049, 468);
      // 
      // palFill
      // 
      this.palFill.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.palFill.Appearance.Options.UseBackColor = true;
      this.palFill.Margin = new System.Windows.Forms.Padding(2);
      this.palFill.Size = new System.Drawing.Size(913, 468);
      // 
      // groupBottom
      // 
      this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.groupBottom.Appearance.Options.UseBackColor = true;
      this.groupBottom.Controls.Add(this.panel_sms);
      this.groupBottom.Location = new System.Drawing.Point(0, 383);
      this.groupBottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.groupBottom.Size = new System.Drawing.Size(913, 62);
      // 
      // groupBottom0
      // 
      this.groupBottom0.Location = new System.Drawing.Point(0, 445);
      this.groupBottom0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.groupBottom0.Size = new System.Drawing.Size(913, 23);
      // 
      // groupHeader
      // 
      this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.groupHeader.Appearance.Options.UseBackColor = true;
      this.groupHeader.Controls.Add(this.txtItem);
      this.groupHeader.Controls.Add(this.txtAmount);
      this.groupHeader.Controls.Add(this.txtDateSend);
      this.groupHeader.Controls.Add(this.cboTemplate_Id);
      this.groupHeader.Controls.Add(this.cboLabel_Id);
      this.groupHeader.Controls.Add(this.chkGhiDe);
      this.groupHeader.Controls.Add(this.chkDATACODING);
      this.groupHeader.Controls.Add(this.btnDownloadFile);
      this.groupHeader.Controls.Add(this.btnUploadFile);
      this.groupHeader.Controls.Add(this.btnImport_Phone);
      this.groupHeader.Controls.Add(this.txtName_File);
      this.groupHeader.Controls.Add(this.txtComments);
      this.groupHeader.Controls.Add(this.txtContent_Sms);
      this.groupHeader.Controls.Add(this.txtDate_Create);
      this.groupHeader.Controls.Add(this.txtOrganization_Id);
      this.groupHeader.Location = new System.Drawing.Point(0, 24);
      this.groupHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.groupHeader.Size = new System.Drawing.Size(913, 243);
      // 
      // groupGrid
      // 
      this.groupGrid.Location = new System.Drawing.Point(0, 267);
      this.groupGrid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.groupGrid.Size = new System.Drawing.Size(913, 116);
      // 
      // palExtTop
      // 
      this.palExtTop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.palExtTop.Size = new System.Drawing.Size(913, 24);
      // 
      // palRight
      // 
      this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.palRight.Appearance.Options.UseBackColor = true;
      this.palRight.Location = new System.Drawing.Point(913, 0);
      this.palRight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      // 
      // txtOrganization_Id
      // 
      this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
      this.txtOrganization_Id.Condition = "";
      this.txtOrganization_Id.DisplayName = "";
      this.txtOrganization_Id.HelpText = "";
      this.txtOrganization_Id.IsChanged = false;
      this.txtOrganization_Id.LabelText = "Đơn vị";
      this.txtOrganization_Id.Location = new System.Drawing.Point(12, 6);
      this.txtOrganization_Id.Name = "txtOrganization_Id";
      this.txtOrganization_Id.Size = new System.Drawing.Size(462, 20);
      this.txtOrganization_Id.TabIndex = 0;
      this.txtOrganization_Id.Text = "Đơn vị";
      this.txtOrganization_Id.TextIDLength = 82;
      this.txtOrganization_Id.TextNameLength = 300;
      this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
      this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
      // 
      // txtDate_Create
      // 
      this.txtDate_Create.BackColor = System.Drawing.Color.Transparent;
      this.txtDate_Create.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.txtDate_Create.HelpText = "";
      this.txtDate_Create.IsChanged = false;
      this.txtDate_Create.LabelText = "Ngày tạo";
      this.txtDate_Create.Location = new System.Drawing.Point(480, 6);
      this.txtDate_Create.Name = "txtDate_Create";
      this.txtDate_Create.Size = new System.Drawing.Size(192, 20);
      this.txtDate_Create.TabIndex = 1;
      this.txtDate_Create.Text = "Ngày tạo";
      // 
      // txtContent_Sms
      // 
      this.txtContent_Sms.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtContent_Sms.Controls.Add(this.garreriaNumericCom1);
      this.txtContent_Sms.HelpText = "";
      this.txtContent_Sms.LabelLength = 891;
      this.txtContent_Sms.LabelPosition = GARRERIA.Base.Controls.Position.Top;
      this.txtContent_Sms.LabelText = "Nội dung mặc định";
      this.txtContent_Sms.Location = new System.Drawing.Point(12, 53);
      this.txtContent_Sms.Name = "txtContent_Sms";
      this.txtContent_Sms.Size = new System.Drawing.Size(891, 101);
      this.txtContent_Sms.TabIndex = 2;
      this.txtContent_Sms.Text = "Nội dung mặc định";
      // 
      // garreriaNumericCom1
      // 
      this.garreriaNumericCom1.BackColor = System.Drawing.Color.Transparent;
      this.garreriaNumericCom1.HelpText = "";
      this.garreriaNumericCom1.IsChanged = false;
      this.garreriaNumericCom1.LabelText = "";
      this.garreriaNumericCom1.Location = new System.Drawing.Point(552, 103);
      this.garreriaNumericCom1.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.garreriaNumericCom1.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.garreriaNumericCom1.Name = "garreriaNumericCom1";
      this.garreriaNumericCom1.Size = new System.Drawing.Size(160, 20);
      this.garreriaNumericCom1.TabIndex = 10;
      // 
      // txtComments
      // 
      this.txtComments.BackColor = System.Drawing.Color.Transparent;
      this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtComments.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.txtComments.HelpText = "";
      this.txtComments.LabelText = "Ghi chú";
      this.txtComments.Location = new System.Drawing.Point(12, 156);
      this.txtComments.Name = "txtComments";
      this.txtComments.Size = new System.Drawing.Size(891, 20);
      this.txtComments.TabIndex = 3;
      this.txtComments.Text = "Ghi chú";
      // 
      // btnImport_Phone
      // 
      this.btnImport_Phone.HelpText = "";
      this.btnImport_Phone.Image = ((System.Drawing.Image)(resources.GetObject("btnImport_Phone.Image")));
      this.btnImport_Phone.Location = new System.Drawing.Point(9, 206);
      this.btnImport_Phone.Name = "btnImport_Phone";
      this.btnImport_Phone.Size = new System.Drawing.Size(124, 23);
      this.btnImport_Phone.TabIndex = 4;
      this.btnImport_Phone.Text = "Chọn đối tượng gửi";
      this.btnImport_Phone.ToolTip = "Chọn danh sách số điện thoại từ danh mục đối tượng";
      this.btnImport_Phone.Click += new System.EventHandler(this.btnImport_Phone_Click);
      // 
      // cboStatus_Sms
      // 
      this.cboStatus_Sms.BackColor = System.Drawing.Color.Transparent;
      this.cboStatus_Sms.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.cboStatus_Sms.HelpText = "";
      this.cboStatus_Sms.IsChanged = false;
      this.cboStatus_Sms.LabelText = "Trạng thái";
      this.cboStatus_Sms.Location = new System.Drawing.Point(12, 33);
      this.cboStatus_Sms.Name = "cboStatus_Sms";
      this.cboStatus_Sms.Size = new System.Drawing.Size(249, 20);
      this.cboStatus_Sms.TabIndex = 5;
      this.cboStatus_Sms.Text = "Trạng thái";
      // 
      // chkGhiDe
      // 
      this.chkGhiDe.BackColor = System.Drawing.Color.Transparent;
      this.chkGhiDe.HelpText = "";
      this.chkGhiDe.LabelLenght = 51;
      this.chkGhiDe.LabelText = "Là ghi đè";
      this.chkGhiDe.Location = new System.Drawing.Point(139, 207);
      this.chkGhiDe.Name = "chkGhiDe";
      this.chkGhiDe.Size = new System.Drawing.Size(71, 20);
      this.chkGhiDe.TabIndex = 6;
      this.chkGhiDe.Text = "Là ghi đè";
      // 
      // btnUploadFile
      // 
      this.btnUploadFile.HelpText = "";
      this.btnUploadFile.Image = ((System.Drawing.Image)(resources.GetObject("btnUploadFile.Image")));
      this.btnUploadFile.Location = new System.Drawing.Point(284, 206);
      this.btnUploadFile.Name = "btnUploadFile";
      this.btnUploadFile.Size = new System.Drawing.Size(126, 23);
      this.btnUploadFile.TabIndex = 4;
      this.btnUploadFile.Text = "Tải lên file đính kèm";
      this.btnUploadFile.ToolTip = "Chọn danh sách số điện thoại từ danh mục đối tượng";
      this.btnUploadFile.Click += new System.EventHandler(this.btnUpLoadFile_Click);
      // 
      // btnDownloadFile
      // 
      this.btnDownloadFile.HelpText = "";
      this.btnDownloadFile.Image = ((System.Drawing.Image)(resources.GetObject("btnDownloadFile.Image")));
      this.btnDownloadFile.Location = new System.Drawing.Point(416, 206);
      this.btnDownloadFile.Name = "btnDownloadFile";
      this.btnDownloadFile.Size = new System.Drawing.Size(139, 23);
      this.btnDownloadFile.TabIndex = 4;
      this.btnDownloadFile.Text = "Tải xuống file đính kèm";
      this.btnDownloadFile.ToolTip = "Chọn danh sách số điện thoại từ danh mục đối tượng";
      this.btnDownloadFile.Click += new System.EventHandler(this.btnDownloadFile_Click);
      // 
      // btnSend_Sms
      // 
      this.btnSend_Sms.HelpText = "";
      this.btnSend_Sms.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_Sms.Image")));
      this.btnSend_Sms.Location = new System.Drawing.Point(267, 32);
      this.btnSend_Sms.Name = "btnSend_Sms";
      this.btnSend_Sms.Size = new System.Drawing.Size(249, 23);
      this.btnSend_Sms.TabIndex = 4;
      this.btnSend_Sms.Text = "Gửi tin nhắn CSKH";
      this.btnSend_Sms.ToolTip = "Gửi tin nhắn CSKH";
      this.btnSend_Sms.Click += new System.EventHandler(this.btnSend_Sms_Click);
      // 
      // btnExcel_Export
      // 
      this.btnExcel_Export.HelpText = "";
      this.btnExcel_Export.Image = ((System.Drawing.Image)(resources.GetObject("btnExcel_Export.Image")));
      this.btnExcel_Export.Location = new System.Drawing.Point(12, 6);
      this.btnExcel_Export.Name = "btnExcel_Export";
      this.btnExcel_Export.Size = new System.Drawing.Size(249, 23);
      this.btnExcel_Export.TabIndex = 8;
      this.btnExcel_Export.Text = "Xuất file excel (Để gửi tin nhắn QC)";
      this.btnExcel_Export.ToolTip = "Xuất file excel để import vào hệ thống gửi tin nhắn Quảng Cáo trên Web Viettel";
      this.btnExcel_Export.Click += new System.EventHandler(this.btnExcel_Export_1_Click);
      // 
      // txtName_File
      // 
      this.txtName_File.BackColor = System.Drawing.Color.Transparent;
      this.txtName_File.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtName_File.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.txtName_File.HelpText = "";
      this.txtName_File.LabelLength = 60;
      this.txtName_File.LabelText = "Tên file";
      this.txtName_File.Location = new System.Drawing.Point(567, 208);
      this.txtName_File.Name = "txtName_File";
      this.txtName_File.Size = new System.Drawing.Size(339, 20);
      this.txtName_File.TabIndex = 3;
      this.txtName_File.Text = "Tên file";
      // 
      // panel_sms
      // 
      this.panel_sms.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.panel_sms.Appearance.Options.UseBackColor = true;
      this.panel_sms.BorderColor = System.Drawing.Color.Empty;
      this.panel_sms.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panel_sms.Controls.Add(this.btnSend_Sms_VNPT);
      this.panel_sms.Controls.Add(this.btnExcel_Export);
      this.panel_sms.Controls.Add(this.btnSend_Sms);
      this.panel_sms.Controls.Add(this.cboStatus_Sms);
      this.panel_sms.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel_sms.Location = new System.Drawing.Point(0, 0);
      this.panel_sms.Name = "panel_sms";
      this.panel_sms.NoBorderColor = true;
      this.panel_sms.ShowCaption = false;
      this.panel_sms.Size = new System.Drawing.Size(913, 62);
      this.panel_sms.SkinBackColor = System.Drawing.SystemColors.Control;
      this.panel_sms.TabIndex = 9;
      // 
      // btnSend_Sms_VNPT
      // 
      this.btnSend_Sms_VNPT.HelpText = "";
      this.btnSend_Sms_VNPT.Image = ((System.Drawing.Image)(resources.GetObject("btnSend_Sms_VNPT.Image")));
      this.btnSend_Sms_VNPT.Location = new System.Drawing.Point(521, 32);
      this.btnSend_Sms_VNPT.Name = "btnSend_Sms_VNPT";
      this.btnSend_Sms_VNPT.Size = new System.Drawing.Size(249, 23);
      this.btnSend_Sms_VNPT.TabIndex = 9;
      this.btnSend_Sms_VNPT.Text = "Gửi tin nhắn CSKH VNPT";
      this.btnSend_Sms_VNPT.ToolTip = "Gửi tin nhắn CSKH";
      this.btnSend_Sms_VNPT.Click += new System.EventHandler(this.btnSend_Sms_VNPT_Click);
      // 
      // cboLabel_Id
      // 
      this.cboLabel_Id.BackColor = System.Drawing.Color.Transparent;
      this.cboLabel_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.cboLabel_Id.HelpText = "";
      this.cboLabel_Id.IsChanged = false;
      this.cboLabel_Id.LabelText = "LabelID";
      this.cboLabel_Id.Location = new System.Drawing.Point(480, 30);
      this.cboLabel_Id.Name = "cboLabel_Id";
      this.cboLabel_Id.Size = new System.Drawing.Size(423, 20);
      this.cboLabel_Id.TabIndex = 7;
      this.cboLabel_Id.Text = "LabelID";
      // 
      // chkDATACODING
      // 
      this.chkDATACODING.BackColor = System.Drawing.Color.Transparent;
      this.chkDATACODING.HelpText = "";
      this.chkDATACODING.LabelLenght = 76;
      this.chkDATACODING.LabelText = "Tin nhắn có dấu";
      this.chkDATACODING.Location = new System.Drawing.Point(219, 208);
      this.chkDATACODING.Name = "chkDATACODING";
      this.chkDATACODING.Size = new System.Drawing.Size(96, 20);
      this.chkDATACODING.TabIndex = 7;
      this.chkDATACODING.Text = "Tin nhắn có dấu";
      // 
      // cboTemplate_Id
      // 
      this.cboTemplate_Id.BackColor = System.Drawing.Color.Transparent;
      this.cboTemplate_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.cboTemplate_Id.HelpText = "";
      this.cboTemplate_Id.IsChanged = false;
      this.cboTemplate_Id.LabelText = "TemplateID";
      this.cboTemplate_Id.Location = new System.Drawing.Point(12, 30);
      this.cboTemplate_Id.Name = "cboTemplate_Id";
      this.cboTemplate_Id.Size = new System.Drawing.Size(423, 20);
      this.cboTemplate_Id.TabIndex = 8;
      this.cboTemplate_Id.Text = "TemplateID";
      this.cboTemplate_Id.ComboChange += new System.EventHandler(this.cboTemplate_Id_ComboChange);
      // 
      // txtDateSend
      // 
      this.txtDateSend.BackColor = System.Drawing.Color.Transparent;
      this.txtDateSend.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.txtDateSend.HelpText = "";
      this.txtDateSend.IsChanged = false;
      this.txtDateSend.LabelText = "Ngày gửi";
      this.txtDateSend.Location = new System.Drawing.Point(12, 182);
      this.txtDateSend.Name = "txtDateSend";
      this.txtDateSend.Size = new System.Drawing.Size(192, 20);
      this.txtDateSend.TabIndex = 9;
      this.txtDateSend.Text = "Ngày gửi";
      // 
      // txtAmount
      // 
      this.txtAmount.BackColor = System.Drawing.Color.Transparent;
      this.txtAmount.HelpText = "";
      this.txtAmount.IsChanged = false;
      this.txtAmount.LabelLength = 60;
      this.txtAmount.LabelText = "Số tiền";
      this.txtAmount.Location = new System.Drawing.Point(567, 182);
      this.txtAmount.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.txtAmount.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.txtAmount.Name = "txtAmount";
      this.txtAmount.Size = new System.Drawing.Size(339, 20);
      this.txtAmount.TabIndex = 10;
      this.txtAmount.Text = "Số tiền";
      // 
      // txtItem
      // 
      this.txtItem.BackColor = System.Drawing.Color.Transparent;
      this.txtItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
      this.txtItem.DisableBackColor = System.Drawing.Color.WhiteSmoke;
      this.txtItem.HelpText = "";
      this.txtItem.LabelText = "mã sản phẩm";
      this.txtItem.Location = new System.Drawing.Point(219, 182);
      this.txtItem.Name = "txtItem";
      this.txtItem.Size = new System.Drawing.Size(339, 20);
      this.txtItem.TabIndex = 11;
      this.txtItem.Text = "mã sản phẩm";
      // 
      // FrmPos_SendSms_Cd
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1049, 494);
      this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.Name = "FrmPos_SendSms_Cd";
      this.Text = "FrmPos_SendSms_Cd";
      ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
      this.palMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
      this.palFill.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
      this.groupBottom.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
      this.groupHeader.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
      this.palRight.ResumeLayout(false);
      this.txtContent_Sms.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panel_sms)).EndInit();
      this.panel_sms.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id;
    private GARRERIA.Base.Controls.GARRERIAButton btnExcel_Export;
    private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus_Sms;
    private GARRERIA.Base.Controls.GARRERIAButton btnSend_Sms;
    private GARRERIA.Base.Controls.GARRERIACheckCom chkGhiDe;
    private GARRERIA.Base.Controls.GARRERIAButton btnDownloadFile;
    private GARRERIA.Base.Controls.GARRERIAButton btnUploadFile;
    private GARRERIA.Base.Controls.GARRERIAButton btnImport_Phone;
    private GARRERIA.Base.Controls.GARRERIATextCom txtComments;
    private GARRERIA.Base.Controls.GARRERIAMemoCom txtContent_Sms;
    private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Create;
    private GARRERIA.Base.Controls.GARRERIATextCom txtName_File;
    private GARRERIA.Base.Controls.GARRERIAShadowPanel panel_sms;
    private GARRERIA.Base.Controls.GARRERIAButton btnSend_Sms_VNPT;
    private GARRERIA.Base.Controls.GARRERIAComboCom cboLabel_Id;
    private GARRERIA.Base.Controls.GARRERIACheckCom chkDATACODING;
    private GARRERIA.Base.Controls.GARRERIAComboCom cboTemplate_Id;
    private GARRERIA.Base.Controls.GARRERIADateCom txtDateSend;
    private GARRERIA.Base.Controls.GARRERIANumericCom txtAmount;
    private GARRERIA.Base.Controls.GARRERIANumericCom garreriaNumericCom1;
    private GARRERIA.Base.Controls.GARRERIATextCom txtItem;
  }
}
