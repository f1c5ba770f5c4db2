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
	/// One record of Dm_Specialized, with the columns FrmDm_Specialized_List shows, bound to the data object's
	/// table. SPECIALIZEDID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Specialized_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtSpecializedid;
		private GARRERIATextCom txtSpecializedname;
		private GARRERIATextCom txtDescription;
		private GARRERIATextCom txtNotes;
		private GARRERIACheckCom chkInactive;

		public FrmDm_Specialized_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Specialized_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtSpecializedid.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SPECIALIZEDID");
			this.txtSpecializedname.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SPECIALIZEDNAME");
			this.txtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DESCRIPTION");
			this.txtNotes.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTES");
			this.chkInactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Specialized(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtSpecializedid.SetCase(true);
			this.txtSpecializedid.SetTextLength(DataObject.GetFieldInfo("SPECIALIZEDID"));
			this.txtSpecializedname.SetTextLength(DataObject.GetFieldInfo("SPECIALIZEDNAME"));
			this.txtDescription.SetTextLength(DataObject.GetFieldInfo("DESCRIPTION"));
			this.txtNotes.SetTextLength(DataObject.GetFieldInfo("NOTES"));
			base.FocusControl = this.txtSpecializedid;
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
			this.txtSpecializedid.Enabled = FlagNew;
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
			this.txtSpecializedid = new GARRERIATextCom();
			this.txtSpecializedname = new GARRERIATextCom();
			this.txtDescription = new GARRERIATextCom();
			this.txtNotes = new GARRERIATextCom();
			this.chkInactive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtSpecializedid);
			this.palMain.Controls.Add(this.txtSpecializedname);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.Controls.Add(this.txtNotes);
			this.palMain.Controls.Add(this.chkInactive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtSpecializedid
			// 
			this.txtSpecializedid.BackColor = Color.Transparent;
			this.txtSpecializedid.LabelText = "SPECIALIZEDID";
			this.txtSpecializedid.Location = new Point(6, 6);
			this.txtSpecializedid.Name = "txtSpecializedid";
			this.txtSpecializedid.Size = new Size(360, 20);
			this.txtSpecializedid.TabIndex = 0;
			// 
			// txtSpecializedname
			// 
			this.txtSpecializedname.BackColor = Color.Transparent;
			this.txtSpecializedname.LabelText = "SPECIALIZEDNAME";
			this.txtSpecializedname.Location = new Point(6, 32);
			this.txtSpecializedname.Name = "txtSpecializedname";
			this.txtSpecializedname.Size = new Size(360, 20);
			this.txtSpecializedname.TabIndex = 1;
			// 
			// txtDescription
			// 
			this.txtDescription.BackColor = Color.Transparent;
			this.txtDescription.LabelText = "DESCRIPTION";
			this.txtDescription.Location = new Point(6, 58);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(360, 20);
			this.txtDescription.TabIndex = 2;
			// 
			// txtNotes
			// 
			this.txtNotes.BackColor = Color.Transparent;
			this.txtNotes.LabelText = "NOTES";
			this.txtNotes.Location = new Point(6, 84);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new Size(360, 20);
			this.txtNotes.TabIndex = 3;
			// 
			// chkInactive
			// 
			this.chkInactive.BackColor = Color.Transparent;
			this.chkInactive.LabelText = "INACTIVE";
			this.chkInactive.Location = new Point(6, 110);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new Size(360, 20);
			this.chkInactive.TabIndex = 4;
			// 
			// FrmDm_Specialized_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Specialized_EditDetail";
			this.Text = "FrmDm_Specialized_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
