using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Pr_Detail_Revenue_Limit, with the columns FrmDm_Pr_Detail_Revenue_Limit_EditList.cs shows, bound to the data object's
	/// table. ID_NUMBER is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Pr_Detail_Revenue_Limit_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIACheckCom chkInactive;
		private GARRERIATextCom txtIdNumber;
		private GARRERIATextCom txtIdBranch;
		private GARRERIATextCom txtIdItem;
		private GARRERIANumericCom txtMoneyLimit;
		private GARRERIADateCom txtFromDate;
		private GARRERIADateCom txtTillDate;

		public FrmDm_Pr_Detail_Revenue_Limit_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Pr_Detail_Revenue_Limit_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.chkInactive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".INACTIVE");
			this.txtIdNumber.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_NUMBER");
			this.txtIdBranch.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_BRANCH");
			this.txtIdItem.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ID_ITEM");
			this.txtMoneyLimit.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".MONEY_LIMIT");
			this.txtFromDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".FROM_DATE");
			this.txtTillDate.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".TILL_DATE");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Revenue_Limit(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtIdNumber.SetCase(true);
			this.txtIdNumber.SetTextLength(DataObject.GetFieldInfo("ID_NUMBER"));
			this.txtIdBranch.SetTextLength(DataObject.GetFieldInfo("ID_BRANCH"));
			this.txtIdItem.SetTextLength(DataObject.GetFieldInfo("ID_ITEM"));
			base.FocusControl = this.txtIdNumber;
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
			this.txtIdNumber.Enabled = FlagNew;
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
			this.chkInactive = new GARRERIACheckCom();
			this.txtIdNumber = new GARRERIATextCom();
			this.txtIdBranch = new GARRERIATextCom();
			this.txtIdItem = new GARRERIATextCom();
			this.txtMoneyLimit = new GARRERIANumericCom();
			this.txtFromDate = new GARRERIADateCom();
			this.txtTillDate = new GARRERIADateCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.chkInactive);
			this.palMain.Controls.Add(this.txtIdNumber);
			this.palMain.Controls.Add(this.txtIdBranch);
			this.palMain.Controls.Add(this.txtIdItem);
			this.palMain.Controls.Add(this.txtMoneyLimit);
			this.palMain.Controls.Add(this.txtFromDate);
			this.palMain.Controls.Add(this.txtTillDate);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 194);
			// 
			// chkInactive
			// 
			this.chkInactive.BackColor = Color.Transparent;
			this.chkInactive.LabelText = "INACTIVE";
			this.chkInactive.Location = new Point(6, 6);
			this.chkInactive.Name = "chkInactive";
			this.chkInactive.Size = new Size(360, 20);
			this.chkInactive.TabIndex = 0;
			// 
			// txtIdNumber
			// 
			this.txtIdNumber.BackColor = Color.Transparent;
			this.txtIdNumber.LabelText = "ID_NUMBER";
			this.txtIdNumber.Location = new Point(6, 32);
			this.txtIdNumber.Name = "txtIdNumber";
			this.txtIdNumber.Size = new Size(360, 20);
			this.txtIdNumber.TabIndex = 1;
			// 
			// txtIdBranch
			// 
			this.txtIdBranch.BackColor = Color.Transparent;
			this.txtIdBranch.LabelText = "ID_BRANCH";
			this.txtIdBranch.Location = new Point(6, 58);
			this.txtIdBranch.Name = "txtIdBranch";
			this.txtIdBranch.Size = new Size(360, 20);
			this.txtIdBranch.TabIndex = 2;
			// 
			// txtIdItem
			// 
			this.txtIdItem.BackColor = Color.Transparent;
			this.txtIdItem.LabelText = "ID_ITEM";
			this.txtIdItem.Location = new Point(6, 84);
			this.txtIdItem.Name = "txtIdItem";
			this.txtIdItem.Size = new Size(360, 20);
			this.txtIdItem.TabIndex = 3;
			// 
			// txtMoneyLimit
			// 
			this.txtMoneyLimit.BackColor = Color.Transparent;
			this.txtMoneyLimit.LabelText = "MONEY_LIMIT";
			this.txtMoneyLimit.Location = new Point(6, 110);
			this.txtMoneyLimit.Name = "txtMoneyLimit";
			this.txtMoneyLimit.Size = new Size(360, 20);
			this.txtMoneyLimit.TabIndex = 4;
			// 
			// txtFromDate
			// 
			this.txtFromDate.BackColor = Color.Transparent;
			this.txtFromDate.LabelText = "FROM_DATE";
			this.txtFromDate.Location = new Point(6, 136);
			this.txtFromDate.Name = "txtFromDate";
			this.txtFromDate.Size = new Size(360, 20);
			this.txtFromDate.TabIndex = 5;
			// 
			// txtTillDate
			// 
			this.txtTillDate.BackColor = Color.Transparent;
			this.txtTillDate.LabelText = "TILL_DATE";
			this.txtTillDate.Location = new Point(6, 162);
			this.txtTillDate.Name = "txtTillDate";
			this.txtTillDate.Size = new Size(360, 20);
			this.txtTillDate.TabIndex = 6;
			// 
			// FrmDm_Pr_Detail_Revenue_Limit_EditDetail
			// 
			this.ClientSize = new Size(374, 224);
			this.Name = "FrmDm_Pr_Detail_Revenue_Limit_EditDetail";
			this.Text = "FrmDm_Pr_Detail_Revenue_Limit_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
