/*
 * Handles a value typed into a lookup cell of the sale detail grid. It upper-cases the edited
 * column's field name and switches on it, so each branch checks the entry against its catalog
 * table through ProcessLookupColumn. It then has salemanager recompute the values that depend on
 * that cell in the same DataRow. The ITEM_ID branch does the most: it copies item attributes,
 * blanks account columns, resolves VAT, then asks for price, discount, payment term, job, cost and
 * account. Every branch that completes ends in UpdateBottom, and any exception goes to the main
 * exception manager instead of leaving the method.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.ShareBusiness.Acc;
namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Called with the grid, the editor holding the entered value, the row index and the column
        /// being edited; nrow is used both for grid.SetValue and for Grid.ViewGrid.GetDataRow, so
        /// all follow-up calls work on the same detail row.
        /// </summary>
        public override void GridTextBoxLookup	(GARRERIADataGrid gr,DevExpress.XtraEditors.TextEdit textbox, 	int nrow,DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            try
            {
                // Upper-casing lets any casing of the FieldName reach the right case, e.g.
                // "item_id" matches ITEM_ID; a column not listed in the switch does no lookup but
                // still reaches UpdateBottom.
                string columnname=ncol.FieldName.ToUpper();
                switch (columnname)
                {
                    case "VAT_TAX_ID":
                        // ProcessLookupColumn returns a bool, and the rate notifications run only
                        // when it is true; the rate-specific ColumnValueChanged comes first, then
                        // the overload without a column name on the same row.
                        if(ProcessLookupColumn(gr,textbox,"dm_vat_tax",@"1=1",nrow ,ncol, new[]{"vat_tax_rate"}, new[]{"vat_tax_rate"}))
                        {
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow),"VAT_TAX_RATE");
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                            
                        }
                        break;
                    case "ITEM_ID":
                        //lookup on dm_item[ITEM_ID]
						if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                        {
                            // The two arrays have ten entries each and line up by position. So
                            // description goes with item_name, both unit_id and unit_id_wh go with
                            // unit_id, lux_tax_rate with luxury_tax_rate, and account_id with
                            // account_id_sale_cost.
                            ProcessLookupColumn(Grid,textbox,"dm_item",@"1=1",nrow ,ncol, new[]{"description","unit_id","unit_id_wh","unit_id_extra","vat_tax_id","export_tax_rate","lux_tax_rate","warranty_period","account_id_income","account_id"}, 
                                new[]{"item_name","unit_id","unit_id","unit_id_extra","vat_tax_id","export_tax_rate","luxury_tax_rate","warranty_period","account_id_income","account_id_sale_cost"});
                            // Account columns with VisibleIndex below zero are hidden from the
                            // user and are blanked right after the copy. ACCOUNT_ID_COST is
                            // cleared this way too, even though it is not among the copied fields.
                            if (grid.ViewGrid.Columns["ACCOUNT_ID_COST"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID_COST", string.Empty);
                            }
                            if (grid.ViewGrid.Columns["ACCOUNT_ID_INCOME"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID_INCOME", string.Empty);
                            }
                            if (grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID", string.Empty);
                            }
                            // With the IS_WAREHOUSE setting on, ACCOUNT_ID is blanked whether or
                            // not its column is visible; the config value is cast straight to
                            // bool.
                            if ((bool)salemanager.GetConfigValue("IS_WAREHOUSE"))
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID", string.Empty);
                            }
                            // When the row's price level equals the FIXED_PRICE_LEVEL_ID system
                            // variable, the VAT code and rate (0) are cleared. The second test
                            // needs the variable to be non-empty, so a row with no price level and
                            // an unset variable (both "") does not lose its VAT.
                            if ((salemanager.sale_detail.GetValue(Grid.ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID")).ToString() ==((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")  ).ToString() && ((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")  ).ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);

                            }
                            // A temporary TextEdit carries the row's current VAT_TAX_ID, whether
                            // copied from the item or just cleared, so ProcessGridColumn can run
                            // the dm_vat_tax lookup on the VAT column and refresh vat_tax_rate
                            // without touching the user's editor.
                            TextEdit txtVat_Tax1=new TextEdit();
                            txtVat_Tax1.EditValue=Grid.ViewGrid.GetRowCellValue(nrow,"VAT_TAX_ID");
                            ProcessGridColumn(Grid,txtVat_Tax1, "dm_vat_tax",@"1=1",nrow ,Grid.ViewGrid.Columns["VAT_TAX_ID"], new[]{"vat_tax_rate"}, new[]{"vat_tax_rate"});
                            // Only the rate-specific notification is sent here; the overload
                            // without a column name follows later, after prices and the fixed
                            // price are set.
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow),"VAT_TAX_RATE");
                            // With GET_SALE_PRICE on, the sale price is fetched before the
                            // discount rate for the row.
                            if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                salemanager.GetSalePrice(this.Grid.ViewGrid.GetDataRow(nrow));
                                salemanager.GetDiscountRate(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // Payment terms are looked up only for the TranIDType.Sale and
                            // TranIDType.Pthuk sub-transactions and the literal ids "BH5" and
                            // "XDCNB2".
                            if (salemanager.SubTranId == TranIDType.Sale || salemanager.SubTranId == "BH5" || salemanager.SubTranId == "XDCNB2" || salemanager.SubTranId == TranIDType.Pthuk)
                            {
                                salemanager.GetPaymentTerm(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // Job and fixed price are set first, then COG_UNIT_PRICE is notified,
                            // then the general ColumnValueChanged runs. All of this happens before
                            // the cost lookup below.
                            salemanager.GetJobID(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.GetFixedPrice(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow),"COG_UNIT_PRICE");
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                            // The WAREHOUSE_BALANCE setting picks GetCOGS or GetCOGSInvoice; both
                            // get the row and the entered item code as text.
                            if ((bool)salemanager.GetConfigValue("WAREHOUSE_BALANCE"))
                            {
                                GetCOGS(this.Grid.ViewGrid.GetDataRow(nrow), textbox.EditValue.ToString());
                            }
                            else
                            {
                                GetCOGSInvoice(this.Grid.ViewGrid.GetDataRow(nrow), textbox.EditValue.ToString());
                            }
                            // These three calls close the branch. SetAccountIdCost runs after the
                            // account blanking above, so it sees the cleared columns.
                            salemanager.UpdateVB(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.SetVB(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.SetAccountIdCost(this.Grid.ViewGrid.GetDataRow(nrow));
                        }
                        else
                        {
                            // Same lookup as the visible-VAT branch, minus the vat_tax_id pair,
                            // leaving nine entries in each array.
                            ProcessLookupColumn(Grid, textbox, "dm_item", @"1=1", nrow, ncol, new[] {  "description", "unit_id", "unit_id_wh", "unit_id_extra","export_tax_rate", "lux_tax_rate", "warranty_period","account_id_income","account_id" },
                                new[] {  "item_name", "unit_id", "unit_id", "unit_id_extra", "export_tax_rate", "luxury_tax_rate", "warranty_period","account_id_income","account_id_sale_cost" });
                            if (grid.ViewGrid.Columns["ACCOUNT_ID_COST"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID_COST", string.Empty);
                            }
                            if (grid.ViewGrid.Columns["ACCOUNT_ID_INCOME"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID_INCOME", string.Empty);
                            }
                            if (grid.ViewGrid.Columns["ACCOUNT_ID"].VisibleIndex < 0)
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID", string.Empty);
                            }
                            if ((bool)salemanager.GetConfigValue("IS_WAREHOUSE"))
                            {
                                grid.SetValue(nrow, "ACCOUNT_ID", string.Empty);
                            }
                            if ((salemanager.sale_detail.GetValue(Grid.ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID")).ToString() == ((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")).ToString() && ((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")).ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);

                            }
                            // The VAT code is filled from salemanager.GetVatTaxID(item code) only
                            // if three things hold: the row has no VAT code (possibly just cleared
                            // by the fixed-price test), the detail table holds exactly one row,
                            // and the form's txtVat_Tax control is visible. Once a second line
                            // exists, Rows.Count is 2 and this is skipped.
                            DataRow valueRow = Grid.ViewGrid.GetDataRow(nrow);
                            if (valueRow["VAT_TAX_ID"].ToString() == string.Empty && salemanager.sale_detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                            {
                                valueRow["VAT_TAX_ID"] = salemanager.GetVatTaxID(textbox.EditValue.ToString());
                                TextEdit txtVat_Tax1=new TextEdit();
                                txtVat_Tax1.EditValue=valueRow["VAT_TAX_ID"];
                                // The same temporary-editor trick as the other branch, here fed
                                // from the value just written into valueRow, so the rate matches
                                // the code GetVatTaxID returned.
                                ProcessGridColumn(Grid, txtVat_Tax1, "dm_vat_tax", @"1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new[] { "vat_tax_rate" }, new[] { "vat_tax_rate" });
                                salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            // From here to the end of the branch the steps repeat the visible-VAT
                            // branch in the same order: prices, payment term, job, fixed price,
                            // notifications, cost, VB and cost account.
                            if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                salemanager.GetSalePrice(this.Grid.ViewGrid.GetDataRow(nrow));
                                salemanager.GetDiscountRate(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            if (salemanager.SubTranId == TranIDType.Sale || salemanager.SubTranId == "BH5" || salemanager.SubTranId == "XDCNB2" || salemanager.SubTranId == TranIDType.Pthuk)
                            {
                                salemanager.GetPaymentTerm(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                            salemanager.GetJobID(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.GetFixedPrice(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow),"COG_UNIT_PRICE");
                            salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                            if ((bool)salemanager.GetConfigValue("WAREHOUSE_BALANCE"))
                            {
                                GetCOGS(this.Grid.ViewGrid.GetDataRow(nrow), textbox.EditValue.ToString());
                            }
                            else
                            {
                                GetCOGSInvoice(this.Grid.ViewGrid.GetDataRow(nrow), textbox.EditValue.ToString());
                            }
                            salemanager.UpdateVB(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.SetVB(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.SetAccountIdCost(this.Grid.ViewGrid.GetDataRow(nrow));
                        }

                        // The warehouse balance is refreshed after either item branch, and only
                        // when SHOW_CURRENT_BALANCE is on.
                        if ((bool)salemanager.GetConfigValue("SHOW_CURRENT_BALANCE"))
                            salemanager.SetWarehouseBalance(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "UNIT_ID":
                        // SetQuantityWH runs only when the unit lookup returns true, but UpdateVB
                        // runs for every unit entry.
                        if(ProcessLookupColumn(gr,textbox,"dm_unit",@"1=1",nrow ,ncol))
                        {
                            salemanager.SetQuantityWH(this.Grid.ViewGrid.GetDataRow(nrow));
                        }
                        salemanager.UpdateVB(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "PR_DETAIL_ID_ITEM":
                        // This overload takes ObjectManager.PrDetailFieldList before the filter,
                        // unlike the other calls.
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, @"1=1", nrow, ncol);
                        break;
                    case "EXPENSE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_EXPENSE", @"1=1", nrow, ncol);
                        break;
                    case "ITEM_OP_ID":
                        // With USE_EINVOICE on and the form in NEW mode, the filter depends on the
                        // ITEM_OP_ID already stored in the row. If that value is in the promotion
                        // list, the lookup is limited to the promotion list, and likewise for the
                        // discount list, then the ITEM_OP_ID_VB config list. An empty value allows
                        // any code; any other value excludes all three lists. Each list test also
                        // needs that list to be non-empty.
                        if ((bool)salemanager.GetConfigValue("USE_EINVOICE"))
                        {
                            if (this.Mode == DataMode.NEW)
                            {
                                DataRow drv = Grid.ViewGrid.GetDataRow(nrow);
                                if (Functions.InListAbsolute(drv["ITEM_OP_ID"].ToString(),((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID"))) && ((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID")) !=string.Empty)
                                    ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID")).ToString()), nrow, ncol);
                                else
                                    if (Functions.InListAbsolute(drv["ITEM_OP_ID"].ToString(), ((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID"))) && ((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID")) != string.Empty)
                                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID")).ToString()), nrow, ncol);
                                    else
                                        if (Functions.InListAbsolute(drv["ITEM_OP_ID"].ToString(), ((String)salemanager.GetConfigValue("ITEM_OP_ID_VB"))) && ((String)salemanager.GetConfigValue("ITEM_OP_ID_VB")) != string.Empty)
                                            ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "ITEM_OP_ID IN " + Functions.PopulateString(((String)salemanager.GetConfigValue("ITEM_OP_ID_VB")).ToString()), nrow, ncol);
                                        else
                                            if (drv["ITEM_OP_ID"].ToString() == string.Empty)
                                                ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                                            else
                                            {
                                                // Three NOT IN clauses are joined by AND, each built
                                                // by Functions.PopulateString from one list:
                                                // promotion and discount from system variables,
                                                // ITEM_OP_ID_VB from sale config.
                                                string queryItemOPID = "ITEM_OP_ID NOT IN " + Functions.PopulateString(((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_PROMOTION_ITEM_OP_ID")).ToString())
                                                    + " AND ITEM_OP_ID NOT IN "
                                                    + Functions.PopulateString(((String)GARRERIAMain.SystemVars.GetSystemVar("EINVOICE_DISCOUNT_ITEM_OP_ID")).ToString()) + " AND ITEM_OP_ID NOT IN "
                                                    + Functions.PopulateString(((String)salemanager.GetConfigValue("ITEM_OP_ID_VB")).ToString());
                                                ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", queryItemOPID, nrow, ncol);
                                            }
                            }
                            else
                                ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                        }
                        else
                            ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol);
                        // SetVB and GetJobID run after every ITEM_OP_ID lookup, whichever filter
                        // was used.
                        salemanager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                        salemanager.GetJobID(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "ITEM_SOURCE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_SOURCE", @"1=1", nrow, ncol);
                        break;
                    case "PRICE_LEVEL_ID":
                        ProcessLookupColumn(gr, textbox, "DM_PRICE_LEVEL", @"1=1", nrow, ncol);
                        // Unlike the item branches, this compares the entered value in the editor
                        // rather than the row column, with the same non-empty guard on
                        // FIXED_PRICE_LEVEL_ID.
                        if ((textbox.EditValue.ToString()) == ((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")).ToString() && ((string)GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID")).ToString() != string.Empty)
                        {
                            grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                            grid.SetValue(nrow, "VAT_TAX_RATE", 0);

                        }
                        if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                        {
                            salemanager.GetSalePrice(this.Grid.ViewGrid.GetDataRow(nrow));
                            salemanager.GetDiscountRate(this.Grid.ViewGrid.GetDataRow(nrow));
                        }
                        // The general recomputation runs for every price level entry, even when
                        // GET_SALE_PRICE is off.
                        salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "WAREHOUSE_ID":
                        // ROOM_ID is copied from the warehouse row. For HT_XSD and HT_XNH, the
                        // warehouse is found by primary key with Rows.Find, and its PR_DETAIL_ID
                        // is looked up in DM_PR_DETAIL to take PRICE_LEVEL_ID. If either lookup
                        // returns null, the price level is left as it was.
                        ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", @"1=1", nrow, ncol,new[]{"ROOM_ID"},new[]{"ROOM_ID"});
                        if (TranId == TranIDType.HT_XSD || TranId == TranIDType.HT_XNH)
                        {
                            DataRow r = salemanager.GetDm("DM_WAREHOUSE").Rows.Find(textbox.EditValue);
                            if (r != null)
                            {
                                r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", r["PR_DETAIL_ID"].ToString());
                                if (r != null)
                                {
                                    grid.SetValue(nrow, "PRICE_LEVEL_ID", r["PRICE_LEVEL_ID"]);
                                }
                            }
                        }
                        // The cost account is reset for every warehouse entry, outside the
                        // transaction-id test.
                        salemanager.SetAccountIdCost(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "ROOM_ID":
                        // PR_KEY_HT_FOLIO is paired with the room's PR_KEY. The price-level chain
                        // matches the warehouse case, but here prices and discounts are recomputed
                        // only inside the HT_XSD/HT_XNH test and when GET_SALE_PRICE is on.
                        ProcessLookupColumn(gr, textbox, "DM_ROOM", @"1=1", nrow, ncol, new[] { "PR_KEY_HT_FOLIO" }, new[] { "PR_KEY" });
                        if (TranId == TranIDType.HT_XSD || TranId == TranIDType.HT_XNH)
                        {
                            DataRow r = salemanager.GetDm("DM_ROOM").Rows.Find(textbox.EditValue);
                            if (r != null)
                            {
                                r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", r["PR_DETAIL_ID"].ToString());
                                if (r != null)
                                {
                                    grid.SetValue(nrow, "PRICE_LEVEL_ID", r["PRICE_LEVEL_ID"]);
                                }
                            }
                            if ((bool)salemanager.GetConfigValue("GET_SALE_PRICE"))
                            {
                                salemanager.GetSalePrice(this.Grid.ViewGrid.GetDataRow(nrow));
                                salemanager.GetDiscountRate(this.Grid.ViewGrid.GetDataRow(nrow));
                                salemanager.ColumnValueChanged(this.Grid.ViewGrid.GetDataRow(nrow));
                            }
                        }
                        break;
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", @"1=1", nrow, ncol);
                        // SetAccountId runs after every job lookup, whatever ProcessLookupColumn
                        // returned.
                        salemanager.SetAccountId(this.Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case "EMPLOYEE_ID":
                        
                        ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", @"1=1", nrow, ncol);
                        break;
                    case "ACCOUNT_ID_COST":
                        // The three account columns share DM_ACCOUNT with no filter and have no
                        // follow-up recomputation.
                        ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", @"1=1", nrow, ncol);
                        break;
                    case "ACCOUNT_ID_INCOME":
                        ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", @"1=1", nrow, ncol);
                        break;
                    case "ACCOUNT_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", @"1=1", nrow, ncol);
                        break;
                    case "LOT_NO":
                        // Lot numbers are handled only while row 0 of the sale header is valid;
                        // GetLotNo runs before the DM_LOT_NO lookup, which copies LOT_NO,
                        // MANU_DATE and EXPIRED_DATE and passes a trailing false.
                        if (salemanager.sale.IsValidRow(0))
                        {
                            salemanager.GetLotNo(Grid.ViewGrid.GetDataRow(nrow));
                            ProcessLookupColumn( Grid, textbox, "DM_LOT_NO", @"1=1", nrow, ncol,
                                new[] { "LOT_NO", "MANU_DATE", "EXPIRED_DATE" },
                                new[] { "LOT_NO", "MANU_DATE", "EXPIRED_DATE" },false);
                        }
                        break;
                    // Stacked case labels let both status columns share one DM_ITEM_STATUS lookup;
                    // the grade columns below do the same with DM_ITEM_GRADE.
                    case "ITEM_STATUS_ID":
					case "TO_ITEM_STATUS_ID":
						ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", @"1=1", nrow, ncol);
						break;
					case "ITEM_GRADE_ID":
					case "ITEM_GRADE1_ID":
						ProcessLookupColumn(gr, textbox, "DM_ITEM_GRADE", @"1=1", nrow, ncol);
						break;
                    
                }
                // Runs after every case, matched or not, but is skipped when a step throws, since
                // control jumps to a catch.
                UpdateBottom();

            }
            catch(GARRERIA.Base.Systems.GARRERIAException ex)
            {
                // GARRERIAException is caught before the general Exception, yet both go to the
                // same ProcessException call, so errors from any lookup or salemanager step are
                // handled here rather than reaching the caller.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception e)
            {
                GARRERIAMain.ExceptionManager.ProcessException(e);
            }
        }
    }
}
