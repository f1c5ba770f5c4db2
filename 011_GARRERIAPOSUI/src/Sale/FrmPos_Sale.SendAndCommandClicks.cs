/*
 * Runs the command buttons of the point-of-sale sale form on the current sale row held in
 * mPos_SaleManager.Pos_Sale. These buttons move a sale through its statuses (DRAFT to CHECKED to
 * approved, and back), assign and release e-invoice numbers, build adjustment sales and receipt
 * vouchers, show the message log, and toggle a ledger view over the grid on F4. Most click
 * handlers first require that CheckChanged() does not report DataChanged or that the sale's STATUS
 * matches, then open a child form modally, close it and refresh the record or refocus the grid.
 * The click handlers pass exceptions to GARRERIAMain.ExceptionManager instead of letting them
 * leave the event. Config values from GetConfigValue, such as USE_EINVOICE and
 * SALE_ADJUST_TRAN_ID, decide which commands do anything.
 */
#region -- Using ---

using System;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.AccUI.Ledger;
using GARRERIA.POSBusiness.Sale;
using GARRERIA.Base.Utilities;
using GARRERIA.AccUI.Sale;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness;
using GARRERIA.POSReport;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using System.Diagnostics;
using System.Data.Common;
using GARRERIA.AccBusiness.Prints;
using GARRERIA.AccUI.Prints;
using GARRERIA.ShareBusiness.Prints;
using Newtonsoft.Json;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.AccUI.Voucher;
using GARRERIA.ShareBusiness.Common;

#endregion

namespace GARRERIA.POSUI.Sale
{
    #region --- FrmPos_Sale ---

    public partial class FrmPos_Sale : FrmBase2
    {
        #region -- Properties --

        /// <summary>
        /// Read-only view of mOk; nothing in this part of the class assigns it.
        /// </summary>
        public bool Ok
        {
            get { return mOk; }
        }

        #region -- Send ZNS Function --

        /// <summary>
        /// Accepts object and casts with as, so the argument must be a ParametersZNS; any other
        /// type leaves rt null and the first field read throws.
        /// </summary>
        private void SendZNS(object frm)
        {
            // Receives any error text from SendZNS through the ref parameter; this method does
            // nothing further with it.
            string err = string.Empty;
            ParametersZNS rt = frm as ParametersZNS;
            // Passes every field of the parameter object through to PrintsExport.SendZNS
            // unchanged.
            PrintsExport.SendZNS(rt.mGARRERIAMain, rt.prDetailId, rt.org_id, rt.verification_code, rt.pr_key, rt.tranclass_id, ref err);
        }

        #endregion

        #region -- Send SMS Function --

        /// <summary>
        /// Same shape as SendZNS: the argument must be a ParametersSms, or rt is null and reading
        /// its fields throws.
        /// </summary>
        private void SendSms(object frm)
        {
            string err = string.Empty;
            ParametersSms rt = frm as ParametersSms;
            // Sends through Pos_SaleManager.ConnectApiSendSmsBh with the sale key, transaction id
            // and organization taken from the parameter object.
            Pos_SaleManager.ConnectApiSendSmsBh(rt.mGARRERIAMain, rt.pr_key, rt.tran_id, rt.organization_id, ref err);
        }

        #endregion

        #endregion

        #region -- Implements Abstract Functions --

        #region -- ReleaseFormLedger --
        /// <summary>
        /// Clearing the field makes the next F4 press in ProcessF4Key take the branch that builds a
        /// new ledger rather than the one that closes it.
        /// </summary>
        public override void ReleaseFormLedger()
        {
            frmledger = null;
        }
        #endregion

        #region -- Process F4 --

