/*
 * Handles editing and row creation in the sale detail grid. When a text cell editor is validated,
 * GridValidatingCell writes the new value into the focused DataRow and commits the binding. It
 * then switches on the column's field name to run reference-data lookups through ProcessGridColumn
 * or ProcessLookupColumn, asks mPos_SaleManager to recompute the dependent values, and finishes
 * with UpdateBottom. LayoutGrid hides the item-operation and warehouse columns when configuration
 * places them on the header. InsertDetail seeds each new detail row with the VAT and discount
 * chosen in the header controls when the grid columns for them are hidden.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Utilities;
using GARRERIA.Base;
using GARRERIA.POSReport;

using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GARRERIA.POSBusiness;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Newtonsoft;
namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;
                bool isvalidate = false;
                // The cast sits in its own try because Tag may be null or not a bool, and edit
                // itself may be null. Any of these leaves isvalidate false, so the whole handler
                // does nothing instead of failing.
                try { isvalidate = (bool)edit.Tag; }
                catch (Exception) { }
                // Only non-lookup TextEdit editors tagged true are processed. FocusedRowHandle >=
                // 0 limits this to real data rows, because DevExpress gives group rows and the
                // new-item row negative handles.
                if ((!(gridview.ActiveEditor is DevExpress.XtraEditors.LookUpEdit)) && (gridview.ActiveEditor is DevExpress.XtraEditors.TextEdit) && (edit != null) && (edit.Tag != null) && isvalidate && (gridview.FocusedColumn != null) && (gridview.FocusedRowHandle >= 0))
                {
                    GridColumn column = gridview.FocusedColumn;
                    int rowhandeling = gridview.FocusedRowHandle;

                    // Read before SetValue below, so in the ITEM_OP_ID case this holds the
                    // operation the row had before the edit, not the newly typed one.
                    string item_op_id = Grid.ViewGrid.GetDataRow(rowhandeling)["ITEM_OP_ID"].ToString();
                    // The new value is written to the row and both the binding and the manager
                    // edits are ended before any recalculation. The manager calls below read the
                    // row's committed contents, not the editor.
                    Grid.SetValue(rowhandeling, column.FieldName, e.Value);
                    this.BindingContext[ObjectManager.DataSet, ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    mPos_SaleManager.EndEdit();
                    // Upper-casing makes the case labels match regardless of how the column's
                    // FieldName is cased.
                    string collumnID = column.FieldName.ToUpper();
                    switch (collumnID)
                    {
                        #region ProcessItemEdit
                        case "ITEM_ID":
                            // A visible VAT_TAX_ID column means VAT is chosen per line, so the
                            // item lookup also copies VAT_TAX_ID. Otherwise VAT comes from the
                            // header and is only defaulted on the first line.
                            if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                            {
                                // Both name arrays have eight entries and are passed in matching
                                // positions, e.g. DESCRIPTION pairs with ITEM_NAME and the two
                                // UNIT_ID_WH/UNIT_ID_EXTRA entries pair with UNIT_ID and
                                // UNIT_ID_EXTRA.
                                ProcessGridColumn(Grid, edit, "DM_ITEM", "1=1", rowhandeling,
                                          column,
                                          new string[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA",
                                "VAT_TAX_ID","EXPORT_TAX_RATE","LUX_TAX_RATE","WARRANTY_PERIOD"},
                                new string[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA",
                                "VAT_TAX_ID","EXPORT_TAX_RATE","lUXURY_TAX_RATE","WARRANTY_PERIOD"
                        });
                                // Passes back whatever EditValue the editor holds after the lookup
                                // call, so the value the grid commits matches the editor.
                                e.Value = edit.EditValue;

                                // A throwaway TextEdit, never placed on the form, carries the
                                // row's VAT id so the same ProcessGridColumn routine can fetch
                                // VAT_TAX_RATE from DM_VAT_TAX for this row.
                                TextEdit txtvat_tax = new TextEdit();
                                txtvat_tax.EditValue = Grid.ViewGrid.GetRowCellValue(rowhandeling, "VAT_TAX_ID");
                                ProcessGridColumn(Grid, txtvat_tax, "DM_VAT_TAX", "1=1", rowhandeling,
                                            Grid.ViewGrid.Columns["VAT_TAX_ID"],
                                 new string[] { "VAT_TAX_RATE" },
                                 new string[] { "VAT_TAX_RATE" });

                                // Order matters: the VAT rate is recalculated first, then
                                // ItemChanged, then the optional price and discount fetch, then a
                                // full recalculation, and finally UpdateVB and SetVB on the
                                // finished row.
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), "VAT_TAX_RATE");
                                mPos_SaleManager.ItemChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                                // The (bool) cast throws if the config value is not a bool. The
                                // outer catch then skips the remaining steps and UpdateBottom.
                                if ((bool)mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowhandeling));
                                    mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowhandeling));
                                }

                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(rowhandeling));

                            }
                            else
                            {
                                // Same lookup with seven pairs, leaving VAT_TAX_ID out so the
                                // header-driven VAT on the row is not overwritten by the item's
                                // own.
                                ProcessGridColumn(Grid, edit, "DM_ITEM", "1=1", rowhandeling,
                                         column,
                                         new string[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA",                                
                                "EXPORT_TAX_RATE","LUX_TAX_RATE","WARRANTY_PERIOD"},
                               new string[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA",                                
                                "EXPORT_TAX_RATE","lUXURY_TAX_RATE","WARRANTY_PERIOD"
                            });
                                e.Value = edit.EditValue;
                                DataRow dr = Grid.ViewGrid.GetDataRow(rowhandeling);
                                // VAT is defaulted from the item only when the row has no VAT id,
                                // it is the only detail row, and the header VAT control is
                                // visible. For example, editing the item on a second line finds
                                // Rows.Count == 2 and skips this block.
                                if (dr["VAT_TAX_ID"].ToString() == string.Empty && mPos_SaleManager.Pos_Sale_Detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                                {
                                    // The VAT id is derived from the item id that the lookup just
                                    // left in the editor.
                                    dr["VAT_TAX_ID"] = mPos_SaleManager.GetVatTaxID(edit.EditValue.ToString());
                                    TextEdit txtvat_tax = new TextEdit();
                                    txtvat_tax.EditValue = dr["VAT_TAX_ID"];
                                    ProcessGridColumn(Grid, txtvat_tax, "DM_VAT_TAX", "1=1", rowhandeling,
                                         Grid.ViewGrid.Columns["VAT_TAX_ID"],
                                         new string[] { "VAT_TAX_RATE" },
                                         new string[] { "VAT_TAX_RATE" });

                                    mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), "VAT_TAX_RATE");
                                    mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));

                                }
                                mPos_SaleManager.ItemChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                                if ((bool)mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowhandeling));
                                    mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowhandeling));
                                }

                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }
                            break;
                        #endregion

                        #region switch other Grid Edit

                        #region ITEM_OP_ID
                        // With e-invoicing on and a new document, the lookup list is narrowed by
                        // the category of the previous operation. A promotion operation can only
                        // be swapped for another promotion, a discount for a discount, and an
                        // ITEM_OP_ID_VB operation for another VB one. An empty cell allows
                        // everything, and any other value excludes all three lists.
                        case "ITEM_OP_ID":
                            if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                            {
                                if (Mode == DataMode.NEW)
                                {
                                    // InListRelative is evaluated before the emptiness test
                                    // because of the order of the &&, so it also runs against an
                                    // empty system variable.
                                    if (Functions.InListRelative(item_op_id, GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()) && GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString() != string.Empty)
                                    {
                                        ProcessLookupColumn(Grid, edit, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()), rowhandeling,
                                          column);
                                    }
                                    else if (Functions.InListRelative(item_op_id, GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString()) && GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString() != string.Empty)
                                    {
                                        ProcessLookupColumn(Grid, edit, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString()), rowhandeling,
                                          column);
                                    }
                                    else if (Functions.InListRelative(item_op_id, mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString()) && mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString() != string.Empty)
                                    {
                                        ProcessLookupColumn(Grid, edit, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString()), rowhandeling,
                                          column);
                                    }
                                    else if (item_op_id == string.Empty)
                                    {
                                        ProcessLookupColumn(Grid, edit, "DM_ITEM_OP", "1=1", rowhandeling,
                                                  column);
                                    }
                                    else
                                    {
                                        // Three NOT IN clauses joined with AND keep ordinary
                                        // operations from being switched into any of the special
                                        // categories.
                                        string cond = "ITEM_OP_ID NOT IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()) + 
                                        " AND ITEM_OP_ID NOT IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString())+
                                        " AND ITEM_OP_ID NOT IN " + Functions.PopulateString(mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString());
                                        ProcessLookupColumn(Grid, edit, "DM_ITEM_OP", cond, rowhandeling,
                                                  column);
                                    }
                                }
                                   
                                else
                                {
                                    // Editing an existing document, or with e-invoicing off, uses
                                    // the unfiltered ProcessGridColumn path instead of
                                    // ProcessLookupColumn.
                                    ProcessGridColumn(Grid, edit, "DM_ITEM_OP", "1=1", rowhandeling,
                                                      column);
                                }
                            }
                            else
                            {
                                ProcessGridColumn(Grid, edit, "DM_ITEM_OP", "1=1", rowhandeling,
                                                   column);
                            }
                            // Whichever lookup ran, SetVB and then GetJobID are applied to the
                            // row, so JOB_ID is re-derived after each operation change.
                            e.Value = edit.EditValue;
                            mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                            mPos_SaleManager.GetJobID(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #endregion

                        #region ITEM_STATUS_ID
                        case "ITEM_STATUS_ID":
                            ProcessGridColumn(Grid, edit, "DM_ITEM_STATUS", "1=1", rowhandeling,
                                             column);
                            e.Value = edit.EditValue;
                            break;
                        #endregion

                        #region ITEM_GRADE_ID
                        case "ITEM_GRADE_ID":
                            ProcessGridColumn(Grid, edit, "DM_ITEM_GRADE", "1=1", rowhandeling,
                                             column);
                            e.Value = edit.EditValue;
                            break;
                        #endregion

                        #region PRICE_LEVEL_ID
                        // Changing the price level refetches price and discount, and recalculates
                        // the row, only when GET_SALE_PRICE is on. Otherwise only the lookup runs.
                        case "PRICE_LEVEL_ID":
                            ProcessGridColumn(Grid, edit, "DM_PRICE_LEVEL", "1=1", rowhandeling,
                                             column);
                            e.Value = edit.EditValue;
                            if ((bool)mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }
                             
                            break;
                        #endregion

                        #region WAREHOUSE_ID
                        case "WAREHOUSE_ID":
                            ProcessGridColumn(Grid, edit, "DM_WAREHOUSE", "1=1", rowhandeling,
                                             column);
                            e.Value = edit.EditValue;
                            break;
                        #endregion


                        // Mirrors the item case: the VAT lookup copies VAT_TAX_RATE, the rate
                        // change is propagated, and then the whole row is recalculated.
                        case "VAT_TAX_ID":
                            ProcessGridColumn(Grid, edit, "DM_VAT_TAX", "1=1", rowhandeling,
                                              column,
                                new string[] { "VAT_TAX_RATE" },
                                new string[] { "VAT_TAX_RATE" });
                            e.Value = edit.EditValue;
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), "VAT_TAX_RATE");
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #region UNIT_ID
                        // SetQuantityWH runs after the unit lookup so the warehouse quantity
                        // reflects the new unit. The row edit is then ended before UpdateVB reads
                        // it.
                        case "UNIT_ID":
                            ProcessGridColumn(Grid, edit, "DM_UNIT", "1=1", rowhandeling,
                                             column);
                            mPos_SaleManager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowhandeling));
                            e.Value = edit.EditValue;
                            (Grid.ViewGrid.GetDataRow(rowhandeling)).EndEdit();
                            mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #endregion
                        #region JOB_ID
                        case "JOB_ID":
                           
                            ProcessGridColumn(Grid, edit, "DM_JOB", "1=1", rowhandeling,
                                             column);
                            e.Value = edit.EditValue;
                            break;
                        #endregion

                        #region QUANTITY
                        // No lookup runs for a quantity, so e.Value is left as typed. The
                        // warehouse quantity is refreshed first, so the QUANTITY_WH recalculation
                        // and ValidateQuantity see the new figure.
                        case "QUANTITY":
                            mPos_SaleManager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowhandeling));
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), "QUANTITY_WH");
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            mPos_SaleManager.ValidateQuantity(Grid.ViewGrid.GetDataRow(rowhandeling));
                            mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #endregion

                        #region FIXED_UNIT_PRICE
                        // A fixed unit price only triggers the column recalculation and the full
                        // row recalculation, with no warehouse-price update.
                        case "FIXED_UNIT_PRICE":
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #endregion
                        #region UNIT_PRICE_ORIG
                        // The warehouse unit price is refreshed from the original-currency price
                        // before the two recalculations read it.
                        case "UNIT_PRICE_ORIG":
                            mPos_SaleManager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowhandeling));
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        #endregion

                        #region UNIT_PRICE
                        case "UNIT_PRICE":
                            // Document currency decides the path. Equal to
                            // GARRERIAMain.MainCurrency uses ColumnValueChanged, and any other
                            // currency, including a null result, uses ColumnValueChanged1. For
                            // example, a null currency fails the first test and takes the else
                            // branch.
                            if (mPos_SaleManager.GetCurrency() != null && mPos_SaleManager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                mPos_SaleManager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }
                            else
                            {
                                mPos_SaleManager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowhandeling));
                                mPos_SaleManager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                                mPos_SaleManager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }

                            break;
                        #endregion
                        #region AMOUNT
                        // Original-currency and rate fields always go through ColumnValueChanged,
                        // whatever the document currency.
                        case "AMOUNT_ORIG":
                        case "VAT_TAX_RATE":
                        case "VAT_TAX_AMOUNT_ORIG":
                        case "VAT_INCOME_AMOUNT_ORIG":
                        case "DISCOUNT_RATE":
                        case "DISCOUNT_AMOUNT_ORIG":
                        case "EXPORT_TAX_RATE":
                        case "EXPORT_TAX_AMOUNT_ORIG":
                        case "LUX_TAX_RATE":
                        case "LUX_TAX_AMOUNT_ORIG":
                        case "EMPLOYEE_COMMISSION_RATE":
                        case "EMPLOYEE_COMMISSION_ORIG":
                        case "SALE_COST_ORIG":
                        case "TOTAL_AMOUNT_ORIG":
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            break;
                        // The converted-amount fields choose between ColumnValueChanged and
                        // ColumnValueChanged1 by the same currency test as UNIT_PRICE.
                        case "AMOUNT":
                        case "VAT_TAX_AMOUNT":
                        case "VAT_INCOME_AMOUNT":
                        case "DISCOUNT_AMOUNT":
                        case "EXPORT_TAX_AMOUNT":
                        case "LUX_TAX_AMOUNT":
                        case "EMPLOYEE_COMMISSION":
                        case "SALE_COST":
                        case "FIXED_AMOUNT":

                            if (mPos_SaleManager.GetCurrency() != null && mPos_SaleManager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }
                            else
                            {
                                mPos_SaleManager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowhandeling), column.FieldName);
                                mPos_SaleManager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowhandeling));
                            }

                            break;
                        #endregion

                        #endregion
                    }
                    // Runs after every processed cell, including field names with no case in the
                    // switch, so the bottom summary is refreshed on each accepted edit.
                    UpdateBottom();
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions are handed to the exception manager and not rethrown. The handler
                // never sets e.Valid, so a failure partway leaves the written value and whatever
                // recalculations already ran in place.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Runs base.LayoutGrid first so the columns exist, then hides the columns whose values are
        /// entered on the header. A VisibleIndex of -1 hides a DevExpress grid column.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // The (bool) casts assume both config keys hold booleans. A missing or non-bool value
            // throws here.
            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
            {
                Grid.ViewGrid.Columns["ITEM_OP_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                Grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;
            }

        }
        /// <summary>
        /// Lets the base create the detail row, then fills header-driven defaults into it. A null
        /// from the base means no row was added, and null is returned unchanged.
        /// </summary>
        public override DataRow InsertDetail()
        {
            DataRow dr = base.InsertDetail();
            if (dr != null)
            {
                // The header VAT is copied only when the per-line VAT column is hidden and the
                // header VAT control is visible, matching the VAT defaulting done in
                // GridValidatingCell.
                if (!Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                {
                    if (txtVat_Tax.Visible)
                    {
                        dr["VAT_TAX_ID"] = txtVat_Tax.txtID.EditValue.ToString();
                        // Rows.Find searches by the table's primary key, so DM_VAT_TAX must have
                        // one set. If no row matches, VAT_TAX_RATE keeps whatever the new row
                        // already held.
                        DataRow drvat_tax = mPos_SaleManager.GetDm("DM_VAT_TAX").Rows.Find(dr["VAT_TAX_ID"]);
                        if (drvat_tax != null)
                        {
                            dr["VAT_TAX_RATE"] = drvat_tax["VAT_TAX_RATE"];
                        }
                        dr.EndEdit();
                    }
                }
                // Visibility of the DISCOUNT_AMOUNT column decides whether DISCOUNT_RATE is seeded
                // from the header percentage control.
                if (!Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible)
                {
                    if (txtDiscount.Visible)
                    {
                        // The header percentage is stored as its string form, and EndEdit commits
                        // it before the row is returned.
                        dr["DISCOUNT_RATE"] = txtDiscount.txtPercent.EditValue.ToString();
                        dr.EndEdit();
                    }
                }
             
            }            
            return dr;

        }
    }

}
