using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Priority_Level, with the columns FrmDm_Priority_Level_List shows, bound to the data object's
	/// table. PRIORITY_LEVEL_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Priority_Level_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPriorityLevelId;
		private GARRERIATextCom txtPriorityLevelName;
		private GARRERIATextCom txtComments;
		private GARRERIATextCom txtUserId;
		private GARRERIACheckCom chkActive;

		public FrmDm_Priority_Level_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Priority_Level_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtPriorityLevelId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRIORITY_LEVEL_ID");
			this.txtPriorityLevelName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRIORITY_LEVEL_NAME");
			this.txtComments.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COMMENTS");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Priority_Level(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtPriorityLevelId.SetCase(true);
			this.txtPriorityLevelId.SetTextLength(DataObject.GetFieldInfo("PRIORITY_LEVEL_ID"));
			this.txtPriorityLevelName.SetTextLength(DataObject.GetFieldInfo("PRIORITY_LEVEL_NAME"));
			this.txtComments.SetTextLength(DataObject.GetFieldInfo("COMMENTS"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtPriorityLevelId;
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
			this.txtPriorityLevelId.Enabled = FlagNew;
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
			this.txtPriorityLevelId = new GARRERIATextCom();
			this.txtPriorityLevelName = new GARRERIATextCom();
			this.txtComments = new GARRERIATextCom();
			this.txtUserId = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPriorityLevelId);
			this.palMain.Controls.Add(this.txtPriorityLevelName);
			this.palMain.Controls.Add(this.txtComments);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtPriorityLevelId
			// 
			this.txtPriorityLevelId.BackColor = Color.Transparent;
			this.txtPriorityLevelId.LabelText = "PRIORITY_LEVEL_ID";
			this.txtPriorityLevelId.Location = new Point(6, 6);
			this.txtPriorityLevelId.Name = "txtPriorityLevelId";
			this.txtPriorityLevelId.Size = new Size(360, 20);
			this.txtPriorityLevelId.TabIndex = 0;
			// 
			// txtPriorityLevelName
			// 
			this.txtPriorityLevelName.BackColor = Color.Transparent;
			this.txtPriorityLevelName.LabelText = "PRIORITY_LEVEL_NAME";
			this.txtPriorityLevelName.Location = new Point(6, 32);
			this.txtPriorityLevelName.Name = "txtPriorityLevelName";
			this.txtPriorityLevelName.Size = new Size(360, 20);
			this.txtPriorityLevelName.TabIndex = 1;
			// 
			// txtComments
			// 
			this.txtComments.BackColor = Color.Transparent;
			this.txtComments.LabelText = "COMMENTS";
			this.txtComments.Location = new Point(6, 58);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new Size(360, 20);
			this.txtComments.TabIndex = 2;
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
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 110);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 4;
			// 
			// FrmDm_Priority_Level_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Priority_Level_EditDetail";
			this.Text = "FrmDm_Priority_Level_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
