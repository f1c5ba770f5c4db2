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
	/// One record of Dm_Pr_Expense, with the columns FrmDm_Pr_Expense_List shows, bound to the data object's
	/// table. EXPENSE_NOR is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Pr_Expense_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtExpenseNor;
		private GARRERIATextCom txtExpenseCode;
		private GARRERIATextCom txtExpenseName;
		private GARRERIATextCom txtApproveNor;
		private GARRERIANumericCom txtColIndex;
		private GARRERIATextCom txtOrgType;
		private GARRERIATextCom txtOrgTypeList;
		private GARRERIATextCom txtApproveNorLevel2;
		private GARRERIATextCom txtPayCode;
		private GARRERIACheckCom chkAccount;
		private GARRERIACheckCom chkTaxInclude;
		private GARRERIACheckCom chkInactive;
		private GARRERIACheckCom chkSystemData;
		private GARRERIATextCom txtNote;

		public FrmDm_Pr_Expense_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Pr_Expense_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtExpenseNor.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXPENSE_NOR");
			this.txtExpenseCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXPENSE_CODE");
			this.txtExpenseName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".EXPENSE_NAME");
			this.txtApproveNor.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".APPROVE_NOR");
			this.txtColIndex.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".COL_INDEX");
			this.txtOrgType.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ORG_TYPE");
			this.txtOrgTypeList.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ORG_TYPE_LIST");
			this.txtApproveNorLevel2.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".APPROVE_NOR_LEVEL2");
			this.txtPayCode.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAY_CODE");
			this.chkAccount.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACCOUNT");
			this.chkTaxInclude.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TAX_INCLUDE");
			this.chkInactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INACTIVE");
			this.chkSystemData.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".SYSTEM_DATA");
			this.txtNote.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".NOTE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.HR.Dm_Pr_Expense(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtExpenseNor.SetCase(true);
			this.txtExpenseNor.SetTextLength(DataObject.GetFieldInfo("EXPENSE_NOR"));
			this.txtExpenseCode.SetTextLength(DataObject.GetFieldInfo("EXPENSE_CODE"));
			this.txtExpenseName.SetTextLength(DataObject.GetFieldInfo("EXPENSE_NAME"));
			this.txtApproveNor.SetTextLength(DataObject.GetFieldInfo("APPROVE_NOR"));
			this.txtOrgType.SetTextLength(DataObject.GetFieldInfo("ORG_TYPE"));
			this.txtOrgTypeList.SetTextLength(DataObject.GetFieldInfo("ORG_TYPE_LIST"));
			this.txtApproveNorLevel2.SetTextLength(DataObject.GetFieldInfo("APPROVE_NOR_LEVEL2"));
			this.txtPayCode.SetTextLength(DataObject.GetFieldInfo("PAY_CODE"));
			this.txtNote.SetTextLength(DataObject.GetFieldInfo("NOTE"));
			base.FocusControl = this.txtExpenseNor;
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
			this.txtExpenseNor.Enabled = FlagNew;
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
			this.txtExpenseNor = new GARRERIATextCom();
			this.txtExpenseCode = new GARRERIATextCom();
			this.txtExpenseName = new GARRERIATextCom();
			this.txtApproveNor = new GARRERIATextCom();
			this.txtColIndex = new GARRERIANumericCom();
			this.txtOrgType = new GARRERIATextCom();
			this.txtOrgTypeList = new GARRERIATextCom();
			this.txtApproveNorLevel2 = new GARRERIATextCom();
			this.txtPayCode = new GARRERIATextCom();
			this.chkAccount = new GARRERIACheckCom();
			this.chkTaxInclude = new GARRERIACheckCom();
			this.chkInactive = new GARRERIACheckCom();
			this.chkSystemData = new GARRERIACheckCom();
			this.txtNote = new GARRERIATextCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtExpenseNor);
			this.palMain.Controls.Add(this.txtExpenseCode);
			this.palMain.Controls.Add(this.txtExpenseName);
			this.palMain.Controls.Add(this.txtApproveNor);
			this.palMain.Controls.Add(this.txtColIndex);
			this.palMain.Controls.Add(this.txtOrgType);
			this.palMain.Controls.Add(this.txtOrgTypeList);
			this.palMain.Controls.Add(this.txtApproveNorLevel2);
			this.palMain.Controls.Add(this.txtPayCode);
			this.palMain.Controls.Add(this.chkAccount);
			this.palMain.Controls.Add(this.chkTaxInclude);
			this.palMain.Controls.Add(this.chkInactive);
			this.palMain.Controls.Add(this.chkSystemData);
			this.palMain.Controls.Add(this.txtNote);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 376);
			// 
			// txtExpenseNor
			// 
			this.txtExpenseNor.BackColor = Color.Transparent;
			this.txtExpenseNor.LabelText = "EXPENSE_NOR";
			this.txtExpenseNor.Location = new Point(6, 6);
			this.txtExpenseNor.Name = "txtExpenseNor";
			this.txtExpenseNor.Size = new Size(360, 20);
			this.txtExpenseNor.TabIndex = 0;
			// 
			// txtExpenseCode
			// 
			this.txtExpenseCode.BackColor = Color.Transparent;
			this.txtExpenseCode.LabelText = "EXPENSE_CODE";
			this.txtExpenseCode.Location = new Point(6, 32);
			this.txtExpenseCode.Name = "txtExpenseCode";
			this.txtExpenseCode.Size = new Size(360, 20);
			this.txtExpenseCode.TabIndex = 1;
			// 
			// txtExpenseName
			// 
			this.txtExpenseName.BackColor = Color.Transparent;
			this.txtExpenseName.LabelText = "EXPENSE_NAME";
			this.txtExpenseName.Location = new Point(6, 58);
			this.txtExpenseName.Name = "txtExpenseName";
			this.txtExpenseName.Size = new Size(360, 20);
			this.txtExpenseName.TabIndex = 2;
			// 
			// txtApproveNor
			// 
			this.txtApproveNor.BackColor = Color.Transparent;
			this.txtApproveNor.LabelText = "APPROVE_NOR";
			this.txtApproveNor.Location = new Point(6, 84);
			this.txtApproveNor.Name = "txtApproveNor";
			this.txtApproveNor.Size = new Size(360, 20);
			this.txtApproveNor.TabIndex = 3;
			// 
			// txtColIndex
			// 
			this.txtColIndex.BackColor = Color.Transparent;
			this.txtColIndex.LabelText = "COL_INDEX";
			this.txtColIndex.Location = new Point(6, 110);
			this.txtColIndex.Name = "txtColIndex";
			this.txtColIndex.Size = new Size(360, 20);
			this.txtColIndex.TabIndex = 4;
			// 
			// txtOrgType
			// 
			this.txtOrgType.BackColor = Color.Transparent;
			this.txtOrgType.LabelText = "ORG_TYPE";
			this.txtOrgType.Location = new Point(6, 136);
			this.txtOrgType.Name = "txtOrgType";
			this.txtOrgType.Size = new Size(360, 20);
			this.txtOrgType.TabIndex = 5;
			// 
			// txtOrgTypeList
			// 
			this.txtOrgTypeList.BackColor = Color.Transparent;
			this.txtOrgTypeList.LabelText = "ORG_TYPE_LIST";
			this.txtOrgTypeList.Location = new Point(6, 162);
			this.txtOrgTypeList.Name = "txtOrgTypeList";
			this.txtOrgTypeList.Size = new Size(360, 20);
			this.txtOrgTypeList.TabIndex = 6;
			// 
			// txtApproveNorLevel2
			// 
			this.txtApproveNorLevel2.BackColor = Color.Transparent;
			this.txtApproveNorLevel2.LabelText = "APPROVE_NOR_LEVEL2";
			this.txtApproveNorLevel2.Location = new Point(6, 188);
			this.txtApproveNorLevel2.Name = "txtApproveNorLevel2";
			this.txtApproveNorLevel2.Size = new Size(360, 20);
			this.txtApproveNorLevel2.TabIndex = 7;
			// 
			// txtPayCode
			// 
			this.txtPayCode.BackColor = Color.Transparent;
			this.txtPayCode.LabelText = "PAY_CODE";
			this.txtPayCode.Location = new Point(6, 214);
			this.txtPayCode.Name = "txtPayCode";
			this.txtPayCode.Size = new Size(360, 20);
			this.txtPayCode.TabIndex = 8;
			// 
			// chkAccount
			// 
			this.chkAccount.BackColor = Color.Transparent;
			this.chkAccount.LabelText = "ACCOUNT";
			this.chkAccount.Location = new Point(6, 240);
			this.chkAccount.Name = "chkAccount";
			this.chkAccount.Size = new Size(360, 20);
			this.chkAccount.TabIndex = 9;
			// 
			// chkTaxInclude
			// 
			this.chkTaxInclude.BackColor = Color.Transparent;
			this.chkTaxInclude.LabelText = "TAX_INCLUDE";
			this.chkTaxInclude.Location = new Point(6, 266);
			this.chkTaxInclude.Name = "chkTaxInclude";
			this.chkTaxInclude.Size = new Size(360, 20);
			this.chkTaxInclude.TabIndex = 10;
			// 
			// chkInactive
			// 
			this.chkInactive.BackColor = Color.Transparent;
			this.chkInactive.LabelText = "INACTIVE";
			this.chkInactive.Location = new Point(6, 292);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new Size(360, 20);
			this.chkInactive.TabIndex = 11;
			// 
			// chkSystemData
			// 
			this.chkSystemData.BackColor = Color.Transparent;
			this.chkSystemData.LabelText = "SYSTEM_DATA";
			this.chkSystemData.Location = new Point(6, 318);
			this.chkSystemData.Name = "chkSystemData";
			this.chkSystemData.Size = new Size(360, 20);
			this.chkSystemData.TabIndex = 12;
			// 
			// txtNote
			// 
			this.txtNote.BackColor = Color.Transparent;
			this.txtNote.LabelText = "NOTE";
			this.txtNote.Location = new Point(6, 344);
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new Size(360, 20);
			this.txtNote.TabIndex = 13;
			// 
			// FrmDm_Pr_Expense_EditDetail
			// 
			this.ClientSize = new Size(374, 406);
			this.Name = "FrmDm_Pr_Expense_EditDetail";
			this.Text = "FrmDm_Pr_Expense_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