        /// <summary>
        /// F4 works as a toggle: if a ledger form is embedded it is closed, otherwise a new one is
        /// embedded over the grid for the current sale.
        /// </summary>
        protected override void ProcessF4Key()
        {
            if (frmledger != null)
            {
                frmledger.Close();
                // Set to null after closing so the next F4 opens a fresh ledger instead of calling
                // Close on a disposed form.
                frmledger = null;
            }
            else
            {
                // Only builds a ledger when row 0 of the sale table is valid, so PR_KEY can be
                // read.
                if (mPos_SaleManager.Pos_Sale.IsValidRow(0))
                {
                    // The ledger is bound to this form's TranId and the current sale's PR_KEY, and
                    // receives this form as its owner argument.
                    frmledger = new FrmLedger(GARRERIAMain, TranId, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"), this);
                    frmledger.Location = new Point(0, 0);
                    // A WinForms form must have TopLevel false before it can be given a control as
                    // Parent; setting Parent on a top-level form throws.
                    frmledger.TopLevel = false;
                    frmledger.TopMost = false;
                    frmledger.ControlBox = false;
                    frmledger.FormBorderStyle = FormBorderStyle.None;
                    frmledger.StartPosition = FormStartPosition.Manual;
                    // Sized once to groupGrid's client area so it covers the grid space; nothing
                    // here resizes it later.
                    frmledger.Size = groupGrid.ClientSize;
                    frmledger.Parent = groupGrid;
                    frmledger.Visible = true;
                    // Sending the grid to the back of groupGrid's z-order lets the embedded ledger
                    // draw on top of it.
                    grid.SendToBack();
                    // Moves keyboard focus into the ledger's grid so the user can work with it at
                    // once.
                    frmledger.FocusGrid();
                }
            }
        }

        #endregion

        #endregion

        #region ---------- Events --

        #region -- btnSelectIssue Click --

        /// <summary>
        /// Opens the invoice selection dialog for the current sale and then refreshes the sale
        /// detail from it.
        /// </summary>
        private void btnSelectIssue_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires that the form is not in EDIT mode, that a row exists with a non-empty
                // PR_KEY, and that TRAN_ID_INVOICE is configured; the && order means PR_KEY is
                // read only after IsValidRow passes.
                if (Mode != DataMode.EDIT && mPos_SaleManager.Pos_Sale.IsValidRow(0)
                    && mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString() != string.Empty
                    && mPos_SaleManager.GetConfigValue("TRAN_ID_INVOICE").ToString() != string.Empty)
                {
                    // Passes the manager's mPos_Sale_Invoice table together with the sale's
                    // PR_DETAIL_ID and PR_KEY, so the dialog works on the same invoice data the
                    // manager holds.
                    Form frm = new FrmPos_Sale_Invoice(GARRERIAMain, mPos_SaleManager.mPos_Sale_Invoice, mPos_SaleManager.GetConfigValue("TRAN_ID_INVOICE").ToString(),
                                                       mPos_SaleManager.Pos_Sale.GetValue("PR_DETAIL_ID").ToString(), mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                    frm.ShowDialog();
                    frm.Close();
                    // Runs whatever the dialog result was, so sale detail is refreshed even when
                    // the user cancels.
                    mPos_SaleManager.UpdateSaleDetail();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region -- Create Receipt Voucher --

        /// <summary>
        /// Opens the receipt voucher that matches this sale, or, when none exists, creates a new
        /// voucher filled from the sale.
        /// </summary>
        private void cmdCreateReceiptVoucher_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing while CheckChanged reports DataChanged for the record.
                if (CheckChanged() != ChangedStatus.DataChanged)
                {
                    if (mPos_SaleManager.Pos_Sale.IsValidRow(0))
                    {
                        // ret[0] goes into the first string slot and ret[1] into the slot that
                        // takes the transaction id in the create branch below.
                        object[] ret = mPos_SaleManager.GetCorrespondingVoucherTransaction();
                        if (ret != null)
                        {
                            FrmVoucher frm = new FrmVoucher(GARRERIAMain, ret[0].ToString(), ret[1]);
                            frm.UpdateBottom();
                            frm.MdiParent = null;
                            frm.ShowDialog();
                            frm.Close();
                        }
                        else
                        {
                            // Asks for a transaction id of type "KT" on the debit side before a
                            // new voucher is created.
                            FrmGetTranID frmTranId = new FrmGetTranID(GARRERIAMain, "KT", DebitCredit.DEB, string.Empty);
                            // If the form already holds DialogResult.Yes after construction, the
                            // || short-circuit skips ShowDialog and uses its TranID directly.
                            if (frmTranId.DialogResult == DialogResult.Yes || frmTranId.ShowDialog() == DialogResult.Yes)
                            {
                                FrmVoucher frm = new FrmVoucher(GARRERIAMain, string.Empty, frmTranId.TranID);
                                // RestoreRecord then NewRecord give the voucher a blank new record
                                // before CreateTransactionFromPosSale fills it from this sale's
                                // manager.
                                frm.RestoreRecord();
                                frm.NewRecord();
                                ((VoucherManager)(frm.ObjectManager)).CreateTransactionFromPosSale(mPos_SaleManager);
                                frm.UpdateBottom();
                                frm.MdiParent = null;
                                frm.ShowDialog();
                                frm.Close();
                            }
                            // Closed on both outcomes, whether or not a voucher was created.
                            frmTranId.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region -- View SMS --

        /// <summary>
        /// Shows the message log for the sale in row 0, or an error box when there is no sale or
        /// the sale has no message.
        /// </summary>
        private void btnViewSMS_Click(object sender, EventArgs e)
        {
            try
            {
                if (mPos_SaleManager.Pos_Sale.DataTable.Rows.Count > 0)
                {
                    // A non-empty result from GetPr_KeySMS for the sale's trimmed PR_KEY is taken
                    // to mean that log entries exist.
                    if (Dm_Pr_Detail_Phone_Log.GetPr_KeySMS(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue(0, "PR_KEY").ToString().Trim()) != string.Empty)
                    {
                        // Filters the log list on POS_NOTIFICATIONS_LOG.FR_KEY equal to the sale's
                        // PR_KEY.
                        Form frm = new FrmPos_Notifications_Log_List(GARRERIAMain, "POS_NOTIFICATIONS_LOG.FR_KEY = '" + mPos_SaleManager.Pos_Sale.GetValue(0, "PR_KEY").ToString().Trim() + "'");
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        // Error box shown when the sale exists but GetPr_KeySMS returned an empty
                        // string.
                        GARRERIAMessageBox.ShowErrorMessage("Hóa đơn không có tin nhắn");
                    }
                }
                else
                {
                    // Error box shown when the sale table has no rows at all.
                    GARRERIAMessageBox.ShowErrorMessage("Không có hóa đơn");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region -- FrmPos_Sale_FormClosed --

        /// <summary>
        /// In IsTongDai mode, when the form closes, resets the session organization to the one
        /// stored for the user if it was changed while the form was open.
        /// </summary>
        private void FrmPos_Sale_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GARRERIAMain.IsTongDai == true)
            {
                // The user id is passed as a parameter rather than placed in the SQL text.
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT ORGANIZATION_ID FROM SEC_USER WHERE USER_ID=@USER_ID");
                GARRERIAMain.DbMain.AddInParameter(cmd, "@USER_ID", System.Data.DbType.String, GARRERIAMain.UserInfo.UserID);
                object org_user = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                // ExecuteScalar returns null when no SEC_USER row matches and DBNull when the
                // column is empty; either case leaves the session organization as it is.
                if (org_user != null && org_user != DBNull.Value)
                {
                    // SetValueOrganization is called only when the stored organization differs
                    // from UserInfo.OrganizationID.
                    if (GARRERIAMain.UserInfo.OrganizationID != org_user.ToString())
                    {
                        FrmSelectOrganization.SetValueOrganization(GARRERIAMain, org_user.ToString());
                    }
                }
            }
        }

        #endregion

        #region -- Approve --
        /// <summary>
        /// Approves only a sale whose STATUS is CHECKED; any other status is ignored without a
        /// message.
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                //Check exitst modify in other client
                if (CheckChanged() != ChangedStatus.DataChanged)
                {
                    if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "CHECKED")
                    {
                        mPos_SaleManager.Approve();
                        // Refreshes the form from the manager after the status change.
                        UpdateInfo();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- UnApprove --
        /// <summary>
        /// Reverses approval for a sale that is POSTED or CHECKED; DRAFT and other statuses are
        /// ignored without a message.
        /// </summary>
        private void cmdUnApprove_Click(object sender, EventArgs e)
        {
            try
            {
                //Check exitst modify in other client
                if (CheckChanged() != ChangedStatus.DataChanged)
                {
                    if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "POSTED" || mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "CHECKED")
                    {
                        mPos_SaleManager.UnApprove();
                        UpdateInfo();
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- Check --

        /// <summary>
        /// Moves a DRAFT sale to checked, only when there are no pending changes.
        /// </summary>
        private void cmdCheck_Click(object sender, EventArgs e)
        {
            try
            {
                //Check exitst modify in other client
                if (CheckChanged() != ChangedStatus.DataChanged)
                {
                    if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "DRAFT")
                    {
                        // EditRecord puts the form in edit mode before Check changes the row, and
                        // UpdateRecord then saves, so the status change goes through the form's
                        // normal save path.
                        EditRecord();
                        mPos_SaleManager.Check();
                        UpdateRecord();
                    }

                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- Create Invoice Sale (xuất hóa đơn) --
        //-----------------------------------------------------------------------------------
        //create invoice sale ĐơnMua/Xuất hóa đơn
        //-----------------------------------------------------------------------------------
        private void cmdMail_Click(object sender, EventArgs e)
        {
            // When e-invoices are on, opens the invoice issue dialog in the mode chosen by the
            // third argument true, either when no VAT number is set yet or when the sale is WAIT;
            // both branches do the same thing.
            try
            {
                // The config value is cast to bool; a value that is not a bool throws, and the
                // catch reports it.
                if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                {
                    if (txtVat_Tran_No.Textbox.EditValue.ToString() == string.Empty)
                    {
                        // Empty detail rows are removed before the issue dialog reads the sale.
                        mPos_SaleManager.RemoveEmptyRows();
                        Form frmIssue = new FrmInvoiceIssue(GARRERIAMain, this, true);
                        frmIssue.ShowDialog();
                        frmIssue.Close();
                        grid.Focus();
                    }
                    else if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "WAIT")
                    {
                        mPos_SaleManager.RemoveEmptyRows();
                        Form frmIssue = new FrmInvoiceIssue(GARRERIAMain, this, true);
                        frmIssue.ShowDialog();
                        frmIssue.Close();
                        grid.Focus();
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        #endregion

        #region -- Process Print Adjusted Invoice (xuất hóa đơn điều chỉnh) --
        //---------------------------------------------------
        //CMD Print Adjust
        //---------------------------------------------------
        private void cmdAdjust_Click(object sender, EventArgs e)
        {
            // Builds an adjustment sale for an issued e-invoice, or opens the adjustment info
            // dialog, depending on the adjustment type the user picks.
            try
            {
                // Reads XML_TYPE from the DM_PRINTS row for the sale's PRINTS_ID; when no row is
                // found, type stays empty and the non-XMLTT78 path is used.
                var Prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", mPos_SaleManager.Pos_Sale.GetValue("PRINTS_ID").ToString());
                string type = string.Empty;
                if (Prints != null)
                {
                    type = Prints["XML_TYPE"].ToString();
                }
                // Every condition must hold: no pending changes, a valid row, this form is not
                // itself the adjust transaction, SALE_ADJUST_TRAN_ID is set, e-invoices are on,
                // CheckPrintsRelease passes for the type, STATUS is not DEL, no replacing invoice
                // exists for this PR_KEY, and this sale's own REPLACE_PR_KEY is the empty Guid.
                if (CheckChanged() != ChangedStatus.DataChanged && mPos_SaleManager.Pos_Sale.IsValidRow(0) && TranId != mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() && mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString() != string.Empty && (bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE") && mPos_SaleManager.CheckPrintsRelease(type) && mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() != "DEL" && !PrintsExport.CheckExitsReplace(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString()) && mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY").ToString() == Guid.Empty.ToString())
                {
                    // XMLTT78 prints also require CheckEInvoicePostCQT to pass, and offer the
                    // PrintAdjust.TT78 list of adjustment types.
                    if (type == "XMLTT78")
                    {
                        if (PrintsExport.CheckEInvoicePostCQT(GARRERIAMain, mPos_SaleManager.Pos_Sale.GetValue("PR_KEY").ToString()))
                        {
                            var frm = new FrmGetAdjust(GARRERIAMain, PrintAdjust.TT78);
                            if (frm.ShowDialog() == DialogResult.Yes)
                            {
                                // The chosen type is stored on this form's manager before any
                                // adjustment sale is built.
                                mPos_SaleManager.adjust_type = frm.txtAdjustID.ComboBox.EditValue.ToString();
                                if (mPos_SaleManager.adjust_type != PrintAdjust.INFO)
                                {
                                    // A new sale form on the adjust transaction id is opened on a
                                    // new record and filled from this sale by the builder that
                                    // matches the type.
                                    var frmsale = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString());
                                    frmsale.NewRecord();
                                    // TAXINFO uses CreateSaleTransactionAdjustInfo, CKTMERROR uses
                                    // CreateSaleTransactionAdjustCKTMERROR, and any other type
                                    // uses CreateSaleTransactionAdjust; each writes into the new
                                    // form's manager.
                                    if (frm.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.TAXINFO)
                                    {
                                        mPos_SaleManager.CreateSaleTransactionAdjustInfo((Pos_SaleManager)frmsale.ObjectManager, true);
                                    }
                                    else if (frm.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.CKTMERROR)
                                    {
                                        mPos_SaleManager.CreateSaleTransactionAdjustCKTMERROR((Pos_SaleManager)frmsale.ObjectManager, true);
                                    }
                                    else { mPos_SaleManager.CreateSaleTransactionAdjust((Pos_SaleManager)frmsale.ObjectManager, true); }
                                    // Copies the chosen type into the new form's adjust-type combo
                                    // so it shows the same type.
                                    frmsale.txtAdjust_Type.ComboBox.EditValue = frm.txtAdjustID.ComboBox.EditValue.ToString();
                                    frmsale.UpdateBottom();
                                    frmsale.MdiParent = null;
                                    frmsale.ShowDialog();
                                    frmsale.Close();
                                }
                                else
                                {
                                    // The INFO type opens FrmSale_Adjust_Info for this sale's
                                    // PR_KEY instead of creating a new sale.
                                    Form frmadjust = new FrmSale_Adjust_Info(GARRERIAMain, true, true, (Guid)mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                                    frmadjust.ShowDialog();
                                    frmadjust.Close();
                                    // Reloads the record by PR_KEY after the dialog so the form
                                    // shows what is stored.
                                    mPos_SaleManager.LoadRecordWithPrkey(mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                                }
                            }
                            frm.Close();
                        }
                    }
                    else
                    {
                        // Other print types use the PrintAdjust.ASC list and skip the CQT check.
                        var frm = new FrmGetAdjust(GARRERIAMain, PrintAdjust.ASC);
                        if (frm.ShowDialog() == DialogResult.Yes)
                        {
                            mPos_SaleManager.adjust_type = frm.txtAdjustID.ComboBox.EditValue.ToString();
                            if (mPos_SaleManager.adjust_type != PrintAdjust.INFO)
                            {
                                // Unlike the XMLTT78 path, this looks first for an existing
                                // adjustment sale and opens it instead of creating a second one.
                                var Correspondingtran = mPos_SaleManager.GetCorrespondingTransactionAdjiust(mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString());
                                // A null result or one whose text is empty counts as no existing
                                // adjustment.
                                if (Correspondingtran != null && Correspondingtran.ToString() != string.Empty)
                                {
                                    var frmsale = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString(), Correspondingtran);
                                    frmsale.UpdateBottom();
                                    frmsale.MdiParent = null;
                                    frmsale.ShowDialog();
                                    frmsale.Close();
                                }
                                else
                                {
                                    var frmsale = new FrmPos_Sale(GARRERIAMain, mPos_SaleManager.GetConfigValue("SALE_ADJUST_TRAN_ID").ToString());
                                    frmsale.NewRecord();
                                    // This path has no CKTMERROR case: a CKTMERROR choice here
                                    // goes to the generic CreateSaleTransactionAdjust.
                                    if (frm.txtAdjustID.ComboBox.EditValue.ToString() == PrintAdjust.TAXINFO)
                                    {
                                        mPos_SaleManager.CreateSaleTransactionAdjustInfo((Pos_SaleManager)frmsale.ObjectManager, true);
                                    }
                                    else { mPos_SaleManager.CreateSaleTransactionAdjust((Pos_SaleManager)frmsale.ObjectManager, true); }
                                    frmsale.txtAdjust_Type.ComboBox.EditValue = frm.txtAdjustID.ComboBox.EditValue.ToString();
                                    frmsale.UpdateBottom();
                                    frmsale.MdiParent = null;
                                    frmsale.ShowDialog();
                                    frmsale.Close();
                                }
                            }
                            else
                            {
                                // Same INFO handling as the XMLTT78 path: edit the info, then
                                // reload the record.
                                Form frmadjust = new FrmSale_Adjust_Info(GARRERIAMain, true, true, (Guid)mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                                frmadjust.ShowDialog();
                                frmadjust.Close();
                                mPos_SaleManager.LoadRecordWithPrkey(mPos_SaleManager.Pos_Sale.GetValue("PR_KEY"));
                            }
                        }
                        frm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- CMD Add Tax (cấp số) --

        /// <summary>
        /// Assigns an e-invoice number to a CHECKED sale that has no VAT number yet, then saves the
        /// number and its date.
        /// </summary>
        private void cmdAddTax_Click(object sender, EventArgs e)
        {
            try
            {
                if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                {

                    // Requires both an empty VAT number box and STATUS CHECKED; otherwise nothing
                    // happens.
                    if (txtVat_Tran_No.Textbox.EditValue.ToString() == string.Empty && mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "CHECKED")
                    {
                        // is_cap_so stays true on the manager while the number is assigned and is
                        // set back to false after the branch below.
                        mPos_SaleManager.is_cap_so = true;
                        //Remove All empty rows
                        mPos_SaleManager.RemoveEmptyRows();
                        // The number is assigned when the attach-tax box is checked or when
                        // WAREHOUSE_BALANCE is false; the two branches are the same. With the box
                        // unchecked and WAREHOUSE_BALANCE true, no number is assigned.
                        if (chkIs_Attach_Tax.CheckBox.Checked)
                        {
                            //Get E-VAT-TRAN_NO
                            string vat_tran_no = string.Empty;
                            // rt is replaced by GetEVATTranNo's result; rt[0] is the number and
                            // rt[1] its date.
                            object[] rt = new object[2];
                            try
                            {
                                if (cboPrints_Id.ComboBox.EditValue.ToString() != string.Empty)
                                {
                                    rt = mPos_SaleManager.GetEVATTranNo();
                                    vat_tran_no = rt[0].ToString();
                                }
                                else
                                {
                                    // The exception is caught just below, so with no print series
                                    // vat_tran_no stays empty, the save is skipped, and the method
                                    // goes on to refocus the grid.
                                    throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                            if (vat_tran_no != string.Empty)
                            {
                                try
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_NO", vat_tran_no);
                                    // If the returned date is today on the server clock, the
                                    // server's date is stored, otherwise the returned date; for
                                    // example, a number dated the day before gives that day to
                                    // VAT_TRAN_DATE. The two branches store the same day, and the
                                    // first reads the server time again.
                                    if (((DateTime)rt[1]).Date == Functions.GetDateTimeServer(GARRERIAMain).Date)
                                    {
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        // TRAN_DATE moves to the invoice date only when
                                        // REPLACE_PR_KEY is the empty Guid, so a replacing sale
                                        // keeps its own transaction date.
                                        if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            mPos_SaleManager.Pos_Sale.SetValue("TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        }
                                    }
                                    else
                                    {
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)rt[1]).Date);
                                        if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            mPos_SaleManager.Pos_Sale.SetValue("TRAN_DATE", ((DateTime)rt[1]).Date);
                                        }
                                    }

                                    // Saves the number and dates; on failure Mode is set back to
                                    // NONE before the error is reported.
                                    mPos_SaleManager.UpdateData();
                                }
                                catch (Exception ex)
                                {
                                    Mode = DataMode.NONE;
                                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                                }
                            }
                        }
                        else if (!(bool)mPos_SaleManager.GetConfigValue("WAREHOUSE_BALANCE"))
                        {
                            //Get E-VAT-TRAN_NO
                            string vat_tran_no = string.Empty;
                            // Same steps as the attach-tax branch above, used when
                            // WAREHOUSE_BALANCE is false.
                            object[] rt = new object[2];
                            try
                            {
                                if (cboPrints_Id.ComboBox.EditValue.ToString() != string.Empty)
                                {
                                    rt = mPos_SaleManager.GetEVATTranNo();
                                    vat_tran_no = rt[0].ToString();
                                }
                                else
                                {
                                    throw new GARRERIAException("NOT_EMPTY_PRINTS_ID");
                                }
                            }
                            catch (Exception ex)
                            {
                                GARRERIAMain.ExceptionManager.ProcessException(ex);
                            }
                            if (vat_tran_no != string.Empty)
                            {
                                try
                                {
                                    mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_NO", vat_tran_no);
                                    if (((DateTime)rt[1]).Date == Functions.GetDateTimeServer(GARRERIAMain).Date)
                                    {
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            mPos_SaleManager.Pos_Sale.SetValue("TRAN_DATE", Functions.GetDateTimeServer(GARRERIAMain).Date);
                                        }
                                    }
                                    else
                                    {
                                        mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_DATE", ((DateTime)rt[1]).Date);
                                        if ((Guid)mPos_SaleManager.Pos_Sale.GetValue("REPLACE_PR_KEY") == Guid.Empty)
                                        {
                                            mPos_SaleManager.Pos_Sale.SetValue("TRAN_DATE", ((DateTime)rt[1]).Date);
                                        }
                                    }
                                    // Saves the assigned number and dates in the same way as the
                                    // branch above.
                                    mPos_SaleManager.UpdateData();
                                }
                                catch (Exception ex)
                                {
                                    // Resets Mode to NONE on a failed save so the form does not
                                    // remain in an edit state.
                                    Mode = DataMode.NONE;
                                    GARRERIAMain.ExceptionManager.ProcessException(ex);
                                }
                            }
                        }
                        grid.Focus();
                        // Cleared after either branch; not reached if an exception reaches the
                        // outer catch.
                        mPos_SaleManager.is_cap_so = false;
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion

        #region -- Cmd Issue Invoice - cấp số hóa đơn --
        /// <summary>
        /// Releases an e-invoice that already has a VAT number, when the status combo is neither
        /// WAIT nor UNPOSTED.
        /// </summary>
        private void cmdReleaseInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
                {
                    if (txtVat_Tran_No.Textbox.EditValue.ToString() != string.Empty)
                    {
                        if (cboStatus.ComboBox.EditValue.ToString() != "WAIT" && cboStatus.ComboBox.EditValue.ToString() != "UNPOSTED")
                        {
                            string type = string.Empty;
                            // Reads the print series from the combo rather than from the row;
                            // cboPrints_Id_ComboChange keeps the two the same when a series is
                            // picked.
                            var Prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", cboPrints_Id.ComboBox.EditValue.ToString());
                            if (Prints != null)
                            {
                                type = Prints["XML_TYPE"].ToString();
                            }
                            // For XMLTT78, CheckPrintsToRelease decides; for other types, at least
                            // one sale print must be valid on the VAT date.
                            if (type == "XMLTT78")
                            {
                                if (mPos_SaleManager.CheckPrintsToRelease())
                                {
                                    mPos_SaleManager.RemoveEmptyRows();
                                    // The two-argument FrmInvoiceIssue constructor is used here,
                                    // unlike cmdMail_Click, which passes true as a third argument.
                                    Form frmIssue = new FrmInvoiceIssue(GARRERIAMain, this);
                                    frmIssue.ShowDialog();
                                    frmIssue.Close();
                                    grid.Focus();
                                }
                            }
                            else
                            {
                                // The cast needs a date in the VAT date box; an empty box throws,
                                // and the catch reports it.
                                if (mPos_SaleManager.GetSalePrints((DateTime)txtVat_Tran_Date.DateTime.EditValue).Count > 0)
                                {
                                    mPos_SaleManager.RemoveEmptyRows();
                                    Form frmIssue = new FrmInvoiceIssue(GARRERIAMain, this);
                                    frmIssue.ShowDialog();
                                    frmIssue.Close();
                                    grid.Focus();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }
        #endregion

        #region -- Cmd Add Wait - duyệt hóa đơn chờ hàng --
        /// <summary>
        /// Calls AddWait with no status or change check here and then refreshes the form.
        /// </summary>
        private void cmdAddWait_Click(object sender, EventArgs e)
        {
            try
            {
                mPos_SaleManager.AddWait();
                UpdateInfo();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }
        #endregion

        #region -- Combo prints Change --
        /// <summary>
        /// Copies the series and template of the chosen DM_PRINTS row into the text boxes and into
        /// the sale row.
        /// </summary>
        private void cboPrints_Id_ComboChange(object sender, EventArgs e)
        {
            var Sequence = cboPrints_Id.ComboBox.EditValue.ToString();
            var Prints = ObjectBase.GetRowByID(GARRERIAMain, "DM_PRINTS", "PRINTS_ID", Sequence);
            // PRINTS_ID is written to the row only when the lookup finds a row.
            if (Prints != null)
            {
                txtVat_Tran_Serie.Textbox.EditValue = Prints["PRINTS_SERIE"];
                txtTemplate_Serie.Textbox.EditValue = Prints["TEMPLATE_PRINTS"];
                mPos_SaleManager.Pos_Sale.SetValue("PRINTS_ID", Sequence);
                mPos_SaleManager.Pos_Sale.SetValue("VAT_TRAN_SERIE", Prints["PRINTS_SERIE"].ToString());
                mPos_SaleManager.Pos_Sale.SetValue("TEMPLATE_SERIE", Prints["TEMPLATE_PRINTS"].ToString());
            }
            else
            {
                // An unknown or empty choice clears only the two text boxes; the row's PRINTS_ID,
                // VAT_TRAN_SERIE and TEMPLATE_SERIE keep their earlier values.
                txtVat_Tran_Serie.Textbox.EditValue = string.Empty;
                txtTemplate_Serie.Textbox.EditValue = string.Empty;
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
