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
	/// One record of Dm_Budget_Type, with the columns FrmDm_Budget_Type_List shows, bound to the data object's
	/// table. BUDGET_TYPE_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Budget_Type_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtBudgetTypeId;
		private GARRERIATextCom txtBudgetTypeName;
		private GARRERIATextCom txtUserId;
		private GARRERIACheckCom chkActive;

		public FrmDm_Budget_Type_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Budget_Type_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtBudgetTypeId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BUDGET_TYPE_ID");
			this.txtBudgetTypeName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".BUDGET_TYPE_NAME");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Budget_Type(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtBudgetTypeId.SetCase(true);
			this.txtBudgetTypeId.SetTextLength(DataObject.GetFieldInfo("BUDGET_TYPE_ID"));
			this.txtBudgetTypeName.SetTextLength(DataObject.GetFieldInfo("BUDGET_TYPE_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtBudgetTypeId;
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
			this.txtBudgetTypeId.Enabled = FlagNew;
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
			this.txtBudgetTypeId = new GARRERIATextCom();
			this.txtBudgetTypeName = new GARRERIATextCom();
			this.txtUserId = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtBudgetTypeId);
			this.palMain.Controls.Add(this.txtBudgetTypeName);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtBudgetTypeId
			// 
			this.txtBudgetTypeId.BackColor = Color.Transparent;
			this.txtBudgetTypeId.LabelText = "BUDGET_TYPE_ID";
			this.txtBudgetTypeId.Location = new Point(6, 6);
			this.txtBudgetTypeId.Name = "txtBudgetTypeId";
			this.txtBudgetTypeId.Size = new Size(360, 20);
			this.txtBudgetTypeId.TabIndex = 0;
			// 
			// txtBudgetTypeName
			// 
			this.txtBudgetTypeName.BackColor = Color.Transparent;
			this.txtBudgetTypeName.LabelText = "BUDGET_TYPE_NAME";
			this.txtBudgetTypeName.Location = new Point(6, 32);
			this.txtBudgetTypeName.Name = "txtBudgetTypeName";
			this.txtBudgetTypeName.Size = new Size(360, 20);
			this.txtBudgetTypeName.TabIndex = 1;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 58);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 2;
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
			// FrmDm_Budget_Type_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Budget_Type_EditDetail";
			this.Text = "FrmDm_Budget_Type_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
