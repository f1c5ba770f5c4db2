/*
 * Handles cell validation in the sale voucher grid. When a text cell whose editor is flagged as
 * changed is accepted, the typed value is written into the focused row and pending binding edits
 * are committed. A switch on the column name then fills dependent fields and recalculates the
 * line. Code columns such as item, unit, warehouse, room or account are checked against a catalog
 * table through ProcessGridColumn or ProcessLookupColumn, and the editor's resulting value becomes
 * the validated value. Quantity, price and amount columns call salemanager's recalculation methods
 * in a fixed order instead. Every accepted edit ends with UpdateBottom, and any exception goes to
 * the application exception manager.
 */
namespace GARRERIA.AccUI.Sale
{
    #region

    using System;
    using System.Data;
    using System.Net.Http;
    using System.Windows.Forms;
    using Base;
    using Base.Classes;
    using Base.Controls;
    using Base.Forms;
    using Base.Security;
    using Base.Systems;
    using Base.Utilities;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using GARRERIA.ReportBase;
    using GARRERIA.ShareBusiness;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.Tools;
    using DevExpress.XtraReports.UI;

    #endregion

    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Runs as the grid's cell validation override. All the row work happens only when five
        /// things hold: the active editor is a TextEdit but not a LookUpEdit, its Tag holds true, a
        /// column is focused and the focused row handle is not negative. Otherwise the method
        /// returns without touching the row. DevExpress uses negative handles for group rows and
        /// the new-item row, so those rows are skipped.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // editor and gridview.ActiveEditor are the same object. When there is no active
                // editor, reading its Tag below throws, the empty catch absorbs that, and changeIt
                // stays false.
                var editor = gridview.ActiveEditor;
                var changeIt = false;
                // The Tag works as a changed flag. If the Tag is null or is not a boxed bool, the
                // unboxing cast throws and the exception is swallowed. changeIt then stays false
                // and the cell is accepted with no side effects.
                try
                {
                    changeIt = (bool)editor.Tag;
                }
                catch (Exception)
                {
                }

