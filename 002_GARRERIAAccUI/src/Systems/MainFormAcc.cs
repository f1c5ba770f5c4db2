/*
 * Sets up the accounting main window and opens or resaves transaction records. LoadLayout
 * localizes menu captions and reads the COMPANY_TYPE and ACCOUNTING_DECREE system variables. A
 * private helper for the company type then shows or hides ribbon tabs and buttons, and the decree
 * decides which report ids go in the Tag of the financial statement buttons. ShowTransaction looks
 * up a TRAN_ID in the SYS_TRAN definition and opens the sale, purchase or voucher form for its
 * class. RefreshAllTransaction resaves every sale record through one reused SaleManager: for each
 * record it loads, edits, saves and clears in turn.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.AccUI.Purchase;
using GARRERIA.AccUI.Sale;
using GARRERIA.AccUI.Voucher;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;

namespace GARRERIA.AccUI.Systems
{
    public partial class MainFormAcc : GARRERIAMainForm
    {
        /// <summary>
        /// Runs the base layout first, then localizes captions, then applies the company-type and
        /// decree settings. The two visibility defaults are set before the company switch so that a
        /// helper such as SetService can override them. Moving them after the switch would undo
        /// SetService's hiding of btnPurchaseCost.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            // Each caption key is the prefix plus the control's Name, so mnuExit is looked up as
            // FRM_MAINFORM_MNU_mnuExit, and the caption already on the control is passed as the
            // second argument. Renaming a control in the designer therefore changes the key it is
            // looked up under.
            this.mnuChangePassword.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuChangePassword.Name, this.mnuChangePassword.Caption);
            this.mnuPreference.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuPreference.Name, this.mnuPreference.Caption);
            this.btnDmTranDuplicate.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnDmTranDuplicate.Name, this.btnDmTranDuplicate.Caption);
            this.cmdUserAdmin.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.cmdUserAdmin.Name, this.cmdUserAdmin.Caption);
            this.btnLOCK.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnLOCK.Name, this.btnLOCK.Caption);
            this.mnuBackup.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuBackup.Name, this.mnuBackup.Caption);
            this.mnuRestore.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuRestore.Name, this.mnuRestore.Caption);
            this.btnPackDatabase.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnPackDatabase.Name, this.btnPackDatabase.Caption);
            this.btnResetPrkey.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnResetPrkey.Name, this.btnResetPrkey.Caption);
            this.btnReportList.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnReportList.Name, this.btnReportList.Caption);
            this.btnExportReport.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnExportReport.Name, this.btnExportReport.Caption);
            this.btnImportReport.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnImportReport.Name, this.btnImportReport.Caption);
            this.btnConfig.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnConfig.Name, this.btnConfig.Caption);
            this.btnRegister.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnRegister.Name, this.btnRegister.Caption);
            this.btnSys_Tran_No.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnSys_Tran_No.Name, this.btnSys_Tran_No.Caption);
            this.mnuExit.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuExit.Name, this.mnuExit.Caption);
            this.mnuServer.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuServer.Name, this.mnuServer.Caption);
            this.btnHelp.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnHelp.Name, this.btnHelp.Caption);
            this.mnuLogging.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.mnuLogging.Name, this.mnuLogging.Caption);
            this.btnRefreshTransaction.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnRefreshTransaction.Name, this.btnRefreshTransaction.Caption);
            this.btnTransferRevenue.Caption = mGARRERIAMain.ResourceManager.GetLocalizedText("FRM_MAINFORM_MNU_" + this.btnTransferRevenue.Name, this.btnTransferRevenue.Caption);
            

            // Both values are compared below as exact, case-sensitive strings. A value that
            // matches no case, such as a lowercase sale, leaves the controls as the designer and
            // the defaults left them.
            string companytype = ftsmain.SystemVars.GetSystemVar("COMPANY_TYPE").ToString();
            string accountsystype = ftsmain.SystemVars.GetSystemVar("ACCOUNTING_DECREE").ToString();
            //default
            btnPurchaseCost.Visibility = BarItemVisibility.Always;
            btnTaxReturn.Visibility = BarItemVisibility.Never;
            // Only SERVICE, SALE, MANU and CONSTRUCTION are handled. Each helper sets a fixed
            // visibility for its own group of controls and leaves every other control as it was.
            switch (companytype)
            {
                case "SERVICE":
                    this.SetService();
                    break;
                case "SALE":
                    this.SetSale();
                    break;
                case "MANU":
                    this.SetManu();
                    break;
                case "CONSTRUCTION":
                    this.SetConstruction();
                    break;
            }
            // The Tag of each statement button holds the report id tied to the decree in force.
            // Any decree other than QD15 or QD48 keeps whatever Tag the designer gave these three
            // buttons.
            switch (accountsystype)
            {
                case "QD15":
                    this.btnBalanceSheet.Tag = "RPT_BCDKT_QD15";
                    this.btnProfitLoss.Tag = "RPT_BCKQKD_QD15";
                    this.btnCashFlow.Tag = "RPT_BCLCTT_QD15";
                    break;
                case "QD48":
                    this.btnBalanceSheet.Tag = "RPT_BCDKT_QD48";
                    this.btnProfitLoss.Tag = "RPT_BCKQKD_QD48";
                    this.btnCashFlow.Tag = "RPT_BCLCTT_QD48";
                    break;
            }
            // Pack Database is hidden after the company helpers have run, so nothing earlier in
            // this method can leave it visible.
            this.btnPackDatabase.Visibility = BarItemVisibility.Never;
            // Only languages other than VN and EN trim the extra modules and the budget, register,
            // balance and financial report entries.
            if (mGARRERIAMain.Language != Language.VN && mGARRERIAMain.Language != Language.EN)
            {
                SetLanguage();
            }
        }

        /// <summary>
        /// Thuc hien set hien thi choi ngon ngu khac
        /// </summary>
        private void SetLanguage()
        {
            // This runs last in LoadLayout, so its Never settings stay final for the extra module
            // group and these five buttons, whatever the company type set before.
            groupExtraModule.Visible = false;
            btnBudetPeriod.Visibility = BarItemVisibility.Never;
            btnCA_BUDGET.Visibility = BarItemVisibility.Never;
            btnTransactionRegister.Visibility = BarItemVisibility.Never;
            btnCA_BALANCE.Visibility = BarItemVisibility.Never;
            this.btnFinancialReport.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Shows the warehouse and costing tabs and the sale, sale return, purchase, warehouse and
        /// unit exchange buttons. Hides the two allocation buttons, which SetService and SetSale
        /// show instead.
        /// </summary>
        private void SetManu()
        {
            this.tabItemKho.Visible = true;

            btnSale.Visibility = BarItemVisibility.Always;
            btnSaleReturn.Visibility = BarItemVisibility.Always;
            btnPurchase.Visibility = BarItemVisibility.Always;
            btnSaleDmWarehouse.Visibility = BarItemVisibility.Always;
            btnSaleUnitExchange.Visibility = BarItemVisibility.Always;
            btnPurchaseDmWarehouse.Visibility = BarItemVisibility.Always;
            btnPurchaseUnitExchange.Visibility = BarItemVisibility.Always;

            this.tabItemGiathanh.Visible = true;
            this.btnTool_Allocation1.Visibility = BarItemVisibility.Never;
            this.btnExpenseAllocation.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Applies exactly the same settings as SetManu. The two are separate copies, so a change
        /// made to one does not reach the other.
        /// </summary>
        private void SetConstruction()
        {
            this.tabItemKho.Visible = true;

            btnSale.Visibility = BarItemVisibility.Always;
            btnSaleReturn.Visibility = BarItemVisibility.Always;
            btnPurchase.Visibility = BarItemVisibility.Always;


            btnSaleDmWarehouse.Visibility = BarItemVisibility.Always;
            btnSaleUnitExchange.Visibility = BarItemVisibility.Always;
            btnPurchaseDmWarehouse.Visibility = BarItemVisibility.Always;
            btnPurchaseUnitExchange.Visibility = BarItemVisibility.Always;

            this.tabItemGiathanh.Visible = true;
            this.btnTool_Allocation1.Visibility = BarItemVisibility.Never;
            this.btnExpenseAllocation.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Sets the reverse of SetManu for the controls they share. It also hides btnImport, the
        /// sale price, discount and promotion buttons, and btnPurchaseCost, which overrides the
        /// Always default LoadLayout set just before the switch.
        /// </summary>
        private void SetService()
        {
            this.tabItemKho.Visible = false;

            btnSale.Visibility = BarItemVisibility.Never;
            btnSaleReturn.Visibility = BarItemVisibility.Never;
            btnPurchase.Visibility = BarItemVisibility.Never;
            btnImport.Visibility = BarItemVisibility.Never;

            btnSaleDmWarehouse.Visibility = BarItemVisibility.Never;
            btnSaleUnitExchange.Visibility = BarItemVisibility.Never;
            btnPurchaseDmWarehouse.Visibility = BarItemVisibility.Never;
            btnPurchaseUnitExchange.Visibility = BarItemVisibility.Never;

            this.tabItemGiathanh.Visible = false;
            this.btnTool_Allocation1.Visibility = BarItemVisibility.Always;
            this.btnExpenseAllocation.Visibility = BarItemVisibility.Always;

            this.btnSaleSalePrice.Visibility = BarItemVisibility.Never;
            this.btnSaleDiscount.Visibility = BarItemVisibility.Never;
            this.btnPromotion.Visibility = BarItemVisibility.Never;
            this.btnPurchaseCost.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Touches only the costing tab, the two allocation buttons and btnProductReceive. For this
        /// company type, the warehouse tab and the sale and purchase buttons keep their designer
        /// visibility.
        /// </summary>
        private void SetSale()
        {
            this.tabItemGiathanh.Visible = false;
            this.btnTool_Allocation1.Visibility = BarItemVisibility.Always;
            this.btnExpenseAllocation.Visibility = BarItemVisibility.Always;
            btnProductReceive.Visibility = BarItemVisibility.Never;

        }
        private void SetSME()
        {
            this.tabItemTSCD.Visible = false;

            btnExchangeRateAdjustment.Visibility = BarItemVisibility.Never;
            btnExpenseAllocation.Visibility = BarItemVisibility.Never;
            btnSalePayment.Visibility = BarItemVisibility.Never;
            btnPurchasePayment.Visibility = BarItemVisibility.Never;
            btnDm_Organization.Visibility = BarItemVisibility.Never;
            btnLedgerDmCurrency.Visibility = BarItemVisibility.Never;
            btnLedgerDmExchangeRateExtra.Visibility = BarItemVisibility.Never;
            btnVoucherDmCurrency.Visibility = BarItemVisibility.Never;
            btnSaleOrder.Visibility = BarItemVisibility.Never;
            btnBBCno.Visibility = BarItemVisibility.Never;
            btnExpenseAllocation.Visibility = BarItemVisibility.Never;
            btnRegister.Visibility = BarItemVisibility.Never;
            cmdUserAdmin.Visibility = BarItemVisibility.Never;
            btnSaleBalance.Visibility = BarItemVisibility.Never;
            btnPurchaseBalance.Visibility = BarItemVisibility.Never;
            this.btnFinancialReport.Visibility = BarItemVisibility.Never;
            this.btnThuyetMinh.Visibility = BarItemVisibility.Never;
            this.btnDmTranDuplicate.Visibility = BarItemVisibility.Never;

            groupExtraModule.Visible = false;
            this.btnCA_BUDGET.Visibility = BarItemVisibility.Never;

            this.btnCA_BOM.Visibility = BarItemVisibility.Never;
            this.btnBudetPeriod.Visibility = BarItemVisibility.Never;
            this.btnReportList.Visibility = BarItemVisibility.Never;
        }
        private void SetSTD()
        {
            this.btnReportList.Visibility = BarItemVisibility.Never;
            this.btnDmTranDuplicate.Visibility = BarItemVisibility.Never;

            this.btnConfig.Visibility = BarItemVisibility.Never;

            this.btnPromotion.Visibility = BarItemVisibility.Never;
            this.btnSalePayment.Visibility = BarItemVisibility.Never;
            this.btnSaleBalance.Visibility = BarItemVisibility.Never;
            this.btnSaleOrder.Visibility = BarItemVisibility.Never;

            this.btnPurchaseBalance.Visibility = BarItemVisibility.Never;
            this.btnPurchasePayment.Visibility = BarItemVisibility.Never;
            
            
            this.groupExtraModule.Visible = false;

            this.btnSaleUnitExchange.Visibility = BarItemVisibility.Never;
            this.btnPurchaseUnitExchange.Visibility = BarItemVisibility.Never;

            this.btnWarehouseUnitExchange.Visibility = BarItemVisibility.Never;
            
            this.tabContract.Visible = false;
            this.btnThuyetMinh.Visibility = BarItemVisibility.Never;
            
            this.btnTransactionRegister.Visibility = BarItemVisibility.Never;
            this.btnTool_Allocation1.Visibility = BarItemVisibility.Never;
            this.btnCA_BUDGET.Visibility = BarItemVisibility.Never;
            this.btnCA_BOM.Visibility = BarItemVisibility.Never;
            this.btnBudetPeriod.Visibility = BarItemVisibility.Never;
            this.btnLedgerDmExchangeRateExtra.Visibility = BarItemVisibility.Never;
            this.btnDm_Organization.Visibility = BarItemVisibility.Never;
            this.groupTaxAdjustment.Visible = false;
            this.btnFinancialReport.Visibility = BarItemVisibility.Never;
        }
        /// <summary>
        /// Hiển thị bộ chứng từ
        /// </summary>
        /// <param name="tranid">TranID</param>
        /// <param name="key">Khóa</param>
        public override void ShowTransaction(string tranid, object key)
        {
            // The filter 1=1 is true for every row, so TRAN_ID and TRAN_CLASS come back for all
            // transaction definitions. The lookup is made on every call.
            DataTable dtTranCode = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("SYS_TRAN", "TRAN_ID,TRAN_CLASS", "1=1");
            // Rows.Find searches on the returned table's primary key, so the table must have one.
            // A tranid with no matching row opens nothing.
            DataRow foundRow = dtTranCode.Rows.Find(tranid);
            if (foundRow != null)
            {
                // Classes other than SALE, PURCHASE and KT fall through and open no form. Each
                // form gets the same main object, tranid and key, and UpdateInfo is called only
                // after Show.
                switch (foundRow["TRAN_CLASS"].ToString())
                {
                    case "SALE":
                        {
                            FrmSale frmSale = new FrmSale(mGARRERIAMain, tranid, key) ;
                            frmSale.Show();
                            frmSale.UpdateInfo();
                            break;
                        }

                    case "PURCHASE":
                        {
                            FrmPurchase frmPurchase = new FrmPurchase(mGARRERIAMain, tranid, key);
                            frmPurchase.Show();
                            frmPurchase.UpdateInfo();
                            break;
                        }
                    case "KT":
                        {

                            FrmVoucher frmVoucher = new FrmVoucher(mGARRERIAMain, tranid, key);
                            frmVoucher.Show();
                            frmVoucher.UpdateInfo();
                            break;
                        }
                }
                
            }
        }

        /// <summary>
        /// Calls only RefreshSale, which resaves every row of the sale table.
        /// </summary>
        public void RefreshAllTransaction()
        {
            this.RefreshSale();

        }

        private void RefreshVoucher()
        {
            string sql = "select pr_key,TRAN_ID, TRAN_NO from voucher";
            DataTable dtVoucher = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql), "dt");
            VoucherManager vm = new VoucherManager(this.mGARRERIAMain, string.Empty);
            foreach (DataRow dr in dtVoucher.Rows)
            {
                vm.TranId = dr["TRAN_ID"].ToString();
                vm.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                vm.LoadRecordWithPrkey(dr["PR_KEY"]);
                vm.voucher.DataTable.Rows[0]["COMMENTS"] = vm.voucher.DataTable.Rows[0]["COMMENTS"];
                
                vm.EndEdit();
                try
                {
                    vm.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    GARRERIAMessageBox.ShowInfoMessage(ex.Message + dr["TRAN_NO"].ToString());
                }
                vm.ClearData();
            }
        }

        /// <summary>
        /// Reuses one SaleManager for all rows. For each row it switches TranId, sets
        /// ALLOW_DUPLICATE_TRAN_NO, loads the record by key, writes COMMENTS back onto itself,
        /// calls UpdateExtra and EndEdit, saves, and calls ClearData before the next row is loaded
        /// into the same manager.
        /// </summary>
        private void RefreshSale()
        {
            // The query selects lowercase pr_key while the loop reads PR_KEY. DataTable column
            // lookup falls back to a case-insensitive match when no exact name exists, so both
            // refer to the same column.
            string sql = "select pr_key,TRAN_ID, TRAN_NO from sale";
            DataTable dtSale = this.mGARRERIAMain.DbMain.LoadDataTable(this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql), "dt");
            SaleManager vm = new SaleManager(this.mGARRERIAMain, string.Empty);
            foreach (DataRow dr in dtSale.Rows)
            {
                vm.TranId = dr["TRAN_ID"].ToString();
                vm.SetConfigValue("ALLOW_DUPLICATE_TRAN_NO", true);
                vm.LoadRecordWithPrkey(dr["PR_KEY"]);
                // Assigning COMMENTS to itself keeps the value but goes through the DataRow
                // indexer, which marks the row as Modified. Rows[0] requires the loaded record to
                // fill at least one row.
                vm.sale.DataTable.Rows[0]["COMMENTS"] = vm.sale.DataTable.Rows[0]["COMMENTS"];
                vm.UpdateExtra();
                vm.EndEdit();
                // Only GARRERIAException is caught. Any other exception ends the loop and leaves
                // the rest unsaved.
                try
                {
                    vm.UpdateData();
                }
                catch (GARRERIAException ex)
                {
                    // The message is followed directly by the record's TRAN_NO so the user can
                    // tell which sale failed. After a caught GARRERIAException the loop still runs
                    // ClearData and moves on to the next row, as it does after a successful save.
                    GARRERIAMessageBox.ShowInfoMessage(ex.Message + dr["TRAN_NO"].ToString());
                }
                vm.ClearData();
            }
        }

        

        /// <summary>
        /// Disposes the designer's components container only on an explicit Dispose, not from a
        /// finalizer, and only if the designer created one. The base class then finishes disposing
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
