using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Item_SBO, with the columns FrmDm_Item_SBO_List shows, bound to the data object's
	/// table. ITEM_SBO_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Item_SBO_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtItemSboId;
		private GARRERIATextCom txtItemSboName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Item_SBO_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Item_SBO_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtItemSboId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ITEM_SBO_ID");
			this.txtItemSboName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ITEM_SBO_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Item_SBO(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtItemSboId.SetCase(true);
			this.txtItemSboId.SetTextLength(DataObject.GetFieldInfo("ITEM_SBO_ID"));
			this.txtItemSboName.SetTextLength(DataObject.GetFieldInfo("ITEM_SBO_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtItemSboId;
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
			this.txtItemSboId.Enabled = FlagNew;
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
			this.txtItemSboId = new GARRERIATextCom();
			this.txtItemSboName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtItemSboId);
			this.palMain.Controls.Add(this.txtItemSboName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtItemSboId
			// 
			this.txtItemSboId.BackColor = Color.Transparent;
			this.txtItemSboId.LabelText = "ITEM_SBO_ID";
			this.txtItemSboId.Location = new Point(6, 6);
			this.txtItemSboId.Name = "txtItemSboId";
			this.txtItemSboId.Size = new Size(360, 20);
			this.txtItemSboId.TabIndex = 0;
			// 
			// txtItemSboName
			// 
			this.txtItemSboName.BackColor = Color.Transparent;
			this.txtItemSboName.LabelText = "ITEM_SBO_NAME";
			this.txtItemSboName.Location = new Point(6, 32);
			this.txtItemSboName.Name = "txtItemSboName";
			this.txtItemSboName.Size = new Size(360, 20);
			this.txtItemSboName.TabIndex = 1;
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
			// FrmDm_Item_SBO_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Item_SBO_EditDetail";
			this.Text = "FrmDm_Item_SBO_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
