using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Shipping_Method, with the columns FrmDm_Shipping_Method_List shows, bound to the data object's
	/// table. SHIPPING_METHOD_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Shipping_Method_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtShippingMethodId;
		private GARRERIATextCom txtShippingMethodName;
		private GARRERIATextCom txtShippingMethodType;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Shipping_Method_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Shipping_Method_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtShippingMethodId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SHIPPING_METHOD_ID");
			this.txtShippingMethodName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SHIPPING_METHOD_NAME");
			this.txtShippingMethodType.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SHIPPING_METHOD_TYPE");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Shipping_Method(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtShippingMethodId.SetCase(true);
			this.txtShippingMethodId.SetTextLength(DataObject.GetFieldInfo("SHIPPING_METHOD_ID"));
			this.txtShippingMethodName.SetTextLength(DataObject.GetFieldInfo("SHIPPING_METHOD_NAME"));
			this.txtShippingMethodType.SetTextLength(DataObject.GetFieldInfo("SHIPPING_METHOD_TYPE"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtShippingMethodId;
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
			this.txtShippingMethodId.Enabled = FlagNew;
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
			this.txtShippingMethodId = new GARRERIATextCom();
			this.txtShippingMethodName = new GARRERIATextCom();
			this.txtShippingMethodType = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtShippingMethodId);
			this.palMain.Controls.Add(this.txtShippingMethodName);
			this.palMain.Controls.Add(this.txtShippingMethodType);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtShippingMethodId
			// 
			this.txtShippingMethodId.BackColor = Color.Transparent;
			this.txtShippingMethodId.LabelText = "SHIPPING_METHOD_ID";
			this.txtShippingMethodId.Location = new Point(6, 6);
			this.txtShippingMethodId.Name = "txtShippingMethodId";
			this.txtShippingMethodId.Size = new Size(360, 20);
			this.txtShippingMethodId.TabIndex = 0;
			// 
			// txtShippingMethodName
			// 
			this.txtShippingMethodName.BackColor = Color.Transparent;
			this.txtShippingMethodName.LabelText = "SHIPPING_METHOD_NAME";
			this.txtShippingMethodName.Location = new Point(6, 32);
			this.txtShippingMethodName.Name = "txtShippingMethodName";
			this.txtShippingMethodName.Size = new Size(360, 20);
			this.txtShippingMethodName.TabIndex = 1;
			// 
			// txtShippingMethodType
			// 
			this.txtShippingMethodType.BackColor = Color.Transparent;
			this.txtShippingMethodType.LabelText = "SHIPPING_METHOD_TYPE";
			this.txtShippingMethodType.Location = new Point(6, 58);
			this.txtShippingMethodType.Name = "txtShippingMethodType";
			this.txtShippingMethodType.Size = new Size(360, 20);
			this.txtShippingMethodType.TabIndex = 2;
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 84);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 3;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 110);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 4;
			// 
			// FrmDm_Shipping_Method_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Shipping_Method_EditDetail";
			this.Text = "FrmDm_Shipping_Method_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
