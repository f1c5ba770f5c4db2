/*
 * Shows sale orders in a grid on top of the FrmDataList base form. LoadData supplies a SaleOrder
 * as DataObject, and BindGrid reads its DataSet, table, table name and per-field info to build and
 * bind the grid columns. Both constructors call InitializeComponent, BindGrid, ConfigGrid,
 * ConfigAction and LoadLayout in that order. The second constructor also turns off the toolbar's
 * new, edit and delete buttons. GetfrmDataEditDetail sets no detail edit form, and
 * GetFrmDicEditList hands the table-name lookup to GetTypeDicAcc.
 */
using System;
using System.Windows.Forms;

using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;

using GARRERIA.AccBusiness;
using GARRERIA.AccBusiness.Sale;

using GARRERIA.ShareBusiness;


namespace GARRERIA.ShareUI.Acc
{
    public partial class FrmSaleOrder : FrmDataList
    {

        /// <summary>
        /// Passes the main application object and the fixed string "SALEORDER" to the base
        /// constructor before any of the setup calls below run.
        /// </summary>
        public FrmSaleOrder(GARRERIAMain ftsmain)
            : base(ftsmain, "SALEORDER")
        {
            // BindGrid creates and binds the columns, and only after that do ConfigGrid,
            // ConfigAction and LoadLayout run on the form.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// Takes a DataSet, table name, condition, value and allow-empty flag and passes all of
        /// them unchanged to the base constructor. It runs the same setup sequence as the other
        /// constructor.
        /// </summary>
        public FrmSaleOrder(GARRERIAMain ftsmain, DataSet ds, String tablename, String condition, String val, Boolean allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            // These run after the setup calls. The list from this constructor stays viewable, but
            // its toolbar cannot start a new, edit or delete action.
            toolbar.NewEnable = false;
            toolbar.EditEnable = false;
            toolbar.DeleteEnable = false;
        }

       

        /// <summary>
        /// Each call builds a new SaleOrder from GARRERIAMain and replaces whatever DataObject held
        /// before.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new SaleOrder(GARRERIAMain);
        }

        #region "BindGrid"

        public override void BindGrid()
        {
            // The (Int32) casts unbox the stored values. A system variable held as any other boxed
            // type, such as Int64 or decimal, throws InvalidCastException here before the grid is
            // created.
            Int32 DecimalAmountOrig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            Int32 DecimalAmount = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            Int32 DecimalQty = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            Int32 DecimalPriceOrig = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            Int32 DecimalPrice = (Int32)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");

            //Create Grid
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            // Procress Master Column
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), true);
            // The boolean differs by column: id-like fields such as TRAN_ID and WAREHOUSE_ID pass
            // true, while descriptive text such as TRAN_NO passes false.
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("MARKET_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), true);
            // Exchange rate uses a fixed 0 decimals, not a system variable.
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);

            // Process Detail Column

            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID")); 
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION_ULS"), false);
            // ITEM_ID, UNIT_ID, VAT_TAX_ID and JOB_ID are the only lookup text columns. The other
            // ids in this method are plain text columns.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIT_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_WH"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_EXTRA"), true);
            // Every quantity column, including the _WH, _EXTRA, _SALE and _REMAIN ones, shares the
            // DECIMAL_QTY precision.
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), DecimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_WH"), DecimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_EXTRA"), DecimalQty);
            // Each _ORIG column takes the ORIG precision and its partner takes the plain one. For
            // example, with DECIMAL_AMOUNT_ORIG = 2 and DECIMAL_AMOUNT = 0, AMOUNT_ORIG shows two
            // decimals and AMOUNT shows none.
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), DecimalPriceOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), DecimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_WH"), DecimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), DecimalAmount);
            // Discount and export tax rates use a fixed 2 decimals, while VAT_TAX_RATE further
            // down uses 0.
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_RATE"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT"), DecimalAmount);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("VAT_TAX_ID"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_RATE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT"), DecimalAmount);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("JOB_ID"));
            // The _SALE columns repeat the quantity and money fields with the same precision rule
            // as their unsuffixed counterparts.
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_SALE"), DecimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_SALE"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_SALE"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_SALE"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_SALE"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_SALE"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG_SALE"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_SALE"), DecimalAmount);
            // The _REMAIN group follows the same precision pattern as the _SALE group.
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_REMAIN"), DecimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG_REMAIN"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_REMAIN"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_REMAIN"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG_REMAIN"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_REMAIN"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG_REMAIN"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_REMAIN"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_ORIG_REMAIN"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_REMAIN"), DecimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG_REMAIN"), DecimalAmountOrig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_REMAIN"), DecimalAmount);

            //Bind Data
            grid.BindData();
        }

        /// <summary>
        /// Ignores isnew and id and always leaves frmDataEditDetail null, so this list supplies no
        /// detail edit form of its own.
        /// </summary>
        public override void GetfrmDataEditDetail(Boolean isnew, object id)
        {
            frmDataEditDetail = null;
        }

        

        /// <summary>
        /// Returns whatever Type GetTypeDicAcc.GetTypeEditList gives for the table name, with no
        /// checking or fallback here.
        /// </summary>
        public override Type GetFrmDicEditList(String tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditList(tablename);
        }
        #endregion
    }

}
