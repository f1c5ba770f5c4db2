/*
 * Edits purchase orders. Each order is one header row plus detail lines in a grid, all kept in the
 * DataSet of a POManager. The form also shows footer totals, status workflow buttons, and buttons
 * that open linked purchase, receipt, import and invoice vouchers. Every constructor sets the
 * transaction id first, because LoadData creates the manager from it, and every later step (header
 * binding, grid columns, lookups, layout, flow layout) reads pomanager tables. A header or cell
 * edit is committed into its row with EndCurrentEdit before the manager recalculates, and
 * UpdateBottom then re-sums the lines into the footer. Header fields whose grid column is hidden
 * are copied into every line, and footer percentages and amounts are pushed back down into the
 * lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Systems;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Layout;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Purchase
{
    /// <summary>
    /// Purchase order form derived from FrmBase2. The base class drives record navigation and calls
    /// the overrides below (binding, layout, UpdateInfo, grid events), while this class supplies
    /// the purchase-order columns, footer totals and status actions.
    /// </summary>
    public class FrmPO : FrmBase2
    {

        #region Form Designer Declaration

        #region Protected Declaration

        protected GARRERIAShadowPanel groupPr_Detail;
        protected GARRERIAShadowPanel groupOther;
        protected GARRERIATextCom txtAddress;
        protected GARRERIATextCom txtContact_Person;
        protected GARRERIATextCom txtComments;
        protected System.ComponentModel.IContainer components; // Cần thiết cho trình thiết kế
        /// <summary>
        /// Typed alias of ObjectManager, assigned together with it in LoadData. Every method below
        /// reads the header through pomanager.po and the lines through pomanager.po_detail, so it
        /// must be set before binding, layout or any handler runs.
        /// </summary>
        protected POManager pomanager;
        protected GARRERIANameIDCom txtPr_Detail_Id;
        protected GARRERIATextCom txtTax_File_Number;
        protected GARRERIANameIDCom txtWarehouse_Id;
        protected GARRERIANameIDCom txtMarket_Id;
        protected GARRERIATextCom txtPr_Detail_Name;
        protected GARRERIAShadowPanel groupPayment;
        protected GARRERIAComboCom txtPayment_Method_Id;
        protected GARRERIAComboCom txtPayment_Term_Id;
        protected GARRERIAShadowPanel groupVoucher;
        protected GARRERIATextCom txtTran_No;
        protected GARRERIADateCom txtTran_Date;
        protected GARRERIAShadowPanel groupWarehouse;
        protected GARRERIANameIDCom txtCurrency_Id;
        /// <summary>
        /// Exchange rate bound to EXCHANGE_RATE. It is editable only for a currency other than the
        /// main one; CurrencyChanged and UpdateInfo switch it on and off.
        /// </summary>
        protected GARRERIANumericCom txtExchange_Rate;
        protected GARRERIANumericCom txtExchange_Rate_Extra;
        protected GARRERIANameIDCom txtEmployee_Id;
        protected GARRERIAShadowPanel groupAmount;
        protected GARRERIAReadOnlyNumericCom txtPurchase_Cost;
        /// <summary>
        /// Read-only footer total of the TOTAL_AMOUNT_ORIG column over all lines. LoadLayout hides
        /// it when foreign currency is not in use.
        /// </summary>
        protected GARRERIAReadOnlyNumericCom txtTotal_Amount_Orig;
        protected GARRERIAReadOnlyNumericCom txtTotal_Amount;
        protected GARRERIAShadowPanel groupBottom2;
        /// <summary>
        /// Footer import tax with a percent part and an amount part. Leaving either part pushes the
        /// value down into the detail lines through the handlers further down.
        /// </summary>
        protected GARRERIAPercentCom txtImport_Tax;
        /// <summary>
        /// Footer VAT with a VAT code, a rate looked up from DM_VAT_TAX, and an amount. Its lookup,
        /// code leave and amount leave events each have their own handler.
        /// </summary>
        protected GARRERIAVatCom txtVat_Tax;
        protected GARRERIAShadowPanel groupBottom1;
        protected GARRERIAReadOnlyNumericCom txtAmount;
        protected GARRERIAPercentCom txtDiscount;
        /// <summary>
        /// Organization picker, shown only in multi-organization mode. LoadLayout locks it when the
        /// logged-in user already belongs to an organization.
        /// </summary>
        protected GARRERIANameIDCom txtOrganization_ID;
        protected GARRERIANameIDCom txtItem_Source_Id;
        protected GARRERIANameIDCom txtItem_Op_Id;
        protected GARRERIAShadowPanel groupStatus;
        protected GARRERIADateCom txtRelease_Date;
        /// <summary>
        /// Bound to STATUS and disabled in LoadLayout, so the status changes only through the
        /// approve, cancel and delivery buttons. Those handlers read this combo's value to decide
        /// whether to act.
        /// </summary>
        protected GARRERIAComboCom cboStatus;
        /// <summary>
        /// Wired to cmdConvertPurchase_Click. UpdateInfo enables it for approved and received
        /// orders.
        /// </summary>
        private GARRERIAButton cmdConvertMH;
        private GARRERIAButton cmdDelivery;
        private GARRERIAButton cmdApprove;
        private GARRERIAButton cmdCancel;
        private GARRERIAButton cmdCreateReceipt;
        private GARRERIAButton cmdCreateInvoice;
        private GARRERIAButton cmdCreateImport;
        protected GARRERIAShadowPanel groupPO;
        protected GARRERIAComboCom cboPO_Class_ID;
        /// <summary>
        /// Bound to IS_ONCE. When set, the purchase, receipt and import buttons first look for an
        /// already linked voucher and open it instead of creating another.
        /// </summary>
        private GARRERIACheckCom chkIs_Once;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls. No manager, bindings or layout exist afterwards, so the data
        /// methods of this form cannot be used on an instance made this way.
        /// </summary>
        public FrmPO()
        {
            InitializeComponent();		// Có thiết kế
        }

        /// <summary>
        /// Opens the form for a transaction subclass picked through FrmSelectTransaction. If the
        /// selector already reports OK before being shown, its TranId is taken directly. Otherwise
        /// it is shown modally, and if the user does not confirm, a GARRERIAException with an empty
        /// message is thrown and the form is never built.
        /// </summary>
        public FrmPO(GARRERIAMain ftsmain, string transubclass): base(ftsmain)
        {
            InitializeComponent();		// Có thiết kế

            FrmSelectTransaction frmselect = new FrmSelectTransaction(GARRERIAMain, transubclass);


            if (frmselect.OK)
            {
                TranId = frmselect.TranId;
            }
            else
            {
                frmselect.ShowDialog();
                if (frmselect.OK)
                {
                    TranId = frmselect.TranId;
                }
                else
                {
                    // Throwing from the constructor is how a cancelled selection stops the form
                    // from opening. The caller receives the exception, not a partly built form.
                    throw new GARRERIAException(string.Empty);
                }
            }

            // The selector is closed only after its TranId has been read, on both the direct and
            // the dialog path.
            frmselect.Close();       

            // Appends the transaction id to the name set in InitializeComponent, so forms for
            // different transaction ids get distinct names. For example, TranId "X" gives
            // "FrmPO_X". TranId must already be set at this point.
            Name = Name + "_" + TranId;

            // Must run before the binding and grid steps. It creates the POManager for TranId, and
            // every later step reads its DataSet and tables.
            LoadData();                           // Sẽ được viết chồng lên

            // Binds header controls to columns of the po table. This needs the DataSet that
            // LoadData just created.
            BindHeaderControls();               // Có thiết kế

            // Declares the detail grid columns over po_detail. This also needs the manager created
            // above.
            BindGrid();                         // Có thiết kế

            LoadContextMenu();                  // Có thiết kế

            ConfigGrid();                       // Có thiết kế

            // Attaches lookup sources, combo lists, text lengths and decimal places to the
            // controls bound above.
            SetControls();                      // Có thiết kế

            // Applies the visibility rules (foreign currency, organization, header-level fields).
            // LayoutItems runs after it, so the flow layouts arrange controls that already have
            // their final visibility.
            LoadLayout();                    // Có thiết kế
            LayoutItems();

            // Initial focus goes to the organization picker only when it is shown and editable,
            // that is, in multi-organization mode for a user with no fixed organization. Otherwise
            // it goes to the voucher number.
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }

            //  Based on Config, view the first record on loading
            //		or do a new record

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                // NEW_RECORD_ON_LOAD wins over LAST_RECORD_ON_LOAD. Both system variables are cast
                // straight to bool.
                NewRecord();
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
                {
                    // NextRecord is called only when no new record was requested and
                    // LAST_RECORD_ON_LOAD is set. With neither flag set, the form opens without
                    // calling either method.
                    NextRecord();
                }
            }
        }
        /// <summary>
        /// Same build sequence as the selector constructor, except the transaction id comes from
        /// the caller. No selector dialog appears, and there is no cancellation path.
        /// </summary>
        public FrmPO(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            InitializeComponent();		// Có thiết kế

            TranId = tranid;

            // Gives forms opened for different transaction ids distinct names, as in the selector
            // constructor.
            Name = Name + "_" + TranId;

            LoadData();                           // Sẽ được viết chồng lên

            BindHeaderControls();               // Có thiết kế

            BindGrid();                         // Có thiết kế

            LoadContextMenu();                  // Có thiết kế

            ConfigGrid();                       // Có thiết kế

            SetControls();                      // Có thiết kế

            LoadLayout();                    // Có thiết kế

            LayoutItems();

            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }

            //  Based on Config, view the first record on loading
            //		or do a new record

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                NewRecord();
            }
            else
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
                {
                    NextRecord();
                }
            }
        }


        #endregion

        #region Overrides of FrmBase2

        /// <summary>
        /// Opens one known record read-only. TranId is set even before InitializeComponent, the
        /// usual build steps run, then the record with the given primary key is loaded and Mode is
        /// forced to READ. This constructor ignores NEW_RECORD_ON_LOAD and LAST_RECORD_ON_LOAD, and
        /// LayoutItems runs last, after the record is loaded. The create-voucher handlers call
        /// FrmPurchase with the same three-argument shape to show an existing linked voucher.
        /// </summary>
        public FrmPO(GARRERIAMain ftsmain, string tran_id, object pr_key):base(ftsmain)
        {
            TranId = tran_id;

            InitializeComponent();

            Name = Name + "_" + TranId;

            LoadData();                           // Sẽ được viết chồng lên

            BindHeaderControls();               // Có thiết kế

            BindGrid();                         // Có thiết kế

            LoadContextMenu();                  // Có thiết kế

            ConfigGrid();                       // Có thiết kế

            SetControls();                      // Có thiết kế

            LoadLayout();                    // Có thiết kế

            // The record is loaded after LoadLayout, so the visibility rules are already in place
            // when the manager fills the bound controls.
            pomanager.LoadRecordWithPrkey(pr_key);

            // READ is the mode UpdateInfo checks before enabling the workflow button panel. A
            // record opened this way can therefore be approved, cancelled or converted straight
            // away.
            Mode = DataMode.READ;

            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
            {
                FocusControl = txtOrganization_ID;
            }
            else
            {
                FocusControl = txtTran_No;
            }
            LayoutItems();


        }

        /// <summary>
        /// Creates the manager for the current TranId and keeps a typed alias to it. TranId must
        /// already be set, which is why every constructor assigns it before this call.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new POManager(GARRERIAMain, TranId);
            pomanager = (POManager) ObjectManager;

        }
        /// <summary>
        /// Binds each header control's EditValue to a po column through a "table.COLUMN" path in
        /// the shared DataSet. Because all bindings use the same DataSet and table name,
        /// BindingContext[DataSet, TableName] returns one currency manager. The leave and lookup
        /// handlers call EndCurrentEdit on it to push typed values into the row before the manager
        /// recalculates.
        /// </summary>
        public override void BindHeaderControls()
        {
            //  Bind objects to controls

            txtOrganization_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".ORGANIZATION_ID");
            
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                        pomanager.po.TableName + ".EMPLOYEE_ID");

            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".PR_DETAIL_ID");
            
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                            pomanager.po.TableName + ".PR_DETAIL_NAME");

            txtContact_Person.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                        pomanager.po.TableName + ".CONTACT_PERSON");

            txtAddress.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                        pomanager.po.TableName + ".ADDRESS");

            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                        pomanager.po.TableName + ".TAX_FILE_NUMBER");

            txtWarehouse_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".WAREHOUSE_ID");

            txtMarket_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".MARKET_ID");

            txtItem_Op_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".ITEM_OP_ID");

            txtItem_Source_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".ITEM_SOURCE_ID");

            txtTran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".TRAN_NO");
            
            txtTran_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                        pomanager.po.TableName + ".TRAN_DATE");
            txtRelease_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                       pomanager.po.TableName + ".RELEASE_DATE");

            // Combos bind through their inner ComboBox, so the row stores the id. SetControls
            // later supplies the id/name list used for display.
            txtPayment_Method_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                                           pomanager.po.TableName + ".PAYMENT_METHOD_ID");
            txtPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                                         pomanager.po.TableName + ".PAYMENT_TERM_ID");

            cboPO_Class_ID.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                                pomanager.po.TableName + ".PO_CLASS_ID");

            txtCurrency_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                         pomanager.po.TableName + ".CURRENCY_ID");

            txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                            pomanager.po.TableName + ".EXCHANGE_RATE");

            txtExchange_Rate_Extra.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                           pomanager.po.TableName + ".EXCHANGE_RATE_EXTRA");

            txtComments.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                           pomanager.po.TableName + ".COMMENTS");

            // STATUS is bound like any other column. The button handlers that write STATUS through
            // po.SetValue therefore also change what this combo shows.
            cboStatus.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                                pomanager.po.TableName + ".STATUS");

            chkIs_Once.CheckBox.DataBindings.Add("EditValue", ObjectManager.DataSet,
                                                pomanager.po.TableName + ".IS_ONCE");
        }

        /// <summary>
        /// Defines the detail grid. Each column takes its field info from po_detail and is
        /// formatted as plain text, a lookup code, or a number with a set decimal count.
        /// Quantities, prices and amounts take their decimal counts from system variables, with
        /// separate counts for original-currency (_ORIG) and local values. BindData is called last,
        /// after every column is declared.
        /// </summary>
        public override void BindGrid()
        {
            //  Create grid

            int DecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");  
            // Each of these decimal settings is cast straight to int from SystemVars.
            int DecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");  
            int DecimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int DecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");  
            int DecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"); 
        
            // Creates the grid over the detail table of the manager's DataSet. This must come
            // before the column setup calls, which act on the columns it creates.
            Grid.CreateGrid(ObjectManager.DataSet, pomanager.po_detail.DataTable, pomanager.po_detail.TableName);

            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("PR_KEY"), false);

            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("FR_KEY"), false);

            // LIST_ORDER and WARRANTY_PERIOD are whole numbers with zero decimals.
            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("LIST_ORDER"), 0);
            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("PR_DETAIL_ID"));

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("WAREHOUSE_ID"));

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("ITEM_OP_ID"));

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("ITEM_ID"));

            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("DESCRIPTION"), false);

            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("DESCRIPTION_ULS"), false);

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("UNIT_ID"));

            // UNIT_ID_WH and UNIT_ID_EXTRA are plain text columns here, unlike the UNIT_ID lookup
            // column. Item lookups fill them from dm_item.
            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("UNIT_ID_WH"), true);

            Grid.SetTextColumn(pomanager.po_detail.GetFieldInfo("UNIT_ID_EXTRA"), true);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("WARRANTY_PERIOD"), 0);

            // Every quantity column shares DECIMAL_QTY. The received and invoiced quantities are
            // later made read-only in LayoutGrid.
            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY"), DecimalQty);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_ORDER"), DecimalQty);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_WH"), DecimalQty);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_EXTRA"), DecimalQty);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_RECEIVE"), DecimalQty);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_INVOICE"), DecimalQty);
            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("QUANTITY_PRI"), DecimalQty);

            // Original-currency prices use DECIMAL_PRICE_ORIG, while both local prices (UNIT_PRICE
            // and UNIT_PRICE_WH) use DECIMAL_PRICE.
            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("UNIT_PRICE_ORIG"), DecimalPriceOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("UNIT_PRICE"), DecimalPrice);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("UNIT_PRICE_WH"), DecimalPrice);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("AMOUNT"), DecimalAmount);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("VAT_INCOME_AMOUNT"), DecimalAmount);

            // Rates use fixed decimal places whatever the system settings: one for discount and
            // import tax, two for luxury tax, and none for the VAT rate.
            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("DISCOUNT_RATE"), 1);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("DISCOUNT_AMOUNT"), DecimalAmount);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("IMPORT_TAX_RATE"), 1);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("IMPORT_TAX_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("IMPORT_TAX_AMOUNT"), DecimalAmount);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("LUX_TAX_RATE"), 2);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("LUX_TAX_AMOUNT"), DecimalAmount);

            // VAT_TAX_ID is a lookup column. Its visibility decides whether VAT is entered per
            // line or at the footer, both in the cell handlers and in NewDetail and InsertDetail.
            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("VAT_TAX_ID"));

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("VAT_TAX_RATE"),0);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("VAT_TAX_AMOUNT"), DecimalAmount);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("PURCHASE_COST_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("PURCHASE_COST"), DecimalAmount);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), DecimalAmountOrig);

            Grid.SetNumberColumn(pomanager.po_detail.GetFieldInfo("TOTAL_AMOUNT"), DecimalAmount);

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("JOB_ID"));

            Grid.SetLookupTextColumn(pomanager.po_detail.GetFieldInfo("EMPLOYEE_ID"));
            Grid.BindData();

        }
        /// <summary>
        /// Connects header controls to their data sources. Name-ID controls get a dictionary table
        /// for code lookup, with the organization shown as a tree. Combos get an id/name list shown
        /// as names only. Text boxes get maximum lengths from the po field info, and numeric boxes
        /// get decimal places. The footer decimal counts set here are provisional, because
        /// UpdateInfo calls ShowHideNte, which resets them by currency.
        /// </summary>
        public override void SetControls()
        {
            txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.TREE,true);

            // The partner lookup also receives the manager's PrDetailFieldList, the same list
            // passed for the PR_DETAIL_ID grid column, so header and grid partner lookups use the
            // same field selection.
            txtPr_Detail_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList,string.Empty, true);

            txtWarehouse_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_WAREHOUSE", true);

            txtCurrency_Id.Set(GARRERIAMain, ObjectManager.DataSet, "dm_currency", false);

            txtMarket_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_MARKET", true);

            txtEmployee_Id.Set(GARRERIAMain, ObjectManager.DataSet, "HR_EMPLOYEE_INFO", true);

            txtItem_Op_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_OP", true);

            txtItem_Source_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_SOURCE", true);

            // Payment method and payment term combos read id and name columns from their
            // dictionary tables and show only the name. cboPO_Class_ID below follows the same
            // pattern.
            txtPayment_Method_Id.Set(GARRERIAMain, "DM_PAYMENT_METHOD",  ObjectManager.DataSet, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly,false);

            txtPayment_Term_Id.Set(GARRERIAMain, "DM_PAYMENT_TERM", ObjectManager.DataSet, "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME", ComboComType.NameOnly,false);

            cboPO_Class_ID.Set(GARRERIAMain, "DM_PO_CLASS", ObjectManager.DataSet, "PO_CLASS_ID", "PO_CLASS_NAME", ComboComType.NameOnly, false);

            txtTran_No.SetCase(true);

            // Maximum text lengths come from the po field info for each column, so no length is
            // hard-coded in the form.
            txtAddress.SetTextLength(pomanager.po.GetFieldInfo("ADDRESS"));
            txtComments.SetTextLength(pomanager.po.GetFieldInfo("COMMENTS"));
            txtContact_Person.SetTextLength(pomanager.po.GetFieldInfo("CONTACT_PERSON"));
            txtTran_No.SetTextLength(pomanager.po.GetFieldInfo("TRAN_NO"));
            txtTax_File_Number.SetTextLength(pomanager.po.GetFieldInfo("TAX_FILE_NUMBER"));
            txtPr_Detail_Name.SetTextLength(pomanager.po.GetFieldInfo("PR_DETAIL_NAME"));

            txtVat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VAT_TAX", true);
            
            // Both exchange rate boxes share DECIMAL_EXCHANGE_RATE. The footer percent boxes are
            // fixed at one decimal, matching the grid's discount and import rate columns.
            txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtExchange_Rate_Extra.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtImport_Tax.SetDecimalPlacePercent(1);
            txtDiscount.SetDecimalPlacePercent(1);

            // These footer decimal counts come from GARRERIAMain.TPSTNTE and TPSTVND. ShowHideNte
            // overwrites them with the DECIMAL_AMOUNT system variables once UpdateInfo runs.
            txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            txtTotal_Amount.SetDecimalPlace(GARRERIAMain.TPSTVND);
            txtTotal_Amount_Orig.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            txtPurchase_Cost.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            txtDiscount.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            txtVat_Tax.txtAmount.SetDecimalPlace(GARRERIAMain.TPSTNTE);

            // The status list comes from POStatus.GetPOStatusList. The constants compared in
            // UpdateInfo and in the button handlers come from the same POStatus class.
            cboStatus.Set(POStatus.GetPOStatusList(GARRERIAMain));
        }

        /// <summary>
        /// Sets visibility from configuration before LayoutItems arranges the controls. Without
        /// foreign currency, the currency, rate and original-currency total are hidden. The extra
        /// rate shows only when the second currency differs from the main one.
        /// WAREHOUSE_ID_ON_HEADER, ITEM_OP_ID_ON_HEADER and PR_DETAIL_ID_ON_HEADER decide whether
        /// each of those fields appears in the header or in the grid. LayoutGrid applies the
        /// opposite rule to the grid columns.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout runs first, so every setting below overrides it.
            base.LoadLayout(ftsmain);

            if (GARRERIAMain.UseForeignCurrency == false)
            {
                // Hiding the currency picker matters beyond looks: CurrencyChanged treats a hidden
                // picker like the main currency and forces the exchange rate to 1.
                txtCurrency_Id.Visible = false;

                txtExchange_Rate.Visible = false;

                txtTotal_Amount_Orig.Visible = false;

            }

            // Compares the second and main currencies of the application. When they are equal, the
            // extra rate box has nothing to show.
            if (GARRERIAMain.SecondCurrency != GARRERIAMain.MainCurrency)
            {
                txtExchange_Rate_Extra.Visible = true;
            }
            else
            {
                txtExchange_Rate_Extra.Visible = false;
            }

            if (GARRERIAMain.IsMultiOrganization == true)
            {
                palExtTop.Visible = true;
                txtOrganization_ID.Visible = true;

                // An empty OrganizationID leaves the picker editable. Any other value locks it,
                // and the constructors then skip it when choosing initial focus.
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty )
                {
                    txtOrganization_ID.Enabled = false;
                }
                else
                {
                    txtOrganization_ID.Enabled = true;
                }
            }
            else
            {
                // Outside multi-organization mode, the whole top panel holding the organization
                // picker is hidden.
                palExtTop.Visible = false;
            }

            // Each ON_HEADER config value is cast straight to bool. False hides the header
            // control, and LayoutGrid keeps the matching grid column visible.
            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER")==false)
            {
                txtWarehouse_Id.Visible = false;

            }

            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER") == false)
            {
                txtItem_Op_Id.Visible = false;

            }


            // The partner code and name are hidden together. With both hidden, the partner is
            // entered per line in the PR_DETAIL_ID grid column.
            if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") == false)
            {
                txtPr_Detail_Id.Visible = false;
                txtPr_Detail_Name.Visible = false;
            }

            // Always disabled, whatever the mode, because status moves only through the workflow
            // buttons.
            cboStatus.Enabled = false;
        }

        /// <summary>
        /// Grid counterpart of LoadLayout. A field configured on the header has its grid column
        /// hidden by setting VisibleIndex to -1. The lookup and leave handlers test exactly this
        /// visibility to decide whether to copy the header value into every line, so the two
        /// settings must stay in step.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
           
            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER") == true)
            {
                grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;

            }

            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER") == true)
            {
                grid.ViewGrid.Columns["ITEM_OP_ID"].VisibleIndex = -1;

            }

            if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER") == true)
            {
                grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
            }
            // Received, invoiced and QUANTITY_PRI quantities are not editable in the grid,
            // whatever the configuration.
            grid.ViewGrid.Columns["QUANTITY_INVOICE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["QUANTITY_RECEIVE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["QUANTITY_PRI"].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Builds one FlowLayout for each header and footer panel, tied to its panel through
        /// ContainerControl, with its own alignment, margins and gaps. AutoHeight is off only for
        /// the status, payment and voucher panels and on for the rest. The layouts are local
        /// variables that are only configured here. SetTabIndex runs after all of them.
        /// </summary>
        public override void LayoutItems()
        {
            //Group Pr_Detail

            FlowLayout flowpr_detail = new FlowLayout();
            flowpr_detail.Alignment = FlowAlignment.Near;

            flowpr_detail.TopMargin = 3;

            flowpr_detail.BottomMargin = 3;

            flowpr_detail.HorzNearMargin = 5;

            flowpr_detail.VGap = 1;

            flowpr_detail.HGap = 0;

            // The partner panel uses HGap 0, so the partner code and name sit without a horizontal
            // gap.
            flowpr_detail.ContainerControl = groupPr_Detail;
            flowpr_detail.AutoHeight = true;
            flowpr_detail.AutoLayout = true;

            // Group Status

            FlowLayout flowstatus = new FlowLayout();

            flowstatus.TopMargin = 3;

            flowstatus.BottomMargin = 3;

            flowstatus.HorzNearMargin = 5;

            flowstatus.VGap = 1;

            flowstatus.HGap = 4;

            flowstatus.ContainerControl = groupStatus;

            flowstatus.Alignment = FlowAlignment.Near;
            flowstatus.AutoHeight = false;
            flowstatus.AutoLayout = true;

            //Group Other

            FlowLayout flowother = new FlowLayout();

            flowother.Alignment = FlowAlignment.Near;

            flowother.TopMargin = 3;

            flowother.BottomMargin = 3;

            flowother.HorzNearMargin = 5;

            flowother.VGap = 2;

            flowother.HGap = 4;

            flowother.ContainerControl = groupOther;
            flowother.AutoHeight = true;
            flowother.AutoLayout = true;

            //Group Payment

            FlowLayout flowpayment = new FlowLayout();

            // Payment and warehouse use Center alignment, while partner, status, other and voucher
            // use Near.
            flowpayment.Alignment = FlowAlignment.Center;

            flowpayment.TopMargin = 3;

            flowpayment.BottomMargin = 3;

            flowpayment.HorzNearMargin = 5;

            flowpayment.VGap = 1;

            flowpayment.HGap = 4;

            flowpayment.ContainerControl = groupPayment;

            flowpayment.AutoHeight = false;
            flowpayment.AutoLayout = true;

            // Group Warehouse

            FlowLayout flowwarehouse = new FlowLayout();

            flowwarehouse.Alignment = FlowAlignment.Center;

            flowwarehouse.TopMargin = 3;

            flowwarehouse.BottomMargin = 3;

            flowwarehouse.HorzNearMargin = 5;

            flowwarehouse.VGap = 1;

            flowwarehouse.HGap = 4;

            flowwarehouse.ContainerControl = groupWarehouse;
            flowwarehouse.AutoHeight = true;
            flowwarehouse.AutoLayout = true;

            //Group Voucher

            FlowLayout flowvoucher = new FlowLayout();

            flowvoucher.Alignment = FlowAlignment.Near;

            flowvoucher.TopMargin = 3;

            flowvoucher.BottomMargin = 3;

            flowvoucher.HorzNearMargin = 5;

            flowvoucher.VGap = 1;

            flowvoucher.HGap = 4;

            flowvoucher.ContainerControl = groupVoucher;
            flowvoucher.AutoHeight = false;
            flowvoucher.AutoLayout = true;

            //Group Bottom 1

            FlowLayout flowbottom1 = new FlowLayout();

            // The two footer percent panels use larger near margins (17 and 12) and gaps of 12
            // between their controls.
            flowbottom1.Alignment = FlowAlignment.Center;

            flowbottom1.TopMargin = 2;

            flowbottom1.BottomMargin = 2;

            flowbottom1.HorzNearMargin = 17;

            flowbottom1.VGap = 1;

            flowbottom1.HGap = 12;

            flowbottom1.ContainerControl = groupBottom1;
            flowbottom1.AutoHeight = true;
            flowbottom1.AutoLayout = true;

            //Group Bottom 2

            FlowLayout flowbottom2 = new FlowLayout();

            flowbottom2.Alignment = FlowAlignment.Center;

            flowbottom2.TopMargin = 2;

            flowbottom2.BottomMargin = 2;

            flowbottom2.HorzNearMargin = 12;

            flowbottom2.VGap = 1;

            flowbottom2.HGap = 12;

            flowbottom2.ContainerControl = groupBottom2;
            flowbottom2.AutoHeight = true;
            flowbottom2.AutoLayout = true;

            // This layout targets the inherited groupBottom, the outer footer panel that holds
            // groupBottom1, groupBottom2 and groupAmount, not groupBottom0.
            FlowLayout flowbottom0 = new FlowLayout();
            flowbottom0.AutoHeight = true;
            flowbottom0.AutoLayout = true;
            flowbottom0.Alignment = FlowAlignment.Near;
            flowbottom0.TopMargin = 2;
            flowbottom0.BottomMargin = 2;
            flowbottom0.HorzNearMargin = 5;
            flowbottom0.VGap = 1;
            flowbottom0.HGap = 10;
            flowbottom0.ContainerControl = groupBottom;

            // Group Amount

            FlowLayout flowamount = new FlowLayout();

            // The totals layout is the only Far-aligned one, and it sets HorzFarMargin instead of
            // HorzNearMargin to match.
            flowamount.Alignment = FlowAlignment.Far;

            flowamount.TopMargin = 2;

            flowamount.BottomMargin = 2;

            flowamount.HorzFarMargin = 16;

            flowamount.VGap = 1;

            flowamount.HGap = 22;

            flowamount.ContainerControl = groupAmount;
            flowamount.AutoHeight = true;
            flowamount.AutoLayout = true;

            // The header layout wraps the inner panels of groupHeader and sets no horizontal
            // margin.
            FlowLayout flaoutheader = new FlowLayout();
            flaoutheader.AutoHeight = true;
            flaoutheader.AutoLayout = true;
            flaoutheader.Alignment = FlowAlignment.Near;
            flaoutheader.TopMargin = 4;
            flaoutheader.BottomMargin = 4;
            flaoutheader.VGap = 2;
            flaoutheader.HGap = 4;
            flaoutheader.ContainerControl = groupHeader;
            // Tab order is set after all layouts exist, so it covers the whole form in its final
            // arrangement.
            this.SetTabIndex(this);
        }
        /// <summary>
        /// Switches the grid and footer between showing and hiding the original-currency (_ORIG)
        /// columns. With enable true, each _ORIG column takes the VisibleIndex of its local twin so
        /// it appears next to it; footer foreign amounts use DECIMAL_AMOUNT_ORIG while local totals
        /// use DECIMAL_AMOUNT. With enable false, the _ORIG columns are hidden and every footer
        /// amount uses DECIMAL_AMOUNT. For example, with DECIMAL_AMOUNT 0 and DECIMAL_AMOUNT_ORIG
        /// 2, a foreign order shows the goods amount as 150.25 and a local one as 150.
        /// </summary>
        private void ShowHideNte(bool enable)
        {
            if (enable == true)
            {
                // Each _ORIG index is read from the local column at the moment of assignment, so
                // the placement follows whatever order the grid has when this runs.
                grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex;
                grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["VAT_INCOME_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["LUX_TAX_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].VisibleIndex = grid.ViewGrid.Columns["TOTAL_AMOUNT"].VisibleIndex;
                grid.ViewGrid.Columns["PURCHASE_COST_ORIG"].VisibleIndex = grid.ViewGrid.Columns["PURCHASE_COST"].VisibleIndex;

                var decimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int decimalAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount.SetDecimalPlace(decimalAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(decimalAmountOrig);
                txtPurchase_Cost.SetDecimalPlace(decimalAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(decimalAmountOrig);
                txtVat_Tax.txtAmount.SetDecimalPlace(decimalAmountOrig);
                txtImport_Tax.txtAmount.SetDecimalPlace(decimalAmountOrig);
                txtDiscount.txtAmount.SetDecimalPlace(decimalAmountOrig);
                txtAmount.SetDecimalPlace(decimalAmountOrig);
            }
            else
            {
                // Hiding uses Visible = false rather than VisibleIndex -1. The columns stay
                // defined and keep their data.
                grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].Visible = false;
                grid.ViewGrid.Columns["AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].Visible = false;
                grid.ViewGrid.Columns["PURCHASE_COST_ORIG"].Visible = false;

                var decimalAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int decimalAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount_Orig.SetDecimalPlace(decimalAmount);
                txtTotal_Amount.SetDecimalPlace(decimalAmount);
                txtPurchase_Cost.SetDecimalPlace(decimalAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(decimalAmount);
                txtVat_Tax.txtAmount.SetDecimalPlace(decimalAmount);
                txtImport_Tax.txtAmount.SetDecimalPlace(decimalAmount);
                txtDiscount.txtAmount.SetDecimalPlace(decimalAmount);
                txtAmount.SetDecimalPlace(decimalAmount);
            }
        }
        /// <summary>
        /// Refreshes the display after a record loads or changes, starting with the base refresh.
        /// Name-ID controls reload their names, with the partner using UpdateInfoNoLoad. With a
        /// header row, the currency decides whether the exchange rate is editable and which amount
        /// columns show. Without a header row, the form falls back to the local-currency view.
        /// Finally, the workflow panel and buttons are enabled from Mode and STATUS.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            
            txtCurrency_Id.UpdateInfo();

            // The partner control is refreshed without loading, so typed partner details such as a
            // free-text name stay as they are.
            txtPr_Detail_Id.UpdateInfoNoLoad();

            txtWarehouse_Id.UpdateInfo();
            txtMarket_Id.UpdateInfo();

            txtEmployee_Id.UpdateInfo();
            txtOrganization_ID.UpdateInfo();

            txtItem_Source_Id.UpdateInfo();

            txtItem_Op_Id.UpdateInfo();


            if (pomanager.po.DataTable.Rows.Count>0)
            {
               

                // Compares the row's CURRENCY_ID with MAIN_CURRENCY as strings. Any other value,
                // including an empty one, counts as foreign and unlocks the rate.
                if (pomanager.po.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                {
                    txtExchange_Rate.Enabled = true;
                    ShowHideNte(true);

                }
                else
                {
                    txtExchange_Rate.Enabled = false;
                    ShowHideNte(false);
                }

                // Only the generic customer id from the system variables unlocks the free-text
                // partner name here.
                if (txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    txtPr_Detail_Name.Enabled = true;
                }
            }
            else
            {
                txtExchange_Rate.Enabled = false;
                ShowHideNte(false);
            }

            // groupBottom0 holds all seven workflow buttons. Enabling it only in READ keeps them
            // unusable while a record is being added or edited, so a status change never runs over
            // unsaved edits.
            if (Mode == DataMode.READ)
            {
                groupBottom0.Enabled = true;
            }
            else
            {
                groupBottom0.Enabled = false;
            }

            // Sets the approve, cancel, delivery and convert buttons from STATUS. Pending approval
            // enables approve and cancel; approved enables delivery and convert; received enables
            // only convert; cancelled disables all four. Any other status leaves the four as they
            // were, and the receipt, import and invoice buttons are not touched here.
            if (pomanager.po.IsValidRow(0))
            {
                if (pomanager.po.GetValue("STATUS").ToString() == POStatus.PENDING_APPROVAL)
                {
                    this.cmdApprove.Enabled = true;
                    this.cmdCancel.Enabled = true;
                    this.cmdDelivery.Enabled = false;
                    this.cmdConvertMH.Enabled = false;
                }
                if (pomanager.po.GetValue("STATUS").ToString() == POStatus.APPROVED)
                {
                    this.cmdApprove.Enabled = false;
                    this.cmdCancel.Enabled = false;
                    this.cmdDelivery.Enabled = true;
                    this.cmdConvertMH.Enabled = true;
                }
                if (pomanager.po.GetValue("STATUS").ToString() == POStatus.CANCEL)
                {
                    this.cmdApprove.Enabled = false;
                    this.cmdCancel.Enabled = false;
                    this.cmdDelivery.Enabled = false;
                    this.cmdConvertMH.Enabled = false;
                }
                if (pomanager.po.GetValue("STATUS").ToString() == POStatus.RECEIVED)
                {
                    this.cmdApprove.Enabled = false;
                    this.cmdCancel.Enabled = false;
                    this.cmdDelivery.Enabled = false;
                    this.cmdConvertMH.Enabled = true;
                }
            }
            
            UpdateStatus();
        }

        /// <summary>
        /// Puts into the grid footer text the dictionary row value for the code in the current
        /// cell. The dictionary table depends on the column: units for all three unit columns, then
        /// item operation, partner, warehouse, job and employee. Any other column clears the text.
        /// The cell value is converted with ToString, so the lookup receives the code as text.
        /// </summary>
        public override void SetTextFooter()
        {
            string columnname = Grid.CurrentColumnName.ToUpper();
            string columnvalue = Grid.CurrentCellValue.ToString();

            switch (columnname)
            {
                case "UNIT_ID":
                case "UNIT_ID_WH":
                case "UNIT_ID_EXTRA":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("DM_UNIT"), "DM_UNIT", columnvalue));
                    break;
                case "ITEM_OP_ID":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", columnvalue));
                    break;
                case "PR_DETAIL_ID":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("DM_PR_DETAIL"), "DM_PR_DETAIL", columnvalue));
                    break;
                case "WAREHOUSE_ID":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", columnvalue));
                    break;
                case "JOB_ID":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("DM_JOB"), "DM_JOB", columnvalue));
                    break;
                case "EMPLOYEE_ID":
                    Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(pomanager.GetDm("HR_EMPLOYEE_INFO"), "HR_EMPLOYEE_INFO", columnvalue));
                    break;
                default:
                    Grid.SetTextFooter(string.Empty);
                    break;
            }

            // The grid is refreshed after every footer text change, including the clearing case.
            Grid.Refresh();
        }

        #endregion
        private void UpdateStatus()
        {
        }

        #region Form's internal events and methods (should be protected override if possible)

        /// <summary>
        /// Opens the purchase-order listing to find a record. The listing is created once, kept in
        /// FormFind, and reused by later searches. When the user confirms, the returned PR_KEY is
        /// loaded through the manager.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
            {
                FormFind = new FrmPO_Listing(GARRERIAMain, pomanager, pomanager.GetTranClass(), string.Empty, pomanager.TranId, false, true);
            }

            FormFind.ShowDialog();
            // Without confirmation the current record stays loaded.
            if (FormFind.Ok)
            {
                pomanager.LoadRecordWithPrkey(FormFind.RetValue);
            }


        }

        /// <summary>
        /// Runs when the exchange rate box loses focus, but only if its value changed. The edit is
        /// then committed to the po row before the manager recalculates, so the manager reads the
        /// new rate from the row and not the previous one.
        /// </summary>
        private void txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            if (((GARRERIANumericCom)sender).IsChanged)
            {
                BindingContext[this.pomanager.po.DataSet, this.pomanager.po.TableName].EndCurrentEdit();
                pomanager.ColumnValueChanged();
            }
        }

        /// <summary>
        /// Handles the lookup event of the header name-ID controls. After ProcessLookup, a changed
        /// value is committed to the po row, and follow-ups run by control name: partner details,
        /// employee copy to lines, currency rate with a footer refresh, and copies into every line
        /// for fields whose grid column is hidden. Control_Leave does the same after typed entry.
        /// Errors from any step go to the exception manager.
        /// </summary>
        private void Control_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[this.pomanager.po.DataSet, this.pomanager.po.TableName].EndCurrentEdit();

                    // Names are compared in upper case against a literal, so this matches the
                    // control named txtPr_Detail_Id whatever the casing.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "txtPR_DETAIL_ID".ToUpper())
                    { 
                    //xu ly PR_DETAIL
                    
                        PrDetailChanged();
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtEmployee_Id.Name.ToUpper().Trim())
                    { 
                    //xu ly Employee
                    
                        EmployeeChanged();
                    }
                    
                    // Changing the currency recalculates the rate and then re-sums the footer,
                    // because amounts depend on the rate.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID".ToUpper())
                    { 
                    //xu ly Currency
                    
                        CurrencyChanged(sender);
                        UpdateBottom();
                        }
                    
                    // The header item operation is copied into every line only while its grid
                    // column is hidden. When the column is visible, each line keeps its own value.
                    // For example, ITEM_OP_ID_ON_HEADER true hides the column in LayoutGrid, so
                    // choosing an operation here sets it on all lines.
                    if (((GARRERIANameIDCom)sender).Name == this.txtItem_Op_Id.Name)
                    {
                        if (!this.grid.ViewGrid.Columns["ITEM_OP_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("ITEM_OP_ID", this.txtItem_Op_Id.txtID.Text);
                        }
                    }

                    // Partner changes do two things: PrDetailChanged above fills the header, and
                    // this copies the code to all lines when the grid partner column is hidden.
                    if (((GARRERIANameIDCom)sender).Name == this.txtPr_Detail_Id.Name)
                    {
                        if (!this.grid.ViewGrid.Columns["PR_DETAIL_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("PR_DETAIL_ID", this.txtPr_Detail_Id.txtID.Text);
                        }
                    }


                    if (((GARRERIANameIDCom)sender).Name == this.txtWarehouse_Id.Name)
                    {
                        if (!this.grid.ViewGrid.Columns["WAREHOUSE_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("WAREHOUSE_ID", this.txtWarehouse_Id.txtID.Text);
                        }
                    }

                }
                // This check sits outside the change test, so any lookup on the organization
                // picker, changed or not, moves focus to the voucher number.
                if (((GARRERIANameIDCom)sender).Name.ToUpper() == "txtOrganization_ID".ToUpper())
                {
                    this.txtTran_No.Focus();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets the exchange rate after a currency change. For the main currency, or when the
        /// currency picker is hidden, the rate becomes 1 in the control and the row, foreign
        /// columns are hidden, the rate box is locked, and focus moves to the next data-entry
        /// control. For any other currency, the rate box is unlocked and focused and filled from
        /// pomanager.GetExchangeRate, the rate is written to the row, and foreign columns are
        /// shown. Both paths call ColumnValueChanged so the manager recalculates with the new rate.
        /// </summary>
        private void CurrencyChanged(object sender)
        {
            if (!this.txtCurrency_Id.Visible || txtCurrency_Id.txtID.Text.Trim() == GARRERIAMain.MainCurrency)
            {
                txtExchange_Rate.NumericTextBox.EditValue = 1;
                // Writes row 0 directly as well as the control, so the rate is stored in the row
                // even though the box is disabled right after.
                pomanager.po.SetValue(0, "EXCHANGE_RATE", 1);
                pomanager.ColumnValueChanged();

                
                ShowHideNte(false);
                txtExchange_Rate.Enabled = false;
                // With a null sender, focus is not moved.
                if (sender != null)
                {
                    Control ctrnext = GetNextControl((Control)sender, true);
                    // Walks the tab order forward from the currency control and stops at the first
                    // enabled, visible control of a data-entry type (text, date, name-ID, numeric
                    // or grid). Panels and the now-disabled rate box are passed over. If none is
                    // found, focus stays where it is.
                    while (ctrnext != null)
                    {
                        if (ctrnext.Enabled && ctrnext.Visible && (ctrnext is GARRERIATextCom || ctrnext is GARRERIADateCom
                                                         || ctrnext is GARRERIANameIDCom || ctrnext is GARRERIANumericCom || ctrnext is GARRERIADataGrid))
                        {
                            break;
                        }
                        ctrnext = GetNextControl(ctrnext, true);
                    }
                    if (ctrnext != null)
                    {
                        ctrnext.Focus();
                        return;
                    }
                }
            }
            else
            {
                txtExchange_Rate.Enabled = true;
                txtExchange_Rate.Focus();

                // The rate comes from the manager. The box is focused before it is filled, so the
                // user lands on the suggested rate.
                object retval = pomanager.GetExchangeRate();
                txtExchange_Rate.NumericTextBox.EditValue = retval;
                pomanager.po.SetValue(0, "EXCHANGE_RATE", retval);
                pomanager.ColumnValueChanged();
                ShowHideNte(true);
          
            }
        }

        /// <summary>
        /// Fills the header from the partner chosen in txtPr_Detail_Id. The dictionary row is found
        /// by PR_DETAIL_ID; if there is none, nothing changes. The name is always copied, but
        /// address, contact person and tax number are copied only when the partner has a non-blank
        /// value, so a blank leaves what is already in the form. For example, a partner with an
        /// address but no contact replaces the address and keeps the typed contact.
        /// </summary>
        private void PrDetailChanged()
        {
            DataRow row = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
            if (row != null)
            {
                txtPr_Detail_Name.Textbox.EditValue = row["pr_detail_name"];

                {
                    if (row["address"].ToString().Trim() !=string.Empty)
                    {
                        txtAddress.Textbox.EditValue = row["address"];
                    }
                    if (row["contact_person"].ToString().Trim() !=string.Empty)
                    {
                        txtContact_Person.Textbox.EditValue = row["contact_person"];
                    }
                    if (row["tax_file_number"].ToString().Trim() !=string.Empty)
                    {
                        txtTax_File_Number.Textbox.EditValue = row["tax_file_number"];
                    }
                }

                // For the generic customer, the name box is unlocked and focused so a one-off name
                // can be typed, but only when the name box is visible.
                if (txtPr_Detail_Name.Visible)
                {
                    if (txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                    {
                        txtPr_Detail_Name.Enabled = true;
                        txtPr_Detail_Name.Focus();
                    }
                }


            }

        }


        /// <summary>
        /// Leave counterpart of Control_Lookup. ProcessMa resolves the typed code instead of
        /// ProcessLookup, and the same commit and follow-up steps run. Item operation is matched
        /// against a literal name, the other controls against their own Name. The organization
        /// picker again moves focus to the voucher number whether or not its value changed.
        /// </summary>
        private void Control_Leave(object sender, System.EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();

                // Follow-ups run only when the control reports a change, so tabbing through
                // unchanged fields leaves the lines untouched.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[this.pomanager.po.DataSet, this.pomanager.po.TableName].EndCurrentEdit();
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "txtPR_DETAIL_ID".ToUpper())
                    { 
                    //xu ly PR_DETAIL
                    
                        PrDetailChanged();
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtEmployee_Id.Name.ToUpper().Trim())
                    { 
                    //xu ly Employee
                    
                        EmployeeChanged();
                    }


                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID".ToUpper())
                    { 
                    //xu ly Currency
                    
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_OP_ID".ToUpper())
                    {
                        if (!this.grid.ViewGrid.Columns["ITEM_OP_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("ITEM_OP_ID", this.txtItem_Op_Id.txtID.Text);
                        }
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtWarehouse_Id.Name.ToUpper())
                    {
                        if (!this.grid.ViewGrid.Columns["WAREHOUSE_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("WAREHOUSE_ID", this.txtWarehouse_Id.txtID.Text);
                        }
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtPr_Detail_Id.Name.ToUpper())
                    {
                        if (!this.grid.ViewGrid.Columns["PR_DETAIL_ID"].Visible)
                        {
                            pomanager.po_detail.SetAllRow("PR_DETAIL_ID", this.txtPr_Detail_Id.txtID.Text);
                        }
                    }

                }
                if (((GARRERIANameIDCom)sender).Name.ToUpper() == "txtOrganization_ID".ToUpper())
                {
                    this.txtTran_No.Focus();
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Handles a grid cell commit for text editors. The changed flag is read from the editor's
        /// Tag; a missing or non-bool Tag leaves it false through the empty catch. Lookup editors
        /// are skipped entirely. For a changed text cell on a real row (handle 0 or more), the
        /// value is written to the row, the header edit and the manager's edit are ended, and the
        /// column name decides the recalculation. The footer is refreshed only in this branch.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {

            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                bool changed = false;
                try
                {
                    changed = (bool)edit.Tag;
                }
                catch (Exception)
                {
                }

                if (gridview.ActiveEditor is LookUpEdit)
                {

                }
                else
                {
                    // All five conditions must hold. A negative row handle, such as the new-item
                    // row or a group row, or an unchanged cell, does nothing.
                    if ((gridview.ActiveEditor is TextEdit) && edit != null && edit.Tag != null && changed && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                    {
                        GridColumn col = gridview.FocusedColumn;
                        int rowhandle = gridview.FocusedRowHandle;

                        // The value is written into the row before the switch, so the manager's
                        // calculations below read the new value rather than the old one.
                        grid.SetValue(rowhandle, col.FieldName, e.Value);

                        // Commits the header edit through the first object table's currency
                        // manager before the line calculations, so header values such as the rate
                        // are current.
                        BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                        pomanager.EndEdit();
                        switch (col.FieldName.ToUpper())
                        {

                            // Item code. ProcessGridColumn looks the code up in dm_item, and the
                            // two arrays pair grid columns with dm_item columns by position. For
                            // example, item_name fills description, and unit_id fills both unit_id
                            // and unit_id_wh. With a visible VAT column, the item's vat_tax_id
                            // comes along and its rate is fetched from dm_vat_tax. The price is
                            // then fetched, the line recalculated, and UpdateVB called.
                            case "ITEM_ID":

                                if (this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                                {
                                    ProcessGridColumn(this.Grid, edit, "dm_item", "1=1", rowhandle, col, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "vat_tax_id", "import_tax_rate", "lux_tax_rate", "warranty_period" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "vat_tax_id", "import_tax_rate", "luxury_tax_rate", "warranty_period" });
                                    // e.Value is replaced with the editor value after the lookup,
                                    // so the cell commits what ProcessGridColumn left in the
                                    // editor rather than the raw typed text.
                                    e.Value = edit.EditValue;
                                    // A throwaway TextEdit carries the line's VAT code into
                                    // ProcessGridColumn, so the VAT rate can be looked up without
                                    // the user editing the VAT cell.
                                    TextEdit textvatid = new TextEdit();
                                    textvatid.EditValue = this.grid.ViewGrid.GetRowCellValue(rowhandle, "VAT_TAX_ID");
                                    ProcessGridColumn(this.Grid, textvatid, "dm_vat_tax", "1=1", rowhandle, this.grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");
                                    pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(rowhandle));
                                }
                                else
                                {
                                    ProcessGridColumn(this.Grid, edit, "dm_item", "1=1", rowhandle, col, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "import_tax_rate", "lux_tax_rate", "warranty_period" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "import_tax_rate", "luxury_tax_rate", "warranty_period" });
                                    DataRow rowitem = this.grid.ViewGrid.GetDataRow(rowhandle);
                                    e.Value = edit.EditValue;

                                    // When VAT is handled at the footer, a VAT code is defaulted
                                    // only when the detail table has exactly one row and that row
                                    // has no code, and only if the footer VAT control is visible.
                                    // Later lines get their VAT from NewDetail or InsertDetail
                                    // instead.
                                    if (rowitem["VAT_TAX_ID"].ToString() == string.Empty && this.pomanager.po_detail.DataTable.Rows.Count == 1)
                                    {
                                        if (this.txtVat_Tax.Visible)
                                        {
                                            rowitem["VAT_TAX_ID"] = pomanager.GetVatTaxID((edit.EditValue).ToString());
                                            TextEdit textvatid = new TextEdit();
                                            textvatid.EditValue = rowitem["VAT_TAX_ID"];
                                            ProcessGridColumn(this.Grid, textvatid, "dm_vat_tax", "1=1", rowhandle, this.grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");
                                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                        }
                                    }

                                    pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(rowhandle));

                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(rowhandle));
                                }

                                break;
                            case "VAT_TAX_ID":
                                ProcessGridColumn(this.Grid, edit, "dm_vat_tax", "1=1", rowhandle, col, new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                e.Value = edit.EditValue;
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                break;
                            // Unit. After the lookup, SetQuantityWH updates the warehouse
                            // quantity, and the row's edit is ended before the price is fetched
                            // and UpdateVB runs. This case calls no ColumnValueChanged.
                            case "UNIT_ID":
                                ProcessGridColumn(this.Grid, edit, "dm_unit", "1=1", rowhandle, col,null,null);
                                pomanager.SetQuantityWH(this.grid.ViewGrid.GetDataRow(rowhandle));
                                e.Value = edit.EditValue;
                                this.grid.ViewGrid.GetDataRow(rowhandle).EndEdit();
                                pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(rowhandle));
                                pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(rowhandle));
                                break;

                            // Pure code columns (item operation, partner, warehouse, job,
                            // employee) are only validated against their dictionaries, with no
                            // recalculation.
                            case "ITEM_OP_ID":

                                ProcessGridColumn(this.Grid, edit, "DM_ITEM_OP", "1=1", rowhandle, col, null, null);
                                e.Value = edit.EditValue;
                                break;

                            case "PR_DETAIL_ID":

                                ProcessGridColumn(this.Grid, edit, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList, "1=1", rowhandle, col, null, null);
                                e.Value = edit.EditValue;
                                break;

                            case "WAREHOUSE_ID":

                                ProcessGridColumn(this.Grid, edit, "DM_WAREHOUSE", "1=1", rowhandle, col, null, null);
                                e.Value = edit.EditValue;
                                break;

                            case "JOB_ID":

                                ProcessGridColumn(this.Grid, edit, "DM_JOB", "1=1", rowhandle, col, null, null);
                                e.Value = edit.EditValue;
                                break;

                            case "EMPLOYEE_ID":
                                ProcessGridColumn(this.Grid, edit, "HR_EMPLOYEE_INFO", "1=1", rowhandle, col, null, null);
                                e.Value = edit.EditValue;
                                break;

                            

                            // Quantity. The warehouse quantity is updated first, then the manager
                            // recalculates for QUANTITY, for QUANTITY_WH and for the whole line,
                            // in that order, before UpdateVB.
                            case "QUANTITY":
                                pomanager.SetQuantityWH(this.grid.ViewGrid.GetDataRow(rowhandle));
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), "QUANTITY_WH");
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(rowhandle));
                                break;

                            // Original price: the manager recalculates for the column and the
                            // line, then the warehouse unit price is reset from the result.
                            case "UNIT_PRICE_ORIG":
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                pomanager.SetUnitPriceWH(this.grid.ViewGrid.GetDataRow(rowhandle));
                                break;
                            // Local unit price. With the main currency, ColumnValueChanged runs;
                            // with any other currency, or a null currency, ColumnValueChanged1
                            // runs. Either way the warehouse unit price is reset afterwards.
                            case "UNIT_PRICE":
                                //nếu tiền là vn
                                if (pomanager.GetCurrency() != null && pomanager.GetCurrency() == this.GARRERIAMain.MainCurrency)
                                {
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    pomanager.SetUnitPriceWH(this.grid.ViewGrid.GetDataRow(rowhandle));
                                }
                                else
                                {
                                    pomanager.ColumnValueChanged1(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                    pomanager.ColumnValueChanged1(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    pomanager.SetUnitPriceWH(this.grid.ViewGrid.GetDataRow(rowhandle));
                                }
                                
                                break;

                            // Original-currency amounts, all rates and these quantity fields
                            // recalculate through the column overload and then the line overload,
                            // with no currency branch.
                            case "AMOUNT_ORIG":
                            case "VAT_TAX_AMOUNT_ORIG":
                            case "VAT_INCOME_AMOUNT_ORIG":
                            case "DISCOUNT_AMOUNT_ORIG":
                            case "IMPORT_TAX_AMOUNT_ORIG":
                            case "LUX_TAX_AMOUNT_ORIG":
                            case "PURCHASE_COST_ORIG":
                            case "VAT_TAX_RATE":
                            case "DISCOUNT_RATE":
                            case "IMPORT_TAX_RATE":
                            case "LUX_TAX_RATE":
                            case "TOTAL_AMOUNT_ORIG":
                            case "QUANTITY_ORDER":
                            case "QUANTITY_BILL":
                            case "QUANTITY_EXPECTED":
                                 pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));

                                break;

                            // Local amounts branch on currency the same way as UNIT_PRICE, but
                            // without resetting the warehouse unit price.
                            case "AMOUNT":
                            case "VAT_TAX_AMOUNT":
                            case "VAT_INCOME_AMOUNT":
                            case "DISCOUNT_AMOUNT":
                            case "IMPORT_TAX_AMOUNT":
                            case "LUX_TAX_AMOUNT":
                            case "PURCHASE_COST":
                                //nếu tiền là vn
                                    if (pomanager.GetCurrency() != null && pomanager.GetCurrency() == this.GARRERIAMain.MainCurrency)
                                    {
                                        pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                        pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    }
                                    else
                                    {
                                        pomanager.ColumnValueChanged1(this.grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                        pomanager.ColumnValueChanged1(this.grid.ViewGrid.GetDataRow(rowhandle));
                                    }

                                break;
                        }


                // Footer totals are refreshed after any handled text-cell change, including code
                // columns that did no recalculation.
                UpdateBottom();
                        
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Copying a line changes the sums, so the footer is rebuilt after the base copy.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();

        }

        /// <summary>
        /// Deleting a line changes the sums, so the footer is rebuilt after the base delete.
        /// </summary>
        public override void DeleteDetail()
        {
            base.DeleteDetail();

            UpdateBottom();

        }


        /// <summary>
        /// Lookup in a grid cell. It runs the same per-column follow-ups as GridValidatingCell, but
        /// through ProcessLookupColumn. For VAT, the rate is recalculated only when
        /// ProcessLookupColumn returns true. For unit, SetQuantityWH runs only on true, while the
        /// price and UpdateVB always run. The footer is refreshed at the end for every column,
        /// including ones with no case.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {

            try
            {
                string columnvalue = string.Empty;
                switch (ncol.FieldName.ToUpper())
                {
                    case "VAT_TAX_ID":
                        if (ProcessLookupColumn(gr, textbox, "dm_vat_tax", "1=1", nrow, ncol, new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" }))
                        {
                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "ITEM_ID":
                        if (this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                        {
                            ProcessLookupColumn(this.Grid, textbox, "dm_item", "1=1", nrow, ncol, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "vat_tax_id", "import_tax_rate", "lux_tax_rate", "warranty_period" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "vat_tax_id", "import_tax_rate", "luxury_tax_rate", "warranty_period" });
                            TextEdit textvatid = new TextEdit();
                            textvatid.EditValue = this.grid.ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID");
                            ProcessGridColumn(this.Grid, textvatid, "dm_vat_tax", "1=1", nrow, this.grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(nrow));
                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow));
                            pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(nrow));
                        }
                        else
                        {
                            ProcessLookupColumn(this.Grid, textbox, "dm_item", "1=1", nrow, ncol, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra","import_tax_rate","lux_tax_rate", "warranty_period" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "import_tax_rate", "luxury_tax_rate", "warranty_period" });
                            DataRow rowitem = this.grid.ViewGrid.GetDataRow(nrow);
                            if (rowitem["VAT_TAX_ID"].ToString() == string.Empty && this.pomanager.po_detail.DataTable.Rows.Count == 1)
                            {
                                if (this.txtVat_Tax.Visible)
                                {
                                    // The default VAT code is derived from the item code in
                                    // textbox through GetVatTaxID, and its rate is then fetched as
                                    // if the VAT code had been typed.
                                    rowitem["VAT_TAX_ID"] = pomanager.GetVatTaxID((textbox.EditValue).ToString());
                                    TextEdit textvatid = new TextEdit();
                                    textvatid.EditValue = rowitem["VAT_TAX_ID"];
                                    ProcessGridColumn(this.Grid, textvatid, "dm_vat_tax", "1=1", nrow, this.grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                    pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow));
                                }

                            }
                            pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(nrow));
                            pomanager.ColumnValueChanged(this.grid.ViewGrid.GetDataRow(nrow));
                            pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "UNIT_ID":
                        if (ProcessLookupColumn(gr, textbox, "dm_unit", "1=1", nrow, ncol))
                        {
                            pomanager.SetQuantityWH(this.grid.ViewGrid.GetDataRow(nrow));
                        }
                        // These two calls sit outside the if, so a unit lookup that returns false
                        // still refetches the price and runs UpdateVB.
                        pomanager.GetPOPrice(this.grid.ViewGrid.GetDataRow(nrow));
                        pomanager.UpdateVB(this.grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "ITEM_OP_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);

                        break;

                    case "PR_DETAIL_ID":
                        ProcessLookupColumn(this.Grid, textbox, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList, "1=1", nrow, ncol);

                        break;

                    case "WAREHOUSE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol);

                        break;

                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol);

                        break;
                    case "EMPLOYEE_ID":
                        ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", "1=1", nrow, ncol);

                        break;

                }
                UpdateBottom();

            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Returns, through GetTypeDicAcc, the form type that lists entries of the named dictionary
        /// table.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);

        }

        /// <summary>
        /// Returns, through GetTypeDicAcc, the form type used to edit one entry of the named
        /// dictionary table.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);

        }

        /// <summary>
        /// Opens the transaction configuration editor for this TranId with Show, so the order form
        /// stays usable while it is open.
        /// </summary>
        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList configForm = new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, false);
            configForm.Show();
        }

        /// <summary>
        /// Opens the calculation editor for this TranId, also modeless.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList calcForm = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, false);
            calcForm.Show();
        }

        /// <summary>
        /// Empty override, so the base class's ConfigForm is not run for this form.
        /// </summary>
        public override void ConfigForm()
        {
        }

        /// <summary>
        /// Prints only when the toolbar allows it. The print dialog is built once around this
        /// manager and kept in mFrmTranPrint for later prints.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (mFrmTranPrint == null)
                {
                    mFrmTranPrint = new FrmPO_Print(GARRERIAMain, pomanager);
                }
                mFrmTranPrint.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a detail line through the base class, then fills in values handled at the footer.
        /// The VAT code and rate are copied when the grid VAT column is hidden and the footer VAT
        /// is visible. The discount rate is copied when DISCOUNT_AMOUNT is hidden and the footer
        /// discount is visible, and the import rate follows the same rule. A null row is returned
        /// as is. For example, a footer VAT code whose dm_vat_tax rate is 10 gives the new line
        /// that code and rate 10.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow row = base.NewDetail();

            if (row != null)
            {

                if (this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible == false && this.txtVat_Tax.Visible)
                {
                    row["vat_tax_id"] = ((this.txtVat_Tax.txtID.EditValue).ToString());
                    // Rows.Find searches dm_vat_tax by its primary key. If the code is not found,
                    // vat_tax_rate keeps whatever the base gave it.
                    DataRow rowvat = pomanager.GetDm("dm_vat_tax").Rows.Find(row["vat_tax_id"]);
                    if (rowvat != null)
                    {
                        row["vat_tax_rate"] = rowvat["vat_tax_rate"];
                    }
                    // Each block ends the row edit itself, so a line with any footer defaults
                    // leaves here committed.
                    row.EndEdit();
                }
                if (this.grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible == false && this.txtDiscount.Visible)
                {
                    row["DISCOUNT_RATE"] = ((this.txtDiscount.txtPercent.EditValue).ToString());

                    row.EndEdit();
                }
                if (this.grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].Visible == false && this.txtImport_Tax.Visible)
                {
                    row["IMPORT_TAX_RATE"] = ((this.txtImport_Tax.txtPercent.EditValue).ToString());

                    row.EndEdit();
                }


            }
            return row;
        }

        /// <summary>
        /// Applies the same footer defaults as NewDetail to a line inserted at the cursor. Keep the
        /// two methods in step.
        /// </summary>
        public override DataRow InsertDetail()
        {
            DataRow row = base.InsertDetail();

            if (row != null)
            {

                if (this.grid.ViewGrid.Columns["VAT_TAX_ID"].Visible == false && this.txtVat_Tax.Visible)
                {
                    row["vat_tax_id"] = ((this.txtVat_Tax.txtID.EditValue).ToString());
                    DataRow rowvat = pomanager.GetDm("dm_vat_tax").Rows.Find(row["vat_tax_id"]);
                    if (rowvat != null)
                    {
                        row["vat_tax_rate"] = rowvat["vat_tax_rate"];
                    }
                    row.EndEdit();
                }
                if (this.grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible == false && this.txtDiscount.Visible)
                {
                    row["DISCOUNT_RATE"] = ((this.txtDiscount.txtPercent.EditValue).ToString());

                    row.EndEdit();
                }
                if (this.grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].Visible == false && this.txtImport_Tax.Visible)
                {
                    row["IMPORT_TAX_RATE"] = ((this.txtImport_Tax.txtPercent.EditValue).ToString());

                    row.EndEdit();
                }


            }
            return row;
        }

        /// <summary>
        /// Rebuilds the footer from the detail lines, updating only visible controls. Amounts are
        /// sums of the _ORIG columns and so show original-currency figures; only txtTotal_Amount
        /// sums the local TOTAL_AMOUNT. Rates and the VAT code show the first line's value. For
        /// example, lines with AMOUNT_ORIG 100 and 50 give 150, and discount rates 5 and 8 show 5.
        /// </summary>
        public override void UpdateBottom()
        {
            if (this.txtAmount.Visible)
            {
                txtAmount.NumericTextBox.EditValue = pomanager.po_detail.SumColumn("AMOUNT_ORIG");
            }

            if (this.txtVat_Tax.Visible)
            {
                txtVat_Tax.txtAmount.EditValue = pomanager.po_detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
                // Showing only the first line's VAT code is what lets footer-level VAT act as one
                // code for the whole order.
                txtVat_Tax.txtID.EditValue = pomanager.po_detail.GetFirstRowValue("VAT_TAX_ID");
            }
            if (this.txtImport_Tax.Visible)
            {
                txtImport_Tax.txtAmount.EditValue = pomanager.po_detail.SumColumn("IMPORT_TAX_AMOUNT_ORIG");
                txtImport_Tax.txtPercent.EditValue = pomanager.po_detail.GetFirstRowValue("IMPORT_TAX_RATE");
            }
            if (this.txtDiscount.Visible)
            {
                txtDiscount.txtAmount.EditValue = pomanager.po_detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
                txtDiscount.txtPercent.EditValue = pomanager.po_detail.GetFirstRowValue("DISCOUNT_RATE");
            }
            if (this.txtPurchase_Cost.Visible)
            {
                txtPurchase_Cost.NumericTextBox.EditValue = pomanager.po_detail.SumColumn("PURCHASE_COST_ORIG");
            }

            if (this.txtTotal_Amount_Orig.Visible)
            {
                txtTotal_Amount_Orig.NumericTextBox.EditValue = pomanager.po_detail.SumColumn("TOTAL_AMOUNT_ORIG");
            }

            if (this.txtTotal_Amount.Visible)
            {
                txtTotal_Amount.NumericTextBox.EditValue = pomanager.po_detail.SumColumn("TOTAL_AMOUNT");
            }
        }

        /// <summary>
        /// Handles leaving a footer amount. When the amount was changed and a header row exists,
        /// the difference between the typed total and the lines' sum is added to the first line,
        /// which is then recalculated, and the footer refreshed. A foreign currency uses the _ORIG
        /// columns, the main currency uses the local ones. For example, discount lines of 10 and 5
        /// with 20 typed give a difference of 5, so the first line becomes 15 and the total 20.
        /// </summary>
        private void txtAmountLeave(object sender, System.EventArgs e)
        {
            try
            {
                string columnname = string.Empty;

                string columnnameorig = string.Empty;


                bool isneedtuning = false;
                decimal valueamount = 0;


                // The sender's Name selects the target columns. The name must match one of these
                // cases, or nothing is adjusted.
                switch (((Control)sender).Name.ToUpper())
                {
                    case "TXTDISCOUNT":
                        columnname = "DISCOUNT_AMOUNT";
                        columnnameorig = "DISCOUNT_AMOUNT_ORIG";
                        isneedtuning = this.txtDiscount.IsAmountChanged;
                        valueamount = (decimal)txtDiscount.txtAmount.EditValue;
                        break;
                    // Purchase cost and luxury tax never set isneedtuning, so leaving them adjusts
                    // no line.
                    case "TXTPURCHASE_COST":
                        columnname = "PURCHASE_COST";
                        columnnameorig = "PURCHASE_COST_ORIG";
                        valueamount = Convert.ToDecimal(txtPurchase_Cost.NumericTextBox.EditValue);
                        break;
                    case "TXTIMPORT_TAX":
                        columnname = "IMPORT_TAX_AMOUNT";
                        columnnameorig = "IMPORT_TAX_AMOUNT_ORIG";
                        isneedtuning = this.txtImport_Tax.IsAmountChanged;
                        valueamount = (decimal)txtImport_Tax.txtAmount.EditValue;
                        break;
                    case "TXTLUX_TAX":
                        columnname = "LUX_TAX_AMOUNT";
                        columnnameorig = "LUX_TAX_AMOUNT_ORIG";

                        break;
                    case "TXTVAT_TAX":
                        columnname = "VAT_TAX_AMOUNT";
                        columnnameorig = "VAT_TAX_AMOUNT_ORIG";
                        isneedtuning = this.txtVat_Tax.IsAmountChanged;
                        valueamount = (decimal)txtVat_Tax.txtAmount.EditValue;

                        // A VAT amount without a VAT code is cleared. The box and value are set to
                        // zero and adjustment is forced, so the lines are changed until their VAT
                        // amounts total zero.
                        if (((this.txtVat_Tax.txtID.EditValue).ToString() == string.Empty) && (valueamount != decimal.Zero))
                        {
                            txtVat_Tax.txtAmount.EditValue = 0;
                            valueamount = 0;
                            isneedtuning = true;
                        }

                        break;


                }


                // Adjustment runs only for a changed amount, and only when a header row exists to
                // read the currency from.
                if (isneedtuning && pomanager.po.DataTable.Rows.Count > 0)
                {
                    // With a zero discount percent, the discount amounts are cleared through
                    // po_detail.SetValue before the difference is computed.
                    if (((Control)sender).Name.ToUpper() == "TXTDISCOUNT".ToUpper() && System.Convert.ToDecimal(this.txtDiscount.txtPercent.EditValue) == decimal.Zero)
                    {
                        pomanager.po_detail.SetValue("DISCOUNT_AMOUNT", 0);
                        pomanager.po_detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);

                    }
                    if (pomanager.po.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        // Difference in original currency. Example: typed 20 against a line sum of
                        // 15 gives 5. A zero difference leaves the lines untouched.
                        decimal aaaorig = valueamount - pomanager.po_detail.SumColumn(columnnameorig);

                        if (aaaorig != decimal.Zero)
                        {
                            DataRow rowfirst = pomanager.po_detail.GetFirstRow();
                            if (rowfirst != null)
                            {
                                // The first line absorbs the whole difference. Its current value
                                // is cast to decimal before the difference is added.
                                pomanager.po_detail.SetValue(rowfirst, columnnameorig, (aaaorig + ((decimal)rowfirst[columnnameorig])));

                                pomanager.ColumnValueChanged(rowfirst, columnnameorig);
                                pomanager.ColumnValueChanged(rowfirst);

                            }
                        }

                    }
                    else
                    {
                        decimal avalue = valueamount - pomanager.po_detail.SumColumn(columnname);

                        if (avalue != decimal.Zero)
                        {
                            DataRow rowfirst = pomanager.po_detail.GetFirstRow();
                            if (rowfirst != null)
                            {
                                pomanager.po_detail.SetValue(rowfirst, columnname, (avalue + ((decimal)rowfirst[columnname])));

                                pomanager.ColumnValueChanged(rowfirst, columnname);
                                pomanager.ColumnValueChanged(rowfirst);
                            }
                        }

                    }


                    UpdateBottom();

                }


            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// When the footer discount percent changed, it is written through po_detail.SetValue, the
        /// manager recalculates for DISCOUNT_RATE, and the footer is rebuilt.
        /// </summary>
        private void txtDiscount_PercentLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtDiscount.IsPercentChanged)
                {
                    pomanager.po_detail.SetValue("DISCOUNT_RATE", this.txtDiscount.txtPercent.EditValue);

                    pomanager.ColumnValueChanged("DISCOUNT_RATE");
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same as the discount handler, for the import tax rate.
        /// </summary>
        private void txtImport_Tax_PercentLeave(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtImport_Tax.IsPercentChanged)
                {
                    pomanager.po_detail.SetValue("IMPORT_TAX_RATE", this.txtImport_Tax.txtPercent.EditValue);

                    pomanager.ColumnValueChanged("IMPORT_TAX_RATE");
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// VAT code typed at the footer. ProcessMa resolves it, and if it changed, its rate is
        /// looked up in DM_VAT_TAX, defaulting to 0 when not found. Code and rate are then written
        /// through po_detail.SetValue, the manager recalculates for VAT_TAX_RATE, and the footer is
        /// rebuilt. For example, an unknown code gives rate 0.
        /// </summary>
        private void txtVat_Tax_IdLeave(object sender, System.EventArgs e)
        {
            try
            {
                txtVat_Tax.ProcessMa();

                if (this.txtVat_Tax.IsIdChanged)
                {
                    DataRow row = this.pomanager.GetDm("DM_VAT_TAX").Rows.Find(this.txtVat_Tax.txtID.EditValue);
                    object vatsat = 0;
                    if (row != null)
                    {
                        vatsat = row["vat_tax_rate"];
                    }
                        
                        
                        pomanager.po_detail.SetValue("VAT_TAX_ID", this.txtVat_Tax.txtID.EditValue);
                        pomanager.po_detail.SetValue("VAT_TAX_RATE", vatsat);

                        pomanager.ColumnValueChanged("VAT_TAX_RATE");
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lookup path for the footer VAT code. It follows the same steps as txtVat_Tax_IdLeave,
        /// after ProcessLookup instead of ProcessMa.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                txtVat_Tax.ProcessLookup();

                if (this.txtVat_Tax.IsIdChanged)
                {
                    DataRow row = this.pomanager.GetDm("DM_VAT_TAX").Rows.Find(this.txtVat_Tax.txtID.EditValue);
                    object vatsat = 0;
                    if (row != null)
                    {
                        vatsat = row["vat_tax_rate"];
                    }


                    pomanager.po_detail.SetValue("VAT_TAX_ID", this.txtVat_Tax.txtID.EditValue);
                    pomanager.po_detail.SetValue("VAT_TAX_RATE", vatsat);

                    pomanager.ColumnValueChanged("VAT_TAX_RATE");

                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// After the base grid change, the extra-unit columns are shown only when the manager's
        /// ShowUnitExtra and the SHOW_UNIT_ID_EXTRA config are both true. They are then moved to
        /// QUANTITY's position, and QUANTITY is assigned the index UNIT_ID_EXTRA now holds.
        /// Otherwise both extra columns are hidden with VisibleIndex -1.
        /// </summary>
        public override void GridChanged()
        {
            base.GridChanged();

            DataRow gridrow = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            
            if (pomanager.ShowUnitExtra() && (bool)pomanager.GetConfigValue("SHOW_UNIT_ID_EXTRA") == true)
            {
                grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY"].VisibleIndex = grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex;

            }
                else
                {
                    grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = -1;
                    grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
                }
            }
        /// <summary>
        /// Removes the row at the given handle only if it was added in this session and has a blank
        /// description. RejectChanges on an Added row takes it out of the table. The removal is
        /// wrapped in BeginInit and EndInit, and focus returns to the grid. Rows with a
        /// description, or rows already stored, are kept.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {

            DataRow rowtodel = grid.ViewGrid.GetDataRow(prerowhandle);
            if (rowtodel != null)
            {
                if ((rowtodel.RowState == DataRowState.Added) && (rowtodel["description"].ToString().Trim().Length == 0))
                {
                    Grid.BeginInit();
                    rowtodel.RejectChanges();
                    Grid.EndInit();
                    Grid.Focus();
                }
            }

        }

        protected override void ShowOptionForm()
        {
            
        }

        /// <summary>
        /// Copies the header employee into every line, whether or not the EMPLOYEE_ID column is
        /// visible.
        /// </summary>
        private void EmployeeChanged()
        {
            pomanager.po_detail.SetAllRow("EMPLOYEE_ID",this.txtEmployee_Id.txtID.Text);
        }
        /// <summary>
        /// Opens or creates the purchase voucher linked to this order. Unsaved edits are checked
        /// first, and a YesCanceled answer stops. Only approved or received orders go further. A
        /// once-only order opens its existing purchase found by GetCorrespondingTransaction, and
        /// otherwise creates one if CheckConditionCreate allows. Other orders always try to create
        /// a new purchase. The order is reloaded afterwards.
        /// </summary>
        private void cmdConvertPurchase_Click(object sender, EventArgs e)
        {
            try
            {

            if (CheckChanged() != ChangedStatus.YesCanceled && pomanager.po.IsValidRow(0))
            {
                if ((pomanager.po.GetValue("STATUS").ToString() == POStatus.RECEIVED || pomanager.po.GetValue("STATUS").ToString() == POStatus.APPROVED))
                {
                    if (System.Convert.ToBoolean(pomanager.po.DataTable.Rows[0]["IS_ONCE"]) == true)
                    {
                        //Nếu là đơn hàng 1 lần thì tự động tạo Purchase
                        //Kiểm tra trong DB có tồn tại Purchase tương ứng chưa
                        //Nếu có rồi thì hiển thị ra
                        //Nếu chưa thì tạo mới
                        object prkey = pomanager.GetCorrespondingTransaction(TranIDType.Purchase);
                        // A non-null key means a linked purchase exists; it is opened read-only
                        // through the three-argument FrmPurchase constructor.
                        if (prkey != null)
                        {
                            FrmPurchase frmpurinvoice = new FrmPurchase(GARRERIAMain, TranIDType.Purchase, prkey);
                            frmpurinvoice.UpdateBottom();
                            frmpurinvoice.MdiParent = null;
                            frmpurinvoice.ShowDialog();
                        }
                        else
                        {

                            if (pomanager.CheckConditionCreate(TranIDType.Purchase))
                            {
                                // The new voucher starts with NewRecord, then CreateInvoice hands
                                // its PurchaseManager to this order's manager to fill. The footer
                                // is then computed and the voucher shown modally outside the MDI
                                // parent.
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.Purchase);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, true);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                // Raising the message key as an exception sends it to the catch
                                // below, which reports it through the exception manager.
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                    else
                    {
                        {
                            if (pomanager.CheckConditionCreate(TranIDType.Purchase))
                            {
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.Purchase);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, true);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                }
            }
            // Reloads the order by PR_KEY after the dialog, so the form shows the row as stored.
            // This runs even when the checks above stopped early.
            pomanager.LoadRecordWithPrkey(pomanager.po.DataTable.Rows[0]["PR_KEY"]);            
            
            }
                catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }

   
        }
        /// <summary>
        /// Nhận hàng
        /// </summary>
        private void cmdDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                // Delivery is allowed only from APPROVED, as read from the status combo.
                // EditRecord, then setting STATUS to RECEIVED, then UpdateRecord saves the change
                // through the form's normal edit path.
                if (cboStatus.ComboBox.EditValue.ToString().Trim() == POStatus.APPROVED)
                {
                    EditRecord();
                    pomanager.po.SetValue("STATUS", POStatus.RECEIVED);
                    UpdateRecord();
                    
                }
                // Reloads the order after the status save, or even when delivery was not allowed.
                pomanager.LoadRecordWithPrkey(pomanager.po.DataTable.Rows[0]["PR_KEY"]);            
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Hủy đơn hàng
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel is allowed only from pending approval. It uses the same edit, set, save
                // sequence and does not reload afterwards.
                if (cboStatus.ComboBox.EditValue.ToString().Trim() == POStatus.PENDING_APPROVAL)
                {
                    EditRecord();
                    pomanager.po.SetValue("STATUS", POStatus.CANCEL);
                    UpdateRecord();
                }
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }

        /// <summary>
        /// Duyệt đơn hàng
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                // Approve is allowed only from pending approval, and moves STATUS to APPROVED
                // through the same edit, set, save sequence.
                if (cboStatus.ComboBox.EditValue.ToString().Trim() == POStatus.PENDING_APPROVAL)
                {
                    EditRecord();
                    pomanager.po.SetValue("STATUS", POStatus.APPROVED);
                    UpdateRecord();
                }
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        /// <summary>
        /// Opens or creates the warehouse receipt voucher (TranIDType.Nkho), with the same status,
        /// once-only and condition checks as the purchase button. CreateInvoice is passed false
        /// here.
        /// </summary>
        private void cmdCreateReceipt_Click(object sender, EventArgs e)
        {

            try
            {
                
            if (CheckChanged() != ChangedStatus.YesCanceled && pomanager.po.IsValidRow(0))
            {
                if ((pomanager.po.GetValue("STATUS").ToString() == POStatus.RECEIVED || pomanager.po.GetValue("STATUS").ToString() == POStatus.APPROVED))
                {
                    if (System.Convert.ToBoolean(pomanager.po.DataTable.Rows[0]["IS_ONCE"]) == true)
                    {
                        //Nếu là đơn hàng 1 lần thì tự động tạo Purchase
                        //Kiểm tra trong DB có tồn tại Purchase tương ứng chưa
                        //Nếu có rồi thì hiển thị ra
                        //Nếu chưa thì tạo mới
                        object prkey = pomanager.GetCorrespondingTransaction(TranIDType.Nkho);
                        if (prkey != null)
                        {
                            FrmPurchase frmpurinvoice = new FrmPurchase(GARRERIAMain, TranIDType.Nkho, prkey);
                            frmpurinvoice.UpdateBottom();
                            frmpurinvoice.MdiParent = null;
                            frmpurinvoice.ShowDialog();
                        }
                        else
                        {
                            if (pomanager.CheckConditionCreate(TranIDType.Nkho))
                            {
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.Nkho);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, false);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                    else
                    {
                        {
                            if (pomanager.CheckConditionCreate(TranIDType.Nkho))
                            {
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.Nkho);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, false);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                }
            }
            pomanager.LoadRecordWithPrkey(pomanager.po.DataTable.Rows[0]["PR_KEY"]);            
        }
        catch (Exception exp)
        {
            GARRERIAMain.ExceptionManager.ProcessException(exp);
        }

}
        
        /// <summary>
        /// Opens or creates the import voucher (TranIDType.NKhau), with the same checks as the
        /// receipt button and CreateInvoice passed false.
        /// </summary>
        private void cmdCreateImport_Click(object sender, EventArgs e)
        {
            try
            {
                
            if (CheckChanged() != ChangedStatus.YesCanceled && pomanager.po.IsValidRow(0))
            {
                if ((pomanager.po.GetValue("STATUS").ToString() == POStatus.RECEIVED || pomanager.po.GetValue("STATUS").ToString() == POStatus.APPROVED))
                {
                    if (System.Convert.ToBoolean(pomanager.po.DataTable.Rows[0]["IS_ONCE"]) == true)
                    {
                        //Nếu là đơn hàng 1 lần thì tự động tạo Purchase
                        //Kiểm tra trong DB có tồn tại Purchase tương ứng chưa
                        //Nếu có rồi thì hiển thị ra
                        //Nếu chưa thì tạo mới
                        object prkey = pomanager.GetCorrespondingTransaction(TranIDType.NKhau);
                        if (prkey != null)
                        {
                            FrmPurchase frmpurinvoice = new FrmPurchase(GARRERIAMain, TranIDType.NKhau, prkey);
                            frmpurinvoice.UpdateBottom();
                            frmpurinvoice.MdiParent = null;
                            frmpurinvoice.ShowDialog();
                        }
                        else
                        {
                            if (pomanager.CheckConditionCreate(TranIDType.NKhau))
                            {
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.NKhau);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, false);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                    else
                    {
                        {
                            if (pomanager.CheckConditionCreate(TranIDType.NKhau))
                            {
                                FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.NKhau);
                                frmpurinvoice.NewRecord();
                                pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, false);
                                frmpurinvoice.UpdateBottom();
                                frmpurinvoice.MdiParent = null;
                                frmpurinvoice.ShowDialog();
                            }
                            else
                            {
                                throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");

                            }
                        }
                    }
                }
            }
            pomanager.LoadRecordWithPrkey(pomanager.po.DataTable.Rows[0]["PR_KEY"]);            
            }
                catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }

}
        
        
        
        

        /// <summary>
        /// Lets the base create the record, then sets STATUS to approved when
        /// DEFAULT_STATUS_IS_APPROVED is configured, so new orders skip the approval step. It
        /// writes header row 0 directly, so it relies on the base having created that row.
        /// </summary>
        public override void NewRecord()
        {
            base.NewRecord();
            if ((bool)pomanager.GetConfigValue("DEFAULT_STATUS_IS_APPROVED"))
            {
                pomanager.po.DataTable.Rows[0]["STATUS"] = POStatus.APPROVED;        
            }
        }
        /// <summary>
        /// Creates an invoice voucher (TranIDType.Ptk) for approved or received orders. It has no
        /// once-only branch and no lookup of an existing voucher. When CheckConditionCreate is
        /// false, nothing is shown and no message is raised. CreateInvoice is passed true, as for
        /// the purchase button.
        /// </summary>
        private void cmdCreateInvoice_Click(object sender, EventArgs e)
        {

            try
            {
                
            if (CheckChanged() != ChangedStatus.YesCanceled && pomanager.po.IsValidRow(0))
            {
                if ((pomanager.po.GetValue("STATUS").ToString() == POStatus.RECEIVED || pomanager.po.GetValue("STATUS").ToString() == POStatus.APPROVED))
                {
                    if (pomanager.CheckConditionCreate(TranIDType.Ptk))
                    {
                        FrmPurchase frmpurinvoice = new FrmPurchase(this.GARRERIAMain, string.Empty, TranIDType.Ptk);
                        frmpurinvoice.NewRecord();
                        pomanager.CreateInvoice((PurchaseManager)frmpurinvoice.ObjectManager, true);
                        frmpurinvoice.UpdateBottom();
                        frmpurinvoice.MdiParent = null;
                        frmpurinvoice.ShowDialog();
                    }
                }
            }
            // Reloads the order after the invoice dialog, by PR_KEY, as the other create buttons
            // do.
            pomanager.LoadRecordWithPrkey(pomanager.po.DataTable.Rows[0]["PR_KEY"]);
        }
                catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        #endregion

        /// <summary>
        /// Releases the component container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the form's controls, places them in the inherited panels (header, footer, top,
        /// workflow row) and wires their events. Name-ID controls send Lookup and Leave to
        /// Control_Lookup and Control_Leave; the exchange rate box sends Leave to
        /// txtExchange_Rate_Leave. Footer percent controls send PercentLeave and AmountLeave, and
        /// the VAT control sends Lookup and IdLeave. Purchase cost Leave goes to txtAmountLeave,
        /// and the seven buttons send Click, with cmdConvertMH going to cmdConvertPurchase_Click.
        /// The handlers compare control Names, so renaming a control here changes their behaviour.
        /// </summary>
        protected void InitializeComponent()
        {
            this.groupPr_Detail = new GARRERIAShadowPanel();
            this.txtPr_Detail_Id = new GARRERIANameIDCom();
            this.txtPr_Detail_Name = new GARRERIATextCom();
            this.txtContact_Person = new GARRERIATextCom();
            this.txtAddress = new GARRERIATextCom();
            this.txtTax_File_Number = new GARRERIATextCom();
            this.groupOther = new GARRERIAShadowPanel();
            this.txtComments = new GARRERIATextCom();
            this.groupWarehouse = new GARRERIAShadowPanel();
            this.txtItem_Source_Id = new GARRERIANameIDCom();
            this.txtItem_Op_Id = new GARRERIANameIDCom();
            this.txtWarehouse_Id = new GARRERIANameIDCom();
            this.txtEmployee_Id = new GARRERIANameIDCom();
            this.txtMarket_Id = new GARRERIANameIDCom();
            this.txtCurrency_Id = new GARRERIANameIDCom();
            this.txtExchange_Rate = new GARRERIANumericCom();
            this.txtExchange_Rate_Extra = new GARRERIANumericCom();
            this.groupPayment = new GARRERIAShadowPanel();
            this.txtPayment_Method_Id = new GARRERIAComboCom();
            this.txtPayment_Term_Id = new GARRERIAComboCom();
            this.groupVoucher = new GARRERIAShadowPanel();
            this.txtTran_No = new GARRERIATextCom();
            this.txtTran_Date = new GARRERIADateCom();
            this.groupAmount = new GARRERIAShadowPanel();
            this.txtPurchase_Cost = new GARRERIAReadOnlyNumericCom();
            this.txtTotal_Amount_Orig = new GARRERIAReadOnlyNumericCom();
            this.txtTotal_Amount = new GARRERIAReadOnlyNumericCom();
            this.groupBottom1 = new GARRERIAShadowPanel();
            this.txtAmount = new GARRERIAReadOnlyNumericCom();
            this.txtDiscount = new GARRERIAPercentCom();
            this.groupBottom2 = new GARRERIAShadowPanel();
            this.txtImport_Tax = new GARRERIAPercentCom();
            this.txtVat_Tax = new GARRERIAVatCom();
            this.txtOrganization_ID = new GARRERIANameIDCom();
            this.groupStatus = new GARRERIAShadowPanel();
            this.txtRelease_Date = new GARRERIADateCom();
            this.cboStatus = new GARRERIAComboCom();
            this.cmdDelivery = new GARRERIAButton();
            this.cmdApprove = new GARRERIAButton();
            this.cmdCancel = new GARRERIAButton();
            this.cmdConvertMH = new GARRERIAButton();
            this.cmdCreateReceipt = new GARRERIAButton();
            this.cmdCreateImport = new GARRERIAButton();
            this.cmdCreateInvoice = new GARRERIAButton();
            this.groupPO = new GARRERIAShadowPanel();
            this.cboPO_Class_ID = new GARRERIAComboCom();
            this.chkIs_Once = new GARRERIACheckCom();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).BeginInit();
            this.groupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).BeginInit();
            this.groupBottom0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).BeginInit();
            this.groupHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).BeginInit();
            this.palExtTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.palRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).BeginInit();
            this.groupPr_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).BeginInit();
            this.groupOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).BeginInit();
            this.groupWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPayment)).BeginInit();
            this.groupPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).BeginInit();
            this.groupVoucher.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).BeginInit();
            this.groupAmount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom1)).BeginInit();
            this.groupBottom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom2)).BeginInit();
            this.groupBottom2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupStatus)).BeginInit();
            this.groupStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPO)).BeginInit();
            this.groupPO.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(1047, 24);
            // 
            // groupBottom
            // 
            this.groupBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom.Appearance.Options.UseBackColor = true;
            this.groupBottom.Controls.Add(this.groupBottom1);
            this.groupBottom.Controls.Add(this.groupBottom2);
            this.groupBottom.Controls.Add(this.groupAmount);
            this.groupBottom.Location = new System.Drawing.Point(0, 407);
            this.groupBottom.Size = new System.Drawing.Size(911, 76);
            // 
            // groupBottom0
            // 
            this.groupBottom0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom0.Appearance.Options.UseBackColor = true;
            this.groupBottom0.Controls.Add(this.cmdApprove);
            this.groupBottom0.Controls.Add(this.cmdCancel);
            this.groupBottom0.Controls.Add(this.cmdDelivery);
            this.groupBottom0.Controls.Add(this.cmdCreateReceipt);
            this.groupBottom0.Controls.Add(this.cmdCreateImport);
            this.groupBottom0.Controls.Add(this.cmdConvertMH);
            this.groupBottom0.Controls.Add(this.cmdCreateInvoice);
            this.groupBottom0.Location = new System.Drawing.Point(0, 483);
            this.groupBottom0.Size = new System.Drawing.Size(911, 25);
            // 
            // groupHeader
            // 
            this.groupHeader.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupHeader.Appearance.Options.UseBackColor = true;
            this.groupHeader.Controls.Add(this.groupVoucher);
            this.groupHeader.Controls.Add(this.groupPayment);
            this.groupHeader.Controls.Add(this.groupStatus);
            this.groupHeader.Controls.Add(this.groupPO);
            this.groupHeader.Controls.Add(this.groupPr_Detail);
            this.groupHeader.Controls.Add(this.groupWarehouse);
            this.groupHeader.Controls.Add(this.groupOther);
            this.groupHeader.Location = new System.Drawing.Point(0, 28);
            this.groupHeader.Size = new System.Drawing.Size(911, 277);
            this.groupHeader.TabIndex = 0;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 305);
            this.groupGrid.Size = new System.Drawing.Size(911, 102);
            // 
            // palExtTop
            // 
            this.palExtTop.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palExtTop.Appearance.Options.UseBackColor = true;
            this.palExtTop.Controls.Add(this.txtOrganization_ID);
            this.palExtTop.Size = new System.Drawing.Size(911, 28);
            // 
            // palRight
            // 
            this.palRight.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palRight.Appearance.Options.UseBackColor = true;
            this.palRight.Location = new System.Drawing.Point(911, 0);
            this.palRight.Size = new System.Drawing.Size(136, 508);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 508);
            // 
            // groupPr_Detail
            // 
            this.groupPr_Detail.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.Appearance.Options.UseBackColor = true;
            this.groupPr_Detail.BorderColor = System.Drawing.Color.Empty;
            this.groupPr_Detail.BorderStyle = BorderStyles.NoBorder;
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Id);
            this.groupPr_Detail.Controls.Add(this.txtPr_Detail_Name);
            this.groupPr_Detail.Controls.Add(this.txtContact_Person);
            this.groupPr_Detail.Controls.Add(this.txtAddress);
            this.groupPr_Detail.Controls.Add(this.txtTax_File_Number);
            this.groupPr_Detail.Location = new System.Drawing.Point(10, 76);
            this.groupPr_Detail.Name = "groupPr_Detail";
            this.groupPr_Detail.Size = new System.Drawing.Size(397, 94);
            this.groupPr_Detail.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPr_Detail.TabIndex = 1;
            // 
            // txtPr_Detail_Id
            // 
            this.txtPr_Detail_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Id.HelpText = "";
            this.txtPr_Detail_Id.IsChanged = false;
            this.txtPr_Detail_Id.LabelText = "Người bán:";
            this.txtPr_Detail_Id.Location = new System.Drawing.Point(6, 5);
            this.txtPr_Detail_Id.Name = "txtPr_Detail_Id";
            this.txtPr_Detail_Id.Size = new System.Drawing.Size(180, 20);
            this.txtPr_Detail_Id.TabIndex = 2;
            this.txtPr_Detail_Id.Text = "Người bán:";
            this.txtPr_Detail_Id.TextIDLength = 100;
            this.txtPr_Detail_Id.TextNameLength = 0;
            this.txtPr_Detail_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtPr_Detail_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtPr_Detail_Name
            // 
            this.txtPr_Detail_Name.BackColor = System.Drawing.Color.Transparent;
            this.txtPr_Detail_Name.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPr_Detail_Name.HelpText = "";
            this.txtPr_Detail_Name.LabelLength = 0;
            this.txtPr_Detail_Name.LabelText = "";
            this.txtPr_Detail_Name.Location = new System.Drawing.Point(186, 5);
            this.txtPr_Detail_Name.Name = "txtPr_Detail_Name";
            this.txtPr_Detail_Name.Size = new System.Drawing.Size(207, 20);
            this.txtPr_Detail_Name.TabIndex = 6;
            // 
            // txtContact_Person
            // 
            this.txtContact_Person.BackColor = System.Drawing.Color.Transparent;
            this.txtContact_Person.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtContact_Person.HelpText = "";
            this.txtContact_Person.LabelText = "Người giao dịch:";
            this.txtContact_Person.Location = new System.Drawing.Point(6, 27);
            this.txtContact_Person.Name = "txtContact_Person";
            this.txtContact_Person.Size = new System.Drawing.Size(387, 20);
            this.txtContact_Person.TabIndex = 3;
            this.txtContact_Person.Text = "Người giao dịch:";
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.Color.Transparent;
            this.txtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAddress.HelpText = "";
            this.txtAddress.LabelText = "Địa chỉ:";
            this.txtAddress.Location = new System.Drawing.Point(6, 49);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(387, 20);
            this.txtAddress.TabIndex = 4;
            this.txtAddress.Text = "Địa chỉ:";
            // 
            // txtTax_File_Number
            // 
            this.txtTax_File_Number.BackColor = System.Drawing.Color.Transparent;
            this.txtTax_File_Number.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTax_File_Number.HelpText = "";
            this.txtTax_File_Number.LabelText = "Mã số thuế:";
            this.txtTax_File_Number.Location = new System.Drawing.Point(6, 72);
            this.txtTax_File_Number.Name = "txtTax_File_Number";
            this.txtTax_File_Number.Size = new System.Drawing.Size(387, 20);
            this.txtTax_File_Number.TabIndex = 5;
            this.txtTax_File_Number.Text = "Mã số thuế:";
            // 
            // groupOther
            // 
            this.groupOther.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupOther.Appearance.Options.UseBackColor = true;
            this.groupOther.BorderColor = System.Drawing.Color.Empty;
            this.groupOther.BorderStyle = BorderStyles.NoBorder;
            this.groupOther.Controls.Add(this.txtComments);
            this.groupOther.Location = new System.Drawing.Point(5, 234);
            this.groupOther.Name = "groupOther";
            this.groupOther.Size = new System.Drawing.Size(724, 27);
            this.groupOther.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupOther.TabIndex = 9;
            // 
            // txtComments
            // 
            this.txtComments.BackColor = System.Drawing.Color.Transparent;
            this.txtComments.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtComments.HelpText = "";
            this.txtComments.LabelText = "Ghi chú:";
            this.txtComments.Location = new System.Drawing.Point(6, 3);
            this.txtComments.Name = "txtComments";
            this.txtComments.Size = new System.Drawing.Size(713, 20);
            this.txtComments.TabIndex = 17;
            this.txtComments.Text = "Ghi chú:";
            // 
            // groupWarehouse
            // 
            this.groupWarehouse.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.Appearance.Options.UseBackColor = true;
            this.groupWarehouse.BorderColor = System.Drawing.Color.Empty;
            this.groupWarehouse.BorderStyle = BorderStyles.NoBorder;
            this.groupWarehouse.Controls.Add(this.txtItem_Source_Id);
            this.groupWarehouse.Controls.Add(this.txtItem_Op_Id);
            this.groupWarehouse.Controls.Add(this.txtWarehouse_Id);
            this.groupWarehouse.Controls.Add(this.txtEmployee_Id);
            this.groupWarehouse.Controls.Add(this.txtMarket_Id);
            this.groupWarehouse.Controls.Add(this.txtCurrency_Id);
            this.groupWarehouse.Controls.Add(this.txtExchange_Rate);
            this.groupWarehouse.Controls.Add(this.txtExchange_Rate_Extra);
            this.groupWarehouse.Location = new System.Drawing.Point(412, 76);
            this.groupWarehouse.Name = "groupWarehouse";
            this.groupWarehouse.Size = new System.Drawing.Size(323, 152);
            this.groupWarehouse.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupWarehouse.TabIndex = 20;
            // 
            // txtItem_Source_Id
            // 
            this.txtItem_Source_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Source_Id.HelpText = "";
            this.txtItem_Source_Id.IsChanged = false;
            this.txtItem_Source_Id.LabelLength = 60;
            this.txtItem_Source_Id.LabelText = "Nguồn hàng:";
            this.txtItem_Source_Id.Location = new System.Drawing.Point(5, 122);
            this.txtItem_Source_Id.Name = "txtItem_Source_Id";
            this.txtItem_Source_Id.Size = new System.Drawing.Size(312, 20);
            this.txtItem_Source_Id.TabIndex = 24;
            this.txtItem_Source_Id.Text = "Nguồn hàng:";
            this.txtItem_Source_Id.TextIDLength = 72;
            this.txtItem_Source_Id.TextNameLength = 180;
            this.txtItem_Source_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtItem_Source_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtItem_Op_Id
            // 
            this.txtItem_Op_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtItem_Op_Id.HelpText = "";
            this.txtItem_Op_Id.IsChanged = false;
            this.txtItem_Op_Id.LabelLength = 60;
            this.txtItem_Op_Id.LabelText = "Ptnx:";
            this.txtItem_Op_Id.Location = new System.Drawing.Point(5, 96);
            this.txtItem_Op_Id.Name = "txtItem_Op_Id";
            this.txtItem_Op_Id.Size = new System.Drawing.Size(312, 20);
            this.txtItem_Op_Id.TabIndex = 23;
            this.txtItem_Op_Id.Text = "Ptnx:";
            this.txtItem_Op_Id.TextIDLength = 72;
            this.txtItem_Op_Id.TextNameLength = 180;
            this.txtItem_Op_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtItem_Op_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtWarehouse_Id
            // 
            this.txtWarehouse_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtWarehouse_Id.HelpText = "";
            this.txtWarehouse_Id.IsChanged = false;
            this.txtWarehouse_Id.LabelLength = 60;
            this.txtWarehouse_Id.LabelText = "Kho nhập:";
            this.txtWarehouse_Id.Location = new System.Drawing.Point(5, 4);
            this.txtWarehouse_Id.Name = "txtWarehouse_Id";
            this.txtWarehouse_Id.Size = new System.Drawing.Size(312, 20);
            this.txtWarehouse_Id.TabIndex = 3;
            this.txtWarehouse_Id.Text = "Kho nhập:";
            this.txtWarehouse_Id.TextIDLength = 72;
            this.txtWarehouse_Id.TextNameLength = 180;
            this.txtWarehouse_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtWarehouse_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtEmployee_Id
            // 
            this.txtEmployee_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtEmployee_Id.HelpText = "";
            this.txtEmployee_Id.IsChanged = false;
            this.txtEmployee_Id.LabelLength = 60;
            this.txtEmployee_Id.LabelText = "Nhân viên:";
            this.txtEmployee_Id.Location = new System.Drawing.Point(5, 25);
            this.txtEmployee_Id.Name = "txtEmployee_Id";
            this.txtEmployee_Id.Size = new System.Drawing.Size(312, 20);
            this.txtEmployee_Id.TabIndex = 23;
            this.txtEmployee_Id.Text = "Nhân viên:";
            this.txtEmployee_Id.TextIDLength = 72;
            this.txtEmployee_Id.TextNameLength = 180;
            this.txtEmployee_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtEmployee_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtMarket_Id
            // 
            this.txtMarket_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtMarket_Id.HelpText = "";
            this.txtMarket_Id.IsChanged = false;
            this.txtMarket_Id.LabelLength = 60;
            this.txtMarket_Id.LabelText = "Thị trường:";
            this.txtMarket_Id.Location = new System.Drawing.Point(5, 49);
            this.txtMarket_Id.Name = "txtMarket_Id";
            this.txtMarket_Id.Size = new System.Drawing.Size(312, 20);
            this.txtMarket_Id.TabIndex = 5;
            this.txtMarket_Id.Text = "Thị trường:";
            this.txtMarket_Id.TextIDLength = 72;
            this.txtMarket_Id.TextNameLength = 180;
            this.txtMarket_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtMarket_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtCurrency_Id
            // 
            this.txtCurrency_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtCurrency_Id.HelpText = "";
            this.txtCurrency_Id.IsChanged = false;
            this.txtCurrency_Id.LabelLength = 40;
            this.txtCurrency_Id.LabelText = "Tiền tệ:";
            this.txtCurrency_Id.Location = new System.Drawing.Point(5, 72);
            this.txtCurrency_Id.Name = "txtCurrency_Id";
            this.txtCurrency_Id.Size = new System.Drawing.Size(87, 20);
            this.txtCurrency_Id.TabIndex = 20;
            this.txtCurrency_Id.Text = "Tiền tệ:";
            this.txtCurrency_Id.TextIDLength = 47;
            this.txtCurrency_Id.TextNameLength = 0;
            this.txtCurrency_Id.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtCurrency_Id.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // txtExchange_Rate
            // 
            this.txtExchange_Rate.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate.HelpText = "";
            this.txtExchange_Rate.IsChanged = false;
            this.txtExchange_Rate.LabelLength = 40;
            this.txtExchange_Rate.LabelText = "Tỷ giá:";
            this.txtExchange_Rate.Location = new System.Drawing.Point(95, 72);
            this.txtExchange_Rate.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExchange_Rate.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExchange_Rate.Name = "txtExchange_Rate";
            this.txtExchange_Rate.Size = new System.Drawing.Size(106, 20);
            this.txtExchange_Rate.TabIndex = 21;
            this.txtExchange_Rate.Text = "Tỷ giá:";
            this.txtExchange_Rate.Leave += new System.EventHandler(this.txtExchange_Rate_Leave);
            // 
            // txtExchange_Rate_Extra
            // 
            this.txtExchange_Rate_Extra.BackColor = System.Drawing.Color.Transparent;
            this.txtExchange_Rate_Extra.HelpText = "";
            this.txtExchange_Rate_Extra.IsChanged = false;
            this.txtExchange_Rate_Extra.LabelLength = 60;
            this.txtExchange_Rate_Extra.LabelText = "Tỷ giá phụ:";
            this.txtExchange_Rate_Extra.Location = new System.Drawing.Point(204, 72);
            this.txtExchange_Rate_Extra.Max = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExchange_Rate_Extra.Min = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtExchange_Rate_Extra.Name = "txtExchange_Rate_Extra";
            this.txtExchange_Rate_Extra.Size = new System.Drawing.Size(113, 20);
            this.txtExchange_Rate_Extra.TabIndex = 22;
            this.txtExchange_Rate_Extra.Text = "Tỷ giá phụ:";
            // 
            // groupPayment
            // 
            this.groupPayment.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPayment.Appearance.Options.UseBackColor = true;
            this.groupPayment.BorderColor = System.Drawing.Color.Empty;
            this.groupPayment.BorderStyle = BorderStyles.NoBorder;
            this.groupPayment.Controls.Add(this.txtPayment_Method_Id);
            this.groupPayment.Controls.Add(this.txtPayment_Term_Id);
            this.groupPayment.Location = new System.Drawing.Point(189, 3);
            this.groupPayment.Name = "groupPayment";
            this.groupPayment.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupPayment.Size = new System.Drawing.Size(174, 54);
            this.groupPayment.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPayment.TabIndex = 21;
            // 
            // txtPayment_Method_Id
            // 
            this.txtPayment_Method_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Method_Id.HelpText = "";
            this.txtPayment_Method_Id.IsChanged = false;
            this.txtPayment_Method_Id.LabelLength = 70;
            this.txtPayment_Method_Id.LabelText = "PT ttoán:";
            this.txtPayment_Method_Id.Location = new System.Drawing.Point(7, 4);
            this.txtPayment_Method_Id.Name = "txtPayment_Method_Id";
            this.txtPayment_Method_Id.Size = new System.Drawing.Size(161, 20);
            this.txtPayment_Method_Id.TabIndex = 6;
            this.txtPayment_Method_Id.Text = "PT ttoán:";
            // 
            // txtPayment_Term_Id
            // 
            this.txtPayment_Term_Id.BackColor = System.Drawing.Color.Transparent;
            this.txtPayment_Term_Id.HelpText = "";
            this.txtPayment_Term_Id.IsChanged = false;
            this.txtPayment_Term_Id.LabelLength = 70;
            this.txtPayment_Term_Id.LabelText = "Hạn ttoán:";
            this.txtPayment_Term_Id.Location = new System.Drawing.Point(7, 26);
            this.txtPayment_Term_Id.Name = "txtPayment_Term_Id";
            this.txtPayment_Term_Id.Size = new System.Drawing.Size(161, 20);
            this.txtPayment_Term_Id.TabIndex = 7;
            this.txtPayment_Term_Id.Text = "Hạn ttoán:";
            // 
            // groupVoucher
            // 
            this.groupVoucher.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.Appearance.Options.UseBackColor = true;
            this.groupVoucher.BorderColor = System.Drawing.Color.Empty;
            this.groupVoucher.BorderStyle = BorderStyles.NoBorder;
            this.groupVoucher.Controls.Add(this.txtTran_No);
            this.groupVoucher.Controls.Add(this.txtTran_Date);
            this.groupVoucher.Location = new System.Drawing.Point(10, 3);
            this.groupVoucher.Name = "groupVoucher";
            this.groupVoucher.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupVoucher.Size = new System.Drawing.Size(174, 54);
            this.groupVoucher.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupVoucher.TabIndex = 22;
            // 
            // txtTran_No
            // 
            this.txtTran_No.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_No.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTran_No.HelpText = "";
            this.txtTran_No.LabelText = "Số ctừ:";
            this.txtTran_No.Location = new System.Drawing.Point(7, 4);
            this.txtTran_No.Name = "txtTran_No";
            this.txtTran_No.Size = new System.Drawing.Size(161, 20);
            this.txtTran_No.TabIndex = 2;
            this.txtTran_No.Text = "Số ctừ:";
            // 
            // txtTran_Date
            // 
            this.txtTran_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtTran_Date.HelpText = "";
            this.txtTran_Date.IsChanged = false;
            this.txtTran_Date.LabelText = "Ngày vào sổ:";
            this.txtTran_Date.Location = new System.Drawing.Point(7, 27);
            this.txtTran_Date.Name = "txtTran_Date";
            this.txtTran_Date.Size = new System.Drawing.Size(161, 20);
            this.txtTran_Date.TabIndex = 4;
            this.txtTran_Date.Text = "Ngày vào sổ:";
            // 
            // groupAmount
            // 
            this.groupAmount.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.Appearance.Options.UseBackColor = true;
            this.groupAmount.BorderColor = System.Drawing.Color.Empty;
            this.groupAmount.BorderStyle = BorderStyles.NoBorder;
            this.groupAmount.Controls.Add(this.txtPurchase_Cost);
            this.groupAmount.Controls.Add(this.txtTotal_Amount_Orig);
            this.groupAmount.Controls.Add(this.txtTotal_Amount);
            this.groupAmount.Location = new System.Drawing.Point(4, 33);
            this.groupAmount.Name = "groupAmount";
            this.groupAmount.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupAmount.Size = new System.Drawing.Size(724, 29);
            this.groupAmount.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupAmount.TabIndex = 41;
            // 
            // txtPurchase_Cost
            // 
            this.txtPurchase_Cost.BackColor = System.Drawing.Color.Transparent;
            this.txtPurchase_Cost.HelpText = "";
            this.txtPurchase_Cost.LabelLength = 60;
            this.txtPurchase_Cost.LabelText = "Chi phí";
            this.txtPurchase_Cost.Location = new System.Drawing.Point(10, 4);
            this.txtPurchase_Cost.Name = "txtPurchase_Cost";
            this.txtPurchase_Cost.Size = new System.Drawing.Size(155, 20);
            this.txtPurchase_Cost.TabIndex = 39;
            this.txtPurchase_Cost.Text = "Chi phí";
            this.txtPurchase_Cost.Leave += new System.EventHandler(this.txtAmountLeave);
            // 
            // txtTotal_Amount_Orig
            // 
            this.txtTotal_Amount_Orig.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount_Orig.HelpText = "";
            this.txtTotal_Amount_Orig.LabelLength = 60;
            this.txtTotal_Amount_Orig.LabelText = "Tổng ntệ:";
            this.txtTotal_Amount_Orig.Location = new System.Drawing.Point(373, 4);
            this.txtTotal_Amount_Orig.Name = "txtTotal_Amount_Orig";
            this.txtTotal_Amount_Orig.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount_Orig.TabIndex = 38;
            this.txtTotal_Amount_Orig.Text = "Tổng ntệ:";
            // 
            // txtTotal_Amount
            // 
            this.txtTotal_Amount.BackColor = System.Drawing.Color.Transparent;
            this.txtTotal_Amount.HelpText = "";
            this.txtTotal_Amount.LabelLength = 60;
            this.txtTotal_Amount.LabelText = "Tổng VNĐ";
            this.txtTotal_Amount.Location = new System.Drawing.Point(550, 4);
            this.txtTotal_Amount.Name = "txtTotal_Amount";
            this.txtTotal_Amount.Size = new System.Drawing.Size(155, 20);
            this.txtTotal_Amount.TabIndex = 37;
            this.txtTotal_Amount.Text = "Tổng VNĐ";
            // 
            // groupBottom1
            // 
            this.groupBottom1.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom1.Appearance.Options.UseBackColor = true;
            this.groupBottom1.BorderColor = System.Drawing.Color.Empty;
            this.groupBottom1.BorderStyle = BorderStyles.NoBorder;
            this.groupBottom1.Controls.Add(this.txtAmount);
            this.groupBottom1.Controls.Add(this.txtDiscount);
            this.groupBottom1.Location = new System.Drawing.Point(4, 0);
            this.groupBottom1.Name = "groupBottom1";
            this.groupBottom1.Size = new System.Drawing.Size(365, 31);
            this.groupBottom1.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBottom1.TabIndex = 42;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.HelpText = "";
            this.txtAmount.LabelLength = 60;
            this.txtAmount.LabelText = "Tiền hàng:";
            this.txtAmount.Location = new System.Drawing.Point(10, 5);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(165, 20);
            this.txtAmount.TabIndex = 42;
            this.txtAmount.Text = "Tiền hàng:";
            // 
            // txtDiscount
            // 
            this.txtDiscount.BackColor = System.Drawing.Color.Transparent;
            this.txtDiscount.HelpText = "";
            this.txtDiscount.LabelLength = 60;
            this.txtDiscount.LabelText = "Giảm giá:";
            this.txtDiscount.Location = new System.Drawing.Point(182, 6);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(165, 20);
            this.txtDiscount.TabIndex = 41;
            this.txtDiscount.Text = "Giảm giá:";
            this.txtDiscount.PercentLeave += new PercentLeaveEventHandler(this.txtDiscount_PercentLeave);
            this.txtDiscount.AmountLeave += new AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // groupBottom2
            // 
            this.groupBottom2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupBottom2.Appearance.Options.UseBackColor = true;
            this.groupBottom2.BorderColor = System.Drawing.Color.Empty;
            this.groupBottom2.BorderStyle = BorderStyles.NoBorder;
            this.groupBottom2.Controls.Add(this.txtImport_Tax);
            this.groupBottom2.Controls.Add(this.txtVat_Tax);
            this.groupBottom2.Location = new System.Drawing.Point(368, 0);
            this.groupBottom2.Name = "groupBottom2";
            this.groupBottom2.Size = new System.Drawing.Size(365, 31);
            this.groupBottom2.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupBottom2.TabIndex = 43;
            // 
            // txtImport_Tax
            // 
            this.txtImport_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtImport_Tax.HelpText = "";
            this.txtImport_Tax.LabelLength = 60;
            this.txtImport_Tax.LabelText = "Thuế NK:";
            this.txtImport_Tax.Location = new System.Drawing.Point(15, 6);
            this.txtImport_Tax.Name = "txtImport_Tax";
            this.txtImport_Tax.Size = new System.Drawing.Size(165, 20);
            this.txtImport_Tax.TabIndex = 39;
            this.txtImport_Tax.Text = "Thuế NK:";
            this.txtImport_Tax.PercentLeave += new PercentLeaveEventHandler(this.txtImport_Tax_PercentLeave);
            this.txtImport_Tax.AmountLeave += new AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtVat_Tax
            // 
            this.txtVat_Tax.BackColor = System.Drawing.Color.Transparent;
            this.txtVat_Tax.HelpText = "";
            this.txtVat_Tax.LabelLength = 60;
            this.txtVat_Tax.LabelText = "Thuế Vat:";
            this.txtVat_Tax.Location = new System.Drawing.Point(187, 6);
            this.txtVat_Tax.Name = "txtVat_Tax";
            this.txtVat_Tax.Size = new System.Drawing.Size(165, 20);
            this.txtVat_Tax.TabIndex = 38;
            this.txtVat_Tax.Text = "Thuế Vat:";
            this.txtVat_Tax.TextIDLength = 20;
            this.txtVat_Tax.Lookup += new LookupEventHandler(this.txtVat_Tax_Lookup);
            this.txtVat_Tax.IdLeave += new IdLeaveEventHandler(this.txtVat_Tax_IdLeave);
            this.txtVat_Tax.AmountLeave += new AmountLeaveEventHandler(this.txtAmountLeave);
            // 
            // txtOrganization_ID
            // 
            this.txtOrganization_ID.BackColor = System.Drawing.Color.Transparent;
            this.txtOrganization_ID.HelpText = "";
            this.txtOrganization_ID.IsChanged = false;
            this.txtOrganization_ID.LabelLength = 85;
            this.txtOrganization_ID.LabelText = "Đơn vị:";
            this.txtOrganization_ID.Location = new System.Drawing.Point(10, 4);
            this.txtOrganization_ID.Name = "txtOrganization_ID";
            this.txtOrganization_ID.Size = new System.Drawing.Size(352, 20);
            this.txtOrganization_ID.TabIndex = 4;
            this.txtOrganization_ID.Text = "Đơn vị:";
            this.txtOrganization_ID.TextIDLength = 82;
            this.txtOrganization_ID.TextNameLength = 185;
            this.txtOrganization_ID.Lookup += new LookupEventHandler(this.Control_Lookup);
            this.txtOrganization_ID.Leave += new System.EventHandler(this.Control_Leave);
            // 
            // groupStatus
            // 
            this.groupStatus.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupStatus.Appearance.Options.UseBackColor = true;
            this.groupStatus.BorderColor = System.Drawing.Color.Empty;
            this.groupStatus.BorderStyle = BorderStyles.NoBorder;
            this.groupStatus.Controls.Add(this.txtRelease_Date);
            this.groupStatus.Controls.Add(this.cboStatus);
            this.groupStatus.Location = new System.Drawing.Point(388, 3);
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupStatus.Size = new System.Drawing.Size(174, 54);
            this.groupStatus.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupStatus.TabIndex = 23;
            // 
            // txtRelease_Date
            // 
            this.txtRelease_Date.BackColor = System.Drawing.Color.Transparent;
            this.txtRelease_Date.HelpText = "";
            this.txtRelease_Date.IsChanged = false;
            this.txtRelease_Date.LabelLength = 70;
            this.txtRelease_Date.LabelText = "Ngày hết hạn";
            this.txtRelease_Date.Location = new System.Drawing.Point(9, 4);
            this.txtRelease_Date.Name = "txtRelease_Date";
            this.txtRelease_Date.Size = new System.Drawing.Size(159, 20);
            this.txtRelease_Date.TabIndex = 7;
            this.txtRelease_Date.Text = "Ngày hết hạn";
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = System.Drawing.Color.Transparent;
            this.cboStatus.HelpText = "";
            this.cboStatus.IsChanged = false;
            this.cboStatus.LabelLength = 70;
            this.cboStatus.LabelText = "Trạng thái:";
            this.cboStatus.Location = new System.Drawing.Point(9, 26);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(159, 20);
            this.cboStatus.TabIndex = 6;
            this.cboStatus.Text = "Trạng thái:";
            // 
            // cmdDelivery
            // 
            this.cmdDelivery.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdDelivery.HelpText = "";
            this.cmdDelivery.Location = new System.Drawing.Point(353, 0);
            this.cmdDelivery.Name = "cmdDelivery";
            this.cmdDelivery.Size = new System.Drawing.Size(80, 25);
            this.cmdDelivery.TabIndex = 48;
            this.cmdDelivery.Text = "Nhận hàng";
            this.cmdDelivery.Click += new System.EventHandler(this.cmdDelivery_Click);
            // 
            // cmdApprove
            // 
            this.cmdApprove.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdApprove.HelpText = "";
            this.cmdApprove.Location = new System.Drawing.Point(232, 0);
            this.cmdApprove.Name = "cmdApprove";
            this.cmdApprove.Size = new System.Drawing.Size(64, 25);
            this.cmdApprove.TabIndex = 47;
            this.cmdApprove.Text = "Duyệt";
            this.cmdApprove.Click += new System.EventHandler(this.cmdApprove_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCancel.HelpText = "";
            this.cmdCancel.Location = new System.Drawing.Point(296, 0);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(57, 25);
            this.cmdCancel.TabIndex = 46;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdConvertMH
            // 
            this.cmdConvertMH.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdConvertMH.HelpText = "";
            this.cmdConvertMH.Location = new System.Drawing.Point(681, 0);
            this.cmdConvertMH.Name = "cmdConvertMH";
            this.cmdConvertMH.Size = new System.Drawing.Size(125, 25);
            this.cmdConvertMH.TabIndex = 49;
            this.cmdConvertMH.Text = "Tạo/xem ctừ mua hàng";
            this.cmdConvertMH.Click += new System.EventHandler(this.cmdConvertPurchase_Click);
            // 
            // cmdCreateReceipt
            // 
            this.cmdCreateReceipt.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateReceipt.HelpText = "";
            this.cmdCreateReceipt.Location = new System.Drawing.Point(433, 0);
            this.cmdCreateReceipt.Name = "cmdCreateReceipt";
            this.cmdCreateReceipt.Size = new System.Drawing.Size(121, 25);
            this.cmdCreateReceipt.TabIndex = 50;
            this.cmdCreateReceipt.Text = "Tạo/xem ctừ nhập kho";
            this.cmdCreateReceipt.Click += new System.EventHandler(this.cmdCreateReceipt_Click);
            // 
            // cmdCreateImport
            // 
            this.cmdCreateImport.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateImport.HelpText = "";
            this.cmdCreateImport.Location = new System.Drawing.Point(554, 0);
            this.cmdCreateImport.Name = "cmdCreateImport";
            this.cmdCreateImport.Size = new System.Drawing.Size(127, 25);
            this.cmdCreateImport.TabIndex = 51;
            this.cmdCreateImport.Text = "Tạo/xem ctừ nhập khẩu";
            this.cmdCreateImport.Click += new System.EventHandler(this.cmdCreateImport_Click);
            // 
            // cmdCreateInvoice
            // 
            this.cmdCreateInvoice.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdCreateInvoice.HelpText = "";
            this.cmdCreateInvoice.Location = new System.Drawing.Point(806, 0);
            this.cmdCreateInvoice.Name = "cmdCreateInvoice";
            this.cmdCreateInvoice.Size = new System.Drawing.Size(105, 25);
            this.cmdCreateInvoice.TabIndex = 52;
            this.cmdCreateInvoice.Text = "Tạo/xem hóa đơn";
            this.cmdCreateInvoice.Click += new System.EventHandler(this.cmdCreateInvoice_Click);
            // 
            // groupPO
            // 
            this.groupPO.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupPO.Appearance.Options.UseBackColor = true;
            this.groupPO.BorderColor = System.Drawing.Color.Empty;
            this.groupPO.BorderStyle = BorderStyles.NoBorder;
            this.groupPO.Controls.Add(this.cboPO_Class_ID);
            this.groupPO.Controls.Add(this.chkIs_Once);
            this.groupPO.Location = new System.Drawing.Point(581, 3);
            this.groupPO.Name = "groupPO";
            this.groupPO.RoundedSize = new System.Drawing.Size(2, 2);
            this.groupPO.Size = new System.Drawing.Size(174, 54);
            this.groupPO.SkinBackColor = System.Drawing.SystemColors.Control;
            this.groupPO.TabIndex = 24;
            // 
            // cboPO_Class_ID
            // 
            this.cboPO_Class_ID.BackColor = System.Drawing.Color.Transparent;
            this.cboPO_Class_ID.HelpText = "";
            this.cboPO_Class_ID.IsChanged = false;
            this.cboPO_Class_ID.LabelLength = 70;
            this.cboPO_Class_ID.LabelText = "Loại hđồng:";
            this.cboPO_Class_ID.Location = new System.Drawing.Point(5, 7);
            this.cboPO_Class_ID.Name = "cboPO_Class_ID";
            this.cboPO_Class_ID.Size = new System.Drawing.Size(163, 20);
            this.cboPO_Class_ID.TabIndex = 6;
            this.cboPO_Class_ID.Text = "Loại hđồng:";
            // 
            // chkIs_Once
            // 
            this.chkIs_Once.BackColor = System.Drawing.Color.Transparent;
            this.chkIs_Once.HelpText = "";
            this.chkIs_Once.LabelLenght = 143;
            this.chkIs_Once.LabelText = "Đơn hàng 1 lần";
            this.chkIs_Once.Location = new System.Drawing.Point(5, 28);
            this.chkIs_Once.Name = "chkIs_Once";
            this.chkIs_Once.Size = new System.Drawing.Size(163, 20);
            this.chkIs_Once.TabIndex = 7;
            this.chkIs_Once.Text = "Đơn hàng 1 lần";
            // 
            // FrmPO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1047, 532);
            this.Name = "FrmPO";
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom)).EndInit();
            this.groupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom0)).EndInit();
            this.groupBottom0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupHeader)).EndInit();
            this.groupHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palExtTop)).EndInit();
            this.palExtTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.palRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPr_Detail)).EndInit();
            this.groupPr_Detail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupOther)).EndInit();
            this.groupOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupWarehouse)).EndInit();
            this.groupWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPayment)).EndInit();
            this.groupPayment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupVoucher)).EndInit();
            this.groupVoucher.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAmount)).EndInit();
            this.groupAmount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom1)).EndInit();
            this.groupBottom1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBottom2)).EndInit();
            this.groupBottom2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupStatus)).EndInit();
            this.groupStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupPO)).EndInit();
            this.groupPO.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
