/*
 * Handles lookups on the sale order's header code fields and validation of cells in its detail
 * grid, sharing the somanager object, its so header table and so_detail detail table, and the
 * form's BindingContext. Header controls go through the same chain whether the user runs a lookup
 * or leaves the field: resolve the code, commit the bound value, then run field-specific
 * follow-ups such as resetting the exchange rate, filling customer details or pushing a header
 * value into the detail rows. Grid validation writes the edited value into the row before the
 * editor closes, resolves code columns against master tables, and then asks somanager to recompute
 * prices, taxes, discounts and amounts. Every handled path ends with UpdateBottom, so the bottom
 * part of the form is refreshed after each change.
 */
using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Controls;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Card.ViewInfo;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSO : FrmBase2
    {

        #region #Events
        /// <summary>
        /// Lookup handler for the header code controls. The sender is cast to GARRERIANameIDCom on
        /// every test, so any other sender throws InvalidCastException, which the catch blocks
        /// below report. Control_Leave repeats these steps but calls ProcessMa instead of
        /// ProcessLookup.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                if (((GARRERIANameIDCom)sender).Name == txtSBO_Tran_No.Name)
                {
                    // LoadSBO runs before ProcessLookup for the SBO field, so whatever it loads
                    // into somanager is in place when the entered number is resolved.
                    somanager.LoadSBO();
                }
                ((GARRERIANameIDCom)sender).ProcessLookup();
                // The follow-up steps run only when the control reports IsChanged after the
                // lookup; otherwise the handler does nothing more.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the control's bound value into the current header row, so the code
                    // below reads the new ID from somanager.so rather than the old one.
                    BindingContext[somanager.so.DataSet, somanager.so.TableName].EndCurrentEdit();
                    // Branches are chosen by comparing the upper-cased control name with fixed
                    // strings, so renaming a control in the designer silently disables its branch.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        // UpdateBottom runs after CurrencyChanged so the refresh uses the exchange
                        // rate just written.
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                        // The config value is unboxed directly to Boolean; a missing or
                        // non-Boolean setting throws, and the catch blocks report it.
                        if ((Boolean)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                        {
                            // With PR_DETAIL_ID_ON_HEADER on, the header customer ID is handed to
                            // SetAllRow on the detail table under the PR_DETAIL_ID column, keeping
                            // the detail customer in line with the header.
                            somanager.so_detail.SetAllRow("PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
                        }
                    }
                    // Because of the short-circuit &&, the config flag is read only when the name
                    // matches; item source, item operation and warehouse each follow the same
                    // header-to-detail pattern under their own _ON_HEADER flag.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_SOURCE_ID" && (Boolean)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("ITEM_SOURCE_ID", txtItem_Source_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_OP_ID" && (Boolean)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTWAREHOUSE_ID" && (Boolean)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                    }
                    // For the SBO field, SBOChanged runs after the commit, so it sees the newly
                    // bound transaction number.
                    if (((GARRERIANameIDCom)sender).Name == txtSBO_Tran_No.Name)
                    {
                        SBOChanged();
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtDeliver_Organization_Id.Name)
                    {
                        // After a delivering organization is chosen, focus jumps straight to the
                        // transaction number field.
                        txtTran_No.Focus();
                    }
                }
            }
            catch (GARRERIAException error)
            {
                // Both catch blocks forward to the same ExceptionManager, so no exception leaves
                // this event handler.
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }
            catch (Exception error)
            {
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }

        }

        /// <summary>
        /// Sets the exchange rate after a currency change. If the currency field is hidden or holds
        /// the main currency, the rate is forced to 1 and the rate field is locked. Otherwise the
        /// field is unlocked and a rate is fetched. For example, if MAIN_CURRENCY is "X" and the
        /// user picks "X", the editor and header row 0 both get 1.
        /// </summary>
        private void CurrencyChanged(object sender)
        {
            // A hidden currency control is treated like the main currency. Only the typed ID is
            // trimmed, not the system variable.
            if (!txtCurrency_Id.Visible || txtCurrency_Id.txtID.Text.Trim() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                txtExchange_Rate.NumericTextBox.EditValue = 1;
                // The rate is written to the editor and to row 0 of the header table so that the
                // display and the data agree; ColumnValueChanged is called afterwards so it works
                // with the new rate.
                somanager.so.SetValue(0, "EXCHANGE_RATE", 1);
                somanager.ColumnValueChanged();
                ShowHideNte(false);
                txtExchange_Rate.Enabled = false;
                // A null sender skips the focus move.
                if (sender != null)
                {
                    // Walks forward through the tab order from the sender until it finds an
                    // enabled, visible input of one of the listed types. GetNextControl returns
                    // null past the last control, and in that case focus is left where it is.
                    Control c = GetNextControl((Control)sender, true);
                    while (c != null)
                    {
                        if ((c.Enabled) && (c.Visible) && ((c is GARRERIATextCom) || (c is GARRERIADateCom) || (c is GARRERIANameIDCom) || (c is GARRERIANumericCom) || (c is GARRERIADataGrid)))
                        {
                            break;
                        }
                        c = GetNextControl(c, true);
                    }
                    if (c != null)
                    {
                        c.Focus();
                    }
                }
            }
            else
            {
                // For a foreign currency, the rate field is enabled and focused so the user can
                // change the rate once it is filled in.
                txtExchange_Rate.Enabled = true;
                txtExchange_Rate.Focus();
                // The fetched rate is written unconverted to both the editor and header row 0,
                // then ColumnValueChanged recomputes with it.
                Object o = somanager.GetExchangeRate();
                txtExchange_Rate.NumericTextBox.EditValue = o;
                somanager.so.SetValue(0, "EXCHANGE_RATE", o);
                somanager.ColumnValueChanged();
                ShowHideNte(true);
            }
        }
       
        /// <summary>
        /// Fills the header customer fields from the DM_PR_DETAIL row matching the entered ID; if
        /// no row is found, nothing changes.
        /// </summary>
        private void PrDetailChanged()
        {
            DataRow pr_detail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
            if (pr_detail != null)
            {
                // The name is always copied. Address, contact person and tax number are copied
                // only when the master value is non-blank, so a blank master address leaves what
                // the user already typed.
                txtPr_Detail_Name.Textbox.EditValue = pr_detail["pr_detail_name"];
                if (pr_detail["address"].ToString().Trim() != string.Empty)
                {
                    txtAddress.Textbox.EditValue = pr_detail["address"];
                }
                if (pr_detail["contact_person"].ToString().Trim() != string.Empty)
                {
                    txtContact_Person.Textbox.EditValue = pr_detail["contact_person"];
                }
                if (pr_detail["tax_file_number"].ToString().Trim() != string.Empty)
                {
                    txtTax_File_Number.Textbox.EditValue = pr_detail["tax_file_number"];
                }
                // EndScreenEdit commits the screen values before the header-level GetDiscountRate
                // and UpdateBottom run, so both see the new customer.
                EndScreenEdit();
                somanager.GetDiscountRate();
                UpdateBottom();
                // When the ID equals GENERIC_CUSTOMER_ID, the name field is enabled and focused so
                // a one-off name can be typed. For any other customer, its Enabled state is left
                // unchanged.
                if (txtPr_Detail_Name.Visible && txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    txtPr_Detail_Name.Enabled = true;
                    txtPr_Detail_Name.Focus();
                }
            }
        }

        /// <summary>
        /// Leave handler for the same header controls. ProcessMa resolves the code typed before
        /// focus left, then the follow-ups match Control_Lookup. The commit here uses
        /// somanager.DataSet where the lookup handler uses somanager.so.DataSet.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                if (((GARRERIANameIDCom)sender).Name == txtSBO_Tran_No.Name)
                {
                    somanager.LoadSBO();
                }
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    BindingContext[somanager.DataSet, somanager.so.TableName].EndCurrentEdit();

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                        if ((Boolean)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                        {
                            somanager.so_detail.SetAllRow("PR_DETAIL_ID", txtPr_Detail_Id.txtID.Text);
                        }
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_SOURCE_ID" && (Boolean)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("ITEM_SOURCE_ID", txtItem_Source_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_OP_ID" && (Boolean)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTWAREHOUSE_ID" && (Boolean)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    {
                        somanager.so_detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                    }
                    // Here the delivering-organization focus move comes before SBOChanged, the
                    // reverse of the order in Control_Lookup.
                    if (((GARRERIANameIDCom)sender).Name == txtDeliver_Organization_Id.Name)
                    {
                        txtTran_No.Focus();
                    }
                    if (((GARRERIANameIDCom)sender).Name == txtSBO_Tran_No.Name)
                    {
                        SBOChanged();
                    }
                }
            }
            catch (GARRERIAException error)
            {
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }
            catch (Exception error)
            {
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }
        }
        #endregion

        #region #Overridden Functions

        /// <summary>
        /// Runs when a detail-grid editor validates. It acts only for a TextEdit that is not a
        /// LookUpEdit, whose Tag is Boolean true, with a focused column and a data row. The new
        /// value is written into the row first, so each recomputation below reads it instead of the
        /// old cell value.
        /// </summary>
        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // ActiveEditor can be null. The Tag read then throws inside the inner try,
                // isCombobox stays false, and the null check in the condition below also rejects
                // it.
                BaseEdit box = ((BaseView)gridview).ActiveEditor;
                Boolean isCombobox = false;
                // The inner try turns a missing or non-Boolean Tag into false instead of letting
                // validation fail.
                try
                {
                    isCombobox = (Boolean)box.Tag;
                }
                catch (Exception error)
                {
                    error.GetType();
                }

                // DevExpress gives group rows and the new-item row negative handles, so the >= 0
                // test restricts this handler to real data rows.
                if ((!(((BaseView)gridview).ActiveEditor is LookUpEdit)) && ((((BaseView)gridview).ActiveEditor is TextEdit) && ((box != null) && (box.Tag != null))) && (isCombobox) && (((ColumnView)gridview).FocusedColumn != null) && (((ColumnView)gridview).FocusedRowHandle >= 0))
                {
                    Int32 row = ((ColumnView)gridview).FocusedRowHandle;
                    GridColumn column = ((ColumnView)gridview).FocusedColumn;
                    // The pending value e.Value is stored before the editor commits it; later
                    // cases may overwrite e.Value with box.EditValue after a lookup.
                    Grid.SetValue(row, column.FieldName, e.Value);
                    // Commits the header binding and then somanager.EndEdit, so header and detail
                    // edits are committed before any recalculation.
                    BindingContext[ObjectManager.DataSet, ObjectManager.ObjectList[0].TableName].EndCurrentEdit();
                    somanager.EndEdit();
                    // The switch uses the upper-cased field name. Columns not listed get only the
                    // write, the commits and UpdateBottom.
                    switch (column.FieldName.ToUpper())
                    {
                        case "ITEM_ID":
                            // There are two item paths, chosen by whether the VAT_TAX_ID column is
                            // visible. When it is visible, the item's VAT_TAX_ID is copied as
                            // well.
                            if (((ColumnView)Grid.ViewGrid).Columns["VAT_TAX_ID"].Visible)
                            {
                                // The two arrays line up by position: the first holds detail
                                // columns (LUX_TAX_RATE is handled as a grid column below) and the
                                // second holds DM_ITEM columns. So DESCRIPTION pairs with
                                // ITEM_NAME, both UNIT_ID and UNIT_ID_WH pair with UNIT_ID, and
                                // LUX_TAX_RATE pairs with LUXURY_TAX_RATE.
                                ProcessGridColumn(Grid, box, "DM_ITEM", "1=1", row, column,
                                    new String[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", "VAT_TAX_ID", "EXPORT_TAX_RATE", "LUX_TAX_RATE" },
                                    new String[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA", "VAT_TAX_ID", "EXPORT_TAX_RATE", "LUXURY_TAX_RATE" });
                                // The grid stores whatever the lookup leaves in the editor, not
                                // the raw typed text.
                                e.Value = box.EditValue;
                                // On the fixed price level, the VAT ID just copied from the item
                                // is cleared and the rate is set to 0. The second test matters:
                                // with an empty setting, a row with a blank price level would
                                // otherwise match and lose its VAT.
                                if (somanager.so_detail.GetValue(((ColumnView)Grid.ViewGrid).GetDataRow(row), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                                {
                                    grid.SetValue(row, "VAT_TAX_ID", string.Empty);
                                    grid.SetValue(row, "VAT_TAX_RATE", 0);
                                }

                                // A throwaway TextEdit carries the row's VAT ID into
                                // ProcessGridColumn, so VAT_TAX_RATE is looked up in DM_VAT_TAX
                                // without touching the active editor.
                                TextEdit vatTaxValueEdit = new TextEdit();
                                vatTaxValueEdit.EditValue = ((ColumnView)Grid.ViewGrid).GetRowCellValue(row, "VAT_TAX_ID");
                                ProcessGridColumn(Grid, vatTaxValueEdit, "DM_VAT_TAX", "1=1", row, ((ColumnView)Grid.ViewGrid).Columns["VAT_TAX_ID"],
                                    new String[] { "VAT_TAX_RATE" },
                                    new String[] { "VAT_TAX_RATE" });
                                // Order matters here: the VAT rate is recomputed, then sale price
                                // and discount rate are fetched, and only then is the whole row
                                // recomputed and UpdateVB called, so the totals include the new
                                // price and discount.
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), "VAT_TAX_RATE");
                                somanager.GetSalePrice(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.GetDiscountRate(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.UpdateVB(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            }
                            else
                            {
                                // With VAT hidden, the item lookup leaves VAT_TAX_ID out of the
                                // copied columns.
                                ProcessGridColumn(Grid, box, "DM_ITEM", "1=1", row, column,
                                    new String[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", "EXPORT_TAX_RATE", "LUX_TAX_RATE" },
                                    new String[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA", "EXPORT_TAX_RATE", "LUXURY_TAX_RATE" });
                                e.Value = box.EditValue;
                                DataRow drNew = ((ColumnView)Grid.ViewGrid).GetDataRow(row);
                                if (somanager.so_detail.GetValue(((ColumnView)Grid.ViewGrid).GetDataRow(row), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                                {
                                    grid.SetValue(row, "VAT_TAX_ID", string.Empty);
                                    grid.SetValue(row, "VAT_TAX_RATE", 0);
                                }
                                // A default VAT ID from the item is applied only when the row has
                                // none, the detail table holds exactly one row, and the header VAT
                                // control is visible. For example, once a second detail row exists
                                // the count is 2 and no default is set.
                                if (drNew["VAT_TAX_ID"].ToString() == string.Empty && somanager.so_detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                                {
                                    drNew["VAT_TAX_ID"] = somanager.GetVatTaxID(box.EditValue.ToString());
                                    TextEdit vatTaxValueEdit = new TextEdit();
                                    vatTaxValueEdit.EditValue = drNew["VAT_TAX_ID"];
                                    ProcessGridColumn(Grid, vatTaxValueEdit, "DM_VAT_TAX", "1=1", row, ((ColumnView)Grid.ViewGrid).Columns["VAT_TAX_ID"],
                                        new String[] { "VAT_TAX_RATE" },
                                        new String[] { "VAT_TAX_RATE" });
                                    somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), "VAT_TAX_RATE");
                                }
                                somanager.GetSalePrice(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.GetDiscountRate(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.UpdateVB(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            }
                            break;
                        // A VAT ID change looks up its rate, recomputes from VAT_TAX_RATE, then
                        // recomputes the whole row.
                        case "VAT_TAX_ID":
                            ProcessGridColumn(Grid, box, "DM_VAT_TAX", "1=1", row, column,
                                new String[] { "VAT_TAX_RATE" },
                                new String[] { "VAT_TAX_RATE" });
                            e.Value = box.EditValue;
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), "VAT_TAX_RATE");
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));


                            break;
                        case "UNIT_ID":
                            // A unit lookup copies no other columns. SetQuantityWH recomputes the
                            // warehouse quantity for the new unit before EndEdit commits the
                            // DataRow and UpdateVB runs.
                            ProcessGridColumn(Grid, box, "DM_UNIT", "1=1", row, column, null, null);
                            somanager.SetQuantityWH(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            e.Value = box.EditValue;
                            ((ColumnView)Grid.ViewGrid).GetDataRow(row).EndEdit();
                            somanager.UpdateVB(((ColumnView)Grid.ViewGrid).GetDataRow(row));

                            break;
                        case "JOB_ID":
                            // Job, warehouse, item source, item operation, status and grade
                            // columns only validate the code against their master table; no other
                            // columns are filled.
                            ProcessGridColumn(Grid, box, "DM_JOB", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;

                        case "PR_DETAIL_ID":
                            // This overload also receives ObjectManager.PrDetailFieldList and
                            // copies PR_DETAIL_NAME into the row.
                            ProcessGridColumn(Grid, box, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", row, column,
                                new String[] { "PR_DETAIL_NAME" },
                                new String[] { "PR_DETAIL_NAME" });
                            e.Value = box.EditValue;
                            break;
                        case "WAREHOUSE_ID":
                            ProcessGridColumn(Grid, box, "DM_WAREHOUSE", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;
                        case "ITEM_SOURCE_ID":
                            ProcessGridColumn(Grid, box, "DM_ITEM_SOURCE", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;
                        case "ITEM_OP_ID":
                            ProcessGridColumn(Grid, box, "DM_ITEM_OP", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;
                        case "PRICE_LEVEL_ID":
                            ProcessGridColumn(Grid, box, "DM_PRICE_LEVEL", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            // The fixed-price VAT clearing is tested on the looked-up price level,
                            // then price and discount are fetched again before the row is
                            // recomputed.
                            if (box.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                grid.SetValue(row, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(row, "VAT_TAX_RATE", 0);
                            }
                            somanager.GetSalePrice(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.GetDiscountRate(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            break;
                        case "ITEM_STATUS_ID":
                            ProcessGridColumn(Grid, box, "DM_ITEM_STATUS", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;

                        case "ITEM_GRADE_ID":
                        // Both grade columns resolve against the same DM_ITEM_GRADE table.
                        case "ITEM_GRADE1_ID":
                            ProcessGridColumn(Grid, box, "DM_ITEM_GRADE", "1=1", row, column, null, null);
                            e.Value = box.EditValue;
                            break;

                        case "QUANTITY":
                            // The warehouse quantity is derived first, then QUANTITY and
                            // QUANTITY_WH are each recomputed, then the whole row.
                            // ValidateQuantity runs after the amounts, and UpdateVB runs last.
                            somanager.SetQuantityWH(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), "QUANTITY_WH");
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.ValidateQuantity(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.UpdateVB(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            break;
                        case "UNIT_PRICE_ORIG":
                            // An original-currency price updates the warehouse unit price and
                            // recomputes the row, whatever the document currency is.
                            somanager.SetUnitPriceWH(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            break;
                        case "UNIT_PRICE":
                            // A main-currency price recomputes through ColumnValueChanged when the
                            // document currency is the main currency, and through
                            // ColumnValueChanged1 otherwise, including when GetCurrency returns
                            // null.
                            if (somanager.GetCurrency() != null && somanager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                somanager.SetUnitPriceWH(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            }
                            else
                            {
                                somanager.SetUnitPriceWH(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                                somanager.ColumnValueChanged1(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                                somanager.ColumnValueChanged1(((ColumnView)Grid.ViewGrid).GetDataRow(row));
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

                        // Original-currency amounts, tax rates and discounts recompute from the
                        // edited field and then the whole row, regardless of currency.
                        case "TOTAL_AMOUNT_ORIG":
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            break;
                        case "AMOUNT":
                        case "VAT_TAX_AMOUNT":
                        case "VAT_INCOME_AMOUNT":
                        case "DISCOUNT_AMOUNT":
                        case "EXPORT_TAX_AMOUNT":
                        case "LUX_TAX_AMOUNT":
                            // Main-currency amounts use the same currency split as UNIT_PRICE.
                            if (somanager.GetCurrency() != null && somanager.GetCurrency() == GARRERIAMain.MainCurrency)
                            {
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                                somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            }
                            else
                            {
                                somanager.ColumnValueChanged1(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                                somanager.ColumnValueChanged1(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            }
                            break;
                        case "ITEM_HEIGHT":
                        case "ITEM_WIDTH":
                        case "ITEM_DEPTH":
                        case "ITEM_SIZE":
                            // Dimension columns only trigger the field and row recomputation.
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row), column.FieldName);
                            somanager.ColumnValueChanged(((ColumnView)Grid.ViewGrid).GetDataRow(row));
                            break;
                    }
                    // Runs once after any handled edit, including columns the switch does not
                    // list.
                    UpdateBottom();
                }
            }
            catch (GARRERIAException error)
            {
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }
            catch (Exception error)
            {
                GARRERIAMain.ExceptionManager.ProcessException(error);
            }
        }

        public override void CopyDetail()
        {
            // UpdateBottom follows the base copy so the refresh includes the copied detail.
            base.CopyDetail();
            UpdateBottom();
        }

        public override void DeleteDetail()
        {
            // UpdateBottom follows the base delete so the refresh no longer includes the removed
            // detail.
            base.DeleteDetail();
            UpdateBottom();
        }
        #endregion
    }


}
