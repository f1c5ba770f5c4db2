/*
 * Sets up the sales order form's controls, layout and button states. SetControls binds each lookup
 * and combo control to shared data tables and sets decimal places and text limits. LoadLayout and
 * LayoutGrid then read the same four ..._ON_HEADER configuration flags: when a flag is true,
 * LayoutGrid hides the matching grid column; when it is false, LoadLayout hides the header field,
 * so each value shows in only one place. UpdateInfo refreshes lookup captions after a record
 * changes, switches the original-currency columns and decimal places through ShowHideNte, and
 * enables commands by form mode and order status. The remaining members fill the grid footer, open
 * the listing and print dialogs, and commit an edited exchange rate.
 */
using System;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Layout;
using GARRERIA.Tools;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using System.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using log4net;

namespace GARRERIA.AccUI.Sale
{
    public partial class FrmSO : FrmBase2
    {
        /// <summary>
        /// Binds every header control to its data source and applies formatting limits; the status
        /// and approver combos are made read-only here, and UpdateInfo locks them again after each
        /// refresh.
        /// </summary>
        public override void SetControls()
        {
            // Both organization pickers use the same DM_ORGANIZATION table in the shared DataSet
            // and show it as a grid list.
            txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID);
            txtDeliver_Organization_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID);
            txtPr_Detail_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, string.Empty, true);
            txtCurrency_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_CURRENCY", false);
            txtMarket_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_MARKET");
            txtEmployee_Id.Set(GARRERIAMain, ObjectManager.DataSet, "HR_EMPLOYEE_INFO");
            // The payment method and payment term combos take ID and name columns explicitly and
            // show only the name.
            txtPayment_Method_Id.Set(GARRERIAMain, "DM_PAYMENT_METHOD", ObjectManager.DataSet, "PAYMENT_METHOD_ID", "PAYMENT_METHOD_NAME", ComboComType.NameOnly, false);
            txtPayment_Term_Id.Set(GARRERIAMain, "DM_PAYMENT_TERM", ObjectManager.DataSet, "PAYMENT_TERM_ID", "PAYMENT_TERM_NAME", ComboComType.NameOnly, false);
            txtShipping_Method_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_SHIPPING_METHOD");
            txtVehicle_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VEHICLE");
            txtWarehouse_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_WAREHOUSE");
            txtItem_Op_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_OP");
            txtItem_Source_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ITEM_SOURCE");            
            txtSBO_Tran_No.Set(GARRERIAMain, ObjectManager.DataSet, "DM_SBO", "1=1", true, false);

            // The exchange-rate precision comes from a system variable that is unboxed with an
            // (int) cast, so the stored value must be a boxed int or the cast throws
            // InvalidCastException; the extra exchange rate uses the same precision.
            txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtExchange_Rate_Extra.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            txtTran_No.SetCase(true);
            txtSBO_Tran_No.SetCase(true);
            // Maximum text lengths come from the order table's field info for each column rather
            // than being fixed in the form.
            txtAddress.SetTextLength(somanager.so.GetFieldInfo("ADDRESS"));
            txtComments.SetTextLength(somanager.so.GetFieldInfo("COMMENTS"));
            txtContact_Person.SetTextLength(somanager.so.GetFieldInfo("CONTACT_PERSON"));
            txtTran_No.SetTextLength(somanager.so.GetFieldInfo("TRAN_NO"));
            txtTax_File_Number.SetTextLength(somanager.so.GetFieldInfo("TAX_FILE_NUMBER"));
            txtPr_Detail_Name.SetTextLength(somanager.so.GetFieldInfo("PR_DETAIL_NAME"));
            // The status combo is filled from the SOStatus list, the same set of values UpdateInfo
            // compares against when enabling commands.
            cboStatus.Set(SOStatus.GetSOStatusList(GARRERIAMain));
            // The approver combo binds to a copy of the SEC_USER table rather than the shared one,
            // showing user names keyed by USER_ID.
            cboApproved_Id.Set(GARRERIAMain, ObjectManager.GetDm("SEC_USER").Copy(), "USER_ID", "USER_NAME", ComboComType.NameOnly);
            txtVat_Tax.Set(GARRERIAMain, ObjectManager.DataSet, "DM_VAT_TAX");

            // The discount percent shows one decimal place.
            txtDiscount.SetDecimalPlacePercent(1);

            cboApproved_Id.Enabled = false;
            cboStatus.Enabled = false;
        }       
        /// <summary>
        /// Calls the base layout first and then overrides control visibility from system settings
        /// and configuration flags, so these choices win over whatever the base sets.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // When foreign currency is not in use, both the currency picker and the exchange rate
            // are hidden.
            if (!GARRERIAMain.UseForeignCurrency)
            {
                txtCurrency_Id.Visible = false;
                txtExchange_Rate.Visible = false;
            }
            // The extra exchange rate is shown only when the second currency differs from the main
            // currency.
            if (GARRERIAMain.SecondCurrency != GARRERIAMain.MainCurrency)
            {
                txtExchange_Rate_Extra.Visible = true;
            }
            else
            {
                txtExchange_Rate_Extra.Visible = false;
            }
            // In multi-organization mode the top panel and organization picker are shown; a user
            // with a non-empty organization ID cannot change it, while a user without one can pick
            // freely.
            if (GARRERIAMain.IsMultiOrganization)
            {
                palExtTop.Visible = true;
                txtOrganization_ID.Visible = true;
                if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                {
                    txtOrganization_ID.Enabled = false;
                }
                else
                {
                    txtOrganization_ID.Enabled = true;
                }
            }
            else
            {
                palExtTop.Visible = false;
            }
            // Each header flag is read from configuration and unboxed as bool; false hides the
            // header field, and LayoutGrid hides the matching grid column when the flag is true.
            if (!(bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                txtWarehouse_Id.Visible = false;
            }
            if (!(bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
            {
                txtItem_Op_Id.Visible = false;
            }
            if (!(bool)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
            {
                txtItem_Source_Id.Visible = false;
            }
            // The customer detail flag hides both the ID picker and the name box together.
            if (!(bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
            {
                txtPr_Detail_Id.Visible = false;
                txtPr_Detail_Name.Visible = false;
            }
            chkIs_Over_Credit_Limit.Enabled = false;
        }
        /// <summary>
        /// Grid counterpart of LoadLayout: a VisibleIndex of -1 hides a column in the DevExpress
        /// grid, so each value entered on the header drops out of the detail lines.
        /// </summary>
        protected override void LayoutGrid()
        {
            base.LayoutGrid();
            // Columns are looked up by name, so renaming a grid column without updating these
            // strings gives a null column and a NullReferenceException.
            if ((bool)ObjectManager.GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["WAREHOUSE_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("ITEM_OP_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["ITEM_OP_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["ITEM_SOURCE_ID"].VisibleIndex = -1;
            }
            if ((bool)ObjectManager.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
            {
                grid.ViewGrid.Columns["PR_DETAIL_ID"].VisibleIndex = -1;
            }
            // Warehouse and delivered quantities are shown in the grid but cannot be edited there.
            grid.ViewGrid.Columns["QUANTITY_WH"].OptionsColumn.AllowEdit = false;
            grid.ViewGrid.Columns["QUANTITY_DELIVERY"].OptionsColumn.AllowEdit = false;
        }
        /// <summary>
        /// Attaches a flow layout to each of the six group boxes. AutoHeight lets each group grow
        /// to fit its controls, and AutoLayout rearranges them when visibility changes, such as the
        /// fields hidden by LoadLayout.
        /// </summary>
        public override void LayoutItems()
        {
            // The customer-detail group packs its controls with no horizontal gap.
            FlowLayout flowPrDetail = new FlowLayout(FlowAlignment.Left);
            flowPrDetail.TopMargin = 3;
            flowPrDetail.BottomMargin = 3;
            flowPrDetail.HorzNearMargin = 5;
            flowPrDetail.VGap = 1;
            flowPrDetail.HGap = 0;
            flowPrDetail.ContainerControl = groupPr_Detail;
            flowPrDetail.AutoHeight = true;
            flowPrDetail.AutoLayout = true;

            FlowLayout flowApprove = new FlowLayout(FlowAlignment.Left);
            flowApprove.TopMargin = 3;
            flowApprove.BottomMargin = 3;
            flowApprove.HorzNearMargin = 5;
            flowApprove.VGap = 1;
            flowApprove.HGap = 4;
            flowApprove.ContainerControl = groupApprove;
            flowApprove.AutoHeight = true;
            flowApprove.AutoLayout = true;

            // The other-info group and the header group align their controls to the right; the
            // rest align to the left.
            FlowLayout flowOther = new FlowLayout(FlowAlignment.Right);
            flowOther.TopMargin = 3;
            flowOther.BottomMargin = 3;
            flowOther.HorzNearMargin = 5;           
            flowOther.VGap = 2;
            flowOther.HGap = 4;
            flowOther.ContainerControl = groupOther;
            flowOther.AutoHeight = true;
            flowOther.AutoLayout = true;

            FlowLayout flowCurrency = new FlowLayout(FlowAlignment.Left);
            flowCurrency.TopMargin = 3;
            flowCurrency.BottomMargin = 3;
            flowCurrency.HorzNearMargin = 5;
            flowCurrency.VGap = 1;
            flowCurrency.HGap = 4;
            flowCurrency.ContainerControl = groupCurrency;
            flowCurrency.AutoHeight = true;
            flowCurrency.AutoLayout = true;

            FlowLayout flowVoucher = new FlowLayout(FlowAlignment.Left);
            flowVoucher.TopMargin = 3;
            flowVoucher.BottomMargin = 3;
            flowVoucher.HorzNearMargin = 5;
            flowVoucher.VGap = 1;
            flowVoucher.HGap = 4;
            flowVoucher.ContainerControl = groupVoucher;
            flowVoucher.AutoHeight = true;
            flowVoucher.AutoLayout = true;

            // The header group sets no near margin and uses wider top and bottom margins of 4.
            FlowLayout flowHeader = new FlowLayout(FlowAlignment.Right);
            flowHeader.TopMargin = 4;
            flowHeader.BottomMargin = 4;
            flowHeader.VGap = 2;
            flowHeader.HGap = 4;
            flowHeader.ContainerControl = groupHeader;
            flowHeader.AutoHeight = true;
            flowHeader.AutoLayout = true;

            // Discount and VAT fields are highlighted in light cyan; in DevExpress,
            // Options.UseBackColor must be true or the BackColor setting is ignored.
            txtDiscount.txtPercent.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtDiscount.txtPercent.Properties.Appearance.Options.UseBackColor = true;
            txtDiscount.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtDiscount.txtAmount.Properties.Appearance.Options.UseBackColor = true;
            txtVat_Tax.txtID.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtVat_Tax.txtID.Properties.Appearance.Options.UseBackColor = true;
            txtVat_Tax.txtAmount.Properties.Appearance.BackColor = System.Drawing.Color.LightCyan;
            txtVat_Tax.txtAmount.Properties.Appearance.Options.UseBackColor = true;       

            // Tab order is set only after all layouts have been configured.
            SetTabIndex(this);
        }
        /// <summary>
        /// Shows or hides the original-currency (_ORIG) grid columns and sets the amount decimal
        /// places. UpdateInfo passes true when the order's currency differs from the main currency.
        /// </summary>
        private void ShowHideNte(bool enable)
        {
            if (enable)
            {
                // The columns are moved only while AMOUNT_ORIG is hidden (VisibleIndex below 0),
                // so repeated calls do not shuffle them again.
                if (Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex < 0)
                {
                    // Each _ORIG column takes the current VisibleIndex of its main-currency twin,
                    // placing it at that position. For example, if AMOUNT sits at index 5,
                    // AMOUNT_ORIG goes in at 5 and the grid moves AMOUNT one step to the right.
                    Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["UNIT_PRICE"].VisibleIndex;
                    Grid.ViewGrid.Columns["AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["DISCOUNT_AMOUNT"].VisibleIndex;                    
                    Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["LUX_TAX_AMOUNT"].VisibleIndex;
                    Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].VisibleIndex = Grid.ViewGrid.Columns["TOTAL_AMOUNT"].VisibleIndex;                   
                }      
                // c is the main-currency precision and n the original-currency precision. The
                // total always uses c, while the amount, VAT and discount boxes switch to n for
                // foreign-currency orders. With c=0 and n=2, a foreign order shows amount 1234.50
                // but total 1235.
                int c = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int n = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount.SetDecimalPlace(c);
                txtVat_Tax.txtAmount.SetDecimalPlace(n);
                txtDiscount.txtAmount.SetDecimalPlace(n);
                txtAmount.SetDecimalPlace(n);
            }
            else
            {
                // Hiding sets VisibleIndex to -1, which is what lets the enable branch reinsert
                // the columns on the next foreign-currency record.
                Grid.ViewGrid.Columns["UNIT_PRICE_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["VAT_INCOME_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["DISCOUNT_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["TOTAL_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["EXPORT_TAX_AMOUNT_ORIG"].Visible = false;
                Grid.ViewGrid.Columns["LUX_TAX_AMOUNT_ORIG"].Visible = false;
                int c = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                int n = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
                txtTotal_Amount.SetDecimalPlace(c);
                txtVat_Tax.txtAmount.SetDecimalPlace(c);
                txtDiscount.txtAmount.SetDecimalPlace(c);
                txtAmount.SetDecimalPlace(c);
            }
        }
        /// <summary>
        /// Refreshes the form after a record is loaded or the mode changes. It runs the base first,
        /// then updates the lookup captions, applies currency display, and enables commands by mode
        /// and status.
        /// </summary>
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtCurrency_Id.UpdateInfo();
            // The customer detail picker is refreshed with UpdateInfoNoLoad, unlike the other
            // pickers, which use UpdateInfo.
            txtPr_Detail_Id.UpdateInfoNoLoad();
            txtMarket_Id.UpdateInfo();
            txtEmployee_Id.UpdateInfo();
            txtOrganization_ID.UpdateInfo();
            txtDeliver_Organization_Id.UpdateInfo();
            txtShipping_Method_Id.UpdateInfo();
            txtVehicle_Id.UpdateInfo();
            txtWarehouse_Id.UpdateInfo();
            txtItem_Source_Id.UpdateInfo();
            txtItem_Op_Id.UpdateInfo();
            // With no order row loaded, the form behaves as for main currency: the rate is locked
            // and the _ORIG columns are hidden.
            if (somanager.so.DataTable.Rows.Count > 0)
            {
                // The first row's CURRENCY_ID is compared as a string with the MAIN_CURRENCY
                // system variable; any difference makes the rate editable and shows the
                // original-currency columns.
                if (somanager.so.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                {
                    txtExchange_Rate.Enabled = true;                                        
                    ShowHideNte(true);
                }
                else
                {
                    txtExchange_Rate.Enabled = false;                    
                    ShowHideNte(false);
                }

                // The customer name becomes editable when the selected customer is the configured
                // generic customer.
                if (txtPr_Detail_Id.txtID.EditValue.ToString() == GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString())
                {
                    txtPr_Detail_Name.Enabled = true;
                }
            }
            else
            {
                txtExchange_Rate.Enabled = false;
                ShowHideNte(false);
            }

            // In READ mode, the commands in the bottom group follow the saved STATUS. Approved
            // orders can be converted but not approved or released again. Pending orders can be
            // approved or released but not converted. Cancelled and any other statuses disable all
            // of them.
            if (Mode == DataMode.READ)
            {
                groupBottom0.Enabled = true;
                cmdSelectLot.Enabled = false;
                // Lot selection is turned off for every read-mode record, but it stays on when the
                // status is null.
                object d = somanager.so.GetValue("STATUS");
                if (d != null)
                {
                    if (d.ToString() == SOStatus.APPROVED)
                    {
                        cmdApprove.Enabled = false;
                        cmdApprove_Exclude_Debit.Enabled = false;
                        cmdRelease.Enabled = false;
                        cmdConvertIssue.Enabled = true;
                        cmdConvertSale.Enabled = true;                        
                        cmdConvertSII.Enabled = true;
                        cmdCreateSO.Enabled = true;
                        cmdConvertInvoice.Enabled = true;                        
                        cmdConvertInternalTransfer.Enabled = true;
                    }
                    else if (d.ToString() == SOStatus.PENDING_APPROVAL)
                    {
                        cmdApprove.Enabled = true;
                        cmdApprove_Exclude_Debit.Enabled = true;
                        cmdRelease.Enabled = true;
                        cmdConvertIssue.Enabled = false;
                        cmdConvertSale.Enabled = false;                       
                        cmdConvertSII.Enabled = false;
                        cmdCreateSO.Enabled = false;
                        cmdConvertInvoice.Enabled = false;                        
                        cmdConvertInternalTransfer.Enabled = false;
                    }
                    else if (d.ToString() == SOStatus.CANCEL)
                    {
                        cmdApprove.Enabled = false;
                        cmdApprove_Exclude_Debit.Enabled = false;
                        cmdRelease.Enabled = false;
                        cmdConvertIssue.Enabled = false;
                        cmdConvertSale.Enabled = false;                        
                        cmdConvertSII.Enabled = false;
                        cmdCreateSO.Enabled = false;
                        cmdConvertInvoice.Enabled = false;                        
                        cmdConvertInternalTransfer.Enabled = false;
                    }
                    else
                    {
                        cmdApprove.Enabled = false;
                        cmdApprove_Exclude_Debit.Enabled = false;
                        cmdRelease.Enabled = false;
                        cmdConvertIssue.Enabled = false;
                        cmdConvertSale.Enabled = false;                        
                        cmdConvertSII.Enabled = false;
                        cmdCreateSO.Enabled = false;
                        cmdConvertInvoice.Enabled = false;                        
                        cmdConvertInternalTransfer.Enabled = false;
                    }
                }
                else
                {
                    // With no status, and in every non-read mode, each child control of the bottom
                    // group is disabled. Lot selection is enabled after the loop, so it stays
                    // enabled even if it is one of those children.
                    groupBottom0.Enabled = true;
                    foreach (Control c in groupBottom0.Controls)
                    {
                        c.Enabled = false;
                    }
                    cmdSelectLot.Enabled = true;
                }
            }
            else
            {
                groupBottom0.Enabled = true;
                foreach (Control c in groupBottom0.Controls)
                {
                    c.Enabled = false;
                }
                cmdSelectLot.Enabled = true;
            }
            // Status, approver and the over-credit-limit flag are locked after every refresh,
            // whatever the mode or status.
            cboStatus.Enabled = false;
            cboApproved_Id.Enabled = false;
            chkIs_Over_Credit_Limit.Enabled = false;
        }
        /// <summary>
        /// Shows a footer text for the current grid cell by looking up its value in the matching
        /// lookup table. The column name is upper-cased before matching, and unlisted columns clear
        /// the footer.
        /// </summary>
        public override void SetTextFooter()
        {            
            string fieldName;
            string cellValue;
            fieldName = Grid.CurrentColumnName.ToUpper();
            cellValue = Grid.CurrentCellValue.ToString();
            switch (fieldName)
            {
                case "ITEM_ID":
                    // TableManager.GetRowValue receives the table from somanager, the table name,
                    // and the cell value as the key to look up.
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_ITEM"), "DM_ITEM", cellValue));
                    break;
                case "ITEM_SOURCE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", cellValue));
                    break;
                case "ITEM_OP_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", cellValue));
                    break;
                case "WAREHOUSE_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", cellValue));
                    break;
                case "PR_DETAIL_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_PR_DETAIL"), "DM_PR_DETAIL", cellValue));
                    break;
                case "JOB_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_JOB"), "DM_JOB", cellValue));
                    break;
                case "UNIT_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_UNIT"), "DM_UNIT", cellValue));
                    break;
                case "PRICE_LEVEL_ID":
                    Grid.SetTextFooter(GARRERIAMain.TableManager.GetRowValue(somanager.GetDm("DM_PRICE_LEVEL"), "DM_PRICE_LEVEL", cellValue));
                    break;

                default:
                    Grid.SetTextFooter(string.Empty);
                    break;
            }   
            
            // The grid is refreshed after every footer change, including the cleared case.
            Grid.Refresh();
        }
        /// <summary>
        /// The listing dialog is built once and kept in FormFind. Later calls only re-run its
        /// Filter before showing it again. After the modal dialog closes with Ok, the chosen
        /// primary key is loaded into the form.
        /// </summary>
        public override void LoadFormFind()
        {
            if (FormFind == null)
            {
                FormFind = new FrmSO_Listing(GARRERIAMain, somanager, somanager.GetTranClass(), string.Empty, somanager.TranId, true);
            }
            else
            {
                FormFind.Filter();
            }
            FormFind.ShowDialog();
            if (FormFind.Ok)
            {
                somanager.LoadRecordWithPrkey(FormFind.RetValue);
            }
        }
        /// <summary>
        /// Reacts only when the numeric box reports a change. EndCurrentEdit first pushes the typed
        /// rate into the bound order row, so that ColumnValueChanged recalculates with the new
        /// value rather than the old one.
        /// </summary>
        private void txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            if (((GARRERIANumericCom)sender).IsChanged)
            {
                this.BindingContext[somanager.so.DataSet, somanager.so.TableName].EndCurrentEdit();
                somanager.ColumnValueChanged();
            }
        }
        /// <summary>
        /// Does nothing unless the toolbar allows printing. The print dialog is created on first
        /// use and reused afterwards with the same somanager.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (mFrmTranPrint == null)
                    {
                        mFrmTranPrint = new FrmSO_Print(GARRERIAMain, somanager);
                    }
                    mFrmTranPrint.ShowDialog();               
            }
        }
        private void txtExchange_Rate_Extra_Leave(object sender, EventArgs e)
        {

        }
    }
}
