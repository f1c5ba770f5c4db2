/*
 * Handles field edits and toolbar commands on the sale form, working through the form's
 * `salemanager`. The discount and VAT field handlers write a value into `sale_detail`, tell the
 * manager which column changed, then call `UpdateBottom` to refresh the totals. Most command
 * handlers first need `CheckChanged` not to return `Error` and row 0 of the sale header to pass
 * `IsValidRow`. They then open a linked document as a modal dialog: either the one the manager
 * finds for this sale, or a new record the manager fills from this sale. The lot picker copies the
 * warehouse rows the user chose into new detail lines; the mail, adjust and add-tax commands act
 * only when the `USE_EINVOICE` setting is on and the sale's status or invoice number allows it.
 * Exceptions in each handler go to `ExceptionManager.ProcessException` and are not rethrown.
 */
namespace GARRERIA.AccUI.Sale
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Controls;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.AccBusiness.Sale;
    using GARRERIA.AccBusiness.Voucher;
    using GARRERIA.AccBusiness.Warehouse;
    using GARRERIA.AccUI.Prints;
    using GARRERIA.AccUI.Voucher;
    using GARRERIA.ShareBusiness.Acc;
    using GARRERIA.ShareBusiness.Prints;
    using GARRERIA.TransportBusiness.TP;
    using GARRERIA.TransportUI.TP;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Runs when focus leaves the discount control; it acts only if the percent part was
        /// edited, so leaving the field untouched triggers no recalculation.
        /// </summary>
        private void txtDiscount_PercentLeave(object sender, EventArgs e)
        {
            try
            {
                if (this.txtDiscount.IsPercentChanged)
                {
                    // The rate must be stored before `ColumnValueChanged` is called, because that
                    // call names the column to react to and works from the value already in the
                    // row.
                    this.salemanager.sale_detail.SetValue("DISCOUNT_RATE", this.txtDiscount.txtPercent.EditValue);
                    this.salemanager.ColumnValueChanged("DISCOUNT_RATE");
                    // Called last so the footer totals reflect the recalculation done for the new
                    // rate.
                    this.UpdateBottom();
                }
            }
            catch (GARRERIAException appException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(appException);
            }
            catch (Exception otherException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(otherException);
            }
        }

        /// <summary>
        /// `ProcessMa` settles the typed VAT id first; `IsIdChanged` then decides whether anything
        /// needs updating. This body matches `txtVat_Tax_Lookup` line for line, so a change to one
        /// should be made to both.
        /// </summary>
        private void txtVat_Tax_IdLeave(object sender, EventArgs e)
        {
            try
            {
                this.txtVat_Tax.ProcessMa();
                if (this.txtVat_Tax.IsIdChanged)
                {
                    // The rate stays 0 when the id is not in `DM_VAT_TAX`, for example after the
                    // field is cleared. `Rows.Find` looks up by the table's primary key, and
                    // `DataTable` throws if that table has none.
                    object vatTaxRate = 0;
                    DataRow vatTaxRow = this.salemanager.GetDm("DM_VAT_TAX").Rows.Find(this.txtVat_Tax.txtID.EditValue);
                    if (vatTaxRow != null)
                    {
                        vatTaxRate = vatTaxRow["vat_tax_rate"];
                    }
                    // The id and its rate are written together so they cannot disagree; only
                    // `VAT_TAX_RATE` is passed to `ColumnValueChanged`, since the rate is what
                    // feeds the amounts.
                    this.salemanager.sale_detail.SetValue("VAT_TAX_ID", this.txtVat_Tax.txtID.EditValue);
                    this.salemanager.sale_detail.SetValue("VAT_TAX_RATE", vatTaxRate);
                    this.salemanager.ColumnValueChanged("VAT_TAX_RATE");
                    this.UpdateBottom();
                }
            }
            catch (GARRERIAException appException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(appException);
            }
            catch (Exception otherException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(otherException);
            }
        }

        /// <summary>
        /// Does the same as the leave handler, but after a choice from the lookup list
        /// (`ProcessLookup`) instead of typed input.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, EventArgs e)
        {
            try
            {
                this.txtVat_Tax.ProcessLookup();
                if (this.txtVat_Tax.IsIdChanged)
                {
                    object vatTaxRate = 0;
                    DataRow vatTaxRow = this.salemanager.GetDm("DM_VAT_TAX").Rows.Find(this.txtVat_Tax.txtID.EditValue);
                    if (vatTaxRow != null)
                    {
                        vatTaxRate = vatTaxRow["vat_tax_rate"];
                    }
                    this.salemanager.sale_detail.SetValue("VAT_TAX_ID", this.txtVat_Tax.txtID.EditValue);
                    this.salemanager.sale_detail.SetValue("VAT_TAX_RATE", vatTaxRate);
                    this.salemanager.ColumnValueChanged("VAT_TAX_RATE");
                    this.UpdateBottom();
                }
            }
            catch (GARRERIAException appException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(appException);
            }
            catch (Exception otherException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(otherException);
            }
        }

        /// <summary>
        /// Builds a transport order from this sale and shows it modally for the user to finish.
        /// </summary>
        private void cmdTpOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are checked first; an `Error` result, or a header row that fails
                // `IsValidRow(0)`, ends the handler without opening anything.
                if ((this.CheckChanged() != ChangedStatus.Error) && this.salemanager.sale.IsValidRow(0))
                {
                    // Only a sale whose status is `POSTED` gets an order; any other status makes
                    // the button do nothing.
                    if (this.salemanager.sale.GetValue("STATUS").ToString() == "POSTED")
                    {
                        FrmTP_Order frmOrder = new FrmTP_Order(base.GARRERIAMain, string.Empty, TPTranIDType.TP_ORDER);
                        // The order form needs a fresh record before `CreateTpOrder` fills it,
                        // through its manager, from this sale's data.
                        frmOrder.NewRecord();
                        this.salemanager.CreateTpOrder((TP_OrderManager) frmOrder.ObjectManager);
                        frmOrder.UpdateBottom();
                        // Clearing `MdiParent` allows a modal display, since WinForms refuses
                        // `ShowDialog` on an MDI child form.
                        frmOrder.MdiParent = null;
                        frmOrder.ShowDialog();
                        frmOrder.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Opens the voucher already linked to this sale if there is one; otherwise it asks for a
        /// transaction type and builds a new voucher from the sale.
        /// </summary>
        private void cmdCreateReceiptVoucher_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.CheckChanged() != ChangedStatus.Error) && this.salemanager.sale.IsValidRow(0))
                {
                    // A non-null result is read as a pair: element 0 becomes the voucher's
                    // transaction id as text, and element 1 is passed on to pick the record.
                    object[] correspondingVoucherTransaction = this.salemanager.GetCorrespondingVoucherTransaction();
                    if (correspondingVoucherTransaction != null)
                    {
                        FrmVoucher frm = new FrmVoucher(base.GARRERIAMain, correspondingVoucherTransaction[0].ToString(), correspondingVoucherTransaction[1]);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                        // Returning here stops a second voucher being created for a sale that
                        // already has one.
                        return;
                    }
                    // The picker is limited by the `"KT"` code and the debit side
                    // (`DebitCredit.DEB`).
                    FrmGetTranID frmTRAN = new FrmGetTranID(base.GARRERIAMain, "KT", DebitCredit.DEB, string.Empty);
                    // If the picker's `DialogResult` is already `Yes` right after it is built, the
                    // short-circuit skips `ShowDialog`; otherwise the user must confirm with
                    // `Yes`, and any other answer creates nothing.
                    if ((frmTRAN.DialogResult == DialogResult.Yes) || (frmTRAN.ShowDialog() == DialogResult.Yes))
                    {
                        FrmVoucher frm2 = new FrmVoucher(base.GARRERIAMain, string.Empty, frmTRAN.TranID);
                        // `RestoreRecord` and then `NewRecord` run before
                        // `CreateTransactionFromSale`, so the voucher manager copies the sale into
                        // a new, empty record.
                        frm2.RestoreRecord();
                        frm2.NewRecord();
                        ((VoucherManager) frm2.ObjectManager).CreateTransactionFromSale(this.salemanager);
                        frm2.UpdateBottom();
                        frm2.MdiParent = null;
                        frm2.ShowDialog();
                        frm2.Close();
                    }
                    // Closed whether or not a voucher was created.
                    frmTRAN.Close();
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Opens the `Xkho` transaction linked to this sale, or creates one from it. Both cases
        /// reuse `FrmSale` with the `Xkho` type.
        /// </summary>
        private void cmdIssue_Click(object sender, EventArgs e)
        {
            try
            {
                if ((this.CheckChanged() != ChangedStatus.Error) && this.salemanager.sale.IsValidRow(0))
                {
                    object correspondingTransaction = this.salemanager.GetCorrespondingTransaction(TranIDType.Xkho);
                    if (correspondingTransaction != null)
                    {
                        // An existing record is opened by passing its key after the type; the
                        // new-record form below is built with an empty string first and the type
                        // last.
                        FrmSale frm = new FrmSale(base.GARRERIAMain, TranIDType.Xkho, correspondingTransaction);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        FrmSale frm2 = new FrmSale(base.GARRERIAMain, string.Empty, TranIDType.Xkho);
                        frm2.NewRecord();
                        // The new form's manager is filled from this sale; the `false` argument is
                        // passed to `CreateSaleTransaction` as it stands.
                        this.salemanager.CreateSaleTransaction((SaleManager) frm2.ObjectManager, false);
                        frm2.UpdateBottom();
                        frm2.MdiParent = null;
                        frm2.ShowDialog();
                        frm2.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Lets the user pick stock lots from the form's warehouse as of the transaction date, then
        /// appends one detail line per chosen lot. The stock source depends on two settings:
        /// `IS_SALE_INVOICE` on and `WAREHOUSE_BALANCE` off use the invoice variant, and every
        /// other combination uses the plain variant. The two branches are otherwise identical.
        /// </summary>
        private void cmdSelectLot_Click(object sender, EventArgs e)
        {
            try
            {
                if ((bool) this.salemanager.GetConfigValue("IS_SALE_INVOICE") && !((bool) this.salemanager.GetConfigValue("WAREHOUSE_BALANCE")))
                {
                    // Both the warehouse id and the transaction date must be filled in; a null
                    // warehouse value or a non-date value throws here, and the outer catch reports
                    // it.
                    DataTable remainDataDDSeriNoInvoiceAllItem = new WarehouseManager(base.GARRERIAMain, null, null).GetRemainDataDDSeriNoInvoiceAllItem(this.txtWarehouse_Id.txtID.EditValue.ToString(), (DateTime) this.txtTran_Date.DateTime.EditValue);
                    // The flag column is `Int16` because the loop below casts it to `short`. Its
                    // default of 0 starts every lot unselected, and the selection form is expected
                    // to set chosen rows to 1.
                    DataColumn isSelectedColumn = new DataColumn("IS_SELECTED", Type.GetType("System.Int16"));
                    isSelectedColumn.DefaultValue = 0;
                    remainDataDDSeriNoInvoiceAllItem.Columns.Add(isSelectedColumn);
                    FrmSelectItem frmSelect = new FrmSelectItem(base.GARRERIAMain, remainDataDDSeriNoInvoiceAllItem, CostMethod.DDSERINO, true);
                    frmSelect.ShowDialog();
                    // Lines are added only when the selection form returns `OK`; any other result
                    // leaves the detail grid as it was.
                    if (frmSelect.DialogResult == DialogResult.OK)
                    {
                        // Blank detail rows are dropped first, so the new lot lines are not mixed
                        // with empty placeholders.
                        this.salemanager.RemoveEmptyRows();
                        foreach (DataRow stockRow in remainDataDDSeriNoInvoiceAllItem.Rows)
                        {
                            // Any flag value other than 1 counts as not chosen.
                            if (((short) stockRow["IS_SELECTED"]) != 1)
                            {
                                continue;
                            }
                            DataRow detailRow = this.salemanager.AddNewDetail(1);
                            detailRow["ITEM_ID"] = stockRow["ITEM_ID"];
                            // `ItemChanged` runs right after the item is set and before the lot
                            // fields are copied, so the lot's own values overwrite whatever item
                            // defaults it fills for those columns.
                            this.salemanager.ItemChanged(detailRow);
                            detailRow["COG_UNIT_PRICE"] = stockRow["unit_price"];
                            detailRow["ITEM_WIDTH"] = stockRow["ITEM_WIDTH"];
                            detailRow["ITEM_HEIGHT"] = stockRow["ITEM_HEIGHT"];
                            detailRow["ITEM_DEPTH"] = stockRow["ITEM_DEPTH"];
                            detailRow["ITEM_SIZE"] = stockRow["ITEM_SIZE"];
                            detailRow["ITEM_LOCATION"] = stockRow["ITEM_LOCATION"];
                            detailRow["ITEM_SERI_NO"] = stockRow["ITEM_SERI_NO"];
                            detailRow["ITEM_SERI_NO1"] = stockRow["ITEM_SERI_NO1"];
                            detailRow["ITEM_SERI_NO2"] = stockRow["ITEM_SERI_NO2"];
                            detailRow["ITEM_GRADE_ID"] = stockRow["ITEM_GRADE_ID"];
                            detailRow["ITEM_GRADE1_ID"] = stockRow["ITEM_GRADE1_ID"];
                            detailRow["ITEM_STATUS_ID"] = stockRow["ITEM_STATUS_ID"];
                            detailRow["JOB_ID"] = stockRow["JOB_ID"];
                            detailRow["RECEIVE_DATE"] = stockRow["RECEIVE_DATE"];
                            // The quantity is copied first; `SetQuantityWH` then derives the
                            // warehouse quantity from it, and both columns are announced in that
                            // order so the dependent values are recalculated.
                            detailRow["QUANTITY"] = stockRow["QUANTITY"];
                            this.salemanager.SetQuantityWH(detailRow);
                            this.salemanager.ColumnValueChanged(detailRow, "QUANTITY");
                            this.salemanager.ColumnValueChanged(detailRow, "QUANTITY_WH");
                            // The lot's stock amount is written after the quantity recalculation,
                            // so the line carries the lot's actual cost value. A final whole-row
                            // `ColumnValueChanged` follows, then quantity validation and
                            // `UpdateVB`.
                            detailRow["COG_AMOUNT"] = stockRow["AMOUNT"];
                            this.salemanager.ColumnValueChanged(detailRow);
                            this.salemanager.ValidateQuantity(detailRow);
                            this.salemanager.UpdateVB(detailRow);
                        }
                    }
                    frmSelect.Close();
                    // The temporary stock table is emptied only after the selection form has been
                    // closed.
                    Functions.ClearTable(remainDataDDSeriNoInvoiceAllItem);
                }
                else
                {
                    // Uses the same steps as the branch above, with the plain lot query; a change
                    // to one branch should be made to the other.
                    DataTable remainDataDDSeriNoAllItem = new WarehouseManager(base.GARRERIAMain, null, null).GetRemainDataDDSeriNoAllItem(this.txtWarehouse_Id.txtID.EditValue.ToString(), (DateTime) this.txtTran_Date.DateTime.EditValue);
                    DataColumn isSelectedColumn = new DataColumn("IS_SELECTED", Type.GetType("System.Int16"));
                    isSelectedColumn.DefaultValue = 0;
                    remainDataDDSeriNoAllItem.Columns.Add(isSelectedColumn);
                    FrmSelectItem frmSelect2 = new FrmSelectItem(base.GARRERIAMain, remainDataDDSeriNoAllItem, CostMethod.DDSERINO, true);
                    frmSelect2.ShowDialog();
                    if (frmSelect2.DialogResult == DialogResult.OK)
                    {
                        this.salemanager.RemoveEmptyRows();
                        foreach (DataRow stockRow in remainDataDDSeriNoAllItem.Rows)
                        {
                            if (((short) stockRow["IS_SELECTED"]) != 1)
                            {
                                continue;
                            }
                            DataRow detailRow = this.salemanager.AddNewDetail(1);
                            detailRow["ITEM_ID"] = stockRow["ITEM_ID"];
                            this.salemanager.ItemChanged(detailRow);
                            detailRow["COG_UNIT_PRICE"] = stockRow["unit_price"];
                            detailRow["ITEM_WIDTH"] = stockRow["ITEM_WIDTH"];
                            detailRow["ITEM_HEIGHT"] = stockRow["ITEM_HEIGHT"];
                            detailRow["ITEM_DEPTH"] = stockRow["ITEM_DEPTH"];
                            detailRow["ITEM_SIZE"] = stockRow["ITEM_SIZE"];
                            detailRow["ITEM_LOCATION"] = stockRow["ITEM_LOCATION"];
                            detailRow["ITEM_SERI_NO"] = stockRow["ITEM_SERI_NO"];
                            detailRow["ITEM_SERI_NO1"] = stockRow["ITEM_SERI_NO1"];
                            detailRow["ITEM_SERI_NO2"] = stockRow["ITEM_SERI_NO2"];
                            detailRow["ITEM_GRADE_ID"] = stockRow["ITEM_GRADE_ID"];
                            detailRow["ITEM_GRADE1_ID"] = stockRow["ITEM_GRADE1_ID"];
                            detailRow["ITEM_STATUS_ID"] = stockRow["ITEM_STATUS_ID"];
                            detailRow["JOB_ID"] = stockRow["JOB_ID"];
                            detailRow["RECEIVE_DATE"] = stockRow["RECEIVE_DATE"];
                            detailRow["QUANTITY"] = stockRow["QUANTITY"];
                            this.salemanager.SetQuantityWH(detailRow);
                            this.salemanager.ColumnValueChanged(detailRow, "QUANTITY");
                            this.salemanager.ColumnValueChanged(detailRow, "QUANTITY_WH");
                            detailRow["COG_AMOUNT"] = stockRow["AMOUNT"];
                            this.salemanager.ColumnValueChanged(detailRow);
                            this.salemanager.ValidateQuantity(detailRow);
                            this.salemanager.UpdateVB(detailRow);
                        }
                    }
                    frmSelect2.Close();
                    Functions.ClearTable(remainDataDDSeriNoAllItem);
                }
            }
            catch (Exception selectException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(selectException);
            }
        }

        /// <summary>
        /// Opens the e-invoice issue form, but only when `USE_EINVOICE` is on. The sale must have
        /// no VAT invoice number yet, or have status `WAIT`; in any other case nothing happens.
        /// </summary>
        private void cmdMail_Click(object sender, EventArgs e)
        {
            try
            {
                if ((bool) this.salemanager.GetConfigValue("USE_EINVOICE"))
                {
                    if (this.txtVat_Tran_No.Textbox.EditValue.ToString() == string.Empty)
                    {
                        // Blank detail rows are removed before the issue form receives this form,
                        // so it works from real lines only.
                        this.salemanager.RemoveEmptyRows();
                        FrmInvoiceIssue frm = new FrmInvoiceIssue(base.GARRERIAMain, this, true);
                        frm.ShowDialog();
                        frm.Close();
                        // After the dialog closes, focus goes back to the detail grid.
                        this.grid.Focus();
                    }
                    else if (this.salemanager.sale.GetValue("STATUS").ToString() == "WAIT")
                    {
                        this.salemanager.RemoveEmptyRows();
                        FrmInvoiceIssue frm2 = new FrmInvoiceIssue(base.GARRERIAMain, this, true);
                        frm2.ShowDialog();
                        frm2.Close();
                        this.grid.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(exception);
            }
        }

        /// <summary>
        /// Starts an adjustment of an issued e-invoice, based on the XML type of the print template
        /// linked to the sale.
        /// </summary>
        private void cmdAdjust_Click(object sender, EventArgs e)
        {
            try
            {
                // Despite its name, this holds the template's `XML_TYPE`; it stays empty when the
                // sale's `PRINTS_ID` has no row in `DM_PRINTS`.
                string prntsID = string.Empty;
                DataRow rowByID = ObjectBase.GetRowByID(base.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", this.salemanager.sale.GetValue("PRINTS_ID").ToString());
                if (rowByID != null)
                {
                    prntsID = rowByID["XML_TYPE"].ToString();
                }
                // Every condition must hold: no error on pending edits, a valid header, and a
                // non-empty `SALE_ADJUST_TRAN_ID` that differs from this form's own transaction
                // id, so an adjustment document cannot start another adjustment of itself.
                // E-invoicing must also be on, `CheckPrintsRelease` must accept the XML type, and
                // the status must not be `DEL`.
                if (((this.CheckChanged() != ChangedStatus.Error) && this.salemanager.sale.IsValidRow(0)) && (((base.TranId != this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString()) && (this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() != string.Empty)) && (((bool) this.salemanager.GetConfigValue("USE_EINVOICE")) && (this.salemanager.CheckPrintsRelease(prntsID) && (this.salemanager.sale.GetValue("STATUS").ToString() != "DEL")))))
                {
                    // Continues only if `CheckExitsReplace` returns false for this sale's key.
                    if (!PrintsExport.CheckExitsReplace(base.GARRERIAMain, this.salemanager.sale.GetValue("PR_KEY").ToString()))
                    {
                        string replacePrKey = this.salemanager.sale.GetValue("REPLACE_PR_KEY").ToString();
                        Guid empty = Guid.Empty;
                        // The key is compared as text with the string form of `Guid.Empty`; only a
                        // sale whose `REPLACE_PR_KEY` equals `Guid.Empty` goes on.
                        if (replacePrKey == empty.ToString())
                        {
                            // The `XMLTT78` type uses the `TT78` adjustment choices and also
                            // requires `CheckEInvoicePostCQT` to pass; every other type uses the
                            // `ASC` choices and skips that check.
                            if (prntsID == "XMLTT78")
                            {
                                if (PrintsExport.CheckEInvoicePostCQT(base.GARRERIAMain, this.salemanager.sale.GetValue("PR_KEY").ToString()))
                                {
                                    FrmGetAdjust adjust = new FrmGetAdjust(base.GARRERIAMain, PrintAdjust.TT78);
                                    if (adjust.ShowDialog() == DialogResult.Yes)
                                    {
                                        // The chosen type is stored on the manager before any
                                        // `Create...` call, so that value is already set when
                                        // those calls run.
                                        this.salemanager.adjust_type = adjust.txtAdjustID.ComboBox.EditValue.ToString();
                                        // The `INFO` type edits this sale's information in place,
                                        // without creating a new document.
                                        if (this.salemanager.adjust_type != PrintAdjust.INFO)
                                        {
                                            FrmSale frm = new FrmSale(base.GARRERIAMain, string.Empty, this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString());
                                            frm.NewRecord();
                                            // `TAXINFO` and `CKTMERROR` each have their own
                                            // builder; any other type uses the general
                                            // `CreateSaleTransactionAdjust`. Every builder fills
                                            // the new adjustment form's manager from this sale.
                                            if (adjust.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.TAXINFO)
                                            {
                                                this.salemanager.CreateSaleTransactionAdjustInfo(frm.ObjectManager as SaleManager, true);
                                            }
                                            else if (adjust.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.CKTMERROR)
                                            {
                                                this.salemanager.CreateSaleTransactionAdjustCKTMERROR(frm.ObjectManager as SaleManager, true);
                                            }
                                            else
                                            {
                                                this.salemanager.CreateSaleTransactionAdjust(frm.ObjectManager as SaleManager, true);
                                            }
                                            // Copies the chosen type into the new form's
                                            // adjust-type box so the form shows it.
                                            frm.txtAdjust_Type.ComboBox.EditValue = adjust.txtAdjustID.ComboBox.EditValue.ToString();
                                            frm.UpdateBottom();
                                            frm.MdiParent = null;
                                            frm.ShowDialog();
                                            frm.Close();
                                        }
                                        else
                                        {
                                            FrmSale_Adjust_Info info = new FrmSale_Adjust_Info(base.GARRERIAMain, true, true, (Guid) this.salemanager.sale.GetValue("PR_KEY"));
                                            info.ShowDialog();
                                            info.Close();
                                            // Reloads this sale by its key after the info dialog
                                            // closes, so changes made there appear on this form.
                                            this.salemanager.LoadRecordWithPrkey(this.salemanager.sale.GetValue("PR_KEY"));
                                        }
                                    }
                                    adjust.Close();
                                }
                            }
                            else
                            {
                                // On this path, an adjustment already linked to the sale is opened
                                // instead of a new one being built.
                                FrmGetAdjust adjust2 = new FrmGetAdjust(base.GARRERIAMain, PrintAdjust.ASC);
                                if (adjust2.ShowDialog() == DialogResult.Yes)
                                {
                                    this.salemanager.adjust_type = adjust2.txtAdjustID.ComboBox.EditValue.ToString();
                                    if (this.salemanager.adjust_type != PrintAdjust.INFO)
                                    {
                                        // The lookup uses the adjustment transaction id and the
                                        // `ADJUST_TYPE` already stored on this sale, not the type
                                        // just chosen in the dialog.
                                        object correspondingTransactionAdjiust = this.salemanager.GetCorrespondingTransactionAdjiust(this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString(), this.salemanager.sale.GetValue("ADJUST_TYPE").ToString());
                                        // Both null and an empty string mean no linked adjustment
                                        // exists.
                                        if ((correspondingTransactionAdjiust != null) && (correspondingTransactionAdjiust.ToString() != string.Empty))
                                        {
                                            FrmSale frm2 = new FrmSale(base.GARRERIAMain, this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString(), correspondingTransactionAdjiust);
                                            frm2.UpdateBottom();
                                            frm2.MdiParent = null;
                                            frm2.ShowDialog();
                                            frm2.Close();
                                        }
                                        else
                                        {
                                            FrmSale frm3 = new FrmSale(base.GARRERIAMain, string.Empty, this.salemanager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString());
                                            frm3.NewRecord();
                                            // On this path only `TAXINFO` gets its own builder;
                                            // every other non-`INFO` type, `CKTMERROR` included,
                                            // goes to `CreateSaleTransactionAdjust`. The chosen
                                            // type is not copied into the new form's adjust-type
                                            // box.
                                            if (adjust2.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.TAXINFO)
                                            {
                                                this.salemanager.CreateSaleTransactionAdjustInfo(frm3.ObjectManager as SaleManager, true);
                                            }
                                            else
                                            {
                                                this.salemanager.CreateSaleTransactionAdjust(frm3.ObjectManager as SaleManager, true);
                                            }
                                            frm3.UpdateBottom();
                                            frm3.MdiParent = null;
                                            frm3.ShowDialog();
                                            frm3.Close();
                                        }
                                    }
                                    else
                                    {
                                        FrmSale_Adjust_Info info2 = new FrmSale_Adjust_Info(base.GARRERIAMain, true, true, (Guid) this.salemanager.sale.GetValue("PR_KEY"));
                                        info2.ShowDialog();
                                        info2.Close();
                                        this.salemanager.LoadRecordWithPrkey(this.salemanager.sale.GetValue("PR_KEY"));
                                    }
                                }
                                // The choice dialog is closed whatever the user answered.
                                adjust2.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception adjustException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(adjustException);
            }
        }

        /// <summary>
        /// Assigns an e-invoice number to a checked sale that has none yet, then saves. It needs
        /// e-invoicing on, an empty VAT number, and status `CHECKED`.
        /// </summary>
        private void cmdAddTax_Click(object sender, EventArgs e)
        {
            try
            {
                if (((bool) this.salemanager.GetConfigValue("USE_EINVOICE")) && ((this.txtVat_Tran_No.Textbox.EditValue.ToString() == string.Empty) && (this.salemanager.sale.GetValue("STATUS").ToString() == "CHECKED")))
                {
                    // `is_cap_so` stays true while the number is fetched and saved, and is set
                    // back to false at the end of this block.
                    this.salemanager.is_cap_so = true;
                    this.salemanager.RemoveEmptyRows();
                    // With attach-tax checked, a number is always requested. Unchecked, one is
                    // requested only when `WAREHOUSE_BALANCE` is off; with that setting on,
                    // nothing is fetched or saved.
                    if (this.chkIs_Attach_Tax.CheckBox.Checked)
                    {
                        // The result is read as a pair: element 0 is the invoice number and
                        // element 1 a `DateTime` for that number.
                        object[] evatTranNo = new object[2];
                        string vatTranNo = string.Empty;
                        // Failures while fetching the number are reported here and leave vatTranNo
                        // empty, so the save step below is skipped rather than aborting the
                        // handler.
                        try
                        {
                            // An empty print template throws `NOT_EMPTY_PRINTS_ID`; the catch
                            // reports it and leaves `vatTranNo` empty.
                            if (this.cboPrints_Id.ComboBox.EditValue.ToString() != string.Empty)
                            {
                                evatTranNo = this.salemanager.GetEVATTranNo();
                                vatTranNo = evatTranNo[0].ToString();
                            }
                            else
                            {
                                throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                            }
                        }
                        catch (Exception fetchException)
                        {
                            base.GARRERIAMain.ExceptionManager.ProcessException(fetchException);
                        }
                        if (vatTranNo != string.Empty)
                        {
                            try
                            {
                                this.salemanager.sale.SetValue("VAT_TRAN_NO", vatTranNo);
                                // Both branches store only the date part; when the number's date
                                // matches the server's current date, the server date is read again
                                // and stored.
                                if (((DateTime) evatTranNo[1]).Date == Functions.GetDateTimeServer(base.GARRERIAMain).Date)
                                {
                                    this.salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(base.GARRERIAMain).Date);
                                    // The transaction date moves with the invoice date only when
                                    // `REPLACE_PR_KEY` is `Guid.Empty`; any other key leaves
                                    // `TRAN_DATE` unchanged.
                                    if (((Guid) this.salemanager.sale.GetValue("REPLACE_PR_KEY")) == Guid.Empty)
                                    {
                                        this.salemanager.sale.SetValue("TRAN_DATE", Functions.GetDateTimeServer(base.GARRERIAMain).Date);
                                    }
                                }
                                else
                                {
                                    this.salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime) evatTranNo[1]).Date);
                                    if (((Guid) this.salemanager.sale.GetValue("REPLACE_PR_KEY")) == Guid.Empty)
                                    {
                                        this.salemanager.sale.SetValue("TRAN_DATE", ((DateTime) evatTranNo[1]).Date);
                                    }
                                }
                                // Saves the number and dates through the manager.
                                this.salemanager.UpdateData();
                            }
                            catch (Exception saveException)
                            {
                                // If the save fails, the form mode is set to `NONE` before the
                                // error is reported.
                                base.Mode = DataMode.NONE;
                                base.GARRERIAMain.ExceptionManager.ProcessException(saveException);
                            }
                        }
                    }
                    else if (!((bool) this.salemanager.GetConfigValue("WAREHOUSE_BALANCE")))
                    {
                        object[] evatTranNo = new object[2];
                        string vatTranNo = string.Empty;
                        try
                        {
                            // An empty print template throws `NOT_EMPTY_PRINTS_ID`, which is
                            // reported and leaves the save skipped.
                            if (this.cboPrints_Id.ComboBox.EditValue.ToString() != string.Empty)
                            {
                                evatTranNo = this.salemanager.GetEVATTranNo();
                                vatTranNo = evatTranNo[0].ToString();
                            }
                            else
                            {
                                throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                            }
                        }
                        catch (Exception fetchException)
                        {
                            base.GARRERIAMain.ExceptionManager.ProcessException(fetchException);
                        }
                        if (vatTranNo != string.Empty)
                        {
                            try
                            {
                                this.salemanager.sale.SetValue("VAT_TRAN_NO", vatTranNo);
                                // As above, only the date part is stored, and `TRAN_DATE` follows
                                // it only when `REPLACE_PR_KEY` is `Guid.Empty`.
                                if (((DateTime) evatTranNo[1]).Date == Functions.GetDateTimeServer(base.GARRERIAMain).Date)
                                {
                                    this.salemanager.sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(base.GARRERIAMain).Date);
                                    if (((Guid) this.salemanager.sale.GetValue("REPLACE_PR_KEY")) == Guid.Empty)
                                    {
                                        this.salemanager.sale.SetValue("TRAN_DATE", Functions.GetDateTimeServer(base.GARRERIAMain).Date);
                                    }
                                }
                                else
                                {
                                    this.salemanager.sale.SetValue("VAT_TRAN_DATE", ((DateTime) evatTranNo[1]).Date);
                                    if (((Guid) this.salemanager.sale.GetValue("REPLACE_PR_KEY")) == Guid.Empty)
                                    {
                                        this.salemanager.sale.SetValue("TRAN_DATE", ((DateTime) evatTranNo[1]).Date);
                                    }
                                }
                                this.salemanager.UpdateData();
                            }
                            catch (Exception saveException)
                            {
                                // A failed save sets the form mode to `NONE`, then reports the
                                // error.
                                base.Mode = DataMode.NONE;
                                base.GARRERIAMain.ExceptionManager.ProcessException(saveException);
                            }
                        }
                    }
                    // Focus returns to the detail grid, and the flag is cleared whether or not a
                    // number was obtained.
                    this.grid.Focus();
                    this.salemanager.is_cap_so = false;
                }
            }
            catch (Exception numberingException)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(numberingException);
            }
        }
    }
}
