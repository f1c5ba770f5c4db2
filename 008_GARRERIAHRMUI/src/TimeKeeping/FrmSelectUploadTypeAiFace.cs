/*
 * A dialog that asks how face images are to be uploaded: for the selected employee or by image
 * file name, and for file names, whether they hold an employee ID or an identity ID. The
 * constructor builds the controls, applies the saved layout and starts on the employee option. OK
 * copies each radio state into the public flags and sets DialogResult, so callers read the flags
 * once the dialog returns OK.
 */
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Text;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class FrmSelectUploadTypeAiFace : GARRERIA.Base.Forms.GARRERIAForm
    {
        GARRERIAMain ftsmain;
        public bool IsBySelectedEmployee;
        public bool IsBySelectedImageFileName;
        public bool IsFileNameEmployeeID;
        public bool IsFileNameIdentityID;

        private System.ComponentModel.IContainer components = null;
        private GARRERIAGroupBox grp_UploadType;
        private GARRERIAGroupBox grp_FileNameType;
        private GARRERIARadioButton rbtn_BySelectedImageFileName;
        private GARRERIARadioButton rbtn_BySelectedEmployee;
        private GARRERIARadioButton rbtn_FileNameIdentityID;
        private GARRERIARadioButton rbtn_FileNameEmployeeID;
        private GARRERIAButton btnOK;
        private GARRERIAButton btnCancel;
        private GARRERIAButton btnSetting;

        public FrmSelectUploadTypeAiFace(GARRERIAMain ftsmain)
        {
            InitializeComponent();
            this.ftsmain = ftsmain;
            LoadLayout(ftsmain);
            // Checking this fires its CheckedChanged handler, which disables the file-name group
            // from the start.
            rbtn_BySelectedEmployee.Checked = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            IsBySelectedEmployee = rbtn_BySelectedEmployee.Checked;
            IsBySelectedImageFileName = rbtn_BySelectedImageFileName.Checked;
            // No file-name radio is checked at start, so both file-name flags stay false unless
            // the user picks one. Disabling the group does not clear an earlier choice.
            IsFileNameEmployeeID = rbtn_FileNameEmployeeID.Checked;
            IsFileNameIdentityID = rbtn_FileNameIdentityID.Checked;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Only admins may change and save the layout. Others get a localized permission
            // message and nothing is saved.
            if (Functions.IsAdmin(ftsmain))
            {
                FormCustomization(new System.Drawing.Point(0, 0), ftsmain);
                SaveLayout(ftsmain);
            }
            else GARRERIAMessageBox.ShowInfoMessage(ftsmain.ResourceManager.GetLocalizedText(SYModuleName.UCMnu_Sys, ConstantString.Permission));
        }

        private void rbtn_BySelectedEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // The handler ignores the new Checked value and always disables the group.
            grp_FileNameType.Enabled = false;
        }

        private void rbtn_BySelectedImageFileName_CheckedChanged(object sender, EventArgs e)
        {
            grp_FileNameType.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectUploadTypeAiFace));
            this.grp_UploadType = new GARRERIAGroupBox();
            this.grp_FileNameType = new GARRERIAGroupBox();
            this.btnOK = new GARRERIAButton();
            this.btnCancel = new GARRERIAButton();
            this.btnSetting = new GARRERIAButton();
            this.rbtn_BySelectedEmployee = new GARRERIARadioButton();
            this.rbtn_BySelectedImageFileName = new GARRERIARadioButton();
            this.rbtn_FileNameEmployeeID = new GARRERIARadioButton();
            this.rbtn_FileNameIdentityID = new GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grp_UploadType)).BeginInit();
            this.grp_UploadType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_FileNameType)).BeginInit();
            this.grp_FileNameType.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_UploadType
            // 
            this.grp_UploadType.Controls.Add(this.rbtn_BySelectedImageFileName);
            this.grp_UploadType.Controls.Add(this.rbtn_BySelectedEmployee);
            this.grp_UploadType.Location = new System.Drawing.Point(12, 12);
            this.grp_UploadType.Name = "grp_UploadType";
            this.grp_UploadType.Size = new System.Drawing.Size(360, 80);
            this.grp_UploadType.TabIndex = 0;
            // 
            // grp_FileNameType
            // 
            this.grp_FileNameType.Controls.Add(this.rbtn_FileNameIdentityID);
            this.grp_FileNameType.Controls.Add(this.rbtn_FileNameEmployeeID);
            this.grp_FileNameType.Location = new System.Drawing.Point(12, 98);
            this.grp_FileNameType.Name = "grp_FileNameType";
            this.grp_FileNameType.Size = new System.Drawing.Size(360, 80);
            this.grp_FileNameType.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Options.UseTextOptions = true;
            this.btnOK.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnOK.HelpText = "";
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(216, 188);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCancel.HelpText = "";
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(297, 188);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Appearance.Options.UseTextOptions = true;
            this.btnSetting.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnSetting.HelpText = "";
            this.btnSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSetting.Image")));
            this.btnSetting.Location = new System.Drawing.Point(12, 188);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(30, 25);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // rbtn_BySelectedEmployee
            // 
            this.rbtn_BySelectedEmployee.AutoSize = true;
            this.rbtn_BySelectedEmployee.HelpText = "";
            this.rbtn_BySelectedEmployee.Location = new System.Drawing.Point(15, 25);
            this.rbtn_BySelectedEmployee.Name = "rbtn_BySelectedEmployee";
            this.rbtn_BySelectedEmployee.Size = new System.Drawing.Size(150, 17);
            this.rbtn_BySelectedEmployee.TabIndex = 0;
            this.rbtn_BySelectedEmployee.TabStop = true;
            this.rbtn_BySelectedEmployee.UseVisualStyleBackColor = true;
            this.rbtn_BySelectedEmployee.CheckedChanged += new System.EventHandler(this.rbtn_BySelectedEmployee_CheckedChanged);
            // 
            // rbtn_BySelectedImageFileName
            // 
            this.rbtn_BySelectedImageFileName.AutoSize = true;
            this.rbtn_BySelectedImageFileName.HelpText = "";
            this.rbtn_BySelectedImageFileName.Location = new System.Drawing.Point(15, 50);
            this.rbtn_BySelectedImageFileName.Name = "rbtn_BySelectedImageFileName";
            this.rbtn_BySelectedImageFileName.Size = new System.Drawing.Size(150, 17);
            this.rbtn_BySelectedImageFileName.TabIndex = 1;
            this.rbtn_BySelectedImageFileName.TabStop = true;
            this.rbtn_BySelectedImageFileName.UseVisualStyleBackColor = true;
            this.rbtn_BySelectedImageFileName.CheckedChanged += new System.EventHandler(this.rbtn_BySelectedImageFileName_CheckedChanged);
            // 
            // rbtn_FileNameEmployeeID
            // 
            this.rbtn_FileNameEmployeeID.AutoSize = true;
            this.rbtn_FileNameEmployeeID.HelpText = "";
            this.rbtn_FileNameEmployeeID.Location = new System.Drawing.Point(15, 25);
            this.rbtn_FileNameEmployeeID.Name = "rbtn_FileNameEmployeeID";
            this.rbtn_FileNameEmployeeID.Size = new System.Drawing.Size(150, 17);
            this.rbtn_FileNameEmployeeID.TabIndex = 0;
            this.rbtn_FileNameEmployeeID.TabStop = true;
            this.rbtn_FileNameEmployeeID.UseVisualStyleBackColor = true;
            // 
            // rbtn_FileNameIdentityID
            // 
            this.rbtn_FileNameIdentityID.AutoSize = true;
            this.rbtn_FileNameIdentityID.HelpText = "";
            this.rbtn_FileNameIdentityID.Location = new System.Drawing.Point(15, 50);
            this.rbtn_FileNameIdentityID.Name = "rbtn_FileNameIdentityID";
            this.rbtn_FileNameIdentityID.Size = new System.Drawing.Size(150, 17);
            this.rbtn_FileNameIdentityID.TabIndex = 1;
            this.rbtn_FileNameIdentityID.TabStop = true;
            this.rbtn_FileNameIdentityID.UseVisualStyleBackColor = true;
            // 
            // FrmSelectUploadTypeAiFace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 225);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grp_FileNameType);
            this.Controls.Add(this.grp_UploadType);
            this.Name = "FrmSelectUploadTypeAiFace";
            this.Text = "FrmSelectUploadTypeAiFace";
            ((System.ComponentModel.ISupportInitialize)(this.grp_UploadType)).EndInit();
            this.grp_UploadType.ResumeLayout(false);
            this.grp_UploadType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grp_FileNameType)).EndInit();
            this.grp_FileNameType.ResumeLayout(false);
            this.grp_FileNameType.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