                var itemIdEntered = string.Empty;
                if ((!(gridview.ActiveEditor is LookUpEdit)
                     && gridview.ActiveEditor is TextEdit && editor != null && editor.Tag != null) && changeIt && gridview.FocusedColumn != null &&
                     gridview.FocusedRowHandle >= 0)
                {
                    var col = gridview.FocusedColumn;
                    var rowHandle = gridview.FocusedRowHandle;
                    // This read happens before SetValue below, so item_op_id holds the row's
                    // ITEM_OP_ID as it was before this edit. The ITEM_OP_ID case uses that old
                    // value to decide which operation codes the new value may come from. If the
                    // row has no ITEM_OP_ID column, the indexer throws and the outer catch reports
                    // it.
                    string item_op_id = base.Grid.ViewGrid.GetDataRow(rowHandle)["ITEM_OP_ID"].ToString();
                    // Writes the validated value into the row ahead of the grid's own commit.
                    // Every helper called below therefore reads the new value from the DataRow,
                    // not the old one.
                    Grid.SetValue(rowHandle, col.FieldName, e.Value);

                    // Ends the current edit on the binding of the first object table, then on
                    // salemanager. This pushes the row change through the data layer before any
                    // lookup or recalculation reads it.
                    BindingContext[ObjectManager.DataSet, ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    salemanager.EndEdit();

                    // The switch compares the upper-cased field name, so a field name of any
                    // casing reaches its case. A column with no matching case only gets
                    // UpdateBottom.
                    switch (col.FieldName.ToUpper())
                    {
                        // A new item code drives the widest refresh. Catalog fields are copied
                        // from dm_item, and account columns are cleared or defaulted. Then VAT,
                        // job, price, discount, payment term and fixed price are fetched, the line
                        // is recalculated, and cost of goods is looked up.
                        case "ITEM_ID":
                            // Whether the VAT_TAX_ID column is visible picks the branch. Only this
                            // branch copies the item's vat_tax_id onto the line, and only this
                            // branch may default ACCOUNT_ID from configuration.
                            if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                            {
                                // Looks up the entered code in dm_item with no filter and fills
                                // the row. The two arrays are paired by position: description with
                                // item_name, unit_id_wh with unit_id, lux_tax_rate with
                                // luxury_tax_rate and account_id with account_id_sale_cost. When a
                                // field is added, both arrays must stay the same length and in
                                // matching order.
                                ProcessGridColumn(Grid, editor, "dm_item", "1=1", rowHandle, col, new[]
                                                                       {
                                                                           "description", "unit_id", "unit_id_wh",
                                                                           "unit_id_extra",
                                                                           "vat_tax_id", "export_tax_rate",
                                                                           "lux_tax_rate",
                                                                           "warranty_period", "account_id_income", "account_id"
                                                                       }, new[]
                                                                              {
                                                                                  "item_name", "unit_id", "unit_id",
                                                                                  "unit_id_extra", "vat_tax_id",
                                                                                  "export_tax_rate", "luxury_tax_rate",
                                                                                  "warranty_period", "account_id_income",
                                                                                  "account_id_sale_cost"
                                                                              });
                                // Takes the editor's value after the lookup as the validated
                                // value, so whatever ProcessGridColumn left in the editor is what
                                // the grid commits.
                                e.Value = editor.EditValue;

                                // Account columns that the user cannot see are blanked rather than
                                // keeping values copied from the item. Hidden accounts therefore
                                // carry no item defaults into the voucher.
                                if (grid.ViewGrid.Columns["ACCOUNT_ID_COST"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID_COST", string.Empty);
                                }

                                if (grid.ViewGrid.Columns["ACCOUNT_ID_INCOME"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID_INCOME", string.Empty);
                                }

                                // A hidden ACCOUNT_ID is blanked. A shown ACCOUNT_ID is
                                // overwritten by the ACCOUNT_ID_SALE_COST setting when that
                                // setting is non-blank; when it is blank, the account copied from
                                // the item stays.
                                if (grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID", string.Empty);
                                }
                                else
                                {
                                    if (salemanager.GetConfigValue("ACCOUNT_ID_SALE_COST").ToString().Trim() !=
                                        string.Empty)
                                    {
                                        grid.SetValue(rowHandle, "ACCOUNT_ID",
                                            salemanager.GetConfigValue("ACCOUNT_ID_SALE_COST").ToString().Trim());
                                    }
                                }

                                // This runs after the visibility rules, so with IS_WAREHOUSE on,
                                // ACCOUNT_ID ends up empty even if the configured default was just
                                // written. If the setting is not a boxed bool, the cast throws and
                                // the outer catch ends the rest of this case.
                                if ((bool)salemanager.GetConfigValue("IS_WAREHOUSE"))
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID", string.Empty);
                                }

                                // A line whose price level equals the system FIXED_PRICE_LEVEL_ID
                                // loses its VAT code and gets a rate of 0. The second test keeps a
                                // blank system variable from matching lines that simply have no
                                // price level: with both values empty, the equality alone would
                                // hold.
                                if (salemanager.sale_detail.GetValue(Grid.ViewGrid.GetDataRow(rowHandle), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                                    GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty
                                    )
                                {
                                    //Banh nieu 100k debit 131100
                                    grid.SetValue(rowHandle, "VAT_TAX_ID", string.Empty);
                                    grid.SetValue(rowHandle, "VAT_TAX_RATE", 0);
                                }

                                // A throwaway TextEdit carries the row's current VAT_TAX_ID into
                                // ProcessGridColumn. This refreshes vat_tax_rate from dm_vat_tax
                                // without disturbing the editor being validated. If the VAT code
                                // was just cleared above, the lookup runs on that empty value.
                                var editorVAT = new TextEdit { EditValue = Grid.ViewGrid.GetRowCellValue(rowHandle, "VAT_TAX_ID") };
                                ProcessGridColumn(Grid, editorVAT, "dm_vat_tax", "1=1", rowHandle, Grid.ViewGrid.Columns["VAT_TAX_ID"], new[] { "vat_tax_rate" }, new[] { "vat_tax_rate" });
                                // The rate change is reported before the line is recalculated
                                // further down, so the amounts use the new rate.
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "VAT_TAX_RATE");
                                // Job, optional sale price and discount, payment term and fixed
                                // price are all filled before the recalculations below, so those
                                // recalculations see the final price fields.
                                salemanager.GetJobID(Grid.ViewGrid.GetDataRow(rowHandle));
                                // GET_SALE_PRICE gates the price and discount lookups. With it
                                // off, the line keeps whatever price it already had.
                                if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    salemanager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowHandle));
                                    salemanager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowHandle));

                                }
                                // Payment terms are fetched only for the four listed
                                // sub-transaction types; any other SubTranId skips this step.
                                if (salemanager.SubTranId == TranIDType.Sale || salemanager.SubTranId == "BH5" ||
                                    salemanager.SubTranId == "XDCNB2" || salemanager.SubTranId == TranIDType.Pthuk)
                                {
                                    salemanager.GetPaymentTerm(Grid.ViewGrid.GetDataRow(rowHandle));
                                }

