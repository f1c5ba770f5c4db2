/*
 * Reacts to header lookups and edits on the purchase form. It shows a description of the current
 * grid cell's code in the grid footer and opens the listing dialog to load a record. It also
 * pushes changes of vendor, employee, currency, account, warehouse and order number into the bound
 * purchase data. Control_Lookup and Control_Leave both commit the pending edit on the header
 * binding first, then pick a handler by the sending control's name (PrDetailChanged,
 * EmployeeChanged, CurrencyChanged, PrAccountChanged, POChanged or Contract_Changed), so those
 * handlers read values already written to the row. POChanged copies order values into the header
 * and chains into PrDetailChanged and the payment-term handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.ShareUI;
using GARRERIA.ShareBusiness;
using Acc = GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.AccBusiness;
using GARRERIA.Base.Forms;

namespace GARRERIA.AccUI.Purchase
{
    public partial class FrmPurchase : FrmBase2
    {
        /// <summary>
        /// The current column name is upper-cased, so the match ignores case. Each case looks the
        /// cell's value up in one reference table through TableManager.GetRowValue and shows the
        /// result in the footer. Some tables serve several columns: ACCOUNT_ID and ACCOUNT_ID_COST
        /// both read DM_ACCOUNT, and UNIT_ID, UNIT_ID_WH and UNIT_ID_EXTRA all read DM_UNIT. A
        /// column with no case clears the footer, so no stale description stays after moving off a
        /// code column.
        /// </summary>
        public override void SetTextFooter()
        {
            switch (this.Grid.CurrentColumnName.ToUpper())
            {
                case "ACCOUNT_ID":
                case "ACCOUNT_ID_COST":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_ACCOUNT"), "DM_ACCOUNT", this.Grid.CurrentCellValue.ToString()));
                    break;
                case "PR_DETAIL_ID_ITEM":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_PR_DETAIL"), "DM_PR_DETAIL",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "UNIT_ID":
                case "UNIT_ID_WH":
                case "UNIT_ID_EXTRA":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_UNIT"), "DM_UNIT", this.Grid.CurrentCellValue.ToString()));
                    break;
                case "EXPENSE_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_EXPENSE"), "DM_EXPENSE",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "ITEM_OP_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "ITEM_STATUS_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_ITEM_STATUS"), "DM_ITEM_STATUS",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "ITEM_SOURCE_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "PRICE_LEVEL_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_PRICE_LEVEL"), "DM_PRICE_LEVEL",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "WAREHOUSE_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "JOB_ID":
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("DM_JOB"), "DM_JOB",this.Grid.CurrentCellValue.ToString()));
                    break;
                case "EMPLOYEE_ID":
                    // This column's table name does not follow the DM_ pattern of the others; the
                    // same name is passed both to GetDm and as the table argument.
                    this.Grid.SetTextFooter(this.GARRERIAMain.TableManager.GetRowValue(this.purchasemanager.GetDm("HR_EMPLOYEE_INFO"), "HR_EMPLOYEE_INFO",this.Grid.CurrentCellValue.ToString()));
                    break;
                default:
                    this.Grid.SetTextFooter(string.Empty);
                    break;
            }

            // Repaints the grid so the new footer text shows at once instead of on the next paint.
            this.Grid.Refresh();
        }
        private void UpdateStatus()
        {
        }       
        /// <summary>
        /// The listing dialog is built only on the first call and then kept in FormFind, so later
        /// calls reuse the same instance. RetValue is loaded as a primary key only when the dialog
        /// reports Ok. Closing it any other way leaves the current record as it was.
        /// </summary>
        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
              this.FormFind = new FrmPurchase_Listing(this.GARRERIAMain, this.purchasemanager, purchasemanager.GetTranClass(), string.Empty, purchasemanager.TranId, false, false, true);
            }
           
            this.FormFind.ShowDialog();

            if (this.FormFind.Ok)
            {
                purchasemanager.LoadRecordWithPrkey(this.FormFind.RetValue);                
            }
        }
        /// <summary>
        /// Acts only when the numeric control reports a change, so tabbing through without editing
        /// triggers nothing. EndCurrentEdit first pushes the typed rate from the control into the
        /// bound purchase row. ColumnValueChanged then runs on that committed value; without the
        /// commit it would still see the old rate.
        /// </summary>
        private void txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            if (((GARRERIANumericCom)sender).IsChanged)
            {
                this.BindingContext[purchasemanager.purchase.DataSet,
                                    purchasemanager.purchase.TableName].EndCurrentEdit();
                purchasemanager.ColumnValueChanged();
            }
        }
        private void txtExchange_Rate_Extra_Leave(object sender, EventArgs e)
        {
        }       
        /// <summary>
        /// Shared lookup handler for the header name/ID controls. For the order-number control the
        /// source list is loaded first: LoadPO for every transaction type except Ntl, LoadSO for
        /// Ntl. This matches the DM_PO and DM_SO tables that POChanged searches. ProcessLookup runs
        /// for every sender, but the follow-up handlers run only when the control reports
        /// IsChanged.
        /// </summary>
        private void Control_Lookup(object sender, EventArgs e)
        {
            try
            {
                if (((GARRERIANameIDCom)sender).Name == this.txtPO_Tran_No.Name)
                {
                    if (this.TranId != Acc.TranIDType.Ntl)
                    {
                        this.purchasemanager.LoadPO();
                    }
                    else
                    {
                        this.purchasemanager.LoadSO();
                    }                    
                }
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    // Commits the control's value into the purchase header row before any handler
                    // below reads it or copies it to other fields or detail rows.
                    this.BindingContext[purchasemanager.purchase.DataSet,
                                        purchasemanager.purchase.TableName].EndCurrentEdit();
                    // These name checks are independent ifs, not else-ifs. Some compare the
                    // upper-cased name with an upper-case literal, so they match only because each
                    // literal is written fully in upper case.
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtEmployee_Id.Name.ToUpper().Trim())
                    {
                        EmployeeChanged();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        CurrencyChanged(sender);
                        // UpdateBottom runs after CurrencyChanged, so it sees the exchange rate
                        // that CurrencyChanged has just written.
                        UpdateBottom();
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTACCOUNT_ID_CREDIT_AMOUNT")
                    {
                        PrAccountChanged();

                    }
                    // When the ITEM_OP_ID_ON_HEADER config value is true, the header's typed ID
                    // text is copied into ITEM_OP_ID on the detail rows through SetAllRow. The
                    // config value is cast straight to bool.
                    if (((GARRERIANameIDCom)sender).Name == this.txtItem_Op_Id.Name && (bool)this.ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        this.purchasemanager.purchase_detail.SetAllRow("ITEM_OP_ID", this.txtItem_Op_Id.txtID.Text);
                    }

                    if (((GARRERIANameIDCom)sender).Name == this.txtItem_Source_Id.Name&& (bool)this.ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        this.purchasemanager.purchase_detail.SetAllRow("ITEM_SOURCE_ID", this.txtItem_Source_Id.txtID.Text);
                    }
                    // Copying the warehouse to detail rows depends on WAREHOUSE_ID_ON_HEADER, but
                    // SetAccountIdCost runs on every changed warehouse either way.
                    if (((GARRERIANameIDCom)sender).Name == this.txtWarehouse_Id.Name)
                    {
                        if ((bool)this.ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                        {
                            this.purchasemanager.purchase_detail.SetAllRow("WAREHOUSE_ID", this.txtWarehouse_Id.txtID.Text);
                        }
                        this.purchasemanager.SetAccountIdCost();
                    }

                    // The order number is handled as a contract when USE_CONTRACT is true and as a
                    // PO/SO otherwise. This flag is read from purchasemanager, while the
                    // header-copy flags above are read from ObjectManager.
                    if (((GARRERIANameIDCom)sender).Name == this.txtPO_Tran_No.Name)
                    {
                        if ((bool)this.purchasemanager.GetConfigValue("USE_CONTRACT"))
                        {
                            Contract_Changed();
                        }
                        else
                        {
                            POChanged();
                        }
                    }
                }
                // Sits outside the IsChanged check, so leaving an organization lookup always moves
                // focus to the transaction number, even when the value is unchanged.
                if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                {
                    this.txtTran_No.Focus();
                }
            }
            catch(Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// The main-currency case applies when the currency control is hidden or its trimmed ID
        /// equals GARRERIAMain.MainCurrency. The rate is then fixed at 1 in both the control and
        /// the row, the rate box is disabled and ShowHideNte(false) is called. Any other currency
        /// enables and focuses the rate box, fills it from GetExchangeRate and calls
        /// ShowHideNte(true).
        /// </summary>
        private void CurrencyChanged(object sender)
        {

            if (!this.txtCurrency_Id.Visible || this.txtCurrency_Id.txtID.Text.Trim() == this.GARRERIAMain.MainCurrency)
            {
                this.txtExchange_Rate.NumericTextBox.EditValue = 1;
                // Writes the rate directly into row 0 of the purchase table, so the data holds 1
                // even though the control's binding has not been committed again.
                this.purchasemanager.purchase.SetValue(0, "EXCHANGE_RATE", 1);
                purchasemanager.ColumnValueChanged();
                ShowHideNte(false);
                txtExchange_Rate.Enabled = false;
                // The rate box has just been disabled, so focus moves ahead in tab order instead.
                // The search skips disabled controls, hidden controls and controls that are not
                // one of the five input types listed, and stops when GetNextControl returns null.
                // A null sender skips this focus move.
                if (sender != null)
                {
                    Control foundControl = this.GetNextControl((Control)sender, true);
                    while (foundControl != null && (foundControl.Enabled == false ||
                                    foundControl.Visible == false ||
                                    (!(foundControl is GARRERIATextCom) &&
                                     !(foundControl is GARRERIADateCom) &&
                                     !(foundControl is GARRERIANameIDCom) &&
                                     !(foundControl is GARRERIANumericCom) &&
                                     !(foundControl is GARRERIADataGrid))))
                    {
                        foundControl = this.GetNextControl(foundControl, true);
                    }
                    if (foundControl != null)
                    {
                        foundControl.Focus();
                        return;
                    }
                }
            }
            else
            {
                txtExchange_Rate.Enabled = true;
                // The box is enabled before Focus is called, because a disabled control cannot
                // take focus.
                this.txtExchange_Rate.Focus();

                // The value from GetExchangeRate is used as returned, written unchanged to both
                // the control and row 0, and then ColumnValueChanged runs on it.
                object newExrate = this.purchasemanager.GetExchangeRate();
                this.txtExchange_Rate.NumericTextBox.EditValue = newExrate;
                this.purchasemanager.purchase.SetValue(0, "EXCHANGE_RATE", newExrate);
                purchasemanager.ColumnValueChanged();


                ShowHideNte(true);
            }
        }
        /// <summary>
        /// Finds the vendor row in DM_PR_DETAIL by the ID typed in the control; if none is found,
        /// nothing changes. The name is always overwritten. Address, contact person, tax number and
        /// credit account are copied only when the master value is not blank, so a blank master
        /// field keeps what the user entered.
        /// </summary>
        private void PrDetailChanged()
        {
            DataRow row = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", this.txtPr_Detail_Id.txtID.Text);

            if (row != null)
            {
                this.txtPr_Detail_Name.Textbox.EditValue = row["pr_detail_name"];

                if (row["address"].ToString().Trim() != string.Empty)
                {
                    this.txtAddress.Textbox.EditValue = row["address"];
                }
                if (row["contact_person"].ToString().Trim() != string.Empty)
                {
                    this.txtContact_Person.Textbox.EditValue = row["contact_person"];
                }
                if (row["tax_file_number"].ToString().Trim() != string.Empty)
                {
                    this.txtTax_File_Number.Textbox.EditValue = row["tax_file_number"];
                }
                if (row["PR_ACCOUNT_ID"].ToString().Trim() != string.Empty)
                {
                    this.txtAccount_Id_Credit_Amount.txtID.EditValue = row["PR_ACCOUNT_ID"];
                }
                // When the ID equals the GENERIC_CUSTOMER_ID system variable and the name box is
                // visible, the name box is enabled and focused so the user can type a name for
                // this document.
                if (this.txtPr_Detail_Name.Visible && this.txtPr_Detail_Id.txtID.EditValue.ToString()==this.GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    this.txtPr_Detail_Name.Enabled = true;
                    this.txtPr_Detail_Name.Focus();
                }
            }
        }
        /// <summary>
        /// InsertConfigValue is called with type BOOLEAN and value true just before the value is
        /// read and cast to bool. When the value is true, the VAT credit account takes the same ID
        /// as the amount credit account.
        /// </summary>
        private void PrAccountChanged()
        {
            this.purchasemanager.InsertConfigValue("VAT_PAY_TO_VENDOR", "BOOLEAN", true);
            if ((bool)this.purchasemanager.GetConfigValue("VAT_PAY_TO_VENDOR"))
            {
                this.txtAccount_Id_Credit_Vat_Tax.txtID.EditValue = this.txtAccount_Id_Credit_Amount.txtID.EditValue;
            }
        }
        /// <summary>
        /// The Ntl branch searches DM_SO; every other type searches DM_PO. Rows.Find looks up by
        /// the table's primary key using the order-number control's value, and a missing row
        /// changes nothing. For a sales order, SO_TRAN_NO and SO_TRAN_ID are stored in the
        /// PO_TRAN_NO and PO_TRAN_ID columns.
        /// </summary>
        private void POChanged()
        {
            if (this.TranId != Acc.TranIDType.Ntl)
            {
                DataRow row = this.purchasemanager.DataSet.Tables["DM_PO"].Rows.Find(this.txtPO_Tran_No.txtID.EditValue.ToString());

                if (row != null)
                {
                    this.purchasemanager.purchase.SetValue("PO_TRAN_NO", row["PO_TRAN_NO"]);
                    this.purchasemanager.purchase.SetValue("PO_TRAN_ID", row["PO_TRAN_ID"]);

                    // Each field is copied only when its control is visible and its value differs;
                    // EndScreenEdit then commits it before the follow-up handler runs. The vendor
                    // ID comparison trims only the order's value.
                    if (this.txtPr_Detail_Id.Visible && row["PR_DETAIL_ID"].ToString().Trim() != this.txtPr_Detail_Id.txtID.EditValue.ToString())
                    {
                        this.txtPr_Detail_Id.txtID.EditValue = row["PR_DETAIL_ID"];
                        this.EndScreenEdit();
                        PrDetailChanged();
                    }
                    if (this.txtPayment_Method_Id.Visible && row["PAYMENT_METHOD_ID"].ToString() != this.txtPayment_Method_Id.ComboBox.EditValue.ToString())
                    {
                        this.txtPayment_Method_Id.ComboBox.EditValue = row["PAYMENT_METHOD_ID"];
                        this.EndScreenEdit();
                    }
                    if (this.txtPayment_Term_Id.Visible && row["PAYMENT_TERM_ID"].ToString() != this.txtPayment_Term_Id.ComboBox.EditValue.ToString())
                    {
                        this.txtPayment_Term_Id.ComboBox.EditValue = row["PAYMENT_TERM_ID"];
                        this.EndScreenEdit();
                        // Runs the payment-term handler with null event args, just as if the user
                        // had changed the combo, so whatever that handler updates follows the new
                        // term.
                        txtPayment_Term_Id_ComboChange(this.txtPayment_Term_Id, null);
                    }
                    if (this.txtWarehouse_Id.Visible && row["WAREHOUSE_ID"].ToString() != this.txtWarehouse_Id.txtID.EditValue.ToString())
                    {
                        this.txtWarehouse_Id.txtID.EditValue = row["WAREHOUSE_ID"];
                        // UpdateInfo runs before EndScreenEdit. Unlike the warehouse branch in the
                        // lookup and leave handlers, this step does not copy the warehouse to
                        // detail rows and does not call SetAccountIdCost.
                        this.txtWarehouse_Id.UpdateInfo();
                        this.EndScreenEdit();
                    }
                    if (this.txtCurrency_Id.Visible && row["CURRENCY_ID"].ToString().Trim() != this.txtCurrency_Id.txtID.EditValue.ToString())
                    {
                        this.txtCurrency_Id.txtID.EditValue = row["CURRENCY_ID"];
                        // Both rates come from the order row, not from GetExchangeRate.
                        // CurrencyChanged is not called here, so ShowHideNte and the rate box's
                        // enabled state keep their current settings.
                        this.txtExchange_Rate.NumericTextBox.EditValue = row["EXCHANGE_RATE"];
                        this.txtExchange_Rate_Extra.NumericTextBox.EditValue = row["EXCHANGE_RATE_EXTRA"];
                        this.EndScreenEdit();
                        UpdateBottom();
                    }
                }
            }
            else
            {
                // The sales-order branch mirrors the one above but has no warehouse step.
                DataRow row = this.purchasemanager.DataSet.Tables["DM_SO"].Rows.Find(this.txtPO_Tran_No.txtID.EditValue.ToString());

                if (row != null)
                {
                    this.purchasemanager.purchase.SetValue("PO_TRAN_NO", row["SO_TRAN_NO"]);
                    this.purchasemanager.purchase.SetValue("PO_TRAN_ID", row["SO_TRAN_ID"]);

                    if (this.txtPr_Detail_Id.Visible && row["PR_DETAIL_ID"].ToString().Trim() != this.txtPr_Detail_Id.txtID.EditValue.ToString())
                    {
                        this.txtPr_Detail_Id.txtID.EditValue = row["PR_DETAIL_ID"];
                        this.EndScreenEdit();
                        PrDetailChanged();
                    }
                    if (this.txtPayment_Method_Id.Visible && row["PAYMENT_METHOD_ID"].ToString() != this.txtPayment_Method_Id.ComboBox.EditValue.ToString())
                    {
                        this.txtPayment_Method_Id.ComboBox.EditValue = row["PAYMENT_METHOD_ID"];
                        this.EndScreenEdit();
                    }
                    if (this.txtPayment_Term_Id.Visible && row["PAYMENT_TERM_ID"].ToString() != this.txtPayment_Term_Id.ComboBox.EditValue.ToString())
                    {
                        this.txtPayment_Term_Id.ComboBox.EditValue = row["PAYMENT_TERM_ID"];
                        this.EndScreenEdit();
                        txtPayment_Term_Id_ComboChange(this.txtPayment_Term_Id, null);
                    }

                    if (this.txtCurrency_Id.Visible && row["CURRENCY_ID"].ToString().Trim() != this.txtCurrency_Id.txtID.EditValue.ToString())
                    {
                        this.txtCurrency_Id.txtID.EditValue = row["CURRENCY_ID"];
                        this.txtExchange_Rate.NumericTextBox.EditValue = row["EXCHANGE_RATE"];
                        this.txtExchange_Rate_Extra.NumericTextBox.EditValue = row["EXCHANGE_RATE_EXTRA"];
                        this.EndScreenEdit();
                        UpdateBottom();
                    }
                }
            }
        }       
        /// <summary>
        /// The leave counterpart of Control_Lookup. It calls ProcessMa instead of ProcessLookup and
        /// does not load the PO/SO list first; the changed-value dispatch is otherwise the same.
        /// Here the item-op, item-source and warehouse names are compared upper-cased, so they
        /// match regardless of case.
        /// </summary>
        private void Control_Leave(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessMa();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[purchasemanager.purchase.DataSet,
                                        purchasemanager.purchase.TableName].EndCurrentEdit();

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTPR_DETAIL_ID")
                    {
                        PrDetailChanged();
                    }                   
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtEmployee_Id.Name.ToUpper().Trim())
                    {
                        EmployeeChanged();
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTCURRENCY_ID")
                    {
                        CurrencyChanged(sender);
                        UpdateBottom();
                    }

                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTACCOUNT_ID_CREDIT_AMOUNT")
                    {
                        PrAccountChanged();

                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_OP_ID" && (bool)this.ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    {
                        this.purchasemanager.purchase_detail.SetAllRow("ITEM_OP_ID", this.txtItem_Op_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTITEM_SOURCE_ID" && (bool)this.ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    {
                        this.purchasemanager.purchase_detail.SetAllRow("ITEM_SOURCE_ID", this.txtItem_Source_Id.txtID.Text);
                    }
                    if (((GARRERIANameIDCom)sender).Name.ToUpper() == this.txtWarehouse_Id.Name.ToUpper())
                    {
                        if ((bool)this.ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                        {
                            this.purchasemanager.purchase_detail.SetAllRow("WAREHOUSE_ID", this.txtWarehouse_Id.txtID.Text);
                        }
                        this.purchasemanager.SetAccountIdCost();
                    }

                    if (((GARRERIANameIDCom)sender).Name == this.txtPO_Tran_No.Name)
                    {
                        if ((bool)this.purchasemanager.GetConfigValue("USE_CONTRACT"))
                        {
                            Contract_Changed();
                        }
                        else
                        {
                            POChanged();
                        }
                    }
                }
                // As in Control_Lookup, this runs whether or not the value changed, so leaving the
                // organization control always focuses the transaction number.
                if (((GARRERIANameIDCom)sender).Name.ToUpper() == "TXTORGANIZATION_ID")
                {
                    this.txtTran_No.Focus();
                }
            }
            catch (Exception ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
    }
}
