namespace GARRERIA.POSUI.Sale
{
    partial class FrmPos_Notifications_Config_EditDetail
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
            this.layoutControl_Detail = new DevExpress.XtraLayout.LayoutControl();
            this.chkIs_Send_CHT = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIs_Send_QLKH = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtList_Pr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.btnList_Org = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtList_Org = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.btnDeleteTime = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnUpdateTime = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtStart_Time = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtEnd_Time = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtIs_Tv = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtBlock_Time_Send = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtLink_Api_Sms = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtPr_Key_Report = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnPr_Key_Report = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtDate_Modified = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtSend_Bcc = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtMobile_Phone_Other = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtSend_Cc = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtSend_To_Other = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtIs_Send_Sms = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtIs_Send_Email = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtForm_Email = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtForm_Sms = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtComments = new GARRERIA.Base.Controls.GARRERIAMemoCom();
            this.txtNotifications_Type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtLabel_ID = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtIndex_Type = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.txtTemplate_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtNotifications_Id = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laytxtNotifications_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtTemplate_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtIndex_Type = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtNotifications_Type = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtLabel_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtComments = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtForm_Sms = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtForm_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtIs_Send_Email = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtIs_Send_Sms = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtSend_To_Other = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtSend_Cc = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtMobile_Phone_Other = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtSend_Bcc = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtActive = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtDate_Modified = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtOrganization_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnPr_Key_Report = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtPr_Key_Report = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtLink_Api_Sms = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtBlock_Time_Send = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtIs_Tv = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtEnd_Time = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtStart_Time = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnUpdateTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnDeleteTime = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtList_Org = new DevExpress.XtraLayout.LayoutControlItem();
            this.laybtnList_Org = new DevExpress.XtraLayout.LayoutControlItem();
            this.laytxtList_Pr_Detail_Class_Id = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkIs_Send_QLKH = new DevExpress.XtraLayout.LayoutControlItem();
            this.laychkIs_Send_CHT = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).BeginInit();
            this.layoutControl_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotifications_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTemplate_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIndex_Type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotifications_Type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLabel_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtForm_Sms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtForm_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Send_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Send_Sms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_To_Other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_Cc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Other)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_Bcc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_Modified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnPr_Key_Report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Key_Report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLink_Api_Sms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBlock_Time_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Tv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEnd_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStart_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnDeleteTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Org)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnList_Org)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Pr_Detail_Class_Id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Send_QLKH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Send_CHT)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.toolbar.Size = new System.Drawing.Size(1022, 32);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Controls.Add(this.layoutControl_Detail);
            this.palMain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1022, 340);
            // 
            // layoutControl_Detail
            // 
            this.layoutControl_Detail.Controls.Add(this.chkIs_Send_CHT);
            this.layoutControl_Detail.Controls.Add(this.chkIs_Send_QLKH);
            this.layoutControl_Detail.Controls.Add(this.txtList_Pr_Detail_Class_Id);
            this.layoutControl_Detail.Controls.Add(this.btnList_Org);
            this.layoutControl_Detail.Controls.Add(this.txtList_Org);
            this.layoutControl_Detail.Controls.Add(this.btnDeleteTime);
            this.layoutControl_Detail.Controls.Add(this.btnUpdateTime);
            this.layoutControl_Detail.Controls.Add(this.txtStart_Time);
            this.layoutControl_Detail.Controls.Add(this.txtEnd_Time);
            this.layoutControl_Detail.Controls.Add(this.txtIs_Tv);
            this.layoutControl_Detail.Controls.Add(this.txtBlock_Time_Send);
            this.layoutControl_Detail.Controls.Add(this.txtLink_Api_Sms);
            this.layoutControl_Detail.Controls.Add(this.txtPr_Key_Report);
            this.layoutControl_Detail.Controls.Add(this.btnPr_Key_Report);
            this.layoutControl_Detail.Controls.Add(this.txtOrganization_Id);
            this.layoutControl_Detail.Controls.Add(this.txtDate_Modified);
            this.layoutControl_Detail.Controls.Add(this.txtActive);
            this.layoutControl_Detail.Controls.Add(this.txtSend_Bcc);
            this.layoutControl_Detail.Controls.Add(this.txtMobile_Phone_Other);
            this.layoutControl_Detail.Controls.Add(this.txtSend_Cc);
            this.layoutControl_Detail.Controls.Add(this.txtSend_To_Other);
            this.layoutControl_Detail.Controls.Add(this.txtIs_Send_Sms);
            this.layoutControl_Detail.Controls.Add(this.txtIs_Send_Email);
            this.layoutControl_Detail.Controls.Add(this.txtForm_Email);
            this.layoutControl_Detail.Controls.Add(this.txtForm_Sms);
            this.layoutControl_Detail.Controls.Add(this.txtComments);
            this.layoutControl_Detail.Controls.Add(this.txtNotifications_Type);
            this.layoutControl_Detail.Controls.Add(this.txtLabel_ID);
            this.layoutControl_Detail.Controls.Add(this.txtIndex_Type);
            this.layoutControl_Detail.Controls.Add(this.txtTemplate_Id);
            this.layoutControl_Detail.Controls.Add(this.txtNotifications_Id);
            this.layoutControl_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Detail.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Detail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl_Detail.Name = "layoutControl_Detail";
            this.layoutControl_Detail.Root = this.layoutControlGroup1;
            this.layoutControl_Detail.Size = new System.Drawing.Size(1022, 340);
            this.layoutControl_Detail.TabIndex = 0;
            this.layoutControl_Detail.Text = "layoutControl1";
            // 
            // chkIs_Send_CHT
            // 
            this.chkIs_Send_CHT.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Send_CHT.HelpText = "";
            this.chkIs_Send_CHT.LabelLenght = 282;
            this.chkIs_Send_CHT.LabelText = "Gửi CHT";
            this.chkIs_Send_CHT.Location = new System.Drawing.Point(177, 471);
            this.chkIs_Send_CHT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIs_Send_CHT.Name = "chkIs_Send_CHT";
            this.chkIs_Send_CHT.Size = new System.Drawing.Size(300, 20);
            this.chkIs_Send_CHT.TabIndex = 33;
            this.chkIs_Send_CHT.Text = "Gửi CHT";
            // 
            // chkIs_Send_QLKH
            // 
            this.chkIs_Send_QLKH.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Send_QLKH.HelpText = "";
            this.chkIs_Send_QLKH.LabelLenght = 325;
            this.chkIs_Send_QLKH.LabelText = "Gửi QLKH";
            this.chkIs_Send_QLKH.Location = new System.Drawing.Point(646, 471);
            this.chkIs_Send_QLKH.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkIs_Send_QLKH.Name = "chkIs_Send_QLKH";
            this.chkIs_Send_QLKH.Size = new System.Drawing.Size(343, 20);
            this.chkIs_Send_QLKH.TabIndex = 32;
            this.chkIs_Send_QLKH.Text = "Gửi QLKH";
            // 
            // txtList_Pr_Detail_Class_Id
            // 
            this.txtList_Pr_Detail_Class_Id.LabelLength = 0;
            this.txtList_Pr_Detail_Class_Id.LabelText = "";
            this.txtList_Pr_Detail_Class_Id.Location = new System.Drawing.Point(177, 447);
            this.txtList_Pr_Detail_Class_Id.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtList_Pr_Detail_Class_Id.Name = "txtList_Pr_Detail_Class_Id";
            this.txtList_Pr_Detail_Class_Id.Size = new System.Drawing.Size(812, 20);
            this.txtList_Pr_Detail_Class_Id.TabIndex = 31;
            // 
            // btnList_Org
            // 
            this.btnList_Org.HelpText = "";
            this.btnList_Org.Location = new System.Drawing.Point(12, 594);
            this.btnList_Org.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnList_Org.Name = "btnList_Org";
            this.btnList_Org.Size = new System.Drawing.Size(487, 23);
            this.btnList_Org.StyleController = this.layoutControl_Detail;
            this.btnList_Org.TabIndex = 30;
            this.btnList_Org.Text = "Chọn danh sách đơn vị";
            this.btnList_Org.Click += new System.EventHandler(this.btnList_Org_Click);
            // 
            // txtList_Org
            // 
            this.txtList_Org.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtList_Org.HelpText = "";
            this.txtList_Org.LabelLength = 0;
            this.txtList_Org.LabelText = "";
            this.txtList_Org.Location = new System.Drawing.Point(668, 594);
            this.txtList_Org.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtList_Org.Name = "txtList_Org";
            this.txtList_Org.Size = new System.Drawing.Size(321, 23);
            this.txtList_Org.TabIndex = 29;
            // 
            // btnDeleteTime
            // 
            this.btnDeleteTime.HelpText = "";
            this.btnDeleteTime.Location = new System.Drawing.Point(194, 495);
            this.btnDeleteTime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDeleteTime.Name = "btnDeleteTime";
            this.btnDeleteTime.Size = new System.Drawing.Size(139, 23);
            this.btnDeleteTime.StyleController = this.layoutControl_Detail;
            this.btnDeleteTime.TabIndex = 28;
            this.btnDeleteTime.Text = "Xóa thời gian gửi";
            this.btnDeleteTime.Click += new System.EventHandler(this.btnDeleteTime_Click);
            // 
            // btnUpdateTime
            // 
            this.btnUpdateTime.HelpText = "";
            this.btnUpdateTime.Location = new System.Drawing.Point(12, 495);
            this.btnUpdateTime.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUpdateTime.Name = "btnUpdateTime";
            this.btnUpdateTime.Size = new System.Drawing.Size(178, 23);
            this.btnUpdateTime.StyleController = this.layoutControl_Detail;
            this.btnUpdateTime.TabIndex = 27;
            this.btnUpdateTime.Text = "Cập nhật thời gian gửi";
            this.btnUpdateTime.Click += new System.EventHandler(this.btnUpdateTime_Click);
            // 
            // txtStart_Time
            // 
            this.txtStart_Time.BackColor = System.Drawing.Color.Transparent;
            this.txtStart_Time.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtStart_Time.HelpText = "";
            this.txtStart_Time.IsChanged = false;
            this.txtStart_Time.LabelLength = 0;
            this.txtStart_Time.LabelText = "";
            this.txtStart_Time.Location = new System.Drawing.Point(502, 495);
            this.txtStart_Time.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtStart_Time.Name = "txtStart_Time";
            this.txtStart_Time.Size = new System.Drawing.Size(159, 23);
            this.txtStart_Time.TabIndex = 26;
            // 
            // txtEnd_Time
            // 
            this.txtEnd_Time.BackColor = System.Drawing.Color.Transparent;
            this.txtEnd_Time.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtEnd_Time.HelpText = "";
            this.txtEnd_Time.IsChanged = false;
            this.txtEnd_Time.LabelLength = 0;
            this.txtEnd_Time.LabelText = "";
            this.txtEnd_Time.Location = new System.Drawing.Point(830, 495);
            this.txtEnd_Time.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtEnd_Time.Name = "txtEnd_Time";
            this.txtEnd_Time.Size = new System.Drawing.Size(159, 23);
            this.txtEnd_Time.TabIndex = 25;
            // 
            // txtIs_Tv
            // 
            this.txtIs_Tv.BackColor = System.Drawing.Color.Transparent;
            this.txtIs_Tv.HelpText = "";
            this.txtIs_Tv.LabelLenght = 794;
            this.txtIs_Tv.LabelText = "Là có dấu";
            this.txtIs_Tv.Location = new System.Drawing.Point(177, 546);
            this.txtIs_Tv.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtIs_Tv.Name = "txtIs_Tv";
            this.txtIs_Tv.Size = new System.Drawing.Size(812, 20);
            this.txtIs_Tv.TabIndex = 24;
            this.txtIs_Tv.Text = "Là có dấu";
            // 
            // txtBlock_Time_Send
            // 
            this.txtBlock_Time_Send.BackColor = System.Drawing.Color.Transparent;
            this.txtBlock_Time_Send.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtBlock_Time_Send.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBlock_Time_Send.HelpText = "";
            this.txtBlock_Time_Send.LabelLength = 0;
            this.txtBlock_Time_Send.LabelText = "";
            this.txtBlock_Time_Send.Location = new System.Drawing.Point(177, 522);
            this.txtBlock_Time_Send.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBlock_Time_Send.Name = "txtBlock_Time_Send";
            this.txtBlock_Time_Send.Size = new System.Drawing.Size(812, 20);
            this.txtBlock_Time_Send.TabIndex = 23;
            // 
            // txtLink_Api_Sms
            // 
            this.txtLink_Api_Sms.BackColor = System.Drawing.Color.Transparent;
            this.txtLink_Api_Sms.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtLink_Api_Sms.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLink_Api_Sms.HelpText = "";
            this.txtLink_Api_Sms.LabelLength = 0;
            this.txtLink_Api_Sms.LabelText = "";
            this.txtLink_Api_Sms.Location = new System.Drawing.Point(177, 279);
            this.txtLink_Api_Sms.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLink_Api_Sms.Name = "txtLink_Api_Sms";
            this.txtLink_Api_Sms.Size = new System.Drawing.Size(812, 20);
            this.txtLink_Api_Sms.TabIndex = 22;
            // 
            // txtPr_Key_Report
            // 
            this.txtPr_Key_Report.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Key_Report.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtPr_Key_Report.HelpText = "";
            this.txtPr_Key_Report.IsChanged = false;
            this.txtPr_Key_Report.LabelLength = 0;
            this.txtPr_Key_Report.LabelText = "";
            this.txtPr_Key_Report.Location = new System.Drawing.Point(177, 132);
            this.txtPr_Key_Report.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtPr_Key_Report.Name = "txtPr_Key_Report";
            this.txtPr_Key_Report.Size = new System.Drawing.Size(586, 23);
            this.txtPr_Key_Report.TabIndex = 21;
            // 
            // btnPr_Key_Report
            // 
            this.btnPr_Key_Report.HelpText = "";
            this.btnPr_Key_Report.Location = new System.Drawing.Point(767, 132);
            this.btnPr_Key_Report.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPr_Key_Report.Name = "btnPr_Key_Report";
            this.btnPr_Key_Report.Size = new System.Drawing.Size(222, 23);
            this.btnPr_Key_Report.StyleController = this.layoutControl_Detail;
            this.btnPr_Key_Report.TabIndex = 20;
            this.btnPr_Key_Report.Text = "Chọn mẫu phiếu";
            this.btnPr_Key_Report.Click += new System.EventHandler(this.btnPr_Key_Report_Click);
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelLength = 0;
            this.txtOrganization_Id.LabelText = "";
            this.txtOrganization_Id.Location = new System.Drawing.Point(177, 423);
            this.txtOrganization_Id.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(812, 20);
            this.txtOrganization_Id.TabIndex = 19;
            this.txtOrganization_Id.TextIDLength = 145;
            this.txtOrganization_Id.TextNameLength = 667;
            this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtDate_Modified
            // 
            this.txtDate_Modified.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Modified.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Modified.HelpText = "";
            this.txtDate_Modified.IsChanged = false;
            this.txtDate_Modified.LabelLength = 0;
            this.txtDate_Modified.LabelText = "";
            this.txtDate_Modified.Location = new System.Drawing.Point(177, 399);
            this.txtDate_Modified.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtDate_Modified.Name = "txtDate_Modified";
            this.txtDate_Modified.Size = new System.Drawing.Size(812, 20);
            this.txtDate_Modified.TabIndex = 18;
            // 
            // txtActive
            // 
            this.txtActive.BackColor = System.Drawing.Color.Transparent;
            this.txtActive.HelpText = "";
            this.txtActive.LabelLenght = 794;
            this.txtActive.LabelText = "Active";
            this.txtActive.Location = new System.Drawing.Point(177, 570);
            this.txtActive.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtActive.Name = "txtActive";
            this.txtActive.Size = new System.Drawing.Size(812, 20);
            this.txtActive.TabIndex = 17;
            this.txtActive.Text = "Active";
            // 
            // txtSend_Bcc
            // 
            this.txtSend_Bcc.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSend_Bcc.HelpText = "";
            this.txtSend_Bcc.LabelLength = 0;
            this.txtSend_Bcc.LabelText = "";
            this.txtSend_Bcc.Location = new System.Drawing.Point(177, 351);
            this.txtSend_Bcc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSend_Bcc.Name = "txtSend_Bcc";
            this.txtSend_Bcc.Size = new System.Drawing.Size(812, 20);
            this.txtSend_Bcc.TabIndex = 16;
            // 
            // txtMobile_Phone_Other
            // 
            this.txtMobile_Phone_Other.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtMobile_Phone_Other.HelpText = "";
            this.txtMobile_Phone_Other.LabelLength = 0;
            this.txtMobile_Phone_Other.LabelText = "";
            this.txtMobile_Phone_Other.Location = new System.Drawing.Point(177, 375);
            this.txtMobile_Phone_Other.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMobile_Phone_Other.Name = "txtMobile_Phone_Other";
            this.txtMobile_Phone_Other.Size = new System.Drawing.Size(812, 20);
            this.txtMobile_Phone_Other.TabIndex = 15;
            // 
            // txtSend_Cc
            // 
            this.txtSend_Cc.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSend_Cc.HelpText = "";
            this.txtSend_Cc.LabelLength = 0;
            this.txtSend_Cc.LabelText = "";
            this.txtSend_Cc.Location = new System.Drawing.Point(177, 327);
            this.txtSend_Cc.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSend_Cc.Name = "txtSend_Cc";
            this.txtSend_Cc.Size = new System.Drawing.Size(812, 20);
            this.txtSend_Cc.TabIndex = 14;
            // 
            // txtSend_To_Other
            // 
            this.txtSend_To_Other.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtSend_To_Other.HelpText = "";
            this.txtSend_To_Other.LabelLength = 0;
            this.txtSend_To_Other.LabelText = "";
            this.txtSend_To_Other.Location = new System.Drawing.Point(177, 303);
            this.txtSend_To_Other.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSend_To_Other.Name = "txtSend_To_Other";
            this.txtSend_To_Other.Size = new System.Drawing.Size(812, 20);
            this.txtSend_To_Other.TabIndex = 13;
            // 
            // txtIs_Send_Sms
            // 
            this.txtIs_Send_Sms.BackColor = System.Drawing.Color.Transparent;
            this.txtIs_Send_Sms.HelpText = "";
            this.txtIs_Send_Sms.LabelLenght = 794;
            this.txtIs_Send_Sms.LabelText = "Gửi tin nhắn";
            this.txtIs_Send_Sms.Location = new System.Drawing.Point(177, 255);
            this.txtIs_Send_Sms.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtIs_Send_Sms.Name = "txtIs_Send_Sms";
            this.txtIs_Send_Sms.Size = new System.Drawing.Size(812, 20);
            this.txtIs_Send_Sms.TabIndex = 12;
            this.txtIs_Send_Sms.Text = "Gửi tin nhắn";
            // 
            // txtIs_Send_Email
            // 
            this.txtIs_Send_Email.BackColor = System.Drawing.Color.Transparent;
            this.txtIs_Send_Email.HelpText = "";
            this.txtIs_Send_Email.LabelLenght = 794;
            this.txtIs_Send_Email.LabelText = "Gửi mail";
            this.txtIs_Send_Email.Location = new System.Drawing.Point(177, 231);
            this.txtIs_Send_Email.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtIs_Send_Email.Name = "txtIs_Send_Email";
            this.txtIs_Send_Email.Size = new System.Drawing.Size(812, 20);
            this.txtIs_Send_Email.TabIndex = 11;
            this.txtIs_Send_Email.Text = "Gửi mail";
            // 
            // txtForm_Email
            // 
            this.txtForm_Email.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtForm_Email.HelpText = "";
            this.txtForm_Email.LabelLength = 0;
            this.txtForm_Email.LabelText = "";
            this.txtForm_Email.Location = new System.Drawing.Point(177, 207);
            this.txtForm_Email.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtForm_Email.Name = "txtForm_Email";
            this.txtForm_Email.Size = new System.Drawing.Size(812, 20);
            this.txtForm_Email.TabIndex = 10;
            // 
            // txtForm_Sms
            // 
            this.txtForm_Sms.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtForm_Sms.HelpText = "";
            this.txtForm_Sms.LabelLength = 0;
            this.txtForm_Sms.LabelText = "";
            this.txtForm_Sms.Location = new System.Drawing.Point(177, 183);
            this.txtForm_Sms.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtForm_Sms.Name = "txtForm_Sms";
            this.txtForm_Sms.Size = new System.Drawing.Size(812, 20);
            this.txtForm_Sms.TabIndex = 9;
            // 
            // txtComments
            // 
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelLength = 0;
            this.txtComments.LabelText = "";
            this.txtComments.Location = new System.Drawing.Point(177, 159);
            this.txtComments.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(812, 20);
            this.txtComments.TabIndex = 8;
            // 
            // txtNotifications_Type
            // 
            this.txtNotifications_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtNotifications_Type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotifications_Type.HelpText = "";
            this.txtNotifications_Type.IsChanged = false;
            this.txtNotifications_Type.LabelLength = 0;
            this.txtNotifications_Type.LabelText = "";
            this.txtNotifications_Type.Location = new System.Drawing.Point(177, 60);
            this.txtNotifications_Type.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNotifications_Type.Name = "txtNotifications_Type";
            this.txtNotifications_Type.Size = new System.Drawing.Size(812, 20);
            this.txtNotifications_Type.TabIndex = 7;
            this.txtNotifications_Type.ComboChange += new System.EventHandler(this.txtNotifications_Type_ComboChange);
            // 
            // txtLabel_ID
            // 
            this.txtLabel_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtLabel_ID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLabel_ID.HelpText = "";
            this.txtLabel_ID.IsChanged = false;
            this.txtLabel_ID.LabelLength = 0;
            this.txtLabel_ID.LabelText = "";
            this.txtLabel_ID.Location = new System.Drawing.Point(177, 84);
            this.txtLabel_ID.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLabel_ID.Name = "txtLabel_ID";
            this.txtLabel_ID.Size = new System.Drawing.Size(812, 20);
            this.txtLabel_ID.TabIndex = 7;
            // 
            // txtIndex_Type
            // 
            this.txtIndex_Type.BackColor = System.Drawing.Color.Transparent;
            this.txtIndex_Type.HelpText = "";
            this.txtIndex_Type.IsChanged = false;
            this.txtIndex_Type.LabelLength = 0;
            this.txtIndex_Type.LabelText = "";
            this.txtIndex_Type.Location = new System.Drawing.Point(177, 108);
            this.txtIndex_Type.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtIndex_Type.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIndex_Type.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtIndex_Type.Name = "txtIndex_Type";
            this.txtIndex_Type.Size = new System.Drawing.Size(812, 20);
            this.txtIndex_Type.TabIndex = 6;
            // 
            // txtTemplate_Id
            // 
            this.txtTemplate_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtTemplate_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTemplate_Id.HelpText = "";
            this.txtTemplate_Id.IsChanged = false;
            this.txtTemplate_Id.LabelLength = 0;
            this.txtTemplate_Id.LabelText = "";
            this.txtTemplate_Id.Location = new System.Drawing.Point(177, 36);
            this.txtTemplate_Id.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTemplate_Id.Name = "txtTemplate_Id";
            this.txtTemplate_Id.Size = new System.Drawing.Size(812, 20);
            this.txtTemplate_Id.TabIndex = 5;
            this.txtTemplate_Id.ComboChange += new System.EventHandler(this.txtTemplate_Id_ComboChange);
            // 
            // txtNotifications_Id
            // 
            this.txtNotifications_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtNotifications_Id.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNotifications_Id.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtNotifications_Id.HelpText = "";
            this.txtNotifications_Id.LabelLength = 0;
            this.txtNotifications_Id.LabelText = "";
            this.txtNotifications_Id.Location = new System.Drawing.Point(177, 12);
            this.txtNotifications_Id.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtNotifications_Id.Name = "txtNotifications_Id";
            this.txtNotifications_Id.Size = new System.Drawing.Size(812, 20);
            this.txtNotifications_Id.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laytxtNotifications_Id,
            this.laytxtTemplate_Id,
            this.laytxtIndex_Type,
            this.laytxtNotifications_Type,
            this.laytxtLabel_ID,
            this.laytxtComments,
            this.laytxtForm_Sms,
            this.laytxtForm_Email,
            this.laytxtIs_Send_Email,
            this.laytxtIs_Send_Sms,
            this.laytxtSend_To_Other,
            this.laytxtSend_Cc,
            this.laytxtMobile_Phone_Other,
            this.laytxtSend_Bcc,
            this.laytxtActive,
            this.laytxtDate_Modified,
            this.laytxtOrganization_Id,
            this.laybtnPr_Key_Report,
            this.laytxtPr_Key_Report,
            this.laytxtLink_Api_Sms,
            this.laytxtBlock_Time_Send,
            this.laytxtIs_Tv,
            this.laytxtEnd_Time,
            this.laytxtStart_Time,
            this.laybtnUpdateTime,
            this.laybtnDeleteTime,
            this.laytxtList_Org,
            this.laybtnList_Org,
            this.laytxtList_Pr_Detail_Class_Id,
            this.laychkIs_Send_QLKH,
            this.laychkIs_Send_CHT});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1001, 629);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laytxtNotifications_Id
            // 
            this.laytxtNotifications_Id.Control = this.txtNotifications_Id;
            this.laytxtNotifications_Id.CustomizationFormText = "laytxtNotifications_Id";
            this.laytxtNotifications_Id.Location = new System.Drawing.Point(0, 0);
            this.laytxtNotifications_Id.Name = "laytxtNotifications_Id";
            this.laytxtNotifications_Id.Size = new System.Drawing.Size(981, 24);
            this.laytxtNotifications_Id.Text = "laytxtNotifications_Id";
            this.laytxtNotifications_Id.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtTemplate_Id
            // 
            this.laytxtTemplate_Id.Control = this.txtTemplate_Id;
            this.laytxtTemplate_Id.CustomizationFormText = "laytxtTemplate_Id";
            this.laytxtTemplate_Id.Location = new System.Drawing.Point(0, 24);
            this.laytxtTemplate_Id.Name = "laytxtTemplate_Id";
            this.laytxtTemplate_Id.Size = new System.Drawing.Size(981, 24);
            this.laytxtTemplate_Id.Text = "laytxtTemplate_Id";
            this.laytxtTemplate_Id.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtIndex_Type
            // 
            this.laytxtIndex_Type.Control = this.txtIndex_Type;
            this.laytxtIndex_Type.CustomizationFormText = "laytxtIndex_Type";
            this.laytxtIndex_Type.Location = new System.Drawing.Point(0, 96);
            this.laytxtIndex_Type.Name = "laytxtIndex_Type";
            this.laytxtIndex_Type.Size = new System.Drawing.Size(981, 24);
            this.laytxtIndex_Type.Text = "laytxtIndex_Type";
            this.laytxtIndex_Type.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtNotifications_Type
            // 
            this.laytxtNotifications_Type.Control = this.txtNotifications_Type;
            this.laytxtNotifications_Type.CustomizationFormText = "laytxtNotifications_Type";
            this.laytxtNotifications_Type.Location = new System.Drawing.Point(0, 48);
            this.laytxtNotifications_Type.Name = "laytxtNotifications_Type";
            this.laytxtNotifications_Type.Size = new System.Drawing.Size(981, 24);
            this.laytxtNotifications_Type.Text = "laytxtNotifications_Type";
            this.laytxtNotifications_Type.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtLabel_ID
            // 
            this.laytxtLabel_ID.Control = this.txtLabel_ID;
            this.laytxtLabel_ID.CustomizationFormText = "laytxtLabel_ID";
            this.laytxtLabel_ID.Location = new System.Drawing.Point(0, 72);
            this.laytxtLabel_ID.Name = "laytxtLabel_ID";
            this.laytxtLabel_ID.Size = new System.Drawing.Size(981, 24);
            this.laytxtLabel_ID.Text = "laytxtLabel_ID";
            this.laytxtLabel_ID.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtComments
            // 
            this.laytxtComments.Control = this.txtComments;
            this.laytxtComments.CustomizationFormText = "laytxtComments";
            this.laytxtComments.Location = new System.Drawing.Point(0, 147);
            this.laytxtComments.Name = "laytxtComments";
            this.laytxtComments.Size = new System.Drawing.Size(981, 24);
            this.laytxtComments.Text = "laytxtComments";
            this.laytxtComments.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtForm_Sms
            // 
            this.laytxtForm_Sms.Control = this.txtForm_Sms;
            this.laytxtForm_Sms.CustomizationFormText = "laytxtForm_Sms";
            this.laytxtForm_Sms.Location = new System.Drawing.Point(0, 171);
            this.laytxtForm_Sms.Name = "laytxtForm_Sms";
            this.laytxtForm_Sms.Size = new System.Drawing.Size(981, 24);
            this.laytxtForm_Sms.Text = "laytxtForm_Sms";
            this.laytxtForm_Sms.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtForm_Email
            // 
            this.laytxtForm_Email.Control = this.txtForm_Email;
            this.laytxtForm_Email.CustomizationFormText = "laytxtForm_Email";
            this.laytxtForm_Email.Location = new System.Drawing.Point(0, 195);
            this.laytxtForm_Email.Name = "laytxtForm_Email";
            this.laytxtForm_Email.Size = new System.Drawing.Size(981, 24);
            this.laytxtForm_Email.Text = "laytxtForm_Email";
            this.laytxtForm_Email.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtIs_Send_Email
            // 
            this.laytxtIs_Send_Email.Control = this.txtIs_Send_Email;
            this.laytxtIs_Send_Email.CustomizationFormText = "laytxtIs_Send_Email";
            this.laytxtIs_Send_Email.Location = new System.Drawing.Point(0, 219);
            this.laytxtIs_Send_Email.Name = "laytxtIs_Send_Email";
            this.laytxtIs_Send_Email.Size = new System.Drawing.Size(981, 24);
            this.laytxtIs_Send_Email.Text = "laytxtIs_Send_Email";
            this.laytxtIs_Send_Email.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtIs_Send_Sms
            // 
            this.laytxtIs_Send_Sms.Control = this.txtIs_Send_Sms;
            this.laytxtIs_Send_Sms.CustomizationFormText = "laytxtIs_Send_Sms";
            this.laytxtIs_Send_Sms.Location = new System.Drawing.Point(0, 243);
            this.laytxtIs_Send_Sms.Name = "laytxtIs_Send_Sms";
            this.laytxtIs_Send_Sms.Size = new System.Drawing.Size(981, 24);
            this.laytxtIs_Send_Sms.Text = "laytxtIs_Send_Sms";
            this.laytxtIs_Send_Sms.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtSend_To_Other
            // 
            this.laytxtSend_To_Other.Control = this.txtSend_To_Other;
            this.laytxtSend_To_Other.CustomizationFormText = "laytxtSend_To_Other";
            this.laytxtSend_To_Other.Location = new System.Drawing.Point(0, 291);
            this.laytxtSend_To_Other.Name = "laytxtSend_To_Other";
            this.laytxtSend_To_Other.Size = new System.Drawing.Size(981, 24);
            this.laytxtSend_To_Other.Text = "laytxtSend_To_Other";
            this.laytxtSend_To_Other.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtSend_Cc
            // 
            this.laytxtSend_Cc.Control = this.txtSend_Cc;
            this.laytxtSend_Cc.CustomizationFormText = "laytxtSend_Cc";
            this.laytxtSend_Cc.Location = new System.Drawing.Point(0, 315);
            this.laytxtSend_Cc.Name = "laytxtSend_Cc";
            this.laytxtSend_Cc.Size = new System.Drawing.Size(981, 24);
            this.laytxtSend_Cc.Text = "laytxtSend_Cc";
            this.laytxtSend_Cc.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtMobile_Phone_Other
            // 
            this.laytxtMobile_Phone_Other.Control = this.txtMobile_Phone_Other;
            this.laytxtMobile_Phone_Other.CustomizationFormText = "laytxtMobile_Phone_Other";
            this.laytxtMobile_Phone_Other.Location = new System.Drawing.Point(0, 363);
            this.laytxtMobile_Phone_Other.Name = "laytxtMobile_Phone_Other";
            this.laytxtMobile_Phone_Other.Size = new System.Drawing.Size(981, 24);
            this.laytxtMobile_Phone_Other.Text = "laytxtMobile_Phone_Other";
            this.laytxtMobile_Phone_Other.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtSend_Bcc
            // 
            this.laytxtSend_Bcc.Control = this.txtSend_Bcc;
            this.laytxtSend_Bcc.CustomizationFormText = "laytxtSend_Bcc";
            this.laytxtSend_Bcc.Location = new System.Drawing.Point(0, 339);
            this.laytxtSend_Bcc.Name = "laytxtSend_Bcc";
            this.laytxtSend_Bcc.Size = new System.Drawing.Size(981, 24);
            this.laytxtSend_Bcc.Text = "laytxtSend_Bcc";
            this.laytxtSend_Bcc.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtActive
            // 
            this.laytxtActive.Control = this.txtActive;
            this.laytxtActive.CustomizationFormText = "laytxtActive";
            this.laytxtActive.Location = new System.Drawing.Point(0, 558);
            this.laytxtActive.Name = "laytxtActive";
            this.laytxtActive.Size = new System.Drawing.Size(981, 24);
            this.laytxtActive.Text = "laytxtActive";
            this.laytxtActive.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtDate_Modified
            // 
            this.laytxtDate_Modified.Control = this.txtDate_Modified;
            this.laytxtDate_Modified.CustomizationFormText = "laytxtDate_Modified";
            this.laytxtDate_Modified.Location = new System.Drawing.Point(0, 387);
            this.laytxtDate_Modified.Name = "laytxtDate_Modified";
            this.laytxtDate_Modified.Size = new System.Drawing.Size(981, 24);
            this.laytxtDate_Modified.Text = "laytxtDate_Modified";
            this.laytxtDate_Modified.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtOrganization_Id
            // 
            this.laytxtOrganization_Id.Control = this.txtOrganization_Id;
            this.laytxtOrganization_Id.CustomizationFormText = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.Location = new System.Drawing.Point(0, 411);
            this.laytxtOrganization_Id.Name = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.Size = new System.Drawing.Size(981, 24);
            this.laytxtOrganization_Id.Text = "laytxtOrganization_Id";
            this.laytxtOrganization_Id.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laybtnPr_Key_Report
            // 
            this.laybtnPr_Key_Report.Control = this.btnPr_Key_Report;
            this.laybtnPr_Key_Report.CustomizationFormText = "laybtnPr_Key_Report";
            this.laybtnPr_Key_Report.Location = new System.Drawing.Point(755, 120);
            this.laybtnPr_Key_Report.Name = "laybtnPr_Key_Report";
            this.laybtnPr_Key_Report.Size = new System.Drawing.Size(226, 27);
            this.laybtnPr_Key_Report.Text = "laybtnPr_Key_Report";
            this.laybtnPr_Key_Report.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnPr_Key_Report.TextToControlDistance = 0;
            this.laybtnPr_Key_Report.TextVisible = false;
            // 
            // laytxtPr_Key_Report
            // 
            this.laytxtPr_Key_Report.Control = this.txtPr_Key_Report;
            this.laytxtPr_Key_Report.CustomizationFormText = "laytxtPr_Key_Report";
            this.laytxtPr_Key_Report.Location = new System.Drawing.Point(0, 120);
            this.laytxtPr_Key_Report.Name = "laytxtPr_Key_Report";
            this.laytxtPr_Key_Report.Size = new System.Drawing.Size(755, 27);
            this.laytxtPr_Key_Report.Text = "laytxtPr_Key_Report";
            this.laytxtPr_Key_Report.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtLink_Api_Sms
            // 
            this.laytxtLink_Api_Sms.Control = this.txtLink_Api_Sms;
            this.laytxtLink_Api_Sms.CustomizationFormText = "laytxtLink_Api_Sms";
            this.laytxtLink_Api_Sms.Location = new System.Drawing.Point(0, 267);
            this.laytxtLink_Api_Sms.Name = "laytxtLink_Api_Sms";
            this.laytxtLink_Api_Sms.Size = new System.Drawing.Size(981, 24);
            this.laytxtLink_Api_Sms.Text = "laytxtLink_Api_Sms";
            this.laytxtLink_Api_Sms.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtBlock_Time_Send
            // 
            this.laytxtBlock_Time_Send.Control = this.txtBlock_Time_Send;
            this.laytxtBlock_Time_Send.CustomizationFormText = "laytxtBlock_Time_Send";
            this.laytxtBlock_Time_Send.Location = new System.Drawing.Point(0, 510);
            this.laytxtBlock_Time_Send.Name = "laytxtBlock_Time_Send";
            this.laytxtBlock_Time_Send.Size = new System.Drawing.Size(981, 24);
            this.laytxtBlock_Time_Send.Text = "laytxtBlock_Time_Send";
            this.laytxtBlock_Time_Send.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtIs_Tv
            // 
            this.laytxtIs_Tv.Control = this.txtIs_Tv;
            this.laytxtIs_Tv.CustomizationFormText = "laytxtIs_Tv";
            this.laytxtIs_Tv.Location = new System.Drawing.Point(0, 534);
            this.laytxtIs_Tv.Name = "laytxtIs_Tv";
            this.laytxtIs_Tv.Size = new System.Drawing.Size(981, 24);
            this.laytxtIs_Tv.Text = "laytxtIs_Tv";
            this.laytxtIs_Tv.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtEnd_Time
            // 
            this.laytxtEnd_Time.Control = this.txtEnd_Time;
            this.laytxtEnd_Time.CustomizationFormText = "laytxtEnd_Time";
            this.laytxtEnd_Time.Location = new System.Drawing.Point(653, 483);
            this.laytxtEnd_Time.Name = "laytxtEnd_Time";
            this.laytxtEnd_Time.Size = new System.Drawing.Size(328, 27);
            this.laytxtEnd_Time.Text = "laytxtEnd_Time";
            this.laytxtEnd_Time.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laytxtStart_Time
            // 
            this.laytxtStart_Time.Control = this.txtStart_Time;
            this.laytxtStart_Time.CustomizationFormText = "laytxtStart_Time";
            this.laytxtStart_Time.Location = new System.Drawing.Point(325, 483);
            this.laytxtStart_Time.Name = "laytxtStart_Time";
            this.laytxtStart_Time.Size = new System.Drawing.Size(328, 27);
            this.laytxtStart_Time.Text = "laytxtStart_Time";
            this.laytxtStart_Time.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laybtnUpdateTime
            // 
            this.laybtnUpdateTime.Control = this.btnUpdateTime;
            this.laybtnUpdateTime.CustomizationFormText = "laybtnUpdateTime";
            this.laybtnUpdateTime.Location = new System.Drawing.Point(0, 483);
            this.laybtnUpdateTime.Name = "laybtnUpdateTime";
            this.laybtnUpdateTime.Size = new System.Drawing.Size(182, 27);
            this.laybtnUpdateTime.Text = "laybtnUpdateTime";
            this.laybtnUpdateTime.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnUpdateTime.TextToControlDistance = 0;
            this.laybtnUpdateTime.TextVisible = false;
            // 
            // laybtnDeleteTime
            // 
            this.laybtnDeleteTime.Control = this.btnDeleteTime;
            this.laybtnDeleteTime.CustomizationFormText = "laybtnDeleteTime";
            this.laybtnDeleteTime.Location = new System.Drawing.Point(182, 483);
            this.laybtnDeleteTime.Name = "laybtnDeleteTime";
            this.laybtnDeleteTime.Size = new System.Drawing.Size(143, 27);
            this.laybtnDeleteTime.Text = "laybtnDeleteTime";
            this.laybtnDeleteTime.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnDeleteTime.TextToControlDistance = 0;
            this.laybtnDeleteTime.TextVisible = false;
            // 
            // laytxtList_Org
            // 
            this.laytxtList_Org.Control = this.txtList_Org;
            this.laytxtList_Org.CustomizationFormText = "laytxtList_Org";
            this.laytxtList_Org.Location = new System.Drawing.Point(491, 582);
            this.laytxtList_Org.Name = "laytxtList_Org";
            this.laytxtList_Org.Size = new System.Drawing.Size(490, 27);
            this.laytxtList_Org.Text = "laytxtList_Org";
            this.laytxtList_Org.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laybtnList_Org
            // 
            this.laybtnList_Org.Control = this.btnList_Org;
            this.laybtnList_Org.CustomizationFormText = "laybtnList_Org";
            this.laybtnList_Org.Location = new System.Drawing.Point(0, 582);
            this.laybtnList_Org.Name = "laybtnList_Org";
            this.laybtnList_Org.Size = new System.Drawing.Size(491, 27);
            this.laybtnList_Org.Text = "laybtnList_Org";
            this.laybtnList_Org.TextSize = new System.Drawing.Size(0, 0);
            this.laybtnList_Org.TextToControlDistance = 0;
            this.laybtnList_Org.TextVisible = false;
            // 
            // laytxtList_Pr_Detail_Class_Id
            // 
            this.laytxtList_Pr_Detail_Class_Id.Control = this.txtList_Pr_Detail_Class_Id;
            this.laytxtList_Pr_Detail_Class_Id.CustomizationFormText = "laytxtList_Pr_Detail_Class_Id";
            this.laytxtList_Pr_Detail_Class_Id.Location = new System.Drawing.Point(0, 435);
            this.laytxtList_Pr_Detail_Class_Id.Name = "laytxtList_Pr_Detail_Class_Id";
            this.laytxtList_Pr_Detail_Class_Id.Size = new System.Drawing.Size(981, 24);
            this.laytxtList_Pr_Detail_Class_Id.Text = "laytxtList_Pr_Detail_Class_Id";
            this.laytxtList_Pr_Detail_Class_Id.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laychkIs_Send_QLKH
            // 
            this.laychkIs_Send_QLKH.Control = this.chkIs_Send_QLKH;
            this.laychkIs_Send_QLKH.CustomizationFormText = "laychkIs_Send_QLKH";
            this.laychkIs_Send_QLKH.Location = new System.Drawing.Point(469, 459);
            this.laychkIs_Send_QLKH.Name = "laychkIs_Send_QLKH";
            this.laychkIs_Send_QLKH.Size = new System.Drawing.Size(512, 24);
            this.laychkIs_Send_QLKH.Text = "laychkIs_Send_QLKH";
            this.laychkIs_Send_QLKH.TextSize = new System.Drawing.Size(162, 16);
            // 
            // laychkIs_Send_CHT
            // 
            this.laychkIs_Send_CHT.Control = this.chkIs_Send_CHT;
            this.laychkIs_Send_CHT.CustomizationFormText = "laychkIs_Send_CHT";
            this.laychkIs_Send_CHT.Location = new System.Drawing.Point(0, 459);
            this.laychkIs_Send_CHT.Name = "laychkIs_Send_CHT";
            this.laychkIs_Send_CHT.Size = new System.Drawing.Size(469, 24);
            this.laychkIs_Send_CHT.Text = "laychkIs_Send_CHT";
            this.laychkIs_Send_CHT.TextSize = new System.Drawing.Size(162, 16);
            // 
            // FrmPos_Notifications_Config_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 372);
            this.Margin = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.Name = "FrmPos_Notifications_Config_EditDetail";
            this.Text = "FrmPos_Notifications_Config_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Detail)).EndInit();
            this.layoutControl_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotifications_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtTemplate_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIndex_Type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtNotifications_Type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLabel_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtForm_Sms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtForm_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Send_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Send_Sms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_To_Other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_Cc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtMobile_Phone_Other)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtSend_Bcc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtDate_Modified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtOrganization_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnPr_Key_Report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtPr_Key_Report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtLink_Api_Sms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtBlock_Time_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtIs_Tv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtEnd_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtStart_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnDeleteTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Org)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laybtnList_Org)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laytxtList_Pr_Detail_Class_Id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Send_QLKH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laychkIs_Send_CHT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Detail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Modified;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtActive;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtSend_Bcc;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtMobile_Phone_Other;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtSend_Cc;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtSend_To_Other;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtIs_Send_Sms;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtIs_Send_Email;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtForm_Email;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtForm_Sms;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtComments;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtNotifications_Type;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtLabel_ID;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtIndex_Type;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNotifications_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtTemplate_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtNotifications_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtTemplate_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtIndex_Type;
        private DevExpress.XtraLayout.LayoutControlItem laytxtNotifications_Type;
        private DevExpress.XtraLayout.LayoutControlItem laytxtLabel_ID;
        private DevExpress.XtraLayout.LayoutControlItem laytxtComments;
        private DevExpress.XtraLayout.LayoutControlItem laytxtForm_Sms;
        private DevExpress.XtraLayout.LayoutControlItem laytxtForm_Email;
        private DevExpress.XtraLayout.LayoutControlItem laytxtIs_Send_Email;
        private DevExpress.XtraLayout.LayoutControlItem laytxtIs_Send_Sms;
        private DevExpress.XtraLayout.LayoutControlItem laytxtSend_To_Other;
        private DevExpress.XtraLayout.LayoutControlItem laytxtSend_Cc;
        private DevExpress.XtraLayout.LayoutControlItem laytxtMobile_Phone_Other;
        private DevExpress.XtraLayout.LayoutControlItem laytxtSend_Bcc;
        private DevExpress.XtraLayout.LayoutControlItem laytxtActive;
        private DevExpress.XtraLayout.LayoutControlItem laytxtDate_Modified;
        private DevExpress.XtraLayout.LayoutControlItem laytxtOrganization_Id;
        private GARRERIA.Base.Controls.GARRERIAButton btnPr_Key_Report;
        private DevExpress.XtraLayout.LayoutControlItem laybtnPr_Key_Report;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtPr_Key_Report;
        private DevExpress.XtraLayout.LayoutControlItem laytxtPr_Key_Report;
        private GARRERIA.Base.Controls.GARRERIATextCom txtLink_Api_Sms;
        private DevExpress.XtraLayout.LayoutControlItem laytxtLink_Api_Sms;
        private GARRERIA.Base.Controls.GARRERIATextCom txtBlock_Time_Send;
        private DevExpress.XtraLayout.LayoutControlItem laytxtBlock_Time_Send;
        private GARRERIA.Base.Controls.GARRERIACheckCom txtIs_Tv;
        private DevExpress.XtraLayout.LayoutControlItem laytxtIs_Tv;
        private GARRERIA.Base.Controls.GARRERIAButton btnDeleteTime;
        private GARRERIA.Base.Controls.GARRERIAButton btnUpdateTime;
        private GARRERIA.Base.Controls.GARRERIADateCom txtStart_Time;
        private GARRERIA.Base.Controls.GARRERIADateCom txtEnd_Time;
        private DevExpress.XtraLayout.LayoutControlItem laytxtEnd_Time;
        private DevExpress.XtraLayout.LayoutControlItem laytxtStart_Time;
        private DevExpress.XtraLayout.LayoutControlItem laybtnUpdateTime;
        private DevExpress.XtraLayout.LayoutControlItem laybtnDeleteTime;
        private GARRERIA.Base.Controls.GARRERIAButton btnList_Org;
        private GARRERIA.Base.Controls.GARRERIAMemoCom txtList_Org;
        private DevExpress.XtraLayout.LayoutControlItem laytxtList_Org;
        private DevExpress.XtraLayout.LayoutControlItem laybtnList_Org;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Send_CHT;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIs_Send_QLKH;
        private GARRERIA.Base.Controls.GARRERIACheckListCom txtList_Pr_Detail_Class_Id;
        private DevExpress.XtraLayout.LayoutControlItem laytxtList_Pr_Detail_Class_Id;
        private DevExpress.XtraLayout.LayoutControlItem laychkIs_Send_QLKH;
        private DevExpress.XtraLayout.LayoutControlItem laychkIs_Send_CHT;
    }
}
