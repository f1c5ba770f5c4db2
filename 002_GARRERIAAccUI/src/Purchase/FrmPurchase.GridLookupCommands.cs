/*
 * Handles the purchase form's grid lookups, new-line defaults, header field changes, and the
 * buttons that open related purchase documents. When a grid lookup column is edited, the cell is
 * resolved against a lookup table and the purchase manager recalculates that line: VAT, price,
 * totals and accounts. Lines added while a per-line column is hidden take their value from the
 * matching header control. Several paths go through purchasemanager and its purchase (header) and
 * purchase_detail (line) tables. Each path finishes by calling UpdateBottom or a manager
 * recalculation so the totals stay in step.
 */
using System;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using System.Data;

using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Controls;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.AccUI.Ledger;
namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase : GARRERIA.Base.Forms.FrmBase2
    {
        /// <summary>
        /// Chooses lookup table and follow-up work by the edited column's upper-cased FieldName, so
        /// "item_id" and "ITEM_ID" match the same case. Columns with no case only reach
        /// UpdateBottom. Every lookup passes the filter "1=1", which places no restriction on the
        /// lookup rows. Any exception from a lookup or recalculation is passed to ExceptionManager
        /// and not rethrown.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                DataRow row;
                string field_key = string.Empty;
                string field_name = ncol.FieldName.ToUpper();
                switch (field_name)
                {
                    case ("VAT_TAX_ID"):
                        // The two arrays are paired by position: a source field in dm_vat_tax and
                        // the grid field it fills. Rate recalculation runs only when the lookup
                        // reports success.
                        if (ProcessLookupColumn(gr, textbox, "dm_vat_tax", "1=1", nrow, ncol, new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" }))
                        {
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case ("ITEM_ID"):

                        // The item lookup has two paths. When the VAT column is visible,
                        // vat_tax_id comes from the item itself. When it is hidden, VAT comes from
                        // the header instead.
                        if (Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible)
                        {
                            // Source and target arrays are paired by position, so each is 11 long,
                            // for example description with item_name, lux_tax_rate with
                            // luxury_tax_rate, account_id_cogs with account_id_sale_cost. Adding a
                            // field means adding it at the same index in both arrays.
                            ProcessLookupColumn(Grid, textbox, "dm_item", "1=1", nrow, ncol, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "vat_tax_id", "import_tax_rate", "lux_tax_rate", "warranty_period","account_id_cost", "account_id_return", "account_id_cogs" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "vat_tax_id", "import_tax_rate", "luxury_tax_rate", "warranty_period","account_id_cost", "account_id_return","account_id_sale_cost" });
                            purchasemanager.SetJobId(Grid.ViewGrid.GetDataRow(nrow));
                            // On a line whose price level equals the system's
                            // FIXED_PRICE_LEVEL_ID, VAT is cleared. The non-empty check stops a
                            // blank system variable from matching lines whose price level is
                            // blank. Example: FIXED_PRICE_LEVEL_ID "F" and line level "F" give
                            // VAT_TAX_ID "" and rate 0.
                            if (purchasemanager.purchase_detail.GetValue(Grid.ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                            }

                            // A throwaway TextEdit carries the line's current VAT_TAX_ID, possibly
                            // just cleared, into ProcessGridColumn. That call re-reads
                            // vat_tax_rate from dm_vat_tax for the VAT column without touching the
                            // item editor.
                            TextEdit txttax = new TextEdit();
                            txttax.EditValue = Grid.ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID");
                            ProcessGridColumn(Grid, txttax, "dm_vat_tax", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");

                            // The configuration value is cast straight to bool, so a value of any
                            // other type throws InvalidCastException, which the catch below
                            // handles.
                            if ((bool)(purchasemanager.GetConfigValue("GET_PURCHASE_PRICE")))
                                purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(nrow));

                            // The order matters: the price is set first, then the line amounts are
                            // recalculated, then the values UpdateVB and SetVB work with, and the
                            // cost account comes last.
                            purchasemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(nrow));
                            break;
                        }
                        else
                        {
                            // Same mapping as the visible-VAT path but without vat_tax_id, so 10
                            // fields in each array, because VAT for the line is driven by the
                            // header.
                            ProcessLookupColumn(Grid, textbox, "dm_item", "1=1", nrow, ncol, new string[] { "description", "unit_id", "unit_id_wh", "unit_id_extra", "import_tax_rate", "lux_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_cogs" }, new string[] { "item_name", "unit_id", "unit_id", "unit_id_extra", "import_tax_rate", "luxury_tax_rate", "warranty_period", "account_id_cost", "account_id_return", "account_id_sale_cost" });
                            row = Grid.ViewGrid.GetDataRow(nrow);
                            purchasemanager.SetJobId(row);
                            if (purchasemanager.purchase_detail.GetValue(Grid.ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                            }
                            // A default VAT is taken from the item code only when the line has
                            // none, the detail table holds exactly one row, and the header VAT
                            // control is shown. A second line therefore keeps an empty VAT here.
                            if ((row["VAT_TAX_ID"].ToString() == string.Empty) && (purchasemanager.purchase_detail.DataTable.Rows.Count == 1) && txtVat_Tax.Visible)
                            {
                                // The VAT id is looked up from the item code the user typed in the
                                // editor, not from the row, then pushed through ProcessGridColumn
                                // to fill the rate.
                                row["VAT_TAX_ID"] = purchasemanager.GetVatTaxID(textbox.EditValue.ToString());
                                TextEdit textbox1 = new TextEdit();

                                textbox1.EditValue = row["VAT_TAX_ID"];
                                ProcessGridColumn(Grid, textbox1, "dm_vat_tax", "1=1", nrow, Grid.ViewGrid.Columns["VAT_TAX_ID"], new string[] { "vat_tax_rate" }, new string[] { "vat_tax_rate" });
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            }
                            if ((bool)(purchasemanager.GetConfigValue("GET_PURCHASE_PRICE")))
                                purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(nrow));

                            purchasemanager.GetFixedPrice(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.SetVB(Grid.ViewGrid.GetDataRow(nrow));
                            purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(nrow));

                            break;
                        }
                    case ("UNIT_ID"):
                        // The warehouse quantity is recomputed only after a successful unit
                        // lookup, but UpdateVB runs even if the lookup fails.
                        if (ProcessLookupColumn(gr, textbox, "dm_unit", "1=1", nrow, ncol, null, null))
                            purchasemanager.SetQuantityWH(Grid.ViewGrid.GetDataRow(nrow));
                        purchasemanager.UpdateVB(Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case ("ITEM_OP_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol, null, null);
                        break;
                    case ("ITEM_STATUS_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", "1=1", nrow, ncol, null, null);
                        break;
                    case ("ITEM_SOURCE_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_SOURCE", "1=1", nrow, ncol, null, null);
                        break;
                    case ("PRICE_LEVEL_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_PRICE_LEVEL", "1=1", nrow, ncol, null, null);
                        // Here the fixed-price test reads the editor's new value rather than the
                        // row, so VAT is cleared as soon as the fixed level is chosen.
                        if (textbox.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                        {
                            grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                            grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                        }
                        if ((bool)(purchasemanager.GetConfigValue("GET_PURCHASE_PRICE")))
                            purchasemanager.GetPurchasePrice(Grid.ViewGrid.GetDataRow(nrow));

                        purchasemanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case ("WAREHOUSE_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol, null, null);
                        // A changed warehouse can change the line's cost account, so it is
                        // re-derived.
                        purchasemanager.SetAccountIdCost(Grid.ViewGrid.GetDataRow(nrow));
                        break;
                    case ("EXPENSE_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_EXPENSE", "1=1", nrow, ncol, null, null);
                        break;
                    case ("JOB_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol, null, null);
                        break;
                    case ("EMPLOYEE_ID"):
                        ProcessLookupColumn(gr, textbox, "HR_EMPLOYEE_INFO", "1=1", nrow, ncol, null, null);
                        break;
                    case ("PR_DETAIL_ID_ITEM"):
                        // This overload also passes ObjectManager.PrDetailFieldList along with the
                        // table name.
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, "1=1", nrow, ncol, null, null);
                        break;
                    case ("ITEM_GRADE_ID"):
                    case ("ITEM_GRADE1_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_GRADE", "1=1", nrow, ncol, null, null);
                        break;
                    case ("ACCOUNT_ID_COST"):
                    case ("ACCOUNT_ID_COGS"):
                    case ("ACCOUNT_ID_RETURN"):
                    case ("ACCOUNT_ID"):
                        ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", "1=1", nrow, ncol, null, null);
                        break;
                }
                // Runs for every field name, matched or not, so totals are always refreshed after
                // a grid lookup.
                UpdateBottom();
            }
            catch (System.Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Form types for dictionary tables come from GetTypeDicAcc by table name.
        /// </summary>
        public override System.Type GetFrmDicList(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeList(tablename);
        }

        public override System.Type GetFrmDicEditDetail(string tablename)
        {
            return GARRERIA.AccUI.Systems.GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        protected override void ShowConfigForm()
        { 
            // Opened modeless with Show, so the purchase form stays usable while it is open.
            FrmSys_Tran_Config_EditList f = new Base.Forms.FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, false);
            f.Show();
        }
        protected override void ShowCalculationForm()
        { 
            FrmSys_Tran_Calculation_EditList f = new Base.Forms.FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, false);
            f.Show();
        }

        public override void ConfigForm()
        {
        }

        /// <summary>
        /// The print form is created once, cached in mFrmTranPrint, and reused modally on later
        /// calls. Nothing happens when the toolbar has printing disabled.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                FrmPurchase_Print frm;
                if (mFrmTranPrint == null)
                    mFrmTranPrint = new FrmPurchase_Print(GARRERIAMain, purchasemanager);

                frm = (FrmPurchase_Print)mFrmTranPrint;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// After the base creates the line, header values are copied in wherever the line-level
        /// column is hidden but the header control is shown. That way every line carries the
        /// header's VAT, discount rate or import tax rate.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow r = base.NewDetail();
            if (r != null)
            {
                if (!Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible  && txtVat_Tax.Visible)
                {
                    r["vat_tax_id"] = this.txtVat_Tax.txtID.EditValue.ToString();
                    // Rows.Find looks the VAT id up by primary key. If no dm_vat_tax row matches,
                    // vat_tax_rate keeps whatever the base row had.
                    DataRow datarow = purchasemanager.GetDm("dm_vat_tax").Rows.Find(r["vat_tax_id"]);
                    if (datarow != null)
                        r["vat_tax_rate"] = datarow["vat_tax_rate"];
                    // EndEdit commits each block's edits before the next condition is checked.
                    r.EndEdit();
                }
                if (!Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible)
                {
                    // The percent editor's value is stored as a string and converted by the
                    // DataColumn's type. A null EditValue would throw at ToString and reach the
                    // caller.
                    r["DISCOUNT_RATE"] = this.txtDiscount.txtPercent.EditValue.ToString();
                    r.EndEdit();
                }

                if (!Grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].Visible && txtImport_Tax.Visible)
                {
                    r["IMPORT_TAX_RATE"] = this.txtImport_Tax.txtPercent.EditValue.ToString();
                    r.EndEdit();
                }
            }
            return r;

        }
        /// <summary>
        /// Same header-to-line defaults as NewDetail, applied to a row inserted at a position
        /// instead of appended.
        /// </summary>
        public override DataRow InsertDetail()
        {
            DataRow r = base.InsertDetail();
            if (r != null)
            {
                if (!Grid.ViewGrid.Columns["VAT_TAX_ID"].Visible && txtVat_Tax.Visible)
                {
                    r["vat_tax_id"] = this.txtVat_Tax.txtID.EditValue.ToString();
                    DataRow datarow = purchasemanager.GetDm("dm_vat_tax").Rows.Find(r["vat_tax_id"]);
                    if (datarow != null)
                        r["vat_tax_rate"] = datarow["vat_tax_rate"];
                    r.EndEdit();
                }
                if (!Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible)
                {
                    r["DISCOUNT_RATE"] = this.txtDiscount.txtPercent.EditValue.ToString();
                    r.EndEdit();
                }

                if (!Grid.ViewGrid.Columns["IMPORT_TAX_AMOUNT"].Visible && txtImport_Tax.Visible)
                {
                    r["IMPORT_TAX_RATE"] = this.txtImport_Tax.txtPercent.EditValue.ToString();
                    r.EndEdit();
                }
            }
            return r;

        }

        /// <summary>
        /// Acts only while the record is being created or edited, so browsing does not write to the
        /// header.
        /// </summary>
        private void txtPayment_Term_Id_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (Mode == DataMode.NEW || Mode == DataMode.EDIT)
                {
                    if (txtPayment_Term_Id.ComboBox.EditValue!=null)
                    {
                        // The chosen term is written into row 0 of the first managed object, which
                        // is the header, before the payment date is recalculated from it.
                        ObjectManager.ObjectList[0].SetValue(0, "PAYMENT_TERM_ID", this.txtPayment_Term_Id.ComboBox.EditValue);
                        // Payment date needs transaction date, term and payment date fields, so it
                        // is recalculated only when all three are shown.
                        if (txtTran_Date.Visible && txtPayment_Term_Id.Visible && txtPayment_Date.Visible)
                        {
                            purchasemanager.SetPaymentDate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            } 

        }

        /// <summary>
        /// Acts only when the date actually changed and the date, term and payment-date fields are
        /// all visible.
        /// </summary>
        private void txtTran_Date_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtTran_Date.Visible && txtPayment_Term_Id.Visible && txtPayment_Date.Visible && txtTran_Date.IsChanged)
                {
                    // EndCurrentEdit pushes the edited date from the control into the header
                    // DataTable; SetPaymentDate reads the table and would otherwise see the old
                    // date.
                    BindingContext[purchasemanager.purchase.DataSet, purchasemanager.purchase.TableName].EndCurrentEdit();

                    purchasemanager.SetPaymentDate();
                    // The direct cast to DateTime throws if the date is empty; the catch routes
                    // that to ExceptionManager.
                    purchasemanager.SetExchangeRateExtra((DateTime)(txtTran_Date.DateTime.EditValue));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Refreshes the header account fields from the focused line and shows or hides the
        /// extra-unit columns after the base handling.
        /// </summary>
        public override void GridChanged()
        {   
            base.GridChanged();
            DataRow row = Grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle);
            if (row != null)
            {
                // For a return the debit account is the line's return account and the import tax
                // debit is cleared. The COGS pair shows cost as debit and account_id_cogs as
                // credit.
                if (purchasemanager.IsReturn)
                {
                    txtAccount_Id_Debit_Amount.txtID.EditValue = row["account_id_return"];
                    txtAccount_Id_Debit_Import_Tax.txtID.EditValue = string.Empty;
                    txtAccount_Id_Cogs_Debit.Textbox.EditValue = row["account_id_cost"];
                    txtAccount_Id_Cogs_Credit.Textbox.EditValue = row["account_id_cogs"]; 
                }
                else
                { 
                    txtAccount_Id_Debit_Amount.txtID.EditValue = row["account_id_cost"];
                    txtAccount_Id_Debit_Import_Tax.txtID.EditValue = row["account_id_cost"];
                }
            }

            // When the manager reports extra units in use, the extra unit and quantity columns are
            // placed at QUANTITY's position. Otherwise VisibleIndex -1 hides them.
            if (purchasemanager.ShowUnitExtra())
            { 
                grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = grid.ViewGrid.Columns["QUANTITY"].VisibleIndex;
                grid.ViewGrid.Columns["QUANTITY"].VisibleIndex = grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex;
            }
            else
            { 
                grid.ViewGrid.Columns["UNIT_ID_EXTRA"].VisibleIndex = -1;
                grid.ViewGrid.Columns["QUANTITY_EXTRA"].VisibleIndex = -1;
            }
        }

        /// <summary>
        /// Discards a line only if it was added in this session and has a blank description.
        /// RejectChanges on an Added row takes it out of the table, so untouched blank lines vanish
        /// when the user leaves them.
        /// </summary>
        protected override void  RemoveRow(int prerowhandle)
        {
	        DataRow row = Grid.ViewGrid.GetDataRow(prerowhandle);
            if (row != null)
                if ((row.RowState == DataRowState.Added) && (row["description"].ToString().Trim().Length == 0))
                {
                    // BeginInit and EndInit wrap the removal so the grid refreshes once, after the
                    // row is gone.
                    Grid.BeginInit();
                    row.RejectChanges();
                    Grid.EndInit();
                    Grid.Focus();
                }
        }

        protected override void ShowOptionForm()
        {
            // The options dialog is modal and works on the same purchase manager instance as this
            // form.
            FrmPurchaseOption f = new Purchase.FrmPurchaseOption(GARRERIAMain, purchasemanager);
            f.ShowDialog();
        }


        private void EmployeeChanged()
        {
            // Every detail line gets the header employee, replacing any per-line employee.
            this.purchasemanager.purchase_detail.SetAllRow("EMPLOYEE_ID", txtEmployee_Id.txtID.Text);
        }

        /// <summary>
        /// Copies terms from the contract found by the PO transaction number into the header. Each
        /// of the four fields is updated only when its control is visible and the contract value
        /// differs, so unchanged fields do not re-run their handlers.
        /// </summary>
        private void Contract_Changed()
        {
            DataRow rowc = purchasemanager.GetDm("CONTRACT").Rows.Find(txtPO_Tran_No.txtID.Text);
            if (rowc != null)
            {
                if (txtPr_Detail_Id.Visible && rowc["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                {
                    this.txtPr_Detail_Id.txtID.EditValue = rowc["PR_DETAIL_ID"];
                    // EndScreenEdit commits the new value to the data before the change handler
                    // reads it.
                    this.EndScreenEdit();
                    this.PrDetailChanged();
                }
                if (txtAccount_Id_Credit_Amount.Visible && rowc["ACCOUNT_ID"].ToString().Trim() != txtAccount_Id_Credit_Amount.txtID.EditValue.ToString())
                {
                    this.txtAccount_Id_Credit_Amount.txtID.EditValue = rowc["ACCOUNT_ID"];
                    this.EndScreenEdit();
                    this.PrAccountChanged();
                }
                if (txtPayment_Term_Id.Visible && rowc["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                {
                    // For the payment term, screen edits are committed before the combo is set,
                    // and the combo handler is called directly because setting EditValue in code
                    // does not raise ComboChange here.
                    this.EndScreenEdit();
                    this.txtPayment_Term_Id.ComboBox.EditValue = rowc["PAYMENT_TERM_ID"];
                    this.txtPayment_Term_Id_ComboChange(txtPayment_Term_Id, null);
                }
                if (txtCurrency_Id.Visible && rowc["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                {
                    this.txtCurrency_Id.txtID.EditValue = rowc["CURRENCY_ID"];
                    this.EndScreenEdit();
                    this.CurrencyChanged(null);
                    this.UpdateBottom();
                }
                 
            }
        }

        /// <summary>
        /// Opens the invoice (Ptk) linked to this purchase, or creates one from it. It runs only
        /// when CheckChanged returns something other than ChangedStatus.Nothing and the header row
        /// is valid, and never for a Sale transaction.
        /// </summary>
        private void cmdCreatePurchaseInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckChanged() != ChangedStatus.Nothing && purchasemanager.purchase.IsValidRow(0))
                {
                    if (this.TranId != ShareBusiness.Acc.TranIDType.Sale)
                    {
                        // An existing linked invoice is opened by key. Otherwise a blank invoice
                        // form is started and filled from this purchase by
                        // CreatePurchaseTransaction.
                        object r = purchasemanager.GetCorrespondingTransaction(ShareBusiness.Acc.TranIDType.Ptk);
                        if (r != null)
                        {
                            FrmPurchase frm = new FrmPurchase(this.GARRERIAMain, ShareBusiness.Acc.TranIDType.Ptk, r);
                            frm.UpdateBottom();
                            // MdiParent is cleared because a form shown with ShowDialog cannot be
                            // an MDI child; the form is closed once the dialog returns.
                            frm.MdiParent =null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                        else
                        {
                            FrmPurchase frm = new FrmPurchase(this.GARRERIAMain, string.Empty, ShareBusiness.Acc.TranIDType.Ptk);
                            frm.NewRecord();
                            purchasemanager.CreatePurchaseTransaction((PurchaseManager) frm.ObjectManager, true,false);
                            frm.UpdateBottom();
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as the invoice button but for the import transaction type NKhau.
        /// </summary>
        private void cmdCreatePurchaseImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckChanged() != ChangedStatus.Nothing && purchasemanager.purchase.IsValidRow(0))
                {
                    if (this.TranId != ShareBusiness.Acc.TranIDType.Sale)
                    {
                        object r = purchasemanager.GetCorrespondingTransaction(ShareBusiness.Acc.TranIDType.NKhau);
                        if (r != null)
                        {
                            FrmPurchase frm = new FrmPurchase(this.GARRERIAMain, ShareBusiness.Acc.TranIDType.NKhau, r);
                            frm.UpdateBottom();
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                        else
                        {
                            FrmPurchase frm = new FrmPurchase(this.GARRERIAMain, string.Empty, ShareBusiness.Acc.TranIDType.NKhau);
                            frm.NewRecord();
                            purchasemanager.CreatePurchaseTransaction((PurchaseManager)frm.ObjectManager, true, false);
                            frm.UpdateBottom();
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
         /// <summary>
         /// Dropping the reference makes the next F4 press build a new ledger view.
         /// </summary>
         public override void ReleaseFormLedger()
        {
            frmledger = null;
        }
        /// <summary>
        /// F4 toggles the ledger view. If one is open it is closed. Otherwise, for a valid header,
        /// a ledger for this transaction's PR_KEY is embedded in groupGrid.
        /// </summary>
        protected override void ProcessF4Key()
        {
            if (frmledger != null)
            {
                frmledger.Close();
                frmledger = null;
            }
            else
            {
                if (purchasemanager.purchase.IsValidRow(0))
                {
                    frmledger = new FrmLedger(GARRERIAMain, TranId, purchasemanager.purchase.GetValue("PR_KEY"), this);
                    frmledger.Location = new System.Drawing.Point(0, 0);
                    // As a non-top-level, borderless form with Parent set to groupGrid and the
                    // same size, the ledger covers the detail grid in place. The grid is sent to
                    // the back beneath it.
                    frmledger.TopLevel = false;
                    frmledger.TopMost = false;
                    frmledger.ControlBox = false;
                    frmledger.FormBorderStyle = FormBorderStyle.None;
                    frmledger.StartPosition = FormStartPosition.Manual;
                    frmledger.Size = groupGrid.ClientSize;
                    frmledger.Parent = groupGrid;
                    frmledger.Visible = true;
                    this.grid.SendToBack();
 
                    frmledger.FocusGrid();
                }
            }
        }
 

    }
}
