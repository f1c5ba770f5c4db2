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
using GARRERIA.ShareUI.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_FA_Source, with the columns FrmDm_FA_Source_List shows, bound to the data object's
	/// table. FA_SOURCE_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_FA_Source_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtFaSourceId;
		private GARRERIATextCom txtFaSourceName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_FA_Source_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_FA_Source_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtFaSourceId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_SOURCE_ID");
			this.txtFaSourceName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_SOURCE_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_FA_Source(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtFaSourceId.SetCase(true);
			this.txtFaSourceId.SetTextLength(DataObject.GetFieldInfo("FA_SOURCE_ID"));
			this.txtFaSourceName.SetTextLength(DataObject.GetFieldInfo("FA_SOURCE_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtFaSourceId;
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
			this.txtFaSourceId.Enabled = FlagNew;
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
			this.txtFaSourceId = new GARRERIATextCom();
			this.txtFaSourceName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtFaSourceId);
			this.palMain.Controls.Add(this.txtFaSourceName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtFaSourceId
			// 
			this.txtFaSourceId.BackColor = Color.Transparent;
			this.txtFaSourceId.LabelText = "FA_SOURCE_ID";
			this.txtFaSourceId.Location = new Point(6, 6);
			this.txtFaSourceId.Name = "txtFaSourceId";
			this.txtFaSourceId.Size = new Size(360, 20);
			this.txtFaSourceId.TabIndex = 0;
			// 
			// txtFaSourceName
			// 
			this.txtFaSourceName.BackColor = Color.Transparent;
			this.txtFaSourceName.LabelText = "FA_SOURCE_NAME";
			this.txtFaSourceName.Location = new Point(6, 32);
			this.txtFaSourceName.Name = "txtFaSourceName";
			this.txtFaSourceName.Size = new Size(360, 20);
			this.txtFaSourceName.TabIndex = 1;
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
			// FrmDm_FA_Source_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_FA_Source_EditDetail";
			this.Text = "FrmDm_FA_Source_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
