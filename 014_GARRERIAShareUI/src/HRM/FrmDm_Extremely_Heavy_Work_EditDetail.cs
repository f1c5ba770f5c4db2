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
	/// One record of Dm_Extremely_Heavy_Work, with the columns FrmDm_Extremely_Heavy_Work_List shows, bound to the data object's
	/// table. EXTREMELYHEAVYWORKID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Extremely_Heavy_Work_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtExtremelyheavyworkid;
		private GARRERIATextCom txtExtremelyheavyworkname;
		private GARRERIACheckCom chkFlag;
		private GARRERIATextCom txtDescription;

		public FrmDm_Extremely_Heavy_Work_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Extremely_Heavy_Work_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtExtremelyheavyworkid.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXTREMELYHEAVYWORKID");
			this.txtExtremelyheavyworkname.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXTREMELYHEAVYWORKNAME");
			this.chkFlag.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FLAG");
			this.txtDescription.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DESCRIPTION");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Extremely_Heavy_Work(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtExtremelyheavyworkid.SetCase(true);
			this.txtExtremelyheavyworkid.SetTextLength(DataObject.GetFieldInfo("EXTREMELYHEAVYWORKID"));
			this.txtExtremelyheavyworkname.SetTextLength(DataObject.GetFieldInfo("EXTREMELYHEAVYWORKNAME"));
			this.txtDescription.SetTextLength(DataObject.GetFieldInfo("DESCRIPTION"));
			base.FocusControl = this.txtExtremelyheavyworkid;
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
			this.txtExtremelyheavyworkid.Enabled = FlagNew;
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
			this.txtExtremelyheavyworkid = new GARRERIATextCom();
			this.txtExtremelyheavyworkname = new GARRERIATextCom();
			this.chkFlag = new GARRERIACheckCom();
			this.txtDescription = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtExtremelyheavyworkid);
			this.palMain.Controls.Add(this.txtExtremelyheavyworkname);
			this.palMain.Controls.Add(this.chkFlag);
			this.palMain.Controls.Add(this.txtDescription);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 116);
			// 
			// txtExtremelyheavyworkid
			// 
			this.txtExtremelyheavyworkid.BackColor = Color.Transparent;
			this.txtExtremelyheavyworkid.LabelText = "EXTREMELYHEAVYWORKID";
			this.txtExtremelyheavyworkid.Location = new Point(6, 6);
			this.txtExtremelyheavyworkid.Name = "txtExtremelyheavyworkid";
			this.txtExtremelyheavyworkid.Size = new Size(360, 20);
			this.txtExtremelyheavyworkid.TabIndex = 0;
			// 
			// txtExtremelyheavyworkname
			// 
			this.txtExtremelyheavyworkname.BackColor = Color.Transparent;
			this.txtExtremelyheavyworkname.LabelText = "EXTREMELYHEAVYWORKNAME";
			this.txtExtremelyheavyworkname.Location = new Point(6, 32);
			this.txtExtremelyheavyworkname.Name = "txtExtremelyheavyworkname";
			this.txtExtremelyheavyworkname.Size = new Size(360, 20);
			this.txtExtremelyheavyworkname.TabIndex = 1;
			// 
			// chkFlag
			// 
			this.chkFlag.BackColor = Color.Transparent;
			this.chkFlag.LabelText = "FLAG";
			this.chkFlag.Location = new Point(6, 58);
			this.chkFlag.Name = "chkFlag";
			this.chkFlag.Size = new Size(360, 20);
			this.chkFlag.TabIndex = 2;
			// 
			// txtDescription
			// 
			this.txtDescription.BackColor = Color.Transparent;
			this.txtDescription.LabelText = "DESCRIPTION";
			this.txtDescription.Location = new Point(6, 84);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(360, 20);
			this.txtDescription.TabIndex = 3;
			// 
			// FrmDm_Extremely_Heavy_Work_EditDetail
			// 
			this.ClientSize = new Size(374, 146);
			this.Name = "FrmDm_Extremely_Heavy_Work_EditDetail";
			this.Text = "FrmDm_Extremely_Heavy_Work_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
