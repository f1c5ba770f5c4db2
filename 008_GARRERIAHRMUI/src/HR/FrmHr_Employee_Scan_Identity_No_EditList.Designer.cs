namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Scan_Identity_No_EditList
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

        private void InitializeComponent()
        {
            this.cboOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.txtID = new GARRERIA.Base.Controls.GARRERIANameIDCom();
            this.chkOption1 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cboPosition = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.dteWorkDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.chkReadMode = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkOption2 = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.btnScan = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 150);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1000, 420);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 570);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(1000, 40);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(1000, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnScan);
            this.groupTop.Controls.Add(this.chkOption2);
            this.groupTop.Controls.Add(this.chkReadMode);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Controls.Add(this.cboOrganization);
            this.groupTop.Controls.Add(this.chkOption1);
            this.groupTop.Controls.Add(this.richTextBox1);
            this.groupTop.Controls.Add(this.txtID);
            this.groupTop.Controls.Add(this.cboPosition);
            this.groupTop.Controls.Add(this.dteWorkDate);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1000, 145);
            // 
            // cboOrganization
            // 
            this.cboOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboOrganization.HelpText = "";
            this.cboOrganization.IsChanged = false;
            this.cboOrganization.LabelLength = 100;
            this.cboOrganization.LabelText = "Position name";
            this.cboOrganization.Location = new System.Drawing.Point(10, 58);
            this.cboOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(380, 24);
            this.cboOrganization.TabIndex = 2;
            this.cboOrganization.Text = "Position name";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.Location = new System.Drawing.Point(400, 30);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(585, 80);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            this.richTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBox1_KeyDown);
            // 
            // txtID
            // 
            this.txtID.BackColor = System.Drawing.Color.Transparent;
            this.txtID.DisplayName = "";
            this.txtID.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtID.HelpText = "";
            this.txtID.IsChanged = false;
            this.txtID.LabelLength = 100;
            this.txtID.LabelText = "Position";
            this.txtID.Location = new System.Drawing.Point(10, 30);
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(380, 24);
            this.txtID.TabIndex = 1;
            this.txtID.Text = "Position";
            this.txtID.TextIDLength = 80;
            this.txtID.TextNameLength = 200;
            this.txtID.Lookup += new GARRERIA.Base.Controls.LookupEventHandler(this.txtID_Lookup);
            this.txtID.Leave += new System.EventHandler(this.txtID_Leave);
            // 
            // chkOption1
            // 
            this.chkOption1.BackColor = System.Drawing.Color.Transparent;
            this.chkOption1.HelpText = "Option 1";
            this.chkOption1.LabelLenght = 100;
            this.chkOption1.LabelText = "Option 1";
            this.chkOption1.Location = new System.Drawing.Point(400, 115);
            this.chkOption1.Name = "chkOption1";
            this.chkOption1.Size = new System.Drawing.Size(180, 24);
            this.chkOption1.TabIndex = 7;
            this.chkOption1.Text = "Option 1";
            // 
            // cboPosition
            // 
            this.cboPosition.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cboPosition.HelpText = "";
            this.cboPosition.IsChanged = false;
            this.cboPosition.LabelLength = 100;
            this.cboPosition.LabelText = "Contract type";
            this.cboPosition.Location = new System.Drawing.Point(10, 86);
            this.cboPosition.Margin = new System.Windows.Forms.Padding(4);
            this.cboPosition.Name = "cboPosition";
            this.cboPosition.Size = new System.Drawing.Size(380, 24);
            this.cboPosition.TabIndex = 3;
            this.cboPosition.Text = "Contract type";
            this.cboPosition.ComboChange += new System.EventHandler(this.cboPosition_ComboChange);
            // 
            // dteWorkDate
            // 
            this.dteWorkDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dteWorkDate.HelpText = "";
            this.dteWorkDate.IsChanged = false;
            this.dteWorkDate.LabelLength = 100;
            this.dteWorkDate.LabelText = "Work date";
            this.dteWorkDate.Location = new System.Drawing.Point(10, 114);
            this.dteWorkDate.Margin = new System.Windows.Forms.Padding(4);
            this.dteWorkDate.Name = "dteWorkDate";
            this.dteWorkDate.Size = new System.Drawing.Size(220, 24);
            this.dteWorkDate.TabIndex = 4;
            this.dteWorkDate.Text = "Work date";
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Options.UseTextOptions = true;
            this.btnAdd.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnAdd.HelpText = "";
            this.btnAdd.Location = new System.Drawing.Point(240, 112);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 28);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // chkReadMode
            // 
            this.chkReadMode.BackColor = System.Drawing.Color.Transparent;
            this.chkReadMode.HelpText = "";
            this.chkReadMode.LabelLenght = 100;
            this.chkReadMode.LabelText = "Read mode";
            this.chkReadMode.Location = new System.Drawing.Point(590, 115);
            this.chkReadMode.Name = "chkReadMode";
            this.chkReadMode.Size = new System.Drawing.Size(180, 24);
            this.chkReadMode.TabIndex = 8;
            this.chkReadMode.Text = "Read mode";
            // 
            // chkOption2
            // 
            this.chkOption2.BackColor = System.Drawing.Color.Transparent;
            this.chkOption2.HelpText = "Option 2";
            this.chkOption2.LabelLenght = 100;
            this.chkOption2.LabelText = "Option 2";
            this.chkOption2.Location = new System.Drawing.Point(780, 115);
            this.chkOption2.Name = "chkOption2";
            this.chkOption2.Size = new System.Drawing.Size(180, 24);
            this.chkOption2.TabIndex = 9;
            this.chkOption2.Text = "Option 2";
            // 
            // btnScan
            // 
            this.btnScan.Appearance.Options.UseTextOptions = true;
            this.btnScan.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnScan.HelpText = "";
            this.btnScan.Location = new System.Drawing.Point(318, 112);
            this.btnScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(70, 28);
            this.btnScan.TabIndex = 0;
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.button2_Click);
            // 
            // FrmHr_Employee_Scan_Identity_No_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 610);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmHr_Employee_Scan_Identity_No_EditList";
            this.Text = "Scan identity card";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GARRERIA.Base.Controls.GARRERIAComboCom cboOrganization;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private GARRERIA.Base.Controls.GARRERIANameIDCom txtID;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboPosition;
        private GARRERIA.Base.Controls.GARRERIADateCom dteWorkDate;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOption1;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkReadMode;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkOption2;
        private GARRERIA.Base.Controls.GARRERIAButton btnScan;
    }
}
