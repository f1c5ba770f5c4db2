using System.Windows.Forms;
using GARRERIA.Base.Controls;
using System.Drawing;

namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Year {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Year));
            this.periodGroupBox = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.calculator = new GARRERIA.Base.Controls.GARRERIACalculatorCom();
            this.thirdActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fifthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.filterButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.fourthActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.printButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.exportButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.closeButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.saveButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.firstActionButton = new GARRERIA.Base.Controls.GARRERIAButton();
            this.periodCombo = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodGroupBox)).BeginInit();
            this.periodGroupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 348);
            this.groupGrid.Size = new System.Drawing.Size(1092, 129);

            //
            // groupBox
            //
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Controls.Add(this.periodGroupBox);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Size = new System.Drawing.Size(1092, 477);

            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1104, 671);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(1092, 0);
            // 
            // periodGroupBox
            // 
            this.periodGroupBox.Controls.Add(this.calculator);
            this.periodGroupBox.Controls.Add(this.thirdActionButton);
            this.periodGroupBox.Controls.Add(this.fifthActionButton);
            this.periodGroupBox.Controls.Add(this.filterButton);
            this.periodGroupBox.Controls.Add(this.fourthActionButton);
            this.periodGroupBox.Controls.Add(this.printButton);
            this.periodGroupBox.Controls.Add(this.exportButton);
            this.periodGroupBox.Controls.Add(this.closeButton);
            this.periodGroupBox.Controls.Add(this.saveButton);
            this.periodGroupBox.Controls.Add(this.firstActionButton);
            this.periodGroupBox.Controls.Add(this.periodCombo);
            this.periodGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.periodGroupBox.Location = new System.Drawing.Point(0, 0);
            this.periodGroupBox.Name = "128d285a1840b41942c5a789483050da6";
            this.periodGroupBox.ShowCaption = false;
            this.periodGroupBox.Size = new System.Drawing.Size(1090, 475);
            this.periodGroupBox.TabIndex = 0;
            this.periodGroupBox.Text = "ThÃ´ng tin tÃ¬m kiáº¿m:";
            // 
            // calculator
            // 
            this.calculator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.calculator.ForeColor = System.Drawing.Color.Magenta;
            this.calculator.HelpText = "";
            this.calculator.IsChanged = true;
            this.calculator.LabelLength = 100;
            this.calculator.LabelText = "";
            this.calculator.Location = new System.Drawing.Point(10, 26);
            this.calculator.Name = "47b7fb8b2fc051a43cbdfb5e7808dc253";
            this.calculator.Size = new System.Drawing.Size(623, 23);
            this.calculator.TabIndex = 88;
            this.calculator.Text = "";
            // 
            // thirdActionButton
            // 
            this.thirdActionButton.HelpText = "";
            this.thirdActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c50195bdda45bb8dd511fd6d48b22a696.Image")));
            this.thirdActionButton.Location = new System.Drawing.Point(994, 26);
            this.thirdActionButton.Name = "ced55eaea738700ddc9e0de693d9d718e";
            this.thirdActionButton.Size = new System.Drawing.Size(91, 23);
            this.thirdActionButton.TabIndex = 75;
            this.thirdActionButton.Text = "Duyá»‡t";
            this.thirdActionButton.ToolTip = "TÃ¬m kiáº¿m danh má»¥c nhÃ¢n viÃªn";
            this.thirdActionButton.Click += new System.EventHandler(this.OnRecalculateClick);
            // 
            // fifthActionButton
            // 
            this.fifthActionButton.HelpText = "";
            this.fifthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c5f166512b1d9cd9a29e1a7ef55f44769.Image")));
            this.fifthActionButton.Location = new System.Drawing.Point(885, 26);
            this.fifthActionButton.Name = "bcc38a6faf310dbfb502e0243f55c2df3";
            this.fifthActionButton.Size = new System.Drawing.Size(105, 23);
            this.fifthActionButton.TabIndex = 84;
            this.fifthActionButton.Text = "Excel";
            this.fifthActionButton.ToolTip = "TÃ¡ÂºÂ£i danh sÃƒÂ¡Ã‚ÂºÃ‚Â¡ch nhÃƒÂ¡Ã‚ÂºÃ‚Â­n viÃƒÂ¡Ã‚Â»Ã‚Â©n theo excel mÃƒÂ¡Ã‚ÂºÃ‚Â«u";
            this.fifthActionButton.Click += new System.EventHandler(this.OnUpdateSalaryClick);
            // 
            // filterButton
            // 
            this.filterButton.HelpText = "";
            this.filterButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c08ff708e455286e2c0f0c1cba1222e7b.Image")));
            this.filterButton.Location = new System.Drawing.Point(653, 26);
            this.filterButton.Name = "c665b7dce13f31c028707fe1ce03c89be";
            this.filterButton.Size = new System.Drawing.Size(105, 23);
            this.filterButton.TabIndex = 82;
            this.filterButton.ToolTip = "TÃ¬m kiáº¿m tÄƒng lÆ°Æ¡ng khÃ¡c";
            this.filterButton.Visible = false;
            this.filterButton.Click += new System.EventHandler(this.OnFilterToggleClick);
            // 
            // fourthActionButton
            // 
            this.fourthActionButton.HelpText = "";
            this.fourthActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c03d060b741f0e09975afebad38ff3e36.Image1")));
            this.fourthActionButton.Location = new System.Drawing.Point(764, 26);
            this.fourthActionButton.Name = "c1bded4a9cc8965d587eec1b1efcb2146";
            this.fourthActionButton.Size = new System.Drawing.Size(105, 23);
            this.fourthActionButton.TabIndex = 83;
            this.fourthActionButton.Text = "NV Má»›i";
            this.fourthActionButton.ToolTip = "Danh sÃ¡ch thÃ´ng tin nhÃ¢n viÃªn má»›i";
            this.fourthActionButton.Visible = false;
            this.fourthActionButton.Click += new System.EventHandler(this.OnReduceTax);
            // 
            // printButton
            // 
            this.printButton.HelpText = "";
            this.printButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c23166c0bd4f7dc486bedfd7583a604c1.Image")));
            this.printButton.Location = new System.Drawing.Point(1090, 26);
            this.printButton.Name = "c684d3abdf7a04c104083ebaa0f6ebd26";
            this.printButton.Size = new System.Drawing.Size(112, 23);
            this.printButton.TabIndex = 78;
            this.printButton.Text = "Äá»“ng bá»™";
            this.printButton.ToolTip = "Äá»“ng bá»™ dá»¯ liá»‡u";
            this.printButton.Click += new System.EventHandler(this.OnCalcTimeSheet);
            // 
            // exportButton
            // 
            this.exportButton.HelpText = "";
            this.exportButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("caa144d0c58da8fe639cb27b3f0912f92.Image")));
            this.exportButton.Location = new System.Drawing.Point(1205, 26);
            this.exportButton.Name = "dc303d6c9d6694b99ae14a1f70549aadd";
            this.exportButton.Size = new System.Drawing.Size(140, 23);
            this.exportButton.TabIndex = 80;
            this.exportButton.ToolTip = "Äiá»u chá»‰nh há»‡ sá»‘ lÆ°Æ¡ng";
            this.exportButton.Click += new System.EventHandler(this.OnEditSalaryConfig);
            // 
            // closeButton
            // 
            this.closeButton.HelpText = "";
            this.closeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("cabf1e12875f9241f7f165179fe06abba.Image1")));
            this.closeButton.Location = new System.Drawing.Point(1353, 26);
            this.closeButton.Name = "b775fbb43450bf0e87794ad1748614b13";
            this.closeButton.Size = new System.Drawing.Size(129, 23);
            this.closeButton.TabIndex = 76;
            this.closeButton.Text = "Xuáº¥t Excel";
            this.closeButton.ToolTip = "Xuáº¥t Bá»§ áº¯ng ty juyet Sáº¿p Khá»ng";
            this.closeButton.Click += new System.EventHandler(this.OnPrintSalary);
            // 
            // saveButton
            // 
            this.saveButton.HelpText = "";
            this.saveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c971218ced62da779b0d8143fe9a83207.Image")));
            this.saveButton.Location = new System.Drawing.Point(1351, 57);
            this.saveButton.Name = "a076218206b77eda32e553dcb67d74d15";
            this.saveButton.Size = new System.Drawing.Size(131, 23);
            this.saveButton.TabIndex = 79;
            this.saveButton.Text = "SLT Ä‘á»“ng Ä‘á»™i";
            this.saveButton.ToolTip = "TÃ¬m kiáº¿m bá»™ mÃ£ nhÃ¢n viÃªn (SLT)";
            this.saveButton.Click += new System.EventHandler(this.OnSalaryLock);
            // 
            // firstActionButton
            // 
            this.firstActionButton.HelpText = "";
            this.firstActionButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("c1ceefb1edced8b2edf90161a9597373a.Image1")));
            this.firstActionButton.Location = new System.Drawing.Point(1095, 57);
            this.firstActionButton.Name = "ef53d2663d7a7db8b564f55729444ab0d";
            this.firstActionButton.Size = new System.Drawing.Size(250, 23);
            this.firstActionButton.TabIndex = 77;
            this.firstActionButton.Text = "Danh sÃ¡ch tÄƒng lÆ°Æ¡ng khÃ¡c";
            this.firstActionButton.ToolTip = "TÃ¬m kiáº¿m tÄƒng lÆ°Æ¡ng khÃ¡c. Há»£p Ä‘á»“ng, PC vÆ°á»£t khung, thÃ¢m niÃªn vÆ°á»£t khung";
            this.firstActionButton.Click += new System.EventHandler(this.OnCreateTimeSheet);
            // 
            // periodCombo
            //
            this.periodCombo.BackColor = System.Drawing.Color.Transparent;
            this.periodCombo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.periodCombo.HelpText = "";
            this.periodCombo.LabelLength = 100;
            this.periodCombo.LabelText = "NÄƒm";
            this.periodCombo.Location = new System.Drawing.Point(3, 57);
            this.periodCombo.Name = "ad23e7dc3f7570e67a8745a170fe00f64";
            this.periodCombo.Size = new System.Drawing.Size(461, 23);
            this.periodCombo.TabIndex = 53;
            this.periodCombo.Text = "NÄƒm";
            this.periodCombo.ComboChange += new ComboChangedEventHandler(this.OnPeriodChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem7,
            this.contextSeparator7,
            this.contextMenuItem8,
            this.contextMenuItem9,
            this.contextMenuItem10,
            this.contextMenuItem11,
            this.contextSeparator1,
            this.contextMenuItem3,
            this.contextSeparator2,
            this.contextMenuItem1,
            this.contextSeparator3,
            this.contextMenuItem2,
            this.contextSeparator4,
            this.contextMenuItem4,
            this.contextSeparator5,
            this.contextMenuItem5,
            this.contextSeparator6,
            this.contextMenuItem6});
            this.contextMenuStrip.Name = "5a84154a7a3fc4662f9b26a14e2458ca6";
            this.contextMenuStrip.Size = new System.Drawing.Size(202, 384);
            // 
            // contextMenuItem7
            // 
            this.contextMenuItem7.Image = ((System.Drawing.Image)(resources.GetObject("caa8860417ef8e6c54543d0af2e2ffb75.Image")));
            this.contextMenuItem7.Name = "base.FunctionID;";
            this.contextMenuItem7.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem7.Text = "ThÃªm dÃ²ng má»›i (Control + A)";
            this.contextMenuItem7.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator7
            // 
            this.contextSeparator7.Name = "c186f422b883d777bfd40625859e86e2e";
            this.contextSeparator7.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem8
            // 
            this.contextMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("c534641d0e586bf94f808d7d3e634d723.Image")));
            this.contextMenuItem8.Name = "c3f9ff0925ec0a202fde10f356d2e9d83";
            this.contextMenuItem8.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem8.Text = "Sá»­a dÃ²ng Ä‘ang chá»n (Control + E)";
            this.contextMenuItem8.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItem9
            // 
            this.contextMenuItem9.Image = ((System.Drawing.Image)(resources.GetObject("c4697828a47b6f8e57003cb652b2c5197.Image")));
            this.contextMenuItem9.Name = "c95fef203eceb9c86519af2becadaeabf";
            this.contextMenuItem9.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem9.Text = "XÃ³a cÃ¡c dÃ²ng Ä‘ang chá»n (Control + D)";
            this.contextMenuItem9.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItem10
            // 
            this.contextMenuItem10.Image = ((System.Drawing.Image)(resources.GetObject("c0bb3d0a1ca1816b03a7da07496f5f61b.Image")));
            this.contextMenuItem10.Name = "cda7d3dd0a5319c677a4cb9ff81f5cb0c";
            this.contextMenuItem10.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem10.Text = "HoÃ n tÃ¡c dÃ²ng Ä‘ang chá»n (Control Z)";
            this.contextMenuItem10.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextMenuItem11
            // 
            this.contextMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject("ca80a5335a75d0f1570e1e76e8398e254.Image")));
            this.contextMenuItem11.Name = "ab738cf1c28fc8274b59b65da4b9cc2f6";
            this.contextMenuItem11.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem11.Text = "Copy dÃ²ng Ä‘ang chá»n (Control + C)";
            this.contextMenuItem11.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator1
            // 
            this.contextSeparator1.Name = "a2e0d0188df6aaf9369257d6af4f090e3";
            this.contextSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem3
            // 
            this.contextMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("c3ef41cd0a6094635378c67a654faa5e7.Image")));
            this.contextMenuItem3.Name = "c5d08a6e73d29b7f8806d3129f0f20735";
            this.contextMenuItem3.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem3.Text = "DÃ¡n dÃ²ng Ä‘Ã£ chá»n (Control + V)";
            this.contextMenuItem3.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator2
            // 
            this.contextSeparator2.Name = "cdd21b20a60d1297ef5d724fa0378ea28";
            this.contextSeparator2.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem1
            // 
            this.contextMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("c9381b6f60a4f9f7be637bc93359a09c1.Image")));
            this.contextMenuItem1.Name = "aadab709a3558f2b35ed8a7b26cd6f5dd";
            this.contextMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem1.Text = "LÆ°u thay Ä‘á»•i (Control + S)";
            this.contextMenuItem1.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator3
            // 
            this.contextSeparator3.Name = "c16583c10e6b8820c486a084b1176423e";
            this.contextSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem2
            // 
            this.contextMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("cc9f491966a18a57d7fbc428270ac37d0.Image")));
            this.contextMenuItem2.Name = "a56940c95097672f643e355819a789770";
            this.contextMenuItem2.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem2.Text = "LÃ m má»›i dá»¯ liá»‡u (Control + R)";
            this.contextMenuItem2.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator4
            // 
            this.contextSeparator4.Name = "c03a9e7ca00ccefd0a770ca51dddee3c6";
            this.contextSeparator4.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem4
            // 
            this.contextMenuItem4.Image = ((System.Drawing.Image)(resources.GetObject("cae8456a1e539eaa5456067059c2747a7.Image")));
            this.contextMenuItem4.Name = "c990914f59b70ee0af60eca06b92e2d55";
            this.contextMenuItem4.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem4.Text = "In bÃ¡o cÃ¡o danh má»¥c";
            this.contextMenuItem4.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator5
            // 
            this.contextSeparator5.Name = "c0e2bc335457f8425ad53bfc5896e2fa4";
            this.contextSeparator5.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem5
            // 
            this.contextMenuItem5.Image = ((System.Drawing.Image)(resources.GetObject("c45545c76a939ff9f785abde22af94497.Image")));
            this.contextMenuItem5.Name = "c7de948cc442febbf3d8fe6f78a8603e8";
            this.contextMenuItem5.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem5.Text = "Kháº«n cáº¥p";
            this.contextMenuItem5.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // contextSeparator6
            // 
            this.contextSeparator6.Name = "cfd42ae7343d86617c792b9e1b78ed54f";
            this.contextSeparator6.Size = new System.Drawing.Size(198, 6);
            // 
            // contextMenuItem6
            // 
            this.contextMenuItem6.Image = ((System.Drawing.Image)(resources.GetObject("c48f0d3abdaf0f269d2894be4fc1f8ebe.Image")));
            this.contextMenuItem6.Name = "c40327033f04267d80f195e8b9a850d9d";
            this.contextMenuItem6.Size = new System.Drawing.Size(201, 22);
            this.contextMenuItem6.Text = "ThoÃ¡t (Alt + X)";
            this.contextMenuItem6.Click += new System.EventHandler(this.OnContextMenuItemClick);
            // 
            // FrmPr_Employee_Salary_Year
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 671);
            this.Name = "FrmPr_Employee_Salary_Year";
            this.Text = "FrmPr_Employee_Salary_Year";
            this.Controls.SetChildIndex(this.groupTop, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            this.Controls.SetChildIndex(this.groupGrid, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodGroupBox)).EndInit();
            this.periodGroupBox.ResumeLayout(false);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
