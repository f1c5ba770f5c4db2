namespace GARRERIA.AccUI.Systems
{
    partial class FrmEmail_Sending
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
            this.btnEmail = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 194);
            this.palMain.Size = new System.Drawing.Size(1048, 537);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 537);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.btnEmail);
            this.palBottom.Location = new System.Drawing.Point(0, 731);
            this.palBottom.Size = new System.Drawing.Size(1048, 61);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(797, 0);
            this.palRight.Size = new System.Drawing.Size(251, 537);
            // 
            // splitRight
            // 
            this.splitRight.Size = new System.Drawing.Size(5, 537);
            // 
            // btnEmail
            // 
            this.btnEmail.HelpText = "";
            this.btnEmail.Location = new System.Drawing.Point(12, 8);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(139, 42);
            this.btnEmail.TabIndex = 0;
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // FrmEmail_Sending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1048, 792);
            this.Name = "FrmEmail_Sending";
            this.Text = "FrmEmail_Sending";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIAButton btnEmail;
    }
}
