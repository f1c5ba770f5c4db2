/*
 * Shows a point-of-sale sale transaction as a header form plus a detail grid, both fed by one
 * Pos_SaleManager. Each constructor builds the window in the same order: header bindings, grid,
 * context menu, grid config, control setup, then layout. The constructors differ only in where the
 * manager and record come from. One loads data and then opens a new or the last record according
 * to system settings. One loads a record by key in edit mode. One reuses a manager it is given and
 * opens read-only. BindGrid reads the manager's detail table, so the manager must exist before it
 * runs.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.AccUI.Ledger;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
        /// <summary>
        /// Shared with the base class through ObjectManager in the manager-taking constructor.
        /// BindGrid reads its DataSet and Pos_Sale_Detail table, so it has to be assigned before
        /// BindGrid is called.
        /// </summary>
        public Pos_SaleManager mPos_SaleManager;
        private bool mOk;
        private FrmLedger frmledger;
        private IContainer components;
        private GARRERIANameIDCom txtOrganization_ID;
        private GARRERIAShadowPanel groupVoucher;
        private GARRERIATextCom txtTran_No;
        private GARRERIADateCom txtTran_Date;
        private GARRERIAShadowPanel groupSo;
        private GARRERIAShadowPanel groupVat;
        private GARRERIATextCom txtVat_Tran_No;
        private GARRERIADateCom txtVat_Tran_Date;
        private GARRERIATextCom txtVat_Tran_Serie;
        private GARRERIAShadowPanel groupPayment;
        private GARRERIAComboCom cboPayment_Method_Id;
        private GARRERIAComboCom cboPayment_Term_Id;
        private GARRERIADateCom txtPayment_Date;
        private GARRERIAShadowPanel groupPr_Detail;
        private GARRERIANameIDCom txtPr_Detail_Id;
        private GARRERIATextCom txtPr_Detail_Name;
        private GARRERIANameIDCom txtRec_Pr_Detail_ID;
        private GARRERIATextCom txtContact_Person;
        private GARRERIATextCom txtAddress;
        private GARRERIATextCom txtTax_File_Number;
        private GARRERIAShadowPanel groupWarehouse;
        private GARRERIANameIDCom txtItem_Source_Id;
        private GARRERIANameIDCom txtItem_Op_Id;
        private GARRERIANameIDCom txtWarehouse_Id_Receive;
        private GARRERIANameIDCom txtWarehouse_Id;
        private GARRERIANameIDCom txtCurrency_Id;
        protected GARRERIANumericCom txtExchange_Rate;
        private GARRERIANameIDCom txtMarket_Id;
        protected GARRERIANameIDCom txtEmployee_Id;
        protected GARRERIANameIDCom txtImplemented_Employee_Id;
        protected GARRERIATextCom txtComments;
        protected GARRERIAComboCom cboVat_Purchase_Id;
        private GARRERIAHourMinuteCom txtTran_Hour_Minute;
        private GARRERIAReadOnlyNumericCom txtAmount;
        private GARRERIAPercentCom txtDiscount;
        private GARRERIAVatCom txtVat_Tax;
        private GARRERIAReadOnlyNumericCom txtTotal_Amount;
        private GARRERIAReadOnlyNumericCom txtSale_Cost;
        private GARRERIAHourMinuteCom txtSo_Tran_Hour_Minute;
        private GARRERIATextCom txtSo_Tran_No;
        private GARRERIADateCom txtSo_Tran_Date;
        private GARRERIAShadowPanel groupShift;
        private GARRERIAComboCom cboPos_Shift_Pr_Key;
        private GARRERIAReadOnlyNumericCom txtVat_Tax_Amount;
        private GARRERIANameIDCom txtTax_Office_Id;
        private GARRERIAButton btnSelectIssue;
        private GARRERIATextCom txtTemplate_Serie;
        protected GARRERIANameIDCom txtId_Vehicle_Id;
        private GARRERIAButton cmdCreateReceiptVoucher;
        protected GARRERIANameIDCom txtShipping_Method_Id;
        private GARRERIATextCom txtName_Driver;
        private GARRERIAButton btnViewSMS;
        private GARRERIACheckCom chkIs_Attach_Tax;
        private GARRERIAButton btnCapsohd;
        private GARRERIAButton cmdReleaseInvoice;
        private GARRERIAButton cmdMail;
        private GARRERIAButton cmdAdjust;
        public GARRERIAComboCom txtAdjust_Type;
        private GARRERIAButton cmdAddWait;
        private GARRERIAButton cmdApprove;
        private GARRERIAButton cmdUnApprove;
        private GARRERIAButton cmdCheck;
        private GARRERIAComboCom cboStatus;
        private GARRERIAComboCom cboPrints_Id;
        private GARRERIAButton cmdReplace;
        private GARRERIAButton cmdFileUpload;
        private GARRERIAButton cmdPDF;
        private GARRERIATextCom txtAdjust_Tran_No;
        protected GARRERIATextCom txtComments2;
        private GARRERIAButton cmdAdjustInfo;
        private GARRERIATextCom txtDelivery_No;
        private GARRERIANameIDCom txtUnit_Relationship_Id;

        #region "Khởi tạo"

        /// <summary>
        /// Parameterless constructor that only builds the controls. It binds no data and leaves
        /// mPos_SaleManager unassigned, so calling BindGrid on such an instance would dereference a
        /// null manager.
        /// </summary>
        public FrmPos_Sale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for a transaction id. LoadData runs before any binding because every
        /// later bind step works against the manager's data.
        /// </summary>
        public FrmPos_Sale(GARRERIAMain ftsmain, string tranid) : base(ftsmain, true)
        {
            this.InitializeComponent();
            this.TranId = tranid;
            // Appends the transaction id to the current form name, so forms opened for different
            // transaction ids end up with different names.
            base.Name = base.Name + "_" + this.TranId;

            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();

            // Sets where the cursor starts. Multi-organization setups start on the organization
            // field; single-organization setups start on the transaction number.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }

            // The two system variables are checked in order. If NEW_RECORD_ON_LOAD is true, a new
            // record is started and LAST_RECORD_ON_LOAD is not consulted. If both are false,
            // neither NewRecord nor NextRecord is called. The (bool) cast throws
            // InvalidCastException if the stored value is not a boxed bool.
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
        /// Opens the form on one existing record identified by pr_key and puts it straight into
        /// edit mode. Unlike the first constructor, it does not consult the NEW_RECORD_ON_LOAD or
        /// LAST_RECORD_ON_LOAD settings.
        /// </summary>
        public FrmPos_Sale(GARRERIAMain ftsmain, string tran_id, object pr_key) : base(ftsmain, true)
        {
            this.TranId = tran_id;
            this.InitializeComponent();
            base.Name = base.Name + "_" + this.TranId;

            this.LoadData();

            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();

            // The record is loaded after all bindings and the layout exist, so the bound controls
            // and grid show it. Mode is set to EDIT afterwards, and LayoutItems runs after both
            // steps.
            this.mPos_SaleManager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.EDIT;

            this.LayoutItems();

            if (this.GARRERIAMain.IsMultiOrganization)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }
        }

        /// <summary>
        /// Wraps a manager that already holds data instead of calling LoadData. The transaction id
        /// is taken from that manager, so the form name matches whatever the caller loaded.
        /// </summary>
        public FrmPos_Sale(GARRERIAMain ftsmain, Pos_SaleManager pos_salemanager) : base(ftsmain)
        {
            this.TranId = pos_salemanager.TranId;
            this.InitializeComponent();
            base.Name = base.Name + "_" + this.TranId;
            // One assignment gives the base class (ObjectManager) and this form (mPos_SaleManager)
            // the same manager instance. It must happen before BindHeaderControls and BindGrid,
            // which read from it.
            this.ObjectManager = this.mPos_SaleManager = pos_salemanager;

            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();

            // The form opens in READ mode, so the caller's data is shown without entering edit
            // mode. Mode is set before LayoutItems runs.
            this.Mode = DataMode.READ;
            this.LayoutItems();

            if (this.GARRERIAMain.IsMultiOrganization)
            {
                base.FocusControl = txtOrganization_ID;
            }
            else
            {
                base.FocusControl = txtTran_No;
            }
        }

        #endregion

        /// <summary>
        /// Builds the detail grid over the manager's Pos_Sale_Detail table and sets each column's
        /// type and display precision from field info.
        /// </summary>
        public override void BindGrid()
        {
            // Precision settings are read once per call. Each (int) cast throws
            // InvalidCastException if the stored value is not a boxed int.
            int nDecQty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int nDecPrice = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int nDecPriceOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int nDecAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int nDecAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // Creates the grid from the whole DataSet but points it at the detail table by name.
            // Every later column call refers to a field of that table.
            this.Grid.CreateGrid(this.mPos_SaleManager.DataSet, this.mPos_SaleManager.Pos_Sale_Detail.DataTable, this.mPos_SaleManager.Pos_Sale_Detail.TableName);

            // Key columns PR_KEY and FR_KEY are set up as plain text columns with the same false
            // flag that every SetTextColumn call here passes.
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("PR_KEY"), false);
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("FR_KEY"), false);
            // Counters and terms use 0 decimals. The same fixed value is used for LIST_ORDER,
            // EXPIRED_TERM and WARRANTY_PERIOD, whatever the system settings say.
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("LIST_ORDER"), 0);
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("LOT_NO"), false);
            this.Grid.SetDateColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("MANU_DATE"));
            this.Grid.SetDateColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("RECEIVE_DATE"));
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("EXPIRED_TERM"), 0);
            this.Grid.SetDateColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("EXPIRED_DATE"));

            // Id columns become lookup text columns, so each one is displayed through its lookup
            // rather than as a raw value.
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("ITEM_OP_ID"));
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("ITEM_STATUS_ID"));
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("ITEM_GRADE_ID"));
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("ITEM_ID"));
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("DESCRIPTION"), false);
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_ID"));
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_ID_WH"), false);
            this.Grid.SetTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_ID_EXTRA"), false);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("WARRANTY_PERIOD"), 0);
            // Quantities follow DECIMAL_QTY. Prices follow DECIMAL_PRICE, and the _ORIG prices
            // follow DECIMAL_PRICE_ORIG. The warehouse price UNIT_PRICE_WH shares the base price
            // precision.
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("QUANTITY"), nDecQty);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("QUANTITY_EXTRA"), nDecQty);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("QUANTITY_WH"), nDecQty);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_PRICE_ORIG"), nDecPriceOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_PRICE"), nDecPrice);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("UNIT_PRICE_WH"), nDecPrice);
            // Each _ORIG amount uses DECIMAL_AMOUNT_ORIG, and its base counterpart uses
            // DECIMAL_AMOUNT. For example, with DECIMAL_AMOUNT = 0 and DECIMAL_AMOUNT_ORIG = 2,
            // AMOUNT shows whole numbers while AMOUNT_ORIG shows two decimals.
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("AMOUNT"), nDecAmount);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_INCOME_AMOUNT"), nDecAmount);

            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_TAX_ID"));
            // Rates ignore the system settings. VAT_TAX_RATE shows 0 decimals, LUX_TAX_RATE and
            // DISCOUNT_RATE show 1, and EMPLOYEE_COMMISSION_RATE shows 2.
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_TAX_RATE"), 0);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_TAX_AMOUNT"), nDecAmount);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("LUX_TAX_RATE"), 1);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("LUX_TAX_AMOUNT"), nDecAmount);

            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("EMPLOYEE_COMMISSION_RATE"), 2);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("EMPLOYEE_COMMISSION_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("EMPLOYEE_COMMISSION"), nDecAmount);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("SALE_COST_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("SALE_COST"), nDecAmount);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("DISCOUNT_RATE"), 1);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("DISCOUNT_AMOUNT"), nDecAmount);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), nDecAmountOrig);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("TOTAL_AMOUNT"), nDecAmount);
            // FIXED_UNIT_PRICE follows the price precision and FIXED_AMOUNT follows the base
            // amount precision. Neither has an _ORIG counterpart set here.
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("FIXED_UNIT_PRICE"), nDecPrice);
            this.Grid.SetNumberColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("FIXED_AMOUNT"), nDecAmount);

            // Warehouse, price level and job on each line are lookup columns, like the item
            // columns above.
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("WAREHOUSE_ID"));
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("PRICE_LEVEL_ID"));
            this.Grid.SetLookupTextColumn(this.mPos_SaleManager.Pos_Sale_Detail.GetFieldInfo("JOB_ID"));

            // Data is bound once, after every column has been configured, so the bound grid uses
            // the column setup made above.
            this.Grid.BindData();
        }
    }
}
