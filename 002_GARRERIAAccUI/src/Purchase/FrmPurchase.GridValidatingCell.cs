/*
 * Handles edits to the purchase detail grid. When a text-style editor commits a value on a data
 * row, the value is written into the row and pending edits are ended. The column's field name then
 * chooses a master-table lookup through ProcessGridColumn, a chain of purchasemanager
 * recalculations, or both. Every handled edit, and every detail copy or delete, ends with
 * UpdateBottom so the footer follows the rows. Deleting a posted purchase is refused when the
 * IS_TRANSFER config is true. Exceptions raised during validation go to the exception manager
 * instead of propagating to the grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness;
using System;
using System.Data;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Runs before the grid commits a cell value, and e.Value is what the cell finally
        /// receives. Lookup branches therefore copy edit.EditValue back into e.Value after
        /// ProcessGridColumn, so the cell gets whatever the editor holds once the lookup has run.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                BaseEdit edit = gridview.ActiveEditor;

                // The editor's Tag is expected to be a bool flag. If Tag is null, or edit itself
                // is null, the cast throws; the exception is swallowed and bfocus stays false, so
                // the whole edit is skipped.
                bool bfocus = false;
                try { bfocus = (bool)edit.Tag; }
                catch (Exception) {; }

                // LookUpEdit editors are excluded even though they derive from TextEdit. The
                // focused row handle must be non-negative, which rules out XtraGrid group rows and
                // the new-item row, because later calls need a real DataRow.
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit
                    && edit != null
                    && edit.Tag != null
                    && bfocus
                    && gridview.FocusedColumn != null
                    && gridview.FocusedRowHandle >= 0)
                {
                    // Column and handle are captured once, so every step below works on the same
                    // cell even if focus moves during the calls.
                    GridColumn col = gridview.FocusedColumn;
                    int rowhandle = gridview.FocusedRowHandle;
                    // The new value is written into the row first, so the purchasemanager calls
                    // below read it from the DataRow rather than from the still-open editor.
                    Grid.SetValue(rowhandle, col.FieldName, e.Value);
                    // Ends the pending edit on the binding for the first object table in
                    // ObjectManager's DataSet, then ends the manager's own edit.
                    this.BindingContext[this.ObjectManager.DataSet, this.ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    purchasemanager.EndEdit();
                    // Field names are compared in upper case, so column name casing does not
                    // matter. A column with no matching case only gets UpdateBottom.
                    switch (col.FieldName.ToUpper())
                    {
                        case "ITEM_ID":

                            // The two item branches differ on whether the VAT column is visible.
                            // When it is visible, the item's vat_tax_id is copied and the rate is
                            // looked up for every row. When it is hidden, VAT is defaulted only in
                            // the single-row case below. The lookup arrays pair by position:
                            // lux_tax_rate with luxury_tax_rate, account_id_cogs with
                            // account_id_sale_cost, and both unit_id and unit_id_wh with unit_id.
                            if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible == true)
                            {
                                //Item
                                ProcessGridColumn(Grid, edit, "dm_item", "1=1", rowhandle, col,
                                new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "vat_tax_id", "import_tax_rate", "lux_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_cogs" } 
                                ,new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "vat_tax_id", "import_tax_rate", "luxury_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_sale_cost" }
                                );
                                    
                                e.Value = edit.EditValue;
                                
                                // A row whose price level equals a non-empty FIXED_PRICE_LEVEL_ID
                                // carries no VAT. For example, with the system var "PL01" and the
                                // row's PRICE_LEVEL_ID "PL01", VAT_TAX_ID becomes empty and
                                // VAT_TAX_RATE becomes 0. The non-empty check keeps rows with a
                                // blank price level from matching a blank system var.
                                if (this.purchasemanager.purchase_detail.GetValue(Grid.ViewGrid.GetDataRow(rowhandle), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString()
                                    && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                                {
                                    base.grid.SetValue(rowhandle, "VAT_TAX_ID", string.Empty);
                                    base.grid.SetValue(rowhandle, "VAT_TAX_RATE", 0);
                                }
                               
                                // A throwaway TextEdit carries the row's current VAT_TAX_ID into
                                // ProcessGridColumn, which takes its key from an editor. This
                                // refreshes vat_tax_rate to match the id just copied from the
                                // item, or the id cleared just above.
                                TextEdit edit1 = new TextEdit();
                                edit1.EditValue = Grid.ViewGrid.GetRowCellValue(rowhandle, "VAT_TAX_ID");
                                
                                ProcessGridColumn(Grid, edit1, "dm_vat_tax", "1=1", rowhandle, Grid.ViewGrid.Columns["VAT_TAX_ID"],
                                    new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });

                                // The job id is derived from the item value held by the editor
                                // after the item lookup.
                                purchasemanager.SetJobId(Grid.ViewGrid.GetDataRow(rowhandle), edit.EditValue.ToString());
                                
                                // The rate change is announced first; the general recalculation
                                // comes later in the chain.
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");

                                // The config value is cast straight to bool. A null or non-bool
                                // value throws, and the outer catch abandons all the remaining
                                // steps for this edit.
                                if ((bool)purchasemanager.GetConfigValue("GET_PURCHASE_PRICE"))
                                {
                                    purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(rowhandle));
                                }
                                // The recalculation runs before and again after GetFixedPrice, so
                                // the amounts reflect the purchase price first and then any fixed
                                // price it sets.
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                purchasemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));   
                                
                                // UpdateVB runs before SetVB in each branch that uses both,
                                // keeping that order.
                                purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                purchasemanager.SetVB(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                // SetAccountIdCost runs last, after the item's accounts are
                                // copied. It is also rerun when WAREHOUSE_ID changes.
                                purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowhandle));
                            }
                            else
                            {
                                //Item
                                ProcessGridColumn(Grid, edit, "dm_item", "1=1", rowhandle, col,
                                    new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra",  "import_tax_rate", "lux_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_cogs" }
                                    , new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "import_tax_rate", "luxury_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_sale_cost" }
                                    );
                                
                                // dr is the same row that the later calls fetch again by
                                // rowhandle.
                                DataRow dr = Grid.ViewGrid.GetDataRow(rowhandle);
                                purchasemanager.SetJobId(dr, edit.EditValue.ToString());
                                e.Value = edit.EditValue;

                                if (this.purchasemanager.purchase_detail.GetValue(Grid.ViewGrid.GetDataRow(rowhandle), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString()
                                    && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                                {
                                    base.grid.SetValue(rowhandle, "VAT_TAX_ID", string.Empty);
                                    base.grid.SetValue(rowhandle, "VAT_TAX_RATE", 0);
                                }

                                // A default VAT is applied only when the row has none, the detail
                                // table holds exactly one row and the header VAT field is visible.
                                // With two detail rows, the second item gets no default VAT here.
                                if (dr["VAT_TAX_ID"].ToString() == string.Empty && this.purchasemanager.purchase_detail.DataTable.Rows.Count == 1
                                    && txtVat_Tax.Visible)
                                {
                                    // The VAT id is written directly into the DataRow, then passed
                                    // to the VAT lookup through a throwaway editor so the rate
                                    // follows it.
                                    dr["VAT_TAX_ID"] = purchasemanager.GetVatTaxID(edit.EditValue.ToString());
                                    TextEdit edit1 = new TextEdit();
                                    edit1.EditValue = dr["VAT_TAX_ID"];
                                    ProcessGridColumn(Grid, edit1, "dm_vat_tax", "1=1", rowhandle, Grid.ViewGrid.Columns["VAT_TAX_ID"],
                                    new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                    purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");
                                    purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                                }
                                // The same purchase-price, fixed-price, VB and cost-account chain
                                // as the visible-VAT branch, without the separate rate lookup.
                                if ((bool)purchasemanager.GetConfigValue("GET_PURCHASE_PRICE"))
                                {
                                    purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(rowhandle));
                                }

                                purchasemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));

                                purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandle));
                                purchasemanager.SetVB(Grid.ViewGrid.GetDataRow(rowhandle));
                                
                                purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowhandle));
                            }
                            break;

                        case "VAT_TAX_ID":
                            
                            // Looks up the entered VAT id in dm_vat_tax to fill vat_tax_rate. The
                            // rate change is then announced before the general recalculation.
                            ProcessGridColumn(Grid, edit, "dm_vat_tax", "1=1", rowhandle, col,
                                   new string[] { "vat_tax_rate"}, new string[] { "vat_tax_rate"});

                            e.Value = edit.EditValue;
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "VAT_TAX_RATE");
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                        case "UNIT_ID":
                            
                            // After the unit lookup, SetQuantityWH recomputes the warehouse
                            // quantity for the new unit. The row's EndEdit commits it before
                            // UpdateVB reads the row.
                            ProcessGridColumn(Grid, edit, "dm_unit", "1=1", rowhandle, col);
                            purchasemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowhandle));
                            
                            e.Value = edit.EditValue;
                            
                            Grid.ViewGrid.GetDataRow(rowhandle).EndEdit();

                            purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandle));
                            
                            break;

                        // Plain lookup columns are each resolved against their master table with
                        // the "1=1" filter and trigger no recalculation.
                        case "EXPENSE_ID":

                            ProcessGridColumn(Grid, edit, "DM_EXPENSE", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "ITEM_OP_ID":

                            ProcessGridColumn(Grid, edit, "DM_ITEM_OP", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "ITEM_STATUS_ID":

                            ProcessGridColumn(Grid, edit, "DM_ITEM_STATUS", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "ITEM_SOURCE_ID":

                            ProcessGridColumn(Grid, edit, "DM_ITEM_SOURCE", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "PRICE_LEVEL_ID":

                            // Here the fixed-price check uses the value just entered in the
                            // editor, not the row's stored PRICE_LEVEL_ID.
                            ProcessGridColumn(Grid, edit, "DM_PRICE_LEVEL", "1=1", rowhandle, col);
                            
                            e.Value = edit.EditValue;

                            if (edit.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString()
                                && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                base.grid.SetValue(rowhandle, "VAT_TAX_ID", string.Empty);
                                base.grid.SetValue(rowhandle, "VAT_TAX_RATE", 0);
                            }
                            
                            if ((bool)purchasemanager.GetConfigValue("GET_PURCHASE_PRICE"))
                            {
                                purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(rowhandle));
                            }
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                        case "WAREHOUSE_ID":

                            ProcessGridColumn(Grid, edit, "DM_WAREHOUSE", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                        case "JOB_ID":

                            ProcessGridColumn(Grid, edit, "DM_JOB", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "EMPLOYEE_ID":

                            ProcessGridColumn(Grid, edit, "HR_EMPLOYEE_INFO", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "PR_DETAIL_ID_ITEM":

                            // This overload also passes ObjectManager.PrDetailFieldList to the
                            // DM_PR_DETAIL lookup.
                            ProcessGridColumn(Grid, edit, "DM_PR_DETAIL", this.ObjectManager.PrDetailFieldList, "1=1", rowhandle, col);
                            e.Value = edit.EditValue;

                            break;

                        // Four account columns share one DM_ACCOUNT lookup through stacked case
                        // labels.
                        case "ACCOUNT_ID_COST":
                        case "ACCOUNT_ID_RETURN":
                        case "ACCOUNT_ID":
                        case "ACCOUNT_COGS":

                            ProcessGridColumn(Grid, edit, "DM_ACCOUNT", "1=1", rowhandle, col);    
                            e.Value = edit.EditValue;
                            break;

                        case "ITEM_GRADE_ID":
                        case "ITEM_GRADE1_ID":

                            ProcessGridColumn(Grid, edit, "DM_ITEM_GRADE", "1=1", rowhandle, col);
                            e.Value = edit.EditValue;
                            break;

                        case "QUANTITY_EXPECTED":
                            // When the QUANTITY column is not shown (VisibleIndex below 0), the
                            // quantity is derived from the expected quantity, then the warehouse
                            // quantity from that. Otherwise only the expected quantity is
                            // announced.
                            if (grid.ViewGrid.Columns["QUANTITY"].VisibleIndex < 0)
                            {
                                purchasemanager.SetQuantityFromExpected(Grid.ViewGrid.GetDataRow(rowhandle));
                                purchasemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowhandle));

                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);

                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            }
                            else
                            {
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            }
                            break;

                    case "QUANTITY":

                            // The warehouse quantity is recomputed first, so both QUANTITY and
                            // QUANTITY_WH can be announced before the general recalculation.
                            purchasemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(rowhandle));
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "QUANTITY_WH");
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));

                            purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                    case "QUANTITY_WH":

                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "QUANTITY_WH");
                            // Editing the warehouse quantity directly also recalculates the COG
                            // unit price.
                            purchasemanager.CalculateCOGUnitPrice(Grid.ViewGrid.GetDataRow(rowhandle));
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(rowhandle));

                            break;
                    case "UNIT_PRICE_ORIG":
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            // The warehouse unit price is set after the recalculation has used the
                            // new original-currency price.
                            purchasemanager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                    case "UNIT_PRICE":
                            // If ValidateUnitPrice rejects the row, e.Value is replaced with 0, so
                            // the cell commits zero.
                            if (!purchasemanager.ValidateUnitPrice(Grid.ViewGrid.GetDataRow(rowhandle)))
                            {
                                e.Value = 0;
                            }
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            // The original-currency price is derived before the warehouse price,
                            // in that order.
                            purchasemanager.SetUnitPriceOrig(Grid.ViewGrid.GetDataRow(rowhandle));
                            purchasemanager.SetUnitPriceWH(Grid.ViewGrid.GetDataRow(rowhandle));
                            
                            break;
                    case "FIXED_UNIT_PRICE":
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                    // All the stacked labels down to TRANSPORT_FEE_AMOUNT share one body. Each
                    // announces its own field name and then runs the general recalculation.
                    case "COG_UNIT_PRICE_ORIG":
                    case "AMOUNT_ORIG":
                    case "COG_AMOUNT_ORIG":
                    case "VAT_TAX_AMOUNT_ORIG":
                    case "VAT_INCOME_AMOUNT_ORIG":
                    case "DISCOUNT_AMOUNT_ORIG":
                    case "IMPORT_TAX_AMOUNT_ORIG":
                    case "LUX_TAX_AMOUNT_ORIG":
                    case "EMPLOYEE_COMMISSION_ORIG":
                    case "PURCHASE_COST_ORIG":
                        
                    case "VAT_TAX_RATE":
                    case "DISCOUNT_RATE":
                    case "IMPORT_TAX_RATE":
                    case "LUX_TAX_RATE":
                    case "EMPLOYEE_COMMISSION_RATE":

                    case "TOTAL_AMOUNT_ORIG":

                    case "COG_UNIT_PRICE":
                    case "AMOUNT":
                    case "COG_AMOUNT":
                    case "FIXED_AMOUNT":
                    case "VAT_TAX_AMOUNT":
                    case "VAT_INCOME_AMOUNT":
                    case "DISCOUNT_AMOUNT":
                    case "IMPORT_TAX_AMOUNT":
                    case "LUX_TAX_AMOUNT":
                    case "EMPLOYEE_COMMISSION":
                    case "PURCHASE_COST":
                            
                    case "TAX_EXCHANGE_RATE":
                    case "TAX_UNIT_PRICE_ORIG":

                    case "INSURANCE_RATE":
                    case "TRANSPORT_FEE_RATE":
                    case "INSURANCE_AMOUNT":
                    case "TRANSPORT_FEE_AMOUNT":
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            
                            break;

                        case "TEMPERATURE":
                        case "DENSITY":
                            // Temperature or density recalculates VCF and WCF through SetVCFWFC.
                            // Each factor is then announced before the general recalculation.
                            purchasemanager.SetVCFWFC(Grid.ViewGrid.GetDataRow(rowhandle));
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "VCF");
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), "WCF");
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;

                        // Direct edits to the factors or item dimensions only announce the column
                        // and recalculate.
                        case "VCF":
                        case "WCF":
                        case "ITEM_HEIGHT":
                        case "ITEM_WIDTH":
                        case "ITEM_DEPTH":
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName);
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle));
                            break;
                    }
                    // Runs after any case, including unmatched columns, but only for edits that
                    // passed the guard above.
                    UpdateBottom();
                }

            }
            catch (Exception ex)
            {

                // e.Valid is not changed here, so the grid still commits the cell after an error
                // is reported.
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void CopyDetail()
        {
            // The base class copies the detail row; the footer totals are then refreshed.
            base.CopyDetail();
            UpdateBottom();
        }

        //xóa detail
        public override void DeleteDetail()
        {
            // The footer is refreshed after the base class removes the row.
            base.DeleteDetail();
            UpdateBottom();
        }

        public override void DeleteRecord()
        {
            // The STATUS comparison is case-sensitive against "POSTED". Deletion is refused only
            // when the purchase is posted and the IS_TRANSFER config is true; a posted purchase
            // with IS_TRANSFER false deletes normally.
            if (this.purchasemanager.purchase.GetValue("STATUS").ToString()=="POSTED" && (bool)purchasemanager.GetConfigValue("IS_TRANSFER"))
            {
                // Throwing stops the delete before base.DeleteRecord is reached. The message key
                // is passed to GARRERIAException as is.
                throw new GARRERIAException("DO_NOT_DEL_NDC");
            }
            base.DeleteRecord();
        }
       
    }
}
