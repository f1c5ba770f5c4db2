namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Eva
    {
        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Eva));
            this.groupBox = new global::GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.firstButton = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.calculator = new global::GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.fifthButton = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.fourthButton = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.lastButton = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.secondButton = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.firstButton2 = new global::GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new global::GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sixthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eleventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.seventhMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eighthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ninthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tenthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fifthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(base.groupBox)).BeginInit();
            base.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 0);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(0);
            this.groupGrid.Size = new System.Drawing.Size(550, 422);
            // 
            // groupBox
            // 
            base.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            base.groupBox.Controls.Add(this.groupBox);
            base.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            base.groupBox.Location = new System.Drawing.Point(0, 0);
            base.groupBox.Margin = new System.Windows.Forms.Padding(0);
            base.groupBox.Size = new System.Drawing.Size(640, 576);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(0);
            this.split.Size = new System.Drawing.Size(796, 564);
            // 
            // groupTop
            // 
            this.groupTop.Margin = new System.Windows.Forms.Padding(0);
            this.groupTop.Size = new System.Drawing.Size(640, 444);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.firstButton);
            this.groupBox.Controls.Add(this.calculator);
            this.groupBox.Controls.Add(this.fifthButton);
            this.groupBox.Controls.Add(this.fourthButton);
            this.groupBox.Controls.Add(this.lastButton);
            this.groupBox.Controls.Add(this.secondButton);
            this.groupBox.Controls.Add(this.firstButton2);
            this.groupBox.Controls.Add(this.periodCombo);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox.Name = "groupEditTop";
            this.groupBox.ShowCaption = false;
            this.groupBox.Size = new System.Drawing.Size(640, 576);
            this.groupBox.TabIndex = 0;
            this.groupBox.Text = "資料查詢";
            // 
            // firstButton
            // 
            this.firstButton.HelpText = "";
            this.firstButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbNext.ImageOptions.Image")));
            this.firstButton.Location = new System.Drawing.Point(157, 12);
            this.firstButton.Margin = new System.Windows.Forms.Padding(4);
            this.firstButton.Name = "fsbNext";
            this.firstButton.Size = new System.Drawing.Size(112, 32);
            this.firstButton.TabIndex = 3;
            this.firstButton.Text = "Next";
            this.firstButton.ToolTip = "最後一筆記錄";
            this.firstButton.Click += new System.EventHandler(this.GenerateTimeSheet);
            // 
            // calculator
            // 
            this.calculator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculator.ForeColor = System.Drawing.Color.Magenta;
            this.calculator.HelpText = "版本號碼";
            this.calculator.IsChanged = false;
            this.calculator.LabelText = "assign_no";
            this.calculator.Location = new System.Drawing.Point(12, 54);
            this.calculator.Margin = new System.Windows.Forms.Padding(4);
            this.calculator.Name = "fscPayPeriodNo";
            this.calculator.Size = new System.Drawing.Size(540, 60);
            this.calculator.TabIndex = 1;
            this.calculator.Text = "assign_no";
            // 
            // fifthButton
            // 
            this.fifthButton.HelpText = "";
            this.fifthButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbLast.ImageOptions.Image")));
            this.fifthButton.Location = new System.Drawing.Point(264, 12);
            this.fifthButton.Margin = new System.Windows.Forms.Padding(4);
            this.fifthButton.Name = "fsbLast";
            this.fifthButton.Size = new System.Drawing.Size(112, 32);
            this.fifthButton.TabIndex = 4;
            this.fifthButton.Text = "Last";
            this.fifthButton.ToolTip = "下一筆記錄";
            this.fifthButton.Click += new System.EventHandler(this.RefreshSalaryClick);
            // 
            // fourthButton
            // 
            this.fourthButton.HelpText = "";
            this.fourthButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbPrior.ImageOptions.Image")));
            this.fourthButton.Location = new System.Drawing.Point(373, 12);
            this.fourthButton.Margin = new System.Windows.Forms.Padding(4);
            this.fourthButton.Name = "fsbPrior";
            this.fourthButton.Size = new System.Drawing.Size(112, 32);
            this.fourthButton.TabIndex = 5;
            this.fourthButton.Text = "Prior";
            this.fourthButton.ToolTip = "前一筆記錄";
            this.fourthButton.Click += new System.EventHandler(this.EvaluateSalaryClick);
            // 
            // lastButton
            // 
            this.lastButton.HelpText = "";
            this.lastButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbFirst.ImageOptions.Image")));
            this.lastButton.Location = new System.Drawing.Point(480, 12);
            this.lastButton.Margin = new System.Windows.Forms.Padding(4);
            this.lastButton.Name = "fsbFirst";
            this.lastButton.Size = new System.Drawing.Size(112, 32);
            this.lastButton.TabIndex = 6;
            this.lastButton.ToolTip = "第一筆記錄";
            this.lastButton.Click += new System.EventHandler(this.EditSalaryConfig);
            // 
            // secondButton
            // 
            this.secondButton.HelpText = "";
            this.secondButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbRefresh.ImageOptions.Image")));
            this.secondButton.Location = new System.Drawing.Point(48, 12);
            this.secondButton.Margin = new System.Windows.Forms.Padding(4);
            this.secondButton.Name = "fsbRefresh";
            this.secondButton.Size = new System.Drawing.Size(112, 32);
            this.secondButton.TabIndex = 2;
            this.secondButton.ToolTip = "查詢";
            this.secondButton.Click += new System.EventHandler(this.PrintSalary);
            // 
            // firstButton2
            // 
            this.firstButton2.HelpText = "";
            this.firstButton2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("fsbGenerate.ImageOptions.Image")));
            this.firstButton2.Location = new System.Drawing.Point(579, 12);
            this.firstButton2.Margin = new System.Windows.Forms.Padding(4);
            this.firstButton2.Name = "fsbGenerate";
            this.firstButton2.Size = new System.Drawing.Size(112, 32);
            this.firstButton2.TabIndex = 7;
            this.firstButton2.Text = "產生";
            this.firstButton2.ToolTip = "依設定條件產生資料";
            this.firstButton2.Click += new System.EventHandler(this.LockSalary);
            // 
            // periodCombo
            // 
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 120;
            this.periodCombo.LabelText = "合約類型:";
            this.periodCombo.Location = new System.Drawing.Point(12, 50);
            this.periodCombo.Margin = new System.Windows.Forms.Padding(4);
            this.periodCombo.Name = "fscEmployee";
            this.periodCombo.Size = new System.Drawing.Size(231, 60);
            this.periodCombo.TabIndex = 1;
            this.periodCombo.Text = "合約類型:";
            this.periodCombo.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sixthMenuItem,
            this.eleventhMenuItem,
            this.fourthSeparator,
            this.seventhMenuItem,
            this.eighthMenuItem,
            this.ninthMenuItem,
            this.tenthMenuItem,
            this.firstSeparator,
            this.secondMenuItem,
            this.firstMenuItem,
            this.secondSeparator,
            this.thirdMenuItem,
            this.fourthMenuItem,
            this.fifthMenuItem,
            this.thirdSeparator});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(214, 380);
            // 
            // sixthMenuItem
            // 
            this.sixthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("nxtRowMenuItem.Image")));
            this.sixthMenuItem.Name = "nxtRowMenuItem";
            this.sixthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.sixthMenuItem.Text = "下一筆";
            this.sixthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // eleventhMenuItem
            // 
            this.eleventhMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("priorRowMenuItem.Image")));
            this.eleventhMenuItem.Name = "priorRowMenuItem";
            this.eleventhMenuItem.Size = new System.Drawing.Size(213, 26);
            this.eleventhMenuItem.Text = "上一筆";
            this.eleventhMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = "toolStripMenuItem5";
            this.fourthSeparator.Size = new System.Drawing.Size(210, 6);
            // 
            // seventhMenuItem
            // 
            this.seventhMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyRowMenuItem.Image")));
            this.seventhMenuItem.Name = "copyRowMenuItem";
            this.seventhMenuItem.Size = new System.Drawing.Size(213, 26);
            this.seventhMenuItem.Text = "複製";
            this.seventhMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // eighthMenuItem
            // 
            this.eighthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("delRowMenuItem.Image")));
            this.eighthMenuItem.Name = "delRowMenuItem";
            this.eighthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.eighthMenuItem.Text = "刪除";
            this.eighthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // ninthMenuItem
            // 
            this.ninthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("reloadRowMenuItem.Image")));
            this.ninthMenuItem.Name = "reloadRowMenuItem";
            this.ninthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.ninthMenuItem.Text = "重新整理";
            this.ninthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // tenthMenuItem
            // 
            this.tenthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lastRowMenuItem.Image")));
            this.tenthMenuItem.Name = "lastRowMenuItem";
            this.tenthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.tenthMenuItem.Text = "最後一筆";
            this.tenthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "toolStripMenuItem4";
            this.firstSeparator.Size = new System.Drawing.Size(210, 6);
            // 
            // secondMenuItem
            // 
            this.secondMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("viewRpgMenuItem.Image")));
            this.secondMenuItem.Name = "viewRpgMenuItem";
            this.secondMenuItem.Size = new System.Drawing.Size(213, 26);
            this.secondMenuItem.Text = "RPG";
            this.secondMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // firstMenuItem
            // 
            this.firstMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printRowMenuItem.Image")));
            this.firstMenuItem.Name = "printRowMenuItem";
            this.firstMenuItem.Size = new System.Drawing.Size(213, 26);
            this.firstMenuItem.Text = "列印";
            this.firstMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "toolStripMenuItem2";
            this.secondSeparator.Size = new System.Drawing.Size(210, 6);
            // 
            // thirdMenuItem
            // 
            this.thirdMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("emailRowMenuItem.Image")));
            this.thirdMenuItem.Name = "emailRowMenuItem";
            this.thirdMenuItem.Size = new System.Drawing.Size(213, 26);
            this.thirdMenuItem.Text = "Email";
            this.thirdMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // fourthMenuItem
            // 
            this.fourthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyPrintMenuItem.Image")));
            this.fourthMenuItem.Name = "copyPrintMenuItem";
            this.fourthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.fourthMenuItem.Text = "複印";
            this.fourthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // fifthMenuItem
            // 
            this.fifthMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportMenuItem.Image")));
            this.fifthMenuItem.Name = "exportMenuItem";
            this.fifthMenuItem.Size = new System.Drawing.Size(213, 26);
            this.fifthMenuItem.Text = "匯出";
            this.fifthMenuItem.Click += new System.EventHandler(this.MenuItemOnClick);
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "toolStripMenuItem7";
            this.thirdSeparator.Size = new System.Drawing.Size(210, 6);
            // 
            // Fm_Prf_Company_Dept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 564);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Fm_Prf_Company_Dept";
            this.Text = "Fm_Prf_Company_Dept";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(base.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(base.groupBox)).EndInit();
            base.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private new global::GARRERIA.Base.Controls.GARRERIAGroupBox groupBox;
        private global::GARRERIA.Base.Controls.GARRERIAButton firstButton;
        private global::GARRERIA.Base.Controls.GARRERIACalculatorCom calculator;
        private global::GARRERIA.Base.Controls.GARRERIAButton fifthButton;
        private global::GARRERIA.Base.Controls.GARRERIAButton fourthButton;
        private global::GARRERIA.Base.Controls.GARRERIAButton lastButton;
        private global::GARRERIA.Base.Controls.GARRERIAButton secondButton;
        private global::GARRERIA.Base.Controls.GARRERIAButton firstButton2;
        private global::GARRERIA.Base.Controls.GARRERIASingleComboCom periodCombo;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem sixthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eleventhMenuItem;
        private System.Windows.Forms.ToolStripSeparator fourthSeparator;
        private System.Windows.Forms.ToolStripMenuItem seventhMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eighthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ninthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tenthMenuItem;
        private System.Windows.Forms.ToolStripSeparator firstSeparator;
        private System.Windows.Forms.ToolStripMenuItem secondMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firstMenuItem;
        private System.Windows.Forms.ToolStripSeparator secondSeparator;
        private System.Windows.Forms.ToolStripMenuItem thirdMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fourthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fifthMenuItem;
        private System.Windows.Forms.ToolStripSeparator thirdSeparator;
    }
}
