/*
 * Binds the sale header editors to columns of the sale table in the shared DataSet and reacts when
 * a header value changes. Control_Leave and Control_Lookup let the edited control process its
 * input, commit the pending edit to the current sale row, then pick follow-up routines by the
 * control's name: partner, employee, currency, account, source document or contract, warehouse,
 * item and asset updates. CurrencyChanged sets the exchange rate to 1 for the main currency, or
 * fetches a rate for any other currency, writing it to both the editor and the header row.
 * ConvertTransaction and BulkConvertTransaction both start from the FrmSaleConvert dialog: one
 * converts the open document in place, the other opens a bulk list and closes this form.
 */
#region

using System;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;

#endregion

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Each binding ties an editor's EditValue to one column through the "TableName.COLUMN"
        /// data member against ObjectManager.DataSet, so the editor follows whichever sale row is
        /// current in the form's BindingContext. Windows Forms throws if the same property of a
        /// control is bound twice, so this should run only once per control set.
        /// </summary>
        public override void BindHeaderControls()
        {
            txtOrganization_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ORGANIZATION_ID");
            // txtEmployee_Id and txtEmployee_Id1 are both bound to EMPLOYEE_ID, so a value
            // committed through one shows up in the other.
            txtEmployee_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".EMPLOYEE_ID");
            txtEmployee_Id1.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".EMPLOYEE_ID");
            txtImplemented_Employee_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".IMPLEMENTED_EMPLOYEE_ID");
            txtTax_Office_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".TAX_OFFICE_ID");
            txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PR_DETAIL_ID");
            // Date editors bind through their DateTime sub-editor rather than the outer control,
            // unlike the text, ID, numeric and combo editors.
            txtSale_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".SALE_DATE");
            txtImplemented_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".IMPLEMENTED_DATE");
            txtRec_Pr_Detail_ID.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".REC_PR_DETAIL_ID");
            txtPr_Detail_Name.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PR_DETAIL_NAME");
            txtContact_Person.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".CONTACT_PERSON");
            txtAddress.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ADDRESS");
            txtTax_File_Number.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".TAX_FILE_NUMBER");
            txtWarehouse_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".WAREHOUSE_ID");
            txtWarehouse_Id_Receive.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".WAREHOUSE_ID_RECEIVE");
            txtMarket_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".MARKET_ID");
            txtItem_Op_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ITEM_OP_ID");
            txtItem_Source_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ITEM_SOURCE_ID");
            txtShipping_Method_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".SHIPPING_METHOD_ID");
            txtVehicle_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".VEHICLE_ID");
            txtDriver_Name.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".DRIVER_NAME");
            txtTran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".TRAN_NO");
            txtTran_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".TRAN_DATE");
            txtReference_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".REFERENCE_NO");
            txtOrig_Tran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ORIG_TRAN_NO");
            txtVat_Tran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".VAT_TRAN_NO");
            txtVat_Tran_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".VAT_TRAN_DATE");
            txtVat_Tran_Serie.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".VAT_TRAN_SERIE");
            cboVat_Purchase_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".VAT_PURCHASE_ID");
            txtSBO_Tran_No.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".SBO_TRAN_NO");
            txtSO_Tran_No.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".SO_TRAN_NO");
            txtSII_Tran_No.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".SII_TRAN_NO");
            txtPayment_Method_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PAYMENT_METHOD_ID");
            txtPayment_Date.DateTime.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PAYMENT_DATE");
            txtPayment_Term_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PAYMENT_TERM_ID");
            txtCurrency_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".CURRENCY_ID");
            txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".EXCHANGE_RATE");
            txtExchange_Rate_Extra.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".EXCHANGE_RATE_EXTRA");
            txtComments.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".COMMENTS");
            txtComments2.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".COMMENTS2");
            // The debit-amount and debit-VAT account editors both bind to ACCOUNT_ID_PR, so they
            // always show the same account; only the credit VAT account has its own column.
            txtAccount_Id_Debit_Amount.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ACCOUNT_ID_PR");
            txtAccount_Id_Debit_Vat_Tax.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ACCOUNT_ID_PR");
            txtAccount_Id_Credit_Vat_Tax.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ACCOUNT_ID_VAT");
            txtJob_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".CA_JOB_ID");
            txtQuantity.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".CA_JOB_QTY");
            cboStatus.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".STATUS");
            txtDeposit_Amount.NumericTextBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".DEPOSIT_AMOUNT");
            txtAdjust_Type.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ADJUST_TYPE");
            chkIs_Attach_Tax.CheckBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".IS_ATTACH_TAX");
            cboPrints_Id.ComboBox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".PRINTS_ID");
            txtTemplate_Serie.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".TEMPLATE_SERIE");
            txtCancel_Note.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".CANCEL_NOTE");
            txtAdjust_Tran_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ADJUST_TRAN_NO");
            txtAsset_No_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ASSET_NO_ID");
            txtAsset_Part_Key.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".ASSET_PART_KEY");
            txtCommon_Text1.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".COMMON_TEXT1");
            txtDelivery_No.Textbox.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".DELIVERY_NO");
            txtUnit_Relationship_Id.txtID.DataBindings.Add("EditValue", ObjectManager.DataSet, salemanager.sale.TableName + ".UNIT_RELATIONSHIP_ID");
        }

        //Chuyển đổi hàng loạt CT
        public override void BulkConvertTransaction()
        {
            // Any exception from the dialog, the bulk form or Close is passed to the main
            // exception manager instead of reaching the caller.
            try
            {
                // The conversion goes ahead for every CheckChanged result except No_Corect.
                if (CheckChanged() != ChangedStatus.No_Corect)
                {
                    // ShowDialog blocks until the user closes the convert dialog, so DialogResult
                    // can be read right after it.
                    var Frm = new FrmSaleConvert(GARRERIAMain, salemanager);
                    Frm.ShowDialog();
                    if (Frm.DialogResult == DialogResult.OK)
                    {
                        // The bulk list gets the current TranId together with the target
                        // transaction and next-month choice from the dialog. It is shown modeless
                        // and this form then closes, so the bulk form carries on alone.
                        var FrmBulk = new FrmSaleBulkConvert_EditList(GARRERIAMain, TranId, Frm.NewTranID, Frm.IsNextMonth);
                        FrmBulk.Show();
                        Close();
                    }
                    Frm.Close();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Overrides the base hook with an empty body, so this form adds nothing at the
        /// configuration step.
        /// </summary>
        public override void ConfigForm()
        {
        }

        /// <summary>
        /// Runs when the SBO number changes while USE_CONTRACT is on. It copies partner, account,
        /// payment term and currency from the matching contract into the header. A field is copied
        /// only when its editor is visible and its value differs, and then that field's own change
        /// routine runs so the values that depend on it are recalculated too.
        /// </summary>
        private void Contract_Changed()
        {
            // Rows.Find looks up the CONTRACT table by primary key using the SBO editor's text,
            // and returns null when no contract matches. In that case nothing in the header
            // changes.
            var dr = salemanager.DataSet.Tables["CONTRACT"].Rows.Find(txtSBO_Tran_No.txtID.Text);
            if (dr != null)
            {
                // Only the contract value is trimmed before comparing. For example, a contract
                // PR_DETAIL_ID of "KH01 " compares as "KH01", so an editor already holding "KH01"
                // is left alone and PrDetailChanged does not run.
                if (txtPr_Detail_Id.Visible && dr["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                {
                    txtPr_Detail_Id.txtID.EditValue = dr["PR_DETAIL_ID"];
                    PrDetailChanged();
                }
                if (txtAccount_Id_Debit_Amount.Visible && dr["ACCOUNT_ID"].ToString().Trim() != txtAccount_Id_Debit_Amount.txtID.EditValue.ToString())
                {
                    txtAccount_Id_Debit_Amount.txtID.EditValue = dr["ACCOUNT_ID"];
                    PrAccountChanged();
                }
                // Unlike the other three fields, the payment term is compared without trimming.
                // The combo handler is then called directly with null event args, as if the user
                // had changed it.
                if (txtPayment_Term_Id.Visible && dr["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                {
                    txtPayment_Term_Id.ComboBox.EditValue = dr["PAYMENT_TERM_ID"];
                    txtPayment_Term_Id_ComboChange(txtPayment_Term_Id, null);
                }
                if (txtCurrency_Id.Visible && dr["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                {
                    txtCurrency_Id.txtID.EditValue = dr["CURRENCY_ID"];
                    // Passing a null sender makes CurrencyChanged skip its focus-moving step.
                    // UpdateBottom then refreshes the bottom section for the new rate.
                    CurrencyChanged(null);
                    UpdateBottom();
                }
            }
        }

        /// <summary>
        /// Shared Leave handler for the name/ID lookup controls; the sender must be a
        /// GARRERIANameIDCom or the cast throws. ProcessMa sets IsChanged, and only a changed value
        /// triggers the follow-up routines.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Ends the current edit so the value the user typed is written into the
                    // current sale row before the change routines below read it from the DataSet.
                    // Without this step they would see the old value.
                    BindingContext[salemanager.sale.DataSet, salemanager.sale.TableName].EndCurrentEdit();
                    // Matching is done on control names. Some checks compare against upper-cased
                    // literals and others against the control's own Name property.
                    if (((Control)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                        PrDetailChanged();

                    if (((Control)sender).Name.ToUpper() == txtEmployee_Id.Name.ToUpper().Trim())
                        EmployeeChanged();

                    if (((Control)sender).Name.ToUpper() == txtEmployee_Id1.Name.ToUpper().Trim())
                        Employee1Changed();

                    if (((Control)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    if (((Control)sender).Name.ToUpper() == "TXTACCOUNT_ID_DEBIT_AMOUNT")
                        PrAccountChanged();

                    if (((Control)sender).Name == txtSBO_Tran_No.Name)
                    {
                        // The (bool) cast throws if the USE_CONTRACT setting is not a boolean.
                        // That exception is caught below and passed to the exception manager.
                        if ((bool)salemanager.GetConfigValue("USE_CONTRACT"))
                        {
                            Contract_Changed();
                        }
                        else
                            SBOTranNoChanged();
                    }
                    if (((Control)sender).Name.ToUpper() == "TXTSO_TRAN_NO")
                        SOTranNoChanged();

                    // When the item operation is kept on the header, the header value is copied
                    // into every detail row.
                    if (((Control)sender).Name == txtItem_Op_Id.Name)
                        if ((bool)salemanager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                            salemanager.sale_detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);

                    if (((Control)sender).Name == txtItem_Source_Id.Name)
                        if ((bool)salemanager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                            salemanager.sale_detail.SetAllRow("ITEM_SOURCE_ID", txtItem_Source_Id.txtID.Text);

                    // Detail warehouses and rooms are overwritten only when WAREHOUSE_ID_ON_HEADER
                    // is set, but SetAccountIdCost runs on every warehouse change.
                    if (((Control)sender).Name == txtWarehouse_Id.Name)
                    {
                        if ((bool)salemanager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                        {
                            salemanager.sale_detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                            salemanager.SetAllRoom();
                        }
                        salemanager.SetAccountIdCost();
                    }

                    if (((Control)sender).Name == txtAsset_No_Id.Name)
                        salemanager.assetNoChanged();
                }
                // This check sits outside the IsChanged block, so leaving the organization field
                // always moves focus to the transaction number, even when the value did not
                // change.
                if (((Control)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                    txtTran_No.Focus();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Lookup handler for the same controls. Before the lookup runs, it loads the matching
        /// source documents (SBO, SO or SII), so the lookup list has data for those three fields.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                if (((Control)sender).Name == txtSBO_Tran_No.Name)
                    salemanager.LoadSBO();

                if (((Control)sender).Name == txtSO_Tran_No.Name)
                    salemanager.LoadSO();

                if (((Control)sender).Name == txtSII_Tran_No.Name)
                    salemanager.LoadSII();

                ((GARRERIANameIDCom)sender).ProcessLookup();

                // From here on the dispatch matches Control_Leave, with one addition: a changed
                // txtSII_Tran_No also runs SIITranNoChanged.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // The same commit-before-recalculate step as in Control_Leave, so the routines
                    // below read the newly chosen value.
                    BindingContext[salemanager.sale.DataSet, salemanager.sale.TableName].EndCurrentEdit();
                    if (((Control)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                        PrDetailChanged();

                    if (((Control)sender).Name.ToUpper() == txtEmployee_Id.Name.ToUpper().Trim())
                        EmployeeChanged();

                    if (((Control)sender).Name.ToUpper() == txtEmployee_Id1.Name.ToUpper().Trim())
                        Employee1Changed();

                    if (((Control)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    if (((Control)sender).Name.ToUpper() == "TXTACCOUNT_ID_DEBIT_AMOUNT")
                        PrAccountChanged();

                    if (((Control)sender).Name == txtItem_Op_Id.Name)
                        if ((bool)salemanager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                            salemanager.sale_detail.SetAllRow("ITEM_OP_ID", txtItem_Op_Id.txtID.Text);

                    if (((Control)sender).Name == txtItem_Source_Id.Name)
                        if ((bool)salemanager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                            salemanager.sale_detail.SetAllRow("ITEM_SOURCE_ID", txtItem_Source_Id.txtID.Text);

                    if (((Control)sender).Name == txtWarehouse_Id.Name)
                    {
                        if ((bool)salemanager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                        {
                            salemanager.sale_detail.SetAllRow("WAREHOUSE_ID", txtWarehouse_Id.txtID.Text);
                            salemanager.SetAllRoom();
                        }
                        salemanager.SetAccountIdCost();
                    }

                    // The USE_CONTRACT setting picks between filling the header from the CONTRACT
                    // table and the general SBO routine.
                    if (((Control)sender).Name == txtSBO_Tran_No.Name)
                    {
                        if ((bool)salemanager.GetConfigValue("USE_CONTRACT"))
                        {
                            Contract_Changed();
                        }
                        else
                            SBOTranNoChanged();
                    }

                    if (((Control)sender).Name == txtSO_Tran_No.Name)
                        SOTranNoChanged();

                    if (((Control)sender).Name == txtSII_Tran_No.Name)
                        SIITranNoChanged();

                    if (((Control)sender).Name == txtAsset_No_Id.Name)
                        salemanager.assetNoChanged();
                }
                // As in Control_Leave, the organization field hands focus to the transaction
                // number whether or not the value changed.
                if (((Control)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                    txtTran_No.Focus();
            }
            catch (GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        //Chuyển đổi CT
        public override void ConvertTransaction()
        {
            // Same gate as the bulk path, but with no try/catch here, so exceptions from the
            // dialog or the conversion reach the caller.
            if (CheckChanged() != ChangedStatus.No_Corect)
            {
                var Frm = new FrmSaleConvert(GARRERIAMain, salemanager);
                Frm.ShowDialog();
                if (Frm.DialogResult == DialogResult.OK)
                {
                    // Mode is set to READ before the manager converts the document. The form
                    // therefore leaves edit mode before UpdateInfo refreshes it from the converted
                    // data.
                    Mode = DataMode.READ;
                    salemanager.ConvertTransaction(Frm.NewTranID, Frm.IsNextMonth);
                    UpdateInfo();
                    FocusControl.Focus();
                }
                Frm.Close();
            }
        }

        /// <summary>
        /// Runs UpdateBottom after the base copy so the bottom section reflects the copied detail
        /// rows.
        /// </summary>
        public override void CopyDetail()
        {
            base.CopyDetail();
            UpdateBottom();
        }

        /// <summary>
        /// The sender is the control whose change triggered this call, used only to move focus
        /// onward. Callers that pass null keep focus where it is.
        /// </summary>
        private void CurrencyChanged(object sender)
        {
            // The currency counts as main when its editor is hidden, or when its trimmed text
            // equals the MAIN_CURRENCY system variable. For example, a main currency of "USD" and
            // an editor holding "USD " give a fixed rate of 1 with the rate editor disabled.
            if (!txtCurrency_Id.Visible || txtCurrency_Id.txtID.Text.Trim() == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                txtExchange_Rate.NumericTextBox.EditValue = 1;
                // The rate is written both to the editor and to row 0 of the sale table, the
                // header row. ColumnValueChanged is then called so the recalculation works from
                // the new value.
                salemanager.sale.SetValue(0, "EXCHANGE_RATE", 1);
                salemanager.ColumnValueChanged();
                ShowHideNte(false);
                txtExchange_Rate.Enabled = false;
                if (sender != null)
                {
                    // The rate editor has just been disabled, so focus is moved forward in tab
                    // order from the sender. The search skips controls that are disabled, hidden,
                    // or not one of the five editor types. If none is found, focus stays where it
                    // is.
                    var NextControl = GetNextControl((Control)sender, true);
                    while (NextControl != null && !(
                        (NextControl.Enabled && NextControl.Visible && ((NextControl is GARRERIATextCom) ||
                                                                       (NextControl is GARRERIADateCom) ||
                                                                       (NextControl is GARRERIANameIDCom) ||
                                                                       (NextControl is GARRERIANumericCom) ||
                                                                       (NextControl is GARRERIADataGrid)))))
                        NextControl = GetNextControl(NextControl, true);
                    if (NextControl != null)
                    {
                        NextControl.Focus();
                        return;
                    }
                }
            }
            else
            {
                // For any other currency the rate editor is enabled and focused so the user can
                // change the rate. The rate from GetExchangeRate is written to the editor and to
                // header row 0 before ColumnValueChanged runs.
                txtExchange_Rate.Enabled = true;
                txtExchange_Rate.Focus();
                var Exchange_Rate = salemanager.GetExchangeRate();
                txtExchange_Rate.NumericTextBox.EditValue = Exchange_Rate;
                salemanager.sale.SetValue(0, "EXCHANGE_RATE", Exchange_Rate);
                salemanager.ColumnValueChanged();
                ShowHideNte(true);
            }
        }
    }
}
