namespace GARRERIA.HRMUI.Recruitment
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    public class FrmHr_Recruitment_Round_Email_Type_Select : GARRERIA.Base.Forms.GARRERIAForm
    {
        public bool Is_Send_Mail_Candidates;
        private System.ComponentModel.IContainer components = null;
        private GARRERIA.Base.Controls.GARRERIAGroupBox grbEmailTypeSelect;
        private GARRERIA.Base.Controls.GARRERIARadioButton rdbFormEmail;
        private GARRERIA.Base.Controls.GARRERIARadioButton rdbIntegrationEmail;
        private GARRERIA.Base.Controls.GARRERIAButton btnOk;
        private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
        public FrmHr_Recruitment_Round_Email_Type_Select()
        {
            InitializeComponent();
            ((System.Windows.Forms.RadioButton)rdbIntegrationEmail).Checked = true;
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (((System.Windows.Forms.RadioButton)rdbIntegrationEmail).Checked)
            {
                Is_Send_Mail_Candidates = true;
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else if (((System.Windows.Forms.RadioButton)rdbFormEmail).Checked)
            {
                Is_Send_Mail_Candidates = false;
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHr_Recruitment_Round_Email_Type_Select));
            grbEmailTypeSelect = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            rdbFormEmail = new GARRERIA.Base.Controls.GARRERIARadioButton();
            rdbIntegrationEmail = new GARRERIA.Base.Controls.GARRERIARadioButton();
            btnOk = new GARRERIA.Base.Controls.GARRERIAButton();
            btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)grbEmailTypeSelect).BeginInit();
            ((System.Windows.Forms.Control)grbEmailTypeSelect).SuspendLayout();
            SuspendLayout();
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Controls.Add(rdbFormEmail);
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Controls.Add(rdbIntegrationEmail);
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Location = new System.Drawing.Point(11, 9);
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Name = "grbEmailTypeSelect";
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Size = new System.Drawing.Size(300, 59);
            ((System.Windows.Forms.Control)grbEmailTypeSelect).TabIndex = 98;
            ((System.Windows.Forms.Control)grbEmailTypeSelect).Text = "Loại Email";
            ((System.Windows.Forms.Control)rdbFormEmail).AutoSize = true;
            rdbFormEmail.HelpText = "";
            ((System.Windows.Forms.Control)rdbFormEmail).Location = new System.Drawing.Point(17, 23);
            ((System.Windows.Forms.Control)rdbFormEmail).Name = "rdbFormEmail";
            ((System.Windows.Forms.Control)rdbFormEmail).Size = new System.Drawing.Size(106, 17);
            ((System.Windows.Forms.Control)rdbFormEmail).TabIndex = 99;
            ((System.Windows.Forms.RadioButton)rdbFormEmail).TabStop = true;
            ((System.Windows.Forms.Control)rdbFormEmail).Text = "Email theo form";
            ((System.Windows.Forms.ButtonBase)rdbFormEmail).UseVisualStyleBackColor = true;
            ((System.Windows.Forms.Control)rdbIntegrationEmail).AutoSize = true;
            rdbIntegrationEmail.HelpText = "";
            ((System.Windows.Forms.Control)rdbIntegrationEmail).Location = new System.Drawing.Point(152, 23);
            ((System.Windows.Forms.Control)rdbIntegrationEmail).Name = "rdbIntegrationEmail";
            ((System.Windows.Forms.Control)rdbIntegrationEmail).Size = new System.Drawing.Size(110, 17);
            ((System.Windows.Forms.Control)rdbIntegrationEmail).TabIndex = 100;
            ((System.Windows.Forms.RadioButton)rdbIntegrationEmail).TabStop = true;
            ((System.Windows.Forms.Control)rdbIntegrationEmail).Text = "Email tích hợp CV";
            ((System.Windows.Forms.ButtonBase)rdbIntegrationEmail).UseVisualStyleBackColor = true;
            btnOk.Appearance.Options.UseTextOptions = true;
            btnOk.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnOk.HelpText = "";
            btnOk.Image = (System.Drawing.Image) resources.GetObject("OK");
            ((System.Windows.Forms.Control)btnOk).Location = new System.Drawing.Point(66, 74);
            ((System.Windows.Forms.Control)btnOk).Name = "btnOk";
            ((System.Windows.Forms.Control)btnOk).Size = new System.Drawing.Size(96, 29);
            ((System.Windows.Forms.Control)btnOk).TabIndex = 101;
            ((System.Windows.Forms.Control)btnOk).Text = "Xác nhận";
            ((System.Windows.Forms.Control)btnOk).Click += new System.EventHandler(btnOk_Click);
            btnCancel.Appearance.Options.UseTextOptions = true;
            btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            btnCancel.HelpText = "";
            btnCancel.Image = (System.Drawing.Image) resources.GetObject("Imagess3210");
            ((System.Windows.Forms.Control)btnCancel).Location = new System.Drawing.Point(170, 74);
            ((System.Windows.Forms.Control)btnCancel).Name = "btnCancel";
            ((System.Windows.Forms.Control)btnCancel).Size = new System.Drawing.Size(98, 29);
            ((System.Windows.Forms.Control)btnCancel).TabIndex = 102;
            ((System.Windows.Forms.Control)btnCancel).Text = "Hủy bỏ";
            ((System.Windows.Forms.Control)btnCancel).Click += new System.EventHandler(btnCancel_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(330, 112);
            base.Controls.Add(btnCancel);
            base.Controls.Add(btnOk);
            base.Controls.Add(grbEmailTypeSelect);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Name = "FrmHr_Recruitment_Round_Email_Type_Select";
            this.Text = "FrmHr_Recruitment_Round_Email_Type_Select";
            ((System.ComponentModel.ISupportInitialize)grbEmailTypeSelect).EndInit();
            ((System.Windows.Forms.Control)grbEmailTypeSelect).ResumeLayout(false);
            ((System.Windows.Forms.Control)grbEmailTypeSelect).PerformLayout();
            ResumeLayout(false);
        }
    }
}
