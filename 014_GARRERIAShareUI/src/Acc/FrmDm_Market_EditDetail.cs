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
	/// One record of Dm_Market, with the columns FrmDm_Market_List shows, bound to the data object's
	/// table. MARKET_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Market_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtMarketId;
		private GARRERIATextCom txtMarketName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_Market_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Market_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtMarketId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MARKET_ID");
			this.txtMarketName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MARKET_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Market(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtMarketId.SetCase(true);
			this.txtMarketId.SetTextLength(DataObject.GetFieldInfo("MARKET_ID"));
			this.txtMarketName.SetTextLength(DataObject.GetFieldInfo("MARKET_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtMarketId;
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
			this.txtMarketId.Enabled = FlagNew;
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
			this.txtMarketId = new GARRERIATextCom();
			this.txtMarketName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtMarketId);
			this.palMain.Controls.Add(this.txtMarketName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtMarketId
			// 
			this.txtMarketId.BackColor = Color.Transparent;
			this.txtMarketId.LabelText = "MARKET_ID";
			this.txtMarketId.Location = new Point(6, 6);
			this.txtMarketId.Name = "txtMarketId";
			this.txtMarketId.Size = new Size(360, 20);
			this.txtMarketId.TabIndex = 0;
			// 
			// txtMarketName
			// 
			this.txtMarketName.BackColor = Color.Transparent;
			this.txtMarketName.LabelText = "MARKET_NAME";
			this.txtMarketName.Location = new Point(6, 32);
			this.txtMarketName.Name = "txtMarketName";
			this.txtMarketName.Size = new Size(360, 20);
			this.txtMarketName.TabIndex = 1;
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
			// FrmDm_Market_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Market_EditDetail";
			this.Text = "FrmDm_Market_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
