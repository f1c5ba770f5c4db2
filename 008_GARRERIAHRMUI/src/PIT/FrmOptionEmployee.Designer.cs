namespace GARRERIA.HRMUI.PIT
{
    partial class FrmOptionEmployee
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOptionEmployee));
            this.garreriaShadowPanel1 = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.GARRERIABtnClose = new GARRERIA.Base.Controls.GARRERIAButton();
            this.GARRERIABtnDelete = new GARRERIA.Base.Controls.GARRERIAButton();
            this.garreriaGroupBox1 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.garreRiaRadioButton2 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreRiaRadioButton1 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaGroupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.FTSdatComBoxDateSour = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreriaRadioSour0 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.garreriaRadioSour1 = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).BeginInit();
            this.garreriaShadowPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).BeginInit();
            this.garreriaGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).BeginInit();
            this.garreriaGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.garreriaGroupBox2);
            this.groupBox.Controls.Add(this.garreriaGroupBox1);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Lilian";
            this.groupBox.Size = new System.Drawing.Size(473, 184);
            // 
            // garreriaShadowPanel1
            // 
            this.garreriaShadowPanel1.BorderColor = System.Drawing.Color.Empty;
            this.garreriaShadowPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.garreriaShadowPanel1.Controls.Add(this.GARRERIABtnClose);
            this.garreriaShadowPanel1.Controls.Add(this.GARRERIABtnDelete);
            this.garreriaShadowPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garreriaShadowPanel1.Location = new System.Drawing.Point(0, 228);
            this.garreriaShadowPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaShadowPanel1.Name = "garreriaShadowPanel1";
            this.garreriaShadowPanel1.NoBorderColor = false;
            this.garreriaShadowPanel1.ShowCaption = false;
            this.garreriaShadowPanel1.Size = new System.Drawing.Size(473, 60);
            this.garreriaShadowPanel1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.garreriaShadowPanel1.TabIndex = 3;
            // 
            // GARRERIABtnClose
            // 
            this.GARRERIABtnClose.HelpText = "";
            this.GARRERIABtnClose.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIABtnClose.Image")));
            this.GARRERIABtnClose.Location = new System.Drawing.Point(83, 12);
            this.GARRERIABtnClose.Margin = new System.Windows.Forms.Padding(4);
            this.GARRERIABtnClose.Name = "GARRERIABtnClose";
            this.GARRERIABtnClose.Size = new System.Drawing.Size(140, 37);
            this.GARRERIABtnClose.TabIndex = 8;
            this.GARRERIABtnClose.Text = "ThoÃ¡t";
            this.GARRERIABtnClose.Click += new System.EventHandler(this.GARRERIABtnClose_Click);
            // 
            // GARRERIABtnDelete
            // 
            this.GARRERIABtnDelete.HelpText = "";
            this.GARRERIABtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("GARRERIABtnDelete.Image")));
            this.GARRERIABtnDelete.Location = new System.Drawing.Point(244, 12);
            this.GARRERIABtnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.GARRERIABtnDelete.Name = "GARRERIABtnDelete";
            this.GARRERIABtnDelete.Size = new System.Drawing.Size(140, 37);
            this.GARRERIABtnDelete.TabIndex = 18;
            this.GARRERIABtnDelete.Text = "MÃ n hÃ¬nh gá»‘c";
            this.GARRERIABtnDelete.Click += new System.EventHandler(this.GARRERIABtnDelete_Click);
            // 
            // garreriaGroupBox1
            // 
            this.garreriaGroupBox1.Controls.Add(this.garreRiaRadioButton2);
            this.garreriaGroupBox1.Controls.Add(this.garreRiaRadioButton1);
            this.garreriaGroupBox1.Location = new System.Drawing.Point(17, 17);
            this.garreriaGroupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox1.Name = "garreriaGroupBox1";
            this.garreriaGroupBox1.Size = new System.Drawing.Size(435, 74);
            this.garreriaGroupBox1.TabIndex = 0;
            this.garreriaGroupBox1.Text = "Cáº­p nháº­t";
            // 
            // garreRiaRadioButton2
            // 
            this.garreRiaRadioButton2.Checked = true;
            this.garreRiaRadioButton2.HelpText = "";
            this.garreRiaRadioButton2.Location = new System.Drawing.Point(32, 37);
            this.garreRiaRadioButton2.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaRadioButton2.Name = "garreRiaRadioButton2";
            this.garreRiaRadioButton2.Size = new System.Drawing.Size(367, 25);
            this.garreRiaRadioButton2.TabIndex = 1;
            this.garreRiaRadioButton2.TabStop = true;
            this.garreRiaRadioButton2.Text = "Cáº­p nháº­t tá»« ngÃ y Ä‘Ã£ chá»n";
            this.garreRiaRadioButton2.UseVisualStyleBackColor = true;
            this.garreRiaRadioButton2.CheckedChanged += new System.EventHandler(this.garreRiaRadioButton2_CheckedChanged);
            // 
            // garreRiaRadioButton1
            // 
            this.garreRiaRadioButton1.HelpText = "";
            this.garreRiaRadioButton1.Location = new System.Drawing.Point(32, 17);
            this.garreRiaRadioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaRadioButton1.Name = "garreRiaRadioButton1";
            this.garreRiaRadioButton1.Size = new System.Drawing.Size(317, 24);
            this.garreRiaRadioButton1.TabIndex = 0;
            this.garreRiaRadioButton1.Text = "Cáº­p nháº­t tá»« tráº¡ng thÃ¡i thiáº¿t láº­p chung";
            this.garreRiaRadioButton1.UseVisualStyleBackColor = true;
            this.garreRiaRadioButton1.CheckedChanged += new System.EventHandler(this.garreRiaRadioButton1_CheckedChanged);
            // 
            // garreriaGroupBox2
            // 
            this.garreriaGroupBox2.Controls.Add(this.FTSdatComBoxDateSour);
            this.garreriaGroupBox2.Controls.Add(this.garreriaRadioSour0);
            this.garreriaGroupBox2.Controls.Add(this.garreriaRadioSour1);
            this.garreriaGroupBox2.Location = new System.Drawing.Point(17, 99);
            this.garreriaGroupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaGroupBox2.Name = "garreriaGroupBox2";
            this.garreriaGroupBox2.Size = new System.Drawing.Size(435, 74);
            this.garreriaGroupBox2.TabIndex = 1;
            this.garreriaGroupBox2.Text = "NgÆ°á»“n dá»¯ liá»‡u cáº­p nháº­t";
            // 
            // FTSdatComBoxDateSour
            // 
            this.FTSdatComBoxDateSour.BackColor = System.Drawing.Color.Transparent;
            this.FTSdatComBoxDateSour.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.FTSdatComBoxDateSour.HelpText = "";
            this.FTSdatComBoxDateSour.IsChanged = false;
            this.FTSdatComBoxDateSour.LabelText = "Chá»n ngÃ y:";
            this.FTSdatComBoxDateSour.Location = new System.Drawing.Point(217, 40);
            this.FTSdatComBoxDateSour.Margin = new System.Windows.Forms.Padding(6);
            this.FTSdatComBoxDateSour.Name = "FTSdatComBoxDateSour";
            this.FTSdatComBoxDateSour.Size = new System.Drawing.Size(191, 29);
            this.FTSdatComBoxDateSour.TabIndex = 4;
            this.FTSdatComBoxDateSour.Text = "Chá»n ngÃ y:";
            // 
            // garreriaRadioSour0
            // 
            this.garreriaRadioSour0.Checked = true;
            this.garreriaRadioSour0.HelpText = "";
            this.garreriaRadioSour0.Location = new System.Drawing.Point(37, 41);
            this.garreriaRadioSour0.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaRadioSour0.Name = "garreriaRadioSour0";
            this.garreriaRadioSour0.Size = new System.Drawing.Size(156, 24);
            this.garreriaRadioSour0.TabIndex = 3;
            this.garreriaRadioSour0.TabStop = true;
            this.garreriaRadioSour0.Text = "NgÃ y nghá»‰ viá»‡c ";
            this.garreriaRadioSour0.UseVisualStyleBackColor = true;
            this.garreriaRadioSour0.CheckedChanged += new System.EventHandler(this.garreriaRadioSour0_CheckedChanged);
            // 
            // garreriaRadioSour1
            // 
            this.garreriaRadioSour1.HelpText = "";
            this.garreriaRadioSour1.Location = new System.Drawing.Point(37, 18);
            this.garreriaRadioSour1.Margin = new System.Windows.Forms.Padding(4);
            this.garreriaRadioSour1.Name = "garreriaRadioSour1";
            this.garreriaRadioSour1.Size = new System.Drawing.Size(149, 24);
            this.garreriaRadioSour1.TabIndex = 1;
            this.garreriaRadioSour1.Text = "NgÃ y quáº£n lÃ½ lao Ä‘á»™ng";
            this.garreriaRadioSour1.UseVisualStyleBackColor = true;
            this.garreriaRadioSour1.CheckedChanged += new System.EventHandler(this.garreriaRadioSour1_CheckedChanged);
            // 
            // FrmOptionEmployee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 288);
            this.Controls.Add(this.garreriaShadowPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptionEmployee";
            this.Text = "FrmOptionEmployee";
            this.Controls.SetChildIndex(this.garreriaShadowPanel1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaShadowPanel1)).EndInit();
            this.garreriaShadowPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox1)).EndInit();
            this.garreriaGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.garreriaGroupBox2)).EndInit();
            this.garreriaGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private GARRERIA.Base.Controls.GARRERIAShadowPanel garreriaShadowPanel1;
        private GARRERIA.Base.Controls.GARRERIAButton GARRERIABtnClose;
        private GARRERIA.Base.Controls.GARRERIAButton GARRERIABtnDelete;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox2;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioSour0;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreriaRadioSour1;
        private GARRERIA.Base.Controls.GARRERIAGroupBox garreriaGroupBox1;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreRiaRadioButton2;
        private GARRERIA.Base.Controls.GARRERIARadioButton garreRiaRadioButton1;
        private GARRERIA.Base.Controls.GARRERIADateCom FTSdatComBoxDateSour;
    }
}
