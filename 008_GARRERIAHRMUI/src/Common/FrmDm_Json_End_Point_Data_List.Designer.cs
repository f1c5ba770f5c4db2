namespace GARRERIA.HRMUI.Common
{
    partial class FrmDm_Json_End_Point_Data_List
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Json_End_Point_Data_List));
            this.singleCbxKyKeTrinhChamCong = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.dtpFromDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.dtpToDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnImporData = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(926, 36);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 69);
            this.palMain.Size = new System.Drawing.Size(917, 456);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(920, 456);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnImporData);
            this.palBottom.Controls.Add(this.btnLoad);
            this.palBottom.Controls.Add(this.dtpToDate);
            this.palBottom.Controls.Add(this.dtpFromDate);
            this.palBottom.Controls.Add(this.singleCbxKyKeTrinhChamCong);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 4);
            this.palBottom.Size = new System.Drawing.Size(930, 60);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(926, 0);
            this.palRight.Size = new System.Drawing.Size(4, 521);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(923, 0);
            this.splitRight.Size = new System.Drawing.Size(3, 521);
            // 
            // singleCbxKyKeTrinhChamCong
            // 
            this.singleCbxKyKeTrinhChamCong.HelpText = "";
            this.singleCbxKyKeTrinhChamCong.LabelText = "Kỳ chấm công";
            this.singleCbxKyKeTrinhChamCong.Location = new System.Drawing.Point(12, 4);
            this.singleCbxKyKeTrinhChamCong.Name = "singleCbxKyKeTrinhChamCong";
            this.singleCbxKyKeTrinhChamCong.Size = new System.Drawing.Size(391, 26);
            this.singleCbxKyKeTrinhChamCong.TabIndex = 0;
            this.singleCbxKyKeTrinhChamCong.Text = "Kỳ chấm công";
            this.singleCbxKyKeTrinhChamCong.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.singleCbxKyKeTrinhChamCong_ComboChange);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpFromDate.HelpText = "";
            this.dtpFromDate.IsChanged = false;
            this.dtpFromDate.LabelText = "Từ ngày";
            this.dtpFromDate.Location = new System.Drawing.Point(468, 4);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(170, 26);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.Text = "Từ ngày";
            // 
            // dtpToDate
            // 
            this.dtpToDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.dtpToDate.HelpText = "";
            this.dtpToDate.IsChanged = false;
            this.dtpToDate.LabelText = "Đến ngày";
            this.dtpToDate.Location = new System.Drawing.Point(683, 4);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(170, 26);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.Text = "Đến ngày";
            // 
            // btnLoad
            // 
            this.btnLoad.Appearance.Options.UseTextOptions = true;
            this.btnLoad.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(859, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(56, 36);
            this.btnLoad.TabIndex = 6;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnImporData
            // 
            this.btnImporData.Appearance.Options.UseTextOptions = true;
            this.btnImporData.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnImporData.HelpText = "";
            this.btnImporData.Image = ((System.Drawing.Image)(resources.GetObject("btnImporData.Image")));
            this.btnImporData.Location = new System.Drawing.Point(655, 35);
            this.btnImporData.Name = "btnImporData";
            this.btnImporData.Size = new System.Drawing.Size(180, 24);
            this.btnImporData.TabIndex = 7;
            this.btnImporData.Text = "Import dữ liệu từ Máy CC";
            this.btnImporData.Click += new System.EventHandler(this.btnImporData_Click);
            // 
            // FrmDm_Json_End_Point_Data_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 521);
            this.Name = "FrmDm_Json_End_Point_Data_List";
            this.Text = "FrmDm_Json_End_Point_Data_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnImporData;
        private GARRERIA.Base.Controls.GARRERIAButton btnLoad;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpFromDate;
        private GARRERIA.Base.Controls.GARRERIADateCom dtpToDate;
        private GARRERIA.Base.Controls.GARRERIASingleComboCom singleCbxKyKeTrinhChamCong;

    }
}
