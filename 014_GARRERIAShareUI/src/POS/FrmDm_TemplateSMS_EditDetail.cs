using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.POS;

namespace GARRERIA.ShareUI.POS
{
	/// <summary>
	/// One record of Dm_TemplateSMS, with the columns FrmDm_TemplateSMS_List shows, bound to the data object's
	/// table. TEMPLATE_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_TemplateSMS_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtTemplateName;
		private GARRERIATextCom txtTemplateId;
		private GARRERIATextCom txtUserId;
		private GARRERIATextCom txtNotificationsType;
		private GARRERIATextCom txtTemplateSmsId;
		private GARRERIATextCom txtContent;

		public FrmDm_TemplateSMS_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_TemplateSMS_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtTemplateName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TEMPLATE_NAME");
			this.txtTemplateId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TEMPLATE_ID");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
			this.txtNotificationsType.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTIFICATIONS_TYPE");
			this.txtTemplateSmsId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TEMPLATE_SMS_ID");
			this.txtContent.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".CONTENT");
		}

		public override void LoadData()
		{
			DataObject = new Dm_TemplateSMS(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtTemplateId.SetCase(true);
			this.txtTemplateName.SetTextLength(DataObject.GetFieldInfo("TEMPLATE_NAME"));
			this.txtTemplateId.SetTextLength(DataObject.GetFieldInfo("TEMPLATE_ID"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			this.txtNotificationsType.SetTextLength(DataObject.GetFieldInfo("NOTIFICATIONS_TYPE"));
			this.txtTemplateSmsId.SetTextLength(DataObject.GetFieldInfo("TEMPLATE_SMS_ID"));
			this.txtContent.SetTextLength(DataObject.GetFieldInfo("CONTENT"));
			base.FocusControl = this.txtTemplateId;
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
			this.txtTemplateId.Enabled = FlagNew;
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
			this.txtTemplateName = new GARRERIATextCom();
			this.txtTemplateId = new GARRERIATextCom();
			this.txtUserId = new GARRERIATextCom();
			this.txtNotificationsType = new GARRERIATextCom();
			this.txtTemplateSmsId = new GARRERIATextCom();
			this.txtContent = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtTemplateName);
			this.palMain.Controls.Add(this.txtTemplateId);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.Controls.Add(this.txtNotificationsType);
			this.palMain.Controls.Add(this.txtTemplateSmsId);
			this.palMain.Controls.Add(this.txtContent);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 194);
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
			// txtTemplateName
			// 
			this.txtTemplateName.BackColor = Color.Transparent;
			this.txtTemplateName.LabelText = "TEMPLATE_NAME";
			this.txtTemplateName.Location = new Point(6, 32);
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new Size(360, 20);
			this.txtTemplateName.TabIndex = 1;
			// 
			// txtTemplateId
			// 
			this.txtTemplateId.BackColor = Color.Transparent;
			this.txtTemplateId.LabelText = "TEMPLATE_ID";
			this.txtTemplateId.Location = new Point(6, 58);
			this.txtTemplateId.Name = "txtTemplateId";
			this.txtTemplateId.Size = new Size(360, 20);
			this.txtTemplateId.TabIndex = 2;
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
			// txtNotificationsType
			// 
			this.txtNotificationsType.BackColor = Color.Transparent;
			this.txtNotificationsType.LabelText = "NOTIFICATIONS_TYPE";
			this.txtNotificationsType.Location = new Point(6, 110);
			this.txtNotificationsType.Name = "txtNotificationsType";
			this.txtNotificationsType.Size = new Size(360, 20);
			this.txtNotificationsType.TabIndex = 4;
			// 
			// txtTemplateSmsId
			// 
			this.txtTemplateSmsId.BackColor = Color.Transparent;
			this.txtTemplateSmsId.LabelText = "TEMPLATE_SMS_ID";
			this.txtTemplateSmsId.Location = new Point(6, 136);
			this.txtTemplateSmsId.Name = "txtTemplateSmsId";
			this.txtTemplateSmsId.Size = new Size(360, 20);
			this.txtTemplateSmsId.TabIndex = 5;
			// 
			// txtContent
			// 
			this.txtContent.BackColor = Color.Transparent;
			this.txtContent.LabelText = "CONTENT";
			this.txtContent.Location = new Point(6, 162);
			this.txtContent.Name = "txtContent";
			this.txtContent.Size = new Size(360, 20);
			this.txtContent.TabIndex = 6;
			// 
			// FrmDm_TemplateSMS_EditDetail
			// 
			this.ClientSize = new Size(374, 224);
			this.Name = "FrmDm_TemplateSMS_EditDetail";
			this.Text = "FrmDm_TemplateSMS_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
