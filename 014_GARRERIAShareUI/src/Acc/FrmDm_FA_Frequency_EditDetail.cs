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
	/// One record of Dm_FA_Frequency, with the columns FrmDm_FA_Frequency_List shows, bound to the data object's
	/// table. FA_FREQUENCY_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_FA_Frequency_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtFaFrequencyId;
		private GARRERIATextCom txtFaFrequencyName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_FA_Frequency_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_FA_Frequency_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtFaFrequencyId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_FREQUENCY_ID");
			this.txtFaFrequencyName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FA_FREQUENCY_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_FA_Frequency(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtFaFrequencyId.SetCase(true);
			this.txtFaFrequencyId.SetTextLength(DataObject.GetFieldInfo("FA_FREQUENCY_ID"));
			this.txtFaFrequencyName.SetTextLength(DataObject.GetFieldInfo("FA_FREQUENCY_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtFaFrequencyId;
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
			this.txtFaFrequencyId.Enabled = FlagNew;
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
			this.txtFaFrequencyId = new GARRERIATextCom();
			this.txtFaFrequencyName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtFaFrequencyId);
			this.palMain.Controls.Add(this.txtFaFrequencyName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtFaFrequencyId
			// 
			this.txtFaFrequencyId.BackColor = Color.Transparent;
			this.txtFaFrequencyId.LabelText = "FA_FREQUENCY_ID";
			this.txtFaFrequencyId.Location = new Point(6, 6);
			this.txtFaFrequencyId.Name = "txtFaFrequencyId";
			this.txtFaFrequencyId.Size = new Size(360, 20);
			this.txtFaFrequencyId.TabIndex = 0;
			// 
			// txtFaFrequencyName
			// 
			this.txtFaFrequencyName.BackColor = Color.Transparent;
			this.txtFaFrequencyName.LabelText = "FA_FREQUENCY_NAME";
			this.txtFaFrequencyName.Location = new Point(6, 32);
			this.txtFaFrequencyName.Name = "txtFaFrequencyName";
			this.txtFaFrequencyName.Size = new Size(360, 20);
			this.txtFaFrequencyName.TabIndex = 1;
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
			// FrmDm_FA_Frequency_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_FA_Frequency_EditDetail";
			this.Text = "FrmDm_FA_Frequency_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
