namespace GARRERIA.HRMUI.TimeKeeping
{
    partial class FrmHr_Sg_Employee_Plan_EditList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

         #region Own Declaration
        GARRERIA.Base.Controls.GARRERIAComboCom cmbOrganization;
        GARRERIA.Base.Controls.GARRERIADateCom cmpDayStart;
        GARRERIA.Base.Controls.GARRERIADateCom cmpDayEnd;
        GARRERIA.Base.Controls.GARRERIAButton cmdSearch;
        GARRERIA.Base.Controls.GARRERIAButton cmdLoadData;
        GARRERIA.Base.Controls.GARRERIASingleComboCom cmpSelectMonth;
        GARRERIA.Base.Controls.GARRERIAButton cmdChonSheet;
        GARRERIA.Base.Controls.GARRERIAComboCom cmbSheet;
        GARRERIA.Base.Controls.GARRERIAButton cmdBrown;
        GARRERIA.Base.Controls.GARRERIAButton cmdAdd;
        GARRERIA.Base.Controls.GARRERIAButton cmdSelectEmployee;
        GARRERIA.Base.Controls.GARRERIAButton cmdLockData;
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Sg_Employee_Plan_EditList));
            this.cmbOrganization = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmpDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmpDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cmdSearch = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdLoadData = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmpSelectMonth = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdChonSheet = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmbSheet = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cmdBrown = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdSelectEmployee = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdLockData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(8, 49);
            this.groupGrid.Margin = new System.Windows.Forms.Padding(4);
            this.groupGrid.Size = new System.Drawing.Size(6733, 1013);
            // 
            // groupBox
            // 
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(6903, 1102);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(4);
            this.split.Size = new System.Drawing.Size(6737, 10);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdLockData);
            this.groupTop.Controls.Add(this.cmdSelectEmployee);
            this.groupTop.Controls.Add(this.cmdAdd);
            this.groupTop.Controls.Add(this.cmdChonSheet);
            this.groupTop.Controls.Add(this.cmbSheet);
            this.groupTop.Controls.Add(this.cmdBrown);
            this.groupTop.Controls.Add(this.cmpSelectMonth);
            this.groupTop.Controls.Add(this.cmdSearch);
            this.groupTop.Controls.Add(this.cmdLoadData);
            this.groupTop.Controls.Add(this.cmpDayEnd);
            this.groupTop.Controls.Add(this.cmpDayStart);
            this.groupTop.Controls.Add(this.cmbOrganization);
            this.groupTop.Margin = new System.Windows.Forms.Padding(4);
            this.groupTop.Size = new System.Drawing.Size(6737, 22);
            // 
            // cmbOrganization
            // 
            this.cmbOrganization.BackColor = System.Drawing.Color.Transparent;
            this.cmbOrganization.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbOrganization.HelpText = "";
            this.cmbOrganization.IsChanged = false;
            this.cmbOrganization.LabelText = "Phòng ban";
            this.cmbOrganization.Location = new System.Drawing.Point(14, 14);
            this.cmbOrganization.Margin = new System.Windows.Forms.Padding(4);
            this.cmbOrganization.Name = "cmbOrganization";
            this.cmbOrganization.Size = new System.Drawing.Size(624, 24);
            this.cmbOrganization.TabIndex = 1;
            this.cmbOrganization.Text = "Phòng ban";
            // 
            // cmpDayEnd
            // 
            this.cmpDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.cmpDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmpDayEnd.HelpText = "";
            this.cmpDayEnd.IsChanged = false;
            this.cmpDayEnd.LabelText = "Ngày";
            this.cmpDayEnd.Location = new System.Drawing.Point(919, 14);
            this.cmpDayEnd.Margin = new System.Windows.Forms.Padding(4);
            this.cmpDayEnd.Name = "cmpDayEnd";
            this.cmpDayEnd.Size = new System.Drawing.Size(256, 24);
            this.cmpDayEnd.TabIndex = 12;
            this.cmpDayEnd.Text = "Ngày";
            // 
            // cmpDayStart
            // 
            this.cmpDayStart.BackColor = System.Drawing.Color.Transparent;
            this.cmpDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmpDayStart.HelpText = "";
            this.cmpDayStart.IsChanged = false;
            this.cmpDayStart.LabelText = "Ngày bắt đầu";
            this.cmpDayStart.Location = new System.Drawing.Point(651, 14);
            this.cmpDayStart.Margin = new System.Windows.Forms.Padding(4);
            this.cmpDayStart.Name = "cmpDayStart";
            this.cmpDayStart.Size = new System.Drawing.Size(256, 24);
            this.cmpDayStart.TabIndex = 6;
            this.cmpDayStart.Text = "Ngày bắt đầu";
            // 
            // cmdSearch
            // 
            this.cmdSearch.HelpText = "";
            this.cmdSearch.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.cmdSearch.Location = new System.Drawing.Point(1192, 11);
            this.cmdSearch.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(112, 28);
            this.cmdSearch.TabIndex = 24;
            this.cmdSearch.Text = "Xem dữ liệu";
            this.cmdSearch.ToolTip = "Nạp dữ liệu theo phòng ban và thời gian";
            this.cmdSearch.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmdLoadData
            // 
            this.cmdLoadData.HelpText = "";
            this.cmdLoadData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            this.cmdLoadData.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdLoadData.Location = new System.Drawing.Point(1772, 11);
            this.cmdLoadData.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLoadData.Name = "cmdLoadData";
            this.cmdLoadData.Size = new System.Drawing.Size(124, 28);
            this.cmdLoadData.TabIndex = 58;
            this.cmdLoadData.Text = "Cập nhật dữ liệu";
            this.cmdLoadData.ToolTip = "Cập nhật dữ liệu";
            this.cmdLoadData.Click += new System.EventHandler(this.cmdLoadData_Click);
            // 
            // cmpSelectMonth
            // 
            this.cmpSelectMonth.BackColor = System.Drawing.Color.Transparent;
            this.cmpSelectMonth.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(163)));
            this.cmpSelectMonth.HelpText = "";
            this.cmpSelectMonth.LabelText = "Tháng";
            this.cmpSelectMonth.Location = new System.Drawing.Point(1443, 14);
            this.cmpSelectMonth.Name = "cmpSelectMonth";
            this.cmpSelectMonth.Size = new System.Drawing.Size(256, 24);
            this.cmpSelectMonth.TabIndex = 28;
            this.cmpSelectMonth.Text = "Tháng";
            this.cmpSelectMonth.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmpSelectMonth_ComboChange);
            // 
            // cmdChonSheet
            // 
            this.cmdChonSheet.HelpText = "";
            this.cmdChonSheet.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.cmdChonSheet.Location = new System.Drawing.Point(352, 11);
            this.cmdChonSheet.Margin = new System.Windows.Forms.Padding(4);
            this.cmdChonSheet.Name = "cmdChonSheet";
            this.cmdChonSheet.Size = new System.Drawing.Size(94, 28);
            this.cmdChonSheet.TabIndex = 57;
            this.cmdChonSheet.Text = "Import excel";
            this.cmdChonSheet.Click += new System.EventHandler(this.cmdInportTmp_Click);
            // 
            // cmbSheet
            // 
            this.cmbSheet.BackColor = System.Drawing.Color.Transparent;
            this.cmbSheet.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbSheet.HelpText = "";
            this.cmbSheet.IsChanged = false;
            this.cmbSheet.LabelLength = 50;
            this.cmbSheet.LabelText = "File excel";
            this.cmbSheet.Location = new System.Drawing.Point(10, 13);
            this.cmbSheet.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSheet.Name = "cmbSheet";
            this.cmbSheet.Size = new System.Drawing.Size(426, 24);
            this.cmbSheet.TabIndex = 55;
            this.cmbSheet.Text = "File excel";
            this.cmbSheet.ComboChange += new System.EventHandler(this.cmdChonSheet_SelectedIndexChanged);
            // 
            // cmdBrown
            // 
            this.cmdBrown.HelpText = "";
            this.cmdBrown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            this.cmdBrown.Location = new System.Drawing.Point(908, 11);
            this.cmdBrown.Margin = new System.Windows.Forms.Padding(4);
            this.cmdBrown.Name = "cmdBrown";
            this.cmdBrown.Size = new System.Drawing.Size(40, 28);
            this.cmdBrown.TabIndex = 56;
            this.cmdBrown.Text = "...";
            this.cmdBrown.Click += new System.EventHandler(this.cmdBrown_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.HelpText = "";
            this.cmdAdd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
            this.cmdAdd.Location = new System.Drawing.Point(1313, 11);
            this.cmdAdd.Margin = new System.Windows.Forms.Padding(4);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(121, 28);
            this.cmdAdd.TabIndex = 25;
            this.cmdAdd.Text = "Thêm nhân viên";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdSelectEmployee
            // 
            this.cmdSelectEmployee.HelpText = "";
            this.cmdSelectEmployee.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
            this.cmdSelectEmployee.Location = new System.Drawing.Point(1583, 11);
            this.cmdSelectEmployee.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelectEmployee.Name = "cmdSelectEmployee";
            this.cmdSelectEmployee.Size = new System.Drawing.Size(108, 28);
            this.cmdSelectEmployee.TabIndex = 31;
            this.cmdSelectEmployee.Text = "Chọn nhân viên";
            this.cmdSelectEmployee.ToolTip = "Nạp dữ liệu theo phòng ban và thời gian";
            this.cmdSelectEmployee.Click += new System.EventHandler(this.cmdClearEmployee_Click);
            // 
            // cmdLockData
            // 
            this.cmdLockData.HelpText = "";
            this.cmdLockData.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.cmdLockData.Location = new System.Drawing.Point(1702, 11);
            this.cmdLockData.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLockData.Name = "cmdLockData";
            this.cmdLockData.Size = new System.Drawing.Size(62, 28);
            this.cmdLockData.TabIndex = 29;
            this.cmdLockData.ToolTip = "Khóa dữ liệu";
            this.cmdLockData.Click += new System.EventHandler(this.cmdLockData_Click);
            // 
            // FrmHr_Sg_Employee_Plan_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(6959, 1130);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmHr_Sg_Employee_Plan_EditList";
            this.Text = "Kế hoạch làm việc nhân viên";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }




        #endregion
    }
}
