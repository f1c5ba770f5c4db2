namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Time_Work_V4_Month_List
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Time_Work_V4_Month_List));
            this.queryButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.monthSingleCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dayEndEditor = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dayStartEditor = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.searchButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.keywordEdit = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.timeWorkTypeCombo = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.lookupCombo = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1284, 28);
            // 
            // palMain
            // 
            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Location = new System.Drawing.Point(0, 28);
            this.palMain.Margin = new System.Windows.Forms.Padding(0);
            this.palMain.Size = new System.Drawing.Size(1284, 429);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(1284, 4);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.queryButton);
            this.palBottom.Controls.Add(this.monthSingleCombo);
            this.palBottom.Controls.Add(this.exportButton);
            this.palBottom.Controls.Add(this.dayEndEditor);
            this.palBottom.Controls.Add(this.dayStartEditor);
            this.palBottom.Controls.Add(this.searchButton);
            this.palBottom.Controls.Add(this.keywordEdit);
            this.palBottom.Controls.Add(this.closeButton);
            this.palBottom.Controls.Add(this.timeWorkTypeCombo);
            this.palBottom.Controls.Add(this.lookupCombo);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 461);
            this.palBottom.Size = new System.Drawing.Size(1284, 35);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(1284, 28);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Size = new System.Drawing.Size(0, 429);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(1284, 28);
            this.splitRight.Margin = new System.Windows.Forms.Padding(0);
            this.splitRight.Size = new System.Drawing.Size(4, 429);
            // 
            // queryButton
            // 
            this.queryButton.HelpText = "";
            this.queryButton.Location = new System.Drawing.Point(1131, 4);
            this.queryButton.Margin = new System.Windows.Forms.Padding(2);
            this.queryButton.Name = "garreriaAprove";
            this.queryButton.Size = new System.Drawing.Size(81, 22);
            this.queryButton.TabIndex = 9;
            this.queryButton.Text = "Phê duyệt";
            this.queryButton.Click += new System.EventHandler(this.SelectOrganization);
            // 
            // monthSingleCombo
            // 
            this.monthSingleCombo.BackColor = System.Drawing.Color.Transparent;
            this.monthSingleCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthSingleCombo.HelpText = "";
            this.monthSingleCombo.LabelText = "Trạng thái";
            this.monthSingleCombo.Location = new System.Drawing.Point(581, 4);
            this.monthSingleCombo.Margin = new System.Windows.Forms.Padding(2);
            this.monthSingleCombo.Name = "cboPro_ID";
            this.monthSingleCombo.Size = new System.Drawing.Size(146, 22);
            this.monthSingleCombo.TabIndex = 1;
            this.monthSingleCombo.Text = "Trạng thái";
            this.monthSingleCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodComboChanged);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaBuilSchedule.Image")));
            this.exportButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.exportButton.Location = new System.Drawing.Point(1048, 4);
            this.exportButton.Margin = new System.Windows.Forms.Padding(2);
            this.exportButton.Name = "garreriaBuilSchedule";
            this.exportButton.Size = new System.Drawing.Size(79, 22);
            this.exportButton.TabIndex = 8;
            this.exportButton.ToolTip = "(Ctrl + D)";
            this.exportButton.Click += new System.EventHandler(this.PrintMonthlyReport);
            // 
            // dayEndEditor
            // 
            this.dayEndEditor.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayEndEditor.HelpText = "";
            this.dayEndEditor.IsChanged = true;
            this.dayEndEditor.LabelLength = 85;
            this.dayEndEditor.LabelText = "Từ ngày chấm công";
            this.dayEndEditor.Location = new System.Drawing.Point(218, 4);
            this.dayEndEditor.Margin = new System.Windows.Forms.Padding(2);
            this.dayEndEditor.Name = "dtpSearchFrom";
            this.dayEndEditor.Size = new System.Drawing.Size(173, 22);
            this.dayEndEditor.TabIndex = 3;
            this.dayEndEditor.Text = "Từ ngày chấm công";
            this.dayEndEditor.Validated += new System.EventHandler(this.dtpDate_From_Validated);
            // 
            // dayStartEditor
            // 
            this.dayStartEditor.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dayStartEditor.HelpText = "";
            this.dayStartEditor.IsChanged = true;
            this.dayStartEditor.LabelLength = 85;
            this.dayStartEditor.LabelText = "Đến ngày chấm công";
            this.dayStartEditor.Location = new System.Drawing.Point(395, 4);
            this.dayStartEditor.Margin = new System.Windows.Forms.Padding(2);
            this.dayStartEditor.Name = "dtpSearchTo";
            this.dayStartEditor.Size = new System.Drawing.Size(182, 22);
            this.dayStartEditor.TabIndex = 4;
            this.dayStartEditor.Text = "Đến ngày chấm công";
            this.dayStartEditor.Validated += new System.EventHandler(this.dtpDate_To_Validated);
            // 
            // searchButton
            // 
            this.searchButton.HelpText = "";
            this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaSearch.Image")));
            this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.searchButton.Location = new System.Drawing.Point(581, 4);
            this.searchButton.Margin = new System.Windows.Forms.Padding(2);
            this.searchButton.Name = "garreriaSearch";
            this.searchButton.Size = new System.Drawing.Size(26, 26);
            this.searchButton.TabIndex = 14;
            this.searchButton.ToolTip = "Tìm kiếm";
            this.searchButton.Click += new System.EventHandler(this.SendTimesheetEmail);
            // 
            // keywordEdit
            // 
            this.keywordEdit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.keywordEdit.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.keywordEdit.HelpText = "";
            this.keywordEdit.LabelLength = 85;
            this.keywordEdit.LabelText = "Nhân viên";
            this.keywordEdit.Location = new System.Drawing.Point(4, 4);
            this.keywordEdit.Margin = new System.Windows.Forms.Padding(2);
            this.keywordEdit.Name = "txtStaff_code_name";
            this.keywordEdit.Size = new System.Drawing.Size(209, 22);
            this.keywordEdit.TabIndex = 2;
            this.keywordEdit.Text = "Nhân viên";
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("garreriaModify.Image")));
            this.closeButton.Location = new System.Drawing.Point(958, 4);
            this.closeButton.Margin = new System.Windows.Forms.Padding(2);
            this.closeButton.Name = "garreriaModify";
            this.closeButton.Size = new System.Drawing.Size(87, 26);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "";
            this.closeButton.ToolTip = "(F7)";
            this.closeButton.Click += new System.EventHandler(this.OnCalculateClicked);
            // 
            // timeWorkTypeCombo
            // 
            this.timeWorkTypeCombo.BackColor = System.Drawing.Color.Transparent;
            this.timeWorkTypeCombo.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.timeWorkTypeCombo.HelpText = "";
            this.timeWorkTypeCombo.IsChanged = true;
            this.timeWorkTypeCombo.LabelText = "";
            this.timeWorkTypeCombo.Location = new System.Drawing.Point(731, 4);
            this.timeWorkTypeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.timeWorkTypeCombo.Name = "cboDep_ID_Child";
            this.timeWorkTypeCombo.Size = new System.Drawing.Size(190, 22);
            this.timeWorkTypeCombo.TabIndex = 5;
            this.timeWorkTypeCombo.Text = "";
            this.toolTipController.SetTitle(this.timeWorkTypeCombo, "");
            this.toolTipController.SetToolTip(this.timeWorkTypeCombo, "");
            this.timeWorkTypeCombo.ComboChange += new System.EventHandler(this.OnTimeWorkTypeChanged);
            // 
            // lookupCombo
            // 
            this.lookupCombo.BackColor = System.Drawing.Color.Transparent;
            this.lookupCombo.DisplayName = "";
            this.lookupCombo.HelpText = "";
            this.lookupCombo.IsChanged = true;
            this.lookupCombo.LabelLength = 85;
            this.lookupCombo.LabelText = "Phòng – Bộ phận";
            this.lookupCombo.Location = new System.Drawing.Point(4, 4);
            this.lookupCombo.Margin = new System.Windows.Forms.Padding(2);
            this.lookupCombo.Name = "sfdep_lookup";
            this.lookupCombo.Size = new System.Drawing.Size(213, 22);
            this.lookupCombo.TabIndex = 0;
            this.lookupCombo.Text = "Phòng – Bộ phận";
            this.lookupCombo.TextIDLength = 0;
            this.lookupCombo.TextNameLength = 0;
            this.lookupCombo.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.OnLookupChanged);
            // 
            // FrmHr_Time_Work_V4_Month_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 499);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmHr_Time_Work_V4_Month_List";
            this.Text = "FrmHr_Time_Work_V4_Month_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton exportButton;
        private GARRERIA.Base.Controls.GARRERIAComboCom timeWorkTypeCombo;
        private GARRERIA.Base.Controls.GARRERIADateCom dayEndEditor;
        private GARRERIA.Base.Controls.GARRERIADateCom dayStartEditor;
        private GARRERIA.Base.Controls.GARRERIAButton searchButton;
        private GARRERIA.Base.Controls.GARRERIATextCom keywordEdit;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom monthSingleCombo;
        private GARRERIA.Base.Controls.GARRERIAButton closeButton;
        private GARRERIA.Base.Controls.GARRERIANameIDCom lookupCombo;
        private GARRERIA.Base.Controls.GARRERIAButton queryButton;


    }
}
