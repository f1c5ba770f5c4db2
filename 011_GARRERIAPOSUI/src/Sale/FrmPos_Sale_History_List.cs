/*
 * Lists sale history rows from the POS_SALE_VIEW_GAS view in a grid and opens the sale editor from
 * them. Constructors that take a transaction id, and optionally a Pr_Detail_Id, store the values
 * and run the grid, action and layout setup. They then pass the ids to the Pos_Sale_View_Gas data
 * object and reload it. BindGrid formats every column using precision settings read from system
 * variables. ShowFormEditor and NewRecord open FrmPos_Sale as a modal dialog only when a
 * transaction id is set; the first then reloads the list, the second closes this form.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors;
using GARRERIA.ShareUI;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Forms;
using GARRERIA.POSReport;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale_History_List : FrmDataList
    {
        /// <summary>
        /// Passed both to the view object and to the sale editor's manager; it stays empty unless
        /// the three-argument constructor or a caller sets it.
        /// </summary>
        public string Pr_Detail_Id = string.Empty;
        /// <summary>
        /// Holds the condition given to the DataSet constructor, or empty when that condition is
        /// the match-all "1=1".
        /// </summary>
        private string mPos_DepositType = string.Empty;
        /// <summary>
        /// An empty value disables ShowFormEditor and NewRecord, so only forms built with a
        /// transaction id can open the sale editor.
        /// </summary>
        private string Tran_Id = string.Empty;
        /// <summary>
        /// Builds only the designer components; no grid columns, actions or layout are set up.
        /// </summary>
        public FrmPos_Sale_History_List()
            : base()
        {
            this.InitializeComponent();
        } 

        /// <summary>
        /// Runs the setup in order: components, grid columns, grid behaviour, toolbar actions, then
        /// layout. No transaction id is set here, so the editor actions stay inert.
        /// </summary>
        public FrmPos_Sale_History_List(GARRERIAMain ftsmain)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Tran_Id is assigned before the setup calls so that any of them reading it sees the given
        /// id. After the grid exists, the data object receives the id and reloads.
        /// </summary>
        public FrmPos_Sale_History_List(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            Tran_Id = tran_id;
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
            ((Pos_Sale_View_Gas)DataObject).Tran_Id = tran_id;
            ((Pos_Sale_View_Gas)DataObject).LoadData(); 
        }
        /// <summary>
        /// Works like the transaction-only constructor, but also hands Pr_Detail_Id to the view
        /// object before reloading. The field keeps it, so sales started from this list receive it
        /// too.
        /// </summary>
        public FrmPos_Sale_History_List(GARRERIAMain ftsmain, string tran_id, string pr_detail_id)
            : base(ftsmain, "POS_SALE_VIEW_GAS")
        {
            Tran_Id = tran_id;
            Pr_Detail_Id = pr_detail_id;
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            ((Pos_Sale_View_Gas)DataObject).Tran_Id = tran_id;
            ((Pos_Sale_View_Gas)DataObject).Pr_Detail_Id = pr_detail_id;   
            ((Pos_Sale_View_Gas)DataObject).LoadData();
        }
        /// <summary>
        /// Passes the DataSet, condition, value and allowempty flag to the base list. The condition
        /// "1=1" means no filter, so it is stored as an empty string.
        /// </summary>
        public FrmPos_Sale_History_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, "POS_SALE_VIEW_GAS", condition, val, allowempty)
        {
            if (condition == "1=1") mPos_DepositType = string.Empty;
            else mPos_DepositType = condition;
            this.InitializeComponent();
            this.BindGrid();
            this.ConfigGrid();
            this.ConfigAction();
            LoadLayout();
        }
        /// <summary>
        /// Chooses the data source by mode: in LIST mode the view wraps the form's DataSet; in any
        /// other mode it is built from Tran_Id and Pr_Detail_Id, so those fields should hold their
        /// values before this runs.
        /// </summary>
        public override void LoadData()
        {
            if (this.Mode == ListMode.LIST)
                DataObject = new Pos_Sale_View_Gas(GARRERIAMain, DataSet);
            else
                DataObject = new Pos_Sale_View_Gas(GARRERIAMain, Tran_Id, Pr_Detail_Id); 
        }
        /// <summary>
        /// Creates the grid from the data object, types every column, and only then calls BindData.
        /// Quantities use DECIMAL_QTY, prices DECIMAL_PRICE and amounts DECIMAL_AMOUNT, while each
        /// _ORIG column uses the matching _ORIG setting. Discount, commission and export tax rates
        /// are fixed at 2 decimals, and EXCHANGE_RATE, VAT_TAX_RATE and the count columns at 0. For
        /// example, with DECIMAL_AMOUNT 0 and DECIMAL_AMOUNT_ORIG 2, AMOUNT gets 0 decimals and
        /// AMOUNT_ORIG gets 2.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Each setting is unboxed straight to int, so a value stored as any other type throws
            // InvalidCastException here.
            int decimalQty = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int decimalPrice = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int decimalPrice_Orig = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int decimalAmount = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int decimalAmount_Orig = (int)base.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY_CTU"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_TRAN_NO"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("VAT_TRAN_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("VAT_TRAN_SERIE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("SHIFT_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("SHIFT_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WAREHOUSE_ID_RECEIVE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("EMPLOYEE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("MARKET_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_OP_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ITEM_SOURCE_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CURRENCY_ID"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXCHANGE_RATE"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_DETAIL_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("CONTACT_PERSON"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);            
            grid.SetTextColumn(DataObject.GetFieldInfo("PAYMENT_METHOD_ID"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PAYMENT_TERM_ID"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("PAYMENT_DATE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENTS"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("FR_KEY"), false);
            grid.SetNumberColumn(DataObject.GetFieldInfo("LIST_ORDER"), 0);
            // ITEM_ID, UNIT_ID and VAT_TAX_ID are lookup columns; every other column is set up as
            // plain text, date or number.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIT_ID"));
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_WH"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("UNIT_ID_EXTRA"), true);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WARRANTY_PERIOD"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("LOT_NO"), false);
            grid.SetDateColumn(DataObject.GetFieldInfo("MANU_DATE"));
            grid.SetDateColumn(DataObject.GetFieldInfo("RECEIVE_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPIRED_TERM"), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo("EXPIRED_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_WH"), decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY_EXTRA"), decimalQty);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), decimalPrice_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), decimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_WH"), decimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("FIXED_UNIT_PRICE"), decimalPrice);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("FIXED_AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_INCOME_AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_INCOME_AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMPLOYEE_COMMISSION_RATE"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMPLOYEE_COMMISSION_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EMPLOYEE_COMMISSION"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_RATE"), 2);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("EXPORT_TAX_AMOUNT"), decimalAmount);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("VAT_TAX_ID"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_RATE"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("SALE_COST"), decimalAmount);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT_ORIG"), decimalAmount_Orig);
            grid.SetNumberColumn(DataObject.GetFieldInfo("TOTAL_AMOUNT"), decimalAmount);
            grid.BindData();
        }
        /// <summary>
        /// Opens FrmPos_Sale modally, either for a new sale or for the focused row's sale. After
        /// either dialog closes, the view object reloads so the grid reflects any changes.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            // A negative FocusedRowHandle means no data row is focused, so nothing opens. An empty
            // Tran_Id also blocks both paths.
            if (grid.ViewGrid.FocusedRowHandle >= 0 && Tran_Id != string.Empty)
            {
                if (flgnew == true)
                {
                    FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, Tran_Id);                    
                    frm.mPos_SaleManager.Pr_Detail_id = Pr_Detail_Id;                    
                    // Clearing MdiParent keeps the editor a top-level form, which ShowDialog needs
                    // in order to show it modally.
                    frm.MdiParent = null;                    
                    frm.NewRecord();
                    frm.ShowDialog();
                }
                else
                {
                    // The focused row's IdField value selects which existing sale the editor
                    // loads.
                    object id = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField];
                    FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, Tran_Id, id);                    
                    frm.MdiParent = null;                    
                    frm.UpdateInfo();
                    frm.ShowDialog();
                }
                ((Pos_Sale_View_Gas)DataObject).LoadData();
            }
        }
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
        }
        /// <summary>
        /// Resolves the editor form type for a dictionary table through GetTypeDic.
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }
        /// <summary>
        /// Starts a new sale prefilled with Tran_Id, Pr_Detail_Id and the item of a selected row.
        /// With no transaction id or no selected row, nothing happens.
        /// </summary>
        public override void NewRecord()
        {
            if (Tran_Id != string.Empty && grid.ViewGrid.SelectedRowsCount > 0)
            {
                // The item comes from the first selected row of the view.
                object item_id = grid.ViewGrid.GetDataRow(grid.ViewGrid.GetSelectedRows()[0])["ITEM_ID"];

                FrmPos_Sale frm = new FrmPos_Sale(GARRERIAMain, Tran_Id);
                frm.mPos_SaleManager.Pr_Detail_id = Pr_Detail_Id;
                // ToString turns a null database value (DBNull) into an empty string, so a row
                // without an item still opens the editor, with an empty Item_id.
                frm.mPos_SaleManager.Item_id = item_id.ToString();        
                frm.MdiParent = null;
                frm.NewRecord();
                frm.ShowDialog();
                // Once the modal editor closes, this list closes and disposes itself instead of
                // reloading the way ShowFormEditor does.
                CloseForm();
                this.Dispose();
            }
        }        
        /// <summary>
        /// Applies the base layout first, then hides the Edit and EditList toolbar items, so
        /// neither appears on this list.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }
    }
}
