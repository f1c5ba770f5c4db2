namespace GARRERIA.ShareUI.TP.Vehicle
{
    partial class FrmDm_Vehicle_Driver_List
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
            this.chkValidate = new GARRERIA.Base.Controls.GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(385, 26);
            // 
            // palMain
            // 
            this.palMain.Size = new System.Drawing.Size(385, 267);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(6, 267);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.chkValidate);
            this.palBottom.Location = new System.Drawing.Point(0, 293);
            this.palBottom.NoBorderColor = true;
            this.palBottom.Size = new System.Drawing.Size(385, 38);
            // 
            // chkValidate
            // 
            this.chkValidate.HelpText = "";
            this.chkValidate.LabelLenght = 144;
            this.chkValidate.LabelText = "Hiển thị các giá trị hiện tại";
            this.chkValidate.Location = new System.Drawing.Point(3, 6);
            this.chkValidate.Name = "chkValidate";
            this.chkValidate.Size = new System.Drawing.Size(164, 26);
            this.chkValidate.TabIndex = 2;
            this.chkValidate.Text = "Hiển thị các giá trị hiện tại";
            this.chkValidate.CheckedChanged += new System.EventHandler(this.chkValidate_CheckedChanged);
            // 
            // FrmDm_Vehicle_Driver_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 331);
            this.Name = "FrmDm_Vehicle_Driver_List";
            this.Text = "FrmDm_Vehicle_Driver_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIACheckCom chkValidate;


    }
}
