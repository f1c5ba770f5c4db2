namespace GARRERIA.HotelUI.Hotel
{
    partial class FrmRoom_Plan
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
            this.palMain = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            this.palTop = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnPrint = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnView = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grpRadio = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.radFour_Week = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radThree_Week = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radTwo_Week = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radOne_Week = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.dateStart_At = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dateEnd_At = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.groupBox.BeginInit();
            this.groupBox.SuspendLayout();
            this.palMain.BeginInit();
            this.palMain.SuspendLayout();
            this.grid.BeginInit();
            this.palTop.BeginInit();
            this.palTop.SuspendLayout();
            this.grpRadio.BeginInit();
            this.grpRadio.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.palMain);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(1000, 517);
            // 
            // palMain
            // 
            this.palMain.BorderColor = System.Drawing.Color.Empty;
            this.palMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palMain.Controls.Add(this.grid);
            this.palMain.Controls.Add(this.palTop);
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 0);
            this.palMain.Name = "palMain";
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(1000, 517);
            this.palMain.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palMain.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 42);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(1000, 475);
            this.grid.TabIndex = 2;
            // 
            // palTop
            // 
            this.palTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palTop.Appearance.Options.UseBackColor = true;
            this.palTop.BorderColor = System.Drawing.Color.Empty;
            this.palTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palTop.Controls.Add(this.dateEnd_At);
            this.palTop.Controls.Add(this.btnPrint);
            this.palTop.Controls.Add(this.btnView);
            this.palTop.Controls.Add(this.grpRadio);
            this.palTop.Controls.Add(this.dateStart_At);
            this.palTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTop.Location = new System.Drawing.Point(0, 0);
            this.palTop.Name = "palTop";
            this.palTop.NoBorderColor = true;
            this.palTop.Size = new System.Drawing.Size(1000, 42);
            this.palTop.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palTop.TabIndex = 1;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.HelpText = "";
            this.btnPrint.Location = new System.Drawing.Point(900, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 30);
            this.btnPrint.TabIndex = 19;
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnView
            // 
            this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnView.HelpText = "";
            this.btnView.Location = new System.Drawing.Point(806, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(88, 30);
            this.btnView.TabIndex = 18;
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // grpRadio
            // 
            this.grpRadio.Controls.Add(this.radFour_Week);
            this.grpRadio.Controls.Add(this.radThree_Week);
            this.grpRadio.Controls.Add(this.radTwo_Week);
            this.grpRadio.Controls.Add(this.radOne_Week);
            this.grpRadio.Location = new System.Drawing.Point(183, 4);
            this.grpRadio.Name = "grpRadio";
            this.grpRadio.ShowCaption = false;
            this.grpRadio.Size = new System.Drawing.Size(413, 34);
            this.grpRadio.TabIndex = 5;
            this.grpRadio.Text = "Time view";
            // 
            // radFour_Week
            // 
            this.radFour_Week.AutoSize = true;
            this.radFour_Week.HelpText = "";
            this.radFour_Week.Location = new System.Drawing.Point(324, 8);
            this.radFour_Week.Name = "radFour_Week";
            this.radFour_Week.Size = new System.Drawing.Size(75, 17);
            this.radFour_Week.TabIndex = 8;
            this.radFour_Week.TabStop = true;
            this.radFour_Week.Text = "Four week";
            this.radFour_Week.UseVisualStyleBackColor = true;
            this.radFour_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
            // 
            // radThree_Week
            // 
            this.radThree_Week.AutoSize = true;
            this.radThree_Week.HelpText = "";
            this.radThree_Week.Location = new System.Drawing.Point(214, 8);
            this.radThree_Week.Name = "radThree_Week";
            this.radThree_Week.Size = new System.Drawing.Size(82, 17);
            this.radThree_Week.TabIndex = 7;
            this.radThree_Week.TabStop = true;
            this.radThree_Week.Text = "Three week";
            this.radThree_Week.UseVisualStyleBackColor = true;
            this.radThree_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
            // 
            // radTwo_Week
            // 
            this.radTwo_Week.AutoSize = true;
            this.radTwo_Week.HelpText = "";
            this.radTwo_Week.Location = new System.Drawing.Point(111, 8);
            this.radTwo_Week.Name = "radTwo_Week";
            this.radTwo_Week.Size = new System.Drawing.Size(75, 17);
            this.radTwo_Week.TabIndex = 6;
            this.radTwo_Week.TabStop = true;
            this.radTwo_Week.Text = "Two week";
            this.radTwo_Week.UseVisualStyleBackColor = true;
            this.radTwo_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
            // 
            // radOne_Week
            // 
            this.radOne_Week.AutoSize = true;
            this.radOne_Week.HelpText = "";
            this.radOne_Week.Location = new System.Drawing.Point(9, 8);
            this.radOne_Week.Name = "radOne_Week";
            this.radOne_Week.Size = new System.Drawing.Size(74, 17);
            this.radOne_Week.TabIndex = 5;
            this.radOne_Week.TabStop = true;
            this.radOne_Week.Text = "One week";
            this.radOne_Week.UseVisualStyleBackColor = true;
            this.radOne_Week.CheckedChanged += new System.EventHandler(this.rad_Week_CheckedChanged);
            // 
            // dateStart_At
            // 
            this.dateStart_At.BackColor = System.Drawing.Color.Transparent;
            this.dateStart_At.HelpText = "";
            this.dateStart_At.IsChanged = false;
            this.dateStart_At.LabelText = "Start at";
            this.dateStart_At.Location = new System.Drawing.Point(12, 12);
            this.dateStart_At.Name = "dateStart_At";
            this.dateStart_At.Size = new System.Drawing.Size(165, 20);
            this.dateStart_At.TabIndex = 0;
            this.dateStart_At.Text = "Start at";
            // 
            // dateEnd_At
            // 
            this.dateEnd_At.BackColor = System.Drawing.Color.Transparent;
            this.dateEnd_At.HelpText = "";
            this.dateEnd_At.IsChanged = false;
            this.dateEnd_At.LabelText = "End at";
            this.dateEnd_At.Location = new System.Drawing.Point(602, 12);
            this.dateEnd_At.Name = "dateEnd_At";
            this.dateEnd_At.Size = new System.Drawing.Size(165, 20);
            this.dateEnd_At.TabIndex = 20;
            this.dateEnd_At.Text = "End at";
            // 
            // FrmRoom_Plan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 517);
            this.Name = "FrmRoom_Plan";
            this.Text = "Room plan";
            this.groupBox.EndInit();
            this.groupBox.ResumeLayout(false);
            this.palMain.EndInit();
            this.palMain.ResumeLayout(false);
            this.grid.EndInit();
            this.palTop.EndInit();
            this.palTop.ResumeLayout(false);
            this.grpRadio.EndInit();
            this.grpRadio.ResumeLayout(false);
            this.grpRadio.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAShadowPanel palMain;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palTop;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grpRadio;
        private GARRERIA.Base.Controls.GARRERIARadioButton radFour_Week;
        private GARRERIA.Base.Controls.GARRERIARadioButton radThree_Week;
        private GARRERIA.Base.Controls.GARRERIARadioButton radTwo_Week;
        private GARRERIA.Base.Controls.GARRERIARadioButton radOne_Week;
        private GARRERIA.Base.Controls.GARRERIADateCom dateStart_At;
        private GARRERIA.Base.Controls.GARRERIAButton btnPrint;
        private GARRERIA.Base.Controls.GARRERIAButton btnView;      
        private GARRERIA.Base.Controls.GARRERIADataGrid grid;
        private GARRERIA.Base.Controls.GARRERIADateCom dateEnd_At;
    }
}
