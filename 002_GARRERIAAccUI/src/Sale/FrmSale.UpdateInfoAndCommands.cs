/*
 * Code-behind for the sale form that syncs the screen with the loaded sale and handles several
 * toolbar and field events. UpdateInfo refreshes the lookup controls and enables commands by the
 * header row's STATUS and the form's Mode. When e-invoicing is configured, it then locks VAT
 * fields, header groups, grid columns and context-menu items by comparing the document's VAT date
 * with the organization's start VAT date. The create handlers open a linked FrmSale modally,
 * either loading an existing corresponding transaction or filling a new one through
 * SaleManager.CreateSaleTransaction. F4 toggles a ledger form embedded over the grid, and
 * ReleaseFormLedger clears the reference it keeps.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccUI.Ledger;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.POSBusiness;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors.Repository;
using log4net;


namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        #region Load / Save / Update
        /// <summary>
        /// Rebuilds enabled and visible states after a load, save or mode change. The order
        /// matters: lookups refresh first, then the status rules, then the mode rules (which
        /// override some status results), then GridChanged, and the e-invoice rules run last so
        /// their locks win.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtCurrency_Id.UpdateInfo(); // Should be at second one.
            txtPr_Detail_Id.UpdateInfoNoLoad();
            txtTax_Office_Id.UpdateInfo();
            txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
            txtWarehouse_Id.UpdateInfo();
            txtWarehouse_Id_Receive.UpdateInfo();
            txtMarket_Id.UpdateInfo();
            txtItem_Op_Id.UpdateInfo();
            txtItem_Source_Id.UpdateInfo();
            txtShipping_Method_Id.UpdateInfo();
            txtVehicle_Id.UpdateInfo();
            txtEmployee_Id.UpdateInfo();
            txtEmployee_Id1.UpdateInfo();
            txtOrganization_ID.UpdateInfo();

            // Every header-row read below is guarded by this count, because GetValue and Rows[0]
            // need a loaded header row. With no row, approval, receipt voucher and the exchange
            // rate are all turned off.
            if (this.salemanager.sale.DataTable.Rows.Count > 0)
            {
                // A document in a currency other than the MAIN_CURRENCY system variable needs a
                // manual exchange rate. For example, a foreign-currency sale enables
                // txtExchange_Rate and calls ShowHideNte(true), while a main-currency sale
                // disables both.
                if (salemanager.sale.DataTable.Rows[0]["CURRENCY_ID"].ToString() !=
                    this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                {
                    this.txtExchange_Rate.Enabled = true;
                    ShowHideNte(true);
                }
                else
                {
                    this.txtExchange_Rate.Enabled = false;
                    ShowHideNte(false);
                }
                // The free-text customer name is editable only when the selected partner is the
                // configured generic customer.
                if (txtPr_Detail_Id.txtID.EditValue.ToString() ==
                    this.GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    this.txtPr_Detail_Name.Enabled = true;
                   
                }

                // DRAFT, CHECKED and WAIT are the states that can still be approved. Any other
                // status is treated as approved, so approval is off and follow-up commands depend
                // on whether the status is UNPOSTED.
                if (this.salemanager.sale.GetValue("STATUS").ToString() == "DRAFT" || this.salemanager.sale.GetValue("STATUS").ToString() == "CHECKED" || this.salemanager.sale.GetValue("STATUS").ToString() == "WAIT")
                {

                    this.cmdApprove.Enabled = true;
                    this.cmdCreateReceiptVoucher.Enabled = false;
                }
                else
                {
                    this.cmdApprove.Enabled = false;
                    this.cmdCreateReceiptVoucher.Enabled = true;
                    // UNPOSTED shuts off unapprove, adjust, receipt voucher, wait, capsohd and
                    // invoice release. Any other approved status turns all six on.
                    if (this.salemanager.sale.GetValue("STATUS").ToString() == "UNPOSTED")
                    {
                        this.cmdUnApprove.Enabled = false;
                        this.cmdAdjust.Enabled = false;
                        this.cmdCreateReceiptVoucher.Enabled = false;
                        this.cmdAddWait.Enabled = false;
                        this.btnCapsohd.Enabled = false;
                        this.cmdReleaseInvoice.Enabled = false;
                    }
                    else
                    {
                        this.cmdUnApprove.Enabled = true;
                        this.cmdAdjust.Enabled = true;
                        this.cmdCreateReceiptVoucher.Enabled = true;
                        this.cmdAddWait.Enabled = true;
                        this.btnCapsohd.Enabled = true;
                        this.cmdReleaseInvoice.Enabled = true;
                    }
                }

            }
            else
            {
            this.cmdApprove.Enabled = false;
            this.txtExchange_Rate.Enabled = false;
            this.cmdCreateReceiptVoucher.Enabled = false;
            ShowHideNte(false);
            }
            UpdateStatus();

            // Outside READ mode, issue selection is allowed and wait, capsohd and invoice release
            // are forced off, overriding the status results above. In READ mode those three are
            // recomputed: they are enabled unless the loaded row is UNPOSTED, and an empty table
            // counts as not UNPOSTED.
            if (this.Mode != DataMode.READ && this.Mode != DataMode.READ)
            {
                this.cmdSelectIssue.Enabled = true;
                this.cmdAddWait.Enabled = false;
                this.btnCapsohd.Enabled = false;
                this.cmdReleaseInvoice.Enabled = false;
            }
            else
            {
                this.cmdSelectIssue.Enabled = false;
                bool isUnposted = this.salemanager.sale.DataTable.Rows.Count > 0 && this.salemanager.sale.GetValue("STATUS").ToString() == "UNPOSTED";
                this.cmdAddWait.Enabled = !isUnposted;
                this.btnCapsohd.Enabled = !isUnposted;
                this.cmdReleaseInvoice.Enabled = !isUnposted;
            }
            GridChanged();

            // USE_EINVOICE is read as a bool. The whole e-invoice block is skipped when it is
            // false.
            if ((bool)salemanager.GetConfigValue("USE_EINVOICE"))
            {
                // DM_ORGANIZATION_MAPPING supplies a START_VAT_DATE for each organization.
                // Rows.Find searches by the table's primary key using the document's
                // ORGANIZATION_ID.
                DataTable dtOrgMapping = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING");
                DataRow rowOrg = null;
                // startVatDate stays at MinValue when the organization has no mapping row or a
                // null START_VAT_DATE. In that case the "!= MinValue" tests below fail, and the
                // VAT fields stay editable.
                DateTime startVatDate = DateTime.MinValue;
                if (this.Mode == DataMode.NEW)
                {
                    rowOrg = dtOrgMapping.Rows.Find(salemanager.sale.GetValue("ORGANIZATION_ID"));
                    if (rowOrg != null && rowOrg["START_VAT_DATE"] != DBNull.Value)
                    {
                        startVatDate = Convert.ToDateTime(rowOrg["START_VAT_DATE"]);
                    }

                    // In a new document whose VAT_TRAN_DATE is on or after the organization's
                    // start date, the VAT number, date and serie are locked, but the header and
                    // every grid column stay editable. For example, a start on day 1 and a VAT
                    // date on day 15 takes this branch, while a VAT date on day 0 takes the else
                    // branch.
                    if (Convert.ToDateTime(salemanager.sale.GetValue("VAT_TRAN_DATE")) >= startVatDate && startVatDate != DateTime.MinValue)
                    {
                        this.txtVat_Tran_No.Enabled = false;
                        this.txtVat_Tran_Date.Enabled = false;
                        this.txtVat_Tran_Serie.Enabled = false;


                        this.grid.ViewGrid.OptionsBehavior.Editable = true;
                        this.groupHeader.Enabled = true;
                        for (int i = 0; i < this.grid.ViewGrid.Columns.Count; i++)
                        {
                            this.grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = true;
                        }
                        return;
                    }
                    else
                    {
                        this.txtVat_Tran_No.Enabled = true;
                        this.txtVat_Tran_Date.Enabled = true;
                        this.txtVat_Tran_Serie.Enabled = true;


                        this.grid.ViewGrid.OptionsBehavior.Editable = true;
                        this.groupHeader.Enabled = true;
                        return;
                    }
                }
                else if (this.Mode == DataMode.EDIT)
                {
                    rowOrg = dtOrgMapping.Rows.Find(salemanager.sale.GetValue("ORGANIZATION_ID"));
                    if (rowOrg != null && rowOrg["START_VAT_DATE"] != DBNull.Value)
                    {
                        startVatDate = Convert.ToDateTime(rowOrg["START_VAT_DATE"]);
                    }

                    // In EDIT mode the lock rules apply only when the VAT date is on or after the
                    // start date and the status is not WAIT. A WAIT document always falls through
                    // to the fully editable branch.
                    if (Convert.ToDateTime(salemanager.sale.GetValue("VAT_TRAN_DATE")) >= startVatDate && startVatDate != DateTime.MinValue && salemanager.sale.GetValue("STATUS").ToString() != "WAIT" )
                    {
                        this.txtVat_Tran_No.Enabled = false;
                        // Users listed in the USER_EDIT_SALE_LIST system variable, as matched by
                        // Functions.InListAbsolute, may still change the VAT date and the
                        // transaction number. All other users have both locked.
                        if (Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_EDIT_SALE_LIST").ToString()))
                        {
                            this.txtVat_Tran_Date.Enabled = true;
                            this.txtTran_No.Enabled = true;
                        }
                        else
                        {
                            this.txtVat_Tran_Date.Enabled = false;
                            this.txtTran_No.Enabled = false;
                        }
                        
                        this.txtVat_Tran_Serie.Enabled = false;

                        // When CheckIsExistUseSeri returns true, the strict lock applies. VAT and
                        // voucher groups open only for listed users, payment, employee, partner,
                        // currency and exchange-rate inputs are closed, and warehouse and the
                        // SO/SII numbers stay open.
                        if (salemanager.CheckIsExistUseSeri())//dang dung phat hanh roi, khong cho sua ma hoa
                        {
                            if (Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_EDIT_SALE_LIST").ToString()))
                            {
                                this.groupVat.Enabled = true;
                                this.groupVoucher.Enabled = true;
                            }
                            else
                            {
                                this.groupVat.Enabled = false;
                                this.groupVoucher.Enabled = false;
                            }


                            this.groupPayment.Enabled = false;
                            this.groupEmployee.Enabled = false;
                            this.groupPr_Detail.Enabled = false;
                            this.txtWarehouse_Id.Enabled = true;
                            this.txtCurrency_Id.Enabled = false;
                            this.txtExchange_Rate.Enabled = false;
                            this.txtExchange_Rate_Extra.Enabled = false;
                            this.txtSO_Tran_No.Enabled = true;
                            this.txtSII_Tran_No.Enabled = true;


                            this.grid.ViewGrid.OptionsBehavior.Editable = true;


                            // The grid view stays editable, but each column is editable only if
                            // its upper-cased Name is found in the COLUMNS_EDIT_EINVOICE config
                            // list. An empty or blank list locks every column.
                            for (int i = 0; i < this.grid.ViewGrid.Columns.Count; i++)
                            {
                                if (ObjectManager.GetConfigValue("COLUMNS_EDIT_EINVOICE").ToString().Trim() != string.Empty)
                                {
                                    if (Functions.InListAbsolute(this.grid.ViewGrid.Columns[i].Name.ToUpper(), ObjectManager.GetConfigValue("COLUMNS_EDIT_EINVOICE").ToString().Trim().ToUpper()))
                                    {
                                        this.grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = true;
                                    }
                                    else
                                    {
                                        this.grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = false;
                                    }
                                }
                                else
                                {
                                    this.grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = false;
                                }
                            }


                            // Every context-menu item on the grid is disabled in this locked
                            // state. The fully editable EDIT branch below re-enables them.
                            for (int i = 0; i < this.GridContextMenu.LinksPersistInfo.Count; i++)
                            {
                                this.GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                            }
                            return;
                        }
                        else
                        {
                            // Without CheckIsExistUseSeri, the VAT fields and header groups are
                            // reopened even though the VAT date is past the start date. The
                            // context menu is not touched here, so it keeps whatever state it had.
                            this.txtVat_Tran_No.Enabled = true;
                            this.txtVat_Tran_Date.Enabled = true;
                            this.txtVat_Tran_Serie.Enabled = true;

                            this.groupVoucher.Enabled = true;
                            this.groupVat.Enabled = true;
                            this.groupPayment.Enabled = true;
                            this.groupEmployee.Enabled = true;
                            this.groupPr_Detail.Enabled = true;
                            this.txtWarehouse_Id.Enabled = true;
                            this.txtCurrency_Id.Enabled = true;
                            this.txtExchange_Rate.Enabled = true;
                            this.txtExchange_Rate_Extra.Enabled = true;
                            this.txtSO_Tran_No.Enabled = true;
                            this.txtSII_Tran_No.Enabled = true;


                            this.grid.ViewGrid.OptionsBehavior.Editable = true;
                            return;
                        }
                    }
                    else
                    {
                        // This branch covers EDIT documents before the start date, with no start
                        // date, or in WAIT status. It reopens all header inputs (including the
                        // contract group) and the grid context menu.
                        this.txtVat_Tran_No.Enabled = true;
                        this.txtVat_Tran_Date.Enabled = true;
                        this.txtVat_Tran_Serie.Enabled = true;

                        this.groupVoucher.Enabled = true;
                        this.groupVat.Enabled = true;
                        this.groupPayment.Enabled = true;
                        this.groupEmployee.Enabled = true;
                        this.groupPr_Detail.Enabled = true;
                        this.groupContract.Enabled = true;
                        this.txtWarehouse_Id.Enabled = true;
                        this.txtCurrency_Id.Enabled = true;
                        this.txtExchange_Rate.Enabled = true;
                        this.txtExchange_Rate_Extra.Enabled = true;
                        this.txtSO_Tran_No.Enabled = true;
                        this.txtSII_Tran_No.Enabled = true;


                        this.grid.ViewGrid.OptionsBehavior.Editable = true;


                        for (int i = 0; i < this.GridContextMenu.LinksPersistInfo.Count; i++)
                        {
                            this.GridContextMenu.LinksPersistInfo[i].Item.Enabled = true;
                        }
                        return;
                    }
                }
                else
                {
                    // In any mode other than NEW or EDIT, the e-invoice path makes the header,
                    // grid and context menu read-only.
                    this.groupHeader.Enabled = false;
                    this.grid.ViewGrid.OptionsBehavior.Editable = false;


                    for (int i = 0; i < this.GridContextMenu.LinksPersistInfo.Count; i++)
                    {
                        this.GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                    }
                }
            }
        }

        private void UpdateStatus()
        {
        }
        /// <summary>
        /// Opens the internal-transfer document linked to this sale. It runs only when CheckChanged
        /// reports no error and a header row exists.
        /// </summary>
        private void cmdCreateInternalTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Error && this.salemanager.sale.IsValidRow(0))
                {
                    // A non-null result is the existing linked transaction, which is opened in a
                    // modal FrmSale. When the result is null, a new internal-transfer form is
                    // started and filled from this sale instead.
                    Object objTranNo = salemanager.GetCorrespondingTransaction(TranIDType.InternalTransfer);
                    if (objTranNo != null)
                    {
                        FrmSale frm = new FrmSale(base.GARRERIAMain, TranIDType.InternalTransfer, objTranNo);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        FrmSale frm = new FrmSale(base.GARRERIAMain, string.Empty, TranIDType.InternalTransfer);
                        // NewRecord must run before CreateSaleTransaction so the target form's
                        // SaleManager has a fresh record to fill. UpdateBottom then refreshes that
                        // form before it is shown modally with no MDI parent.
                        frm.NewRecord();
                        this.salemanager.CreateSaleTransaction(frm.ObjectManager as SaleManager, false);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Creates or opens the sale of the type named by the SALE_TRAN_ID_TO_CREATE config value.
        /// The guard skips the action when that value is empty or equals this form's own TranId, so
        /// a form never spawns a document of its own type.
        /// </summary>
        private void cmdCreateSale_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Error && salemanager.sale.IsValidRow(0) && this.TranId != salemanager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString() && salemanager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString() != string.Empty)
                {
                    Object objTranNo = salemanager.GetCorrespondingTransaction(salemanager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString());
                    if (objTranNo != null)
                    {
                        FrmSale frm = new FrmSale(base.GARRERIAMain, salemanager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString(), objTranNo);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                    else
                    {
                        FrmSale frm = new FrmSale(base.GARRERIAMain, string.Empty, salemanager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString());
                        frm.NewRecord();
                        // This call passes true as the second argument, whereas the
                        // internal-transfer handler passes false for the same target-filling step.
                        salemanager.CreateSaleTransaction(frm.ObjectManager as SaleManager, true);
                        frm.UpdateBottom();
                        frm.MdiParent = null;
                        frm.ShowDialog();
                        frm.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Expands the bill of materials for the chosen job and quantity. Convert.ToDecimal turns a
        /// null quantity into 0, so an empty or zero quantity, or an empty job id, does nothing.
        /// </summary>
        private void cmdGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJob_Id.txtID.EditValue.ToString() != string.Empty && Convert.ToDecimal(txtQuantity.NumericTextBox.EditValue) != 0)
                {
                    salemanager.GenerateBOM(txtJob_Id.txtID.EditValue.ToString(), Convert.ToDecimal(txtQuantity.NumericTextBox.EditValue));
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Recomputes the amount still to pay as the detail TOTAL_AMOUNT sum minus the deposit. For
        /// example, totals of 1,000 with a deposit of 300 gives 700. It is skipped when either
        /// field is hidden.
        /// </summary>
        private void txtDeposit_Amount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtDeposit_Amount.Visible && txtToPaidAmount.Visible)
                {
                    txtToPaidAmount.NumericTextBox.EditValue = salemanager.sale_detail.SumColumn("TOTAL_AMOUNT") - Convert.ToDecimal(txtDeposit_Amount.NumericTextBox.EditValue);
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Only a changed rate is processed. EndCurrentEdit first pushes the bound edit into the
        /// sale DataTable, so ColumnValueChanged recalculates from the new rate rather than the old
        /// one.
        /// </summary>
        private void txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            if ((sender as GARRERIANumericCom).IsChanged)
            {
                this.BindingContext[salemanager.sale.DataSet, salemanager.sale.TableName].EndCurrentEdit();
                this.salemanager.ColumnValueChanged();
            }
        }

        /// <summary>
        /// Only NEW or EDIT mode writes the chosen payment term into row 0 of the first managed
        /// object. The payment date is recomputed only when the transaction date, term and payment
        /// date controls are all visible.
        /// </summary>
        private void txtPayment_Term_Id_ComboChange(object sender, EventArgs e)
        {
            try
            {
                if (this.Mode == DataMode.NEW || this.Mode == DataMode.EDIT)
                {
                    if (txtPayment_Term_Id.ComboBox.EditValue != null)
                    {
                        ObjectManager.ObjectList[0].SetValue(0, "PAYMENT_TERM_ID", txtPayment_Term_Id.ComboBox.EditValue);
                        if (txtTran_Date.Visible && txtPayment_Term_Id.Visible && txtPayment_Date.Visible)
                        {
                            this.salemanager.SetPaymentDate();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// A changed transaction date is committed to the sale table first, then the payment date
        /// and the extra exchange rate are recomputed from it. The extra rate reads the new date
        /// from the date editor's EditValue.
        /// </summary>
        private void txtTran_Date_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtTran_Date.Visible && txtPayment_Term_Id.Visible && txtPayment_Date.Visible && txtTran_Date.IsChanged)
                {
                    this.BindingContext[salemanager.sale.DataSet, salemanager.sale.TableName].EndCurrentEdit();
                    this.salemanager.SetPaymentDate();
                    this.salemanager.SetExchangeRateExtra((DateTime)txtTran_Date.DateTime.EditValue);
                }
            }
            catch (GARRERIAException ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (System.Exception ex)
            {
                base.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion

        #region ReleaseFormLedger
        /// <summary>
        /// Dropping the reference means the next F4 press builds a new ledger form instead of
        /// trying to close an old one.
        /// </summary>
        public override void ReleaseFormLedger()
        {
            frmledger = null;
        }

        #endregion

        #region ProcessKey

        /// <summary>
        /// F4 toggles the ledger view. If a ledger form is open, it is closed and cleared.
        /// Otherwise one is built for the current PR_KEY, but only when a header row exists.
        /// </summary>
        protected override void ProcessF4Key()
        {
            if (frmledger != null)
            {
                frmledger.Close();
                frmledger = null;
                return;
            }

            if (salemanager.sale.IsValidRow(0))
            {
                frmledger = new FrmLedger(this.GARRERIAMain, this.TranId, this.salemanager.sale.GetValue("PR_KEY"), this);
                frmledger.Location = new System.Drawing.Point(0, 0);
                // The ledger is turned into a borderless child control of groupGrid, sized to its
                // client area at the origin. Sending the grid to the back makes the ledger cover
                // it, and focus then moves to the ledger's grid.
                frmledger.TopLevel = false;
                frmledger.TopMost = false;
                frmledger.ControlBox = false;
                frmledger.FormBorderStyle = FormBorderStyle.None;
                frmledger.StartPosition = FormStartPosition.Manual;
                frmledger.Size = groupGrid.ClientSize;
                frmledger.Parent = groupGrid;
                frmledger.Visible = true;
                grid.SendToBack();
                frmledger.FocusGrid();
            }
        }
        #endregion
    }
}
