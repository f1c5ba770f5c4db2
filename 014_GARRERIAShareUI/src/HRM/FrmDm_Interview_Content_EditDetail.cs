using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// One record of Dm_Interview_Content, with the columns FrmDm_Interview_Content_List shows, bound to the data object's
	/// table. INTERVIEW_CONTENT_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Interview_Content_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtInterviewContentId;
		private GARRERIATextCom txtNameEn;
		private GARRERIATextCom txtNameVn;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtDescription;

		public FrmDm_Interview_Content_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Interview_Content_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtInterviewContentId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INTERVIEW_CONTENT_ID");
			this.txtNameEn.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NAME_EN");
			this.txtNameVn.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NAME_VN");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DESCRIPTION");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Interview_Content(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtInterviewContentId.SetCase(true);
			this.txtInterviewContentId.SetTextLength(DataObject.GetFieldInfo("INTERVIEW_CONTENT_ID"));
			this.txtNameEn.SetTextLength(DataObject.GetFieldInfo("NAME_EN"));
			this.txtNameVn.SetTextLength(DataObject.GetFieldInfo("NAME_VN"));
			this.txtDescription.SetTextLength(DataObject.GetFieldInfo("DESCRIPTION"));
			base.FocusControl = this.txtInterviewContentId;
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
			this.txtInterviewContentId.Enabled = FlagNew;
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
			this.txtInterviewContentId = new GARRERIATextCom();
			this.txtNameEn = new GARRERIATextCom();
			this.txtNameVn = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtDescription = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtInterviewContentId);
			this.palMain.Controls.Add(this.txtNameEn);
			this.palMain.Controls.Add(this.txtNameVn);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtInterviewContentId
			// 
			this.txtInterviewContentId.BackColor = Color.Transparent;
			this.txtInterviewContentId.LabelText = "INTERVIEW_CONTENT_ID";
			this.txtInterviewContentId.Location = new Point(6, 6);
			this.txtInterviewContentId.Name = "txtInterviewContentId";
			this.txtInterviewContentId.Size = new Size(360, 20);
			this.txtInterviewContentId.TabIndex = 0;
			// 
			// txtNameEn
			// 
			this.txtNameEn.BackColor = Color.Transparent;
			this.txtNameEn.LabelText = "NAME_EN";
			this.txtNameEn.Location = new Point(6, 32);
			this.txtNameEn.Name = "txtNameEn";
			this.txtNameEn.Size = new Size(360, 20);
			this.txtNameEn.TabIndex = 1;
			// 
			// txtNameVn
			// 
			this.txtNameVn.BackColor = Color.Transparent;
			this.txtNameVn.LabelText = "NAME_VN";
			this.txtNameVn.Location = new Point(6, 58);
			this.txtNameVn.Name = "txtNameVn";
			this.txtNameVn.Size = new Size(360, 20);
			this.txtNameVn.TabIndex = 2;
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
			// txtDescription
			// 
			this.txtDescription.BackColor = Color.Transparent;
			this.txtDescription.LabelText = "DESCRIPTION";
			this.txtDescription.Location = new Point(6, 110);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(360, 20);
			this.txtDescription.TabIndex = 4;
			// 
			// FrmDm_Interview_Content_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Interview_Content_EditDetail";
			this.Text = "FrmDm_Interview_Content_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
