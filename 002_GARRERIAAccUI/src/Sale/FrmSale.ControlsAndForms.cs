/*
 * Sets up and drives the sale form's header controls, grid footer and currency display.
 * SetControls binds each lookup, combo and text control to a table in the object manager's data
 * set and sets its case, length or decimal places from the sale object's field info and system
 * variables. SOTranNoChanged copies a chosen sales order's numbers into the sale and pushes its
 * partner, payment and currency values into the visible controls, running each control's change
 * handler. SetTextFooter shows the description of the code in the current grid cell. ShowHideNte
 * switches the original-currency grid columns and amount precision, and the Show methods open the
 * config, calculation and option editors.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness.Prints;
#pragma warning disable 108,114

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSale : FrmBase2
    {
        /// <summary>
        /// Runs when the sales order number changes; if no DM_SO row matches the entered key,
        /// nothing is copied and no control changes.
        /// </summary>
        private void SOTranNoChanged()
        {
            // Rows.Find searches by the table's primary key and throws if DM_SO has none; the key
            // is the text form of the SO control's ID value.
            var row = salemanager.DataSet.Tables["DM_SO"].Rows.Find(txtSO_Tran_No.txtID.EditValue.ToString());
            if(row != null)
            {
                // Writes the order and contract number and id into the sale object without going
                // through any control, so these four values are set even when the matching
                // controls are hidden.
                salemanager.sale.SetValue("SO_TRAN_NO",row["SO_TRAN_NO"]);
                salemanager.sale.SetValue("SO_TRAN_ID",row["SO_TRAN_ID"]);
                salemanager.sale.SetValue("SBO_TRAN_NO",row["SBO_TRAN_NO"]);
                salemanager.sale.SetValue("SBO_TRAN_ID",row["SBO_TRAN_ID"]);

                // Each block below touches only a visible control. It assigns only when the
                // order's value differs from the current one, so reselecting the same order does
                // not rerun the dependent handlers.
                if(txtPr_Detail_Id.Visible == true)
                {
                    // The order's partner ID is trimmed before comparing, so a padded value such
                    // as "KH01  " matches a control holding "KH01" and causes no reassignment.
                    if(row["PR_DETAIL_ID"].ToString().Trim() != txtPr_Detail_Id.txtID.EditValue.ToString())
                    {
                        txtPr_Detail_Id.txtID.EditValue = row["PR_DETAIL_ID"];
                        // The edit is ended after the new value is set and before PrDetailChanged
                        // runs, so the handler runs after the new partner has been assigned and
                        // the edit closed.
                        EndScreenEdit();
                        PrDetailChanged();
                    }
                }

                if(txtPayment_Method_Id.Visible == true)
                {
                    // Unlike the partner and currency checks, this comparison does not trim the
                    // row value.
                    if(row["PAYMENT_METHOD_ID"].ToString() != txtPayment_Method_Id.ComboBox.EditValue.ToString())
                    {
                        txtPayment_Method_Id.ComboBox.EditValue = row["PAYMENT_METHOD_ID"];
                        EndScreenEdit();
                    }
                }

                if(txtPayment_Term_Id.Visible == true)
                {
                    if(row["PAYMENT_TERM_ID"].ToString() != txtPayment_Term_Id.ComboBox.EditValue.ToString())
                    {
                        txtPayment_Term_Id.ComboBox.EditValue = row["PAYMENT_TERM_ID"];
                        EndScreenEdit();
                        // The term combo's change handler is called directly with null event
                        // arguments. A handler that reads its arguments must allow null on this
                        // path.
                        txtPayment_Term_Id_ComboChange(txtPayment_Term_Id,null);
                    }
                }

                if(txtCurrency_Id.Visible == true)
                {
                    if(row["CURRENCY_ID"].ToString().Trim() != txtCurrency_Id.txtID.EditValue.ToString())
                    {
                        txtCurrency_Id.txtID.EditValue = row["CURRENCY_ID"];
                        EndScreenEdit();
                        // Currency handling runs first and UpdateBottom after it, so the footer
                        // totals are refreshed once the currency change has been applied.
                        CurrencyChanged(null);
                        UpdateBottom();
                    }
                }
            }
        }
        /// <summary>
        /// Each Set overload binds a control to a named table of ObjectManager.DataSet. The extra
        /// arguments pick a grid list, a field list, a filter or a combo's ID and name columns, and
        /// the final flag differs between controls.
        /// </summary>
        public override void SetControls()
        {
            txtOrganization_ID.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ORGANIZATION",ListType.GRID,true);

            txtJob_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_JOB",true);
            txtPr_Detail_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_PR_DETAIL",ObjectManager.PrDetailFieldList,string.Empty,true);
            txtTax_Office_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_TAX_OFFICE",true);

            txtRec_Pr_Detail_ID.Set(GARRERIAMain,ObjectManager.DataSet,"DM_PR_DETAIL",ObjectManager.PrDetailFieldList,string.Empty,true);
            txtWarehouse_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_WAREHOUSE",true);
            // The table name is lower case here. DataSet table lookup by name ignores case when
            // only one table matches, so this finds the same table as "DM_CURRENCY" would.
            txtCurrency_Id.Set(GARRERIAMain,ObjectManager.DataSet,"dm_currency",false);
            txtWarehouse_Id_Receive.Set(GARRERIAMain,ObjectManager.DataSet,"DM_WAREHOUSE",true);
            txtMarket_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_MARKET",true);
            txtEmployee_Id.Set(GARRERIAMain,ObjectManager.DataSet,"HR_EMPLOYEE_INFO",true);
            txtEmployee_Id1.Set(GARRERIAMain,ObjectManager.DataSet,"HR_EMPLOYEE_INFO",true);
            txtImplemented_Employee_Id.Set(GARRERIAMain,ObjectManager.DataSet,"HR_EMPLOYEE_INFO",true);
            txtItem_Op_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ITEM_OP",true);
            txtItem_Source_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ITEM_SOURCE",true);
            txtShipping_Method_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_SHIPPING_METHOD",true);
            txtVehicle_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_VEHICLE",true);
            txtAccount_Id_Credit_Amount.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            txtAccount_Id_Debit_Amount.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            txtAccount_Id_Credit_Vat_Tax.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            txtAccount_Id_Debit_Vat_Tax.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            txtAccount_Id_Credit_COG_Amount.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            txtAccount_Id_Debit_COG_Amount.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ACCOUNT",true);
            cboVat_Purchase_Id.Set(GARRERIAMain,"DM_VAT_PURCHASE",ObjectManager.DataSet,"VAT_PURCHASE_ID", "VAT_PURCHASE_NAME",ComboComType.NameOnly,false);

            txtPayment_Method_Id.Set(GARRERIAMain,"DM_PAYMENT_METHOD",ObjectManager.DataSet,"PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME",ComboComType.NameOnly,false);
            txtPayment_Term_Id.Set(GARRERIAMain,"DM_PAYMENT_TERM",ObjectManager.DataSet,"PAYMENT_TERM_ID", "PAYMENT_TERM_NAME",ComboComType.NameOnly,false);
            txtUnit_Relationship_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_UNIT_RELATIONSHIP",true);

            // Exchange rate precision comes from the DECIMAL_EXCHANGE_RATE system variable, cast
            // to int. The deposit and to-pay amounts below use GARRERIAMain.TPSTVND.
            txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtExchange_Rate_Extra.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtDeposit_Amount.SetDecimalPlace(GARRERIAMain.TPSTVND);
            txtToPaidAmount.SetDecimalPlace(GARRERIAMain.TPSTVND);
            // SetCase(true) is applied to the transaction, reference, VAT and contract number
            // fields.
            txtTran_No.SetCase(true);
            txtReference_No.SetCase(true);
            txtVat_Tran_No.SetCase(true);
            txtVat_Tran_Serie.SetCase(true);
            txtSBO_Tran_No.SetCase(true);
            // Each text limit comes from the sale object's field info for the column of the same
            // name, so the control's length follows that field info.
            txtAddress.SetTextLength(salemanager.sale.GetFieldInfo("ADDRESS"));
            txtComments.SetTextLength(salemanager.sale.GetFieldInfo("COMMENTS"));
            txtContact_Person.SetTextLength(salemanager.sale.GetFieldInfo("CONTACT_PERSON"));
            txtTran_No.SetTextLength(salemanager.sale.GetFieldInfo("TRAN_NO"));
            txtReference_No.SetTextLength(salemanager.sale.GetFieldInfo("REFERENCE_NO"));
            txtVat_Tran_No.SetTextLength(salemanager.sale.GetFieldInfo("VAT_TRAN_NO"));
            txtVat_Tran_Serie.SetTextLength(salemanager.sale.GetFieldInfo("VAT_TRAN_SERIE"));
            txtSBO_Tran_No.SetTextLength(salemanager.sale.GetFieldInfo("SBO_TRAN_NO"));
            txtSO_Tran_No.SetTextLength(salemanager.sale.GetFieldInfo("SO_TRAN_NO"));
            txtSII_Tran_No.SetTextLength(salemanager.sale.GetFieldInfo("SII_TRAN_NO"));

            txtTax_File_Number.SetTextLength(salemanager.sale.GetFieldInfo("TAX_FILE_NUMBER"));
            txtPr_Detail_Name.SetTextLength(salemanager.sale.GetFieldInfo("PR_DETAIL_NAME"));

            txtVat_Tax.Set(GARRERIAMain,ObjectManager.DataSet,"DM_VAT_TAX",true);
            // The USE_CONTRACT config value picks the source list for the contract number. When
            // true it binds to CONTRACT, otherwise to DM_SBO, both with the filter "1=1".
            if((bool)salemanager.GetConfigValue("USE_CONTRACT"))
            {
                txtSBO_Tran_No.Set(GARRERIAMain,ObjectManager.DataSet,"CONTRACT","1=1",true,false);
            }
            else
            {
                txtSBO_Tran_No.Set(GARRERIAMain,ObjectManager.DataSet,"DM_SBO","1=1",true,false);
            }
            // The sales order list bound here is the DM_SO table, which SOTranNoChanged searches
            // by key.
            txtSO_Tran_No.Set(GARRERIAMain,ObjectManager.DataSet,"DM_SO","1=1",true,false);
            txtSII_Tran_No.Set(GARRERIAMain,ObjectManager.DataSet,"DM_SII","1=1",true,false);
            // The discount control's percent part is given one decimal place.
            txtDiscount.SetDecimalPlacePercent(1);
            cboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));
            // The select-issue button is both hidden and disabled for every transaction type
            // except Pthuk.
            if(TranId != TranIDType.Pthuk)
            {
                cmdSelectIssue.Visible = false;
                cmdSelectIssue.Enabled = false;
            }
            txtQuantity.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            txtAdjust_Type.Set(PrintAdjust.GetPrintAdjustList(GARRERIAMain));

            cboPrints_Id.Set(GARRERIAMain,"DM_PRINTS",ObjectManager.DataSet,"PRINTS_ID","PRINTS_NAME",ComboComType.NameOnly,false);
            txtAsset_No_Id.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ASSET_NO",true);
            txtAsset_Part_Key.Set(GARRERIAMain,ObjectManager.DataSet,"DM_ASSET_PART",true);
        }
        /// <summary>
        /// Shows, in the grid footer, the description of the code held in the current cell. The
        /// column name is upper-cased before matching, so "unit_id_wh" matches the DM_UNIT case.
        /// </summary>
        public override void SetTextFooter()
        {
            string strCol = Grid.CurrentColumnName.ToUpper();
            // The cell value is passed as text and used as the lookup key in the chosen table.
            string strValue = Grid.CurrentCellValue.ToString();
            switch(strCol)
            {
                // All three account columns look up the same DM_ACCOUNT table, and the three unit
                // columns share DM_UNIT.
                case "ACCOUNT_ID":
                case "ACCOUNT_ID_COST":
                case "ACCOUNT_ID_INCOME":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_ACCOUNT"],"DM_ACCOUNT",strValue));
                    break;
                case "PR_DETAIL_ID_ITEM":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_PR_DETAIL"],"DM_PR_DETAIL",strValue));
                    break;
                case "UNIT_ID":
                case "UNIT_ID_WH":
                case "UNIT_ID_EXTRA":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_UNIT"],"DM_UNIT",strValue));
                    break;
                case "EXPENSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_EXPENSE"],"DM_EXPENSE",strValue));
                    break;
                case "ITEM_OP_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_ITEM_OP"],"DM_ITEM_OP",strValue));
                    break;
                case "ITEM_STATUS_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_ITEM_STATUS"],"DM_ITEM_STATUS",strValue));
                    break;
                // Source and target item status columns both resolve against DM_ITEM_STATUS.
                case "TO_ITEM_STATUS_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_ITEM_STATUS"],"DM_ITEM_STATUS",strValue));
                    break;
                case "ITEM_SOURCE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_ITEM_SOURCE"],"DM_ITEM_SOURCE",strValue));
                    break;
                case "PRICE_LEVEL_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_PRICE_LEVEL"],"DM_PRICE_LEVEL",strValue));
                    break;
                case "WAREHOUSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_WAREHOUSE"],"DM_WAREHOUSE",strValue));
                    break;
                case "JOB_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["DM_JOB"],"DM_JOB",strValue));
                    break;
                case "EMPLOYEE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(salemanager.DataSet.Tables["HR_EMPLOYEE_INFO"],"HR_EMPLOYEE_INFO",strValue));
                    break;
                // Any other column clears the footer, so a description from the previously focused
                // column does not stay shown.
                default:
                    Grid.SetTextFooter(string.Empty);
                    break;

            }
            // The grid is refreshed after every footer change, including the clearing case.
            Grid.Refresh();
        }
        /// <summary>
        /// Opens the calculation settings editor for this form's TranId. Show leaves it non-modal,
        /// so the sale form stays usable while it is open.
        /// </summary>
        protected override void ShowCalculationForm()
        {
            FrmSys_Tran_Calculation_EditList frmSys_Tran_Calculation_EditList = new FrmSys_Tran_Calculation_EditList(GARRERIAMain,TranId,false);
            frmSys_Tran_Calculation_EditList.Show();
        }
        /// <summary>
        /// Opens the config editor for this TranId, also non-modal.
        /// </summary>
        protected override void ShowConfigForm()
        {
            FrmSys_Tran_Config_EditList frmSys_Tran_Config_EditList = new FrmSys_Tran_Config_EditList(GARRERIAMain,TranId,false);
            frmSys_Tran_Config_EditList.Show();
        }
        /// <summary>
        /// Shows or hides the original-currency grid columns and sets amount precision to match.
        /// The first branch shows the columns and the second hides them.
        /// </summary>
        private void ShowHideNte(bool enable)
        {
            if(enable)
            {
                // AMOUNT_ORIG's visible index serves as the marker for all twelve columns. Only
                // when it is negative (hidden) is every _ORIG column placed at its base column's
                // current visible index. If it is already shown, none are repositioned, though
                // precision is still reset below.
                if(Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex < 0)
                {
                    Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex;
                    Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["LUX_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION"].VisibleIndex;
                    Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["TOTAL_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["COG_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["COG_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["COG_UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["COG_UNIT_PRICE"].VisibleIndex;
                    Grid.ViewGrid.Columns["SALE_COST_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["SALE_COST"].VisibleIndex;
                }
                // With original currency shown, local totals, cost of goods and sale cost use
                // DECIMAL_AMOUNT, while the original-currency, VAT, discount, remaining and amount
                // fields use DECIMAL_AMOUNT_ORIG. For example, with 0 and 2, txtTotal_Amount shows
                // 0 places and txtAmount shows 2.
                int intAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int intAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount.SetDecimalPlace(intAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(intAmountOrig);
                txtCOG_Amount.SetDecimalPlace(intAmount);
                txtSale_Cost.SetDecimalPlace(intAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(intAmountOrig);
                txtVat_Tax.txtAmount.SetDecimalPlace(intAmountOrig);
                txtDiscount.txtAmount.SetDecimalPlace(intAmountOrig);
                txtRemainAmount.SetDecimalPlace(intAmountOrig);
                txtAmount.SetDecimalPlace(intAmountOrig);
            }
            else
            {
                // Hides every original-currency column with Visible = false. The enable branch
                // above then finds AMOUNT_ORIG's visible index negative and places the columns
                // again.
                Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["EMPLOYEE_COMMISSION_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["COG_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["COG_UNIT_PRICE_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["SALE_COST_ORIG"].Visible = false;
                // With original currency hidden, every amount field, including
                // txtTotal_Amount_Orig, uses DECIMAL_AMOUNT. In the example above, both
                // txtTotal_Amount and txtAmount would show 0 places.
                int intAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int intAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount_Orig.SetDecimalPlace(intAmount);
                txtTotal_Amount.SetDecimalPlace(intAmount);
                txtCOG_Amount.SetDecimalPlace(intAmount);
                txtSale_Cost.SetDecimalPlace(intAmount);
                txtTotal_Amount_Orig.SetDecimalPlace(intAmount);
                txtVat_Tax.txtAmount.SetDecimalPlace(intAmount);
                txtDiscount.txtAmount.SetDecimalPlace(intAmount);
                txtRemainAmount.SetDecimalPlace(intAmount);
                txtAmount.SetDecimalPlace(intAmount);
            }
        }
        /// <summary>
        /// Opens the sale options dialog with the sale manager. ShowDialog is modal, so this method
        /// returns only after the dialog closes.
        /// </summary>
        protected override void ShowOptionForm()
        {
            FrmSaleOption frm = new FrmSaleOption(GARRERIAMain,salemanager);
            frm.ShowDialog();
        }
    }
}
