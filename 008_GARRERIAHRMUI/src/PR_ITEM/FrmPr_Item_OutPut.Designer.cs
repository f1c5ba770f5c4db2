namespace GARRERIA.HRMUI.PR_ITEM
{
    partial class FrmPr_Item_OutPut
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Item_OutPut));
            this.groupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.numberR = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.numberB = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.garreriaButton7 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton5 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtTotal_Amount = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtOrganization = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.btnAddAll = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnDelete_All = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton3 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaButton1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cboMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGridAdvance();
            this.chk_ForCustomer = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.grid);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 78);
            this.groupBox.LookAndFeel.SkinName = "Sharp Plus";
            this.groupBox.NoBorderColor = false;
            this.groupBox.Size = new System.Drawing.Size(1300, 392);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_ForCustomer);
            this.groupBox1.Controls.Add(this.numberR);
            this.groupBox1.Controls.Add(this.numberB);
            this.groupBox1.Controls.Add(this.garreriaButton7);
            this.groupBox1.Controls.Add(this.garreriaButton5);
            this.groupBox1.Controls.Add(this.txtTotal_Amount);
            this.groupBox1.Controls.Add(this.txtOrganization);
            this.groupBox1.Controls.Add(this.btnAddAll);
            this.groupBox1.Controls.Add(this.btnDelete_All);
            this.groupBox1.Controls.Add(this.garreriaButton2);
            this.groupBox1.Controls.Add(this.garreriaButton3);
            this.groupBox1.Controls.Add(this.garreriaButton1);
            this.groupBox1.Controls.Add(this.cboMonth);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1300, 78);
            this.groupBox1.TabIndex = 0;
            // 
            // numberR
            // 
            this.numberR.HelpText = "";
            this.numberR.IsChanged = false;
            this.numberR.LabelText = "Throng bac cot quyet";
            this.numberR.Location = new System.Drawing.Point(955, 27);
            this.numberR.Max = new decimal(new int[] {
            1621870975,
            387610,
            0,
            0});
            this.numberR.Min = new decimal(new int[] {
            1621870975,
            387610,
            0,
            -2147483648});
            this.numberR.Name = "numberR";
            this.numberR.Size = new System.Drawing.Size(336, 20);
            this.numberR.TabIndex = 10;
            this.numberR.Text = "Throng bac cot quyet";
            // 
            // numberB
            // 
            this.numberB.HelpText = "";
            this.numberB.IsChanged = false;
            this.numberB.LabelText = "Renbevan the luong";
            this.numberB.Location = new System.Drawing.Point(607, 27);
            this.numberB.Max = new decimal(new int[] {
            1621870975,
            387610,
            0,
            0});
            this.numberB.Min = new decimal(new int[] {
            1621870975,
            387610,
            0,
            -2147483648});
            this.numberB.Name = "numberB";
            this.numberB.Size = new System.Drawing.Size(325, 20);
            this.numberB.TabIndex = 9;
            this.numberB.Text = "Renbevan the luong";
            // 
            // garreriaButton7
            // 
            this.garreriaButton7.HelpText = "";
            this.garreriaButton7.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton7.Image")));
            this.garreriaButton7.Location = new System.Drawing.Point(1213, 27);
            this.garreriaButton7.Name = "garreriaButton7";
            this.garreriaButton7.Size = new System.Drawing.Size(75, 23);
            this.garreriaButton7.TabIndex = 8;
            this.garreriaButton7.Text = "Export";
            this.garreriaButton7.Click += new System.EventHandler(this.cmdPrint_Click);
            // 
            // garreriaButton5
            // 
            this.garreriaButton5.HelpText = "";
            this.garreriaButton5.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton5.Image")));
            this.garreriaButton5.Location = new System.Drawing.Point(1132, 27);
            this.garreriaButton5.Name = "garreriaButton5";
            this.garreriaButton5.Size = new System.Drawing.Size(75, 23);
            this.garreriaButton5.TabIndex = 5;
            this.garreriaButton5.Text = "Print";
            this.garreriaButton5.Click += new System.EventHandler(this.garreriaButton7_Click);
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotal_Amount.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTotal_Amount.HelpText = "";
            this.txtTotal_Amount.LabelText = "PPML";
            this.txtTotal_Amount.Location = new System.Drawing.Point(8, 52);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(180, 20);
            this.txtTotal_Amount.TabIndex = 3;
            this.txtTotal_Amount.Text = "PPML";
            // 
            // txtOrganization
            // 
            this.txtOrganization.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtOrganization.HelpText = "";
            this.txtOrganization.LabelText = "Bo phan";
            this.txtOrganization.Location = new System.Drawing.Point(8, 27);
            this.txtOrganization.Name = "txtOrganization";
            this.txtOrganization.Size = new System.Drawing.Size(180, 20);
            this.txtOrganization.TabIndex = 2;
            this.txtOrganization.Text = "Bo phan";
            // 
            // btnAddAll
            // 
            this.btnAddAll.HelpText = "";
            this.btnAddAll.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAll.Image")));
            this.btnAddAll.Location = new System.Drawing.Point(357, 27);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(75, 23);
            this.btnAddAll.TabIndex = 6;
            this.btnAddAll.Text = "Thêm nhanh";
            this.btnAddAll.ToolTip = "Thêm nhanh công";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnDelete_All
            // 
            this.btnDelete_All.HelpText = "";
            this.btnDelete_All.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete_All.Image")));
            this.btnDelete_All.Location = new System.Drawing.Point(357, 52);
            this.btnDelete_All.Name = "btnDelete_All";
            this.btnDelete_All.Size = new System.Drawing.Size(75, 23);
            this.btnDelete_All.TabIndex = 1;
            this.btnDelete_All.Text = "Xóa thêm";
            this.btnDelete_All.ToolTip = "Xóa tất cả thời gian chưa lưu";
            this.btnDelete_All.Click += new System.EventHandler(this.cmdAddEmployee_Click);
            // 
            // garreriaButton2
            // 
            this.garreriaButton2.HelpText = "";
            this.garreriaButton2.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton2.Image")));
            this.garreriaButton2.Location = new System.Drawing.Point(438, 27);
            this.garreriaButton2.Name = "garreriaButton2";
            this.garreriaButton2.Size = new System.Drawing.Size(75, 23);
            this.garreriaButton2.TabIndex = 11;
            this.garreriaButton2.Text = "Nhân viên";
            this.garreriaButton2.Click += new System.EventHandler(this.garreriaButton3_Click);
            // 
            // garreriaButton3
            // 
            this.garreriaButton3.HelpText = "";
            this.garreriaButton3.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton3.Image")));
            this.garreriaButton3.Location = new System.Drawing.Point(519, 27);
            this.garreriaButton3.Name = "garreriaButton3";
            this.garreriaButton3.Size = new System.Drawing.Size(82, 23);
            this.garreriaButton3.TabIndex = 4;
            this.garreriaButton3.Text = "Đóng";
            this.garreriaButton3.Click += new System.EventHandler(this.garreriaButton3_Click);
            // 
            // garreriaButton1
            // 
            this.garreriaButton1.HelpText = "";
            this.garreriaButton1.Image = ((System.Drawing.Image)(resources.GetObject("garreriaButton1.Image")));
            this.garreriaButton1.Location = new System.Drawing.Point(438, 52);
            this.garreriaButton1.Name = "garreriaButton1";
            this.garreriaButton1.Size = new System.Drawing.Size(163, 23);
            this.garreriaButton1.TabIndex = 7;
            this.garreriaButton1.Text = "Copy một nhóm làm việc";
            this.garreriaButton1.Click += new System.EventHandler(this.garreriaButton3_Click);
            // 
            // cboMonth
            // 
            this.cboMonth.BackColor = System.Drawing.Color.Transparent;
            this.cboMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMonth.HelpText = "";
            this.cboMonth.LabelText = "combo box";
            this.cboMonth.Location = new System.Drawing.Point(195, 52);
            this.cboMonth.Name = "cboMonth";
            this.cboMonth.Size = new System.Drawing.Size(150, 21);
            this.cboMonth.TabIndex = 0;
            this.cboMonth.Text = "combo box";
            this.cboMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboMonth_ComboChanged);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1300, 392);
            this.grid.TabIndex = 0;
            // 
            // chk_ForCustomer
            // 
            this.chk_ForCustomer.HelpText = "";
            this.chk_ForCustomer.LabelLenght = 180;
            this.chk_ForCustomer.LabelText = "In Ra cho tổ trưởng ký";
            this.chk_ForCustomer.Location = new System.Drawing.Point(8, 3);
            this.chk_ForCustomer.Name = "chk_ForCustomer";
            this.chk_ForCustomer.Size = new System.Drawing.Size(180, 20);
            this.chk_ForCustomer.TabIndex = 11;
            this.chk_ForCustomer.Text = "In Ra cho tổ trưởng ký";
            // 
            // FrmPr_Item_OutPut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1300, 470);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmPr_Item_OutPut";
            this.Text = "Danh mục SP";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
