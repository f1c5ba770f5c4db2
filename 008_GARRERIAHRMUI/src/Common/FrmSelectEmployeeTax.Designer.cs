using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.Common
{
    partial class FrmSelectEmployeeTax
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectEmployeeTax));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cms_Copy = new System.Windows.Forms.ToolStripMenuItem();
            btnSelect = new GARRERIAButton();
            btnClose = new GARRERIAButton();
            cbTime = new GARRERIASingleComboCom();
            dtDayEnd = new GARRERIADateCom();
            dtDayStart = new GARRERIADateCom();
            btnFind = new GARRERIAButton();
            cbParentPosition = new GARRERIAComboCom();
            cbContractType = new GARRERIAComboCom();
            chkShowAllEmployee = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 185);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupGrid.Size = new System.Drawing.Size(820, 238);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 178);
            this.groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox.Size = new System.Drawing.Size(820, 7);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.split.Size = new System.Drawing.Size(820, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.chkShowAllEmployee);
            this.groupTop.Controls.Add(this.cbParentPosition);
            this.groupTop.Controls.Add(this.cbContractType);
            this.groupTop.Controls.Add(this.btnFind);
            this.groupTop.Controls.Add(this.cbTime);
            this.groupTop.Controls.Add(this.dtDayEnd);
            this.groupTop.Controls.Add(this.dtDayStart);
            this.groupTop.Controls.Add(this.btnSelect);
            this.groupTop.Controls.Add(this.btnClose);
            this.groupTop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.groupTop.Size = new System.Drawing.Size(820, 178);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator4,
            this.cms_Copy});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(121, 32);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(117, 6);
            // 
            // cms_Copy
            // 
            this.cms_Copy.Image = ((System.Drawing.Image)(resources.GetObject("cms_Copy.Image")));
            this.cms_Copy.Name = "cms_Copy";
            this.cms_Copy.Size = new System.Drawing.Size(120, 22);
            this.cms_Copy.Text = "Chép dữ liệu";
            this.cms_Copy.Click += new System.EventHandler(this.cms_InsertValue_ColumnClick);
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance.Options.UseTextOptions = true;
            this.btnSelect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSelect.HelpText = "";
            this.btnSelect.Location = new System.Drawing.Point(722, 7);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(97, 55);
            this.btnSelect.TabIndex = 17;
            this.btnSelect.Text = "Chấp nhận";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Options.UseTextOptions = true;
            this.btnClose.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnClose.HelpText = "";
            this.btnClose.Location = new System.Drawing.Point(722, 69);
            this.btnClose.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(97, 55);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cbTime
            // 
            this.cbTime.HelpText = "";
            this.cbTime.LabelText = "Tháng dữ liệu:";
            this.cbTime.Location = new System.Drawing.Point(14, 18);
            this.cbTime.Margin = new System.Windows.Forms.Padding(4);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(263, 23);
            this.cbTime.TabIndex = 44;
            this.cbTime.Text = "Tháng dữ liệu:";
            this.cbTime.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbTime_ComboChanged);
            // 
            // dtDayEnd
            // 
            this.dtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtDayEnd.HelpText = "";
            this.dtDayEnd.IsChanged = false;
            this.dtDayEnd.LabelLength = 90;
            this.dtDayEnd.LabelText = "Ngày kết thúc:";
            this.dtDayEnd.Location = new System.Drawing.Point(508, 18);
            this.dtDayEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dtDayEnd.Name = "dtDayEnd";
            this.dtDayEnd.Size = new System.Drawing.Size(195, 23);
            this.dtDayEnd.TabIndex = 47;
            this.dtDayEnd.Text = "Ngày kết thúc:";
            // 
            // dtDayStart
            // 
            this.dtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtDayStart.HelpText = "";
            this.dtDayStart.IsChanged = false;
            this.dtDayStart.LabelLength = 90;
            this.dtDayStart.LabelText = "Ngày bắt đầu:";
            this.dtDayStart.Location = new System.Drawing.Point(300, 18);
            this.dtDayStart.Margin = new System.Windows.Forms.Padding(4);
            this.dtDayStart.Name = "dtDayStart";
            this.dtDayStart.Size = new System.Drawing.Size(195, 23);
            this.dtDayStart.TabIndex = 46;
            this.dtDayStart.Text = "Ngày bắt đầu:";
            // 
            // btnFind
            // 
            this.btnFind.Appearance.Options.UseTextOptions = true;
            this.btnFind.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFind.HelpText = "";
            this.btnFind.Location = new System.Drawing.Point(722, 132);
            this.btnFind.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(97, 38);
            this.btnFind.TabIndex = 50;
            this.btnFind.Text = "Làm mới";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // cbParentPosition
            // 
            this.cbParentPosition.BackColor = System.Drawing.Color.Transparent;
            this.cbParentPosition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbParentPosition.HelpText = "";
            this.cbParentPosition.IsChanged = false;
            this.cbParentPosition.LabelText = "Cấp bậc:";
            this.cbParentPosition.Location = new System.Drawing.Point(14, 73);
            this.cbParentPosition.Margin = new System.Windows.Forms.Padding(4);
            this.cbParentPosition.Name = "cbParentPosition";
            this.cbParentPosition.Size = new System.Drawing.Size(463, 23);
            this.cbParentPosition.TabIndex = 51;
            this.cbParentPosition.Text = "Cấp bậc:";
            this.toolTipController.SetTitle(this.cbParentPosition, "Nhóm cấp bậc :");
            this.toolTipController.SetToolTip(this.cbParentPosition, "Dùng chọn nhân viên theo cấp bậc, Nếu không chọn chương trình tự lấy tất cả nhân v" +
        "iên, bao gồm cả nhân viên nghỉ việc");
            // 
            // cbContractType
            // 
            this.cbContractType.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbContractType.HelpText = "";
            this.cbContractType.IsChanged = false;
            this.cbContractType.LabelText = "Loại HĐ:";
            this.cbContractType.Location = new System.Drawing.Point(14, 127);
            this.cbContractType.Margin = new System.Windows.Forms.Padding(4);
            this.cbContractType.Name = "cbContractType";
            this.cbContractType.Size = new System.Drawing.Size(463, 23);
            this.cbContractType.TabIndex = 49;
            this.cbContractType.Text = "Loại HĐ:";
            this.cbContractType.ComboChange += new System.EventHandler(this.cbContractType_ComboChanged);
            // 
            // chkShowAllEmployee
            // 
            this.chkShowAllEmployee.HelpText = "";
            this.chkShowAllEmployee.LabelLenght = 0;
            this.chkShowAllEmployee.LabelText = "Hiển thị tất cả nhân viên đang nghỉ việc";
            this.chkShowAllEmployee.Location = new System.Drawing.Point(14, 45);
            this.chkShowAllEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowAllEmployee.Name = "chkShowAllEmployee";
            this.chkShowAllEmployee.Size = new System.Drawing.Size(408, 19);
            this.chkShowAllEmployee.TabIndex = 52;
            this.chkShowAllEmployee.Text = "Hiển thị tất cả nhân viên đang nghỉ việc";
            this.chkShowAllEmployee.CheckedChanged += new System.EventHandler(this.chkShowAllEmployee_CheckedChanged);
            // 
            // FrmSelectEmployeeTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 423);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "FrmSelectEmployee";
            this.Text = "FrmSelectEmployee";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem cms_Copy;
        private GARRERIAButton btnSelect;
        private GARRERIAButton btnClose;
        private GARRERIADateCom dtDayEnd;
        private GARRERIADateCom dtDayStart;
        private GARRERIASingleComboCom cbTime;
        private GARRERIAButton btnFind;
        private GARRERIACheckCom chkShowAllEmployee;
        private GARRERIAComboCom cbParentPosition;
        private GARRERIAComboCom cbContractType;

    }
}
