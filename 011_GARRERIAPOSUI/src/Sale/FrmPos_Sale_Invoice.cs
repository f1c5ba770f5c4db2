/*
 * Shows a DevExpress grid of invoice detail rows held by the Pos_Sale_Invoice object passed in,
 * and lets the user add rows taken from issue slips picked in FrmPosIssueSelection. The
 * constructor stores its arguments before LoadData makes that object the form's DataObject, so
 * BindGrid, ConfigGrid and LoadLayout all work on the same data. LayoutGrid locks every bound
 * column except QUANTITY. Editing a quantity writes the value into the row and then asks the
 * invoice object to recalculate it. New, copy and save are switched off, and CheckChanged never
 * reports pending changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.POSUI.Sale;
using GARRERIA.ShareUI.Common;

namespace GARRERIA.POSUI.Sale
{
    public class FrmPos_Sale_Invoice : FrmDataEditList
    {
        /// <summary>
        /// Sits in the bottom groupBox and opens the issue selection dialog when clicked.
        /// </summary>
        private GARRERIAButton btnSelectIssue;
        /// <summary>
        /// Shared data object for the whole form: the grid binds to its table, and new rows are
        /// added through it.
        /// </summary>
        private Pos_Sale_Invoice mPosSaleInvoice;
        /// <summary>
        /// Handed unchanged to FrmPosIssueSelection to choose which issue slips it lists.
        /// </summary>
        private string mTranIdList;
        private string mPrDetailId;
        /// <summary>
        /// Key of the parent record; every row added from the selection gets it in FR_KEY.
        /// </summary>
        Guid mPrKey;
        private System.ComponentModel.IContainer components;

        #region Init

        public FrmPos_Sale_Invoice()
        {
            InitializeComponent();
        }

        public FrmPos_Sale_Invoice(GARRERIAMain ftsmain, Pos_Sale_Invoice possaleinvoice, string tranidlist, string prdetailid, object prkey)
            : base(ftsmain, true)
        {
            // Unboxing cast: prkey must be a boxed Guid, otherwise this throws before any field or
            // control is set up.
            mPrKey = (Guid)prkey;
            mPosSaleInvoice = possaleinvoice;
            mTranIdList = tranidlist;
            mPrDetailId = prdetailid;
            // The fields are assigned first because LoadData and BindGrid, called next, read
            // mPosSaleInvoice.
            InitializeComponent();
            LoadData();
            BindGrid();
            ShowTextFooter = true;
            ConfigGrid();
            LoadLayout();
            ToolBar.Visible = true;
        }

        #endregion Init

        #region Bind data

        public override void BindGrid()
        {
            // With no invoice object there is nothing to bind, and the grid is left uncreated.
            if (mPosSaleInvoice != null)
            {
                // The precision settings are unboxed to int, so each system variable must hold an
                // int. The settings give the number of decimals shown for quantities, prices and
                // amounts, both in the original currency and in the base one.
                int decimal_qty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
                int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
                int decimal_price_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
                int decimal_am = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int decimal_am_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                
                grid.CreateGrid(DataObject.DataSet,DataObject.DataTable,DataObject.TableName);
                Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_ID"),false);
                Grid.SetDateColumn(DataObject.GetFieldInfo("TRAN_DATE"));
                Grid.SetTextColumn(DataObject.GetFieldInfo("TRAN_NO"), false);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("ITEM_ID"));
                Grid.SetTextColumn(DataObject.GetFieldInfo("DESCRIPTION"),false);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("UNIT_ID"));
                Grid.SetNumberColumn(DataObject.GetFieldInfo("QUANTITY"), decimal_qty);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE_ORIG"), decimal_price_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("UNIT_PRICE"), decimal_price);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT_ORIG"), decimal_am_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("AMOUNT"), decimal_am);
                // Fixed precision rather than a system setting: discount rates show one decimal,
                // for example 2.5, while VAT rates below show none.
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_RATE"), 1);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT_ORIG"), decimal_am_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("DISCOUNT_AMOUNT"), decimal_am);
                Grid.SetLookupTextColumn(DataObject.GetFieldInfo("VAT_TAX_ID"));
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_RATE"), 0);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT_ORIG"), decimal_am_orig);
                Grid.SetNumberColumn(DataObject.GetFieldInfo("VAT_TAX_AMOUNT"), decimal_am);
                grid.BindData();
            }
        }

        #region IDataList Members

        public override void LoadData()
        {
            // Only a reference is assigned: the grid and the selection handler both work on the
            // caller's invoice object.
            DataObject = mPosSaleInvoice;
        }

        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDic.GetTypeList(tablename);
        }

        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDic.GetTypeEditDetail(tablename);
        }

        #endregion IDataList Members

        public override void SetTextFooter()
        {
            // Passes an empty string, so the footer shows no text even though the constructor
            // turns ShowTextFooter on.
            grid.SetTextFooter(string.Empty);
        }

        #endregion Bind data

        #region Events

        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit ae = null;
                ae = gridview.ActiveEditor;
                bool vflag = false;
                // Any failure (null editor, null Tag, Tag not a bool) is swallowed and leaves
                // vflag false, which blocks the write below.
                try { vflag = (bool)ae.Tag; }
                catch (Exception) { }
                // LookUpEdit is excluded because it derives from TextEdit. A focused row handle
                // below zero means no data row (for example the new-item or a group row), so
                // nothing is written there.
                if ((gridview.ActiveEditor is LookUpEdit) == false &&
                    (gridview.ActiveEditor is TextEdit) && ae != null && (ae.Tag != null) &&
                    vflag == true && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    DevExpress.XtraGrid.Columns.GridColumn col = gridview.FocusedColumn;
                    int index = gridview.FocusedRowHandle;
                    // The edited value is written into the row first, so that QuantityChanged
                    // reads the new quantity and not the old one.
                    grid.SetValue(index, col.FieldName, e.Value);

                    // ToUpper makes the field name match regardless of case. Of the bound columns
                    // only QUANTITY is left editable by LayoutGrid, and only its edits trigger a
                    // recalculation.
                    if (col.FieldName.ToUpper() == "QUANTITY")
                    {
                        // Passes the underlying DataRow, so any recalculated fields are set
                        // directly on the bound table.
                        mPosSaleInvoice.QuantityChanged(grid.ViewGrid.GetDataRow(index));
                    }
                }
            }
            catch (GARRERIAException er)
            {
                // Both catch branches hand the error to the shared exception manager, so a failed
                // edit is reported and not rethrown to the grid.
                GARRERIAMain.ExceptionManager.ProcessException(er);
            }
            catch (Exception er)
            {
                GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        #endregion Events

        #region Public methods
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The base layout runs first, then every column copied from an issue slip is made
            // read-only. QUANTITY is not in this list, so it is the only bound column the user can
            // edit.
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
        #endregion Public methods

        #region Private methods

        private void btnSelectIssue_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog receives the transaction list and detail id given to this form.
                FrmPosIssueSelection frm = new FrmPosIssueSelection(GARRERIAMain, mTranIdList, mPrDetailId);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (DataRow r in frm.SelectedRows)
                    {
                        // Duplicate check on the issue key. CurrentRows leaves out deleted rows,
                        // so an issue whose row was deleted can be added again. For example,
                        // picking keys A and B when A is already present adds only B.
                        DataView dv = new DataView(mPosSaleInvoice.DataTable, "PR_KEY_ISSUE='" + r["PR_KEY"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                        if (dv.Count == 0)
                        {
                            // The new row comes from the invoice object's AddNew, so it belongs to
                            // the table the grid shows.
                            DataRow newrow = mPosSaleInvoice.AddNew();
                            newrow["PR_KEY_ISSUE"] = r["PR_KEY"];
                            newrow["FR_KEY"] = mPrKey;
                            newrow["TRAN_ID"] = r["TRAN_ID"];
                            newrow["TRAN_DATE"] = r["TRAN_DATE"];
                            newrow["TRAN_NO"] = r["TRAN_NO"];
                            newrow["ITEM_ID"] = r["ITEM_ID"];
                            newrow["DESCRIPTION"] = r["DESCRIPTION"];
                            newrow["UNIT_ID"] = r["UNIT_ID"];
                            newrow["UNIT_PRICE_ORIG"] = r["UNIT_PRICE_ORIG"];
                            newrow["UNIT_PRICE"] = r["UNIT_PRICE"];
                            newrow["AMOUNT_ORIG"] = r["AMOUNT_ORIG"];
                            newrow["AMOUNT"] = r["AMOUNT"];
                            newrow["QUANTITY"] = r["QUANTITY"];
                            // QUANTITY_ORIG keeps the quantity taken from the issue slip, while
                            // QUANTITY may later be edited in the grid.
                            newrow["QUANTITY_ORIG"] = r["QUANTITY"];
                            newrow["VAT_TAX_ID"] = r["VAT_TAX_ID"];
                            newrow["VAT_TAX_RATE"] = r["VAT_TAX_RATE"];
                            newrow["VAT_TAX_AMOUNT_ORIG"] = r["VAT_TAX_AMOUNT_ORIG"];
                            newrow["VAT_TAX_AMOUNT"] = r["VAT_TAX_AMOUNT"];
                            newrow["DISCOUNT_RATE"] = r["DISCOUNT_RATE"];
                            newrow["DISCOUNT_AMOUNT_ORIG"] = r["DISCOUNT_AMOUNT_ORIG"];
                            newrow["DISCOUNT_AMOUNT"] = r["DISCOUNT_AMOUNT"];
                            // Ends the edit on the new row so its values are committed.
                            newrow.EndEdit();
                        }
                    }
                }
            }
            catch (Exception er)
            {
                GARRERIAMain.ExceptionManager.ProcessException(er);
            }
        }

        #endregion Private methods
        #region Checkchange
        protected override ChangedStatus CheckChanged()
        {
            // Always reports no change, whatever rows were added or quantities edited here.
            return ChangedStatus.NoChange;
        }

        #endregion

        #region Styles
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            
            // Turns off new, copy and save after the base layout has loaded, so the base settings
            // cannot turn them back on. The toolbar items for these, plus save-new, refresh and
            // undo, are hidden as well.
            AllowNew = false;
            AllowCopy = false;
            AllowSave = false;

            ToolBar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.CopyVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.RefreshVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            ToolBar.UndoVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }
        #endregion Styles

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSelectIssue = new GARRERIA.Base.Controls.GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.groupGrid.Appearance.Options.UseBackColor = true;
            this.groupGrid.Location = new System.Drawing.Point(0, 96);
            this.groupGrid.Size = new System.Drawing.Size(752, 372);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 468);
            this.groupBox.Controls.Add(this.btnSelectIssue);
            this.groupBox.Size = new System.Drawing.Size(752, 35);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 372);
            // 
            // btnSelectIssue
            // 
            this.btnSelectIssue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectIssue.HelpText = "";
            this.btnSelectIssue.Location = new System.Drawing.Point(665, 7);
            this.btnSelectIssue.Name = "btnSelectIssue";
            this.btnSelectIssue.Size = new System.Drawing.Size(75, 23);
            this.btnSelectIssue.TabIndex = 28;
            this.btnSelectIssue.Text = "Chọn phiếu";
            this.btnSelectIssue.Click += new System.EventHandler(this.btnSelectIssue_Click);
            // 
            // FrmPos_Sale_Invoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmPos_Sale_Invoice";
            this.Text = "FrmPos_Sale_Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when the form is disposed explicitly, and then
            // lets the base form release its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
