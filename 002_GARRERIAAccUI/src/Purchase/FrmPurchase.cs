/*
 * Defines the Windows Forms screen for purchase vouchers, built on FrmBase2 and driven by a
 * PurchaseManager that holds the voucher data in a DataSet. Every constructor runs the same chain
 * of steps. It sets TranId, makes the form Name unique, and calls LoadData to create the manager.
 * It then binds the header controls and grid, builds the menu, grid and control state, applies the
 * saved layout and picks the focus control. LoadData must run before BindHeaderControls, because
 * the bindings read the manager's DataSet and purchase table name. Most constructors then open a
 * new or next record, depending on two system variables.
 */
using System;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccUI.Ledger;


namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase : FrmBase2
    {
        /// <summary>
        /// Ledger form reference kept by this form; it is not opened or assigned in the code here.
        /// </summary>
        private FrmLedger frmledger;
        protected GARRERIAShadowPanel groupPr_Detail;
        protected GARRERIAShadowPanel groupOther;
        protected GARRERIATextCom txtAddress;
        protected GARRERIATextCom txtContact_Person;
        protected GARRERIATextCom txtComments;
        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed view of base.ObjectManager, set in LoadData so members can reach
        /// PurchaseManager-specific parts such as the purchase table and LoadRecordWithPrkey
        /// without casting each time.
        /// </summary>
        protected PurchaseManager purchasemanager;
        protected GARRERIANameIDCom txtPr_Detail_Id;
        protected GARRERIATextCom txtTax_File_Number;
        protected GARRERIAShadowPanel groupContract;
        protected GARRERIANameIDCom txtPO_Tran_No;
        protected GARRERIATextCom txtVat_Tran_Serie;
        protected GARRERIATextCom txtVat_Tran_No;
        protected GARRERIADateCom txtVat_Tran_Date;
        protected GARRERIANameIDCom txtWarehouse_Id;
        protected GARRERIANameIDCom txtMarket_Id;
        protected GARRERIATextCom txtPr_Detail_Name;
        protected GARRERIAShadowPanel groupPayment;
        protected GARRERIAComboCom txtPayment_Method_Id;
        protected GARRERIAComboCom txtPayment_Term_Id;
        protected GARRERIADateCom txtPayment_Date;
        protected GARRERIAShadowPanel groupVoucher;
        protected GARRERIATextCom txtTran_No;
        protected GARRERIATextCom txtReference_No;
        protected GARRERIADateCom txtTran_Date;
        protected GARRERIAShadowPanel groupVat;
        protected GARRERIAShadowPanel groupWarehouse;
        protected GARRERIANameIDCom txtWarehouse_Id_Issue;
        protected GARRERIANameIDCom txtCurrency_Id;
        protected GARRERIANumericCom txtExchange_Rate;
        protected GARRERIANumericCom txtExchange_Rate_Extra;
        protected GARRERIANameIDCom txtEmployee_Id;
        protected GARRERIAComboCom cboVat_Purchase_Id;
        protected GARRERIAShadowPanel groupAmount;
        protected GARRERIAReadOnlyNumericCom txtPurchase_Cost;
        protected GARRERIAReadOnlyNumericCom txtCOG_Amount;
        protected GARRERIAReadOnlyNumericCom txtTotal_Amount_Orig;
        protected GARRERIAReadOnlyNumericCom txtTotal_Amount;
        protected GARRERIAShadowPanel groupBottom2;
        protected GARRERIAPercentCom txtImport_Tax;
        protected GARRERIANameIDCom txtAccount_Id_Debit_Import_Tax;
        protected GARRERIANameIDCom txtAccount_Id_Credit_Import_Tax;
        protected GARRERIAVatCom txtVat_Tax;
        protected GARRERIANameIDCom txtAccount_Id_Debit_Vat_Tax;
        protected GARRERIANameIDCom txtAccount_Id_Credit_Vat_Tax;
        protected GARRERIAShadowPanel groupBottom1;
        protected GARRERIAReadOnlyNumericCom txtAmount;
        protected GARRERIAPercentCom txtDiscount;
        protected GARRERIAReadOnlyNumericCom txtRemainAmount;
        protected GARRERIANameIDCom txtAccount_Id_Debit_Amount;
        protected GARRERIANameIDCom txtAccount_Id_Credit_Amount;
        protected GARRERIATextCom txtAccount_Id_Cogs_Credit;
        protected GARRERIATextCom txtAccount_Id_Cogs_Debit;
        protected GARRERIANameIDCom txtOrganization_ID;
        private GARRERIAComboCom cboStatus;
        protected GARRERIANameIDCom txtItem_Source_Id;
        protected GARRERIANameIDCom txtItem_Op_Id;
        protected GARRERIANameIDCom txtTax_Office_Id;
        protected GARRERIATextCom txtOrig_Tran_No;
        private GARRERIAButton cmdCreatePurchaseInvoice;
        private GARRERIAButton cmdCreatePurchaseImport;
        protected GARRERIANameIDCom txtVehicle_Id;
        private GARRERIAButton cmdCreateIssue;
        private GARRERIAButton cmdSelect_Invoice;
        private GARRERIAButton cmdApprove;
        private GARRERIAButton cmdCreateWarehouseReceipt;
        private GARRERIAButton cmdCreateIssueVoucher;
        private GARRERIAButton cmdCostDistribution;
        private GARRERIAButton cmdCreateCCDC;
        private GARRERIAButton cmdCreateFA;
        private GARRERIAButton cmdSelectLot;
        protected GARRERIANameIDCom txtShipping_Method_Id;
        private GARRERIAShadowPanel groupEInvoice;
        private GARRERIATextCom txtVat_Tracking_URL;
        private GARRERIATextCom txtVat_Tracking_Code;
        private GARRERIAButton cmdFileUpload;

        /// <summary>
        /// Parameterless constructor that only builds the designer controls; it creates no manager
        /// and binds no data, so the data-driven members cannot be used on an instance made this
        /// way.
        /// </summary>
        public FrmPurchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the form after the user picks a transaction type within transubclass, then runs
        /// the shared setup chain.
        /// </summary>
        public FrmPurchase(GARRERIAMain ftsmain, string transubclass)
            : base(ftsmain)
        {
            InitializeComponent();

            FrmSelectTransaction frmseltran = new FrmSelectTransaction(this.GARRERIAMain, transubclass);

            // When the selection form already reports OK after construction, its TranId is used at
            // once and no dialog is shown.
            if (frmseltran.OK)
            {
                this.TranId = frmseltran.TranId;
            }
            else
            {
                frmseltran.ShowDialog();

                // If the user leaves the dialog without a valid choice, construction aborts with a
                // GARRERIAException carrying an empty message, so no half-initialised form is
                // returned to the caller.
                if (frmseltran.OK)
                {
                    this.TranId = frmseltran.TranId;
                }
                else
                {
                    throw new GARRERIAException(string.Empty);
                }
            }

            // The selection form is closed only after its TranId has been copied, on both the
            // immediate and the dialog path.
            frmseltran.Close();

            // Appends the transaction id to the designer name, so forms for different transaction
            // types get different names, for example a TranId of "PO" gives "FrmPurchase_PO".
            this.Name = this.Name + "_" + this.TranId;

            // LoadData creates the manager for TranId; BindHeaderControls and BindGrid then rely
            // on its DataSet, so these three calls must stay in this order.
            LoadData();
            BindHeaderControls();
            BindGrid();

            LoadContextMenu();
            ConfigGrid();
            SetControls();

            LoadLayout();

            this.LayoutItems();

            // In multi-organization mode with an editable organization field, focus starts on the
            // organization; otherwise it starts on the voucher number.
            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                this.FocusControl = txtOrganization_ID;
            }
            else
            {
                this.FocusControl = txtTran_No;
            }

            // Both system variables are cast straight to bool, so a missing or non-boolean value
            // throws here. NEW_RECORD_ON_LOAD is checked first, so when both are true only
            // NewRecord runs.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens the form for a known transaction id, skipping the selection dialog, and otherwise
        /// runs the same setup and startup-record logic as the selecting constructor.
        /// </summary>
        public FrmPurchase(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();

            this.TranId = tranid;

            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            this.LoadLayout();

            this.LayoutItems();

            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                this.FocusControl = txtOrganization_ID;
            }
            else
            {
                this.FocusControl = txtTran_No;
            }

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Same as the tranid constructor, with an option to detach the form from its MDI parent.
        /// </summary>
        public FrmPurchase(GARRERIAMain ftsmain, string transubclass, string tranid, bool showdialog)
            : base(ftsmain)
        {
            InitializeComponent();

            this.TranId = tranid;

            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            this.LoadLayout();

            this.LayoutItems();

            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                this.FocusControl = txtOrganization_ID;
            }
            else
            {
                this.FocusControl = txtTran_No;
            }

            // Windows Forms cannot show an MDI child with ShowDialog. Clearing MdiParent lets the
            // caller display this form modally, and it is done before NewRecord or NextRecord so
            // those run on the detached form.
            if (showdialog)
            {
                this.MdiParent = null;
            }

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens one specific voucher, identified by pr_key, in read mode.
        /// </summary>
        public FrmPurchase(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            // TranId is set here before InitializeComponent, unlike the other constructors; it
            // only has to be set before the Name suffix and LoadData.
            this.TranId = tran_id;

            this.InitializeComponent();

            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();

            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();

            this.LoadLayout();

            // The record is loaded after the bindings and grid exist, so the bound controls show
            // it as soon as the manager fills the DataSet.
            this.purchasemanager.LoadRecordWithPrkey(pr_key);

            // Read mode is set directly, and the NEW_RECORD_ON_LOAD and LAST_RECORD_ON_LOAD
            // variables are not consulted, so the requested record is not replaced by a new or
            // next one.
            this.Mode = DataMode.READ;

            if (this.GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled)
            {
                this.FocusControl = txtOrganization_ID;
            }
            else
            {
                this.FocusControl = txtTran_No;
            }

            // Here LayoutItems runs last, after the record load and focus choice; the other
            // constructors run it before choosing focus.
            this.LayoutItems();
        }

        /// <summary>
        /// Replaces the base manager with a PurchaseManager for the current TranId and keeps a
        /// typed reference to it; TranId must already be set when this runs.
        /// </summary>
        public override void LoadData()
        {
            base.ObjectManager = new PurchaseManager(this.GARRERIAMain, this.TranId);
            purchasemanager = (PurchaseManager)base.ObjectManager;
        }

        /// <summary>
        /// Binds each header control's inner editor EditValue to a column of the purchase table.
        /// The data member has the form "TableName.COLUMN", so every control goes through the same
        /// table path of one DataSet; within the same BindingContext they share one position and
        /// show the same row. An unknown column raises an ArgumentException at bind time. Running
        /// this method twice on one form raises a duplicate-binding error.
        /// </summary>
        public override void BindHeaderControls()
        {
            // ID-style lookup controls bind through their txtID part, plain text fields through
            // Textbox, dates through DateTime, combos through ComboBox and numbers through
            // NumericTextBox.
            this.txtOrganization_ID.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ORGANIZATION_ID");
            this.txtEmployee_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".EMPLOYEE_ID");

            // Supplier id, name, contact, address and tax number are bound as separate columns, so
            // each is stored on the voucher itself.
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PR_DETAIL_ID");

            this.txtTax_Office_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".TAX_OFFICE_ID");

            this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PR_DETAIL_NAME");
            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".CONTACT_PERSON");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ADDRESS");
            this.txtTax_File_Number.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".TAX_FILE_NUMBER");

            // The receiving warehouse and the issue warehouse bind to two separate columns,
            // WAREHOUSE_ID and WAREHOUSE_ID_ISSUE.
            this.txtWarehouse_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".WAREHOUSE_ID");
            this.txtWarehouse_Id_Issue.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".WAREHOUSE_ID_ISSUE");

            this.txtMarket_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".MARKET_ID");

            this.txtItem_Op_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ITEM_OP_ID");
            this.txtItem_Source_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ITEM_SOURCE_ID");

            // Voucher identity fields: number, date, reference number and originating transaction
            // number.
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".TRAN_NO");
            this.txtTran_Date.DateTime.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".TRAN_DATE");
            this.txtReference_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".REFERENCE_NO");
            this.txtOrig_Tran_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ORIG_TRAN_NO");

            // VAT invoice number, date, series and VAT purchase type are stored on the purchase
            // row, not on the detail grid.
            this.txtVat_Tran_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_TRAN_NO");
            this.txtVat_Tran_Date.DateTime.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_TRAN_DATE");
            this.txtVat_Tran_Serie.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_TRAN_SERIE");
            this.cboVat_Purchase_Id.ComboBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_PURCHASE_ID");

            // The purchase-order number uses an ID lookup control bound to PO_TRAN_NO.
            this.txtPO_Tran_No.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PO_TRAN_NO");

            // Payment method, payment date and payment term each bind to their own column.
            this.txtPayment_Method_Id.ComboBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PAYMENT_METHOD_ID");
            this.txtPayment_Date.DateTime.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PAYMENT_DATE");
            this.txtPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".PAYMENT_TERM_ID");

            // Currency and both exchange rates bind to the row, so a change to any of them is
            // written into the current record's DataSet values.
            this.txtCurrency_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".CURRENCY_ID");
            this.txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".EXCHANGE_RATE");
            this.txtExchange_Rate_Extra.NumericTextBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".EXCHANGE_RATE_EXTRA");

            this.txtComments.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".COMMENTS");

            // Column names here do not follow the control names: the credit-amount control writes
            // ACCOUNT_ID_PR, the VAT debit control writes ACCOUNT_ID_VAT, and the import-tax
            // credit control writes ACCOUNT_ID_IMPORT_TAX. Debit-amount, import-tax debit and the
            // percentage and amount controls get no binding in this method.
            this.txtAccount_Id_Credit_Amount.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ACCOUNT_ID_PR");
            this.txtAccount_Id_Credit_Vat_Tax.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ACCOUNT_ID_VAT_CREDIT");
            this.txtAccount_Id_Debit_Vat_Tax.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ACCOUNT_ID_VAT");
            this.txtAccount_Id_Credit_Import_Tax.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".ACCOUNT_ID_IMPORT_TAX");
            // The status combo binds to STATUS like the other header fields, so its value comes
            // from the current row.
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".STATUS");
            this.txtVehicle_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VEHICLE_ID");
            this.txtShipping_Method_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".SHIPPING_METHOD_ID");

            // The e-invoice tracking URL and code are stored as plain text columns of the purchase
            // row.
            this.txtVat_Tracking_URL.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_TRACKING_URL");
            this.txtVat_Tracking_Code.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, purchasemanager.purchase.TableName + ".VAT_TRACKING_CODE");
        }
    }
}
