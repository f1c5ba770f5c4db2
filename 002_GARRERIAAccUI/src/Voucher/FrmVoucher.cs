using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Voucher
{
    /// <summary>
    /// Accounting voucher entry (SYS_TRAN class KT): one VOUCHER header and its VOUCHER_DETAIL
    /// lines (debit and credit accounts with amounts), kept by VoucherManager. Written from its
    /// callers (MainFormAcc.ShowTransaction, AccStartProcedures.RunTransaction, FrmSale,
    /// FrmPurchase, FrmPos_Sale) after FrmPurchase beside it.
    /// </summary>
    public partial class FrmVoucher : FrmBase2
    {
        protected VoucherManager vouchermanager;

        public FrmVoucher()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A new voucher of the transaction tranid (transubclass is not used when tranid is given).
        /// </summary>
        public FrmVoucher(GARRERIAMain ftsmain, string transubclass, string tranid)
            : base(ftsmain)
        {
            this.InitializeComponent();
            this.TranId = tranid;
            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();
            this.LayoutItems();

            this.FocusControl = txtTran_No;

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("NEW_RECORD_ON_LOAD"))
            {
                this.NewRecord();
            }
            else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("LAST_RECORD_ON_LOAD"))
            {
                this.NextRecord();
            }
        }

        /// <summary>
        /// Opens the stored voucher pr_key of the transaction tran_id, read-only until edited.
        /// </summary>
        public FrmVoucher(GARRERIAMain ftsmain, string tran_id, object pr_key)
            : base(ftsmain)
        {
            this.TranId = tran_id;
            this.InitializeComponent();
            this.Name = this.Name + "_" + this.TranId;

            this.LoadData();
            this.BindHeaderControls();
            this.BindGrid();
            this.LoadContextMenu();
            this.ConfigGrid();
            this.SetControls();
            this.LoadLayout();

            this.vouchermanager.LoadRecordWithPrkey(pr_key);
            this.Mode = DataMode.READ;

            this.FocusControl = txtTran_No;
            this.LayoutItems();
        }

        public override void LoadData()
        {
            base.ObjectManager = new VoucherManager(this.GARRERIAMain, this.TranId);
            vouchermanager = (VoucherManager)base.ObjectManager;
        }

        public override void BindHeaderControls()
        {
            string table = vouchermanager.voucher.TableName;
            this.txtOrganization_ID.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".ORGANIZATION_ID");
            this.txtTran_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".TRAN_NO");
            this.txtTran_Date.DateTime.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".TRAN_DATE");
            this.txtReference_No.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".REFERENCE_NO");
            this.txtPr_Detail_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".PR_DETAIL_ID");
            this.txtContact_Person.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".CONTACT_PERSON");
            this.txtAddress.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".ADDRESS");
            this.txtAccount_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".ACCOUNT_ID");
            this.txtCurrency_Id.txtID.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".CURRENCY_ID");
            this.txtExchange_Rate.NumericTextBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".EXCHANGE_RATE");
            this.txtComments.Textbox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".COMMENTS");
            this.cboStatus.ComboBox.DataBindings.Add("EditValue", base.ObjectManager.DataSet, table + ".STATUS");
        }

        public override void BindGrid()
        {
            int iDecimalQty = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY");
            int iDecimalPrice = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE");
            int iDecimalPriceOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG");
            int iDecimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int iDecimalAmountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            int iDecimalEchangeRate = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE");
            Voucher_Detail detail = vouchermanager.voucher_detail;

            Grid.CreateGrid(this.ObjectManager.DataSet, detail.DataTable, detail.TableName);
            Grid.SetTextColumn(detail.GetFieldInfo("PR_KEY"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("FR_KEY"), false);
            Grid.SetNumberColumn(detail.GetFieldInfo("LIST_ORDER"), 0);
            Grid.SetTextColumn(detail.GetFieldInfo("REFERENCE_NO"), true);
            Grid.SetTextColumn(detail.GetFieldInfo("DESCRIPTION"), false);
            Grid.SetTextColumn(detail.GetFieldInfo("DESCRIPTION_ULS"), false);
            Grid.SetLookupTextColumn(detail.GetFieldInfo("ACCOUNT_ID_DEBIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("ACCOUNT_ID_CREDIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("TAX_OFFICE_ID"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("PR_DETAIL_ID_DEBIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("PR_DETAIL_ID_CREDIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("EXPENSE_ID_DEBIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("EXPENSE_ID_CREDIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("JOB_ID_DEBIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("JOB_ID_CREDIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("ITEM_ID_DEBIT"));
            Grid.SetLookupTextColumn(detail.GetFieldInfo("ITEM_ID_CREDIT"));
            Grid.SetNumberColumn(detail.GetFieldInfo("QUANTITY"), iDecimalQty);
            Grid.SetNumberColumn(detail.GetFieldInfo("UNIT_PRICE_ORIG"), iDecimalPriceOrig);
            Grid.SetNumberColumn(detail.GetFieldInfo("UNIT_PRICE"), iDecimalPrice);
            Grid.SetNumberColumn(detail.GetFieldInfo("AMOUNT_ORIG"), iDecimalAmountOrig);
            Grid.SetNumberColumn(detail.GetFieldInfo("AMOUNT"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("AMOUNT_EXTRA"), iDecimalAmount);
            Grid.SetLookupTextColumn(detail.GetFieldInfo("CURRENCY_ID"));
            Grid.SetNumberColumn(detail.GetFieldInfo("EXCHANGE_RATE"), iDecimalEchangeRate);
            Grid.SetNumberColumn(detail.GetFieldInfo("EXCHANGE_RATE_EXTRA"), iDecimalEchangeRate);
            Grid.SetNumberColumn(detail.GetFieldInfo("TOTAL_AMOUNT_ORIG"), iDecimalAmountOrig);
            Grid.SetNumberColumn(detail.GetFieldInfo("TOTAL_AMOUNT"), iDecimalAmount);
            Grid.SetNumberColumn(detail.GetFieldInfo("CURRENT_BALANCE"), iDecimalAmount);
            Grid.BindData();
        }

        public override void SetControls()
        {
            this.txtOrganization_ID.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ORGANIZATION", ListType.GRID, true);
            this.txtPr_Detail_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_PR_DETAIL", ObjectManager.PrDetailFieldList, string.Empty, true);
            this.txtAccount_Id.Set(GARRERIAMain, ObjectManager.DataSet, "DM_ACCOUNT", true);
            this.txtCurrency_Id.Set(GARRERIAMain, ObjectManager.DataSet, "dm_currency", false);

            this.txtTran_No.SetCase(true);
            this.txtReference_No.SetCase(true);
            this.txtTran_No.SetTextLength(vouchermanager.voucher.GetFieldInfo("TRAN_NO"));
            this.txtReference_No.SetTextLength(vouchermanager.voucher.GetFieldInfo("REFERENCE_NO"));
            this.txtContact_Person.SetTextLength(vouchermanager.voucher.GetFieldInfo("CONTACT_PERSON"));
            this.txtAddress.SetTextLength(vouchermanager.voucher.GetFieldInfo("ADDRESS"));
            this.txtComments.SetTextLength(vouchermanager.voucher.GetFieldInfo("COMMENTS"));

            this.txtExchange_Rate.SetDecimalPlace((int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
            this.txtTotal_Amount_Orig.SetDecimalPlace(GARRERIAMain.TPSTNTE);
            this.txtTotal_Amount.SetDecimalPlace(GARRERIAMain.TPSTVND);

            cboStatus.Set(GARRERIATransactionStatus.GetGARRERIATransactionStatusList(GARRERIAMain));
        }

        public override void UpdateInfo()
        {
            base.UpdateInfo();
            txtOrganization_ID.UpdateInfo();
            txtPr_Detail_Id.UpdateInfoNoLoad();
            txtAccount_Id.UpdateInfo();
            txtCurrency_Id.UpdateInfo();
            // The exchange rate is edited only on a foreign-currency voucher.
            if (vouchermanager.voucher.DataTable.Rows.Count > 0)
            {
                txtExchange_Rate.Enabled = vouchermanager.voucher.DataTable.Rows[0]["CURRENCY_ID"].ToString() != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString();
            }
            else
            {
                txtExchange_Rate.Enabled = false;
            }
            UpdateBottom();
        }

        public override void UpdateBottom()
        {
            txtTotal_Amount_Orig.NumericTextBox.EditValue = vouchermanager.voucher_detail.SumColumn("AMOUNT_ORIG");
            txtTotal_Amount.NumericTextBox.EditValue = vouchermanager.voucher_detail.SumColumn("AMOUNT");
        }

        public override void LoadFormFind()
        {
            if (this.FormFind == null)
            {
                this.FormFind = new FrmBase2Listing(this.GARRERIAMain, this.vouchermanager, vouchermanager.GetTranClass(), vouchermanager.TranId, true);
            }
            this.FormFind.ShowDialog();
            if (this.FormFind.Ok)
            {
                vouchermanager.LoadRecordWithPrkey(this.FormFind.RetValue);
            }
        }

        /// <summary>
        /// With PRINT_BANK_TRANSFER set the bank transfer print form (payee bank details) is used,
        /// otherwise the plain output list of the transaction.
        /// </summary>
        public override void PrintRecord()
        {
            if (ToolBar.PrintEnable)
            {
                if (mFrmTranPrint == null)
                {
                    if ((bool)vouchermanager.GetConfigValue("PRINT_BANK_TRANSFER"))
                    {
                        mFrmTranPrint = new FrmBankTransfer_Print(GARRERIAMain, vouchermanager);
                    }
                    else
                    {
                        mFrmTranPrint = new FrmVoucher_Print(GARRERIAMain, vouchermanager);
                    }
                }
                mFrmTranPrint.ShowDialog();
            }
        }

        protected override void ShowOptionForm()
        {
            FrmVoucherOption frm = new FrmVoucherOption(GARRERIAMain, ObjectManager);
            frm.ShowDialog();
        }

        public override void GridValidatingCell(GridView gridview, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                if (!(gridview.ActiveEditor is LookUpEdit) && gridview.ActiveEditor is TextEdit
                    && gridview.FocusedColumn != null && gridview.FocusedRowHandle >= 0)
                {
                    GridColumn col = gridview.FocusedColumn;
                    int rowhandle = gridview.FocusedRowHandle;
                    Grid.SetValue(rowhandle, col.FieldName, e.Value);
                    vouchermanager.EndEdit();
                    vouchermanager.ColumnValueChanged(Grid.ViewGrid.GetDataRow(rowhandle), col.FieldName.ToUpper());
                    UpdateBottom();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override void GridTextBoxLookup(GARRERIADataGrid gr, TextEdit textbox, int nrow, GridColumn ncol)
        {
            try
            {
                switch (ncol.FieldName.ToUpper())
                {
                    case "ACCOUNT_ID_DEBIT":
                    case "ACCOUNT_ID_CREDIT":
                        ProcessLookupColumn(gr, textbox, "DM_ACCOUNT", "1=1", nrow, ncol, null, null);
                        break;
                    case "PR_DETAIL_ID_DEBIT":
                    case "PR_DETAIL_ID_CREDIT":
                        ProcessLookupColumn(gr, textbox, "DM_PR_DETAIL", "1=1", nrow, ncol, null, null);
                        break;
                    case "EXPENSE_ID_DEBIT":
                    case "EXPENSE_ID_CREDIT":
                        ProcessLookupColumn(gr, textbox, "DM_EXPENSE", "1=1", nrow, ncol, null, null);
                        break;
                    case "JOB_ID_DEBIT":
                    case "JOB_ID_CREDIT":
                        ProcessLookupColumn(gr, textbox, "DM_JOB", "1=1", nrow, ncol, null, null);
                        break;
                    case "ITEM_ID_DEBIT":
                    case "ITEM_ID_CREDIT":
                        ProcessLookupColumn(gr, textbox, "DM_ITEM", "1=1", nrow, ncol, null, null);
                        break;
                    case "TAX_OFFICE_ID":
                        ProcessLookupColumn(gr, textbox, "DM_TAX_OFFICE", "1=1", nrow, ncol, null, null);
                        break;
                    case "CURRENCY_ID":
                        if (ProcessLookupColumn(gr, textbox, "DM_CURRENCY", "1=1", nrow, ncol, null, null))
                        {
                            vouchermanager.CurrencyChanged(Grid.ViewGrid.GetDataRow(nrow));
                        }
                        break;
                }
                UpdateBottom();
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void txtCurrency_Id_Leave(object sender, EventArgs e)
        {
            if (this.Mode == DataMode.READ)
            {
                return;
            }
            this.EndScreenEdit();
            vouchermanager.ColumnValueChanged("CURRENCY_ID");
            UpdateInfo();
        }

        private void txtExchange_Rate_Leave(object sender, EventArgs e)
        {
            if (this.Mode == DataMode.READ)
            {
                return;
            }
            this.EndScreenEdit();
            vouchermanager.ColumnValueChanged("EXCHANGE_RATE");
            UpdateBottom();
        }
    }
}
