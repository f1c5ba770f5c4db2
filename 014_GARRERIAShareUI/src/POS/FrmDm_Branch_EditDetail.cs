using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Layout;

namespace GARRERIA.ShareUI.POS
{
	/// <summary>
	/// One record of Dm_Branch, with the columns FrmDm_Branch_List shows, bound to the data object's
	/// table. ORGANIZATION_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Branch_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtOrganizationId;
		private GARRERIATextCom txtLabelName;
		private GARRERIATextCom txtLabelId;
		private GARRERIATextCom txtContractId;
		private GARRERIATextCom txtAgentId;
		private GARRERIATextCom txtApiLink;
		private GARRERIATextCom txtApiUserId;
		private GARRERIATextCom txtApiPass;
		private GARRERIATextCom txtUserName;
		private GARRERIATextCom txtUserId;
		private GARRERIATextCom txtSecUserId;

		public FrmDm_Branch_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Branch_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtOrganizationId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ORGANIZATION_ID");
			this.txtLabelName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".LABEL_NAME");
			this.txtLabelId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".LABEL_ID");
			this.txtContractId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CONTRACT_ID");
			this.txtAgentId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".AGENT_ID");
			this.txtApiLink.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".API_LINK");
			this.txtApiUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".API_USER_ID");
			this.txtApiPass.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".API_PASS");
			this.txtUserName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_NAME");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
			this.txtSecUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SEC_USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.POS.Dm_Branch(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtOrganizationId.SetCase(true);
			this.txtOrganizationId.SetTextLength(DataObject.GetFieldInfo("ORGANIZATION_ID"));
			this.txtLabelName.SetTextLength(DataObject.GetFieldInfo("LABEL_NAME"));
			this.txtLabelId.SetTextLength(DataObject.GetFieldInfo("LABEL_ID"));
			this.txtContractId.SetTextLength(DataObject.GetFieldInfo("CONTRACT_ID"));
			this.txtAgentId.SetTextLength(DataObject.GetFieldInfo("AGENT_ID"));
			this.txtApiLink.SetTextLength(DataObject.GetFieldInfo("API_LINK"));
			this.txtApiUserId.SetTextLength(DataObject.GetFieldInfo("API_USER_ID"));
			this.txtApiPass.SetTextLength(DataObject.GetFieldInfo("API_PASS"));
			this.txtUserName.SetTextLength(DataObject.GetFieldInfo("USER_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			this.txtSecUserId.SetTextLength(DataObject.GetFieldInfo("SEC_USER_ID"));
			base.FocusControl = this.txtOrganizationId;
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
			this.txtOrganizationId.Enabled = FlagNew;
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
			this.txtOrganizationId = new GARRERIATextCom();
			this.txtLabelName = new GARRERIATextCom();
			this.txtLabelId = new GARRERIATextCom();
			this.txtContractId = new GARRERIATextCom();
			this.txtAgentId = new GARRERIATextCom();
			this.txtApiLink = new GARRERIATextCom();
			this.txtApiUserId = new GARRERIATextCom();
			this.txtApiPass = new GARRERIATextCom();
			this.txtUserName = new GARRERIATextCom();
			this.txtUserId = new GARRERIATextCom();
			this.txtSecUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtOrganizationId);
			this.palMain.Controls.Add(this.txtLabelName);
			this.palMain.Controls.Add(this.txtLabelId);
			this.palMain.Controls.Add(this.txtContractId);
			this.palMain.Controls.Add(this.txtAgentId);
			this.palMain.Controls.Add(this.txtApiLink);
			this.palMain.Controls.Add(this.txtApiUserId);
			this.palMain.Controls.Add(this.txtApiPass);
			this.palMain.Controls.Add(this.txtUserName);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.Controls.Add(this.txtSecUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 324);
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
			// txtOrganizationId
			// 
			this.txtOrganizationId.BackColor = Color.Transparent;
			this.txtOrganizationId.LabelText = "ORGANIZATION_ID";
			this.txtOrganizationId.Location = new Point(6, 32);
			this.txtOrganizationId.Name = "txtOrganizationId";
			this.txtOrganizationId.Size = new Size(360, 20);
			this.txtOrganizationId.TabIndex = 1;
			// 
			// txtLabelName
			// 
			this.txtLabelName.BackColor = Color.Transparent;
			this.txtLabelName.LabelText = "LABEL_NAME";
			this.txtLabelName.Location = new Point(6, 58);
			this.txtLabelName.Name = "txtLabelName";
			this.txtLabelName.Size = new Size(360, 20);
			this.txtLabelName.TabIndex = 2;
			// 
			// txtLabelId
			// 
			this.txtLabelId.BackColor = Color.Transparent;
			this.txtLabelId.LabelText = "LABEL_ID";
			this.txtLabelId.Location = new Point(6, 84);
			this.txtLabelId.Name = "txtLabelId";
			this.txtLabelId.Size = new Size(360, 20);
			this.txtLabelId.TabIndex = 3;
			// 
			// txtContractId
			// 
			this.txtContractId.BackColor = Color.Transparent;
			this.txtContractId.LabelText = "CONTRACT_ID";
			this.txtContractId.Location = new Point(6, 110);
			this.txtContractId.Name = "txtContractId";
			this.txtContractId.Size = new Size(360, 20);
			this.txtContractId.TabIndex = 4;
			// 
			// txtAgentId
			// 
			this.txtAgentId.BackColor = Color.Transparent;
			this.txtAgentId.LabelText = "AGENT_ID";
			this.txtAgentId.Location = new Point(6, 136);
			this.txtAgentId.Name = "txtAgentId";
			this.txtAgentId.Size = new Size(360, 20);
			this.txtAgentId.TabIndex = 5;
			// 
			// txtApiLink
			// 
			this.txtApiLink.BackColor = Color.Transparent;
			this.txtApiLink.LabelText = "API_LINK";
			this.txtApiLink.Location = new Point(6, 162);
			this.txtApiLink.Name = "txtApiLink";
			this.txtApiLink.Size = new Size(360, 20);
			this.txtApiLink.TabIndex = 6;
			// 
			// txtApiUserId
			// 
			this.txtApiUserId.BackColor = Color.Transparent;
			this.txtApiUserId.LabelText = "API_USER_ID";
			this.txtApiUserId.Location = new Point(6, 188);
			this.txtApiUserId.Name = "txtApiUserId";
			this.txtApiUserId.Size = new Size(360, 20);
			this.txtApiUserId.TabIndex = 7;
			// 
			// txtApiPass
			// 
			this.txtApiPass.BackColor = Color.Transparent;
			this.txtApiPass.LabelText = "API_PASS";
			this.txtApiPass.Location = new Point(6, 214);
			this.txtApiPass.Name = "txtApiPass";
			this.txtApiPass.Size = new Size(360, 20);
			this.txtApiPass.TabIndex = 8;
			// 
			// txtUserName
			// 
			this.txtUserName.BackColor = Color.Transparent;
			this.txtUserName.LabelText = "USER_NAME";
			this.txtUserName.Location = new Point(6, 240);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new Size(360, 20);
			this.txtUserName.TabIndex = 9;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 266);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 10;
			// 
			// txtSecUserId
			// 
			this.txtSecUserId.BackColor = Color.Transparent;
			this.txtSecUserId.LabelText = "SEC_USER_ID";
			this.txtSecUserId.Location = new Point(6, 292);
			this.txtSecUserId.Name = "txtSecUserId";
			this.txtSecUserId.Size = new Size(360, 20);
			this.txtSecUserId.TabIndex = 11;
			// 
			// FrmDm_Branch_EditDetail
			// 
			this.ClientSize = new Size(374, 354);
			this.Name = "FrmDm_Branch_EditDetail";
			this.Text = "FrmDm_Branch_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
