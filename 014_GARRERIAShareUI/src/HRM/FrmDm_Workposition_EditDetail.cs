using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Tools;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// One record of Dm_Workposition, with the columns FrmDm_Workposition_List shows, bound to the data object's
	/// table. WORKPOSITIONCODE is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Workposition_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtWorkpositioncode;
		private GARRERIATextCom txtWorkpositionname;
		private GARRERIATextCom txtDescription;
		private GARRERIACheckCom chkIsactive;

		public FrmDm_Workposition_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Workposition_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtWorkpositioncode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WORKPOSITIONCODE");
			this.txtWorkpositionname.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".WORKPOSITIONNAME");
			this.txtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DESCRIPTION");
			this.chkIsactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ISACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Workposition(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtWorkpositioncode.SetCase(true);
			this.txtWorkpositioncode.SetTextLength(DataObject.GetFieldInfo("WORKPOSITIONCODE"));
			this.txtWorkpositionname.SetTextLength(DataObject.GetFieldInfo("WORKPOSITIONNAME"));
			this.txtDescription.SetTextLength(DataObject.GetFieldInfo("DESCRIPTION"));
			base.FocusControl = this.txtWorkpositioncode;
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
			this.txtWorkpositioncode.Enabled = FlagNew;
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
			this.txtWorkpositioncode = new GARRERIATextCom();
			this.txtWorkpositionname = new GARRERIATextCom();
			this.txtDescription = new GARRERIATextCom();
			this.chkIsactive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtWorkpositioncode);
			this.palMain.Controls.Add(this.txtWorkpositionname);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.Controls.Add(this.chkIsactive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtWorkpositioncode
			// 
			this.txtWorkpositioncode.BackColor = Color.Transparent;
			this.txtWorkpositioncode.LabelText = "WORKPOSITIONCODE";
			this.txtWorkpositioncode.Location = new Point(6, 6);
			this.txtWorkpositioncode.Name = "txtWorkpositioncode";
			this.txtWorkpositioncode.Size = new Size(360, 20);
			this.txtWorkpositioncode.TabIndex = 0;
			// 
			// txtWorkpositionname
			// 
			this.txtWorkpositionname.BackColor = Color.Transparent;
			this.txtWorkpositionname.LabelText = "WORKPOSITIONNAME";
			this.txtWorkpositionname.Location = new Point(6, 32);
			this.txtWorkpositionname.Name = "txtWorkpositionname";
			this.txtWorkpositionname.Size = new Size(360, 20);
			this.txtWorkpositionname.TabIndex = 1;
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
			// chkIsactive
			// 
			this.chkIsactive.BackColor = Color.Transparent;
			this.chkIsactive.LabelText = "ISACTIVE";
			this.chkIsactive.Location = new Point(6, 84);
			this.chkIsactive.Name = "chkIsactive";
			this.chkIsactive.Size = new Size(360, 20);
			this.chkIsactive.TabIndex = 3;
			// 
			// FrmDm_Workposition_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Workposition_EditDetail";
			this.Text = "FrmDm_Workposition_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
