using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Prints;

namespace GARRERIA.ShareUI.Prints
{
	/// <summary>
	/// One record of Dm_Vat_Company, with the columns FrmDm_Vat_Company_List shows, bound to the data object's
	/// table. VAT_COMPANY_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Vat_Company_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtVatCompanyId;
		private GARRERIATextCom txtVatCompanyName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Vat_Company_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Vat_Company_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
			: base(ftsmain, SaveandClose, condition)
		{
			this.FlagNew = isnew;
			this.FrmParent = frm;
			this.IdValue = id;

			InitializeComponent();
			LoadLayout();
			BinControls();
			SetControls();
			if (FlagNew)
			{
				NewRecord();
			}
			else
			{
				DataObject.LoadDataByID(IdValue);
			}
		}

		public override void BinControls()
		{
			this.txtVatCompanyId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".VAT_COMPANY_ID");
			this.txtVatCompanyName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".VAT_COMPANY_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Vat_Company(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtVatCompanyId.SetCase(true);
			this.txtVatCompanyId.SetTextLength(DataObject.GetFieldInfo("VAT_COMPANY_ID"));
			this.txtVatCompanyName.SetTextLength(DataObject.GetFieldInfo("VAT_COMPANY_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtVatCompanyId;
		}

		public override void LoadLayout(GARRERIAMain ftsmain)
		{
			base.LoadLayout(ftsmain);
			if (FlagNew)
			{
				this.toolbar.SaveCloseVisible = BarItemVisibility.Always;
			}
			else
			{
				this.toolbar.SaveNewVisible = BarItemVisibility.Never;
			}
		}

		public override void UpdateInfo()
		{
			base.UpdateInfo();
			this.txtVatCompanyId.Enabled = FlagNew;
		}

		public override Type GetFrmDicList(string tablename)
		{
			return GetTypeDic.GetTypeList(tablename);
		}

		public override Type GetFrmDicEditDetail(string tablename)
		{
			return GetTypeDic.GetTypeEditDetail(tablename);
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
			this.txtVatCompanyId = new GARRERIATextCom();
			this.txtVatCompanyName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtVatCompanyId);
			this.palMain.Controls.Add(this.txtVatCompanyName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtVatCompanyId
			// 
			this.txtVatCompanyId.BackColor = Color.Transparent;
			this.txtVatCompanyId.LabelText = "VAT_COMPANY_ID";
			this.txtVatCompanyId.Location = new Point(6, 6);
			this.txtVatCompanyId.Name = "txtVatCompanyId";
			this.txtVatCompanyId.Size = new Size(360, 20);
			this.txtVatCompanyId.TabIndex = 0;
			// 
			// txtVatCompanyName
			// 
			this.txtVatCompanyName.BackColor = Color.Transparent;
			this.txtVatCompanyName.LabelText = "VAT_COMPANY_NAME";
			this.txtVatCompanyName.Location = new Point(6, 32);
			this.txtVatCompanyName.Name = "txtVatCompanyName";
			this.txtVatCompanyName.Size = new Size(360, 20);
			this.txtVatCompanyName.TabIndex = 1;
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 58);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 2;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 84);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 3;
			// 
			// FrmDm_Vat_Company_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Vat_Company_EditDetail";
			this.Text = "FrmDm_Vat_Company_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
