namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Bonus_Type
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Layout
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreRiaGroupBox2;
        private GARRERIA.Base.Controls.GARRERIAButton c_btn_refesh;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cbo_period;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreRiaGroupBox3;
        private GARRERIA.Base.Controls.GARRERIAButton bt_print;
        private GARRERIA.Base.Controls.GARRERIAComboCom cbo_bonus_type;
        private GARRERIA.Base.Controls.GARRERIAButton btn_isactive;
        private GARRERIA.Base.Controls.GARRERIANumericCom nmb_boat;
        private GARRERIA.Base.Controls.GARRERIAButton bt_1;
        private GARRERIA.Base.Controls.GARRERIAButton bt_2;
        #endregion
      

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Bonus_Type));
            this.garreRiaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.c_btn_refesh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbo_period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreRiaGroupBox3 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.nmb_boat = new GARRERIA.Base.Controls.GARRERIANumericCom();
            this.bt_2 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.bt_1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cbo_bonus_type = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.bt_print = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btn_isactive = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).BeginInit();
            this.garreRiaGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox3)).BeginInit();
            this.garreRiaGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(3, 239);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(1236, 397);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox.Location = new System.Drawing.Point(3, 3);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox.Size = new System.Drawing.Size(465, 232);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(4, 681);
            // 
            // groupTop
            // 
            this.groupTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupTop.Appearance.Options.UseBackColor = true;
            this.groupTop.Controls.Add(this.garreRiaGroupBox3);
            this.groupTop.Controls.Add(this.garreRiaGroupBox2);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(1242, 241);
            // 
            // garreRiaGroupBox2
            // 
            this.garreRiaGroupBox2.Controls.Add(this.c_btn_refesh);
            this.garreRiaGroupBox2.Controls.Add(this.cbo_period);
            this.garreRiaGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.garreRiaGroupBox2.Location = new System.Drawing.Point(3, 3);
            this.garreRiaGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaGroupBox2.Name = "garreRiaGroupBox2";
            this.garreRiaGroupBox2.Size = new System.Drawing.Size(1236, 40);
            this.garreRiaGroupBox2.TabIndex = 0;
            this.garreRiaGroupBox2.Text = "garreRiaGroupBox2";
            // 
            // c_btn_refesh
            // 
            this.c_btn_refesh.HelpText = "";
            this.c_btn_refesh.Image = ((System.Drawing.Image)(resources.GetObject("c_btn_refesh.Image")));
            this.c_btn_refesh.Location = new System.Drawing.Point(399, 7);
            this.c_btn_refesh.Margin = new System.Windows.Forms.Padding(4);
            this.c_btn_refesh.Name = "c_btn_refesh";
            this.c_btn_refesh.Size = new System.Drawing.Size(84, 28);
            this.c_btn_refesh.TabIndex = 2;
            this.c_btn_refesh.Text = "Tải lại";
            this.c_btn_refesh.Click += new System.EventHandler(this.c_btn_refesh_Click);
            // 
            // cbo_period
            // 
            this.cbo_period.BackColor = System.Drawing.Color.Transparent;
            this.cbo_period.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbo_period.HelpText = "";
            this.cbo_period.LabelText = "Kỳ tính thưởng";
            this.cbo_period.Location = new System.Drawing.Point(4, 7);
            this.cbo_period.Margin = new System.Windows.Forms.Padding(8);
            this.cbo_period.Name = "cbo_period";
            this.cbo_period.Size = new System.Drawing.Size(385, 28);
            this.cbo_period.TabIndex = 1;
            this.cbo_period.Text = "Kỳ tính thưởng";
            this.cbo_period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cbo_period_ComboChange);
            // 
            // garreRiaGroupBox3
            // 
            this.garreRiaGroupBox3.Controls.Add(this.nmb_boat);
            this.garreRiaGroupBox3.Controls.Add(this.bt_2);
            this.garreRiaGroupBox3.Controls.Add(this.bt_1);
            this.garreRiaGroupBox3.Controls.Add(this.cbo_bonus_type);
            this.garreRiaGroupBox3.Controls.Add(this.bt_print);
            this.garreRiaGroupBox3.Controls.Add(this.btn_isactive);
            this.garreRiaGroupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreRiaGroupBox3.Location = new System.Drawing.Point(3, 170);
            this.garreRiaGroupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaGroupBox3.Name = "garreRiaGroupBox3";
            this.garreRiaGroupBox3.Size = new System.Drawing.Size(1236, 68);
            this.garreRiaGroupBox3.TabIndex = 1;
            this.garreRiaGroupBox3.Text = "garreRiaGroupBox2";
            // 
            // nmb_boat
            // 
            this.nmb_boat.HelpText = "";
            this.nmb_boat.IsChanged = true;
            this.nmb_boat.LabelLength = 130;
            this.nmb_boat.LabelText = "Ngày Tính theo tháng";
            this.nmb_boat.Location = new System.Drawing.Point(8, 37);
            this.nmb_boat.Margin = new System.Windows.Forms.Padding(8);
            this.nmb_boat.Max = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nmb_boat.Min = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmb_boat.Name = "nmb_boat";
            this.nmb_boat.Size = new System.Drawing.Size(347, 28);
            this.nmb_boat.TabIndex = 18;
            this.nmb_boat.Text = "Ngày Tính theo tháng";
            // 
            // bt_2
            // 
            this.bt_2.HelpText = "";
            this.bt_2.Image = ((System.Drawing.Image)(resources.GetObject("bt_2.Image")));
            this.bt_2.Location = new System.Drawing.Point(369, 36);
            this.bt_2.Margin = new System.Windows.Forms.Padding(4);
            this.bt_2.Name = "bt_2";
            this.bt_2.Size = new System.Drawing.Size(103, 28);
            this.bt_2.TabIndex = 17;
            this.bt_2.Text = "Tính xong";
            this.bt_2.ToolTip = "Tính xong";
            this.bt_2.Click += new System.EventHandler(this.c_l_btn_Bonus_Act_Click);
            // 
            // bt_1
            // 
            this.bt_1.HelpText = "";
            this.bt_1.Image = ((System.Drawing.Image)(resources.GetObject("bt_1.Image")));
            this.bt_1.Location = new System.Drawing.Point(485, 36);
            this.bt_1.Margin = new System.Windows.Forms.Padding(4);
            this.bt_1.Name = "bt_1";
            this.bt_1.Size = new System.Drawing.Size(103, 28);
            this.bt_1.TabIndex = 16;
            this.bt_1.Text = "Hoàn thành";
            this.bt_1.Click += new System.EventHandler(this.bt_rowedit_Row_Bonus_Type_Click);
            // 
            // cbo_bonus_type
            // 
            this.cbo_bonus_type.BackColor = System.Drawing.Color.Transparent;
            this.cbo_bonus_type.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cbo_bonus_type.HelpText = "";
            this.cbo_bonus_type.IsChanged = true;
            this.cbo_bonus_type.LabelLength = 55;
            this.cbo_bonus_type.LabelText = "Loại công";
            this.cbo_bonus_type.Location = new System.Drawing.Point(4, 7);
            this.cbo_bonus_type.Margin = new System.Windows.Forms.Padding(8);
            this.cbo_bonus_type.Name = "cbo_bonus_type";
            this.cbo_bonus_type.Size = new System.Drawing.Size(385, 28);
            this.cbo_bonus_type.TabIndex = 13;
            this.cbo_bonus_type.Text = "Loại công";
            // 
            // bt_print
            // 
            this.bt_print.HelpText = "";
            this.bt_print.Image = ((System.Drawing.Image)(resources.GetObject("bt_print.Image")));
            this.bt_print.Location = new System.Drawing.Point(628, 36);
            this.bt_print.Margin = new System.Windows.Forms.Padding(4);
            this.bt_print.Name = "bt_print";
            this.bt_print.Size = new System.Drawing.Size(84, 28);
            this.bt_print.TabIndex = 14;
            this.bt_print.Text = "In Ds";
            this.bt_print.ToolTip = "In danh sách";
            this.bt_print.Click += new System.EventHandler(this.c_btn_print_Click);
            // 
            // btn_isactive
            // 
            this.btn_isactive.HelpText = "";
            this.btn_isactive.Image = ((System.Drawing.Image)(resources.GetObject("btn_isactive.Image")));
            this.btn_isactive.Location = new System.Drawing.Point(399, 7);
            this.btn_isactive.Margin = new System.Windows.Forms.Padding(4);
            this.btn_isactive.Name = "btn_isactive";
            this.btn_isactive.Size = new System.Drawing.Size(188, 28);
            this.btn_isactive.TabIndex = 11;
            this.btn_isactive.Text = "Điền loại công theo chu kỳ";
            this.btn_isactive.ToolTip = "Điền loại công theo chu kỳ";
            this.btn_isactive.Click += new System.EventHandler(this.c_l_btn_Caculator_Click);
            // 
            // FrmPr_Bonus_Type
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1242, 681);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmPr_Bonus_Type";
            this.Text = "FrmPr_Bonus_Type";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox2)).EndInit();
            this.garreRiaGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreRiaGroupBox3)).EndInit();
            this.garreRiaGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
