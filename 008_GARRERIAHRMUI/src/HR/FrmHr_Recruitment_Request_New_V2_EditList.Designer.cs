using GARRERIA.Base.Controls;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Recruitment_Request_New_V2_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_Request_New_V2_EditList));
            this.garreRiaSingleComboCom_Period = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.garreRiaDateCom_DayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaDateCom_DayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.garreRiaButton_New = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImport = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnApprove = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnRefreshdata = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 142);
            this.groupGrid.Size = new System.Drawing.Size(963, 316);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 478);
            this.groupBox.Size = new System.Drawing.Size(963, 0);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(963, 458);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnRefreshdata);
            this.groupTop.Controls.Add(this.btnCancel);
            this.groupTop.Controls.Add(this.btnApprove);
            this.groupTop.Controls.Add(this.btnImport);
            this.groupTop.Controls.Add(this.garreRiaButton_New);
            this.groupTop.Controls.Add(this.garreRiaSingleComboCom_Period);
            this.groupTop.Controls.Add(this.garreRiaDateCom_DayEnd);
            this.groupTop.Controls.Add(this.garreRiaDateCom_DayStart);
            this.groupTop.Size = new System.Drawing.Size(963, 139);
            // 
            // garreRiaSingleComboCom_Period
            // 
            this.garreRiaSingleComboCom_Period.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaSingleComboCom_Period.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.garreRiaSingleComboCom_Period.HelpText = "";
            this.garreRiaSingleComboCom_Period.LabelText = "Period:";
            this.garreRiaSingleComboCom_Period.Location = new System.Drawing.Point(9, 5);
            this.garreRiaSingleComboCom_Period.Name = "garreRiaSingleComboCom_Period";
            this.garreRiaSingleComboCom_Period.Size = new System.Drawing.Size(260, 37);
            this.garreRiaSingleComboCom_Period.TabIndex = 1;
            this.garreRiaSingleComboCom_Period.Text = "Period:";
            this.garreRiaSingleComboCom_Period.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.garreriaSingleComboCom_Period_ComboChange);
            // 
            // garreRiaDateCom_DayEnd
            // 
            this.garreRiaDateCom_DayEnd.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom_DayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom_DayEnd.HelpText = "";
            this.garreRiaDateCom_DayEnd.IsChanged = false;
            this.garreRiaDateCom_DayEnd.LabelText = "Date From - To";
            this.garreRiaDateCom_DayEnd.Location = new System.Drawing.Point(9, 89);
            this.garreRiaDateCom_DayEnd.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaDateCom_DayEnd.Name = "garreRiaDateCom_DayEnd";
            this.garreRiaDateCom_DayEnd.Size = new System.Drawing.Size(260, 40);
            this.garreRiaDateCom_DayEnd.TabIndex = 1;
            this.garreRiaDateCom_DayEnd.Text = "Date From - To";
            // 
            // garreRiaDateCom_DayStart
            // 
            this.garreRiaDateCom_DayStart.BackColor = System.Drawing.Color.Transparent;
            this.garreRiaDateCom_DayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.garreRiaDateCom_DayStart.HelpText = "";
            this.garreRiaDateCom_DayStart.IsChanged = false;
            this.garreRiaDateCom_DayStart.LabelText = "DateFrom:";
            this.garreRiaDateCom_DayStart.Location = new System.Drawing.Point(9, 45);
            this.garreRiaDateCom_DayStart.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaDateCom_DayStart.Name = "garreRiaDateCom_DayStart";
            this.garreRiaDateCom_DayStart.Size = new System.Drawing.Size(260, 40);
            this.garreRiaDateCom_DayStart.TabIndex = 1;
            this.garreRiaDateCom_DayStart.Text = "DateFrom:";
            // 
            // garreRiaButton_New
            // 
            this.garreRiaButton_New.HelpText = "";
            this.garreRiaButton_New.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("garreRiaButton_New.ImageOptions.Image")));
            this.garreRiaButton_New.Location = new System.Drawing.Point(276, 47);
            this.garreRiaButton_New.Margin = new System.Windows.Forms.Padding(4);
            this.garreRiaButton_New.Name = "garreRiaButton_New";
            this.garreRiaButton_New.ShowToolTips = false;
            this.garreRiaButton_New.Size = new System.Drawing.Size(142, 82);
            this.garreRiaButton_New.TabIndex = 6;
            this.garreRiaButton_New.Text = "New Request";
            this.garreRiaButton_New.Click += new System.EventHandler(this.garreRiaDateCom_DayStart_DateTimeChanged);
            // 
            // btnImport
            // 
            this.btnImport.HelpText = "";
            this.btnImport.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.ImageOptions.Image")));
            this.btnImport.Location = new System.Drawing.Point(413, 47);
            this.btnImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(142, 82);
            this.btnImport.TabIndex = 100001;
            this.btnImport.Text = "Check";
            this.btnImport.ToolTip = "Quickly Create New Transaction By Copy";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnCancel.Location = new System.Drawing.Point(697, 47);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(142, 82);
            this.btnCancel.TabIndex = 100002;
            this.btnCancel.Text = "Cancel Check";
            this.btnCancel.ToolTip = "Delete Current Transaction";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.HelpText = "";
            this.btnApprove.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.ImageOptions.Image")));
            this.btnApprove.Location = new System.Drawing.Point(557, 47);
            this.btnApprove.Margin = new System.Windows.Forms.Padding(4);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(142, 82);
            this.btnApprove.TabIndex = 100003;
            this.btnApprove.Text = "Approve And Effective";
            this.btnApprove.ToolTip = "Quickly Create New Transaction By Copy";
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnRefreshdata
            // 
            this.btnRefreshdata.Appearance.Options.UseTextOptions = true;
            this.btnRefreshdata.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnRefreshdata.HelpText = "";
            this.btnRefreshdata.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshdata.ImageOptions.Image")));
            this.btnRefreshdata.Location = new System.Drawing.Point(836, 47);
            this.btnRefreshdata.Margin = new System.Windows.Forms.Padding(4);
            this.btnRefreshdata.Name = "btnRefreshdata";
            this.btnRefreshdata.Size = new System.Drawing.Size(142, 82);
            this.btnRefreshdata.TabIndex = 100004;
            this.btnRefreshdata.Text = "Refresh Data";
            this.btnRefreshdata.Click += new System.EventHandler(this.btnRefreshData_Click);
            // 
            // FrmHr_Recruitment_Request_New_V2_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 458);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Recruitment_Request_New_V2_EditList";
            this.Text = "FrmHr_Recruitment_Request_New_V2_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private GARRERIASingleComboCom garreRiaSingleComboCom_Period;
        private GARRERIADateCom garreRiaDateCom_DayEnd;
        private GARRERIADateCom garreRiaDateCom_DayStart;
        private GARRERIAButton garreRiaButton_New;
        private GARRERIAButton btnImport;
        private GARRERIAButton btnRefreshdata;
        private GARRERIAButton btnApprove;
        private GARRERIAButton btnCancel;
    }
}
