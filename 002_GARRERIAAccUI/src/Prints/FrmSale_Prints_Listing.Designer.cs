using GARRERIA.Base.Forms;


namespace GARRERIA.AccUI.Prints
{
    partial class FrmSale_Prints_Listing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_End;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboDataPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDay_Start;
        protected GARRERIA.Base.Controls.GARRERIAShadowPanel groupFilter;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFilter;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus_Mail;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus_Prints;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPhatHanh;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvert;
        private GARRERIA.Base.Controls.GARRERIAButton cmdSentMail;
        protected GARRERIA.Base.Controls.GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboStatus_Convert;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCancel;
        private GARRERIA.Base.Controls.GARRERIAButton btnFilter;
        private GARRERIA.Base.Controls.GARRERIAButton cmdPostStatus;
        private GARRERIA.Base.Controls.GARRERIAButton cmdFixXml;
        private GARRERIA.Base.Controls.GARRERIAButton cmdConvertValid;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDay_End = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDay_Start = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboDataPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.groupFilter = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.cmdCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPhatHanh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSentMail = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvert = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdPostStatus = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdFixXml = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdConvertValid = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtPr_Detail_Id = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.cboStatus_Prints = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboStatus_Mail = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboStatus_Convert = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnFilter = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).BeginInit();
            this.palFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).BeginInit();
            this.groupFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupControl.Controls.Add(this.cboDataPeriod);
            this.groupControl.Controls.Add(this.txtDay_Start);
            this.groupControl.Controls.Add(this.txtDay_End);
            this.groupControl.Controls.Add(this.btnFilter);
            this.groupControl.Controls.Add(this.txtPr_Detail_Id);
            this.groupControl.Controls.Add(this.cboStatus_Prints);
            this.groupControl.Controls.Add(this.cboStatus_Mail);
            this.groupControl.Controls.Add(this.cboStatus_Convert);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.None;
            this.groupControl.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.groupControl.NoBorderColor = false;
            this.groupControl.Size = new System.Drawing.Size(1726, 86);
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.toolbar.Size = new System.Drawing.Size(1924, 40);
            // 
            // groupGrid
            // 
            this.groupGrid.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.groupGrid.Size = new System.Drawing.Size(1924, 611);
            // 
            // palMain
            // 
            this.palMain.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.palMain.Size = new System.Drawing.Size(1924, 611);
            // 
            // palFill
            // 
            this.palFill.Location = new System.Drawing.Point(123, 0);
            this.palFill.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.palFill.Size = new System.Drawing.Size(1801, 611);
            // 
            // groupBottom
            // 
            this.groupBottom.Location = new System.Drawing.Point(0, 556);
            this.groupBottom.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.groupBottom.Size = new System.Drawing.Size(1801, 55);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.groupFilter);
            this.groupBox.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.groupBox.Size = new System.Drawing.Size(1801, 162);
            this.groupBox.Controls.SetChildIndex(this.groupFilter, 0);
            this.groupBox.Controls.SetChildIndex(this.groupControl, 0);
            // 
            // palLeft
            // 
            this.palLeft.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
            this.palLeft.Size = new System.Drawing.Size(123, 611);
            // 
            // txtDay_End
            // 
            this.txtDay_End.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_End.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_End.HelpText = "";
            this.txtDay_End.IsChanged = false;
            this.txtDay_End.LabelLength = 105;
            this.txtDay_End.LabelText = "Đến ngày:";
            this.txtDay_End.Location = new System.Drawing.Point(566, 8);
            this.txtDay_End.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDay_End.Name = "txtDay_End";
            this.txtDay_End.Size = new System.Drawing.Size(219, 31);
            this.txtDay_End.TabIndex = 5;
            this.txtDay_End.Text = "Đến ngày:";
            this.txtDay_End.Leave += new System.EventHandler(this.txtDay_End_Leave);
            // 
            // txtDay_Start
            // 
            this.txtDay_Start.BackColor = System.Drawing.Color.Transparent;
            this.txtDay_Start.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDay_Start.HelpText = "";
            this.txtDay_Start.IsChanged = false;
            this.txtDay_Start.LabelLength = 105;
            this.txtDay_Start.LabelText = "Từ ngày:";
            this.txtDay_Start.Location = new System.Drawing.Point(340, 8);
            this.txtDay_Start.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDay_Start.Name = "txtDay_Start";
            this.txtDay_Start.Size = new System.Drawing.Size(219, 31);
            this.txtDay_Start.TabIndex = 4;
            this.txtDay_Start.Text = "Từ ngày:";
            this.txtDay_Start.Leave += new System.EventHandler(this.txtDay_Start_Leave);
            // 
            // cboDataPeriod
            // 
            this.cboDataPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cboDataPeriod.HelpText = "";
            this.cboDataPeriod.LabelLength = 105;
            this.cboDataPeriod.LabelText = "Kỳ số liệu:";
            this.cboDataPeriod.Location = new System.Drawing.Point(12, 6);
            this.cboDataPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboDataPeriod.Name = "cboDataPeriod";
            this.cboDataPeriod.Size = new System.Drawing.Size(324, 31);
            this.cboDataPeriod.TabIndex = 2;
            this.cboDataPeriod.Text = "Kỳ số liệu:";
            this.cboDataPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboDataPeriod_ComboChange);
            // 
            // groupFilter
            // 
            this.groupFilter.BorderColor = System.Drawing.Color.Empty;
            this.groupFilter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupFilter.Controls.Add(this.cmdCancel);
            this.groupFilter.Controls.Add(this.cmdPhatHanh);
            this.groupFilter.Controls.Add(this.cmdSentMail);
            this.groupFilter.Controls.Add(this.cmdConvert);
            this.groupFilter.Controls.Add(this.cmdPostStatus);
            this.groupFilter.Controls.Add(this.cmdFixXml);
            this.groupFilter.Controls.Add(this.cmdConvertValid);
            this.groupFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupFilter.Location = new System.Drawing.Point(0, 96);
            this.groupFilter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.NoBorderColor = true;
            this.groupFilter.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupFilter.ShowCaption = false;
            this.groupFilter.Size = new System.Drawing.Size(1801, 66);
            this.groupFilter.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupFilter.TabIndex = 24;
            // 
            // cmdCancel
            // 
            this.cmdCancel.HelpText = "";
            this.cmdCancel.Location = new System.Drawing.Point(9, 11);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 40);
            this.cmdCancel.TabIndex = 63;
            this.cmdCancel.Text = "Hủy hóa đơn";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdPhatHanh
            // 
            this.cmdPhatHanh.HelpText = "";
            this.cmdPhatHanh.Location = new System.Drawing.Point(130, 11);
            this.cmdPhatHanh.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdPhatHanh.Name = "cmdPhatHanh";
            this.cmdPhatHanh.Size = new System.Drawing.Size(180, 40);
            this.cmdPhatHanh.TabIndex = 0;
            this.cmdPhatHanh.Text = "Phát hành hóa đơn";
            this.cmdPhatHanh.Click += new System.EventHandler(this.cmdPhatHanh_Click);
            // 
            // cmdSentMail
            // 
            this.cmdSentMail.HelpText = "";
            this.cmdSentMail.Location = new System.Drawing.Point(316, 11);
            this.cmdSentMail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdSentMail.Name = "cmdSentMail";
            this.cmdSentMail.Size = new System.Drawing.Size(171, 40);
            this.cmdSentMail.TabIndex = 61;
            this.cmdSentMail.Text = "Gửi HĐ cho khách";
            this.cmdSentMail.Click += new System.EventHandler(this.cmdSentMail_Click);
            // 
            // cmdConvert
            // 
            this.cmdConvert.HelpText = "";
            this.cmdConvert.Location = new System.Drawing.Point(490, 11);
            this.cmdConvert.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdConvert.Name = "cmdConvert";
            this.cmdConvert.Size = new System.Drawing.Size(176, 40);
            this.cmdConvert.TabIndex = 62;
            this.cmdConvert.Text = "Chuyển thành HĐ giấy";
            this.cmdConvert.Click += new System.EventHandler(this.cmdConvert_Click);
            // 
            // cmdPostStatus
            // 
            this.cmdPostStatus.HelpText = "";
            this.cmdPostStatus.Location = new System.Drawing.Point(671, 11);
            this.cmdPostStatus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdPostStatus.Name = "cmdPostStatus";
            this.cmdPostStatus.Size = new System.Drawing.Size(176, 40);
            this.cmdPostStatus.TabIndex = 64;
            this.cmdPostStatus.Text = "Chuyển lại hđ lỗi";
            this.cmdPostStatus.Visible = false;
            this.cmdPostStatus.Click += new System.EventHandler(this.cmdPostStatus_Click);
            // 
            // cmdFixXml
            // 
            this.cmdFixXml.HelpText = "";
            this.cmdFixXml.Location = new System.Drawing.Point(854, 11);
            this.cmdFixXml.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdFixXml.Name = "cmdFixXml";
            this.cmdFixXml.Size = new System.Drawing.Size(176, 40);
            this.cmdFixXml.TabIndex = 65;
            this.cmdFixXml.Text = "Chuyển lại xml lỗi";
            this.cmdFixXml.Visible = false;
            this.cmdFixXml.Click += new System.EventHandler(this.cmdFixXml_Click);
            // 
            // cmdConvertValid
            // 
            this.cmdConvertValid.HelpText = "";
            this.cmdConvertValid.Location = new System.Drawing.Point(1037, 11);
            this.cmdConvertValid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmdConvertValid.Name = "cmdConvertValid";
            this.cmdConvertValid.Size = new System.Drawing.Size(176, 40);
            this.cmdConvertValid.TabIndex = 66;
            this.cmdConvertValid.Text = "Chuyển lại xml hợp lệ";
            this.cmdConvertValid.Visible = false;
            this.cmdConvertValid.Click += new System.EventHandler(this.cmdConvertValid_Click);
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.Condition = "";
            this.txtPr_Detail_Id.DisplayName = "";
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelLength = 105;
            this.txtPr_Detail_Id.LabelText = "Khách hàng:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(9, 46);
            this.txtPr_Detail_Id.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(594, 31);
            this.txtPr_Detail_Id.TabIndex = 61;
            this.txtPr_Detail_Id.Text = "Khách hàng:";
            this.txtPr_Detail_Id.TextIDLength = 129;
            this.txtPr_Detail_Id.TextNameLength = 360;
            this.txtPr_Detail_Id.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // cboStatus_Prints
            // 
            this.cboStatus_Prints.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus_Prints.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus_Prints.HelpText = "";
            this.cboStatus_Prints.IsChanged = false;
            this.cboStatus_Prints.LabelLength = 165;
            this.cboStatus_Prints.LabelText = "Trạng thái phát hành:";
            this.cboStatus_Prints.Location = new System.Drawing.Point(566, 46);
            this.cboStatus_Prints.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboStatus_Prints.Name = "cboStatus_Prints";
            this.cboStatus_Prints.Size = new System.Drawing.Size(324, 31);
            this.cboStatus_Prints.TabIndex = 59;
            this.cboStatus_Prints.Text = "Trạng thái phát hành:";
            this.cboStatus_Prints.ComboChange += new System.EventHandler(this.cboStatus_Prints_ComboChange);
            // 
            // cboStatus_Mail
            // 
            this.cboStatus_Mail.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus_Mail.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus_Mail.HelpText = "";
            this.cboStatus_Mail.IsChanged = false;
            this.cboStatus_Mail.LabelLength = 165;
            this.cboStatus_Mail.LabelText = "Trạng thái gửi mail:";
            this.cboStatus_Mail.Location = new System.Drawing.Point(1320, 46);
            this.cboStatus_Mail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboStatus_Mail.Name = "cboStatus_Mail";
            this.cboStatus_Mail.Size = new System.Drawing.Size(324, 31);
            this.cboStatus_Mail.TabIndex = 60;
            this.cboStatus_Mail.Text = "Trạng thái gửi mail:";
            this.cboStatus_Mail.ComboChange += new System.EventHandler(this.cboStatus_Mail_ComboChange);
            // 
            // cboStatus_Convert
            // 
            this.cboStatus_Convert.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus_Convert.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboStatus_Convert.HelpText = "";
            this.cboStatus_Convert.IsChanged = false;
            this.cboStatus_Convert.LabelLength = 195;
            this.cboStatus_Convert.LabelText = "Trạng thái chuyển hđ giấy:";
            this.cboStatus_Convert.Location = new System.Drawing.Point(898, 46);
            this.cboStatus_Convert.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboStatus_Convert.Name = "cboStatus_Convert";
            this.cboStatus_Convert.Size = new System.Drawing.Size(412, 31);
            this.cboStatus_Convert.TabIndex = 61;
            this.cboStatus_Convert.Text = "Trạng thái chuyển hđ giấy:";
            // 
            // cmdFilter
            // 
            this.cmdFilter.HelpText = "";
            this.cmdFilter.Location = new System.Drawing.Point(759, 3);
            this.cmdFilter.Name = "cmdFilter";
            this.cmdFilter.Size = new System.Drawing.Size(69, 22);
            this.cmdFilter.TabIndex = 58;
            this.cmdFilter.Text = "Tìm kiếm";
            this.cmdFilter.Click += new System.EventHandler(this.cmdFilter_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.HelpText = "";
            this.btnFilter.Location = new System.Drawing.Point(812, 8);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(284, 34);
            this.btnFilter.TabIndex = 62;
            this.btnFilter.Text = "Tìm kiếm";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // FrmSale_Prints_Listing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.ClientSize = new System.Drawing.Size(1924, 651);
            this.ControlBox = true;
            this.Margin = new System.Windows.Forms.Padding(14, 18, 14, 18);
            this.Name = "FrmSale_Prints_Listing";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palFill)).EndInit();
            this.palFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFilter)).EndInit();
            this.groupFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
