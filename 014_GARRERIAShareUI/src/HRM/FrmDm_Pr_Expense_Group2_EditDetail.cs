using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.HRM
{
	/// <summary>
	/// One record of Dm_Pr_Expense_Group2, with the columns FrmDm_Pr_Expense_Group2_List shows, bound to the data object's
	/// table. SESION_CODE is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Pr_Expense_Group2_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtSesionCode;
		private GARRERIATextCom txtPayName;
		private GARRERIATextCom txtExpenseNor;
		private GARRERIACheckCom chkTax;
		private GARRERIACheckCom chkIns;
		private GARRERIATextCom txtNote;
		private GARRERIACheckCom chkInactive;

		public FrmDm_Pr_Expense_Group2_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Pr_Expense_Group2_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtSesionCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SESION_CODE");
			this.txtPayName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAY_NAME");
			this.txtExpenseNor.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXPENSE_NOR");
			this.chkTax.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TAX");
			this.chkIns.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INS");
			this.txtNote.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTE");
			this.chkInactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INACTIVE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense_Group2(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtSesionCode.SetCase(true);
			this.txtSesionCode.SetTextLength(DataObject.GetFieldInfo("SESION_CODE"));
			this.txtPayName.SetTextLength(DataObject.GetFieldInfo("PAY_NAME"));
			this.txtExpenseNor.SetTextLength(DataObject.GetFieldInfo("EXPENSE_NOR"));
			this.txtNote.SetTextLength(DataObject.GetFieldInfo("NOTE"));
			base.FocusControl = this.txtSesionCode;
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
			this.txtSesionCode.Enabled = FlagNew;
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
			this.txtSesionCode = new GARRERIATextCom();
			this.txtPayName = new GARRERIATextCom();
			this.txtExpenseNor = new GARRERIATextCom();
			this.chkTax = new GARRERIACheckCom();
			this.chkIns = new GARRERIACheckCom();
			this.txtNote = new GARRERIATextCom();
			this.chkInactive = new GARRERIACheckCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtSesionCode);
			this.palMain.Controls.Add(this.txtPayName);
			this.palMain.Controls.Add(this.txtExpenseNor);
			this.palMain.Controls.Add(this.chkTax);
			this.palMain.Controls.Add(this.chkIns);
			this.palMain.Controls.Add(this.txtNote);
			this.palMain.Controls.Add(this.chkInactive);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 194);
			// 
			// txtSesionCode
			// 
			this.txtSesionCode.BackColor = Color.Transparent;
			this.txtSesionCode.LabelText = "SESION_CODE";
			this.txtSesionCode.Location = new Point(6, 6);
			this.txtSesionCode.Name = "txtSesionCode";
			this.txtSesionCode.Size = new Size(360, 20);
			this.txtSesionCode.TabIndex = 0;
			// 
			// txtPayName
			// 
			this.txtPayName.BackColor = Color.Transparent;
			this.txtPayName.LabelText = "PAY_NAME";
			this.txtPayName.Location = new Point(6, 32);
			this.txtPayName.Name = "txtPayName";
			this.txtPayName.Size = new Size(360, 20);
			this.txtPayName.TabIndex = 1;
			// 
			// txtExpenseNor
			// 
			this.txtExpenseNor.BackColor = Color.Transparent;
			this.txtExpenseNor.LabelText = "EXPENSE_NOR";
			this.txtExpenseNor.Location = new Point(6, 58);
			this.txtExpenseNor.Name = "txtExpenseNor";
			this.txtExpenseNor.Size = new Size(360, 20);
			this.txtExpenseNor.TabIndex = 2;
			// 
			// chkTax
			// 
			this.chkTax.BackColor = Color.Transparent;
			this.chkTax.LabelText = "TAX";
			this.chkTax.Location = new Point(6, 84);
			this.chkTax.Name = "chkTax";
			this.chkTax.Size = new Size(360, 20);
			this.chkTax.TabIndex = 3;
			// 
			// chkIns
			// 
			this.chkIns.BackColor = Color.Transparent;
			this.chkIns.LabelText = "INS";
			this.chkIns.Location = new Point(6, 110);
			this.chkIns.Name = "chkIns";
			this.chkIns.Size = new Size(360, 20);
			this.chkIns.TabIndex = 4;
			// 
			// txtNote
			// 
			this.txtNote.BackColor = Color.Transparent;
			this.txtNote.LabelText = "NOTE";
			this.txtNote.Location = new Point(6, 136);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new Size(360, 20);
			this.txtNote.TabIndex = 5;
			// 
			// chkInactive
			// 
			this.chkInactive.BackColor = Color.Transparent;
			this.chkInactive.LabelText = "INACTIVE";
			this.chkInactive.Location = new Point(6, 162);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new Size(360, 20);
			this.chkInactive.TabIndex = 6;
			// 
			// FrmDm_Pr_Expense_Group2_EditDetail
			// 
			this.ClientSize = new Size(374, 224);
			this.Name = "FrmDm_Pr_Expense_Group2_EditDetail";
			this.Text = "FrmDm_Pr_Expense_Group2_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
