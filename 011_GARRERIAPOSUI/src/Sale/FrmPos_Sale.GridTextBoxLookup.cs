/*
 * Handles a value typed into a grid cell of the sale form by looking it up in a master table
 * chosen by the cell's column, then running the sale manager's recalculations for that row. Each
 * branch calls ProcessLookupColumn with a table name, a filter and, where other cells follow the
 * lookup, two arrays of column names. After the lookup, the manager refreshes tax, price,
 * discount, job and VB values on the row's DataRow, in an order where each step uses what the
 * previous one set. UpdateBottom then runs after every branch, and any exception goes to the
 * shared exception manager.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
        /// <summary>
        /// Called with the grid, the editor holding the typed text, the row index and the column
        /// being edited; it works on that row's DataRow through Grid.ViewGrid.
        /// </summary>
        public override void GridTextBoxLookup(Base.Controls.GARRERIADataGrid gr, DevExpress.XtraEditors.TextEdit textbox,
            int nrow, GridColumn ncol)
        {
            try
            {
                // Field names are upper-cased, so matching ignores case; a name not listed here
                // does no lookup but still reaches UpdateBottom.
                switch (ncol.FieldName.ToUpper())
                {
                    case "VAT_TAX_ID":
                        // ProcessLookupColumn returns a bool, and the recalculation runs only when
                        // it returns true, so a failed VAT lookup leaves the row's amounts as they
                        // were. This case passes the gr parameter, while the ITEM_ID case uses the
                        // form's Grid field.
                        if (ProcessLookupColumn(gr, textbox, "DM_VAT_TAX", "1=1", nrow, ncol, new[] { "VAT_TAX_RATE" },
                            new[] { "VAT_TAX_RATE" }))
                        {
                            // The rate column is reported first, then the whole row, so the
                            // row-level recalculation works from the new VAT_TAX_RATE.
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "ITEM_ID":
                        // Whether the VAT_TAX_ID column is shown picks the branch: if visible, the
                        // item lookup also fills VAT_TAX_ID; otherwise VAT comes from the
                        // form-level tax field.
                        if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                        {
                            // The two arrays match by position and keep the same length, e.g.
                            // DESCRIPTION pairs with ITEM_NAME, UNIT_ID_WH with UNIT_ID and
                            // LUX_TAX_RATE with LUXURY_TAX_RATE.
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol,
                                new[]
                                    {
                                        "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", "VAT_TAX_ID",
                                        "EXPORT_TAX_RATE","LUX_TAX_RATE","WARRANTY_PERIOD"
                                    },
                                new[]
                                    {
                                        "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA", "VAT_TAX_ID",
                                        "EXPORT_TAX_RATE","LUXURY_TAX_RATE", "WARRANTY_PERIOD"
                                    }
                                );
                            // A new editor holding the row's current VAT_TAX_ID (just filled by
                            // the item lookup) lets ProcessGridColumn run the VAT lookup without
                            // the user's item text.
                            var txtVatTaxId = new DevExpress.XtraEditors.TextEdit {EditValue = Grid.ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID")};
                            ProcessGridColumn(Grid, txtVatTaxId, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new[] { "VAT_TAX_RATE" },
                            new[] { "VAT_TAX_RATE" });
                            // The tax rate is reported before ItemChanged and the price steps, so
                            // they work from the new rate.
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            mPos_SaleManager.ItemChanged(Grid.ViewGrid.GetDataRow(nrow));
                            // The cast expects a bool config value; if it is something else the
                            // cast throws and the catch below handles it.
                            if ((bool) mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // After price and discount may have changed, the row is recalculated,
                            // and only then are the VB values updated and set from the final
                            // figures.
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        else
                        {
                            // Same mapping as the visible-VAT branch, minus the VAT_TAX_ID pair,
                            // so the item lookup leaves the row's VAT id as it was.
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol,
                                new[]
                                    {
                                        "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", 
                                        "EXPORT_TAX_RATE","LUX_TAX_RATE","WARRANTY_PERIOD"
                                    },
                                new[]
                                    {
                                        "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA",
                                       "EXPORT_TAX_RATE","LUXURY_TAX_RATE", "WARRANTY_PERIOD"
                                    }
                                );
                            DataRow rowLookup = Grid.ViewGrid.GetDataRow(nrow);
                            // A default VAT id is filled only when the row has none, the detail
                            // table holds exactly one row and txtVat_Tax is visible; with two or
                            // more rows this block is skipped.
                            if (rowLookup["VAT_TAX_ID"].ToString() == string.Empty &&
                                mPos_SaleManager.Pos_Sale_Detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                            {
                                // The VAT id comes from the typed item text, then goes through the
                                // same VAT lookup and recalculation as the visible-VAT branch.
                                rowLookup["VAT_TAX_ID"] = mPos_SaleManager.GetVatTaxID(textbox.EditValue.ToString());
                                var txtVatTaxId = new DevExpress.XtraEditors.TextEdit { EditValue = rowLookup["VAT_TAX_ID"] };
                                ProcessGridColumn(Grid, txtVatTaxId, "DM_VAT_TAX", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new[] { "VAT_TAX_RATE" },
                                new[] { "VAT_TAX_RATE" });
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // From here the steps repeat the visible-VAT branch: item change,
                            // optional price and discount, row recalculation, then VB.
                            mPos_SaleManager.ItemChanged(Grid.ViewGrid.GetDataRow(nrow));
                            if ((bool)mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                                mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "ITEM_OP_ID":
                        // The operation list is narrowed only when e-invoicing is on and the form
                        // is in DataMode.NEW; in every other case the whole DM_ITEM_OP table is
                        // offered.
                        if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                        {
                            if (Mode == DataMode.NEW)
                            {
                                DataRow rLookup = Grid.ViewGrid.GetDataRow(nrow);
                                // The row's current operation picks the allowed group: promotion
                                // list, then discount list, then the VB list from config; each
                                // group applies only when its list is non-empty. A row already in
                                // a group can only choose among that group's operations.
                                if (Functions.InListAbsolute(rLookup["ITEM_OP_ID"].ToString(),
                                    GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()) &&
                                    GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString() !=
                                    string.Empty)
                                {
                                    // PopulateString turns the configured list into the text after
                                    // "ITEM_OP_ID IN", so the lookup offers only that list.
                                    ProcessLookupColumn(gr, textbox, "DM_ITEM_OP",
                                        "ITEM_OP_ID IN " +
                                        Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()),
                                        nrow, ncol);
                                }
                                else
                                    if (Functions.InListAbsolute(rLookup["ITEM_OP_ID"].ToString(),
                                        GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString()) &&
                                        GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString() !=
                                        string.Empty)
                                {
                                    ProcessLookupColumn(gr, textbox, "DM_ITEM_OP",
                                        "ITEM_OP_ID IN " +
                                         Functions.PopulateString(
                                        GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString()), nrow,
                                        ncol);
                                }
                                else
                                    if (Functions.InListAbsolute(rLookup["ITEM_OP_ID"].ToString(),
                                        mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString()) &&
                                        mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString() != string.Empty)
                                {
                                    ProcessLookupColumn(gr, textbox, "DM_ITEM_OP",
                                        "ITEM_OP_ID IN " +
                                        Functions.PopulateString(mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString()),
                                        nrow, ncol);
                                }
                                else
                                    if (rLookup["ITEM_OP_ID"].ToString() == string.Empty)
                                    {
                                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                                    }
                                    else
                                    {
                                        // A row holding an ordinary operation may move only to
                                        // other ordinary ones, so the filter excludes the
                                        // promotion, discount and VB lists together. The NOT IN
                                        // clauses are added for all three lists whether or not
                                        // each is empty.
                                        string saleArItemOpId = "ITEM_OP_ID NOT IN " +
                                            Functions.PopulateString(
                                        GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString()) +
                                            " AND ITEM_OP_ID NOT IN " +
                                            Functions.PopulateString(
                                        GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString()) +
                                            " AND ITEM_OP_ID NOT IN " +
                                            Functions.PopulateString(
                                        mPos_SaleManager.GetConfigValue("ITEM_OP_ID_VB").ToString());
                                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", saleArItemOpId, nrow, ncol);
                                    }
                            }
                            else
                            {
                                ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                            }
                        }
                        else
                        {
                            ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                        }
                        // These run after every ITEM_OP_ID branch, whether or not the lookup
                        // succeeded.
                        mPos_SaleManager.GetJobID(Grid.ViewGrid.GetDataRow(nrow));
                        mPos_SaleManager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "ITEM_STATUS_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", "1=1", nrow, ncol);
                        break;
                    case "ITEM_GRADE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_GRADE", "1=1", nrow, ncol);
                        break;
                    case "PRICE_LEVEL_ID":
                        ProcessLookupColumn(gr, textbox, "DM_PRICE_LEVEL", "1=1", nrow, ncol);
                        // A new price level changes price and discount only when GET_SALE_PRICE is
                        // on; the row is then recalculated from them.
                        if ((bool)mPos_SaleManager.GetConfigValue("GET_SALE_PRICE"))
                        {
                            mPos_SaleManager.GetSalePrice(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.GetDiscountRate(Grid.ViewGrid.GetDataRow(nrow));
                            mPos_SaleManager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "WAREHOUSE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol);
                        break;
                    case "UNIT_ID":
                        // The warehouse quantity is reset only after a good unit lookup, while
                        // UpdateVB runs in both cases.
                        if (ProcessLookupColumn(gr, textbox, "DM_UNIT", "1=1", nrow, ncol))
                        {
                            mPos_SaleManager.SetQuantityWH(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        mPos_SaleManager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "LOT_NO":
                        // If row 0 of the sale header is not valid, the lot lookup is skipped; the
                        // break leaves only the switch, so UpdateBottom still runs.
                        if (!mPos_SaleManager.Pos_Sale.IsValidRow(0)) break;
                        // GetLotNo runs before the lookup on the same DataRow, so the lookup sees
                        // whatever it set.
                        mPos_SaleManager.GetLotNo(Grid.ViewGrid.GetDataRow(nrow));
                        // The lot number and both dates are filled from DM_LOT_NO with matching
                        // names; the final false is passed as given.
                        ProcessLookupColumn(Grid, textbox, "DM_LOT_NO", "1=1", nrow, ncol,
                                new[]
                                    {
                                        "LOT_NO", "MANU_DATE", "EXPIRED_DATE"
                                    },
                                new[]
                                    {
                                        "LOT_NO", "MANU_DATE", "EXPIRED_DATE"
                                    },
                                         false);
                        break;
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol);
                        break;
                }
                // Runs after every case, including unmatched field names and the early LOT_NO
                // exit.
                UpdateBottom();
            }
            catch (Exception ex)
            {
                // The exception is passed to the exception manager and not rethrown, so the
                // editing event ends normally; recalculation steps before the failure keep their
                // changes.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
