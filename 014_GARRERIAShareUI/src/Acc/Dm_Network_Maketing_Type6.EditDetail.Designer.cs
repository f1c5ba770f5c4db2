using System;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.Acc
{
    partial class FrmDm_Network_Maketing_Type6_EditDetail
    {
        #region Contructor
        #endregion
  
        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Designer 
        
 
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.txtNetwordMaketingTypeID = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.chkActive = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.txtNetwordMaketingTypeName = new GARRERIA.Base.Controls.GARRERIATextCom();
			((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbar
			// 
			this.toolbar.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.toolbar.Size = new System.Drawing.Size(621, 40);
			// 
			// palMain
			// 
			this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.palMain.Appearance.Options.UseBackColor = true;
			this.palMain.Controls.Add(this.txtNetwordMaketingTypeID);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtNetwordMaketingTypeName);
			this.palMain.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
			this.palMain.Size = new System.Drawing.Size(621, 128);
			// 
			// txtNetwordMaketingTypeID
			// 
			this.txtNetwordMaketingTypeID.BackColor = System.Drawing.Color.Transparent;
			this.txtNetwordMaketingTypeID.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtNetwordMaketingTypeID.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtNetwordMaketingTypeID.HelpText = "";
			this.txtNetwordMaketingTypeID.LabelLength = 210;
			this.txtNetwordMaketingTypeID.LabelText = "Mã loại mạng lưới bán hàng";
			this.txtNetwordMaketingTypeID.Location = new System.Drawing.Point(34, 22);
			this.txtNetwordMaketingTypeID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtNetwordMaketingTypeID.Name = "txtNetwordMaketingTypeID";
			this.txtNetwordMaketingTypeID.Size = new System.Drawing.Size(432, 31);
			this.txtNetwordMaketingTypeID.TabIndex = 8;
			this.txtNetwordMaketingTypeID.Text = "Mã loại mạng lưới bán hàng";
			// 
			// chkActive
			// 
			this.chkActive.BackColor = System.Drawing.Color.Transparent;
			this.chkActive.HelpText = "";
			this.chkActive.LabelLenght = 76;
			this.chkActive.LabelText = "Active";
			this.chkActive.Location = new System.Drawing.Point(490, 22);
			this.chkActive.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new System.Drawing.Size(106, 31);
			this.chkActive.TabIndex = 10;
			this.chkActive.Text = "Active";
			// 
			// txtNetwordMaketingTypeName
			// 
			this.txtNetwordMaketingTypeName.BackColor = System.Drawing.Color.Transparent;
			this.txtNetwordMaketingTypeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.txtNetwordMaketingTypeName.DisableBackColor = System.Drawing.Color.WhiteSmoke;
			this.txtNetwordMaketingTypeName.HelpText = "";
			this.txtNetwordMaketingTypeName.LabelLength = 210;
			this.txtNetwordMaketingTypeName.LabelText = "Tên loại mạng lưới bán hàng";
			this.txtNetwordMaketingTypeName.Location = new System.Drawing.Point(34, 62);
			this.txtNetwordMaketingTypeName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtNetwordMaketingTypeName.Name = "txtNetwordMaketingTypeName";
			this.txtNetwordMaketingTypeName.Size = new System.Drawing.Size(562, 31);
			this.txtNetwordMaketingTypeName.TabIndex = 9;
			this.txtNetwordMaketingTypeName.Text = "Tên loại mạng lưới bán hàng";
			// 
			// FrmDm_Network_Maketing_Type6_EditDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(621, 168);
			this.Margin = new System.Windows.Forms.Padding(9, 12, 9, 12);
			this.Name = "FrmDm_Network_Maketing_Type1_EditDetail";
			this.Text = "FrmDm_Network_Maketing_Type1_EditDetail";
			((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNetwordMaketingTypeID;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkActive;
        private GARRERIA.Base.Controls.GARRERIATextCom txtNetwordMaketingTypeName;
 
    }
}