                                //Gia co dinh theo mat hang
                                salemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(rowHandle));

                                // COG_UNIT_PRICE is reported as changed and the whole line is
                                // recalculated before cost of goods is fetched.
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "COG_UNIT_PRICE");
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));

                                // WAREHOUSE_BALANCE chooses between GetCOGS and GetCOGSInvoice.
                                // Both receive the row and the item code as text, taken from the
                                // editor after the dm_item lookup.
                                if ((bool)salemanager.GetConfigValue("WAREHOUSE_BALANCE"))
                                {
                                    GetCOGS(Grid.ViewGrid.GetDataRow(rowHandle), editor.EditValue.ToString());
                                }
                                else
                                {
                                    GetCOGSInvoice(Grid.ViewGrid.GetDataRow(rowHandle), editor.EditValue.ToString());
                                }

                                // UpdateVB, SetVB and SetAccountIdCost run last, once prices and
                                // costs are in place.
                                salemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.SetVB(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            else
                            {
                                // Same lookup as the other branch but without vat_tax_id, so the
                                // line's VAT code is not taken from the item. The arrays still
                                // pair by position and must stay equal in length.
                                ProcessGridColumn(Grid, editor, "dm_item", "1=1", rowHandle, col, new[]
                                                                       {
                                                                           "description", "unit_id", "unit_id_wh",
                                                                           "unit_id_extra",
                                                                           "export_tax_rate", "lux_tax_rate",
                                                                           "warranty_period", "account_id_income", "account_id"
                                                                       }, new[]
                                                                              {
                                                                                  "item_name", "unit_id", "unit_id",
                                                                                  "unit_id_extra",
                                                                                  "export_tax_rate", "luxury_tax_rate",
                                                                                  "warranty_period", "account_id_income",
                                                                                  "account_id_sale_cost"
                                                                              });
                                e.Value = editor.EditValue;

                                if (grid.ViewGrid.Columns["ACCOUNT_ID_COST"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID_COST", string.Empty);
                                }

                                if (grid.ViewGrid.Columns["ACCOUNT_ID_INCOME"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID_INCOME", string.Empty);
                                }

                                // Unlike the other branch, a visible ACCOUNT_ID keeps the item's
                                // account here; no configured default is applied.
                                if (grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex < 0)
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID", string.Empty);
                                }

                                // Runs after the visibility rules, so IS_WAREHOUSE always leaves
                                // ACCOUNT_ID empty in this branch too.
                                if ((bool)salemanager.GetConfigValue("IS_WAREHOUSE"))
                                {
                                    grid.SetValue(rowHandle, "ACCOUNT_ID", string.Empty);
                                }

                                if (salemanager.sale_detail.GetValue(Grid.ViewGrid.GetDataRow(rowHandle), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                                    GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty
                                    )
                                {
                                    //Banh nieu 100k debit 131100
                                    grid.SetValue(rowHandle, "VAT_TAX_ID", string.Empty);
                                    grid.SetValue(rowHandle, "VAT_TAX_RATE", 0);
                                }

                                DataRow gridRow = Grid.ViewGrid.GetDataRow(rowHandle);

                                //Them o day vi truong hop Phieu xuat hang hoa khong co cot ID_VAT_TAX
                                if (gridRow["VAT_TAX_ID"].ToString() == string.Empty &&  salemanager.sale_detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                                {
                                    // A blank VAT code is filled from GetVatTaxID for the entered
                                    // item only when three things hold: the detail table has
                                    // exactly one row, txtVat_Tax is visible and the code is still
                                    // blank. With two or more lines the code stays blank. The
                                    // value is written straight into the DataRow, then its rate is
                                    // looked up and the line recalculated, as in the other branch.
                                    gridRow["VAT_TAX_ID"] =  salemanager.GetVatTaxID(editor.EditValue.ToString());

                                    var editorVAT = new TextEdit { EditValue = gridRow["VAT_TAX_ID"] };
                                    ProcessGridColumn(Grid, editorVAT, "dm_vat_tax", "1=1", rowHandle, Grid.ViewGrid.Columns["VAT_TAX_ID"], new[] { "vat_tax_rate" }, new[] { "vat_tax_rate" });
                                    salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "VAT_TAX_RATE");
                                    salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                                }

                                // From here the order matches the other branch: job, optional
                                // price and discount, payment term, fixed price, recalculation,
                                // cost of goods, then UpdateVB, SetVB and SetAccountIdCost.
                                salemanager.GetJobID(Grid.ViewGrid.GetDataRow(rowHandle));
                                if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    salemanager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowHandle));
                                    salemanager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowHandle));
                                }
                                if (salemanager.SubTranId == TranIDType.Sale || salemanager.SubTranId == "BH5" ||
                                    salemanager.SubTranId == "XDCNB2" || salemanager.SubTranId == TranIDType.Pthuk)
                                {
                                    salemanager.GetPaymentTerm(Grid.ViewGrid.GetDataRow(rowHandle));
                                }

                                //Gia co dinh theo mat hang
                                salemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(rowHandle));

                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "COG_UNIT_PRICE");
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));

                                if ((bool)salemanager.GetConfigValue("WAREHOUSE_BALANCE"))
                                {
                                    GetCOGS(Grid.ViewGrid.GetDataRow(rowHandle), editor.EditValue.ToString());
                                }
                                else
                                {
                                    GetCOGSInvoice(Grid.ViewGrid.GetDataRow(rowHandle), editor.EditValue.ToString());
                                }
                                salemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.SetVB(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowHandle));
                            }

                            // Runs after either ITEM_ID branch. With SHOW_CURRENT_BALANCE on, the
                            // row also gets the item's warehouse balance.
                            if ((bool)salemanager.GetConfigValue("SHOW_CURRENT_BALANCE"))
                            {
                                //Them on hang ton kho theo WH, dung cho khach san
                                salemanager.SetWarehouseBalance(Grid.ViewGrid.GetDataRow(rowHandle));
                            }

                            break;
                        case "VAT_TAX_ID":
                            // Copies vat_tax_rate from dm_vat_tax for the chosen code. The rate
                            // change is reported before the whole line is recalculated, so the
                            // amounts follow the new rate.
                            ProcessGridColumn(Grid, editor, "dm_vat_tax", "1=1", rowHandle, col, new[] { "vat_tax_rate" }, new[] { "vat_tax_rate" });
                            e.Value = editor.EditValue;
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "VAT_TAX_RATE");
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;

                        case "UNIT_ID":
                            // The unit lookup has no extra field mapping. After it, SetQuantityWH
                            // recomputes the warehouse quantity for the new unit.
                            ProcessGridColumn(Grid, editor, "dm_unit", "1=1", rowHandle, col);

                            salemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowHandle));

                            e.Value = editor.EditValue;

                            // Commits the row's proposed values before UpdateVB reads the row.
                            Grid.ViewGrid.GetDataRow(rowHandle).EndEdit();

                            salemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "EXPENSE_ID":
                            // A plain code lookup: the code is checked against its catalog table
                            // with no filter, and the editor's resulting value becomes the
                            // validated value. Nothing is recalculated.
                            ProcessGridColumn(Grid, editor, "DM_EXPENSE", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            break;
                        case "ITEM_OP_ID":
                            // With USE_EINVOICE on and the voucher in NEW mode, the allowed
                            // operation codes depend on the line's previous code. If that code was
                            // in the promotion list, the discount list or the ITEM_OP_ID_VB list,
                            // the new code is restricted to that same list. A blank previous code
                            // allows every code, and any other code excludes all three lists. For
                            // example, an old code found in EINVOICE_PROMOTION_ITEM_OP_ID can only
                            // be swapped for another promotion code.
                            if ((bool)salemanager.GetConfigValue("USE_EINVOICE"))
                            {
                                if (this.Mode == DataMode.NEW)
                                {
                                    // The lists are tried in order (promotion, discount,
                                    // ITEM_OP_ID_VB) and the first match wins. Each list is used
                                    // only when its setting is non-empty.
                                    if (
                                        Functions.InListRelative(item_op_id,
                                            GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID")
                                                .ToString()) && GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID").ToString() != string.Empty)
                                    {

                                        // ProcessLookupColumn receives a filter made of
                                        // 'ITEM_OP_ID IN ' followed by what
                                        // Functions.PopulateString builds from the configured
                                        // list.
                                        ProcessLookupColumn(Grid, editor, "DM_ITEM_OP",
                                           "ITEM_OP_ID IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar(
                                               "EINVOICE_PROMOTION_ITEM_OP_ID")
                                               .ToString()), rowHandle, col);
                                    }
                                    else
                                        if (
                                        Functions.InListRelative(item_op_id,
                                            GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID")
                                                .ToString()) && GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID").ToString() != string.Empty)
                                    {
                                        ProcessLookupColumn(Grid, editor, "DM_ITEM_OP",
                                           "ITEM_OP_ID IN " + Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar(
                                               "EINVOICE_DISCOUNT_ITEM_OP_ID")
                                               .ToString()), rowHandle, col);
                                    }
                                    else
                                        if (
                                        Functions.InListRelative(item_op_id,
                                            salemanager.GetConfigValue("ITEM_OP_ID_VB").ToString()) && salemanager.GetConfigValue("ITEM_OP_ID_VB").ToString() != string.Empty)
                                    {

                                        ProcessLookupColumn(Grid, editor, "DM_ITEM_OP",
                                            "ITEM_OP_ID IN " + Functions.PopulateString(salemanager.GetConfigValue("ITEM_OP_ID_VB").ToString()), rowHandle, col);
                                    }
                                    else
                                        if (item_op_id == string.Empty)
                                    {
                                        // '1=1' is the no-restriction filter used throughout this
                                        // method.
                                        ProcessLookupColumn(Grid, editor, "DM_ITEM_OP",
                                       "1=1", rowHandle, col);
                                    }
                                    else
                                    {
                                        // Joins three NOT IN clauses with AND, so the new code
                                        // must lie outside the promotion, discount and
                                        // ITEM_OP_ID_VB lists at once.
                                        var str = "ITEM_OP_ID NOT IN " +
                                               Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar(
                                                   "EINVOICE_PROMOTION_ITEM_OP_ID")
                                                   .ToString()) + " AND ITEM_OP_ID NOT IN " +
                                               Functions.PopulateString(GARRERIAMain.SystemVars.GetSystemVar(
                                                   "EINVOICE_DISCOUNT_ITEM_OP_ID")
                                                   .ToString()) + " AND ITEM_OP_ID NOT IN " +
                                               Functions.PopulateString(salemanager.GetConfigValue("ITEM_OP_ID_VB").ToString());
                                        ProcessLookupColumn(Grid, editor, "DM_ITEM_OP", str, rowHandle, col);

                                    }
                                }
                                else
                                {
                                    // Outside NEW mode the code is checked through
                                    // ProcessGridColumn with no filter instead of a filtered
                                    // lookup.
                                    ProcessGridColumn(Grid, editor, "DM_ITEM_OP", "1=1", rowHandle, col);
                                }

                            }
                            else
                            {
                                // With e-invoicing off, every operation code is accepted through
                                // the unfiltered ProcessGridColumn path.
                                ProcessGridColumn(Grid, editor, "DM_ITEM_OP", "1=1", rowHandle, col);
                            }
                            // Whichever branch ran, the editor value becomes the validated value,
                            // and then GetJobID and SetVB run on the row.
                            e.Value = editor.EditValue;
                            salemanager.GetJobID(Grid.ViewGrid.GetDataRow(rowHandle));

                            salemanager.SetVB(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;

                        case "ITEM_SOURCE_ID":
                            ProcessGridColumn(Grid, editor, "DM_ITEM_SOURCE", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            break;

                        case "PRICE_LEVEL_ID":
                            ProcessGridColumn(Grid, editor, "DM_PRICE_LEVEL", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            // The test uses the editor's value after the DM_PRICE_LEVEL lookup. A
                            // match with a non-blank FIXED_PRICE_LEVEL_ID clears the VAT code and
                            // rate, just as an item change does.
                            if (editor.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                                GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty
                                )
                            {
                                //Banh nieu 100k debit 131100
                                grid.SetValue(rowHandle, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(rowHandle, "VAT_TAX_RATE", 0);
                            }

                            // Price and discount are fetched again for the new level only when
                            // GET_SALE_PRICE is on; the line is recalculated either way.
                            if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                            {

                                salemanager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;

                        case "WAREHOUSE_ID":
                            // Besides checking the warehouse code, copies the warehouse's ROOM_ID
                            // onto the line.
                            ProcessGridColumn(Grid, editor, "DM_WAREHOUSE", "1=1", rowHandle, col, new[] { "ROOM_ID" }, new[] { "ROOM_ID" });
                            e.Value = editor.EditValue;

                            // For the HT_XSD and HT_XNH transactions, the warehouse's PR_DETAIL_ID
                            // is followed to DM_PR_DETAIL and that row's PRICE_LEVEL_ID is put on
                            // the line. Rows.Find needs a primary key on the cached DM_WAREHOUSE
                            // table.
                            if (this.TranId == TranIDType.HT_XSD || this.TranId == TranIDType.HT_XNH)
                            {
                                //Lay price level tu WareHouse
                                DataRow dmRow = salemanager.GetDm("DM_WAREHOUSE").Rows.Find(editor.EditValue);
                                // If either lookup returns null, PRICE_LEVEL_ID is left as it was.
                                if (dmRow != null)
                                {
                                    dmRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID",
                                             dmRow["PR_DETAIL_ID"].ToString());
                                    if (dmRow != null)
                                        grid.SetValue(rowHandle, "PRICE_LEVEL_ID", dmRow["PRICE_LEVEL_ID"]);
                                }
                            }

                            // Runs for every transaction type once the warehouse has changed.
                            salemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;

                        case "ROOM_ID":
                            // Checks the room in DM_ROOM and copies its PR_KEY into
                            // PR_KEY_HT_FOLIO.
                            ProcessGridColumn(Grid, editor, "DM_ROOM", "1=1", rowHandle, col, new[] { "PR_KEY_HT_FOLIO" }, new[] { "PR_KEY" });
                            e.Value = editor.EditValue;

                            // Same price-level chain as the warehouse case, through the room's
                            // PR_DETAIL_ID, and again only for HT_XSD and HT_XNH.
                            if (this.TranId == TranIDType.HT_XSD || this.TranId == TranIDType.HT_XNH)
                            {
                                //Lay price level tu Room
                                DataRow dmRow = salemanager.GetDm("DM_ROOM").Rows.Find(editor.EditValue);
                                if (dmRow != null)
                                {
                                    dmRow = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID",
                                             dmRow["PR_DETAIL_ID"].ToString());
                                    if (dmRow != null)
                                        grid.SetValue(rowHandle, "PRICE_LEVEL_ID", dmRow["PRICE_LEVEL_ID"]);
                                }
                                // Unlike the warehouse case, the room case also fetches price and
                                // discount again and recalculates the line, but only when
                                // GET_SALE_PRICE is on.
                                if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                                {
                                    salemanager.GetSalePrice(Grid.ViewGrid.GetDataRow(rowHandle));
                                    salemanager.GetDiscountRate(Grid.ViewGrid.GetDataRow(rowHandle));

                                    salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                                }
                            }


                            break;

                        case "JOB_ID":
                            ProcessGridColumn(Grid, editor, "DM_JOB", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;

                            // A new job can change the account, so SetAccountId runs after the
                            // DM_JOB lookup.
                            salemanager.SetAccountId(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;

                        case "EMPLOYEE_ID":
                            ProcessGridColumn(Grid, editor, "HR_EMPLOYEE_INFO", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            break;

                        case "ACCOUNT_ID_COST":
                            ProcessGridColumn(Grid, editor, "DM_ACCOUNT", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            break;

                        case "ACCOUNT_ID_INCOME":
                            ProcessGridColumn(Grid, editor, "DM_ACCOUNT", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;   
                            break;

                        case "PR_DETAIL_ID_ITEM":
                            // This lookup also passes ObjectManager.PrDetailFieldList alongside
                            // the table name and filter.
                            ProcessGridColumn(Grid, editor, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", rowHandle, col);
                            e.Value = editor.EditValue;
                            break;                      

                        case "ACCOUNT_ID":
                            ProcessGridColumn(Grid, editor, "DM_ACCOUNT", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;

                            break;

                        case "ITEM_STATUS_ID":
                        case "TO_ITEM_STATUS_ID":
                            // Both status columns are checked against the same DM_ITEM_STATUS
                            // table.
                            ProcessGridColumn(Grid, editor, "DM_ITEM_STATUS", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;

                            break;
                        case "ITEM_GRADE_ID":
                        case "ITEM_GRADE1_ID":
                            // Both grade columns are checked against the same DM_ITEM_GRADE table.
                            ProcessGridColumn(Grid, editor, "DM_ITEM_GRADE", "1=1", rowHandle, col);
                            e.Value = editor.EditValue;

                            break;
                        case "QUANTITY_EXPECTED":
                            // When the QUANTITY column is hidden, SetQuantityFromExpected derives
                            // the quantity from the expected one. The warehouse quantity is then
                            // set, and the line is recalculated, validated and passed to GetFIFO.
                            // When QUANTITY is shown, the expected quantity only triggers
                            // recalculation.
                            if (grid.ViewGrid.Columns["QUANTITY"].VisibleIndex < 0)
                            {
                                salemanager.SetQuantityFromExpected(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.ValidateQuantity(Grid.ViewGrid.GetDataRow(rowHandle));
                                salemanager.GetFIFO(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            else
                            {
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            break;
                        case "QUANTITY":

                            // The warehouse quantity is derived first, so both the QUANTITY and
                            // QUANTITY_WH changes are reported with current values. The line is
                            // then recalculated, validated, passed to GetFIFO and finally to
                            // UpdateVB.
                            salemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "QUANTITY_WH");
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ValidateQuantity(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.GetFIFO(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "QUANTITY_WH":
                            // An edit of the warehouse quantity itself skips SetQuantityWH and
                            // goes straight to recalculation, validation and GetFIFO.
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ValidateQuantity(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.GetFIFO(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;                        
                        case "OPENNING_QUANTITY":
                        case "CLOSING_QUANTITY":
                            // Opening and closing quantities are recalculated first and only then
                            // is the warehouse quantity derived, the reverse of the QUANTITY case,
                            // before validation and GetFIFO.
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ValidateQuantity(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.GetFIFO(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "UNIT_PRICE_ORIG":
                            // The warehouse unit price is set before the line is recalculated.
                            salemanager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "FIXED_UNIT_PRICE":
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "UNIT_PRICE":                            
                                // When the voucher currency equals MainCurrency, the
                                // ColumnValueChanged pair runs. A null currency or any other
                                // currency uses ColumnValueChanged1 instead. SetUnitPriceWH runs
                                // on both paths.
                                if (salemanager.GetCurrency() != null && salemanager.GetCurrency() == GARRERIAMain.MainCurrency)
                                {
                                    salemanager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowHandle));
                                    salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                    salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                                }
                                else
                                {
                                    salemanager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowHandle));
                                    salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                    salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle));
                                }                            

                            break;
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
                        case "COG_AMOUNT_ORIG":
                        case "TOTAL_AMOUNT_ORIG":
                        case "QUANTITY_BILL":
                            // For rates and original-currency amounts, the changed column is
                            // reported and then the whole line is recalculated.
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "COG_UNIT_PRICE_ORIG":
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            // Same as the group above, followed by SetCOGAmount once the
                            // recalculation is done.
                            salemanager.SetCOGAmount(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "AMOUNT":
                        case "VAT_TAX_AMOUNT":
                        case "VAT_INCOME_AMOUNT":
                        case "DISCOUNT_AMOUNT":
                        case "EXPORT_TAX_AMOUNT":
                        case "LUX_TAX_AMOUNT":
                        case "EMPLOYEE_COMMISSION":
                        case "SALE_COST":
                        case "COG_AMOUNT":
                        case "FIXED_AMOUNT":
                            // Base-currency amounts take the same currency split as UNIT_PRICE:
                            // ColumnValueChanged when the currency equals MainCurrency, and
                            // ColumnValueChanged1 when it differs or is null.
                            if (salemanager.GetCurrency() != null && salemanager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            else
                            {
                                salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            break;
                        case "COG_UNIT_PRICE":
                            if (salemanager.GetCurrency() != null && salemanager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            else
                            {
                                salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                                salemanager.ColumnValueChanged1(Grid.ViewGrid.GetDataRow(rowHandle));
                            }
                            // SetCOGAmount runs after either recalculation path.
                            salemanager.SetCOGAmount(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "TEMPERATURE":
                        case "DENSITY":
                            // SetVCFWFC is called on the row after the new temperature or density.
                            // VCF and WCF are then both reported as changed before the whole line
                            // is recalculated.
                            salemanager.SetVCFWFC(Grid.ViewGrid.GetDataRow(rowHandle));
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "VCF");
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), "WCF");
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                        case "VCF":
                        case "WCF":
                         case "ITEM_HEIGHT":
                        case "ITEM_WIDTH":
                        case "ITEM_DEPTH":
                            // Factor and dimension edits report the changed column and recalculate
                            // the line.
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle), col.FieldName);
                            salemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowHandle));
                            break;
                    }
                    // Runs once after whichever case ran, including columns with no case, as long
                    // as the entry conditions held.
                    UpdateBottom();
                }
            }
            catch (GARRERIAException ex)
            {
                // Both handlers pass the exception to the exception manager and return normally,
                // so nothing is rethrown out of validation. A failing step skips the rest of its
                // case and UpdateBottom, while values already written to the row stay.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
