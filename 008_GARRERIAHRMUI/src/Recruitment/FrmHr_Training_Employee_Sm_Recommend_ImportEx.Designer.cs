using GARRERIA.Base.Controls;

namespace GARRERIA.HRMUI.Recruitment
{
    partial class FrmHr_Training_Employee_Sm_Recommend_ImportEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GARRERIAShadowPanel plCondition;
        private GARRERIASingleComboCom cboType;
        private GARRERIASingleComboCom cboSmName;
        private GARRERIADateCom cdDate;
        private GARRERIAButton btnLoad;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Training_Employee_Sm_Recommend_ImportEx));
            this.plCondition = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.btnLoad = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cdDate = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.cboSmName = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cboType = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.plCondition)).BeginInit();
            this.plCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1018, 28);
            // 
            // palMain
            // 
            this.palMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palMain.Location = new System.Drawing.Point(0, 93);
            this.palMain.Size = new System.Drawing.Size(493, 599);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 599);
            // 
            // palBottom
            // 
            this.palBottom.Location = new System.Drawing.Point(541, 697);
            this.palBottom.Size = new System.Drawing.Size(10, 10);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(551, 93);
            this.palRight.Size = new System.Drawing.Size(467, 599);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(546, 93);
            this.splitRight.Size = new System.Drawing.Size(5, 599);
            // 
            // plCondition
            // 
            this.plCondition.BorderColor = System.Drawing.Color.Empty;
            this.plCondition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Skin;
            this.plCondition.Controls.Add(this.btnLoad);
            this.plCondition.Controls.Add(this.cdDate);
            this.plCondition.Controls.Add(this.cboSmName);
            this.plCondition.Controls.Add(this.cboType);
            this.plCondition.Location = new System.Drawing.Point(0, 28);
            this.plCondition.Name = "plCondition";
            this.plCondition.NoBorderColor = false;
            this.plCondition.ShowCaption = true;
            this.plCondition.Size = new System.Drawing.Size(1018, 65);
            this.plCondition.SkinBackColor = System.Drawing.SystemColors.Control;
            this.plCondition.TabIndex = 0;
            this.plCondition.Text = "plCondition";
            // 
            // btnLoad
            // 
            this.btnLoad.HelpText = "";
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(923, 25);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(69, 22);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Load";
            this.btnLoad.ToolTip = "Click vào đây để chọn nhân viên cho khóa đào tạo";
            this.btnLoad.Click += new System.EventHandler(this.cdDate_DateTimeChange);
            // 
            // cdDate
            // 
            this.cdDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.cdDate.HelpText = "";
            this.cdDate.IsChanged = false;
            this.cdDate.LabelText = "cdDate";
            this.cdDate.Location = new System.Drawing.Point(479, 26);
            this.cdDate.Name = "cdDate";
            this.cdDate.Size = new System.Drawing.Size(438, 20);
            this.cdDate.TabIndex = 2;
            this.cdDate.Text = "cdDate";
            // 
            // cboSmName
            // 
            this.cboSmName.HelpText = "";
            this.cboSmName.LabelLength = 128;
            this.cboSmName.LabelText = "Training cource";
            this.cboSmName.Location = new System.Drawing.Point(479, 0);
            this.cboSmName.Name = "cboSmName";
            this.cboSmName.Size = new System.Drawing.Size(513, 26);
            this.cboSmName.TabIndex = 1;
            this.cboSmName.Text = "Training cource";
            this.cboSmName.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboSmName_TypeChange);
            // 
            // cboType
            // 
            this.cboType.HelpText = "";
            this.cboType.LabelLength = 128;
            this.cboType.LabelText = "Training type";
            this.cboType.Location = new System.Drawing.Point(0, 0);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(478, 45);
            this.cboType.TabIndex = 0;
            this.cboType.Text = "Training type";
            this.cboType.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboType_TypeChange);
            // 
            // FrmHr_Training_Employee_Sm_Recommend_ImportEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 692);
            this.Controls.Add(this.plCondition);
            this.Name = "FrmHr_Training_Employee_Sm_Recommend_ImportEx";
            this.Text = "TRAIINGN EMPLOYEE RECOMMEND";
            this.Controls.SetChildIndex(this.toolbar, 0);
            this.Controls.SetChildIndex(this.palBottom, 0);
            this.Controls.SetChildIndex(this.palMain, 0);
            this.Controls.SetChildIndex(this.plCondition, 0);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.plCondition)).EndInit();
            this.plCondition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
