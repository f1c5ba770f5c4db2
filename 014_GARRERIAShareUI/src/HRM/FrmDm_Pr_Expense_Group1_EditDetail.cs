using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// One record of Dm_Pr_Expense_Group1, with the columns HRM_Rank_FrmDm_Pr_Expense_Group1.cs shows, bound to the data object's
	/// table. PRCASH is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Pr_Expense_Group1_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPrcash;
		private GARRERIATextCom txtPrexpense;
		private GARRERIACheckCom chkPrchkform;
		private GARRERIACheckCom chkPrchklock;
		private GARRERIATextCom txtMemo;
		private GARRERIACheckCom chkStop;

		public FrmDm_Pr_Expense_Group1_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Pr_Expense_Group1_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtPrcash.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRCASH");
			this.txtPrexpense.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PREXPENSE");
			this.chkPrchkform.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRCHKFORM");
			this.chkPrchklock.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PRCHKLOCK");
			this.txtMemo.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MEMO");
			this.chkStop.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".STOP");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Pr_Expense_Group1(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtPrcash.SetCase(true);
			this.txtPrcash.SetTextLength(DataObject.GetFieldInfo("PRCASH"));
			this.txtPrexpense.SetTextLength(DataObject.GetFieldInfo("PREXPENSE"));
			this.txtMemo.SetTextLength(DataObject.GetFieldInfo("MEMO"));
			base.FocusControl = this.txtPrcash;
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
			this.txtPrcash.Enabled = FlagNew;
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
			this.txtPrcash = new GARRERIATextCom();
			this.txtPrexpense = new GARRERIATextCom();
			this.chkPrchkform = new GARRERIACheckCom();
			this.chkPrchklock = new GARRERIACheckCom();
			this.txtMemo = new GARRERIATextCom();
			this.chkStop = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPrcash);
			this.palMain.Controls.Add(this.txtPrexpense);
			this.palMain.Controls.Add(this.chkPrchkform);
			this.palMain.Controls.Add(this.chkPrchklock);
			this.palMain.Controls.Add(this.txtMemo);
			this.palMain.Controls.Add(this.chkStop);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 168);
			// 
			// txtPrcash
			// 
			this.txtPrcash.BackColor = Color.Transparent;
			this.txtPrcash.LabelText = "PRCASH";
			this.txtPrcash.Location = new Point(6, 6);
			this.txtPrcash.Name = "txtPrcash";
			this.txtPrcash.Size = new Size(360, 20);
			this.txtPrcash.TabIndex = 0;
			// 
			// txtPrexpense
			// 
			this.txtPrexpense.BackColor = Color.Transparent;
			this.txtPrexpense.LabelText = "PREXPENSE";
			this.txtPrexpense.Location = new Point(6, 32);
			this.txtPrexpense.Name = "txtPrexpense";
			this.txtPrexpense.Size = new Size(360, 20);
			this.txtPrexpense.TabIndex = 1;
			// 
			// chkPrchkform
			// 
			this.chkPrchkform.BackColor = Color.Transparent;
			this.chkPrchkform.LabelText = "PRCHKFORM";
			this.chkPrchkform.Location = new Point(6, 58);
			this.chkPrchkform.Name = "chkPrchkform";
			this.chkPrchkform.Size = new Size(360, 20);
			this.chkPrchkform.TabIndex = 2;
			// 
			// chkPrchklock
			// 
			this.chkPrchklock.BackColor = Color.Transparent;
			this.chkPrchklock.LabelText = "PRCHKLOCK";
			this.chkPrchklock.Location = new Point(6, 84);
			this.chkPrchklock.Name = "chkPrchklock";
			this.chkPrchklock.Size = new Size(360, 20);
			this.chkPrchklock.TabIndex = 3;
			// 
			// txtMemo
			// 
			this.txtMemo.BackColor = Color.Transparent;
			this.txtMemo.LabelText = "MEMO";
			this.txtMemo.Location = new Point(6, 110);
			this.txtMemo.Name = "txtMemo";
			this.txtMemo.Size = new Size(360, 20);
			this.txtMemo.TabIndex = 4;
			// 
			// chkStop
			// 
			this.chkStop.BackColor = Color.Transparent;
			this.chkStop.LabelText = "STOP";
			this.chkStop.Location = new Point(6, 136);
			this.chkStop.Name = "chkStop";
			this.chkStop.Size = new Size(360, 20);
			this.chkStop.TabIndex = 5;
			// 
			// FrmDm_Pr_Expense_Group1_EditDetail
			// 
			this.ClientSize = new Size(374, 198);
			this.Name = "FrmDm_Pr_Expense_Group1_EditDetail";
			this.Text = "FrmDm_Pr_Expense_Group1_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
