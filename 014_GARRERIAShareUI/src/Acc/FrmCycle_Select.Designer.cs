namespace GARRERIA.ShareUI.Acc
{
    partial class FrmCycle_Select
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCycle_Select));
            this.txtDate_Cycle = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboFilterOther = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtOrganization_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.txtNum_Warning = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.cboTemplateSms = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboPr_Detail_Class_Id = new GARRERIA.Base.Controls.GARRERIACheckListCom();
            this.SuspendLayout();
            // 
            // txtDate_Cycle
            // 
            this.txtDate_Cycle.BackColor = System.Drawing.Color.Transparent;
            this.txtDate_Cycle.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDate_Cycle.HelpText = "";
            this.txtDate_Cycle.IsChanged = false;
            this.txtDate_Cycle.LabelLength = 160;
            this.txtDate_Cycle.LabelText = "Ngày bắt đầu lọc để tính chu kỳ";
            this.txtDate_Cycle.Location = new System.Drawing.Point(12, 64);
            this.txtDate_Cycle.Name = "txtDate_Cycle";
            this.txtDate_Cycle.Size = new System.Drawing.Size(455, 20);
            this.txtDate_Cycle.TabIndex = 9;
            this.txtDate_Cycle.Text = "Ngày bắt đầu lọc để tính chu kỳ";
            this.toolTipController.SetToolTip(this.txtDate_Cycle, "Là ngày bắt đầu tìm kiếm dữ liệu mua hàng của khách. Càng cách xa ngày hiện tại tìm càng chuẩn. Mặc định sẽ lùi 1 năm so với ngày hiện tại.");
            // 
            // cboFilterOther
            // 
            this.cboFilterOther.BackColor = System.Drawing.Color.Transparent;
            this.cboFilterOther.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboFilterOther.HelpText = "";
            this.cboFilterOther.IsChanged = false;
            this.cboFilterOther.LabelText = "Loại cảnh báo";
            this.cboFilterOther.Location = new System.Drawing.Point(124, 242);
            this.cboFilterOther.Name = "cboFilterOther";
            this.cboFilterOther.Size = new System.Drawing.Size(175, 20);
            this.cboFilterOther.TabIndex = 7;
            this.cboFilterOther.Text = "Loại cảnh báo";
            // 
            // txtOrganization_Id
            // 
            this.txtOrganization_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_Id.Condition = "";
            this.txtOrganization_Id.DisplayName = "";
            this.txtOrganization_Id.HelpText = "";
            this.txtOrganization_Id.IsChanged = false;
            this.txtOrganization_Id.LabelText = "Đơn vị";
            this.txtOrganization_Id.Location = new System.Drawing.Point(12, 12);
            this.txtOrganization_Id.Name = "txtOrganization_Id";
            this.txtOrganization_Id.Size = new System.Drawing.Size(455, 20);
            this.txtOrganization_Id.TabIndex = 6;
            this.txtOrganization_Id.Text = "Đơn vị";
            this.txtOrganization_Id.TextIDLength = 75;
            this.txtOrganization_Id.TextNameLength = 300;
            this.txtOrganization_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtNum_Warning
            // 
            this.txtNum_Warning.BackColor = System.Drawing.Color.Transparent;
            this.txtNum_Warning.HelpText = "";
            this.txtNum_Warning.IsChanged = false;
            this.txtNum_Warning.LabelLength = 120;
            this.txtNum_Warning.LabelText = "Số ngày cảnh báo trước";
            this.txtNum_Warning.Location = new System.Drawing.Point(305, 242);
            this.txtNum_Warning.Max = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Warning.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNum_Warning.Name = "txtNum_Warning";
            this.txtNum_Warning.Size = new System.Drawing.Size(162, 20);
            this.txtNum_Warning.TabIndex = 5;
            this.txtNum_Warning.Text = "Số ngày cảnh báo trước";
            this.toolTipController.SetToolTip(this.txtNum_Warning, "Là số ngày cảnh báo trước so với ngày hiện tại");
            // 
            // cboTemplateSms
            // 
            this.cboTemplateSms.BackColor = System.Drawing.Color.Transparent;
            this.cboTemplateSms.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboTemplateSms.HelpText = "";
            this.cboTemplateSms.IsChanged = false;
            this.cboTemplateSms.LabelText = "Mẫu gửi tin nhắn";
            this.cboTemplateSms.Location = new System.Drawing.Point(12, 242);
            this.cboTemplateSms.Name = "cboTemplateSms";
            this.cboTemplateSms.Size = new System.Drawing.Size(106, 20);
            this.cboTemplateSms.TabIndex = 10;
            this.cboTemplateSms.Text = "Mẫu gửi tin nhắn";
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(122, 90);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Đồng ý";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(226, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Huỷ bỏ";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboPr_Detail_Class_Id
            // 
            this.cboPr_Detail_Class_Id.LabelText = "Nhóm đối tượng";
            this.cboPr_Detail_Class_Id.Location = new System.Drawing.Point(12, 38);
            this.cboPr_Detail_Class_Id.Name = "cboPr_Detail_Class_Id";
            this.cboPr_Detail_Class_Id.Size = new System.Drawing.Size(455, 20);
            this.cboPr_Detail_Class_Id.TabIndex = 12;
            this.cboPr_Detail_Class_Id.Text = "Nhóm đối tượng";
            // 
            // FrmCycle_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 121);
            this.Controls.Add(this.cboPr_Detail_Class_Id);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.cboTemplateSms);
            this.Controls.Add(this.txtDate_Cycle);
            this.Controls.Add(this.cboFilterOther);
            this.Controls.Add(this.txtOrganization_Id);
            this.Controls.Add(this.txtNum_Warning);
            this.Name = "FrmCycle_Select";
            this.Text = "Chọn điều kiện";
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIADateCom txtDate_Cycle;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboFilterOther;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtOrganization_Id;
        private GARRERIA.Base.Controls.GARRERIANumericCom txtNum_Warning;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboTemplateSms;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        private GARRERIA.Base.Controls.GARRERIACheckListCom cboPr_Detail_Class_Id;
    }
}
