/*
 * Edits application-wide accounting options that live in GARRERIAMain.SystemVars. The main
 * constructor builds the controls, restores the saved layout, binds the lookup combos to one
 * DataSet, copies each system variable into its control, and then runs a security check for the
 * OPTION function. Changes are written back only when cmdOK_Click calls SetValues, which writes
 * every control to its variable. Cancel just closes the form. The "..." buttons fill disabled text
 * boxes through GetItems.GetList. COSTING_BY_MONTH is shown inverted and saved inverted, so the
 * two inversions cancel out on a round trip.
 */
using System;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Controls;

namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// Options dialog built on FrmBaseForm. The inherited groupBox holds the Save and Cancel
    /// buttons, and panel1 holds a single tab with three groups of settings.
    /// </summary>
    public class FrmOptionAcc : FrmBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl panel1;
        private DevExpress.XtraTab.XtraTabPage tabConfig;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupConfig;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkDisplay_Data_By_Year;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkUnit_Price_By_Class;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkLast_Record_On_Load;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkNew_Record_On_Load;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupAccountConfig;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtAccount_Id_Cltg_Expense;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkCost_Method_By_Item_Class;
        private GARRERIA.Base.Controls.GARRERIATextCom txtAccount_Id_Deferred_Expense;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtAccount_Id_Cltg_Income;
        private GARRERIA.Base.Controls.GARRERIAButton cmdCancel;
        private GARRERIA.Base.Controls.GARRERIAButton cmdOK;
        private GARRERIA.Base.Controls.GARRERIAButton cmdAccount_Id_Deferred_Expense;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtCurrency_Id_Vnd;
        private GARRERIA.Base.Controls.GARRERIAComboCom txtGeneric_Customer_Id;
        private GARRERIA.Base.Controls.GARRERIAGroupBox groupAverageCost;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReceive_Tran_Id_Applied;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReceive_Tran_Id_Applied;
        private GARRERIA.Base.Controls.GARRERIAButton cmdIssue_Tran_Id_Not_Applied;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIssue_Tran_Id_Not_Applied;
        private GARRERIA.Base.Controls.GARRERIAButton cmdReceive_Tran_Id_Not_Calculated;
        private GARRERIA.Base.Controls.GARRERIATextCom txtReceive_Tran_Id_Not_Calculated;
        private GARRERIA.Base.Controls.GARRERIAButton cmdIssue_Tran_Id_Not_Calculated;
        private GARRERIA.Base.Controls.GARRERIATextCom txtIssue_Tran_Id_Not_Calculated;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkVat_Journal_Summary;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkDetailed_Permission;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkDRAFT_STATUS_ON_NEW;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkIS_SUM_WAREHOUSE_TRAN_OUTPUT;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkUnit_Price_By_Pr_Detail;
        private GARRERIA.Base.Controls.GARRERIACheckCom chkCOSTING_BY_MONTH;
        /// <summary>
        /// Day picker for DATE_RECORD_FA_DEPRECIATION. InitializeComponent limits it to 0 through
        /// 28, and the decimal built from {28,0,0,0} equals 28.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAUpDownCom txtDATE_RECORD_FA_DEPRECIATION;

        //#REGION Contructors
        //1. Constructors
        public FrmOptionAcc()
        {
            // Creates the controls only. No layout, lookup data, stored values or security check
            // are loaded on this path.
            InitializeComponent();
        }

        public FrmOptionAcc(GARRERIAMain garreriaMain)
            : base(garreriaMain, true)
        {
            // The controls must exist before LoadLayout, SetControls or LoadValues touch them.
            InitializeComponent();
            base.LoadLayout();
            SetControls();
            // Runs after SetControls so each combo already has its lookup table when LoadValues
            // assigns its EditValue.
            LoadValues();
            // Checks the ExecuteAction right on the OPTION function with an empty extra argument,
            // after the form has already been filled.
            GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.OPTION, DataAction.ExecuteAction, String.Empty);
        }

        private void SetControls()
        {
            // All four lookup tables go into this one DataSet, and the combos look their table up
            // in it by name.
            System.Data.DataSet dsData = new System.Data.DataSet();
            GARRERIAMain.TableManager.LoadLocalizedTable(dsData, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "1=1");
            // The filter 1=0 matches no rows, so DM_PR_DETAIL arrives with its columns but empty,
            // and txtGeneric_Customer_Id gets no entries to list.
            GARRERIAMain.TableManager.LoadTableByFilter(dsData, "DM_PR_DETAIL", "1=0");
            GARRERIAMain.TableManager.LoadOrganizationTable(dsData, "DM_CURRENCY");
            // SYS_TRAN rows whose TRAN_CLASS is 'SYSTEM' are left out.
            GARRERIAMain.TableManager.LoadTableByFilter(dsData, "SYS_TRAN", "TRAN_CLASS <> 'SYSTEM'");

            // Binds the combo to DM_ACCOUNT, storing ACCOUNT_ID as the value and showing
            // ACCOUNT_NAME. txtAccount_Id_Cltg_Income below uses the same table and columns.
            txtAccount_Id_Cltg_Expense.Set(GARRERIAMain, "DM_ACCOUNT", dsData, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
            txtAccount_Id_Cltg_Income.Set(GARRERIAMain, "DM_ACCOUNT", dsData, "ACCOUNT_ID", "ACCOUNT_NAME", ComboComType.NameOnly, false);
            txtCurrency_Id_Vnd.Set(GARRERIAMain, "DM_CURRENCY", dsData, "CURRENCY_ID", "CURRENCY_NAME", ComboComType.NameOnly, false);
            txtGeneric_Customer_Id.Set(GARRERIAMain, "DM_PR_DETAIL", dsData, "PR_DETAIL_ID", "PR_DETAIL_NAME", ComboComType.NameOnly, false);
        }

        /// <summary>
        /// Copies stored variables into the controls. Each boolean is unboxed with a cast, so a
        /// variable that comes back null throws NullReferenceException, and one holding any other
        /// type throws InvalidCastException.
        /// </summary>
        private void LoadValues()
        {
            chkCost_Method_By_Item_Class.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("COST_METHOD_BY_ITEM_CLASS");
            chkDisplay_Data_By_Year.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("DISPLAY_DATA_BY_YEAR");
            chkLast_Record_On_Load.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD");
            chkNew_Record_On_Load.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD");
            chkUnit_Price_By_Class.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("UNIT_PRICE_BY_CLASS");
            chkUnit_Price_By_Pr_Detail.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("UNIT_PRICE_BY_PR_DETAIL");
            chkVat_Journal_Summary.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("VAT_JOURNAL_SUMMARY");
            chkDetailed_Permission.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION");
            chkDRAFT_STATUS_ON_NEW.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("DRAFT_STATUS_ON_NEW");
            chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("IS_SUM_WAREHOUSE_TRAN_OUTPUT");

            chkCOSTING_BY_MONTH.CheckBox.Checked = (bool)GARRERIAMain.SystemVars.GetSystemVar("COSTING_BY_MONTH") ? false : true;

            // Combos and text boxes receive the raw stored object. SetValues later writes it back
            // as a string.
            this.txtAccount_Id_Cltg_Expense.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_EXPENSE");
            this.txtAccount_Id_Cltg_Income.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_CLTG_INCOME");
            this.txtGeneric_Customer_Id.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID");
            this.txtCurrency_Id_Vnd.ComboBox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND");

            this.txtAccount_Id_Deferred_Expense.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ACCOUNT_ID_DEFERRED_EXPENSE");

            this.txtReceive_Tran_Id_Not_Calculated.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED");
            this.txtIssue_Tran_Id_Not_Calculated.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED");
            this.txtReceive_Tran_Id_Applied.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED");
            this.txtIssue_Tran_Id_Not_Applied.Textbox.EditValue = GARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED");

            this.txtDATE_RECORD_FA_DEPRECIATION.UpDown.EditValue = GARRERIAMain.SystemVars.GetSystemVar("DATE_RECORD_FA_DEPRECIATION");
        }

        /// <summary>
        /// Writes every control back in the same order LoadValues reads them, with no validation.
        /// If any EditValue is null, its ToString call throws. The variables set before that point
        /// have already been written, and the exception reaches cmdOK_Click.
        /// </summary>
        private void SetValues()
        {
            GARRERIAMain.SystemVars.SetSystemVarBool("COST_METHOD_BY_ITEM_CLASS", this.chkCost_Method_By_Item_Class.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("DISPLAY_DATA_BY_YEAR", this.chkDisplay_Data_By_Year.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("LAST_RECORD_ON_LOAD", this.chkLast_Record_On_Load.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("NEW_RECORD_ON_LOAD", this.chkNew_Record_On_Load.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("UNIT_PRICE_BY_CLASS", this.chkUnit_Price_By_Class.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("UNIT_PRICE_BY_PR_DETAIL", this.chkUnit_Price_By_Pr_Detail.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("VAT_JOURNAL_SUMMARY", this.chkVat_Journal_Summary.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("DETAILED_PERMISSION", this.chkDetailed_Permission.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("DRAFT_STATUS_ON_NEW", this.chkDRAFT_STATUS_ON_NEW.CheckBox.Checked);
            GARRERIAMain.SystemVars.SetSystemVarBool("IS_SUM_WAREHOUSE_TRAN_OUTPUT", this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.CheckBox.Checked);

            // Example: stored false shows as checked, and saving checked writes !true, which is
            // false, so the stored value is unchanged.
            GARRERIAMain.SystemVars.SetSystemVarBool("COSTING_BY_MONTH", this.chkCOSTING_BY_MONTH.CheckBox.Checked ? false : true);

            GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNT_ID_CLTG_EXPENSE", this.txtAccount_Id_Cltg_Expense.ComboBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNT_ID_CLTG_INCOME", this.txtAccount_Id_Cltg_Income.ComboBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("GENERIC_CUSTOMER_ID", this.txtGeneric_Customer_Id.ComboBox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("CURRENCY_ID_VND", this.txtCurrency_Id_Vnd.ComboBox.EditValue.ToString());

            GARRERIAMain.SystemVars.SetSystemVarString("ACCOUNT_ID_DEFERRED_EXPENSE", this.txtAccount_Id_Deferred_Expense.Textbox.EditValue.ToString());

            GARRERIAMain.SystemVars.SetSystemVarString("RECEIVE_TRAN_ID_NOT_CALCULATED", this.txtReceive_Tran_Id_Not_Calculated.Textbox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("ISSUE_TRAN_ID_NOT_CALCULATED", this.txtIssue_Tran_Id_Not_Calculated.Textbox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("RECEIVE_TRAN_ID_APPLIED", this.txtReceive_Tran_Id_Applied.Textbox.EditValue.ToString());
            GARRERIAMain.SystemVars.SetSystemVarString("ISSUE_TRAN_ID_NOT_APPLIED", this.txtIssue_Tran_Id_Not_Applied.Textbox.EditValue.ToString());

            // The day number is saved as a string, for example 15 becomes "15", even though
            // LoadValues assigns the object as read.
            GARRERIAMain.SystemVars.SetSystemVarString("DATE_RECORD_FA_DEPRECIATION", this.txtDATE_RECORD_FA_DEPRECIATION.UpDown.EditValue.ToString());
        }

        /// <summary>
        /// txtAccount_Id_Deferred_Expense is disabled in InitializeComponent, so this picker is the
        /// only way to change it. GetList is given the DM_ACCOUNT table name and the target text
        /// box.
        /// </summary>
        private void cmdAccount_Id_Deferred_Expense_Click(object sender, EventArgs e)
        {
            GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, "DM_ACCOUNT", this.txtAccount_Id_Deferred_Expense.Textbox);
        }

        private void cmdReceive_Tran_Id_Not_Calculated_Click(object sender, EventArgs e)
        {
            // The four SYS_TRAN pickers follow the same pattern. Each one passes its own disabled
            // text box to GetList.
            GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, "SYS_TRAN", this.txtReceive_Tran_Id_Not_Calculated.Textbox);
        }

        private void cmdIssue_Tran_Id_Not_Calculated_Click(object sender, EventArgs e)
        {
            GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, "SYS_TRAN", this.txtIssue_Tran_Id_Not_Calculated.Textbox);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            try
            {
                // SetValues runs before Close. If it throws, Close is skipped and the form stays
                // open with the user's edits still in place.
                SetValues();
                Close();
            }
            catch (Exception ex)
            {
                // The exception is passed to the application's exception manager instead of
                // reaching the button's event dispatcher.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling SetValues, so control changes are not written to SystemVars.
            this.Close();
        }

        private void cmdIssue_Tran_Id_Not_Applied_Click(object sender, EventArgs e)
        {
            GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, "SYS_TRAN", this.txtIssue_Tran_Id_Not_Applied.Textbox);
        }

        private void cmdReceive_Tran_Id_Applied_Click(object sender, EventArgs e)
        {
            GARRERIA.Base.Classes.GetItems.GetList(GARRERIAMain, "SYS_TRAN", this.txtReceive_Tran_Id_Applied.Textbox);
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null and the call comes from Dispose
            // rather than a finalizer. Base disposal runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control, including all button Click handlers.
        /// groupBox is inherited and docked at the bottom, panel1 fills the rest of the form, and
        /// SetChildIndex sets their order in the form's Controls collection.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabConfig = new DevExpress.XtraTab.XtraTabPage();
            this.groupAverageCost = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.cmdReceive_Tran_Id_Applied = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtReceive_Tran_Id_Applied = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdIssue_Tran_Id_Not_Applied = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtIssue_Tran_Id_Not_Applied = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdReceive_Tran_Id_Not_Calculated = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtReceive_Tran_Id_Not_Calculated = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cmdIssue_Tran_Id_Not_Calculated = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtIssue_Tran_Id_Not_Calculated = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.groupAccountConfig = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chkVat_Journal_Summary = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.txtDATE_RECORD_FA_DEPRECIATION = new GARRERIA.Base.Controls.GARRERIAUpDownCom();
            this.cmdAccount_Id_Deferred_Expense = new GARRERIA.Base.Controls.GARRERIAButton();
            this.txtCurrency_Id_Vnd = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtGeneric_Customer_Id = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAccount_Id_Deferred_Expense = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.txtAccount_Id_Cltg_Income = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.txtAccount_Id_Cltg_Expense = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.groupConfig = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.chkCOSTING_BY_MONTH = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkUnit_Price_By_Pr_Detail = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkLast_Record_On_Load = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkNew_Record_On_Load = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkDRAFT_STATUS_ON_NEW = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkDisplay_Data_By_Year = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkCost_Method_By_Item_Class = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkUnit_Price_By_Class = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.chkDetailed_Permission = new GARRERIA.Base.Controls.GARRERIACheckCom();
            this.cmdCancel = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmdOK = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAverageCost)).BeginInit();
            this.groupAverageCost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAccountConfig)).BeginInit();
            this.groupAccountConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupConfig)).BeginInit();
            this.groupConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox.Appearance.Options.UseBackColor = true;
            this.groupBox.Controls.Add(this.cmdOK);
            this.groupBox.Controls.Add(this.cmdCancel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox.Location = new System.Drawing.Point(0, 395);
            this.groupBox.LookAndFeel.SkinName = "Xmas 2008 Blue";
            this.groupBox.Size = new System.Drawing.Size(659, 45);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.SelectedTabPage = this.tabConfig;
            this.panel1.Size = new System.Drawing.Size(659, 440);
            this.panel1.TabIndex = 4;
            this.panel1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabConfig});
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.groupAverageCost);
            this.tabConfig.Controls.Add(this.groupAccountConfig);
            this.tabConfig.Controls.Add(this.groupConfig);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new System.Drawing.Size(653, 413);
            this.tabConfig.Text = "Cấu hình phần mềm kế toán";
            // 
            // groupAverageCost
            // 
            this.groupAverageCost.Controls.Add(this.cmdReceive_Tran_Id_Applied);
            this.groupAverageCost.Controls.Add(this.txtReceive_Tran_Id_Applied);
            this.groupAverageCost.Controls.Add(this.cmdIssue_Tran_Id_Not_Applied);
            this.groupAverageCost.Controls.Add(this.txtIssue_Tran_Id_Not_Applied);
            this.groupAverageCost.Controls.Add(this.cmdReceive_Tran_Id_Not_Calculated);
            this.groupAverageCost.Controls.Add(this.txtReceive_Tran_Id_Not_Calculated);
            this.groupAverageCost.Controls.Add(this.cmdIssue_Tran_Id_Not_Calculated);
            this.groupAverageCost.Controls.Add(this.txtIssue_Tran_Id_Not_Calculated);
            this.groupAverageCost.Location = new System.Drawing.Point(5, 260);
            this.groupAverageCost.Name = "groupAverageCost";
            this.groupAverageCost.Size = new System.Drawing.Size(639, 74);
            this.groupAverageCost.TabIndex = 40;
            this.groupAverageCost.Text = "Khai báo tính giá vốn";
            // 
            // cmdReceive_Tran_Id_Applied
            // 
            this.cmdReceive_Tran_Id_Applied.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReceive_Tran_Id_Applied.HelpText = "";
            this.cmdReceive_Tran_Id_Applied.Location = new System.Drawing.Point(607, 46);
            this.cmdReceive_Tran_Id_Applied.Name = "cmdReceive_Tran_Id_Applied";
            this.cmdReceive_Tran_Id_Applied.Size = new System.Drawing.Size(25, 23);
            this.cmdReceive_Tran_Id_Applied.TabIndex = 60;
            this.cmdReceive_Tran_Id_Applied.Text = "...";
            this.cmdReceive_Tran_Id_Applied.Click += new System.EventHandler(this.cmdReceive_Tran_Id_Applied_Click);
            // 
            // txtReceive_Tran_Id_Applied
            // 
            this.txtReceive_Tran_Id_Applied.BackColor = System.Drawing.Color.Transparent;
            this.txtReceive_Tran_Id_Applied.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReceive_Tran_Id_Applied.Enabled = false;
            this.txtReceive_Tran_Id_Applied.HelpText = "";
            this.txtReceive_Tran_Id_Applied.LabelLength = 140;
            this.txtReceive_Tran_Id_Applied.LabelText = "Mã nhập kho áp giá";
            this.txtReceive_Tran_Id_Applied.Location = new System.Drawing.Point(357, 47);
            this.txtReceive_Tran_Id_Applied.Name = "txtReceive_Tran_Id_Applied";
            this.txtReceive_Tran_Id_Applied.Size = new System.Drawing.Size(249, 21);
            this.txtReceive_Tran_Id_Applied.TabIndex = 59;
            this.txtReceive_Tran_Id_Applied.Text = "Mã nhập kho áp giá";
            // 
            // cmdIssue_Tran_Id_Not_Applied
            // 
            this.cmdIssue_Tran_Id_Not_Applied.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdIssue_Tran_Id_Not_Applied.HelpText = "";
            this.cmdIssue_Tran_Id_Not_Applied.Location = new System.Drawing.Point(249, 46);
            this.cmdIssue_Tran_Id_Not_Applied.Name = "cmdIssue_Tran_Id_Not_Applied";
            this.cmdIssue_Tran_Id_Not_Applied.Size = new System.Drawing.Size(25, 23);
            this.cmdIssue_Tran_Id_Not_Applied.TabIndex = 58;
            this.cmdIssue_Tran_Id_Not_Applied.Text = "...";
            this.cmdIssue_Tran_Id_Not_Applied.Click += new System.EventHandler(this.cmdIssue_Tran_Id_Not_Applied_Click);
            // 
            // txtIssue_Tran_Id_Not_Applied
            // 
            this.txtIssue_Tran_Id_Not_Applied.BackColor = System.Drawing.Color.Transparent;
            this.txtIssue_Tran_Id_Not_Applied.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIssue_Tran_Id_Not_Applied.Enabled = false;
            this.txtIssue_Tran_Id_Not_Applied.HelpText = "";
            this.txtIssue_Tran_Id_Not_Applied.LabelLength = 140;
            this.txtIssue_Tran_Id_Not_Applied.LabelText = "Mã xuất kho không áp giá";
            this.txtIssue_Tran_Id_Not_Applied.Location = new System.Drawing.Point(5, 47);
            this.txtIssue_Tran_Id_Not_Applied.Name = "txtIssue_Tran_Id_Not_Applied";
            this.txtIssue_Tran_Id_Not_Applied.Size = new System.Drawing.Size(243, 21);
            this.txtIssue_Tran_Id_Not_Applied.TabIndex = 57;
            this.txtIssue_Tran_Id_Not_Applied.Text = "Mã xuất kho không áp giá";
            // 
            // cmdReceive_Tran_Id_Not_Calculated
            // 
            this.cmdReceive_Tran_Id_Not_Calculated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdReceive_Tran_Id_Not_Calculated.HelpText = "";
            this.cmdReceive_Tran_Id_Not_Calculated.Location = new System.Drawing.Point(606, 22);
            this.cmdReceive_Tran_Id_Not_Calculated.Name = "cmdReceive_Tran_Id_Not_Calculated";
            this.cmdReceive_Tran_Id_Not_Calculated.Size = new System.Drawing.Size(25, 23);
            this.cmdReceive_Tran_Id_Not_Calculated.TabIndex = 56;
            this.cmdReceive_Tran_Id_Not_Calculated.Text = "...";
            this.cmdReceive_Tran_Id_Not_Calculated.Click += new System.EventHandler(this.cmdReceive_Tran_Id_Not_Calculated_Click);
            // 
            // txtReceive_Tran_Id_Not_Calculated
            // 
            this.txtReceive_Tran_Id_Not_Calculated.BackColor = System.Drawing.Color.Transparent;
            this.txtReceive_Tran_Id_Not_Calculated.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtReceive_Tran_Id_Not_Calculated.Enabled = false;
            this.txtReceive_Tran_Id_Not_Calculated.HelpText = "";
            this.txtReceive_Tran_Id_Not_Calculated.LabelLength = 140;
            this.txtReceive_Tran_Id_Not_Calculated.LabelText = "Mã nhập kho không tính giá";
            this.txtReceive_Tran_Id_Not_Calculated.Location = new System.Drawing.Point(356, 23);
            this.txtReceive_Tran_Id_Not_Calculated.Name = "txtReceive_Tran_Id_Not_Calculated";
            this.txtReceive_Tran_Id_Not_Calculated.Size = new System.Drawing.Size(249, 21);
            this.txtReceive_Tran_Id_Not_Calculated.TabIndex = 55;
            this.txtReceive_Tran_Id_Not_Calculated.Text = "Mã nhập kho không tính giá";
            // 
            // cmdIssue_Tran_Id_Not_Calculated
            // 
            this.cmdIssue_Tran_Id_Not_Calculated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdIssue_Tran_Id_Not_Calculated.HelpText = "";
            this.cmdIssue_Tran_Id_Not_Calculated.Location = new System.Drawing.Point(249, 22);
            this.cmdIssue_Tran_Id_Not_Calculated.Name = "cmdIssue_Tran_Id_Not_Calculated";
            this.cmdIssue_Tran_Id_Not_Calculated.Size = new System.Drawing.Size(25, 23);
            this.cmdIssue_Tran_Id_Not_Calculated.TabIndex = 54;
            this.cmdIssue_Tran_Id_Not_Calculated.Text = "...";
            this.cmdIssue_Tran_Id_Not_Calculated.Click += new System.EventHandler(this.cmdIssue_Tran_Id_Not_Calculated_Click);
            // 
            // txtIssue_Tran_Id_Not_Calculated
            // 
            this.txtIssue_Tran_Id_Not_Calculated.BackColor = System.Drawing.Color.Transparent;
            this.txtIssue_Tran_Id_Not_Calculated.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtIssue_Tran_Id_Not_Calculated.Enabled = false;
            this.txtIssue_Tran_Id_Not_Calculated.HelpText = "";
            this.txtIssue_Tran_Id_Not_Calculated.LabelLength = 140;
            this.txtIssue_Tran_Id_Not_Calculated.LabelText = "Mã xuất kho không tính giá";
            this.txtIssue_Tran_Id_Not_Calculated.Location = new System.Drawing.Point(5, 23);
            this.txtIssue_Tran_Id_Not_Calculated.Name = "txtIssue_Tran_Id_Not_Calculated";
            this.txtIssue_Tran_Id_Not_Calculated.Size = new System.Drawing.Size(243, 21);
            this.txtIssue_Tran_Id_Not_Calculated.TabIndex = 53;
            this.txtIssue_Tran_Id_Not_Calculated.Text = "Mã xuất kho không tính giá";
            // 
            // groupAccountConfig
            // 
            this.groupAccountConfig.Controls.Add(this.chkVat_Journal_Summary);
            this.groupAccountConfig.Controls.Add(this.txtDATE_RECORD_FA_DEPRECIATION);
            this.groupAccountConfig.Controls.Add(this.cmdAccount_Id_Deferred_Expense);
            this.groupAccountConfig.Controls.Add(this.txtCurrency_Id_Vnd);
            this.groupAccountConfig.Controls.Add(this.txtGeneric_Customer_Id);
            this.groupAccountConfig.Controls.Add(this.txtAccount_Id_Deferred_Expense);
            this.groupAccountConfig.Controls.Add(this.txtAccount_Id_Cltg_Income);
            this.groupAccountConfig.Controls.Add(this.txtAccount_Id_Cltg_Expense);
            this.groupAccountConfig.Location = new System.Drawing.Point(5, 126);
            this.groupAccountConfig.Name = "groupAccountConfig";
            this.groupAccountConfig.Size = new System.Drawing.Size(639, 116);
            this.groupAccountConfig.TabIndex = 39;
            this.groupAccountConfig.Text = "Các khai báo nghiệp vụ";
            // 
            // chkVat_Journal_Summary
            // 
            this.chkVat_Journal_Summary.BackColor = System.Drawing.Color.Transparent;
            this.chkVat_Journal_Summary.HelpText = "";
            this.chkVat_Journal_Summary.LabelLenght = 249;
            this.chkVat_Journal_Summary.LabelText = "Bảng kê thuế tổng hợp theo hóa đơn";
            this.chkVat_Journal_Summary.Location = new System.Drawing.Point(361, 47);
            this.chkVat_Journal_Summary.Name = "chkVat_Journal_Summary";
            this.chkVat_Journal_Summary.Size = new System.Drawing.Size(269, 21);
            this.chkVat_Journal_Summary.TabIndex = 58;
            this.chkVat_Journal_Summary.Text = "Bảng kê thuế tổng hợp theo hóa đơn";
            // 
            // txtDATE_RECORD_FA_DEPRECIATION
            // 
            this.txtDATE_RECORD_FA_DEPRECIATION.BackColor = System.Drawing.Color.Transparent;
            this.txtDATE_RECORD_FA_DEPRECIATION.HelpText = "";
            this.txtDATE_RECORD_FA_DEPRECIATION.LabelText = "Ngày ghi sổ KH";
            this.txtDATE_RECORD_FA_DEPRECIATION.Location = new System.Drawing.Point(5, 72);
            this.txtDATE_RECORD_FA_DEPRECIATION.MaxValue = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.txtDATE_RECORD_FA_DEPRECIATION.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDATE_RECORD_FA_DEPRECIATION.Name = "txtDATE_RECORD_FA_DEPRECIATION";
            this.txtDATE_RECORD_FA_DEPRECIATION.Size = new System.Drawing.Size(178, 21);
            this.txtDATE_RECORD_FA_DEPRECIATION.TabIndex = 59;
            this.txtDATE_RECORD_FA_DEPRECIATION.Text = "Ngày ghi sổ KH";
            // 
            // cmdAccount_Id_Deferred_Expense
            // 
            this.cmdAccount_Id_Deferred_Expense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdAccount_Id_Deferred_Expense.HelpText = "";
            this.cmdAccount_Id_Deferred_Expense.Location = new System.Drawing.Point(165, 45);
            this.cmdAccount_Id_Deferred_Expense.Name = "cmdAccount_Id_Deferred_Expense";
            this.cmdAccount_Id_Deferred_Expense.Size = new System.Drawing.Size(25, 23);
            this.cmdAccount_Id_Deferred_Expense.TabIndex = 55;
            this.cmdAccount_Id_Deferred_Expense.Text = "...";
            this.cmdAccount_Id_Deferred_Expense.Click += new System.EventHandler(this.cmdAccount_Id_Deferred_Expense_Click);
            // 
            // txtCurrency_Id_Vnd
            // 
            this.txtCurrency_Id_Vnd.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id_Vnd.HelpText = "";
            this.txtCurrency_Id_Vnd.IsChanged = false;
            this.txtCurrency_Id_Vnd.LabelLength = 60;
            this.txtCurrency_Id_Vnd.LabelText = "Mã ttệ VND:";
            this.txtCurrency_Id_Vnd.Location = new System.Drawing.Point(217, 46);
            this.txtCurrency_Id_Vnd.Name = "txtCurrency_Id_Vnd";
            this.txtCurrency_Id_Vnd.Size = new System.Drawing.Size(116, 21);
            this.txtCurrency_Id_Vnd.TabIndex = 54;
            this.txtCurrency_Id_Vnd.Text = "Mã ttệ VND:";
            // 
            // txtGeneric_Customer_Id
            // 
            this.txtGeneric_Customer_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtGeneric_Customer_Id.HelpText = "";
            this.txtGeneric_Customer_Id.IsChanged = false;
            this.txtGeneric_Customer_Id.LabelLength = 100;
            this.txtGeneric_Customer_Id.LabelText = "Mã khách vãng lai:";
            this.txtGeneric_Customer_Id.Location = new System.Drawing.Point(449, 23);
            this.txtGeneric_Customer_Id.Name = "txtGeneric_Customer_Id";
            this.txtGeneric_Customer_Id.Size = new System.Drawing.Size(181, 21);
            this.txtGeneric_Customer_Id.TabIndex = 48;
            this.txtGeneric_Customer_Id.Text = "Mã khách vãng lai:";
            // 
            // txtAccount_Id_Deferred_Expense
            // 
            this.txtAccount_Id_Deferred_Expense.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Deferred_Expense.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAccount_Id_Deferred_Expense.Enabled = false;
            this.txtAccount_Id_Deferred_Expense.HelpText = "";
            this.txtAccount_Id_Deferred_Expense.LabelLength = 90;
            this.txtAccount_Id_Deferred_Expense.LabelText = "Tk phân bổ CCDC";
            this.txtAccount_Id_Deferred_Expense.Location = new System.Drawing.Point(4, 46);
            this.txtAccount_Id_Deferred_Expense.Name = "txtAccount_Id_Deferred_Expense";
            this.txtAccount_Id_Deferred_Expense.Size = new System.Drawing.Size(159, 21);
            this.txtAccount_Id_Deferred_Expense.TabIndex = 45;
            this.txtAccount_Id_Deferred_Expense.Text = "Tk phân bổ CCDC";
            // 
            // txtAccount_Id_Cltg_Income
            // 
            this.txtAccount_Id_Cltg_Income.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Cltg_Income.HelpText = "";
            this.txtAccount_Id_Cltg_Income.IsChanged = false;
            this.txtAccount_Id_Cltg_Income.LabelLength = 100;
            this.txtAccount_Id_Cltg_Income.LabelText = "Tk doanh thu CLTG:";
            this.txtAccount_Id_Cltg_Income.Location = new System.Drawing.Point(189, 23);
            this.txtAccount_Id_Cltg_Income.Name = "txtAccount_Id_Cltg_Income";
            this.txtAccount_Id_Cltg_Income.Size = new System.Drawing.Size(189, 21);
            this.txtAccount_Id_Cltg_Income.TabIndex = 44;
            this.txtAccount_Id_Cltg_Income.Text = "Tk doanh thu CLTG:";
            // 
            // txtAccount_Id_Cltg_Expense
            // 
            this.txtAccount_Id_Cltg_Expense.BackColor = System.Drawing.Color.Transparent;
            this.txtAccount_Id_Cltg_Expense.HelpText = "";
            this.txtAccount_Id_Cltg_Expense.IsChanged = false;
            this.txtAccount_Id_Cltg_Expense.LabelText = "Tk chi phí CLTG:";
            this.txtAccount_Id_Cltg_Expense.Location = new System.Drawing.Point(5, 23);
            this.txtAccount_Id_Cltg_Expense.Name = "txtAccount_Id_Cltg_Expense";
            this.txtAccount_Id_Cltg_Expense.Size = new System.Drawing.Size(178, 21);
            this.txtAccount_Id_Cltg_Expense.TabIndex = 43;
            this.txtAccount_Id_Cltg_Expense.Text = "Tk chi phí CLTG:";
            // 
            // groupConfig
            // 
            this.groupConfig.Controls.Add(this.chkCOSTING_BY_MONTH);
            this.groupConfig.Controls.Add(this.chkUnit_Price_By_Pr_Detail);
            this.groupConfig.Controls.Add(this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT);
            this.groupConfig.Controls.Add(this.chkLast_Record_On_Load);
            this.groupConfig.Controls.Add(this.chkNew_Record_On_Load);
            this.groupConfig.Controls.Add(this.chkDRAFT_STATUS_ON_NEW);
            this.groupConfig.Controls.Add(this.chkDisplay_Data_By_Year);
            this.groupConfig.Controls.Add(this.chkCost_Method_By_Item_Class);
            this.groupConfig.Controls.Add(this.chkUnit_Price_By_Class);
            this.groupConfig.Controls.Add(this.chkDetailed_Permission);
            this.groupConfig.Location = new System.Drawing.Point(5, 12);
            this.groupConfig.Name = "groupConfig";
            this.groupConfig.Size = new System.Drawing.Size(639, 103);
            this.groupConfig.TabIndex = 38;
            this.groupConfig.Text = "Các khai báo chương trình";
            // 
            // chkCOSTING_BY_MONTH
            // 
            this.chkCOSTING_BY_MONTH.BackColor = System.Drawing.Color.Transparent;
            this.chkCOSTING_BY_MONTH.HelpText = "";
            this.chkCOSTING_BY_MONTH.LabelLenght = 127;
            this.chkCOSTING_BY_MONTH.LabelText = "Hạch toán theo quý";
            this.chkCOSTING_BY_MONTH.Location = new System.Drawing.Point(268, 77);
            this.chkCOSTING_BY_MONTH.Name = "chkCOSTING_BY_MONTH";
            this.chkCOSTING_BY_MONTH.Size = new System.Drawing.Size(147, 21);
            this.chkCOSTING_BY_MONTH.TabIndex = 38;
            this.chkCOSTING_BY_MONTH.Text = "Hạch toán theo quý";
            // 
            // chkUnit_Price_By_Pr_Detail
            // 
            this.chkUnit_Price_By_Pr_Detail.BackColor = System.Drawing.Color.Transparent;
            this.chkUnit_Price_By_Pr_Detail.HelpText = "";
            this.chkUnit_Price_By_Pr_Detail.LabelLenght = 143;
            this.chkUnit_Price_By_Pr_Detail.LabelText = "Khai báo giá bán theo khách";
            this.chkUnit_Price_By_Pr_Detail.Location = new System.Drawing.Point(207, 50);
            this.chkUnit_Price_By_Pr_Detail.Name = "chkUnit_Price_By_Pr_Detail";
            this.chkUnit_Price_By_Pr_Detail.Size = new System.Drawing.Size(163, 21);
            this.chkUnit_Price_By_Pr_Detail.TabIndex = 37;
            this.chkUnit_Price_By_Pr_Detail.Text = "Khai báo giá bán theo khách";
            // 
            // chkIS_SUM_WAREHOUSE_TRAN_OUTPUT
            // 
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.BackColor = System.Drawing.Color.Transparent;
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.HelpText = "";
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.LabelLenght = 172;
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.LabelText = "Nhóm hàng hóa trên phiếu xuất kho";
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.Location = new System.Drawing.Point(5, 77);
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.Name = "chkIS_SUM_WAREHOUSE_TRAN_OUTPUT";
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.Size = new System.Drawing.Size(192, 21);
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.TabIndex = 36;
            this.chkIS_SUM_WAREHOUSE_TRAN_OUTPUT.Text = "Nhóm hàng hóa trên phiếu xuất kho";
            // 
            // chkLast_Record_On_Load
            // 
            this.chkLast_Record_On_Load.BackColor = System.Drawing.Color.Transparent;
            this.chkLast_Record_On_Load.HelpText = "";
            this.chkLast_Record_On_Load.LabelLenght = 114;
            this.chkLast_Record_On_Load.LabelText = "Mở ctừ cuối khi vào";
            this.chkLast_Record_On_Load.Location = new System.Drawing.Point(176, 23);
            this.chkLast_Record_On_Load.Name = "chkLast_Record_On_Load";
            this.chkLast_Record_On_Load.Size = new System.Drawing.Size(134, 21);
            this.chkLast_Record_On_Load.TabIndex = 30;
            this.chkLast_Record_On_Load.Text = "Mở ctừ cuối khi vào";
            // 
            // chkNew_Record_On_Load
            // 
            this.chkNew_Record_On_Load.BackColor = System.Drawing.Color.Transparent;
            this.chkNew_Record_On_Load.HelpText = "";
            this.chkNew_Record_On_Load.LabelLenght = 107;
            this.chkNew_Record_On_Load.LabelText = "Tạo ctừ mới khi vào";
            this.chkNew_Record_On_Load.Location = new System.Drawing.Point(339, 23);
            this.chkNew_Record_On_Load.Name = "chkNew_Record_On_Load";
            this.chkNew_Record_On_Load.Size = new System.Drawing.Size(127, 21);
            this.chkNew_Record_On_Load.TabIndex = 31;
            this.chkNew_Record_On_Load.Text = "Tạo ctừ mới khi vào";
            // 
            // chkDRAFT_STATUS_ON_NEW
            // 
            this.chkDRAFT_STATUS_ON_NEW.BackColor = System.Drawing.Color.Transparent;
            this.chkDRAFT_STATUS_ON_NEW.HelpText = "";
            this.chkDRAFT_STATUS_ON_NEW.LabelLenght = 117;
            this.chkDRAFT_STATUS_ON_NEW.LabelText = "Draft khi thêm chứng từ";
            this.chkDRAFT_STATUS_ON_NEW.Location = new System.Drawing.Point(489, 23);
            this.chkDRAFT_STATUS_ON_NEW.Name = "chkDRAFT_STATUS_ON_NEW";
            this.chkDRAFT_STATUS_ON_NEW.Size = new System.Drawing.Size(137, 21);
            this.chkDRAFT_STATUS_ON_NEW.TabIndex = 35;
            this.chkDRAFT_STATUS_ON_NEW.Text = "Draft khi thêm chứng từ";
            // 
            // chkDisplay_Data_By_Year
            // 
            this.chkDisplay_Data_By_Year.BackColor = System.Drawing.Color.Transparent;
            this.chkDisplay_Data_By_Year.HelpText = "";
            this.chkDisplay_Data_By_Year.LabelLenght = 113;
            this.chkDisplay_Data_By_Year.LabelText = "Tìm kiếm theo cả năm";
            this.chkDisplay_Data_By_Year.Location = new System.Drawing.Point(5, 23);
            this.chkDisplay_Data_By_Year.Name = "chkDisplay_Data_By_Year";
            this.chkDisplay_Data_By_Year.Size = new System.Drawing.Size(133, 21);
            this.chkDisplay_Data_By_Year.TabIndex = 29;
            this.chkDisplay_Data_By_Year.Text = "Tìm kiếm theo cả năm";
            // 
            // chkCost_Method_By_Item_Class
            // 
            this.chkCost_Method_By_Item_Class.BackColor = System.Drawing.Color.Transparent;
            this.chkCost_Method_By_Item_Class.HelpText = "";
            this.chkCost_Method_By_Item_Class.LabelLenght = 215;
            this.chkCost_Method_By_Item_Class.LabelText = "Phương pháp tính giá vốn theo nhóm hàng";
            this.chkCost_Method_By_Item_Class.Location = new System.Drawing.Point(391, 50);
            this.chkCost_Method_By_Item_Class.Name = "chkCost_Method_By_Item_Class";
            this.chkCost_Method_By_Item_Class.Size = new System.Drawing.Size(235, 21);
            this.chkCost_Method_By_Item_Class.TabIndex = 33;
            this.chkCost_Method_By_Item_Class.Text = "Phương pháp tính giá vốn theo nhóm hàng";
            // 
            // chkUnit_Price_By_Class
            // 
            this.chkUnit_Price_By_Class.BackColor = System.Drawing.Color.Transparent;
            this.chkUnit_Price_By_Class.HelpText = "";
            this.chkUnit_Price_By_Class.LabelLenght = 172;
            this.chkUnit_Price_By_Class.LabelText = "Khai báo giá bán theo nhóm khách";
            this.chkUnit_Price_By_Class.Location = new System.Drawing.Point(5, 50);
            this.chkUnit_Price_By_Class.Name = "chkUnit_Price_By_Class";
            this.chkUnit_Price_By_Class.Size = new System.Drawing.Size(192, 21);
            this.chkUnit_Price_By_Class.TabIndex = 32;
            this.chkUnit_Price_By_Class.Text = "Khai báo giá bán theo nhóm khách";
            // 
            // chkDetailed_Permission
            // 
            this.chkDetailed_Permission.BackColor = System.Drawing.Color.Transparent;
            this.chkDetailed_Permission.HelpText = "";
            this.chkDetailed_Permission.LabelLenght = 100;
            this.chkDetailed_Permission.LabelText = "Phân quyền chi tiết";
            this.chkDetailed_Permission.Location = new System.Drawing.Point(506, 77);
            this.chkDetailed_Permission.Name = "chkDetailed_Permission";
            this.chkDetailed_Permission.Size = new System.Drawing.Size(120, 21);
            this.chkDetailed_Permission.TabIndex = 34;
            this.chkDetailed_Permission.Text = "Phân quyền chi tiết";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.HelpText = "";
            this.cmdCancel.Location = new System.Drawing.Point(380, 11);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Bỏ qua";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOK.HelpText = "";
            this.cmdOK.Location = new System.Drawing.Point(271, 11);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "Lưu";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // FrmOptionAcc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 440);
            this.Controls.Add(this.panel1);
            this.Name = "FrmOptionAcc";
            this.Text = "Thông số hệ thống";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.groupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tabConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAverageCost)).EndInit();
            this.groupAverageCost.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAccountConfig)).EndInit();
            this.groupAccountConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupConfig)).EndInit();
            this.groupConfig.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
