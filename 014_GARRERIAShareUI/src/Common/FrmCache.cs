/*
 * A dialog whose OK button bumps counters in the main object's shared SystemVars table, one per
 * checked box, and then closes. Checked options run in a fixed order: the catalog counter, then
 * the menu counter with an optional confirmed reload of all users' menu data, then the data
 * counter, and last the visit value, which is kept as a string. Cancel only sets the dialog
 * result.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;

namespace GARRERIA.ShareUI.Common
{
	public class FrmCache : GARRERIA.Base.Forms.FrmBaseForm
	{
		private System.ComponentModel.IContainer components;
		private GARRERIA.Base.Controls.GARRERIACheckCom cbxVist;
		private GARRERIA.Base.Controls.GARRERIACheckCom cbxSetupMenu;
		private GARRERIA.Base.Controls.GARRERIACheckCom cbxData;
		private GARRERIA.Base.Controls.GARRERIACheckCom cbxCache;
		private GARRERIA.Base.Controls.GARRERIAButton btnCancel;
		private GARRERIA.Base.Controls.GARRERIAButton btnOK;
		private GARRERIA.Base.Controls.GARRERIAGroupBox groupBox2;

		public FrmCache(GARRERIAMain garreriaMain) : base(garreriaMain, false)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Xử lý sự kiện khi click vào button Hủy
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Xử lý sự kiện khi click vào button OK
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Runs before Close, so every increment is applied while the form is still open.
			CacheConfiguration();
			this.Close();
		}

		/// <summary>
		/// Thiết lập cấu hình các mục CACHE DANH MỤC, THIẾT LẬP MENU, DỮ LIỆU, THÔNG SỐ HỆ THỐNG
		/// </summary>
		private void CacheConfiguration()
		{
			try
			{
				if (cbxCache.CheckBox.Checked)
				{
					// The stored value is read with Convert.ToInt32 and written back as an int, so
					// a stored 3 becomes 4.
					GARRERIAMain.SystemVars[Constants.CacheSystemValue] = (Convert.ToInt32(GARRERIAMain.SystemVars[Constants.CacheSystemValue]) + 1);
				}

				if (cbxSetupMenu.CheckBox.Checked)
				{
					// The counter is raised before the confirmation, so answering No still leaves
					// it incremented.
					GARRERIAMain.SystemVars[Constants.CacheMenu] = (Convert.ToInt32(GARRERIAMain.SystemVars[Constants.CacheMenu]) + 1);

					string sMessage = "Do you want to refresh all user menu configuration?";
					string sCaption = "Refreshing all user menu configuration";
					string sNotification = "Unable to refresh user configuration. Please check again.";

					// Every language other than "ENG" gets the Vietnamese texts.
					if (GARRERIAMain.Language != "ENG")
					{
						sMessage = "Bạn có muốn refresh lại tất cả thiết lập menu của tất cả các users không?";
						sCaption = "Đang refresh các thiết lập Menu của tất cả các users";
						sNotification = "Không thể refresh các thiết lập của các users. Vui lòng kiểm tra lại.";
					}

					if (DialogResult.Yes == GARRERIAMessageBox.ShowYesNoMessage(sMessage))
					{
						GARRERIAMain.WaitDialogSetCaption(sCaption);
						// With no vista cache object, an error is shown instead of the reload.
						if (GARRERIAMain.SysCacheVista == null)
						{
							GARRERIAMessageBox.ShowErrorMessage(sNotification);
						}
						else
						{
							Functions.LoadAllDataToCacheVista(GARRERIAMain, GARRERIAMain.LanguageList);
						}
						GARRERIAMain.WaitDialogHide();
					}
				}

				if (cbxData.CheckBox.Checked)
				{
					GARRERIAMain.SystemVars[Constants.CacheData] = (Convert.ToInt32(GARRERIAMain.SystemVars[Constants.CacheData]) + 1);
				}

				if (cbxVist.CheckBox.Checked)
				{
					// This value is stored and written back as a string.
					string sValue = GARRERIAMain.SystemVars[Constants.CacheVisit].ToString();
					int iValue = 0;
					try
					{
						// Convert.ToInt16 fails on non-numeric text or values outside the short
						// range; iValue then stays 0 and the counter restarts at "1". A stored "7"
						// becomes "8".
						iValue = Convert.ToInt16(sValue);
					}
					catch (Exception ex)
					{
						GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
					}

					GARRERIAMain.SystemVars[Constants.CacheVisit] = (iValue + 1).ToString();
				}
			}
			catch (Exception ex)
			{
				// A failure here skips every later checked option, but increments already made
				// stay in place.
				GARRERIAMain.ExceptionManager.ProcessException(ex);
			}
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

        /// <summary>
        /// The four check boxes sit in a two-by-two grid inside groupBox2, which shares the
        /// inherited groupBox with the OK and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
		{
			this.cbxCache = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.cbxData = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.cbxSetupMenu = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.cbxVist = new GARRERIA.Base.Controls.GARRERIACheckCom();
			this.btnOK = new GARRERIA.Base.Controls.GARRERIAButton();
			this.btnCancel = new GARRERIA.Base.Controls.GARRERIAButton();
			this.groupBox2 = new GARRERIA.Base.Controls.GARRERIAGroupBox();
			((System.ComponentModel.ISupportInitialize)this.groupBox).BeginInit();
			this.groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.groupBox2).BeginInit();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox.Appearance.Options.UseBackColor = true;
			this.groupBox.Controls.Add(this.groupBox2);
			this.groupBox.Controls.Add(this.btnCancel);
			this.groupBox.Controls.Add(this.btnOK);
			this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.LookAndFeel.SkinName = "Blue";
			this.groupBox.NoBorderColor = false;
			this.groupBox.Size = new System.Drawing.Size(307, 132);
			// 
			// cbxCache
			// 
			this.cbxCache.BackColor = System.Drawing.Color.Transparent;
			this.cbxCache.HelpText = "";
			this.cbxCache.LabelLenght = 1;
			this.cbxCache.LabelText = "Cache danh mục";
			this.cbxCache.Location = new System.Drawing.Point(8, 16);
			this.cbxCache.Name = "cbxCache";
			this.cbxCache.Size = new System.Drawing.Size(137, 21);
			this.cbxCache.TabIndex = 2;
			this.cbxCache.Text = "Cache danh mục";
			// 
			// cbxData
			// 
			this.cbxData.BackColor = System.Drawing.Color.Transparent;
			this.cbxData.HelpText = "";
			this.cbxData.LabelLenght = 1;
			this.cbxData.LabelText = "Cache dữ liệu";
			this.cbxData.Location = new System.Drawing.Point(168, 16);
			this.cbxData.Name = "cbxData";
			this.cbxData.Size = new System.Drawing.Size(119, 21);
			this.cbxData.TabIndex = 1;
			this.cbxData.Text = "Cache dữ liệu";
			// 
			// cbxSetupMenu
			// 
			this.cbxSetupMenu.BackColor = System.Drawing.Color.Transparent;
			this.cbxSetupMenu.HelpText = "";
			this.cbxSetupMenu.LabelLenght = 1;
			this.cbxSetupMenu.LabelText = "Thiết lập menu";
			this.cbxSetupMenu.Location = new System.Drawing.Point(8, 40);
			this.cbxSetupMenu.Name = "cbxSetupMenu";
			this.cbxSetupMenu.Size = new System.Drawing.Size(137, 21);
			this.cbxSetupMenu.TabIndex = 3;
			this.cbxSetupMenu.Text = "Thiết lập menu";
			// 
			// cbxVist
			// 
			this.cbxVist.BackColor = System.Drawing.Color.Transparent;
			this.cbxVist.HelpText = "";
			this.cbxVist.LabelLenght = 1;
			this.cbxVist.LabelText = "Đăng số parameter vista";
			this.cbxVist.Location = new System.Drawing.Point(168, 40);
			this.cbxVist.Name = "cbxVist";
			this.cbxVist.Size = new System.Drawing.Size(137, 21);
			this.cbxVist.TabIndex = 4;
			this.cbxVist.Text = "Đăng số parameter vista";
			// 
			// btnOK
			// 
			this.btnOK.HelpText = "";
			this.btnOK.Location = new System.Drawing.Point(104, 102);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(93, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.HelpText = "";
			this.btnCancel.Location = new System.Drawing.Point(200, 102);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(93, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Hủy";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbxCache);
			this.groupBox2.Controls.Add(this.cbxSetupMenu);
			this.groupBox2.Controls.Add(this.cbxData);
			this.groupBox2.Controls.Add(this.cbxVist);
			this.groupBox2.Location = new System.Drawing.Point(8, 16);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(289, 80);
			this.groupBox2.TabIndex = 0;
			// 
			// FrmCache
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(307, 132);
			this.Name = "FrmCache";
			this.Text = "Thiết lập Cache";
			((System.ComponentModel.ISupportInitialize)this.groupBox).EndInit();
			this.groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.groupBox2).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
