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
	/// One record of Dm_Payment_Term, with the columns FrmDm_Payment_Term_List shows, bound to the data object's
	/// table. PAYMENT_TERM_ID is the key: it can be typed only on a new record.
	/// </summary>
	public class FrmDm_Payment_Term_EditDetail : FrmDataEditDetail
	{
		private IContainer components = null;
		private GARRERIATextCom txtPaymentTermId;
		private GARRERIATextCom txtPaymentTermName;
		private GARRERIATextCom txtDueDateType;
		private GARRERIANumericCom txtDueDays;
		private GARRERIANumericCom txtDueDays1;
		private GARRERIATextCom txtDiscountDateType;
		private GARRERIANumericCom txtDiscountRate;
		private GARRERIANumericCom txtDiscountDays;
		private GARRERIACheckCom chkActive;
		private GARRERIATextCom txtUserId;
		private GARRERIANumericCom txtPaymentDaySameMonth;
		private GARRERIANumericCom txtPaymentDayNextMonth;
		private GARRERIANumericCom txtPaymentDayNextMonth1;
		private GARRERIANumericCom txtPaymentDayNextMonth2;
		private GARRERIADateCom txtDurationStart;
		private GARRERIANumericCom txtDurationGas;
		private GARRERIANumericCom txtDurationVb;

		public FrmDm_Payment_Term_EditDetail()
		{
			InitializeComponent();
		}

		public FrmDm_Payment_Term_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id, string condition)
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
			this.txtPaymentTermId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_TERM_ID");
			this.txtPaymentTermName.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_TERM_NAME");
			this.txtDueDateType.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DUE_DATE_TYPE");
			this.txtDueDays.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DUE_DAYS");
			this.txtDueDays1.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DUE_DAYS1");
			this.txtDiscountDateType.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISCOUNT_DATE_TYPE");
			this.txtDiscountRate.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISCOUNT_RATE");
			this.txtDiscountDays.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DISCOUNT_DAYS");
			this.chkActive.CheckBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".ACTIVE");
			this.txtUserId.Textbox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".USER_ID");
			this.txtPaymentDaySameMonth.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_DAY_SAME_MONTH");
			this.txtPaymentDayNextMonth.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_DAY_NEXT_MONTH");
			this.txtPaymentDayNextMonth1.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_DAY_NEXT_MONTH1");
			this.txtPaymentDayNextMonth2.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".PAYMENT_DAY_NEXT_MONTH2");
			this.txtDurationStart.DateTime.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DURATION_START");
			this.txtDurationGas.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DURATION_GAS");
			this.txtDurationVb.NumericTextBox.DataBindings.Add("EditValue", this.DataObject.DataSet, this.DataObject.TableName + ".DURATION_VB");
		}

		public override void LoadData()
		{
			DataObject = new Dm_Payment_Term(GARRERIAMain, true);
		}

		public override void SetControls()
		{
			this.txtPaymentTermId.SetCase(true);
			this.txtPaymentTermId.SetTextLength(DataObject.GetFieldInfo("PAYMENT_TERM_ID"));
			this.txtPaymentTermName.SetTextLength(DataObject.GetFieldInfo("PAYMENT_TERM_NAME"));
			this.txtDueDateType.SetTextLength(DataObject.GetFieldInfo("DUE_DATE_TYPE"));
			this.txtDiscountDateType.SetTextLength(DataObject.GetFieldInfo("DISCOUNT_DATE_TYPE"));
			this.txtUserId.SetTextLength(DataObject.GetFieldInfo("USER_ID"));
			base.FocusControl = this.txtPaymentTermId;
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
			this.txtPaymentTermId.Enabled = FlagNew;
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
			this.txtPaymentTermId = new GARRERIATextCom();
			this.txtPaymentTermName = new GARRERIATextCom();
			this.txtDueDateType = new GARRERIATextCom();
			this.txtDueDays = new GARRERIANumericCom();
			this.txtDueDays1 = new GARRERIANumericCom();
			this.txtDiscountDateType = new GARRERIATextCom();
			this.txtDiscountRate = new GARRERIANumericCom();
			this.txtDiscountDays = new GARRERIANumericCom();
			this.chkActive = new GARRERIACheckCom();
			this.txtUserId = new GARRERIATextCom();
			this.txtPaymentDaySameMonth = new GARRERIANumericCom();
			this.txtPaymentDayNextMonth = new GARRERIANumericCom();
			this.txtPaymentDayNextMonth1 = new GARRERIANumericCom();
			this.txtPaymentDayNextMonth2 = new GARRERIANumericCom();
			this.txtDurationStart = new GARRERIADateCom();
			this.txtDurationGas = new GARRERIANumericCom();
			this.txtDurationVb = new GARRERIANumericCom();
			((ISupportInitialize)(this.palMain)).BeginInit();
			this.palMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// palMain
			// 
			this.palMain.Controls.Add(this.txtPaymentTermId);
			this.palMain.Controls.Add(this.txtPaymentTermName);
			this.palMain.Controls.Add(this.txtDueDateType);
			this.palMain.Controls.Add(this.txtDueDays);
			this.palMain.Controls.Add(this.txtDueDays1);
			this.palMain.Controls.Add(this.txtDiscountDateType);
			this.palMain.Controls.Add(this.txtDiscountRate);
			this.palMain.Controls.Add(this.txtDiscountDays);
			this.palMain.Controls.Add(this.chkActive);
			this.palMain.Controls.Add(this.txtUserId);
			this.palMain.Controls.Add(this.txtPaymentDaySameMonth);
			this.palMain.Controls.Add(this.txtPaymentDayNextMonth);
			this.palMain.Controls.Add(this.txtPaymentDayNextMonth1);
			this.palMain.Controls.Add(this.txtPaymentDayNextMonth2);
			this.palMain.Controls.Add(this.txtDurationStart);
			this.palMain.Controls.Add(this.txtDurationGas);
			this.palMain.Controls.Add(this.txtDurationVb);
			this.palMain.NoBorderColor = true;
			this.palMain.Size = new Size(374, 454);
			// 
			// txtPaymentTermId
			// 
			this.txtPaymentTermId.BackColor = Color.Transparent;
			this.txtPaymentTermId.LabelText = "PAYMENT_TERM_ID";
			this.txtPaymentTermId.Location = new Point(6, 6);
			this.txtPaymentTermId.Name = "txtPaymentTermId";
			this.txtPaymentTermId.Size = new Size(360, 20);
			this.txtPaymentTermId.TabIndex = 0;
			// 
			// txtPaymentTermName
			// 
			this.txtPaymentTermName.BackColor = Color.Transparent;
			this.txtPaymentTermName.LabelText = "PAYMENT_TERM_NAME";
			this.txtPaymentTermName.Location = new Point(6, 32);
			this.txtPaymentTermName.Name = "txtPaymentTermName";
			this.txtPaymentTermName.Size = new Size(360, 20);
			this.txtPaymentTermName.TabIndex = 1;
			// 
			// txtDueDateType
			// 
			this.txtDueDateType.BackColor = Color.Transparent;
			this.txtDueDateType.LabelText = "DUE_DATE_TYPE";
			this.txtDueDateType.Location = new Point(6, 58);
			this.txtDueDateType.Name = "txtDueDateType";
			this.txtDueDateType.Size = new Size(360, 20);
			this.txtDueDateType.TabIndex = 2;
			// 
			// txtDueDays
			// 
			this.txtDueDays.BackColor = Color.Transparent;
			this.txtDueDays.LabelText = "DUE_DAYS";
			this.txtDueDays.Location = new Point(6, 84);
			this.txtDueDays.Name = "txtDueDays";
			this.txtDueDays.Size = new Size(360, 20);
			this.txtDueDays.TabIndex = 3;
			// 
			// txtDueDays1
			// 
			this.txtDueDays1.BackColor = Color.Transparent;
			this.txtDueDays1.LabelText = "DUE_DAYS1";
			this.txtDueDays1.Location = new Point(6, 110);
			this.txtDueDays1.Name = "txtDueDays1";
			this.txtDueDays1.Size = new Size(360, 20);
			this.txtDueDays1.TabIndex = 4;
			// 
			// txtDiscountDateType
			// 
			this.txtDiscountDateType.BackColor = Color.Transparent;
			this.txtDiscountDateType.LabelText = "DISCOUNT_DATE_TYPE";
			this.txtDiscountDateType.Location = new Point(6, 136);
			this.txtDiscountDateType.Name = "txtDiscountDateType";
			this.txtDiscountDateType.Size = new Size(360, 20);
			this.txtDiscountDateType.TabIndex = 5;
			// 
			// txtDiscountRate
			// 
			this.txtDiscountRate.BackColor = Color.Transparent;
			this.txtDiscountRate.LabelText = "DISCOUNT_RATE";
			this.txtDiscountRate.Location = new Point(6, 162);
			this.txtDiscountRate.Name = "txtDiscountRate";
			this.txtDiscountRate.Size = new Size(360, 20);
			this.txtDiscountRate.TabIndex = 6;
			// 
			// txtDiscountDays
			// 
			this.txtDiscountDays.BackColor = Color.Transparent;
			this.txtDiscountDays.LabelText = "DISCOUNT_DAYS";
			this.txtDiscountDays.Location = new Point(6, 188);
			this.txtDiscountDays.Name = "txtDiscountDays";
			this.txtDiscountDays.Size = new Size(360, 20);
			this.txtDiscountDays.TabIndex = 7;
			// 
			// chkActive
			// 
			this.chkActive.BackColor = Color.Transparent;
			this.chkActive.LabelText = "ACTIVE";
			this.chkActive.Location = new Point(6, 214);
			this.chkActive.Name = "chkActive";
			this.chkActive.Size = new Size(360, 20);
			this.chkActive.TabIndex = 8;
			// 
			// txtUserId
			// 
			this.txtUserId.BackColor = Color.Transparent;
			this.txtUserId.LabelText = "USER_ID";
			this.txtUserId.Location = new Point(6, 240);
			this.txtUserId.Name = "txtUserId";
			this.txtUserId.Size = new Size(360, 20);
			this.txtUserId.TabIndex = 9;
			// 
			// txtPaymentDaySameMonth
			// 
			this.txtPaymentDaySameMonth.BackColor = Color.Transparent;
			this.txtPaymentDaySameMonth.LabelText = "PAYMENT_DAY_SAME_MONTH";
			this.txtPaymentDaySameMonth.Location = new Point(6, 266);
			this.txtPaymentDaySameMonth.Name = "txtPaymentDaySameMonth";
			this.txtPaymentDaySameMonth.Size = new Size(360, 20);
			this.txtPaymentDaySameMonth.TabIndex = 10;
			// 
			// txtPaymentDayNextMonth
			// 
			this.txtPaymentDayNextMonth.BackColor = Color.Transparent;
			this.txtPaymentDayNextMonth.LabelText = "PAYMENT_DAY_NEXT_MONTH";
			this.txtPaymentDayNextMonth.Location = new Point(6, 292);
			this.txtPaymentDayNextMonth.Name = "txtPaymentDayNextMonth";
			this.txtPaymentDayNextMonth.Size = new Size(360, 20);
			this.txtPaymentDayNextMonth.TabIndex = 11;
			// 
			// txtPaymentDayNextMonth1
			// 
			this.txtPaymentDayNextMonth1.BackColor = Color.Transparent;
			this.txtPaymentDayNextMonth1.LabelText = "PAYMENT_DAY_NEXT_MONTH1";
			this.txtPaymentDayNextMonth1.Location = new Point(6, 318);
			this.txtPaymentDayNextMonth1.Name = "txtPaymentDayNextMonth1";
			this.txtPaymentDayNextMonth1.Size = new Size(360, 20);
			this.txtPaymentDayNextMonth1.TabIndex = 12;
			// 
			// txtPaymentDayNextMonth2
			// 
			this.txtPaymentDayNextMonth2.BackColor = Color.Transparent;
			this.txtPaymentDayNextMonth2.LabelText = "PAYMENT_DAY_NEXT_MONTH2";
			this.txtPaymentDayNextMonth2.Location = new Point(6, 344);
			this.txtPaymentDayNextMonth2.Name = "txtPaymentDayNextMonth2";
			this.txtPaymentDayNextMonth2.Size = new Size(360, 20);
			this.txtPaymentDayNextMonth2.TabIndex = 13;
			// 
			// txtDurationStart
			// 
			this.txtDurationStart.BackColor = Color.Transparent;
			this.txtDurationStart.LabelText = "DURATION_START";
			this.txtDurationStart.Location = new Point(6, 370);
			this.txtDurationStart.Name = "txtDurationStart";
			this.txtDurationStart.Size = new Size(360, 20);
			this.txtDurationStart.TabIndex = 14;
			// 
			// txtDurationGas
			// 
			this.txtDurationGas.BackColor = Color.Transparent;
			this.txtDurationGas.LabelText = "DURATION_GAS";
			this.txtDurationGas.Location = new Point(6, 396);
			this.txtDurationGas.Name = "txtDurationGas";
			this.txtDurationGas.Size = new Size(360, 20);
			this.txtDurationGas.TabIndex = 15;
			// 
			// txtDurationVb
			// 
			this.txtDurationVb.BackColor = Color.Transparent;
			this.txtDurationVb.LabelText = "DURATION_VB";
			this.txtDurationVb.Location = new Point(6, 422);
			this.txtDurationVb.Name = "txtDurationVb";
			this.txtDurationVb.Size = new Size(360, 20);
			this.txtDurationVb.TabIndex = 16;
			// 
			// FrmDm_Payment_Term_EditDetail
			// 
			this.ClientSize = new Size(374, 484);
			this.Name = "FrmDm_Payment_Term_EditDetail";
			this.Text = "FrmDm_Payment_Term_EditDetail";
			((ISupportInitialize)(this.palMain)).EndInit();
			this.palMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
