/*
 * Declares the controls of the floor edit form and lays them out. There are ID, name, building and
 * active fields, a zoomed background picture, and Load and Delete buttons wired to their click
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.ShareUI.Hotel
{
    public partial class FrmDm_Floor_EditDetail : FrmDataEditDetail
    {
        private System.ComponentModel.IContainer components;
        private GARRERIATextCom txtFloorId;
        private GARRERIATextCom txtFloorName;
        private GARRERIACheckCom chkActive;
        private GARRERIAComboCom cboBuilding;
        private GARRERIAButton btnRemoveImage;
        private GARRERIAButton btnAddImage;
        private DevExpress.XtraEditors.PictureEdit picBack_Ground_Image;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// palMain and the picture properties stay in init, and layout stays suspended, until every
        /// control has been placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtFloorId = new GARRERIATextCom();
            this.txtFloorName = new GARRERIATextCom();
            this.cboBuilding = new GARRERIAComboCom();
            this.chkActive = new GARRERIACheckCom();
            this.btnRemoveImage = new GARRERIAButton();
            this.btnAddImage = new GARRERIAButton();
            this.picBack_Ground_Image = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack_Ground_Image.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(756, 26);
            // 
            // palMain
            // 
            this.palMain.Controls.Add(this.btnRemoveImage);
            this.palMain.Controls.Add(this.btnAddImage);
            this.palMain.Controls.Add(this.picBack_Ground_Image);
            this.palMain.Controls.Add(this.txtFloorId);
            this.palMain.Controls.Add(this.txtFloorName);
            this.palMain.Controls.Add(this.cboBuilding);
            this.palMain.Controls.Add(this.chkActive);
            this.palMain.NoBorderColor = true;
            this.palMain.Size = new System.Drawing.Size(756, 526);
            this.palMain.TabIndex = 1;
            // 
            // txtFloorId
            // 
            this.txtFloorId.BackColor = System.Drawing.Color.Transparent;
            this.txtFloorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFloorId.HelpText = "";
            this.txtFloorId.LabelText = "Mã tầng :";
            this.txtFloorId.Location = new System.Drawing.Point(6, 6);
            this.txtFloorId.Name = "txtFloorId";
            this.txtFloorId.Size = new System.Drawing.Size(165, 20);
            this.txtFloorId.TabIndex = 0;
            this.txtFloorId.Text = "Mã tầng :";
            // 
            // txtFloorName
            // 
            this.txtFloorName.BackColor = System.Drawing.Color.Transparent;
            this.txtFloorName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtFloorName.HelpText = "";
            this.txtFloorName.LabelText = "Tên tầng :";
            this.txtFloorName.Location = new System.Drawing.Point(6, 32);
            this.txtFloorName.Name = "txtFloorName";
            this.txtFloorName.Size = new System.Drawing.Size(232, 20);
            this.txtFloorName.TabIndex = 2;
            this.txtFloorName.Text = "Tên tầng :";
            // 
            // cboBuilding
            // 
            this.cboBuilding.BackColor = System.Drawing.Color.Transparent;
            this.cboBuilding.HelpText = "";
            this.cboBuilding.LabelText = "Tòa nhà :";
            this.cboBuilding.Location = new System.Drawing.Point(6, 58);
            this.cboBuilding.Name = "cboBuilding";
            this.cboBuilding.Size = new System.Drawing.Size(232, 20);
            this.cboBuilding.TabIndex = 3;
            this.cboBuilding.Text = "Tòa nhà :";
            // 
            // chkActive
            // 
            this.chkActive.BackColor = System.Drawing.Color.Transparent;
            this.chkActive.HelpText = "";
            this.chkActive.LabelLenght = 44;
            this.chkActive.LabelText = "Active";
            this.chkActive.Location = new System.Drawing.Point(177, 6);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(64, 20);
            this.chkActive.TabIndex = 1;
            this.chkActive.Text = "Active";
            // 
            // btnRemoveImage
            // 
            this.btnRemoveImage.AllowFocus = false;
            this.btnRemoveImage.Location = new System.Drawing.Point(678, 54);
            this.btnRemoveImage.Name = "btnRemoveImage";
            this.btnRemoveImage.Size = new System.Drawing.Size(70, 24);
            this.btnRemoveImage.TabIndex = 5;
            this.btnRemoveImage.Text = "Delete";
            this.btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
            // 
            // btnAddImage
            // 
            this.btnAddImage.AllowFocus = false;
            this.btnAddImage.Location = new System.Drawing.Point(602, 54);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(70, 24);
            this.btnAddImage.TabIndex = 4;
            this.btnAddImage.Text = "Load";
            this.btnAddImage.Click += new System.EventHandler(this.btnAddImage_Click);
            // 
            // picBack_Ground_Image
            // 
            this.picBack_Ground_Image.Location = new System.Drawing.Point(6, 84);
            this.picBack_Ground_Image.Name = "picBack_Ground_Image";
            this.picBack_Ground_Image.Properties.AllowFocused = false;
            this.picBack_Ground_Image.Properties.NullText = "No image";
            this.picBack_Ground_Image.Properties.ShowMenu = false;
            this.picBack_Ground_Image.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picBack_Ground_Image.Size = new System.Drawing.Size(742, 435);
            this.picBack_Ground_Image.TabIndex = 6;
            // 
            // FrmDm_Floor_EditDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 552);
            this.Name = "FrmDm_Floor_EditDetail";
            this.Text = "FrmDm_Floor_EditDetail";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBack_Ground_Image.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
