namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_Employee_Rewards_Faults_New_EditList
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

        #region Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Employee_Rewards_Faults_New_EditList));
            this.cboPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.cmdShowList = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(200, 32);
            this.groupGrid.Size = new System.Drawing.Size(800, 416);
            // 
            // groupBox
            // 
            this.groupBox.Size = new System.Drawing.Size(200, 416);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 416);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cmdShowList);
            this.groupTop.Controls.Add(this.cboPeriod);
            this.groupTop.Size = new System.Drawing.Size(1000, 32);
            // 
            // cboPeriod
            // 
            this.cboPeriod.HelpText = "";
            this.cboPeriod.LabelText = "Kỳ:";
            this.cboPeriod.Location = new System.Drawing.Point(8, 4);
            this.cboPeriod.Name = "cboPeriod";
            this.cboPeriod.Size = new System.Drawing.Size(232, 24);
            this.cboPeriod.TabIndex = 0;
            this.cboPeriod.Text = "Kỳ:";
            this.cboPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cboPeriod_ComboChange);
            // 
            // cmdShowList
            // 
            this.cmdShowList.Appearance.Options.UseTextOptions = true;
            this.cmdShowList.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdShowList.HelpText = "";
            this.cmdShowList.Image = global::GARRERIA.HRMUI.Properties.WindownSystemResources.next;
            this.cmdShowList.Location = new System.Drawing.Point(248, 4);
            this.cmdShowList.Name = "cmdShowList";
            this.cmdShowList.Size = new System.Drawing.Size(16, 24);
            this.cmdShowList.TabIndex = 1;
            this.cmdShowList.Text = "simpleButton2";
            this.cmdShowList.Click += new System.EventHandler(this.cmdShowList_Click);
            // 
            // FrmHr_Employee_Rewards_Faults_New_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 470);
            this.Name = "FrmHr_Employee_Rewards_Faults_New_EditList";
            this.Text = "FrmHr_Employee_Rewards_Faults_New_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private GARRERIA.Base.Controls.GARRERIASingleComboCom cboPeriod;
        private GARRERIA.Base.Controls.GARRERIAButton cmdShowList;
    }
}
