using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareUI.Acc
{
	/// <summary>
	/// One record of Dm_Pr_Detail_Credit_Limit, with the columns FrmDm_Pr_Detail_Credit_Limit_List shows, bound to the data object's
	/// table. DM_PR_TYPE_CREDIT_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Pr_Detail_Credit_Limit_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtDmPrTypeCreditId;
		private GARRERIATextCom txtDmPrTypeCreditName;
		private GARRERIANumericCom txtRate;
		private GARRERIADateCom txtDatestart;
		private GARRERIADateCom txtDateend;

		public FrmDm_Pr_Detail_Credit_Limit_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Pr_Detail_Credit_Limit_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtDmPrTypeCreditId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DM_PR_TYPE_CREDIT_ID");
			this.txtDmPrTypeCreditName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DM_PR_TYPE_CREDIT_NAME");
			this.txtRate.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".RATE");
			this.txtDatestart.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATESTART");
			this.txtDateend.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DATEEND");
		}

		public override void LoadData()
		{
			DataObject = new GARRERIA.ShareBusiness.Acc.Dm_Pr_Detail_Credit_Limit(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtDmPrTypeCreditId.SetCase(true);
			this.txtDmPrTypeCreditId.SetTextLength(DataObject.GetFieldInfo("DM_PR_TYPE_CREDIT_ID"));
			this.txtDmPrTypeCreditName.SetTextLength(DataObject.GetFieldInfo("DM_PR_TYPE_CREDIT_NAME"));
			base.FocusControl = this.txtDmPrTypeCreditId;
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
			this.txtDmPrTypeCreditId.Enabled = FlagNew;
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
			this.txtDmPrTypeCreditId = new GARRERIATextCom();
			this.txtDmPrTypeCreditName = new GARRERIATextCom();
			this.txtRate = new GARRERIANumericCom();
			this.txtDatestart = new GARRERIADateCom();
			this.txtDateend = new GARRERIADateCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtDmPrTypeCreditId);
			this.palMain.Controls.Add(this.txtDmPrTypeCreditName);
			this.palMain.Controls.Add(this.txtRate);
			this.palMain.Controls.Add(this.txtDatestart);
			this.palMain.Controls.Add(this.txtDateend);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 142);
			// 
			// txtDmPrTypeCreditId
			// 
			this.txtDmPrTypeCreditId.BackColor = Color.Transparent;
			this.txtDmPrTypeCreditId.LabelText = "DM_PR_TYPE_CREDIT_ID";
			this.txtDmPrTypeCreditId.Location = new Point(6, 6);
			this.txtDmPrTypeCreditId.Name = "txtDmPrTypeCreditId";
			this.txtDmPrTypeCreditId.Size = new Size(360, 20);
			this.txtDmPrTypeCreditId.TabIndex = 0;
			// 
			// txtDmPrTypeCreditName
			// 
			this.txtDmPrTypeCreditName.BackColor = Color.Transparent;
			this.txtDmPrTypeCreditName.LabelText = "DM_PR_TYPE_CREDIT_NAME";
			this.txtDmPrTypeCreditName.Location = new Point(6, 32);
			this.txtDmPrTypeCreditName.Name = "txtDmPrTypeCreditName";
			this.txtDmPrTypeCreditName.Size = new Size(360, 20);
			this.txtDmPrTypeCreditName.TabIndex = 1;
			// 
			// txtRate
			// 
			this.txtRate.BackColor = Color.Transparent;
			this.txtRate.LabelText = "RATE";
			this.txtRate.Location = new Point(6, 58);
			this.txtRate.Name = "txtRate";
			this.txtRate.Size = new Size(360, 20);
			this.txtRate.TabIndex = 2;
			// 
			// txtDatestart
			// 
			this.txtDatestart.BackColor = Color.Transparent;
			this.txtDatestart.LabelText = "DATESTART";
			this.txtDatestart.Location = new Point(6, 84);
			this.txtDatestart.Name = "txtDatestart";
			this.txtDatestart.Size = new Size(360, 20);
			this.txtDatestart.TabIndex = 3;
			// 
			// txtDateend
			// 
			this.txtDateend.BackColor = Color.Transparent;
			this.txtDateend.LabelText = "DATEEND";
			this.txtDateend.Location = new Point(6, 110);
			this.txtDateend.Name = "txtDateend";
			this.txtDateend.Size = new Size(360, 20);
			this.txtDateend.TabIndex = 4;
			// 
			// FrmDm_Pr_Detail_Credit_Limit_EditDetail
			// 
			this.ClientSize = new Size(374, 172);
			this.Name = "FrmDm_Pr_Detail_Credit_Limit_EditDetail";
			this.Text = "FrmDm_Pr_Detail_Credit_Limit_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
