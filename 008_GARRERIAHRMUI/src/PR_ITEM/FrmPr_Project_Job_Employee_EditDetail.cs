/*
 * Edits one record of the Pr_Project_Job_Employee business object through a window whose controls
 * are data-bound to columns of that object's table. The constructor stores the new-or-edit flag,
 * parent list form and record id, builds the controls, binds them, then configures lookups and
 * number formats. Only after that does it either start a new row or load the row by id. The
 * career-title lookup is filtered by whatever item is currently selected, so the item should be
 * chosen first.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR_ITEM;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public partial class FrmPr_Project_Job_Employee_EditDetail : FrmDataEditDetail
    {
        #region const

        private IContainer components;

        #endregion const

        #region form layout

        private GARRERIAGroupBox gbcThongTinChung;

        private GARRERIAGroupBox gbcCashBonus;

        private GARRERIACheckCom fckchIsAgency;

        private GARRERIAComboCom fcbCurency;

        private GARRERIADateCom fdtApprovedDate;

        private GARRERIANameIDCom fntxtEmployee;

        private GARRERIANumericCom fntxtCommissionNumber;

        private GARRERIANumericCom fntxtAmountCommission;

        private GARRERIANameIDCom fntxtItem;

        private GARRERIANameIDCom fntxtCareerLevel;

        private GARRERIANumericCom fntxtActualAmount;

        private GARRERIANumericCom fntxtConvertAMount;

        private GARRERIANameIDCom fntxtCareerTitle;

        private GARRERIANameIDCom fntxtType;

        private GARRERIANumericCom fntxtForecast_Amount;

        private GARRERIANumericCom fntxtBonus_Amount;

        private GARRERIANumericCom fntxtAgency_Amount;

        private GARRERIANumericCom fntxtContract_Amount;

        #endregion form layout

        #region contructor

        /// <summary>
        /// The flags and id are stored before any setup call so the overrides below can read them.
        /// The controls are bound and configured before the record is created or loaded.
        /// </summary>
        public FrmPr_Project_Job_Employee_EditDetail(GARRERIAMain ftsmain, FrmDataList frm,
           bool isnew, bool SaveandClose, object id, string condition)
            : base(ftsmain, SaveandClose, condition)
        {
            FlagNew = isnew;
            FrmParent = frm;
            IdValue = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();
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

        #endregion contructor

        #region function overload

        /// <summary>
        /// Binds each control's EditValue to a data member formed as the table name plus "." plus a
        /// column, for example TableName + ".Approved_Date". Lookup controls bind their ID box, so
        /// only the key is stored and the shown name comes from the lookup. DataObject must already
        /// exist when this runs.
        /// </summary>
        public override void BinControls()
        {
            fntxtEmployee.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Crpr_Project_Job_Employee_Id");
            fdtApprovedDate.DateTime.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Approved_Date");
            fntxtItem.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Item_Id");
            fntxtCareerTitle.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Career_Title_Tmp_Id");
            fntxtAmountCommission.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Commission_Amount");
            fntxtCommissionNumber.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Amount_Alias");
            fntxtType.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Job_Tran_Status_Id");
            fntxtCareerLevel.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Career_Level_Tmp_Id");
            fntxtActualAmount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Actual_Amount");
            fntxtConvertAMount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Convert_Amount");
            fcbCurency.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Currency_Id");
            fckchIsAgency.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Is_Agency");
            fntxtContract_Amount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Contract_Amount");
            fntxtForecast_Amount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Forecast_Amount");
            fntxtAgency_Amount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Agency_Amount");
            fntxtBonus_Amount.NumericTextBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Bonus_Amount");
        }

        /// <summary>
        /// Creates the business object that every binding and lookup here reads from. The second
        /// argument is true unless the form is view-only.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new HRMBusiness.PR_ITEM.Pr_Project_Job_Employee(GARRERIAMain, !FlagViewsOnly);
        }

        /// <summary>
        /// Each lookup gets the dataset, a table code, its key and name columns, and whether it may
        /// be edited. All eight numeric boxes use the salary-month decimal count plus 4: a setting
        /// of 2 gives 6 decimal places.
        /// </summary>
        public override void SetControls()
        {
            FocusControl = fntxtItem;
            fntxtEmployee.Set(GARRERIAMain, DataObject.DataSet, "HR_EMPLOYEE", !FlagViewsOnly);
            fntxtItem.Set(GARRERIAMain, DataObject.DataSet, "PR_ITEM", "PR_ITEM_TBL.PR_ITEM_ID", "PR_ITEM_TBL.ITEM_NAME", !FlagViewsOnly);
            fntxtCareerTitle.Set(GARRERIAMain, DataObject.DataSet, "HR_CAREER_TITLE", "HR_CAREER_TITLE_TBL.HR_CAREER_TITLE_ID", "HR_CAREER_TITLE_TBL.CAREER_TITLE_NAME", !FlagViewsOnly);
            fntxtType.Set(GARRERIAMain, DataObject.DataSet, "PR_ITEM", "PR_ITEM_TBL.PR_ITEM_ID", "PR_ITEM_TBL.ITEM_NAME", !FlagViewsOnly);
            fntxtCareerLevel.Set(GARRERIAMain, DataObject.DataSet, "HR_CAREER_TITLE", "HR_CAREER_TITLE_TBL.HR_CAREER_TITLE_ID", "HR_CAREER_TITLE_TBL.CAREER_TITLE_NAME", !FlagViewsOnly);
            fcbCurency.Set(GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.LoadStatusPR_ITEM(GARRERIAMain));
            fntxtContract_Amount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtForecast_Amount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtCommissionNumber.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtAmountCommission.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtConvertAMount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtBonus_Amount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtAgency_Amount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
            fntxtActualAmount.SetDecimalPlace(GARRERIAMain.ETypeCurrency.SalaryMonthDecimalNum + 4);
        }

        /// <summary>
        /// The base layout runs first, so hiding the save-and-new button here overrides whatever
        /// the base set.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// After the base refresh, the five lookups reload their display text from their bound IDs.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            fntxtEmployee.UpdateInfo();
            fntxtItem.UpdateInfo();
            fntxtCareerTitle.UpdateInfo();
            fntxtType.UpdateInfo();
            fntxtCareerLevel.UpdateInfo();
        }

        /// <summary>
        /// This is the shared Lookup handler for fntxtItem and fntxtCareerTitle, the only two
        /// controls wired to it. For the career title only, it rebuilds the lookup before opening
        /// it.
        /// </summary>
        private void fntxtLookUp(object sender, EventArgs e)
        {
            try
            {
                // An empty string is used as the baseline for "no filter".
                string filterString = "";
                if (((GARRERIANameIDCom)sender).Name == "fntxtCareerTitle")
                {
                    if (!string.IsNullOrEmpty(fntxtItem.txtID.EditValue.ToString()))
                    {
                        // The filter text comes from the business object for the selected item id.
                        // If that text is empty, the lookup is reset with no filter, so every
                        // career title shows.
                        string filterTemp = ((Pr_Project_Job_Employee)DataObject).GetJobFilterStrByProjectID(fntxtItem.txtID.EditValue.ToString());
                        if (filterTemp != filterString)
                        {
                            fntxtCareerTitle.Set(GARRERIAMain, DataObject.DataSet, "HR_CAREER_TITLE", ListType.GRID, filterTemp, !FlagViewsOnly);
                        }
                        else
                        {
                            fntxtCareerTitle.Set(GARRERIAMain, DataObject.DataSet, "HR_CAREER_TITLE", ListType.GRID, string.Empty, !FlagViewsOnly);
                        }
                    }
                    else
                    {
                        // No item is selected yet, so the career-title list is left unfiltered.
                        fntxtCareerTitle.Set(GARRERIAMain, DataObject.DataSet, "HR_CAREER_TITLE", ListType.GRID, "", !FlagViewsOnly);
                    }
                }

                ((GARRERIANameIDCom)sender).ProcessLookup();
            }
            catch (Exception ex)
            {
                // Any error while building or opening the lookup is passed to the application's
                // exception manager instead of escaping the event.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion function overload

        /// <summary>
        /// Maps a table name to the form type used to list that dictionary. List forms come from
        /// the shared UI library, and edit forms come from the HRM mapping below.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return Systems.GetTypeHRMDic.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and places employee, approved date, currency and agency flag
        /// directly on palMain. Item, career title and four amounts go in the first group box, and
        /// type, career level and four amounts in the second. Layout is suspended while controls
        /// are added and resumed at the end. Controls with Enabled set to false are display-only.
        /// </summary>
        private void InitializeComponent()
        {
            gbcThongTinChung = new GARRERIAGroupBox();
            fntxtCommissionNumber = new GARRERIANumericCom();
            fntxtAmountCommission = new GARRERIANumericCom();
            fntxtCareerTitle = new GARRERIANameIDCom();
            fntxtItem = new GARRERIANameIDCom();
            gbcCashBonus = new GARRERIAGroupBox();
            fntxtConvertAMount = new GARRERIANumericCom();
            fntxtActualAmount = new GARRERIANumericCom();
            fntxtCareerLevel = new GARRERIANameIDCom();
            fntxtType = new GARRERIANameIDCom();
            fntxtEmployee = new GARRERIANameIDCom();
            fdtApprovedDate = new GARRERIADateCom();
            fcbCurency = new GARRERIAComboCom();
            fckchIsAgency = new GARRERIACheckCom();
            fntxtForecast_Amount = new GARRERIANumericCom();
            fntxtContract_Amount = new GARRERIANumericCom();
            fntxtBonus_Amount = new GARRERIANumericCom();
            fntxtAgency_Amount = new GARRERIANumericCom();
            ((ISupportInitialize)palMain).BeginInit();
            palMain.SuspendLayout();
            ((ISupportInitialize)gbcThongTinChung).BeginInit();
            gbcThongTinChung.SuspendLayout();
            ((ISupportInitialize)gbcCashBonus).BeginInit();
            gbcCashBonus.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(885, 36);
            // 
            // palMain
            // 
            palMain.Controls.Add(fckchIsAgency);
            palMain.Controls.Add(fcbCurency);
            palMain.Controls.Add(fdtApprovedDate);
            palMain.Controls.Add(fntxtEmployee);
            palMain.Controls.Add(gbcCashBonus);
            palMain.Controls.Add(gbcThongTinChung);
            palMain.Size = new System.Drawing.Size(885, 520);
            // 
            // gbcThongTinChung
            // 
            gbcThongTinChung.Controls.Add(fntxtCommissionNumber);
            gbcThongTinChung.Controls.Add(fntxtForecast_Amount);
            gbcThongTinChung.Controls.Add(fntxtAmountCommission);
            gbcThongTinChung.Controls.Add(fntxtContract_Amount);
            gbcThongTinChung.Controls.Add(fntxtItem);
            gbcThongTinChung.Controls.Add(fntxtCareerTitle);
            gbcThongTinChung.Location = new System.Drawing.Point(16, 104);
            gbcThongTinChung.Name = "gbcThongTinChung";
            gbcThongTinChung.Size = new System.Drawing.Size(429, 197);
            gbcThongTinChung.TabIndex = 3;
            gbcThongTinChung.Text = "gbcThongTinChung";
            // 
            // fntxtCommissionNumber
            // 
            fntxtCommissionNumber.HelpText = "";
            fntxtCommissionNumber.IsChanged = false;
            fntxtCommissionNumber.LabelText = "fntxtCommissionNumber";
            fntxtCommissionNumber.Location = new System.Drawing.Point(-12, 116);
            fntxtCommissionNumber.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtCommissionNumber.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtCommissionNumber.Name = "fntxtCommissionNumber";
            fntxtCommissionNumber.Size = new System.Drawing.Size(208, 22);
            fntxtCommissionNumber.TabIndex = 6;
            fntxtCommissionNumber.Text = "fntxtCommissionNumber";
            // 
            // fntxtAmountCommission
            // 
            fntxtAmountCommission.HelpText = "";
            fntxtAmountCommission.IsChanged = false;
            fntxtAmountCommission.LabelText = "fntxtAmountCommission";
            fntxtAmountCommission.Location = new System.Drawing.Point(-45, 143);
            fntxtAmountCommission.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtAmountCommission.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtAmountCommission.Name = "fntxtAmountCommission";
            fntxtAmountCommission.Size = new System.Drawing.Size(360, 22);
            fntxtAmountCommission.TabIndex = 7;
            fntxtAmountCommission.Text = "fntxtAmountCommission";
            // 
            // fntxtCareerTitle
            // 
            fntxtCareerTitle.DisplayName = "";
            fntxtCareerTitle.HelpText = "";
            fntxtCareerTitle.IsChanged = false;
            fntxtCareerTitle.LabelText = "fntxtLevel";
            fntxtCareerTitle.Location = new System.Drawing.Point(4, 34);
            fntxtCareerTitle.Name = "fntxtCareerTitle";
            fntxtCareerTitle.Size = new System.Drawing.Size(400, 22);
            fntxtCareerTitle.TabIndex = 85;
            fntxtCareerTitle.Text = "fntxtLevel";
            fntxtCareerTitle.TextIDLength = 30;
            fntxtCareerTitle.TextNameLength = 50;
            fntxtCareerTitle.Lookup += new LookupEventHandler(fntxtLookUp);
            // 
            // fntxtItem
            // 
            fntxtItem.DisplayName = "";
            fntxtItem.HelpText = "";
            fntxtItem.IsChanged = false;
            fntxtItem.LabelText = "fntxtItem";
            fntxtItem.Location = new System.Drawing.Point(3, 6);
            fntxtItem.Name = "fntxtItem";
            fntxtItem.Size = new System.Drawing.Size(400, 22);
            fntxtItem.TabIndex = 90;
            fntxtItem.Text = "fntxtItem";
            fntxtItem.TextIDLength = 30;
            fntxtItem.TextNameLength = 50;
            fntxtItem.Lookup += new LookupEventHandler(fntxtLookUp);
            // 
            // gbcCashBonus
            // 
            gbcCashBonus.Controls.Add(fntxtBonus_Amount);
            gbcCashBonus.Controls.Add(fntxtConvertAMount);
            gbcCashBonus.Controls.Add(fntxtAgency_Amount);
            gbcCashBonus.Controls.Add(fntxtActualAmount);
            gbcCashBonus.Controls.Add(fntxtCareerLevel);
            gbcCashBonus.Controls.Add(fntxtType);
            gbcCashBonus.Location = new System.Drawing.Point(451, 104);
            gbcCashBonus.Name = "gbcCashBonus";
            gbcCashBonus.Size = new System.Drawing.Size(416, 213);
            gbcCashBonus.TabIndex = 4;
            gbcCashBonus.Text = "gbcCashBonus";
            // 
            // fntxtConvertAMount
            // 
            fntxtConvertAMount.Enabled = false;
            fntxtConvertAMount.HelpText = "";
            fntxtConvertAMount.IsChanged = false;
            fntxtConvertAMount.LabelText = "fntxtCommissionNumber";
            fntxtConvertAMount.Location = new System.Drawing.Point(12, 116);
            fntxtConvertAMount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtConvertAMount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtConvertAMount.Name = "fntxtConvertAMount";
            fntxtConvertAMount.Size = new System.Drawing.Size(308, 22);
            fntxtConvertAMount.TabIndex = 88;
            fntxtConvertAMount.Text = "fntxtCommissionNumber";
            // 
            // fntxtActualAmount
            // 
            fntxtActualAmount.Enabled = false;
            fntxtActualAmount.HelpText = "";
            fntxtActualAmount.IsChanged = false;
            fntxtActualAmount.LabelText = "fntxtAmountCommission";
            fntxtActualAmount.Location = new System.Drawing.Point(12, 143);
            fntxtActualAmount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtActualAmount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtActualAmount.Name = "fntxtActualAmount";
            fntxtActualAmount.Size = new System.Drawing.Size(308, 22);
            fntxtActualAmount.TabIndex = 89;
            fntxtActualAmount.Text = "fntxtAmountCommission";
            // 
            // fntxtCareerLevel
            // 
            fntxtCareerLevel.DisplayName = "";
            fntxtCareerLevel.Enabled = false;
            fntxtCareerLevel.HelpText = "";
            fntxtCareerLevel.IsChanged = false;
            fntxtCareerLevel.LabelText = "fntxtLevel";
            fntxtCareerLevel.Location = new System.Drawing.Point(4, 62);
            fntxtCareerLevel.Name = "fntxtCareerLevel";
            fntxtCareerLevel.Size = new System.Drawing.Size(400, 22);
            fntxtCareerLevel.TabIndex = 86;
            fntxtCareerLevel.Text = "fntxtLevel";
            fntxtCareerLevel.TextIDLength = 30;
            fntxtCareerLevel.TextNameLength = 50;
            // 
            // fntxtType
            // 
            fntxtType.DisplayName = "";
            fntxtType.Enabled = false;
            fntxtType.HelpText = "";
            fntxtType.IsChanged = false;
            fntxtType.LabelText = "fntxtItem";
            fntxtType.Location = new System.Drawing.Point(3, 6);
            fntxtType.Name = "fntxtType";
            fntxtType.Size = new System.Drawing.Size(400, 22);
            fntxtType.TabIndex = 90;
            fntxtType.Text = "fntxtItem";
            fntxtType.TextIDLength = 30;
            fntxtType.TextNameLength = 50;
            // 
            // fntxtEmployee
            // 
            fntxtEmployee.DisplayName = "";
            fntxtEmployee.Enabled = false;
            fntxtEmployee.HelpText = "";
            fntxtEmployee.IsChanged = false;
            fntxtEmployee.LabelText = "fntxtEmployee";
            fntxtEmployee.Location = new System.Drawing.Point(16, 9);
            fntxtEmployee.Name = "fntxtEmployee";
            fntxtEmployee.Size = new System.Drawing.Size(400, 22);
            fntxtEmployee.TabIndex = 82;
            fntxtEmployee.Text = "fntxtEmployee";
            fntxtEmployee.TextIDLength = 30;
            fntxtEmployee.TextNameLength = 50;
            // 
            // fdtApprovedDate
            // 
            fdtApprovedDate.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            fdtApprovedDate.HelpText = "";
            fdtApprovedDate.IsChanged = false;
            fdtApprovedDate.LabelText = "fdtApprovedDate";
            fdtApprovedDate.Location = new System.Drawing.Point(16, 37);
            fdtApprovedDate.Name = "fdtApprovedDate";
            fdtApprovedDate.Size = new System.Drawing.Size(400, 22);
            fdtApprovedDate.TabIndex = 83;
            fdtApprovedDate.Text = "fdtApprovedDate";
            // 
            // fcbCurency
            // 
            fcbCurency.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            fcbCurency.HelpText = "";
            fcbCurency.IsChanged = false;
            fcbCurency.LabelText = "fcbCurency";
            fcbCurency.Location = new System.Drawing.Point(16, 65);
            fcbCurency.Name = "fcbCurency";
            fcbCurency.Size = new System.Drawing.Size(400, 22);
            fcbCurency.TabIndex = 84;
            fcbCurency.Text = "fcbCurency";
            // 
            // fckchIsAgency
            // 
            fckchIsAgency.HelpText = "";
            fckchIsAgency.LabelLenght = 120;
            fckchIsAgency.LabelText = "fckchIsAgency";
            fckchIsAgency.Location = new System.Drawing.Point(16, 93);
            fckchIsAgency.Name = "fckchIsAgency";
            fckchIsAgency.Size = new System.Drawing.Size(420, 22);
            fckchIsAgency.TabIndex = 91;
            fckchIsAgency.Text = "fckchIsAgency";
            // 
            // fntxtForecast_Amount
            // 
            fntxtForecast_Amount.HelpText = "";
            fntxtForecast_Amount.IsChanged = false;
            fntxtForecast_Amount.LabelText = "fntxtForecast_Amount";
            fntxtForecast_Amount.Location = new System.Drawing.Point(3, 168);
            fntxtForecast_Amount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtForecast_Amount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtForecast_Amount.Name = "fntxtForecast_Amount";
            fntxtForecast_Amount.Size = new System.Drawing.Size(400, 22);
            fntxtForecast_Amount.TabIndex = 92;
            fntxtForecast_Amount.Text = "fntxtForecast_Amount";
            // 
            // fntxtContract_Amount
            // 
            fntxtContract_Amount.HelpText = "";
            fntxtContract_Amount.IsChanged = false;
            fntxtContract_Amount.LabelLength = 120;
            fntxtContract_Amount.LabelText = "fntxtContract_Amount";
            fntxtContract_Amount.Location = new System.Drawing.Point(11, 171);
            fntxtContract_Amount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtContract_Amount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtContract_Amount.Name = "fntxtContract_Amount";
            fntxtContract_Amount.Size = new System.Drawing.Size(400, 22);
            fntxtContract_Amount.TabIndex = 90;
            fntxtContract_Amount.Text = "fntxtContract_Amount";
            // 
            // fntxtBonus_Amount
            // 
            fntxtBonus_Amount.Enabled = false;
            fntxtBonus_Amount.HelpText = "";
            fntxtBonus_Amount.IsChanged = false;
            fntxtBonus_Amount.LabelText = "fntxtCommissionNumber";
            fntxtBonus_Amount.Location = new System.Drawing.Point(3, 168);
            fntxtBonus_Amount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtBonus_Amount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtBonus_Amount.Name = "fntxtBonus_Amount";
            fntxtBonus_Amount.Size = new System.Drawing.Size(400, 22);
            fntxtBonus_Amount.TabIndex = 91;
            fntxtBonus_Amount.Text = "fntxtCommissionNumber";
            // 
            // fntxtAgency_Amount
            // 
            fntxtAgency_Amount.Enabled = false;
            fntxtAgency_Amount.HelpText = "";
            fntxtAgency_Amount.IsChanged = false;
            fntxtAgency_Amount.LabelLength = 120;
            fntxtAgency_Amount.LabelText = "fntxtContract_Amount";
            fntxtAgency_Amount.Location = new System.Drawing.Point(12, 171);
            fntxtAgency_Amount.Max = new decimal(new int[] { 99999999, 0, 0, 0 });
            fntxtAgency_Amount.Min = new decimal(new int[] { 999999, 0, 0, int.MinValue });
            fntxtAgency_Amount.Name = "fntxtAgency_Amount";
            fntxtAgency_Amount.Size = new System.Drawing.Size(400, 22);
            fntxtAgency_Amount.TabIndex = 92;
            fntxtAgency_Amount.Text = "fntxtContract_Amount";
            // 
            // FrmPr_Project_Job_Employee_EditDetail
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(885, 556);
            Name = "FrmPr_Project_Job_Employee_EditDetail";
            Text = "FrmPr_Project_Job_Employee_EditDetail";
            ((ISupportInitialize)palMain).EndInit();
            palMain.ResumeLayout(false);
            ((ISupportInitialize)gbcThongTinChung).EndInit();
            gbcThongTinChung.ResumeLayout(false);
            ((ISupportInitialize)gbcCashBonus).EndInit();
            gbcCashBonus.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
