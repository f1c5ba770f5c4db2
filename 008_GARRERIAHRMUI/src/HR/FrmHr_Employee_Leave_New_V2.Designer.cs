namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Leave_New_V2
    {
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.ed_enddate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.ed_startdate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cb_Period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.btn_View = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 78);
            this.groupGrid.Size = new System.Drawing.Size(1008, 483);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 561);
            this.groupBox.Size = new System.Drawing.Size(1008, 40);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1008, 601);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btn_View);
            this.groupTop.Controls.Add(this.ed_enddate);
            this.groupTop.Controls.Add(this.ed_startdate);
            this.groupTop.Controls.Add(this.cb_Period);
            this.groupTop.Size = new System.Drawing.Size(1008, 78);
            // 
            // ed_enddate
            // 
            this.ed_enddate.BackColor = System.Drawing.Color.Transparent;
            this.ed_enddate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ed_enddate.HelpText = "";
            this.ed_enddate.IsChanged = false;
            this.ed_enddate.LabelLength = 70;
            this.ed_enddate.LabelText = "";
            this.ed_enddate.Location = new System.Drawing.Point(200, 40);
            this.ed_enddate.Margin = new System.Windows.Forms.Padding(4);
            this.ed_enddate.Name = "ed_enddate";
            this.ed_enddate.Size = new System.Drawing.Size(180, 21);
            this.ed_enddate.TabIndex = 2;
            this.ed_enddate.Text = "";
            // 
            // ed_startdate
            // 
            this.ed_startdate.BackColor = System.Drawing.Color.Transparent;
            this.ed_startdate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.ed_startdate.HelpText = "";
            this.ed_startdate.IsChanged = false;
            this.ed_startdate.LabelLength = 70;
            this.ed_startdate.LabelText = "";
            this.ed_startdate.Location = new System.Drawing.Point(12, 40);
            this.ed_startdate.Margin = new System.Windows.Forms.Padding(4);
            this.ed_startdate.Name = "ed_startdate";
            this.ed_startdate.Size = new System.Drawing.Size(180, 21);
            this.ed_startdate.TabIndex = 1;
            this.ed_startdate.Text = "";
            // 
            // cb_Period
            // 
            this.cb_Period.BackColor = System.Drawing.Color.Transparent;
            this.cb_Period.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Period.HelpText = "";
            this.cb_Period.LabelLength = 70;
            this.cb_Period.LabelText = "";
            this.cb_Period.Location = new System.Drawing.Point(12, 10);
            this.cb_Period.Margin = new System.Windows.Forms.Padding(4);
            this.cb_Period.Name = "cb_Period";
            this.cb_Period.Size = new System.Drawing.Size(368, 21);
            this.cb_Period.TabIndex = 0;
            this.cb_Period.Text = "";
            this.cb_Period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // btn_View
            // 
            this.btn_View.HelpText = "";
            this.btn_View.Location = new System.Drawing.Point(390, 38);
            this.btn_View.Margin = new System.Windows.Forms.Padding(4);
            this.btn_View.Name = "btn_View";
            this.btn_View.Size = new System.Drawing.Size(80, 24);
            this.btn_View.TabIndex = 3;
            this.btn_View.ToolTip = "";
            this.btn_View.Click += new System.EventHandler(this.btn_View_Click);
            // 
            // FrmHr_Employee_Leave_New_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 601);
            this.Name = "FrmHr_Employee_Leave_New_V2";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIADateCom ed_enddate;
        private GARRERIA.Base.Controls.GARRERIADateCom ed_startdate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cb_Period;
        private GARRERIA.Base.Controls.GARRERIAButton btn_View;
    }
}
