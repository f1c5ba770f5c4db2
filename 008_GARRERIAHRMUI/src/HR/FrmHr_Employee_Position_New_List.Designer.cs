using GARRERIA.Base;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GARRERIA.HRMUI.HR
{
    #region FrmHr_Employee_Position_New_List
    public partial class FrmHr_Employee_Position_New_List
    {
        #region Design Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Position_New_List));
            this.Cbo_ReportPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.txtDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.txtDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 77);
            this.groupGrid.Size = new System.Drawing.Size(798, 515);
            this.groupGrid.Controls.SetChildIndex(this.split, 0);
            this.groupGrid.Controls.SetChildIndex(this.grid, 0);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(656604));
            this.grid.Location = new System.Drawing.Point(2, 22);
            this.grid.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(656616));
            this.grid.Name = "gridControl1";
            this.grid.Size = new System.Drawing.Size(794, 491);
            this.grid.TabIndex = 5;
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 592);
            this.groupBox.Size = new System.Drawing.Size(798, 25);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(798, 5);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnLoad);
            this.groupTop.Controls.Add(this.Cbo_ReportPeriod);
            this.groupTop.Controls.Add(this.txtDayEnd);
            this.groupTop.Controls.Add(this.txtDayStart);
            this.groupTop.Size = new System.Drawing.Size(798, 74);
            // 
            // Cbo_ReportPeriod
            // 
            this.Cbo_ReportPeriod.BackColor = System.Drawing.Color.Transparent;
            this.Cbo_ReportPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cbo_ReportPeriod.HelpText = "";
            this.Cbo_ReportPeriod.LabelText = "E-nrolled_Quarter";
            this.Cbo_ReportPeriod.Location = new System.Drawing.Point(5, 3);
            this.Cbo_ReportPeriod.Name = "Cbo_ReportPeriod";
            this.Cbo_ReportPeriod.Size = new System.Drawing.Size(261, 21);
            this.Cbo_ReportPeriod.TabIndex = 1;
            this.Cbo_ReportPeriod.Text = "E-nrolled_Quarter";
            this.Cbo_ReportPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.Cbo_ReportPeriod_ComboChange);
            // 
            // txtDayEnd
            // 
            this.txtDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.txtDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayEnd.HelpText = "";
            this.txtDayEnd.IsChanged = false;
            this.txtDayEnd.LabelText = "Date_End";
            this.txtDayEnd.Location = new System.Drawing.Point(5, 50);
            this.txtDayEnd.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(656712));
            this.txtDayEnd.Name = "txtDayEnd";
            this.txtDayEnd.Size = new System.Drawing.Size(277, 21);
            this.txtDayEnd.TabIndex = 54;
            this.txtDayEnd.Text = "Date_End";
            // 
            // txtDayStart
            // 
            this.txtDayStart.BackColor = System.Drawing.Color.Transparent;
            this.txtDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDayStart.HelpText = "";
            this.txtDayStart.IsChanged = false;
            this.txtDayStart.LabelText = "Date_Start";
            this.txtDayStart.Location = new System.Drawing.Point(5, 27);
            this.txtDayStart.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(656740));
            this.txtDayStart.Name = "txtDayStart";
            this.txtDayStart.Size = new System.Drawing.Size(277, 21);
            this.txtDayStart.TabIndex = 53;
            this.txtDayStart.Text = "Date_Start";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.ImageOptions.Image")));
            this.btnLoad.Location = new System.Drawing.Point(284, 48);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(Resources.IntConstants.Get(656764));
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.ShowToolTips = true;
            this.btnLoad.Size = new System.Drawing.Size(128, 25);
            this.btnLoad.TabIndex = 56;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.BtnLoad_Click);
            // 
            // FrmHr_Employee_Position_New_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 617);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "HrmCp_HR_Employee_2";
            this.Text = "HrmCp_HR_Employee_2";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private GARRERIA.Base.Controls.GARRERIASingleComboCom Cbo_ReportPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDayEnd;
        private GARRERIA.Base.Controls.GARRERIADateCom txtDayStart;
        private GARRERIA.Base.Controls.GARRERIAButton btnLoad;

		#endregion
	}
	#endregion
}
