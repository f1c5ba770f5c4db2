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
using GARRERIA.Tools;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Warehouse_Class, with the columns FrmDm_Warehouse_Class_List shows, bound to the data object's
	/// table. WAREHOUSE_CLASS_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Warehouse_Class_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtWarehouseClassId;
		private GARRERIATextCom txtWarehouseClassName;
		private GARRERIATextCom txtUserId;

		public FrmDm_Warehouse_Class_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Warehouse_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtWarehouseClassId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAREHOUSE_CLASS_ID");
			this.txtWarehouseClassName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WAREHOUSE_CLASS_NAME");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Warehouse_Class(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtWarehouseClassId.SetCase(true);
			this.txtWarehouseClassId.SetTextLength(DataObject.GetFieldInfo("WAREHOUSE_CLASS_ID"));
			this.txtWarehouseClassName.SetTextLength(DataObject.GetFieldInfo("WAREHOUSE_CLASS_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtWarehouseClassId;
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
			this.txtWarehouseClassId.Enabled = FlagNew;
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
			this.chkActive = new GARRERIACheckCom();
			this.txtWarehouseClassId = new GARRERIATextCom();
			this.txtWarehouseClassName = new GARRERIATextCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtWarehouseClassId);
			this.palMain.Controls.Add(this.txtWarehouseClassName);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 6);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 0;
			// 
			// txtWarehouseClassId
			// 
			this.txtWarehouseClassId.BackColor = Color.Transparent;
			this.txtWarehouseClassId.LabelText = "WAREHOUSE_CLASS_ID";
			this.txtWarehouseClassId.Location = new Point(6, 32);
			this.txtWarehouseClassId.Name = "txtWarehouseClassId";
			this.txtWarehouseClassId.Size = new Size(360, 20);
			this.txtWarehouseClassId.TabIndex = 1;
			// 
			// txtWarehouseClassName
			// 
			this.txtWarehouseClassName.BackColor = Color.Transparent;
			this.txtWarehouseClassName.LabelText = "WAREHOUSE_CLASS_NAME";
			this.txtWarehouseClassName.Location = new Point(6, 58);
			this.txtWarehouseClassName.Name = "txtWarehouseClassName";
			this.txtWarehouseClassName.Size = new Size(360, 20);
			this.txtWarehouseClassName.TabIndex = 2;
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
			// FrmDm_Warehouse_Class_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Warehouse_Class_EditDetail";
			this.Text = "FrmDm_Warehouse_Class_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
