/*
 * Handles the purchase form's commands that open or create linked documents, and keeps the detail
 * rows in step with the totals footer. Each "create" command first requires no unsaved data and a
 * valid header row. It then opens the linked document if one exists, or opens a new form and fills
 * it from purchasemanager. The footer handlers take edited totals, rates or tax ids and write them
 * back into purchase_detail. They then call ColumnValueChanged to recompute and UpdateBottom to
 * redraw. Every handler sends exceptions to GARRERIAMain.ExceptionManager instead of letting them
 * escape the event.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;

using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.AccBusiness.Asset;
using GARRERIA.AccReport.Purchase;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Voucher;
using GARRERIA.AccUI.Asset;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Controls;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;

using System.Data;

using GARRERIA.AccReport.Voucher;

namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase : FrmBase2
    {
        /// <summary>
        /// Opens the Xkho sale document linked to this purchase, or creates one from it when none
        /// exists yet.
        /// </summary>
        private void cmdCreateIssue_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only when CheckChanged reports no pending data change and header row 0 is
                // valid, so the linked document is built from saved data; the nested if further
                // skips forms whose TranId is Sale.
                if (CheckChanged() != ChangedStatus.Data && purchasemanager.purchase.IsValidRow(0))
                if (base.TranId != TranIDType.Sale)
                {
                    // A non-null result is the key of an existing linked Xkho transaction, which
                    // is opened as it is rather than duplicated.
                    object row = purchasemanager.GetSaleCorrespondingTransaction(TranIDType.Xkho);
                    if (row != null)
                    {
                        FrmSale frm = new FrmSale(GARRERIAMain, TranIDType.Xkho, row);
                        frm.UpdateBottom();
                        // ShowDialog needs a top-level form, so any MDI parent is cleared before
                        // the form is shown modally; Close after ShowDialog returns releases it.
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        // No linked transaction exists, so a blank Xkho form is opened. NewRecord
                        // must run before CreateSaleTransaction so the copy lands in a fresh
                        // record of the sale form's own manager.
                        FrmSale frm = new FrmSale(GARRERIAMain, string.Empty, TranIDType.Xkho);
                        frm.NewRecord();
                        purchasemanager.CreateSaleTransaction((SaleManager)frm.ObjectManager, true);
                        // Refreshes the new form's footer totals from the detail rows just copied
                        // in.
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Lets the user pick lines from sale-type transactions and appends them as purchase detail
        /// rows, taking header fields from the first pick.
        /// </summary>
        private void cmdSelect_SaleInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a parenthesised, quoted list of transaction ids. The listing form uses it
                // to limit what it shows to these sale-type transactions.
                string strTran_id="('"+TranIDType.ARINVOICE+"','"+TranIDType.Sale+"','"+ TranIDType.Pthuk + "','POS_SALE','POS_SALE_INVOICE')";
                // The current header PR_DETAIL_ID is passed to the listing form as well as the id
                // list.
                FrmSale_Listing frmlist = new FrmSale_Listing(GARRERIAMain, null, "SALE",string.Empty, strTran_id, true,true, purchasemanager.purchase.GetValue("PR_DETAIL_ID").ToString());
                frmlist.ShowDialog();

                // The lines the user picked in the listing come back through tblIssueTran after
                // the dialog closes; with zero rows nothing on this form changes.
                DataTable tbl = frmlist.tblIssueTran;

                if (tbl.Rows.Count > 0)
                {
                    // In NEW mode, blank detail rows are dropped first so the picked lines are not
                    // mixed with empty ones.
                    if (this.Mode == DataMode.NEW) purchasemanager.RemoveEmptyRows();

                    // Header fields come only from the first picked row. When the picks span
                    // several PR_DETAIL_ID values, the header keeps the first one and the user is
                    // warned below.
                    txtPr_Detail_Id.txtID.EditValue = tbl.Rows[0]["PR_DETAIL_ID"];
                    txtPr_Detail_Name.Textbox.EditValue = tbl.Rows[0]["PR_DETAIL_NAME"];                   
                    txtContact_Person.Textbox.EditValue = tbl.Rows[0]["CONTACT_PERSON"];
                    txtAddress.Textbox.EditValue = tbl.Rows[0]["ADDRESS"];
                    txtCurrency_Id.txtID.EditValue = tbl.Rows[0]["CURRENCY_ID"];
                    txtExchange_Rate.NumericTextBox.EditValue = tbl.Rows[0]["EXCHANGE_RATE"];
                    txtExchange_Rate_Extra.NumericTextBox.EditValue = tbl.Rows[0]["EXCHANGE_RATE_EXTRA"];
                    txtVat_Tran_No.Textbox.EditValue = tbl.Rows[0]["VAT_TRAN_NO"];
                    txtVat_Tran_Serie.Textbox.EditValue = tbl.Rows[0]["VAT_TRAN_SERIE"];
                    txtVat_Tran_Date.DateTime.EditValue = tbl.Rows[0]["VAT_TRAN_DATE"];
                    txtPO_Tran_No.txtID.EditValue = tbl.Rows[0]["SO_TRAN_NO"];
                    txtWarehouse_Id.txtID.EditValue = tbl.Rows[0]["WAREHOUSE_ID"];
                  


                    // Refreshes the linked info of the PR_DETAIL_ID and warehouse lookups after
                    // their ids were set directly.
                    txtPr_Detail_Id.UpdateInfoNoLoad();
                    txtWarehouse_Id.UpdateInfo();
                   

                    // Compares each row's trimmed PR_DETAIL_ID with the previous row's. Example:
                    // picks with ids A, A, B set the flag on the third row. The first row never
                    // sets it because sOldPR_Detail_ID starts empty.
                    string sOldPR_Detail_ID= string.Empty;
                    bool IsDifferentPPPP = false;
                    foreach (DataRow rowSelect in tbl.Rows)
                    {
                        if (sOldPR_Detail_ID != string.Empty && sOldPR_Detail_ID != rowSelect["PR_DETAIL_ID"].ToString().Trim())
                        {
                            IsDifferentPPPP = true;
                        }

                        // Each picked line becomes a new detail row, and its quantity, price,
                        // amount, VAT and cost columns are copied over one for one.
                        DataRow row = InsertDetail();
                        row["ITEM_ID"] = rowSelect["ITEM_ID"];
                        row["DESCRIPTION"] = rowSelect["DESCRIPTION"];
                        row["QUANTITY"] = rowSelect["QUANTITY"];
                        row["ITEM_ID"] = rowSelect["ITEM_ID"];                        
                        row["UNIT_ID"] = rowSelect["UNIT_ID"];

                        row["EXPENSE_ID"] = rowSelect["EXPENSE_ID"];
                        row["JOB_ID"] = rowSelect["JOB_ID"];                        

                        row["QUANTITY"] = rowSelect["QUANTITY"];
                        row["QUANTITY_EXTRA"] = rowSelect["QUANTITY_EXTRA"];
                        row["QUANTITY_WH"] = rowSelect["QUANTITY_WH"];
                        row["UNIT_PRICE_ORIG"] = rowSelect["UNIT_PRICE_ORIG"];
                        row["UNIT_PRICE"] = rowSelect["UNIT_PRICE"];
                        row["UNIT_PRICE_WH"] = rowSelect["UNIT_PRICE_WH"];
                        row["COG_UNIT_PRICE"] = rowSelect["COG_UNIT_PRICE"];
                        row["COG_UNIT_PRICE_ORIG"] = rowSelect["COG_UNIT_PRICE_ORIG"];
                        row["COG_AMOUNT"] = rowSelect["COG_AMOUNT"];
                        row["AMOUNT_ORIG"] = rowSelect["AMOUNT_ORIG"];
                        row["AMOUNT"] = rowSelect["AMOUNT"];

                        row["VAT_INCOME_AMOUNT_ORIG"] = rowSelect["VAT_INCOME_AMOUNT_ORIG"];
                        row["VAT_INCOME_AMOUNT"] = rowSelect["VAT_INCOME_AMOUNT"];
                        row["VAT_TAX_ID"] = rowSelect["VAT_TAX_ID"];
                        row["VAT_TAX_RATE"] = rowSelect["VAT_TAX_RATE"];
                        row["VAT_TAX_AMOUNT_ORIG"] = rowSelect["VAT_TAX_AMOUNT_ORIG"];
                        row["VAT_TAX_AMOUNT"] = rowSelect["VAT_TAX_AMOUNT"];
                        row["TOTAL_AMOUNT_ORIG"] = rowSelect["TOTAL_AMOUNT_ORIG"];
                        row["TOTAL_AMOUNT"] = rowSelect["TOTAL_AMOUNT"];
                        row["VAT_TAX_AMOUNT_ORIG"] = rowSelect["VAT_TAX_AMOUNT_ORIG"];
                        row["VAT_TAX_RATE"] = rowSelect["VAT_TAX_RATE"];

                        // Both accounts come from the item's DM_ITEM row, found by ITEM_ID as the
                        // key: ACCOUNT_ID_RETURN and account_id_sale_cost. If the item is not in
                        // that table, both are set to an empty string.
                        row["ACCOUNT_ID_RETURN"] = purchasemanager.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]) != null ? purchasemanager.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"])["ACCOUNT_ID_RETURN"] : string.Empty;
                        row["ACCOUNT_ID"] = purchasemanager.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]) != null ? purchasemanager.GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"])["account_id_sale_cost"] : string.Empty;                       

                        // Lets the manager recompute the row's dependent columns after the bulk
                        // copy.
                        purchasemanager.ColumnValueChanged(row);
                        sOldPR_Detail_ID = rowSelect["PR_DETAIL_ID"].ToString().Trim();
                    }

                    // Refreshes the form once after all rows are added, not once per row.
                    UpdateInfo();
                    if (IsDifferentPPPP)
                    {
                        GARRERIAMessageBox.ShowInfoMessage(GARRERIAMain.MsgManager.Localize("MSG_DIFFERRENCE_PR_DETAIL_ID"));
                    }
                }


                // The listing form is closed only after its table has been read; on an exception
                // this line is skipped.
                frmlist.Close();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Approves the current purchase and then refreshes the form so it shows the new state.
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                purchasemanager.Approve();
                UpdateInfo();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Opens the Nkho warehouse receipt linked to this purchase, or creates one; it has the
        /// same guards and steps as cmdCreateIssue, but the target is a purchase form.
        /// </summary>
        private void cmdCreateWarehouseReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Data && purchasemanager.purchase.IsValidRow(0))
                if (base.TranId != TranIDType.Sale)
                {
                    // A non-null row is an existing Nkho transaction, which is opened instead of a
                    // new one being created.
                    object row = purchasemanager.GetCorrespondingTransaction(TranIDType.Nkho);
                    if (row != null)
                    {
                        FrmPurchase frm = new FrmPurchase(GARRERIAMain, TranIDType.Nkho, row);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        FrmPurchase frm = new FrmPurchase(GARRERIAMain, string.Empty, TranIDType.Nkho);
                        frm.NewRecord();
                        // Copies this purchase into the new Nkho form's manager; NewRecord has
                        // already given it an empty record to fill.
                        purchasemanager.CreatePurchaseTransaction((PurchaseManager)frm.ObjectManager, false, false);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Redraws the footer from purchase_detail. Only visible controls are updated. Amount
        /// fields are column sums, and rate and tax-id fields take the first detail row's value.
        /// </summary>
        public override void UpdateBottom()
        {
            if (txtAmount.Visible)
            {
                txtAmount.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("AMOUNT_ORIG");
            }
            if (txtVat_Tax.Visible)
            {
                txtVat_Tax.txtAmount.EditValue = purchasemanager.purchase_detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
                // The first row's VAT_TAX_ID stands for the whole document, because the footer
                // handlers below write one id into every row.
                txtVat_Tax.txtID.EditValue = purchasemanager.purchase_detail.GetFirstRowValue("VAT_TAX_ID");                
            }
            if (txtImport_Tax.Visible)
            {
                txtImport_Tax.txtAmount.EditValue = purchasemanager.purchase_detail.SumColumn("IMPORT_TAX_AMOUNT_ORIG");
                txtImport_Tax.txtPercent.EditValue = purchasemanager.purchase_detail.GetFirstRowValue("IMPORT_TAX_RATE");                
            }
            if (txtDiscount.Visible)
            {
                txtDiscount.txtAmount.EditValue = purchasemanager.purchase_detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
                txtDiscount.txtPercent.EditValue = purchasemanager.purchase_detail.GetFirstRowValue("DISCOUNT_RATE");                
            }
            
            if (txtCOG_Amount.Visible)
            {
                txtCOG_Amount.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("COG_AMOUNT");
            }
            if (txtPurchase_Cost.Visible)
            {
                txtPurchase_Cost.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("PURCHASE_COST_ORIG");
            }
            if (txtTotal_Amount_Orig.Visible)
            {
                txtTotal_Amount_Orig.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("TOTAL_AMOUNT_ORIG");
            }
            if (txtTotal_Amount.Visible)
            {
                txtTotal_Amount.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("TOTAL_AMOUNT");
            }
            if (txtRemainAmount.Visible)
            {
                // The remaining amount uses the AMOUNT and DISCOUNT_AMOUNT columns rather than the
                // _ORIG ones. Example: AMOUNT sums 1,000 and DISCOUNT_AMOUNT sums 100, so 900 is
                // shown.
                txtRemainAmount.NumericTextBox.EditValue = purchasemanager.purchase_detail.SumColumn("AMOUNT") - purchasemanager.purchase_detail.SumColumn("DISCOUNT_AMOUNT");
            }
        }
        /// <summary>
        /// Applies a footer total the user typed by adding the difference to the first detail row.
        /// Example: discount rows of 10 and 20 sum to 30; typing 50 gives a difference of 20, so
        /// the first row becomes 30 and the sum becomes 50.
        /// </summary>
        private void txtAmountLeave(object sender, EventArgs e)
        {
            try
            {
                string detailVndColumn = string.Empty;
                string detailFrnColumn = string.Empty;
                bool isChanged = false;
                decimal amount = 0;
                // The sender's upper-cased control name picks the pair of detail columns, the
                // changed flag and the typed amount.
                switch (((Control)sender).Name.ToUpper())
                {
                    case "TXTDISCOUNT":
                        detailVndColumn = "DISCOUNT_AMOUNT";
                        detailFrnColumn = "DISCOUNT_AMOUNT_ORIG";
                        isChanged = txtDiscount.IsAmountChanged;
                        amount = (decimal)txtDiscount.txtAmount.EditValue;                        
                        break;
                    // This case never sets isChanged, so it does not reach the redistribution
                    // below.
                    case "TXTPURCHASE_COST":
                        detailVndColumn = "PURCHASE_COST";
                        detailFrnColumn = "PURCHASE_COST_ORIG";
                        amount = Convert.ToDecimal(txtPurchase_Cost.NumericTextBox.EditValue);                        
                        break;
                    case "TXTIMPORT_TAX":
                        detailVndColumn = "IMPORT_TAX_AMOUNT";
                        detailFrnColumn = "IMPORT_TAX_AMOUNT_ORIG";
                        isChanged = txtImport_Tax.IsAmountChanged;
                        amount = (decimal)txtImport_Tax.txtAmount.EditValue;                        
                        break;
                    // No amount or changed flag is set here, so leaving this control changes no
                    // detail row.
                    case "TXTLUX_TAX":
                        detailVndColumn = "LUX_TAX_AMOUNT";
                        detailFrnColumn = "LUX_TAX_AMOUNT_ORIG";
                        break;
                    case "TXTVAT_TAX":
                        detailVndColumn = "VAT_TAX_AMOUNT";
                        detailFrnColumn = "VAT_TAX_AMOUNT_ORIG";
                        isChanged = txtVat_Tax.IsAmountChanged;
                        amount = (decimal)txtVat_Tax.txtAmount.EditValue;
                        
                        // A VAT amount with no VAT tax id is not accepted. The amount is reset to
                        // 0 and marked changed, so the redistribution drives the detail VAT sum to
                        // 0.
                        if (txtVat_Tax.txtID.EditValue.ToString() == string.Empty && amount != decimal.Zero)
                        {
                            txtVat_Tax.txtAmount.EditValue = 0;
                            amount = 0;
                            isChanged = true;

                        }
                        break;
                }
                // Redistributes only when the typed value changed and a header row exists to read
                // the currency from.
                if (isChanged && purchasemanager.purchase.DataTable.Rows.Count > 0)
                {
                    // When the discount percent is 0, the rows' discount amounts are cleared
                    // first. The redistribution below then starts from that cleared state.
                    if (((Control)sender).Name.ToUpper() == "TXTDISCOUNT")
                        if(Convert.ToDecimal(txtDiscount.txtPercent.EditValue) == 0)
                        {
                            purchasemanager.purchase_detail.SetValue("DISCOUNT_AMOUNT",0);
                            purchasemanager.purchase_detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);
                    }

                    // When the header currency differs from the MAIN_CURRENCY system variable, the
                    // typed value is taken as a foreign amount and the _ORIG column is adjusted.
                    // Otherwise the detailVndColumn is adjusted.
                    if (purchasemanager.purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        // newValue is the gap between the typed total and the current column sum;
                        // a zero gap leaves the rows unchanged.
                        decimal newValue = amount - purchasemanager.purchase_detail.SumColumn(detailFrnColumn);

                        if (newValue != decimal.Zero)
                        {
                            DataRow row = purchasemanager.purchase_detail.GetFirstRow();
                            if (row != null)
                            {
                                // Only the first detail row absorbs the gap. The cast assumes that
                                // row holds a decimal, so any other value throws and is handled by
                                // the catch.
                                purchasemanager.purchase_detail.SetValue(row, detailFrnColumn, newValue + (decimal)row[detailFrnColumn]);                              
                                
                                // Recomputes the columns that depend on the adjusted column first,
                                // then the row as a whole, before the footer is redrawn.
                                purchasemanager.ColumnValueChanged(row, detailFrnColumn);
                                purchasemanager.ColumnValueChanged(row);
                            }
                        }

                    }
                    else
                    { 
                        // Same gap calculation as above, but on the main-currency column.
                        decimal newValue = amount - purchasemanager.purchase_detail.SumColumn(detailVndColumn);

                        if (newValue != decimal.Zero)
                        {
                            DataRow row = purchasemanager.purchase_detail.GetFirstRow();
                            if (row != null)
                            {
                                purchasemanager.purchase_detail.SetValue(row, detailVndColumn, newValue + (decimal)row[detailVndColumn]);
                                purchasemanager.ColumnValueChanged(row, detailVndColumn);
                                purchasemanager.ColumnValueChanged(row);
                            }
                        }
                    }
                    // Redraws the footer so it shows the sums after the adjustment.
                    UpdateBottom();

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Writes the footer discount percent into the detail rows when it changed, then lets the
        /// manager recompute the amounts that depend on it.
        /// </summary>
        private void txtDiscount_PercentLeave(object sender, EventArgs e)
        {
            try
            {
                if (txtDiscount.IsPercentChanged)
                {
                    // Sets DISCOUNT_RATE through the two-argument SetValue, which takes no row,
                    // and then recomputes from that column.
                    purchasemanager.purchase_detail.SetValue("DISCOUNT_RATE", txtDiscount.txtPercent.EditValue);
                    purchasemanager.ColumnValueChanged("DISCOUNT_RATE");
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same as the discount handler, but for the import tax rate. Both catch blocks send the
        /// exception to the same handler.
        /// </summary>
        private void txtImport_Tax_PercentLeave(object sender, EventArgs e)
        {
            try
            {
                if (txtImport_Tax.IsPercentChanged)
                {
                    purchasemanager.purchase_detail.SetValue("IMPORT_TAX_RATE", txtImport_Tax.txtPercent.EditValue);

                    purchasemanager.ColumnValueChanged("IMPORT_TAX_RATE");

                    UpdateBottom();
                }
            }
            catch (GARRERIAException fe)
            {
                GARRERIAMain.ExceptionManager.ProcessException(fe);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Applies the VAT tax id typed in the footer to the detail rows, together with its rate.
        /// </summary>
        private void txtVat_Tax_IdLeave(object sender, EventArgs e)
        {
            try
            {
                // ProcessMa must run before IsIdChanged is read, because the comparison is made on
                // the value it processes.
                txtVat_Tax.ProcessMa();
                if (txtVat_Tax.IsIdChanged)
                {
                    // The rate is read from the DM_VAT_TAX row found by the id; if no row matches,
                    // for example when the id is cleared, the rate falls back to 0.
                    DataRow vattax = purchasemanager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
                    object vatTaxRate = 0;
                    if (vattax != null)
                    {
                        vatTaxRate = vattax["vat_tax_rate"];
                    }
                    // The id and the rate are written before ColumnValueChanged so that the tax
                    // amounts are recomputed from the new rate.
                    purchasemanager.purchase_detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    purchasemanager.purchase_detail.SetValue("VAT_TAX_RATE", vatTaxRate);

                    purchasemanager.ColumnValueChanged("VAT_TAX_RATE");

                    UpdateBottom();
                }
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Same as the id-leave handler, but the id comes through ProcessLookup, the lookup path of
        /// the VAT control.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, EventArgs e)
        {
            try
            {
                txtVat_Tax.ProcessLookup();
                if (txtVat_Tax.IsIdChanged)
                {
                    DataRow vattax = purchasemanager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
                    object vatTaxRate = 0;
                    if (vattax != null)
                    {
                        vatTaxRate = vattax["vat_tax_rate"];
                    }
                    purchasemanager.purchase_detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    purchasemanager.purchase_detail.SetValue("VAT_TAX_RATE", vatTaxRate);

                    purchasemanager.ColumnValueChanged("VAT_TAX_RATE");

                    UpdateBottom();
                }
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the voucher linked to this purchase, or asks for a voucher type and creates one
        /// from it.
        /// </summary>
        private void cmdCreateIssueVoucher_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Data && purchasemanager.purchase.IsValidRow(0))
                {
                    // A non-null result holds the voucher's transaction id at [0] and the key
                    // passed to FrmVoucher at [1].
                    object[] row = purchasemanager.GetCorrespondingVoucherTransaction();

                    if (row != null)
                    {
                        FrmVoucher frm = new FrmVoucher(GARRERIAMain, row[0].ToString(), row[1]);

                        frm.UpdateBottom();

                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        // Asks the user for a voucher transaction type, with "KT" and
                        // DebitCredit.CRD passed as filters.
                        FrmGetTranID frmGetTran = new FrmGetTranID(GARRERIAMain, "KT", DebitCredit.CRD, string.Empty);

                        // Through short-circuit evaluation the picker is shown only if its
                        // DialogResult is not already Yes; any other answer from the user creates
                        // nothing.
                        if (frmGetTran.DialogResult == DialogResult.Yes || frmGetTran.ShowDialog() == DialogResult.Yes)
                        {
                            FrmVoucher frm = new FrmVoucher(GARRERIAMain, string.Empty, frmGetTran.TranID);
                            // RestoreRecord runs first, then NewRecord opens a blank record, which
                            // CreateTransactionFromPurchase fills from this form's manager.
                            frm.RestoreRecord();
                            frm.NewRecord();
                            ((VoucherManager)frm.ObjectManager).CreateTransactionFromPurchase(purchasemanager);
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
        /// Spreads an extra cost over the detail lines. The amount and the by-quantity choice come
        /// from the dialog and are applied only when it returns OK.
        /// </summary>
        private void cmdCostDistribution_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPurchaseCostDistribution frm = new FrmPurchaseCostDistribution(GARRERIAMain);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    purchasemanager.PurchaseCostDistribution(frm.amount, frm.ByQuantity);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Opens the asset document linked to this purchase, or creates a TranIDType.Asset one from
        /// it; it has the same guard and order as the voucher command.
        /// </summary>
        private void cmdCreateFA_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Data && purchasemanager.purchase.IsValidRow(0))
                {
                    object[] row = purchasemanager.GetCorrespondingFATransaction();

                    if (row != null)
                    {
                        FrmAsset frm = new FrmAsset(GARRERIAMain, row[0].ToString(), row[1]);

                        frm.UpdateBottom();

                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        // This constructor takes no empty-string argument, unlike the CCDC variant
                        // below.
                        FrmAsset frm = new FrmAsset(GARRERIAMain, TranIDType.Asset);
                        frm.RestoreRecord();
                        frm.NewRecord();
                        ((AssetManager)frm.ObjectManager).CreateTransactionFromPurchase(purchasemanager);
                        frm.UpdateBottom();

                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as cmdCreateFA. It looks up the linked document through
        /// GetCorrespondingFATransaction, and when none is found it creates a CCDC transaction.
        /// </summary>
        private void cmdCreateCCDC_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Data && purchasemanager.purchase.IsValidRow(0))
                {
                    object[] row = purchasemanager.GetCorrespondingFATransaction();

                    if (row != null)
                    {
                        FrmAsset frm = new FrmAsset(GARRERIAMain, row[0].ToString(), row[1]);

                        frm.UpdateBottom();

                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        // A new CCDC asset form is opened, reset by RestoreRecord, given a blank
                        // record and then filled from this purchase before it is shown.
                        FrmAsset frm = new FrmAsset(GARRERIAMain, string.Empty, TranIDType.CCDC);
                        frm.RestoreRecord();
                        frm.NewRecord();
                        ((AssetManager)frm.ObjectManager).CreateTransactionFromPurchase(purchasemanager);
                        frm.UpdateBottom();

                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
