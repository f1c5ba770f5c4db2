using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using GARRERIA.HRMBusiness.HR;
using WordWrap = DevExpress.Utils.WordWrap;
namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Edit_User_Other_IT
    {
        #region Field variables define
        private System.ComponentModel.IContainer components = null;

		private GARRERIATextCom txtuser_name;

		private GARRERIATextCom txtpassword;

		private GARRERIATextCom txtconfirnpass;

		private GARRERIANumericCom numTime;

		private GARRERIAButton cmdok;

		private GARRERIAButton cmdcancel;

		private GARRERIAButton cmdConfig;
        #endregion
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HRMUI.HR.FrmHr_Edit_User_Other_IT));
			this.txtuser_name = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtpassword = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.txtconfirnpass = new GARRERIA.Base.Controls.GARRERIATextCom();
			this.numTime = new GARRERIA.Base.Controls.GARRERIANumericCom();
			this.cmdok = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cmdcancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.cmdConfig = new GARRERIA.Base.Controls.GARRERIAButton();
			this.SuspendLayout();
			// 
			// txtuser_name
			// 
			this.txtuser_name.CharacterCasing = CharacterCasing.Normal;
			this.txtuser_name.DisableBackColor = Color.WhiteSmoke;
			this.txtuser_name.HelpText = "";
			this.txtuser_name.LabelText = "User Name";
			this.txtuser_name.Location = new Point(4, 68);
			this.txtuser_name.Name = "txtuser_name";
			this.txtuser_name.Size = new Size(196, 48);
			this.txtuser_name.TabIndex = 106;
			this.txtuser_name.Text = "User Name";
			// 
			// txtpassword
			// 
			this.txtpassword.CharacterCasing = CharacterCasing.Normal;
			this.txtpassword.DisableBackColor = Color.WhiteSmoke;
			this.txtpassword.HelpText = "";
			this.txtpassword.LabelText = "Password";
			this.txtpassword.Location = new Point(206, 68);
			this.txtpassword.Name = "txtpassword";
			this.txtpassword.Size = new Size(365, 48);
			this.txtpassword.TabIndex = 107;
			this.txtpassword.Text = "Password";
			// 
			// txtconfirnpass
			// 
			this.txtconfirnpass.CharacterCasing = CharacterCasing.Normal;
			this.txtconfirnpass.DisableBackColor = Color.WhiteSmoke;
			this.txtconfirnpass.HelpText = "";
			this.txtconfirnpass.LabelText = "Confirm Password";
			this.txtconfirnpass.Location = new Point(281, 5);
			this.txtconfirnpass.Name = "txtconfirnpass";
			this.txtconfirnpass.Size = new Size(290, 48);
			this.txtconfirnpass.TabIndex = 108;
			this.txtconfirnpass.Text = "Confirm Password";
			// 
			// numTime
			// 
			this.numTime.HelpText = "";
			this.numTime.IsChanged = false;
			this.numTime.LabelText = "Thời gian thông báo";
			this.numTime.Location = new Point(4, 5);
			this.numTime.Max = new decimal(new int[] {
																		30,
																		0,
																		0,
																		0});
			this.numTime.Min = new decimal(new int[] {
																   0,
																   0,
																   0,
																   0});
			this.numTime.Name = "numTime";
			this.numTime.Size = new Size(271, 48);
			this.numTime.TabIndex = 109;
			this.numTime.Text = "Thời gian thông báo";
			// 
			// cmdok
			// 
			this.cmdok.Appearance.Options.UseTextOptions = true;
			this.cmdok.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.cmdok.HelpText = "";
			this.cmdok.Image = ((System.Drawing.Image)(resources.GetObject("cmdok.Image")));
			this.cmdok.Location = new Point(370, 132);
			this.cmdok.Name = "cmdok";
			this.cmdok.Size = new Size(97, 30);
			this.cmdok.TabIndex = 110;
			this.cmdok.Text = "Đồng ý";
			this.cmdok.Click += new EventHandler(this.cmdok_Click);
			// 
			// cmdcancel
			// 
			this.cmdcancel.Appearance.Options.UseTextOptions = true;
			this.cmdcancel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.cmdcancel.HelpText = "";
			this.cmdcancel.Location = new Point(473, 132);
			this.cmdcancel.Name = "cmdcancel";
			this.cmdcancel.Size = new Size(98, 30);
			this.cmdcancel.TabIndex = 111;
			this.cmdcancel.Text = "Hủy bỏ";
			this.cmdcancel.Click += new EventHandler(this.cmdcancel_Click);
			// 
			// cmdConfig
			// 
			this.cmdConfig.Appearance.Options.UseTextOptions = true;
			this.cmdConfig.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.cmdConfig.HelpText = "";
			this.cmdConfig.Image = ((System.Drawing.Image)(resources.GetObject("cmdConfig.Image")));
			this.cmdConfig.Location = new Point(4, 132);
			this.cmdConfig.Name = "cmdConfig";
			this.cmdConfig.Size = new Size(98, 30);
			this.cmdConfig.TabIndex = 112;
			this.cmdConfig.Click += new EventHandler(this.cmdConfig_Click);
			// 
			// FrmHr_Edit_User_Other_IT
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(574, 168);
			this.Controls.Add(this.cmdConfig);
			this.Controls.Add(this.cmdcancel);
			this.Controls.Add(this.cmdok);
			this.Controls.Add(this.numTime);
			this.Controls.Add(this.txtconfirnpass);
			this.Controls.Add(this.txtpassword);
			this.Controls.Add(this.txtuser_name);
			this.Name = "FrmHr_Edit_User_Other_IT";
			this.Text = "FrmHr_Edit_User_Other_IT";
			this.ResumeLayout(false);
		}
	}
}
