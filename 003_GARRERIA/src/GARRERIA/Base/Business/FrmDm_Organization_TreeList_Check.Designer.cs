namespace GARRERIA.Base.Business
{
    partial class FrmDm_Organization_TreeList_Check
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
            this.btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).BeginInit();
            this.palHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.SuspendLayout();
            // 
            // palHeader
            // 
            this.palHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palHeader.Appearance.Options.UseBackColor = true;
            this.palHeader.Controls.Add(this.btnCancel);
            this.palHeader.Controls.Add(this.btnOk);
            this.palHeader.Size = new System.Drawing.Size(657, 36);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 62);
            this.palMain.Size = new System.Drawing.Size(657, 285);
            // 
            // btnOk
            // 
            this.btnOk.HelpText = "";
            this.btnOk.Location = new System.Drawing.Point(12, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.HelpText = "";
            this.btnCancel.Location = new System.Drawing.Point(93, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDm_Organization_TreeList_Check
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 422);
            this.Name = "FrmDm_Organization_TreeList_Check";
            this.Text = "FrmDm_Organization_TreeList_Check";
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).EndInit();
            this.palHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.GARRERIAButton btnOk;
        private Controls.GARRERIAButton btnCancel;
    }
}
