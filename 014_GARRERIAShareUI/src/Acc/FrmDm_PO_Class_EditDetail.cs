using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Common;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_PO_Class, with the columns FrmDm_PO_Class_List shows, bound to the data object's
	/// table. PO_CLASS_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_PO_Class_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPoClassId;
		private GARRERIATextCom txtPoClassName;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;

		public FrmDm_PO_Class_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_PO_Class_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtPoClassId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PO_CLASS_ID");
			this.txtPoClassName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PO_CLASS_NAME");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
		}

		public override void LoadData()
		{
			DataObject = new Dm_PO_Class(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtPoClassId.SetCase(true);
			this.txtPoClassId.SetTextLength(DataObject.GetFieldInfo("PO_CLASS_ID"));
			this.txtPoClassName.SetTextLength(DataObject.GetFieldInfo("PO_CLASS_NAME"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtPoClassId;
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
			this.txtPoClassId.Enabled = FlagNew;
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
			this.txtPoClassId = new GARRERIATextCom();
			this.txtPoClassName = new GARRERIATextCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPoClassId);
			this.palMain.Controls.Add(this.txtPoClassName);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtPoClassId
			// 
			this.txtPoClassId.BackColor = Color.Transparent;
			this.txtPoClassId.LabelText = "PO_CLASS_ID";
			this.txtPoClassId.Location = new Point(6, 6);
			this.txtPoClassId.Name = "txtPoClassId";
			this.txtPoClassId.Size = new Size(360, 20);
			this.txtPoClassId.TabIndex = 0;
			// 
			// txtPoClassName
			// 
			this.txtPoClassName.BackColor = Color.Transparent;
			this.txtPoClassName.LabelText = "PO_CLASS_NAME";
			this.txtPoClassName.Location = new Point(6, 32);
			this.txtPoClassName.Name = "txtPoClassName";
			this.txtPoClassName.Size = new Size(360, 20);
			this.txtPoClassName.TabIndex = 1;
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
			// FrmDm_PO_Class_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_PO_Class_EditDetail";
			this.Text = "FrmDm_PO_Class_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
