namespace GARRERIA.HRMUI.PR
{
    partial class FrmPr_Employee_Salary_Base_V1
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPr_Employee_Salary_Base_V1));
            this.btnRefresh = new GARRERIA.Base.Controls.GARRERIAButton();
            this.dted_Date = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnInfo = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnEditList = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnAdd = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(237, 40);
            this.groupGrid.Size = new System.Drawing.Size(976, 118);
            // 
            // groupBox
            // 
            this.groupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.groupBox.Location = new System.Drawing.Point(9, 4);
            this.groupBox.Size = new System.Drawing.Size(222, 154);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(1213, 154);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.btnRefresh);
            this.groupTop.Controls.Add(this.dted_Date);
            this.groupTop.Controls.Add(this.btnInfo);
            this.groupTop.Controls.Add(this.btnEditList);
            this.groupTop.Controls.Add(this.btnAdd);
            this.groupTop.Size = new System.Drawing.Size(1203, 32);
            // 
            // btnRefresh
            // 
            this.btnRefresh.HelpText = "";
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(560, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(19, 22);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "();";
            this.btnRefresh.ToolTip = "Nạp lại";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dted_Date
            // 
            this.dted_Date.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dted_Date.HelpText = "";
            this.dted_Date.IsChanged = false;
            this.dted_Date.LabelLength = 100;
            this.dted_Date.LabelText = "Ngày hiệu lực";
            this.dted_Date.Location = new System.Drawing.Point(379, 5);
            this.dted_Date.Margin = new System.Windows.Forms.Padding(4);
            this.dted_Date.Name = "dted_Date";
            this.dted_Date.Size = new System.Drawing.Size(175, 22);
            this.dted_Date.TabIndex = 3;
            this.dted_Date.Text = "Ngày hiệu lực";
            // 
            // btnInfo
            // 
            this.btnInfo.HelpText = "";
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new System.Drawing.Point(343, 5);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(19, 22);
            this.btnInfo.TabIndex = 1;
            this.btnInfo.Text = "();";
            this.btnInfo.ToolTip = "Thông tin nhân viên";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnEditList
            // 
            this.btnEditList.HelpText = "";
            this.btnEditList.Image = ((System.Drawing.Image)(resources.GetObject("btnEditList.Image")));
            this.btnEditList.Location = new System.Drawing.Point(271, 5);
            this.btnEditList.Name = "btnEditList";
            this.btnEditList.Size = new System.Drawing.Size(32, 22);
            this.btnEditList.TabIndex = 1;
            this.btnEditList.Text = "DS";
            this.btnEditList.ToolTip = "Danh sách mức lương";
            this.btnEditList.Click += new System.EventHandler(this.btnEditList_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.HelpText = "";
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(235, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(32, 22);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Thêm";
            this.btnAdd.ToolTip = "Thêm mức lương";
            this.btnAdd.Click += new System.EventHandler(this.bbtnImportWork_Click);
            // 
            // FrmPr_Employee_Salary_Base_V1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1213, 300);
            this.Name = "FrmPr_Employee_Salary_V1";
            this.Text = "FrmPr_Employee_Salary_V1";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region Contructs
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Editers
        private GARRERIA.Base.Controls.GARRERIADateCom dted_Date;
        private GARRERIA.Base.Controls.GARRERIAButton btnInfo;
        private GARRERIA.Base.Controls.GARRERIAButton btnRefresh;
        private GARRERIA.Base.Controls.GARRERIAButton btnEditList;
        private GARRERIA.Base.Controls.GARRERIAButton btnAdd;
        #endregion
    }
}
