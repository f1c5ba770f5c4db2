/*
 * Shows the detail lines of a sale invoice in an editable grid and lets the user pull in lines
 * from issue documents. The constructor stores the invoice business object, the transaction id
 * list, the detail id and the parent key. LoadData then makes the invoice the form's DataObject,
 * and BindGrid builds and formats the grid from it, so LoadData must run first. LayoutGrid locks
 * every bound column except QUANTITY, and quantity edits are passed back to the invoice through
 * GridValidatingCell. Saving, adding and copying are hidden, so every change stays in the
 * invoice's DataTable, which the caller also holds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Sale;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale_Invoice : GARRERIA.Base.Forms.FrmDataEditList
    {
        /// <summary>
        /// The same object the caller passed in; rows added by btnSelectIssue_Click go straight
        /// into its DataTable.
        /// </summary>
        private GARRERIA.AccBusiness.Sale.Sale_Invoice mSaleInvoice;               
        /// <summary>
        /// Passed unchanged to FrmIssueSelection together with mPrDetailId.
        /// </summary>
        private string mTranIdList;
        private string mPrDetailId;
        /// <summary>
        /// Parent key written into FR_KEY of every row added from an issue selection.
        /// </summary>
        private Guid mPrKey;

        /// <summary>
        /// Only builds the controls; mSaleInvoice stays null and no data is loaded or bound.
        /// </summary>
        public FrmSale_Invoice()
        {
            InitializeComponent();
        }
        public FrmSale_Invoice(GARRERIAMain ftsmain, GARRERIA.AccBusiness.Sale.Sale_Invoice saleinvoice, string tranidlist,string prdetailid, object prkey)
            : base(ftsmain, true)
        {
            // The fields are assigned before LoadData and BindGrid run, because both read
            // mSaleInvoice; if prkey is not a boxed Guid this cast throws.
            this.mPrKey =(Guid)prkey;
            this.mSaleInvoice = saleinvoice;
            this.mTranIdList = tranidlist;
            this.mPrDetailId = prdetailid;
            InitializeComponent();
            LoadData();
            BindGrid();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            ToolBar.Visible = true;
        }
        public override void BindGrid()
        {
            // With no invoice, no grid is created.
            if (mSaleInvoice != null)
            {
                // Display precisions come from system variables; each must be stored as a boxed
                // int, or the cast throws.
                int decimal_qty = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
                int decimal_price = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
                int decimal_price_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
                int decimal_amount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int decimal_amount_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                // The grid must be created before any column is configured, and BindData runs only
                // after all column settings are made.
                grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
                Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"), false);
                Grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
                Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
                Grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"), false);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIT_ID"));
                Grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), decimal_qty);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), decimal_price_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), decimal_price);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), decimal_amount_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), decimal_amount);
                // Discount rate uses a fixed 1 decimal and VAT rate a fixed 0 decimals, not system
                // variables.
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"), 1);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), decimal_amount_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT"), decimal_amount);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("VAT_TAX_ID"));
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_RATE"), 0);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), decimal_amount_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), decimal_amount);
                grid.BindData();
            }
        }

        public override void LoadData()
        {
            DataObject = mSaleInvoice;
        }
        public override System.Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }
        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }
        /// <summary>
        /// Footer text is always cleared, whatever column or cell is current.
        /// </summary>
        public override void SetTextFooter()
        {
            string name = grid.CurrentColumnName.ToUpper();
            string cellValue = grid.CurrentCellValue.ToString();
            grid.SetTextFooter(string.Empty);
        }
        /// <summary>
        /// Writes an edited value into the row while it is still being validated, so dependent
        /// values can follow at once; lookup editors and editors whose Tag is not true are left to
        /// normal validation.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit currenteditor = null;
                currenteditor = gridview.ActiveEditor;
                bool updateditor = false;
                // A null or non-bool Tag makes the cast fail; the error is swallowed and
                // updateditor stays false.
                try
                {
                    updateditor = (bool)currenteditor.Tag;
                }
                catch (Exception) { }
                // A negative row handle means no real data row is focused, so nothing is written.
                if ((!(gridview.ActiveEditor is LookUpEdit)) && (gridview.ActiveEditor is TextEdit) && currenteditor != null && currenteditor.Tag != null && updateditor && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col = gridview.FocusedColumn;
                    int _focusrow = gridview.FocusedRowHandle;
                    // The value is stored before QuantityChanged runs, so the invoice sees the new
                    // quantity in the row it receives.
                    grid.SetValue(_focusrow, col.FieldName, e.Value);
                    if (col.FieldName.ToUpper() == "QUANTITY")
                    {
                        mSaleInvoice.QuantityChanged(grid.ViewGrid.GetDataRow(_focusrow));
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
        /// Every column copied from the issue line is made read-only after the base layout;
        /// QUANTITY is left out, so it is the only bound column the user can change.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            grid.ViewGrid.Columns["TRAN_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TRAN_DATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["TRAN_NO"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["ITEM_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DESCRIPTION"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["UNIT_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["UNIT_PRICE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["AMOUNT_ORIG"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["AMOUNT"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["VAT_TAX_ID"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["VAT_TAX_RATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DISCOUNT_RATE"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].OptionsColumn.AllowEdit = false;

        }
        /// <summary>
        /// Opens the issue selection dialog and, on OK, copies each selected issue line into the
        /// invoice as a new row.
        /// </summary>
        private void btnSelectIssue_Click(object sender, EventArgs e)
        {
            try
            {
                FrmIssueSelection frm = new FrmIssueSelection(GARRERIAMain, mTranIdList, mPrDetailId);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataRow newrow;
                    
                    foreach (DataRow dr in frm.SelectedRows)
                    {
                        // Looks among current, non-deleted rows for one already linked to this
                        // issue line. For example, if lines A and B are selected and A is already
                        // present, only B is added, so reselecting never duplicates a line.
                        DataView _dv = new DataView(mSaleInvoice.DataTable, "PR_KEY_ISSUE='" + dr["PR_KEY"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                        if (_dv.Count == 0)
                        {
                            newrow = mSaleInvoice.AddNew();
                            newrow["PR_KEY_ISSUE"] = dr["PR_KEY"];
                            newrow["FR_KEY"] = mPrKey;
                            newrow["TRAN_ID"] = dr["TRAN_ID"];
                            newrow["TRAN_DATE"] = dr["TRAN_DATE"];
                            newrow["TRAN_NO"] = dr["TRAN_NO"];
                            newrow["ITEM_ID"] = dr["ITEM_ID"];
                            newrow["DESCRIPTION"] = dr["DESCRIPTION"];
                            newrow["UNIT_ID"] = dr["UNIT_ID"];
                            newrow["UNIT_PRICE_ORIG"] = dr["UNIT_PRICE_ORIG"];
                            newrow["UNIT_PRICE"] = dr["UNIT_PRICE"];
                            newrow["AMOUNT_ORIG"] = dr["AMOUNT_ORIG"];
                            newrow["AMOUNT"] = dr["AMOUNT"];
                            newrow["QUANTITY"] = dr["QUANTITY"];
                            // QUANTITY_ORIG keeps the issued quantity, while QUANTITY may later be
                            // edited in the grid.
                            newrow["QUANTITY_ORIG"] = dr["QUANTITY"];
                            newrow["VAT_TAX_ID"] = dr["VAT_TAX_ID"];
                            newrow["VAT_TAX_RATE"] = dr["VAT_TAX_RATE"];
                            newrow["VAT_TAX_AMOUNT_ORIG"] = dr["VAT_TAX_AMOUNT_ORIG"];
                            newrow["VAT_TAX_AMOUNT"] = dr["VAT_TAX_AMOUNT"];
                            newrow["DISCOUNT_RATE"] = dr["DISCOUNT_RATE"];
                            newrow["DISCOUNT_AMOUNT_ORIG"] = dr["DISCOUNT_AMOUNT_ORIG"];
                            newrow["DISCOUNT_AMOUNT"] = dr["DISCOUNT_AMOUNT"];
                            // Commits the row's pending edit once all fields have been copied.
                            newrow.EndEdit();
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported here; rows added before the failure stay in the table.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Reports no pending changes, whatever was added or edited.
        /// </summary>
        protected override GARRERIA.Base.Forms.ChangedStatus CheckChanged()
        {
            return GARRERIA.Base.Forms.ChangedStatus.Nothing;
        }
        /// <summary>
        /// Hides the new, copy, save, save-new, refresh and undo buttons and turns off new, copy
        /// and save, leaving grid edits and issue selection as the form's only changes.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            this.AllowNew = false;
            this.AllowCopy = false;
            this.AllowSave = false;
            this.ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }
    }
}
