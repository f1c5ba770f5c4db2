namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Config_V1_EditList
    {
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAButton btnReplaceConfig;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboTargetField;
        private GARRERIA.Base.Controls.GARRERIAComboCom comboSourceField;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom comboReportPeriod;
        private GARRERIA.Base.Controls.GARRERIATextCom textFormCode;
        private GARRERIA.Base.Controls.GARRERIAButton btnCopyConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboSourceField = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.comboTargetField = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnReplaceConfig = new GARRERIA.Base.Controls.GARRERIAButton();
            this.comboReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.textFormCode = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnCopyConfig = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1184, 513);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1184, 609);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1184, 609);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.textFormCode);
            this.groupTop.Controls.Add(this.btnCopyConfig);
            this.groupTop.Controls.Add(this.comboReportPeriod);
            this.groupTop.Controls.Add(this.btnReplaceConfig);
            this.groupTop.Controls.Add(this.comboTargetField);
            this.groupTop.Controls.Add(this.comboSourceField);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1184, 96);
            // 
            // comboSourceField
            // 
            this.comboSourceField.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboSourceField.HelpText = "";
            this.comboSourceField.IsChanged = false;
            this.comboSourceField.LabelLength = 100;
            this.comboSourceField.LabelText = "Cột nguồn";
            this.comboSourceField.Location = new System.Drawing.Point(12, 40);
            this.comboSourceField.Margin = new System.Windows.Forms.Padding(4);
            this.comboSourceField.Name = "comboSourceField";
            this.comboSourceField.Size = new System.Drawing.Size(360, 24);
            this.comboSourceField.TabIndex = 2;
            this.comboSourceField.Text = "Cột nguồn";
            // 
            // comboTargetField
            // 
            this.comboTargetField.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comboTargetField.HelpText = "";
            this.comboTargetField.IsChanged = false;
            this.comboTargetField.LabelLength = 100;
            this.comboTargetField.LabelText = "Cột đích";
            this.comboTargetField.Location = new System.Drawing.Point(380, 40);
            this.comboTargetField.Margin = new System.Windows.Forms.Padding(4);
            this.comboTargetField.Name = "comboTargetField";
            this.comboTargetField.Size = new System.Drawing.Size(360, 24);
            this.comboTargetField.TabIndex = 3;
            this.comboTargetField.Text = "Cột đích";
            // 
            // btnReplaceConfig
            // 
            this.btnReplaceConfig.Appearance.Options.UseTextOptions = true;
            this.btnReplaceConfig.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnReplaceConfig.HelpText = "";
            this.btnReplaceConfig.Location = new System.Drawing.Point(750, 38);
            this.btnReplaceConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnReplaceConfig.Name = "btnReplaceConfig";
            this.btnReplaceConfig.Size = new System.Drawing.Size(130, 28);
            this.btnReplaceConfig.TabIndex = 4;
            this.btnReplaceConfig.Text = "Copy cột";
            this.btnReplaceConfig.ToolTip = "Copy cấu hình từ cột nguồn sang cột đích";
            this.btnReplaceConfig.Click += new System.EventHandler(this.btnReplaceConfig_Click);
            // 
            // comboReportPeriod
            // 
            this.comboReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.comboReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboReportPeriod.HelpText = "";
            this.comboReportPeriod.LabelLength = 100;
            this.comboReportPeriod.LabelText = "Kỳ lương";
            this.comboReportPeriod.Location = new System.Drawing.Point(12, 8);
            this.comboReportPeriod.Margin = new System.Windows.Forms.Padding(4);
            this.comboReportPeriod.Name = "comboReportPeriod";
            this.comboReportPeriod.Size = new System.Drawing.Size(360, 24);
            this.comboReportPeriod.TabIndex = 0;
            this.comboReportPeriod.Text = "Kỳ lương";
            // 
            // textFormCode
            // 
            this.textFormCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textFormCode.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.textFormCode.HelpText = "";
            this.textFormCode.LabelLength = 100;
            this.textFormCode.LabelText = "Mã công thức";
            this.textFormCode.Location = new System.Drawing.Point(380, 8);
            this.textFormCode.Margin = new System.Windows.Forms.Padding(4);
            this.textFormCode.Name = "textFormCode";
            this.textFormCode.Size = new System.Drawing.Size(360, 24);
            this.textFormCode.TabIndex = 1;
            this.textFormCode.Text = "Mã công thức";
            // 
            // btnCopyConfig
            // 
            this.btnCopyConfig.Appearance.Options.UseTextOptions = true;
            this.btnCopyConfig.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCopyConfig.HelpText = "";
            this.btnCopyConfig.Location = new System.Drawing.Point(750, 6);
            this.btnCopyConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopyConfig.Name = "btnCopyConfig";
            this.btnCopyConfig.Size = new System.Drawing.Size(130, 28);
            this.btnCopyConfig.TabIndex = 5;
            this.btnCopyConfig.Text = "Copy cấu hình";
            this.btnCopyConfig.ToolTip = "Copy cấu hình từ công thức đã nhập";
            this.btnCopyConfig.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.btnCopyConfig.ToolTipTitle = "Copy cấu hình";
            this.btnCopyConfig.Click += new System.EventHandler(this.btnCopyConfig_Click);
            // 
            // FrmPr_Employee_Salary_Config_V1_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPr_Employee_Salary_Config_V1_EditList";
            this.Text = "FrmPr_Employee_Salary_Config_V1_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
