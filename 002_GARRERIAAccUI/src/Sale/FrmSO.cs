/*
 * A Windows Forms header/detail transaction editor for one transaction id. It builds an SOManager,
 * binds each header control to a column of its header table (somanager.so), and shows its detail
 * table (somanager.so_detail) in a configured grid. All three data constructors run the same setup
 * in a fixed order. They set TranId, then LoadData creates the manager, which BindHeaderControls,
 * BindGrid and the later steps read through ObjectManager and somanager. They differ in how the id
 * is obtained and in which record is shown first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.AccBusiness.Sale;

using System;
using System.Windows.Forms;
using System.Data;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSO : FrmBase2
    {
        #region Declares
        /// <summary>
        /// Designer component container; its value comes from InitializeComponent, not from the
        /// constructors below.
        /// </summary>
        protected System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed reference to the same object held in ObjectManager, set by LoadData, so the header
        /// and grid code can reach the so and so_detail tables without casting each time.
        /// </summary>
        protected SOManager somanager;
        #endregion
        #region Constructs, Init functions
        /// <summary>
        /// Builds the controls only: no TranId, manager or bindings are set, so somanager stays
        /// null and the data members fail if called on an instance made this way.
        /// </summary>
        public FrmSO()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Asks the user for the transaction id through FrmSelectTransaction, then runs the full
        /// setup and picks the first record to show from system variables.
        /// </summary>
        public FrmSO(GARRERIAMain ftsmain, string transubclass)
            : base(ftsmain)
        {
            this.InitializeComponent();

            //Select tran_id
            FrmSelectTransaction frmSelTran = new FrmSelectTransaction(GARRERIAMain, transubclass);
            // The selection form may report OK right after construction, in which case its id is
            // used without showing a dialog; only otherwise is it shown modally.
            if (frmSelTran.OK)
            {
                TranId = frmSelTran.TranId;
            }
            else
            {
                frmSelTran.ShowDialog();
                if (frmSelTran.OK)
                {
                    TranId = frmSelTran.TranId;
                }
                else
                {
                    // Cancelling the selection aborts construction with an exception, so the
                    // caller gets no half-built form without a TranId.
                    throw new GARRERIAException("");
                }
            }
            // The selection form is closed on both success paths; on cancel the throw above skips
            // this line.
            frmSelTran.Close();

            // Suffixing the id makes each transaction's form name distinct, for example a designer
            // name "FrmSO" and TranId "X1" give "FrmSO_X1".
            this.Name = this.Name + "_" + TranId;

            // Must run first: BindHeaderControls and BindGrid dereference ObjectManager and
            // somanager, which are null until LoadData assigns them, and LoadData itself needs
            // TranId set above.
            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();

            LayoutItems();
            // Initial focus priority: the organization box when multi-organization is on and it is
            // enabled, else the deliver-organization box under the same condition, else the
            // transaction number.
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
                this.FocusControl = txtOrganization_ID;
            else if (GARRERIAMain.IsMultiOrganization && txtDeliver_Organization_Id.Enabled == true)
                this.FocusControl = txtDeliver_Organization_Id;
            else
                this.FocusControl = txtTran_No;

            // The system variables are unboxed straight to bool, so a missing or non-bool value
            // throws here. NEW_RECORD_ON_LOAD is tested first and wins when both flags are true.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
            else
            {
                // Reached only when neither startup flag is set.
                this.UpdateInfo();
            }
        }

        /// <summary>
        /// Opens the form for a known transaction id without the selection dialog; otherwise the
        /// setup matches the selecting constructor, except that no UpdateInfo call follows when
        /// neither startup flag is set.
        /// </summary>
        public FrmSO(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            this.InitializeComponent();

            this.TranId = tranid;

            this.Name = this.Name + "_" + TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();

            LayoutItems();
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
                this.FocusControl = txtOrganization_ID;
            else if (GARRERIAMain.IsMultiOrganization && txtDeliver_Organization_Id.Enabled == true)
                this.FocusControl = txtDeliver_Organization_Id;
            else
                this.FocusControl = txtTran_No;

            // Same precedence as above: a new record if NEW_RECORD_ON_LOAD is true, otherwise
            // NextRecord if LAST_RECORD_ON_LOAD is true.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        //Using in Filter
        public FrmSO(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            // Set before InitializeComponent, which is harmless because nothing reads TranId until
            // the Name suffix and LoadData below.
            this.TranId = tran_id;

            this.InitializeComponent();
            this.Name = this.Name + "_" + TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();

            this.SetControls();
            this.LoadLayout();

            // Loads the one record identified by pr_key after the bindings and grid exist, so the
            // bound controls and grid show it at once.
            this.ObjectManager.LoadRecordWithPrkey(pr_key);
            // The record is opened in READ mode. This constructor never checks the
            // NEW_RECORD_ON_LOAD or LAST_RECORD_ON_LOAD flags, so the record from pr_key is not
            // replaced by a new or next record.
            Mode = DataMode.READ;

            LayoutItems();
            if (GARRERIAMain.IsMultiOrganization && txtOrganization_ID.Enabled == true)
                this.FocusControl = txtOrganization_ID;
            else if (GARRERIAMain.IsMultiOrganization && txtDeliver_Organization_Id.Enabled == true)
                this.FocusControl = txtDeliver_Organization_Id;
            else
                this.FocusControl = txtTran_No;
        }
        #endregion
        #region Config (LoadData, BindHeaderControls, BindGrid)
        /// <summary>
        /// Creates a fresh manager for the current TranId. Calling it again replaces ObjectManager
        /// and somanager, but bindings made earlier still point at the old DataSet.
        /// </summary>
        public override void LoadData()
        {
            ObjectManager = new SOManager(GARRERIAMain, TranId);
            // The cast cannot fail here because the object was just created as SOManager.
            somanager = (SOManager)this.ObjectManager;
        }

        /// <summary>
        /// Each binding uses the data member "headerTableName.COLUMN" against the manager's
        /// DataSet, so every control follows the current row of the header table. WinForms throws
        /// if the same control property is bound twice, so this runs only once per form, after
        /// LoadData.
        /// </summary>
        public override void BindHeaderControls()
        {
            // Lookup-style controls bind through their inner txtID editor, text fields through
            // Textbox, dates through DateTime, numbers through NumericTextBox, combos through
            // ComboBox and flags through CheckBox, always on the EditValue property.
            this.txtOrganization_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "ORGANIZATION_ID");
            this.txtDeliver_Organization_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "DELIVER_ORGANIZATION_ID");
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "TRAN_NO");
            this.txtTran_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "TRAN_DATE");
            this.txtSBO_Tran_No.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "SBO_TRAN_NO");
            this.txtEmployee_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "EMPLOYEE_ID");
            this.txtMarket_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "MARKET_ID");
            this.txtCurrency_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "CURRENCY_ID");
            this.txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "EXCHANGE_RATE");
            this.txtExchange_Rate_Extra.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "EXCHANGE_RATE_EXTRA");
            this.txtPayment_Method_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "PAYMENT_METHOD_ID");
            this.txtPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "PAYMENT_TERM_ID");
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "PR_DETAIL_ID");
            this.txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "PR_DETAIL_NAME");
            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "CONTACT_PERSON");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "ADDRESS");
            this.txtTax_File_Number.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "TAX_FILE_NUMBER");
            this.txtComments.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "COMMENTS");

            // Approval and scheduling fields bind to the same header row as the fields above.
            this.cboApproved_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "APPROVER_ID");
            this.txtApprove_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "APPROVE_DATE");
            this.txtRelease_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "RELEASE_DATE");
            this.txtDelivery_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "DELIVERY_DATE");
            this.chkIs_Over_Credit_Limit.CheckBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "IS_OVER_CREDIT_LIMIT");

            // Warehouse, item and shipping defaults are header columns too; the grid below has its
            // own per-line WAREHOUSE_ID, ITEM_OP_ID and ITEM_SOURCE_ID columns.
            this.txtWarehouse_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "WAREHOUSE_ID");
            this.txtItem_Op_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "ITEM_OP_ID");
            this.txtItem_Source_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "ITEM_SOURCE_ID");
            this.txtShipping_Method_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "SHIPPING_METHOD_ID");
            this.txtVehicle_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "VEHICLE_ID");
            this.txtDriver_Name.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "DRIVER_NAME");

            // STATUS and IS_ONCE complete the header binding set.
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "STATUS");
            this.chkIs_Once.CheckBox.DataBindings.Add("EditValue", ObjectManager.DataSet, somanager.so.TableName + "." + "IS_ONCE");
        }

        /// <summary>
        /// Builds the detail grid from so_detail and sets each column's editor type. Number columns
        /// get their precision from the DECIMAL_* system variables, and rates and dimensions get
        /// fixed values.
        /// </summary>
        public override void BindGrid()
        {
            //Config for numeric columns
            int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            // Each setting is unboxed straight to int, so a missing or non-int system variable
            // throws before the grid is created.
            int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimal_price_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            // The grid must be created on the detail table before any Set*Column call, because
            // those calls configure columns of this grid by the field info taken from so_detail.
            this.Grid.CreateGrid(ObjectManager.DataSet, somanager.so_detail.DataTable, somanager.so_detail.TableName);
            //Set column is not to show
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("PR_KEY"), false);
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("FR_KEY"), false);

            //Set column is show as order
            this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("LIST_ORDER"), 0);
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("PR_DETAIL_ID"));
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("PR_DETAIL_NAME"), false);
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_SOURCE_ID"));
              this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_OP_ID"));
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("WAREHOUSE_ID"));
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("PRICE_LEVEL_ID"));
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("JOB_ID"));
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_ID"));
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("DESCRIPTION"), false);
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("DESCRIPTION_ULS"), false);
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("DELIVERY_TIME"), false);
              this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("UNIT_ID"));
              this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("UNIT_ID_WH"), true);
              this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("UNIT_ID_EXTRA"), true);
              // The six quantity columns share one precision, for example DECIMAL_QTY = 2 shows
              // every quantity column with two digits after the point.
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY"), decimal_qty);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY_SII"), decimal_qty);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY_DELIVERY"), decimal_qty);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY_INVOICE"), decimal_qty);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY_WH"), decimal_qty);
            this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("QUANTITY_EXTRA"), decimal_qty);
              // Original-currency prices use DECIMAL_PRICE_ORIG, while UNIT_PRICE and
              // UNIT_PRICE_WH share DECIMAL_PRICE.
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("UNIT_PRICE_ORIG"), decimal_price_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("UNIT_PRICE"), decimal_price);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("UNIT_PRICE_WH"), decimal_price);
              // In each tax, discount and total group, the _ORIG column uses the original-amount
              // precision and the base column uses DECIMAL_AMOUNT. The _EXTRA columns mostly
              // follow the original-amount precision, apart from VAT_INCOME_AMOUNT_EXTRA, which
              // uses DECIMAL_AMOUNT.
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("AMOUNT_EXTRA"), decimal_amount_orig);

              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_INCOME_AMOUNT"), decimal_amount);
            this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_INCOME_AMOUNT_EXTRA"), decimal_amount);

              this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("VAT_TAX_ID"));
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_TAX_RATE"), 0);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_TAX_AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("VAT_TAX_AMOUNT_EXTRA"), decimal_amount_orig);

              // The export-tax, discount and luxury-tax rates use a fixed 1 rather than a system
              // setting.
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("EXPORT_TAX_RATE"), 1);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("EXPORT_TAX_AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("EXPORT_TAX_AMOUNT_EXTRA"), decimal_amount_orig);

              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("DISCOUNT_RATE"), 1);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("DISCOUNT_AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("DISCOUNT_AMOUNT_EXTRA"), decimal_amount_orig);

              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("LUX_TAX_RATE"), 1);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("LUX_TAX_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("LUX_TAX_AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("LUX_TAX_AMOUNT_EXTRA"), decimal_amount_orig);

              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("TOTAL_AMOUNT"), decimal_amount);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("TOTAL_AMOUNT_EXTRA"), decimal_amount_orig);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("TOTAL_AMOUNT_INVOICE"), decimal_amount);

              // The three status flags on each line are shown as check columns.
              this.Grid.SetCheckColumn(somanager.so_detail.GetFieldInfo("IS_SII"));
              this.Grid.SetCheckColumn(somanager.so_detail.GetFieldInfo("IS_DELIVERED"));
              this.Grid.SetCheckColumn(somanager.so_detail.GetFieldInfo("IS_INVOICED"));

              // Item dimensions use a fixed 3, independent of the quantity setting.
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("ITEM_HEIGHT"), 3);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("ITEM_WIDTH"), 3);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("ITEM_DEPTH"), 3);
              this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("ITEM_SIZE"), 3);
              this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("ITEM_LOCATION"), false);

              this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("ITEM_SERI_NO"), true);
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("ITEM_SERI_NO1"), true);
            this.Grid.SetTextColumn(somanager.so_detail.GetFieldInfo("ITEM_SERI_NO2"), true);
            // These lookup columns receive an extra true argument that the earlier lookup columns
            // do not pass.
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_GRADE_ID"), true);
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_STATUS_ID"), true);
            this.Grid.SetLookupTextColumn(somanager.so_detail.GetFieldInfo("ITEM_GRADE1_ID"), true);
            this.Grid.SetNumberColumn(somanager.so_detail.GetFieldInfo("COMPARTMENT_NO"), 0);

            // Runs last, once every column of so_detail has been configured.
            this.Grid.BindData();
        }
        #endregion
    }
}
