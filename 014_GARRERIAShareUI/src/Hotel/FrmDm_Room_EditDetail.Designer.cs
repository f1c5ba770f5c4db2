namespace GARRERIA.ShareUI.Hotel
{
    partial class FrmDm_Room_EditDetail
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtRoomId = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtRoomName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboRoomClassId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.cboFloorId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtPhoneExtensive = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.palTop = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.grid = new GARRERIA.Base.Controls.GARRERIADataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).BeginInit();
            this.palTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(484, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.grid);
            this.palMain.Controls.Add(this.palTop);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(484, 373);
            // 
            // txtRoomId
            // 
            this.txtRoomId.BackColor = System.Drawing.Color.Transparent;
            this.txtRoomId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoomId.HelpText = "";
            this.txtRoomId.LabelText = "Mã phòng :";
            this.txtRoomId.Location = new System.Drawing.Point(6, 6);
            this.txtRoomId.Name = "txtRoomId";
            this.txtRoomId.Size = new System.Drawing.Size(165, 20);
            this.txtRoomId.TabIndex = 0;
            this.txtRoomId.Text = "Mã phòng :";
            this.txtRoomId.Textbox.EditValueChanged += new System.EventHandler(this.txtRoomId_Textbox_EditValueChanged);
            // 
            // txtRoomName
            // 
            this.txtRoomName.BackColor = System.Drawing.Color.Transparent;
            this.txtRoomName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtRoomName.HelpText = "";
            this.txtRoomName.LabelText = "Tên phòng :";
            this.txtRoomName.Location = new System.Drawing.Point(6, 32);
            this.txtRoomName.Name = "txtRoomName";
            this.txtRoomName.Size = new System.Drawing.Size(232, 20);
            this.txtRoomName.TabIndex = 2;
            this.txtRoomName.Text = "Tên phòng :";
            // 
            // cboRoomClassId
            // 
            this.cboRoomClassId.BackColor = System.Drawing.Color.Transparent;
            this.cboRoomClassId.HelpText = "";
            this.cboRoomClassId.IsChanged = false;
            this.cboRoomClassId.LabelText = "Nhóm phòng :";
            this.cboRoomClassId.Location = new System.Drawing.Point(244, 32);
            this.cboRoomClassId.Name = "cboRoomClassId";
            this.cboRoomClassId.Size = new System.Drawing.Size(232, 20);
            this.cboRoomClassId.TabIndex = 3;
            this.cboRoomClassId.Text = "Nhóm phòng :";
            // 
            // cboFloorId
            // 
            this.cboFloorId.BackColor = System.Drawing.Color.Transparent;
            this.cboFloorId.HelpText = "";
            this.cboFloorId.IsChanged = false;
            this.cboFloorId.LabelText = "Tầng :";
            this.cboFloorId.Location = new System.Drawing.Point(6, 58);
            this.cboFloorId.Name = "cboFloorId";
            this.cboFloorId.Size = new System.Drawing.Size(232, 20);
            this.cboFloorId.TabIndex = 4;
            this.cboFloorId.Text = "Tầng :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 40;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(181, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(60, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // txtPhoneExtensive
            // 
            this.txtPhoneExtensive.BackColor = System.Drawing.Color.Transparent;
            this.txtPhoneExtensive.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPhoneExtensive.HelpText = "";
            this.txtPhoneExtensive.LabelText = "Phone Extension :";
            this.txtPhoneExtensive.Location = new System.Drawing.Point(244, 58);
            this.txtPhoneExtensive.Name = "txtPhoneExtensive";
            this.txtPhoneExtensive.Size = new System.Drawing.Size(232, 20);
            this.txtPhoneExtensive.TabIndex = 5;
            this.txtPhoneExtensive.Text = "Phone Extension :";
            // 
            // palTop
            // 
            this.palTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palTop.Appearance.Options.UseBackColor = true;
            this.palTop.BorderColor = System.Drawing.Color.Empty;
            this.palTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.palTop.Controls.Add(this.txtRoomId);
            this.palTop.Controls.Add(this.txtRoomName);
            this.palTop.Controls.Add(this.cboRoomClassId);
            this.palTop.Controls.Add(this.cboFloorId);
            this.palTop.Controls.Add(this.txtPhoneExtensive);
            this.palTop.Controls.Add(this.chkActive);
            this.palTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.palTop.Location = new System.Drawing.Point(0, 0);
            this.palTop.Name = "palTop";
            this.palTop.NoBorderColor = true;
            this.palTop.Size = new System.Drawing.Size(484, 86);
            this.palTop.SkinBackColor = System.Drawing.SystemColors.Control;
            this.palTop.TabIndex = 0;
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 86);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(484, 287);
            this.grid.TabIndex = 1;
            // 
            // FrmDm_Room_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 399);
            this.Name = "FrmDm_Room_EditDetail";
            this.Text = "FrmDm_Room_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palTop)).EndInit();
            this.palTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GARRERIA.Base.Controls.GARRERIATextCom txtRoomName;
        private GARRERIA.Base.Controls.GARRERIATextCom txtRoomId;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboFloorId;
        private GARRERIA.Base.Controls.GARRERIAComboCom cboRoomClassId;
        private GARRERIA.Base.Controls.GARRERIATextCom txtPhoneExtensive;
        private GARRERIA.Base.Controls.GARRERIADataGrid grid;
        private GARRERIA.Base.Controls.GARRERIAShadowPanel palTop;
    }
}
