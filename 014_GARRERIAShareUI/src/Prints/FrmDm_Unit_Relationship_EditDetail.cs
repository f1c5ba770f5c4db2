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
	/// One record of Dm_Unit_Relationship, with the columns FrmDm_Unit_Relationship_List shows, bound to the data object's
	/// table. UNIT_RELATIONSHIP_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Unit_Relationship_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtUnitRelationshipId;
		private GARRERIATextCom txtUnitRelationshipName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Unit_Relationship_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Unit_Relationship_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtUnitRelationshipId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".UNIT_RELATIONSHIP_ID");
			this.txtUnitRelationshipName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".UNIT_RELATIONSHIP_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Unit_Relationship(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtUnitRelationshipId.SetCase(true);
			this.txtUnitRelationshipId.SetTextLength(DataObject.GetFieldInfo("UNIT_RELATIONSHIP_ID"));
			this.txtUnitRelationshipName.SetTextLength(DataObject.GetFieldInfo("UNIT_RELATIONSHIP_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtUnitRelationshipId;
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
			this.txtUnitRelationshipId.Enabled = FlagNew;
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
			this.txtUnitRelationshipId = new GARRERIATextCom();
			this.txtUnitRelationshipName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtUnitRelationshipId);
			this.palMain.Controls.Add(this.txtUnitRelationshipName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtUnitRelationshipId
			// 
			this.txtUnitRelationshipId.BackColor = Color.Transparent;
			this.txtUnitRelationshipId.LabelText = "UNIT_RELATIONSHIP_ID";
			this.txtUnitRelationshipId.Location = new Point(6, 6);
			this.txtUnitRelationshipId.Name = "txtUnitRelationshipId";
			this.txtUnitRelationshipId.Size = new Size(360, 20);
			this.txtUnitRelationshipId.TabIndex = 0;
			// 
			// txtUnitRelationshipName
			// 
			this.txtUnitRelationshipName.BackColor = Color.Transparent;
			this.txtUnitRelationshipName.LabelText = "UNIT_RELATIONSHIP_NAME";
			this.txtUnitRelationshipName.Location = new Point(6, 32);
			this.txtUnitRelationshipName.Name = "txtUnitRelationshipName";
			this.txtUnitRelationshipName.Size = new Size(360, 20);
			this.txtUnitRelationshipName.TabIndex = 1;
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
			// FrmDm_Unit_Relationship_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Unit_Relationship_EditDetail";
			this.Text = "FrmDm_Unit_Relationship_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
