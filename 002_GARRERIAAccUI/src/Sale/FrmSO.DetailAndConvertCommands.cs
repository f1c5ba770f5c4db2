/*
 * Handles the sale order form's detail grid lookups, per-line defaults, status buttons, SBO
 * copy-over and conversion commands. A grid lookup resolves the typed code against a dictionary
 * table through ProcessLookupColumn, then has somanager recompute price, discount and row values
 * before UpdateBottom refreshes the totals. New and inserted detail rows take VAT and discount
 * from the header fields when the grid does not show those columns. Approve and release only act
 * on an order whose status is PENDING_APPROVAL. Each conversion handler reads a target transaction
 * id from config, builds the new transaction, and then reloads the current order by the PR_KEY of
 * its first header row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness;
using DevExpress.XtraGrid.Columns;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccUI.Systems;
using System.Collections.Generic;
using GARRERIA.Base;
using System.Net.Http;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSO : FrmBase2
    {
        /// <summary>
        /// Switches on the upper-cased field name of the edited column, and each case looks the
        /// typed code up in its dictionary table with the filter "1=1". The two string arrays
        /// passed to ProcessLookupColumn pair up by position, and null arrays copy no extra
        /// columns. Framework and general exceptions both go to the exception manager and are not
        /// rethrown to the grid.
        /// </summary>
        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "VAT_TAX_ID":
                        if (ProcessLookupColumn(gr, textbox, "DM_VAT_TAX", "1=1", nrow, ncol, new string[] { "VAT_TAX_RATE" }, new string[] { "VAT_TAX_RATE" }))
                        {
                            // process if change key
                            somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                            // This whole-row recalculation runs after the VAT_TAX_RATE-specific
                            // call, so the row is recomputed with the new rate already set, and
                            // only when the lookup returned true.
                            somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "ITEM_ID":
                        // A visible VAT_TAX_ID grid column means VAT is chosen per line, so the
                        // item lookup also copies the item's VAT_TAX_ID. When the column is
                        // hidden, the else branch leaves VAT out of the copy.
                        if (ViewGrid.Columns["VAT_TAX_ID"].Visible)
                        {
                            // Pairs by position, for example DESCRIPTION with ITEM_NAME, both
                            // UNIT_ID and UNIT_ID_WH with UNIT_ID, and LUX_TAX_RATE with
                            // LUXURY_TAX_RATE.
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", "VAT_TAX_ID", "EXPORT_TAX_RATE", "LUX_TAX_RATE" },
                                                     new string[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA", "VAT_TAX_ID", "EXPORT_TAX_RATE", "LUXURY_TAX_RATE" });
                            // If the line's PRICE_LEVEL_ID equals the FIXED_PRICE_LEVEL_ID system
                            // variable, VAT_TAX_ID is cleared and VAT_TAX_RATE is set to 0, which
                            // overrides what the item lookup just copied. The second condition
                            // stops an unset (empty) variable from matching a line whose price
                            // level is also empty.
                            if (somanager.so_detail.GetValue(ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                                GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                            }
                            // A throwaway TextEdit holding the row's current VAT_TAX_ID feeds
                            // ProcessGridColumn, so VAT_TAX_RATE is re-read from DM_VAT_TAX for
                            // the VAT column without touching the item editor.
                            TextEdit txt = new TextEdit();
                            txt.EditValue = ViewGrid.GetRowCellValue(nrow, "VAT_TAX_ID");
                            ProcessGridColumn(Grid, txt, "DM_VAT_TAX", "1=1", nrow, ViewGrid.Columns["VAT_TAX_ID"], new string[] { "VAT_TAX_RATE" }, new string[] { "VAT_TAX_RATE" });
                            somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");

                            // Runs in the order price, discount, whole-row recalculation,
                            // UpdateVB, so each step sees the item's new price. The else branch
                            // ends with the same sequence.
                            somanager.GetSalePrice(ViewGrid.GetDataRow(nrow));
                            somanager.GetDiscountRate(ViewGrid.GetDataRow(nrow));
                            somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow));
                            somanager.UpdateVB(ViewGrid.GetDataRow(nrow));
                        }
                        else
                        {
                            ProcessLookupColumn(Grid, textbox, "DM_ITEM", "1=1", nrow, ncol, new string[] { "DESCRIPTION", "UNIT_ID", "UNIT_ID_WH", "UNIT_ID_EXTRA", "EXPORT_TAX_RATE", "LUX_TAX_RATE" },
                                                     new string[] { "ITEM_NAME", "UNIT_ID", "UNIT_ID", "UNIT_ID_EXTRA", "EXPORT_TAX_RATE", "LUXURY_TAX_RATE" });
                            // Taken after the item lookup, so drItem already holds the values the
                            // lookup copied into the row.
                            DataRow drItem = ViewGrid.GetDataRow(nrow);
                            if (somanager.so_detail.GetValue(ViewGrid.GetDataRow(nrow), "PRICE_LEVEL_ID").ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                                GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                            {
                                grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                                grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                            }
                            // Fills VAT only for a row that has none, and only when the detail
                            // table holds exactly one row and the header VAT field is visible.
                            // GetVatTaxID gets the item code from the editor and its rate is then
                            // read from DM_VAT_TAX. With two or more rows the line keeps an empty
                            // VAT code.
                            if (drItem["VAT_TAX_ID"].ToString() == string.Empty)
                            {
                                if (somanager.so_detail.DataTable.Rows.Count == 1 && txtVat_Tax.Visible)
                                {
                                    drItem["VAT_TAX_ID"] = somanager.GetVatTaxID(textbox.EditValue.ToString());
                                    TextEdit txt = new TextEdit();
                                    txt.EditValue = drItem["VAT_TAX_ID"];
                                    ProcessGridColumn(Grid, txt, "DM_VAT_TAX", "1=1", nrow, ViewGrid.Columns["VAT_TAX_ID"], new string[] { "VAT_TAX_RATE" }, new string[] { "VAT_TAX_RATE" });
                                    somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow), "VAT_TAX_RATE");
                                }
                            }
                            somanager.GetSalePrice(ViewGrid.GetDataRow(nrow));
                            somanager.GetDiscountRate(ViewGrid.GetDataRow(nrow));
                            somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow));
                            somanager.UpdateVB(ViewGrid.GetDataRow(nrow));
                        }
                        break;
                    case "UNIT_ID":
                        // The warehouse quantity is recomputed only when the unit lookup returns
                        // true, but UpdateVB below runs either way.
                        if (ProcessLookupColumn(gr, textbox, "DM_UNIT", "1=1", nrow, ncol, null, null))
                        {
                            somanager.SetQuantityWH(ViewGrid.GetDataRow(nrow));
                        }
                        somanager.UpdateVB(ViewGrid.GetDataRow(nrow));
                        break;
                    case "PR_DETAIL_ID":
                        // This overload takes ObjectManager.PrDetailFieldList as an extra argument
                        // ahead of the filter and copies PR_DETAIL_NAME.
                        ProcessLookupColumn(Grid, textbox, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList,
                                                "1=1", nrow, ncol, new string[] { "PR_DETAIL_NAME" },
                                                new string[] { "PR_DETAIL_NAME" });
                        break;
                    case "ITEM_SOURCE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_SOURCE", "1=1", nrow, ncol, null, null);
                        break;
                    case "ITEM_OP_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_OP", "1=1", nrow, ncol, null, null);
                        break;
                    case "PRICE_LEVEL_ID":
                        ProcessLookupColumn(gr, textbox, "DM_PRICE_LEVEL", "1=1", nrow, ncol, null, null);
                        // Compares the value just typed in the editor, not the row value, with
                        // FIXED_PRICE_LEVEL_ID. As with items, a non-empty match clears VAT_TAX_ID
                        // and sets the rate to 0. Price and discount are then fetched again, but
                        // UpdateVB is not called in this case.
                        if (textbox.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() &&
                            GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                        {
                            grid.SetValue(nrow, "VAT_TAX_ID", string.Empty);
                            grid.SetValue(nrow, "VAT_TAX_RATE", 0);
                        }
                        somanager.GetSalePrice(ViewGrid.GetDataRow(nrow));
                        somanager.GetDiscountRate(ViewGrid.GetDataRow(nrow));
                        somanager.ColumnValueChanged(ViewGrid.GetDataRow(nrow));
                        break;
                    case "WAREHOUSE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_WAREHOUSE", "1=1", nrow, ncol, null, null);
                        break;
                    case "JOB_ID":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol, null, null);
                        break;
                    case "ITEM_STATUS_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_STATUS", "1=1", nrow, ncol, null, null);
                        break;
                    case "ITEM_GRADE_ID":
                    // Both grade columns share the DM_ITEM_GRADE table.
                    case "ITEM_GRADE1_ID":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM_GRADE", "1=1", nrow, ncol, null, null);
                        break;
                }
                // Runs after every case, including an edited column whose field name matches no
                // case.
                UpdateBottom();
            }
            catch (GARRERIAException garreria)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreria);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Maps a dictionary table name to its list form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GetTypeDicAcc.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a dictionary table name to its edit-detail form type through GetTypeDicAcc.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeDicAcc.GetTypeEditDetail(tablename);
        }

        /// <summary>
        /// Opens the transaction config list for this form's TranId non-modally.
        /// </summary>
        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList frmsys = new FrmSys_Tran_Config_EditList(GARRERIAMain, TranId, false);
            frmsys.Show();
        }

        /// <summary>
        /// Opens the transaction calculation list for this form's TranId non-modally.
        /// </summary>
        protected override void ShowCalculationForm()
        {

            FrmSys_Tran_Calculation_EditList frmsys = new FrmSys_Tran_Calculation_EditList(GARRERIAMain, TranId, false);
            frmsys.Show();
        }

        /// <summary>
        /// Adds header-level defaults to the row created by the base class. A null row from the
        /// base is returned unchanged.
        /// </summary>
        public override DataRow NewDetail()
        {
            DataRow drThis = base.NewDetail();
            if (drThis != null)
            {
                if (!ViewGrid.Columns["VAT_TAX_ID"].Visible && txtVat_Tax.Visible) // not a detail column
                {
                    // The header VAT code is copied as a string, and its rate is read from
                    // DM_VAT_TAX by that key.
                    drThis["VAT_TAX_ID"] = txtVat_Tax.txtID.EditValue.ToString();
                    // Rows.Find needs DM_VAT_TAX to have a primary key. An unknown code returns
                    // null and leaves VAT_TAX_RATE as it was.
                    DataRow drV = somanager.GetDm("DM_VAT_TAX").Rows.Find(drThis["VAT_TAX_ID"]);
                    if (drV != null)
                    {
                        drThis["VAT_TAX_RATE"] = drV["VAT_TAX_RATE"];
                    }
                    // Commits the pending edit on the row before it is returned to the grid.
                    drThis.EndEdit();
                }
                if (!ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible) // not a detail column
                {
                    // The header percent is copied into DISCOUNT_RATE as a string.
                    drThis["DISCOUNT_RATE"] = txtDiscount.txtPercent.EditValue.ToString();
                    drThis.EndEdit();
                }
            }
            return drThis;
        }

        /// <summary>
        /// Applies the same header VAT and discount defaults as NewDetail, here to a row inserted
        /// by base.InsertDetail.
        /// </summary>
        public override DataRow InsertDetail()
        {
            DataRow drThis = base.InsertDetail();
            if (drThis != null)
            {
                if (!ViewGrid.Columns["VAT_TAX_ID"].Visible && txtVat_Tax.Visible) // not a detail column
                {
                    drThis["VAT_TAX_ID"] = txtVat_Tax.txtID.EditValue.ToString();
                    // Like NewDetail, an unknown VAT code leaves VAT_TAX_RATE untouched.
                    DataRow drV = somanager.GetDm("DM_VAT_TAX").Rows.Find(drThis["VAT_TAX_ID"]);
                    if (drV != null)
                    {
                        drThis["VAT_TAX_RATE"] = drV["VAT_TAX_RATE"];
                    }
                    drThis.EndEdit();
                }
                if (!ViewGrid.Columns["DISCOUNT_AMOUNT"].Visible && txtDiscount.Visible) // not a detail column
                {
                    drThis["DISCOUNT_RATE"] = txtDiscount.txtPercent.EditValue.ToString();
                    drThis.EndEdit();
                }
            }
            return drThis;
        }

        /// <summary>
        /// Drops a row only if it is newly added and its trimmed DESCRIPTION is empty. Rows with a
        /// description, and rows already loaded or saved, stay in the table.
        /// </summary>
        protected override void RemoveRow(int prerowhandle)
        {
            DataRow dr = ViewGrid.GetDataRow(prerowhandle);
            if (dr != null && dr.RowState == DataRowState.Added && (dr["DESCRIPTION"].ToString()).Trim().Length == 0)
            {
                Grid.BeginInit();
                // RejectChanges on a row in the Added state removes it from its table. The grid's
                // BeginInit/EndInit pair brackets the removal, and focus then returns to the grid.
                dr.RejectChanges();
                Grid.EndInit();
                Grid.Focus();
            }
        }

        #region event click
        /// <summary>
        /// Checks the approve permission first, then acts only on a PENDING_APPROVAL order. It sets
        /// the status to APPROVED, the approver to the current user and the approve date to today,
        /// then switches the form to EDIT mode and calls UpdateInfo.
        /// </summary>
        private void cmdApprove_Click(object sender, EventArgs e)
        {
            try
            {
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.SALE_ORDER_APPROVE, DataAction.ExecuteAction, string.Empty);
                if (cboStatus.ComboBox.EditValue.ToString().Trim() == SOStatus.PENDING_APPROVAL)
                {
                    // The cast needs a boolean config value; a null or another type throws, and
                    // the general catch reports it. The credit check runs before the status
                    // changes, so an exception from CheckCredit leaves the order unapproved.
                    if ((bool)somanager.GetConfigValue("CHECK_CREDIT_LIMIT") == true)
                    {
                        somanager.CheckCredit();
                    }
                    cboStatus.ComboBox.EditValue = SOStatus.APPROVED;
                    cboApproved_Id.ComboBox.EditValue = GARRERIAMain.UserInfo.UserID;
                    txtApprove_Date.DateTime.EditValue = System.DateTime.Today;
                    Mode = DataMode.EDIT;
                    UpdateInfo();
                    txtApprove_Date.DateTime.Focus();
                }
            }
            catch (GARRERIAException garreria)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreria);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Also limited to PENDING_APPROVAL orders. Unlike approval, it sets the status to CANCEL,
        /// stamps only the release date and leaves the approver as it is.
        /// </summary>
        private void cmdRelease_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboStatus.ComboBox.EditValue.ToString().Trim() == SOStatus.PENDING_APPROVAL)
                {
                    cboStatus.ComboBox.EditValue = SOStatus.CANCEL;
                    txtRelease_Date.DateTime.EditValue = System.DateTime.Today;
                    Mode = DataMode.EDIT;
                    UpdateInfo();
                    txtRelease_Date.DateTime.Focus();
                }
            }
            catch (GARRERIAException garreria)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreria);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Both navigation overrides only call the base behaviour.
        /// </summary>
        public override void NextRecord()
        {
            base.NextRecord();
        }

        public override void PreviousRecord()
        {
            base.PreviousRecord();
        }

        #endregion event click

        #region event changed
        /// <summary>
        /// Looks up the entered SBO number in DM_SBO by key; if it is not found, nothing changes.
        /// If found, the SBO id and number are copied to the header, then PR detail, payment
        /// method, payment term and currency follow. Each screen field is written only when it is
        /// visible and its value differs, and each write is followed by EndScreenEdit.
        /// </summary>
        private void SBOChanged()
        {
            DataRow dr = somanager.GetDm("DM_SBO").Rows.Find(txtSBO_Tran_No.txtID.EditValue.ToString());
            if (dr != null)
            {
                somanager.so.SetValue("SBO_TRAN_ID", dr["SBO_TRAN_ID"]);

                somanager.so.SetValue("SBO_TRAN_NO", dr["SBO_TRAN_NO"]);

                // With PR_DETAIL_ID_ON_HEADER true, the SBO's PR detail goes to the header field
                // and PrDetailChanged runs. Otherwise SetAllRow writes it into every detail row.
                if ((bool)somanager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    if (txtPr_Detail_Id.Visible && dr["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                    {
                        txtPr_Detail_Id.txtID.EditValue = dr["PR_DETAIL_ID"];
                        EndScreenEdit();
                        PrDetailChanged();
                    }
                }
                else
                {
                    somanager.so_detail.SetAllRow("PR_DETAIL_ID", dr["PR_DETAIL_ID"]);
                }

                if (txtPayment_Method_Id.Visible && dr["PAYMENT_METHOD_ID"].ToString() != txtPayment_Method_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Method_Id.ComboBox.EditValue = dr["PAYMENT_METHOD_ID"];
                    EndScreenEdit();
                }
                if (txtPayment_Term_Id.Visible && dr["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Term_Id.ComboBox.EditValue = dr["PAYMENT_TERM_ID"];
                    EndScreenEdit();
                }
                // Only the currency change re-runs CurrencyChanged with a null argument and
                // refreshes the totals with UpdateBottom.
                if (txtCurrency_Id.Visible && dr["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                {
                    txtCurrency_Id.txtID.EditValue = dr["CURRENCY_ID"];
                    EndScreenEdit();
                    CurrencyChanged(null);
                    UpdateBottom();
                }
            }
        }
        #endregion event changed

        #region FrmStandardBase
        /// <summary>
        /// Converts the order into the transaction type named by SII_TRAN_ID_TO_CREATE. It proceeds
        /// only if CheckChanged did not return Cancel, header row 0 is valid and the status is
        /// APPROVED.
        /// </summary>
        private void cmdConvertSII_Click(object sender, EventArgs e)
        {
            try
            {
                String sii_tran_id = ObjectManager.GetConfigValue("SII_TRAN_ID_TO_CREATE").ToString();
                if (CheckChanged() != ChangedStatus.Cancel && somanager.so.IsValidRow(0) && somanager.so.GetValue("STATUS").ToString() == SOStatus.APPROVED)
                {
                    string vehicle_id = string.Empty;

                    // With PR detail on the header, the list of PR details to convert is just the
                    // header's PR_DETAIL_ID. Otherwise the user picks the PR details in
                    // FrmGetSOPrDetailList.
                    if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                    {
                        var frmsii = new FrmSO(GARRERIAMain, string.Empty, sii_tran_id);
                        frmsii.NewRecord();
                        List<string> prDetailIDList = new List<string>();
                        prDetailIDList.Add(somanager.so.GetValue("PR_DETAIL_ID").ToString());
                        // Vehicle selection depends on the new form's config, not this one's. If
                        // the vehicle dialog does not return Yes, vehicle_id stays empty and is
                        // still passed on.
                        if ((bool)frmsii.ObjectManager.GetConfigValue("FORCE_VEHICLE_SELECTION"))
                        {
                            var frmVe = new FrmGetVehicle(GARRERIAMain);
                            if (frmVe.ShowDialog() == DialogResult.Yes)
                            {
                                vehicle_id = frmVe.VehicleID;
                            }
                            frmVe.Close();
                        }
                        // The new form's ObjectManager is cast to SOManager, so the target
                        // transaction must be handled by a sale order manager.
                        somanager.CreateSaleInstruction((SOManager)frmsii.ObjectManager, prDetailIDList, vehicle_id);
                        frmsii.UpdateBottom();
                        // ShowDialog needs a top-level form, so any MDI parent is cleared before
                        // the new transaction is shown modally.
                        frmsii.MdiParent = null;
                        frmsii.ShowDialog();
                        frmsii.Close();
                    }
                    else
                    {
                        FrmGetSOPrDetailList frminfo = new FrmGetSOPrDetailList(GARRERIAMain, somanager, sii_tran_id);
                        // If the picker already reports Yes right after it is built, the
                        // short-circuit skips ShowDialog. Otherwise the user's answer in the
                        // dialog decides.
                        if (frminfo.DialogResult == DialogResult.Yes || frminfo.ShowDialog() == DialogResult.Yes)
                        {
                            var frmsii = new FrmSO(GARRERIAMain, string.Empty, sii_tran_id);
                            frmsii.NewRecord();
                            if ((bool)frmsii.ObjectManager.GetConfigValue("FORCE_VEHICLE_SELECTION"))
                            {
                                var frmVe = new FrmGetVehicle(GARRERIAMain);
                                if (frmVe.ShowDialog() == DialogResult.Yes)
                                {
                                    vehicle_id = frmVe.VehicleID;
                                }
                            }
                            // Passes the PR detail ids the user picked in the dialog.
                            somanager.CreateSaleInstruction((SOManager)frmsii.ObjectManager, frminfo.PrDetailIDList, vehicle_id);
                            frmsii.UpdateBottom();
                            frmsii.MdiParent = null;
                            frmsii.ShowDialog();
                            frmsii.Close();
                        }
                        frminfo.Close();
                    }

                }
                // Reloads the source order by its PR_KEY whether or not a conversion took place,
                // and also when the status or validity guard failed.
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same flow as the SII conversion, but the target is TranIDType.SaleOrder, there is no
        /// vehicle step, and CreateSO fills the new order.
        /// </summary>
        private void cmdConvertSO_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckChanged() != ChangedStatus.Cancel && somanager.so.IsValidRow(0) && somanager.so.GetValue("STATUS").ToString() == SOStatus.APPROVED)
                {
                    if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                    {
                        var frmso = new FrmSO(GARRERIAMain, string.Empty, TranIDType.SaleOrder);
                        frmso.NewRecord();
                        List<string> prDetailIDList = new List<string>();
                        prDetailIDList.Add(somanager.so.GetValue("PR_DETAIL_ID").ToString());
                        // A single-element list holding the header PR_DETAIL_ID.
                        somanager.CreateSO((SOManager)frmso.ObjectManager, prDetailIDList);
                        frmso.UpdateBottom();
                        frmso.MdiParent = null;
                        frmso.ShowDialog();
                        frmso.Close();
                    }
                    else
                    {
                        FrmGetSOPrDetailList frminfo = new FrmGetSOPrDetailList(GARRERIAMain, somanager, TranIDType.SaleOrder);
                        if (frminfo.DialogResult == DialogResult.Yes || frminfo.ShowDialog() == DialogResult.Yes)
                        {
                            var frmso = new FrmSO(GARRERIAMain, string.Empty, TranIDType.SaleOrder);
                            frmso.NewRecord();
                            somanager.CreateSO((SOManager)frmso.ObjectManager, frminfo.PrDetailIDList);
                            frmso.UpdateBottom();
                            frmso.MdiParent = null;
                            frmso.ShowDialog();
                            frmso.Close();
                        }
                        frminfo.Close();
                    }
                }
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The target transaction comes from ISSUE_TRAN_ID_TO_CREATE. The second argument to
        /// ConvertTransaction is the boolean CREATE_ISSUE_WITH_VAT value, so both branches behave
        /// the same as passing that value directly.
        /// </summary>
        private void cmdConvertIssue_Click(object sender, EventArgs e)
        {
            try
            {
                String issue_tran_id = ObjectManager.GetConfigValue("ISSUE_TRAN_ID_TO_CREATE").ToString();
                if ((bool)ObjectManager.GetConfigValue("CREATE_ISSUE_WITH_VAT"))
                {
                    ConvertTransaction(issue_tran_id, true);
                }
                else
                {
                    ConvertTransaction(issue_tran_id, false);
                }
                // Reloads the order afterwards. Unlike the other conversions, framework exceptions
                // get their own catch here.
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (GARRERIAException garreria)
            {
                GARRERIAMain.ExceptionManager.ProcessException(garreria);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The target transaction comes from SALE_INVOICE_TRAN_ID_TO_CREATE, and true is always
        /// passed as the second argument.
        /// </summary>
        private void cmdConvertInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                String sale_invoice_tran_id = ObjectManager.GetConfigValue("SALE_INVOICE_TRAN_ID_TO_CREATE").ToString();
                ConvertTransaction(sale_invoice_tran_id, true);
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The target transaction comes from INTERNAL_TRANSFER_TRAN_ID_TO_CREATE, and false is
        /// always passed as the second argument.
        /// </summary>
        private void cmdConvertInternalTransfer_Click(object sender, EventArgs e)
        {           
            try
            {
                String it_tran_id = ObjectManager.GetConfigValue("INTERNAL_TRANSFER_TRAN_ID_TO_CREATE").ToString();
                ConvertTransaction(it_tran_id, false);
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The target transaction comes from SALE_TRAN_ID_TO_CREATE, and true is always passed as
        /// the second argument.
        /// </summary>
        private void cmdConvertSale_Click(object sender, EventArgs e)
        {
            try
            {
                String sale_tran_id = ObjectManager.GetConfigValue("SALE_TRAN_ID_TO_CREATE").ToString();

                    ConvertTransaction(sale_tran_id, true);
             

                // Like every conversion here, it ends by reloading the order from header row 0's
                // PR_KEY.
                somanager.LoadRecordWithPrkey(somanager.so.DataTable.Rows[0]["PR_KEY"]);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        #endregion FrmStandardBase

   
    }
}
