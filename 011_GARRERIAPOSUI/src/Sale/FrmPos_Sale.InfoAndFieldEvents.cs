/*
 * Keeps a sale form's header fields, buttons, grid editability and footer totals in step with the
 * sale header and detail tables held by mPos_SaleManager. UpdateInfo refreshes the lookup
 * controls. It then decides from currency, status, edit mode and the e-invoice start date which
 * inputs stay editable, and calls ShowHideNte to show or hide the _ORIG grid columns. The leave
 * and change handlers write what the user entered back into the header or detail rows and ask the
 * manager to recalculate through ColumnValueChanged or SetPaymentDate. Most of them then call
 * UpdateBottom so the footer boxes show the new sums, and every handler sends exceptions to the
 * main exception manager instead of letting them escape.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.POSBusiness.Sale;

namespace GARRERIA.POSUI.Sale
{
    public partial class FrmPos_Sale : FrmBase2
    {
		/// <summary>
		/// Hàm ẩn các cột nguyên tệ
		/// </summary>
        private void ShowHideNte(bool enable)
        {
            // When enabling, each _ORIG column is given its base column's VisibleIndex. In a
            // DevExpress grid this shows it at that position and shifts the base column one place
            // right, so each pair sits side by side. If a base column is hidden (index -1), its
            // _ORIG column stays hidden too.
            if (enable)
            {
                // AMOUNT_ORIG serves as the marker for the whole set. Once it is visible, later
                // calls leave the layout alone instead of inserting the columns again.
                if (Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex < 0)
                {
                    Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex;
                    Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["LUX_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION"].VisibleIndex;
                    Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["TOTAL_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["SALE_COST_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["SALE_COST"].VisibleIndex;
                }
                
            }
            else
            {
                // Hiding does not depend on current state, so repeated calls are harmless.
                Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["SALE_COST_ORIG"].Visible = false;
            }
        }

        /// <summary>
        /// Each footer box is refreshed only while it is visible. Amounts are summed from the
        /// detail table's _ORIG columns, while the total box sums TOTAL_AMOUNT. The VAT code and
        /// discount percent show the first detail row's value, so the footer presents one code and
        /// one rate for the whole sale.
        /// </summary>
        public override void UpdateBottom()
        {
            if (txtAmount.Visible)
            {
                txtAmount.NumericTextBox.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("AMOUNT_ORIG");
            }

            if (txtVat_Tax.Visible)
            {
                txtVat_Tax.txtAmount.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
                txtVat_Tax.txtID.EditValue = mPos_SaleManager.Pos_Sale_Detail.GetFirstRowValue("VAT_TAX_ID"); 
            }

            if (txtVat_Tax_Amount.Visible)
            {
                txtVat_Tax_Amount.NumericTextBox.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("VAT_TAX_AMOUNT_ORIG");
            }

            if (txtDiscount.Visible)
            {
                txtDiscount.txtAmount.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("DISCOUNT_AMOUNT_ORIG");
                txtDiscount.txtPercent.EditValue = mPos_SaleManager.Pos_Sale_Detail.GetFirstRowValue("DISCOUNT_RATE");            
            }

            if (txtSale_Cost.Visible)
            {
                txtSale_Cost.NumericTextBox.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("SALE_COST_ORIG");
            }

            if (txtTotal_Amount.Visible)
            {
                txtTotal_Amount.NumericTextBox.EditValue = mPos_SaleManager.Pos_Sale_Detail.SumColumn("TOTAL_AMOUNT");
            }            
        }

        /// <summary>
        /// The base refresh runs first. Then each lookup control reloads its display from the bound
        /// data, before the state rules below read those controls.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();

            txtCurrency_Id.UpdateInfo();
            txtPr_Detail_Id.UpdateInfoNoLoad();
			txtRec_Pr_Detail_ID.UpdateInfoNoLoad();
            txtWarehouse_Id.UpdateInfo();
			txtWarehouse_Id_Receive.UpdateInfo();
            txtMarket_Id.UpdateInfo();
            txtTax_Office_Id.UpdateInfo();
            txtItem_Op_Id.UpdateInfo();
            txtItem_Source_Id.UpdateInfo();
            txtEmployee_Id.UpdateInfo();            
            txtImplemented_Employee_Id.UpdateInfo();
            txtOrganization_ID.UpdateInfo();

            

            // Without a header row, the else branch below disables the exchange rate and hides the
            // _ORIG columns but leaves the command buttons as they were.
            if (mPos_SaleManager.Pos_Sale.DataTable.Rows.Count > 0)
            {
                // Xử lý khả năng nhập tỷ giá
                if (mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                {
                    // When the header currency differs from the MAIN_CURRENCY system variable, the
                    // rate can be typed and the _ORIG columns appear. When it is the main
                    // currency, both are turned off.
                    txtExchange_Rate.Enabled = true;
                    ShowHideNte(true);
                }
                else
                {
                    txtExchange_Rate.Enabled = false;
                    ShowHideNte(false);
                }

                // Xử lý khả năng nhập tên đối tượng
                if (txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    // Only the generic customer id enables the free-text customer name; any other
                    // id leaves that box in its current state.
                    txtPr_Detail_Name.Enabled = true;
                }

                // An UNPOSTED header disables approve, unapprove, adjust and add-wait; every other
                // status enables all four.
                if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "UNPOSTED")
                {
                    cmdUnApprove.Enabled = false;
                    cmdApprove.Enabled = false;
                    cmdAdjust.Enabled = false;
					cmdAddWait.Enabled = false;
                }
                else
                {
                    cmdApprove.Enabled = true;
                    cmdUnApprove.Enabled = true;
                    cmdAdjust.Enabled = true;
					cmdAddWait.Enabled = true;
                }
            }
            else
            {
                txtExchange_Rate.Enabled = false;
                ShowHideNte(false);
            }

            // Shows, in the vehicle box's name field, the name of the partner linked to the
            // vehicle. Each step stops quietly when the id is empty, the vehicle row is missing or
            // it has no partner.
            if (txtId_Vehicle_Id.txtID.EditValue != null && txtId_Vehicle_Id.txtID.EditValue.ToString() != string.Empty)
            {
                // Rows.Find searches by primary key, so DM_VEHICLE must be keyed on the vehicle
                // id.
                System.Data.DataRow dr = mPos_SaleManager.GetDm("DM_VEHICLE").Rows.Find(txtId_Vehicle_Id.txtID.EditValue.ToString());
                if (dr != null)
                {
                    if (dr["PR_DETAIL_ID"].ToString() != string.Empty)
                    {
                        System.Data.DataRow drId = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", dr["PR_DETAIL_ID"].ToString());
                        if (drId != null)
                        {
                            txtId_Vehicle_Id.txtName.Text = drId["PR_DETAIL_NAME"].ToString();
                        }
                    }
                }
            }

            if ((bool)mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
            {// Hóa đơn điện tử
                // The organization mapping supplies the date from which e-invoices apply to that
                // organization.
                System.Data.DataTable dm = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION_MAPPING");
                System.Data.DataRow drOrg = null;
                // startVatDate stays at MinValue when the organization has no mapping row or no
                // START_VAT_DATE. The conditions below test for MinValue, so such organizations
                // never get the e-invoice lock.
                DateTime startVatDate = DateTime.MinValue;
                if (Mode == GARRERIA.Base.Classes.DataMode.NEW)//Mode Add
                {
                    drOrg = dm.Rows.Find(mPos_SaleManager.Pos_Sale.GetValue("ORGANIZATION_ID"));
                    if (drOrg != null && drOrg["START_VAT_DATE"] != DBNull.Value)
                    {
                        startVatDate = Convert.ToDateTime(drOrg["START_VAT_DATE"]);
                    }
                    // Example: a VAT transaction date on or after the organization's start date
                    // locks the VAT number, date and serie. A date before it, or no start date at
                    // all, leaves them editable.
                    if (Convert.ToDateTime(mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE")) >= startVatDate && startVatDate != DateTime.MinValue)
                    {
                        txtVat_Tran_No.Enabled = false;
                        txtVat_Tran_Date.Enabled = false;
                        txtVat_Tran_Serie.Enabled = false;

                        grid.ViewGrid.OptionsBehavior.Editable = true;
                        groupHeader.Enabled = true;

                        // Restores AllowEdit on every column, since the edit-mode branch further
                        // down may have turned columns off while an earlier record was shown.
                        for (int i = 0; i < grid.ViewGrid.Columns.Count; i++)
                        {
                            grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = true;
                        }
                    }
                    else
                    {
                        txtVat_Tran_No.Enabled = true;
                        txtVat_Tran_Date.Enabled = true;
                        txtVat_Tran_Serie.Enabled = true;

                        grid.ViewGrid.OptionsBehavior.Editable = true;
                        groupHeader.Enabled = true;
                    }

                    // While a sale is being added, add-wait, btnCapsohd, invoice release and
                    // approve are all disabled.
                    cmdAddWait.Enabled = false;
					btnCapsohd.Enabled = false;
                    cmdReleaseInvoice.Enabled = false;
                    cmdApprove.Enabled = false;
                }
                else if (Mode == GARRERIA.Base.Classes.DataMode.EDIT)//Mode Edit
                {
                    drOrg = dm.Rows.Find(mPos_SaleManager.Pos_Sale.GetValue("ORGANIZATION_ID"));
                    if (drOrg != null && drOrg["START_VAT_DATE"] != DBNull.Value)
                    {
                        startVatDate = Convert.ToDateTime(drOrg["START_VAT_DATE"]);
                    }
                    // In edit mode the lock additionally requires a status other than WAIT, so
                    // waiting sales keep their VAT fields open.
                    if (Convert.ToDateTime(mPos_SaleManager.Pos_Sale.GetValue("VAT_TRAN_DATE")) >= startVatDate && startVatDate != DateTime.MinValue && mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() != "WAIT")
                    {
                        txtVat_Tran_No.Enabled = false;
                        // Users whose id is in the USER_EDIT_SALE_LIST system variable may still
                        // change the VAT date and the transaction number.
                        if (Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_EDIT_SALE_LIST").ToString()))
                        {
                            txtVat_Tran_Date.Enabled = true;
                            txtTran_No.Enabled = true;
                        }
                        else
                        {
                            txtVat_Tran_Date.Enabled = false;
                            txtTran_No.Enabled = false;
                        }

                        txtVat_Tran_Serie.Enabled = false;
                        // When CheckIsExistUseSeri returns true, a stricter lock follows: most
                        // header groups and fields are disabled and grid editing is narrowed to
                        // configured columns. When it returns false, only the VAT number, date and
                        // serie rules above apply.
                        if (mPos_SaleManager.CheckIsExistUseSeri())
                        {
                            if (Functions.InListAbsolute(GARRERIAMain.UserInfo.UserID, GARRERIAMain.SystemVars.GetSystemVar("USER_EDIT_SALE_LIST").ToString()))
                            {
                                groupVat.Enabled = true;
                                groupVoucher.Enabled = true;
                            }
                            else
                            {
                                groupVat.Enabled = false;
                                groupVoucher.Enabled = false;
                            }

                            groupPayment.Enabled = false;
                            groupShift.Enabled = true;

                            txtName_Driver.Enabled = false;
                            cboPos_Shift_Pr_Key.Enabled = false;
                            txtId_Vehicle_Id.Enabled = false;
                            groupSo.Enabled = false;
                            groupPr_Detail.Enabled = false;
                            groupWarehouse.Enabled = false;
                            txtComments.Enabled = false;
                            txtComments2.Enabled = false;

                            grid.ViewGrid.OptionsBehavior.Editable = true;

                            // Columns are matched by their Name, not their field name. Both the
                            // name and the COLUMNS_EDIT_EINVOICE value are upper-cased first, so
                            // case does not matter. An empty setting makes every column read-only
                            // even though the view itself stays editable.
                            for (int i = 0; i < grid.ViewGrid.Columns.Count; i++)
                            {
                                // Nếu cấu hình khác trắng
                                if (ObjectManager.GetConfigValue("COLUMNS_EDIT_EINVOICE").ToString().Trim() != string.Empty)
                                {
                                    if (Functions.InListAbsolute(grid.ViewGrid.Columns[i].Name.ToUpper(), ObjectManager.GetConfigValue("COLUMNS_EDIT_EINVOICE").ToString().Trim().ToUpper()))
                                    {
                                        grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = true;
                                    }
                                    else
                                    {
                                        grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = false;
                                    }
                                }
                                else// Không thì không đc sửa
                                {
                                    grid.ViewGrid.Columns[i].OptionsColumn.AllowEdit = false;
                                }
                            }

                            // Disables every item of the grid's context menu, so row actions
                            // offered there are blocked along with cell edits.
                            for (int i = 0; i < GridContextMenu.LinksPersistInfo.Count; i++)
                            {
                                GridContextMenu.LinksPersistInfo[i].Item.Enabled = false;
                            }
                        }
                    }
                    else
                    {
                        // Outside the lock, the VAT fields and header groups are re-enabled. The
                        // driver, shift and vehicle boxes, the column AllowEdit flags and the
                        // context-menu items are not touched here.
                        txtVat_Tran_No.Enabled = true;
                        txtVat_Tran_Date.Enabled = true;
                        txtVat_Tran_Serie.Enabled = true;
                        groupVat.Enabled = true;
                        groupVoucher.Enabled = true;
                        groupPayment.Enabled = true;
                        groupShift.Enabled = true;

                        groupSo.Enabled = true;
                        groupPr_Detail.Enabled = true;
                        groupWarehouse.Enabled = true;
                        txtComments.Enabled = true;
                        txtComments2.Enabled = true;

                        grid.ViewGrid.OptionsBehavior.Editable = true;
                    }

                    // Same command restrictions as in add mode.
                    cmdAddWait.Enabled = false;
					btnCapsohd.Enabled = false;
					cmdReleaseInvoice.Enabled = false;
					cmdApprove.Enabled = false;
                }
                else// Mode view
                {
                    // View mode makes the header and grid read-only and opens the invoice
                    // commands. The status check below can then disable add-wait again.
                    groupHeader.Enabled = false;
                    grid.ViewGrid.OptionsBehavior.Editable = false;

                    cmdAddWait.Enabled = true;
					btnCapsohd.Enabled = true;
                    cmdReleaseInvoice.Enabled = true;

                    // IsValidRow(0) guards against an empty header table; with no row, all four
                    // workflow buttons are disabled.
                    if (mPos_SaleManager.Pos_Sale.IsValidRow(0))
                    {
                        if (mPos_SaleManager.Pos_Sale.GetValue("STATUS").ToString() == "UNPOSTED")
                        {
                            cmdUnApprove.Enabled = false;
                            cmdApprove.Enabled = false;
                            cmdAdjust.Enabled = false;
							cmdAddWait.Enabled = false;        
                        }
                        else
                        {
                            cmdApprove.Enabled = true;
                            cmdUnApprove.Enabled = true;
                            cmdAdjust.Enabled = true;
							cmdAddWait.Enabled = true;
                        }
                    }
                    else
                    {
                        cmdUnApprove.Enabled = false;
                        cmdApprove.Enabled = false;
                        cmdAdjust.Enabled = false;
						cmdAddWait.Enabled = false;
                    }
                }
            }
        }

        private void cboPayment_Term_Id_ComboChange(object sender, System.EventArgs e)
        {
            try
            {
                // Changes are written only while adding or editing. Programmatic combo changes in
                // view mode are ignored.
                if ((Mode == GARRERIA.Base.Classes.DataMode.NEW) || (Mode == GARRERIA.Base.Classes.DataMode.EDIT))
                {
                    if (cboPayment_Term_Id.ComboBox.EditValue != null)
                    {
                        // Writes to row 0 of the first object in the manager's list, so the
                        // payment term lands in the header row.
                        ObjectManager.ObjectList[0].SetValue(0, "PAYMENT_TERM_ID", cboPayment_Term_Id.ComboBox.EditValue);

                        // Xác định ngày thanh toán tùy theo kỳ hạn
                        if (txtTran_Date.Visible && cboPayment_Term_Id.Visible && txtPayment_Date.Visible)
                        {
                            // The payment date is recalculated only when the transaction date,
                            // payment term and payment date controls are all visible.
                            mPos_SaleManager.SetPaymentDate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtTran_Date_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Runs only when the transaction date actually changed, so tabbing through the
                // field does not overwrite a payment date the user set.
                if (txtTran_Date.Visible && cboPayment_Term_Id.Visible && txtPayment_Date.Visible && txtTran_Date.IsChanged)
                {
                    // EndCurrentEdit pushes the date box's value into the header row first.
                    // Without it, SetPaymentDate would read the old transaction date.
                    BindingContext[mPos_SaleManager.Pos_Sale.DataSet, mPos_SaleManager.Pos_Sale.TableName].EndCurrentEdit();
                    mPos_SaleManager.SetPaymentDate();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// One handler serves the discount, sale cost and VAT boxes, chosen by the upper-cased
        /// control Name. Renaming one of those controls would silently skip its case.
        /// </summary>
        private void txtAmountLeave(object sender, System.EventArgs e)
        {
            try
            {
                string column = string.Empty;
                string columnOrig = string.Empty;
                bool isAmountChanged = false;
                decimal amount = 0;
                switch (((System.Windows.Forms.Control)sender).Name.ToUpper())
                {
                    case "TXTDISCOUNT":
                        column = "DISCOUNT_AMOUNT";
                        columnOrig = "DISCOUNT_AMOUNT_ORIG";
                        isAmountChanged = txtDiscount.IsAmountChanged;
                        amount = (decimal)txtDiscount.txtAmount.EditValue;
                        break;
                    case "TXTSALE_COST":
                        column = "SALE_COST";
                        columnOrig = "SALE_COST_ORIG";
                        amount = System.Convert.ToDecimal(txtSale_Cost.NumericTextBox.EditValue);
                        break;
                    case ("TXTVAT_TAX"):
                        column = "VAT_TAX_AMOUNT";
                        columnOrig = "VAT_TAX_AMOUNT_ORIG";
                        isAmountChanged = txtVat_Tax.IsAmountChanged;
                        amount = (decimal)txtVat_Tax.txtAmount.EditValue;
                        // A VAT amount with no VAT code is reset to zero and treated as a change,
                        // so the detail rows are cleared as well.
                        if (txtVat_Tax.txtID.EditValue.ToString() == string.Empty && amount != 0)
                        {
                            txtVat_Tax.txtAmount.EditValue = 0;
                            amount = 0;
                            isAmountChanged = true;
                        }
                        break;
                }

                if (isAmountChanged && mPos_SaleManager.Pos_Sale.DataTable.Rows.Count > 0)
                {
                    // A discount amount with a zero percent first clears the discount amount
                    // columns, before the entered amount is spread back below.
                    if (((System.Windows.Forms.Control)sender).Name.ToUpper() == "TXTDISCOUNT" && System.Convert.ToDecimal(txtDiscount.txtPercent.EditValue) == 0)
                    {
                        mPos_SaleManager.Pos_Sale_Detail.SetValue("DISCOUNT_AMOUNT", 0);
                        mPos_SaleManager.Pos_Sale_Detail.SetValue("DISCOUNT_AMOUNT_ORIG", 0);
                    }

                    // Foreign-currency sales adjust the _ORIG column; main-currency sales adjust
                    // the base column.
                    if (mPos_SaleManager.Pos_Sale.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        // Only the difference is applied, and all of it goes to the first detail
                        // row. Example: rows with discounts 10 and 20 sum to 30. Entering 45 gives
                        // a move of 15, the first row becomes 25 and the sum becomes 45.
                        decimal move = amount - mPos_SaleManager.Pos_Sale_Detail.SumColumn(columnOrig);
                        if (move != 0)
                        {
                            System.Data.DataRow dr = mPos_SaleManager.Pos_Sale_Detail.GetFirstRow();
                            if (dr != null)
                            {
                                mPos_SaleManager.Pos_Sale_Detail.SetValue(dr, columnOrig, move + (decimal)dr[columnOrig]);
                                // The column-specific call runs first and the row-wide call
                                // second, so values derived from the changed amount are
                                // recalculated for that row.
                                mPos_SaleManager.ColumnValueChanged(dr, columnOrig);
                                mPos_SaleManager.ColumnValueChanged(dr);
                            }
                        }
                    }
                    else
                    {
                        decimal move = amount - mPos_SaleManager.Pos_Sale_Detail.SumColumn(column);
                        if (move != 0)
                        {
                            System.Data.DataRow dr = mPos_SaleManager.Pos_Sale_Detail.GetFirstRow();
                            if (dr != null)
                            {
                                mPos_SaleManager.Pos_Sale_Detail.SetValue(dr, column, move + (decimal)dr[column]);
                                mPos_SaleManager.ColumnValueChanged(dr, column);
                                mPos_SaleManager.ColumnValueChanged(dr);
                            }
                        }
                    }

                    // Refreshes the footer from the recalculated rows, which can differ slightly
                    // from what was typed.
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtDiscount_PercentLeave(object sender, System.EventArgs e)
        {
            try
            {
                // Acts only when the percent changed. The rate is written to the detail table,
                // then dependent amounts are recalculated from DISCOUNT_RATE.
                if (txtDiscount.IsPercentChanged)
                {
                    mPos_SaleManager.Pos_Sale_Detail.SetValue("DISCOUNT_RATE", txtDiscount.txtPercent.EditValue);
                    mPos_SaleManager.ColumnValueChanged("DISCOUNT_RATE");
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtExchange_Rate_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (((GARRERIA.Base.Controls.GARRERIANumericCom)sender).IsChanged)
                {
                    // The rate must be committed to the header row before the parameterless
                    // ColumnValueChanged runs, or the old rate would be used.
                    BindingContext[mPos_SaleManager.Pos_Sale.DataSet, mPos_SaleManager.Pos_Sale.TableName].EndCurrentEdit();
                    mPos_SaleManager.ColumnValueChanged();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        } 

        private void txtVat_Tax_IdLeave(object sender, System.EventArgs e)
        {
            try
            {
                // ProcessMa runs before IsIdChanged is read, because it handles the typed code and
                // updates the control.
                txtVat_Tax.ProcessMa();
                if (txtVat_Tax.IsIdChanged)
                {
                    System.Data.DataRow dr = mPos_SaleManager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
                    // A code not found in DM_VAT_TAX, including an empty one, gives a rate of
                    // zero.
                    object rate = 0;
                    if (dr != null)
                    {
                        rate = dr["vat_tax_rate"];
                    }

                    mPos_SaleManager.Pos_Sale_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    mPos_SaleManager.Pos_Sale_Detail.SetValue("VAT_TAX_RATE", rate);

                    // Recalculating from VAT_TAX_RATE updates the VAT amounts before the footer is
                    // refreshed.
                    mPos_SaleManager.ColumnValueChanged("VAT_TAX_RATE");
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Same steps as txtVat_Tax_IdLeave, except that the code comes from the lookup picker
        /// through ProcessLookup. The two handlers should be changed together.
        /// </summary>
        private void txtVat_Tax_Lookup(object sender, System.EventArgs e)
        {
            try
            {
                txtVat_Tax.ProcessLookup();
                if (txtVat_Tax.IsIdChanged)
                {
                    System.Data.DataRow dr = mPos_SaleManager.GetDm("DM_VAT_TAX").Rows.Find(txtVat_Tax.txtID.EditValue);
                    object rate = 0;
                    if (dr != null)
                    {
                        rate = dr["vat_tax_rate"];
                    }

                    mPos_SaleManager.Pos_Sale_Detail.SetValue("VAT_TAX_ID", txtVat_Tax.txtID.EditValue);
                    mPos_SaleManager.Pos_Sale_Detail.SetValue("VAT_TAX_RATE", rate);

                    mPos_SaleManager.ColumnValueChanged("VAT_TAX_RATE");
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Catalog loading is passed to the manager, which also serves the GetDm tables used by the
        /// handlers above.
        /// </summary>
        public override void LoadDm(string tablename)
		{
			mPos_SaleManager.LoadDm(tablename);
		}
    }
}
