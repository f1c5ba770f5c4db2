namespace GARRERIA.AccUI.Systems
{
    public partial class MainFormAcc : GARRERIA.Base.Forms.GARRERIAMainForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormAcc));
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.mnuChangePassword = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPreference = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPreferenceAcc = new DevExpress.XtraBars.BarButtonItem();
            this.btnDmTranDuplicate = new DevExpress.XtraBars.BarButtonItem();
            this.btnSys_Tran_No = new DevExpress.XtraBars.BarButtonItem();
            this.cmdUserAdmin = new DevExpress.XtraBars.BarButtonItem();
            this.mnuLogging = new DevExpress.XtraBars.BarButtonItem();
            this.btnLOCK = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransferRevenue = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBackup = new DevExpress.XtraBars.BarButtonItem();
            this.mnuRestore = new DevExpress.XtraBars.BarButtonItem();
            this.mnuServer = new DevExpress.XtraBars.BarButtonItem();
            this.btnPackDatabase = new DevExpress.XtraBars.BarButtonItem();
            this.btnResetPrkey = new DevExpress.XtraBars.BarButtonItem();
            this.btnRefreshTransaction = new DevExpress.XtraBars.BarButtonItem();
            this.btnReportList = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfig = new DevExpress.XtraBars.BarSubItem();
            this.btnChangeID = new DevExpress.XtraBars.BarButtonItem();
            this.btnDmField = new DevExpress.XtraBars.BarButtonItem();
            this.btnDmTable = new DevExpress.XtraBars.BarButtonItem();
            this.btnDmTranslation = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransactionList = new DevExpress.XtraBars.BarButtonItem();
            this.btnRegister = new DevExpress.XtraBars.BarButtonItem();
            this.btnHelp = new DevExpress.XtraBars.BarButtonItem();
            this.mnuExit = new DevExpress.XtraBars.BarButtonItem();
            this.mnuID_Config = new DevExpress.XtraBars.BarButtonItem();
            this.btnDm_Communicate_Config = new DevExpress.XtraBars.BarButtonItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnVoucherDmPrDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmExpense = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmJob = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmOther = new DevExpress.XtraBars.BarSubItem();
            this.btnVoucherDmAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmCurrency = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmPrDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmExpenseClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmJobClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherDmVatTax = new DevExpress.XtraBars.BarButtonItem();
            this.btnCashIn = new DevExpress.XtraBars.BarButtonItem();
            this.btnCashOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnBankIn = new DevExpress.XtraBars.BarButtonItem();
            this.btnBankOut = new DevExpress.XtraBars.BarButtonItem();
            this.btnOtherVoucher = new DevExpress.XtraBars.BarButtonItem();
            this.btnJournal = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmPrDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleSalePrice = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDiscount = new DevExpress.XtraBars.BarButtonItem();
            this.btnPromotion = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleOtherDm = new DevExpress.XtraBars.BarSubItem();
            this.btnSaleDmPrDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmItemClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmWarehouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmVatTax = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmMarket = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleDmUnit = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleUnitExchange = new DevExpress.XtraBars.BarButtonItem();
            this.btnSale = new DevExpress.XtraBars.BarButtonItem();
            this.btnReceivable = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleOrder = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleReturn = new DevExpress.XtraBars.BarButtonItem();
            this.btnSalePayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseDmPrDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseDmItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchase_Price = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseOtherDm = new DevExpress.XtraBars.BarSubItem();
            this.btnPurchaseDmPrDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseItemClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseDmWarehouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseDmVatTax = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseDmUnit = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseUnitExchange = new DevExpress.XtraBars.BarButtonItem();
            this.btnImport = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchase = new DevExpress.XtraBars.BarButtonItem();
            this.btnPayable = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchasePayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseCost = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDm = new DevExpress.XtraBars.BarSubItem();
            this.btnWarehouseDmPrDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmPrDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmItemClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmWarehouse = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmItemSource = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmItemOp = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseDmUnit = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseUnitExchange = new DevExpress.XtraBars.BarButtonItem();
            this.btnReceive = new DevExpress.XtraBars.BarButtonItem();
            this.btnProductReceive = new DevExpress.XtraBars.BarButtonItem();
            this.btnIssue = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransfer = new DevExpress.XtraBars.BarButtonItem();
            this.btnChangeType = new DevExpress.XtraBars.BarButtonItem();
            this.btnAdjustment = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseIssueList = new DevExpress.XtraBars.BarButtonItem();
            this.btnAverageCost = new DevExpress.XtraBars.BarButtonItem();
            this.btnInventory = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnPCContract = new DevExpress.XtraBars.BarButtonItem();
            this.btnPCImp = new DevExpress.XtraBars.BarButtonItem();
            this.btnPCPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnSCContract = new DevExpress.XtraBars.BarButtonItem();
            this.btnSCImpl = new DevExpress.XtraBars.BarButtonItem();
            this.btnSCPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnLCContract = new DevExpress.XtraBars.BarButtonItem();
            this.btnLCImpl = new DevExpress.XtraBars.BarButtonItem();
            this.btnLCPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnLECContract = new DevExpress.XtraBars.BarButtonItem();
            this.btnLECImpl = new DevExpress.XtraBars.BarButtonItem();
            this.btnLECPayment = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseVat = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseTaxReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleTax = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleTaxReport = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaxIncrease = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaxDecrease = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaxReturn = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaxDeclare = new DevExpress.XtraBars.BarButtonItem();
            this.btnTaxExport = new DevExpress.XtraBars.BarButtonItem();
            this.btnFADmFAClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnFADmFASource = new DevExpress.XtraBars.BarButtonItem();
            this.btnFADmFAOperation = new DevExpress.XtraBars.BarButtonItem();
            this.btnFADmFAStatus = new DevExpress.XtraBars.BarButtonItem();
            this.btnFAList = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssetCard = new DevExpress.XtraBars.BarButtonItem();
            this.btnDepreciation = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostDmJob = new DevExpress.XtraBars.BarButtonItem();
            this.btnCAJobItem = new DevExpress.XtraBars.BarButtonItem();
            this.btnCARatio = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnCAExpense = new DevExpress.XtraBars.BarButtonItem();
            this.btnCAProductCost = new DevExpress.XtraBars.BarButtonItem();
            this.btnTool_Allocation = new DevExpress.XtraBars.BarButtonItem();
            this.btnCA_BALANCE = new DevExpress.XtraBars.BarButtonItem();
            this.btnCA_BOM = new DevExpress.XtraBars.BarButtonItem();
            this.btnCAOption = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btnBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnExchangeRateAdjustment = new DevExpress.XtraBars.BarButtonItem();
            this.btnClosingEntry = new DevExpress.XtraBars.BarButtonItem();
            this.btnCA_BUDGET = new DevExpress.XtraBars.BarButtonItem();
            this.btnBudetPeriod = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpenseAllocation = new DevExpress.XtraBars.BarButtonItem();
            this.btnTool_Allocation1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransactionRegister = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerList = new DevExpress.XtraBars.BarButtonItem();
            this.btnTrialBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnBalanceSheet = new DevExpress.XtraBars.BarButtonItem();
            this.btnProfitLoss = new DevExpress.XtraBars.BarButtonItem();
            this.btnCashFlow = new DevExpress.XtraBars.BarButtonItem();
            this.btnThuyetMinh = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDM = new DevExpress.XtraBars.BarSubItem();
            this.btnLedgerDmCurrency = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmPrDetail = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmPRDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmExpense = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmExpenseClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmJob = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmJobClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmVatTax = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmExchangeRate = new DevExpress.XtraBars.BarButtonItem();
            this.btnLedgerDmExchangeRateExtra = new DevExpress.XtraBars.BarButtonItem();
            this.btnDm_Organization = new DevExpress.XtraBars.BarButtonItem();
            this.btnVoucherReport = new DevExpress.XtraBars.BarSubItem();
            this.btnPurchaseReport = new DevExpress.XtraBars.BarSubItem();
            this.btnWarehouseReport = new DevExpress.XtraBars.BarSubItem();
            this.btnContractReport = new DevExpress.XtraBars.BarSubItem();
            this.btnFAReport = new DevExpress.XtraBars.BarSubItem();
            this.btnCostReport = new DevExpress.XtraBars.BarSubItem();
            this.btnFinancialReport = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleReport = new DevExpress.XtraBars.BarSubItem();
            this.btnCostDmOther = new DevExpress.XtraBars.BarSubItem();
            this.btnCostDmAccount = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostDmPrDetailClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostDmExpenseClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostDmJobClass = new DevExpress.XtraBars.BarButtonItem();
            this.btnMenuNew = new DevExpress.XtraBars.BarSubItem();
            this.btnWater = new DevExpress.XtraBars.BarButtonItem();
            this.btnElectric = new DevExpress.XtraBars.BarButtonItem();
            this.btnBBCno = new DevExpress.XtraBars.BarButtonItem();
            this.btnInterest = new DevExpress.XtraBars.BarButtonItem();
            this.btnSaleBill = new DevExpress.XtraBars.BarButtonItem();
            this.btnLCRate = new DevExpress.XtraBars.BarButtonItem();
            this.btnLECRate = new DevExpress.XtraBars.BarButtonItem();
            this.tabItemKetoan = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupVoucherDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupVoucherCash = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupVoucherBank = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupVoucherOther = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupVoucherReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemPhaithu = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupSaleDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupSaleTransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupSaleReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupExtraModule = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemPhaitra = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupPurchaseDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupPurchaseTransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupPurchaseReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemKho = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupWarehouseDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupWarehouseTransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupWarehouseOther = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupWarehouseReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabContract = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupContractPurchase = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupContractSale = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupContractLoan = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupContractLend = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupContractReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemTGTGT = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupPurchaseTax = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupSaleTax = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupTaxAdjustment = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupTaxReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemTSCD = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupFADm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupFATransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupFAReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemGiathanh = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupCostDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupCostTransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupCostReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabItemTonghop = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.groupLedgerDm = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupLedgerTransaction = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.groupLedgerReport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.mnuData_Log = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbonControl.ApplicationButtonText = null;
            this.ribbonControl.ApplicationIcon = GARRERIA.AccUI.Properties.Resources.logo;
            this.ribbonControl.Images = this.imageList;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuChangePassword,
            this.mnuPreference,
            this.mnuPreferenceAcc,
            this.btnDmTranDuplicate,
            this.btnSys_Tran_No,
            this.cmdUserAdmin,
            this.mnuLogging,
            this.btnLOCK,
            this.mnuBackup,
            this.mnuRestore,
            this.mnuServer,
            this.btnPackDatabase,
            this.btnResetPrkey,
            this.btnRefreshTransaction,
            this.btnReportList,
            this.btnExportReport,
            this.btnImportReport,
            this.btnConfig,
            this.btnChangeID,
            this.btnDmField,
            this.btnDmTable,
            this.btnDmTranslation,
            this.btnTransactionList,
            this.btnRegister,
            this.btnHelp,
            this.mnuExit,
            this.btnVoucherDmPrDetail,
            this.btnVoucherDmExpense,
            this.btnVoucherDmJob,
            this.btnVoucherDmOther,
            this.btnCashIn,
            this.btnCashOut,
            this.btnBankIn,
            this.btnBankOut,
            this.btnOtherVoucher,
            this.btnJournal,
            this.btnVoucherList,
            this.btnSaleDmPrDetail,
            this.btnSaleDmItem,
            this.btnSaleSalePrice,
            this.btnSaleDiscount,
            this.btnPromotion,
            this.btnSaleOtherDm,
            this.btnSale,
            this.btnReceivable,
            this.btnSaleOrder,
            this.btnSaleReturn,
            this.btnSalePayment,
            this.btnSaleList,
            this.btnSaleBalance,
            this.btnSaleDmPrDetailClass,
            this.btnSaleDmItemClass,
            this.btnSaleDmWarehouse,
            this.btnSaleDmVatTax,
            this.btnSaleDmMarket,
            this.btnSaleDmUnit,
            this.btnSaleUnitExchange,
            this.btnVoucherDmAccount,
            this.btnVoucherDmCurrency,
            this.btnVoucherDmPrDetailClass,
            this.btnVoucherDmExpenseClass,
            this.btnVoucherDmJobClass,
            this.btnVoucherDmVatTax,
            this.btnPurchaseDmPrDetail,
            this.btnPurchaseDmItem,
            this.btnPurchase_Price,
            this.btnPurchaseOtherDm,
            this.btnImport,
            this.btnPurchase,
            this.btnPayable,
            this.btnPurchasePayment,
            this.btnPurchaseList,
            this.btnPurchaseCost,
            this.btnPurchaseBalance,
            this.btnPurchaseDmPrDetailClass,
            this.btnPurchaseItemClass,
            this.btnPurchaseDmWarehouse,
            this.btnPurchaseDmVatTax,
            this.btnPurchaseDmUnit,
            this.btnPurchaseUnitExchange,
            this.btnWarehouseDm,
            this.btnReceive,
            this.btnProductReceive,
            this.btnIssue,
            this.btnTransfer,
            this.btnChangeType,
            this.btnAdjustment,
            this.btnWarehouseIssueList,
            this.btnAverageCost,
            this.btnInventory,
            this.btnWarehouseBalance,
            this.btnWarehouseDmPrDetail,
            this.btnWarehouseDmPrDetailClass,
            this.btnWarehouseDmItem,
            this.btnWarehouseDmItemClass,
            this.btnWarehouseDmWarehouse,
            this.btnWarehouseDmUnit,
            this.btnWarehouseUnitExchange,
            this.btnPCContract,
            this.btnPCImp,
            this.btnPCPayment,
            this.btnSCContract,
            this.btnSCImpl,
            this.btnSCPayment,
            this.btnLCContract,
            this.btnLCImpl,
            this.btnLCPayment,
            this.btnLECContract,
            this.btnLECImpl,
            this.btnLECPayment,
            this.btnPurchaseVat,
            this.btnPurchaseTaxReport,
            this.btnSaleTax,
            this.btnSaleTaxReport,
            this.btnTaxIncrease,
            this.btnTaxDecrease,
            this.btnTaxReturn,
            this.btnTaxDeclare,
            this.btnTaxExport,
            this.btnFADmFAClass,
            this.btnFADmFASource,
            this.btnFADmFAOperation,
            this.btnFADmFAStatus,
            this.btnFAList,
            this.btnAssetCard,
            this.btnDepreciation,
            this.btnCostDmJob,
            this.btnCAJobItem,
            this.btnCARatio,
            this.barSubItem1,
            this.btnCAExpense,
            this.btnCAProductCost,
            this.btnTool_Allocation,
            this.btnCA_BALANCE,
            this.btnCA_BOM,
            this.btnCAOption,
            this.btnLedgerDmAccount,
            this.btnBalance,
            this.btnExchangeRateAdjustment,
            this.btnClosingEntry,
            this.btnCA_BUDGET,
            this.btnBudetPeriod,
            this.btnExpenseAllocation,
            this.btnTool_Allocation1,
            this.btnTransactionRegister,
            this.btnLedgerList,
            this.btnTrialBalance,
            this.btnBalanceSheet,
            this.btnProfitLoss,
            this.btnCashFlow,
            this.btnThuyetMinh,
            this.btnLedgerDM,
            this.btnLedgerDmCurrency,
            this.btnLedgerDmPrDetail,
            this.btnLedgerDmPRDetailClass,
            this.btnLedgerDmExpense,
            this.btnLedgerDmExpenseClass,
            this.btnLedgerDmJob,
            this.btnLedgerDmJobClass,
            this.btnLedgerDmVatTax,
            this.btnLedgerDmExchangeRateExtra,
            this.btnLedgerDmExchangeRate,
            this.btnDm_Organization,
            this.btnVoucherReport,
            this.btnPurchaseReport,
            this.btnWarehouseReport,
            this.btnContractReport,
            this.btnFAReport,
            this.btnCostReport,
            this.btnFinancialReport,
            this.btnSaleReport,
            this.barButtonItem1,
            this.btnCostDmOther,
            this.btnCostDmAccount,
            this.btnCostDmExpenseClass,
            this.btnCostDmJobClass,
            this.btnCostDmPrDetailClass,
            this.btnMenuNew,
            this.btnWater,
            this.btnElectric,
            this.btnBBCno,
            this.btnInterest,
            this.btnTransferRevenue,
            this.btnSaleBill,
            this.btnWarehouseDmItemSource,
            this.btnWarehouseDmItemOp,
            this.btnLCRate,
            this.btnLECRate,
            this.mnuID_Config,
            this.btnDm_Communicate_Config,
            this.barSubItem3,
            this.mnuData_Log});
            this.ribbonControl.LargeImages = this.imageList;
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.MaxItemId = 238;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.tabItemKetoan,
            this.tabItemPhaithu,
            this.tabItemPhaitra,
            this.tabItemKho,
            this.tabContract,
            this.tabItemTGTGT,
            this.tabItemTSCD,
            this.tabItemGiathanh,
            this.tabItemTonghop});
            this.ribbonControl.SelectedPage = this.tabItemKetoan;
            this.ribbonControl.Size = new System.Drawing.Size(1028, 145);
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.mnuChangePassword);
            this.applicationMenu1.ItemLinks.Add(this.mnuPreference);
            this.applicationMenu1.ItemLinks.Add(this.mnuPreferenceAcc);
            this.applicationMenu1.ItemLinks.Add(this.cmdUserAdmin);
            this.applicationMenu1.ItemLinks.Add(this.btnDmTranDuplicate);
            this.applicationMenu1.ItemLinks.Add(this.btnSys_Tran_No);
            this.applicationMenu1.ItemLinks.Add(this.mnuID_Config);
            this.applicationMenu1.ItemLinks.Add(this.btnDm_Communicate_Config);
            this.applicationMenu1.ItemLinks.Add(this.mnuData_Log);
            this.applicationMenu1.ItemLinks.Add(this.mnuLogging);
            this.applicationMenu1.ItemLinks.Add(this.mnuBackup);
            this.applicationMenu1.ItemLinks.Add(this.mnuRestore);
            this.applicationMenu1.ItemLinks.Add(this.btnResetPrkey);
            this.applicationMenu1.ItemLinks.Add(this.btnLOCK);
            this.applicationMenu1.ItemLinks.Add(this.btnTransferRevenue);
            this.applicationMenu1.ItemLinks.Add(this.btnRefreshTransaction);
            this.applicationMenu1.ItemLinks.Add(this.btnReportList);
            this.applicationMenu1.ItemLinks.Add(this.btnExportReport);
            this.applicationMenu1.ItemLinks.Add(this.btnImportReport);
            this.applicationMenu1.ItemLinks.Add(this.btnConfig);
            this.applicationMenu1.ItemLinks.Add(this.mnuServer);
            this.applicationMenu1.ItemLinks.Add(this.btnRegister);
            this.applicationMenu1.ItemLinks.Add(this.btnHelp);
            this.applicationMenu1.ItemLinks.Add(this.mnuExit);
            this.applicationMenu1.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbonControl;
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.Caption = "Đổi mật khẩu";
            this.mnuChangePassword.Id = 0;
            this.mnuChangePassword.Name = "mnuChangePassword";
            this.mnuChangePassword.Tag = "CHANGEPASSWORD";
            this.mnuChangePassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuPreference
            // 
            this.mnuPreference.Caption = "Tùy chọn hệ thống";
            this.mnuPreference.Id = 1;
            this.mnuPreference.Name = "mnuPreference";
            this.mnuPreference.Tag = "OPTIONS";
            this.mnuPreference.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuPreferenceAcc
            // 
            this.mnuPreferenceAcc.Caption = "Tùy chọn kế toán";
            this.mnuPreferenceAcc.Id = 1;
            this.mnuPreferenceAcc.Name = "mnuPreferenceAcc";
            this.mnuPreferenceAcc.Tag = "OPTIONS_ACC";
            this.mnuPreferenceAcc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnDmTranDuplicate
            // 
            this.btnDmTranDuplicate.Caption = "Khai báo khử trùng";
            this.btnDmTranDuplicate.Id = 2;
            this.btnDmTranDuplicate.Name = "btnDmTranDuplicate";
            this.btnDmTranDuplicate.Tag = "SYS_TRAN_DUPLICATE";
            this.btnDmTranDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnSys_Tran_No
            // 
            this.btnSys_Tran_No.Caption = "Khai báo số chứng từ";
            this.btnSys_Tran_No.Id = 3;
            this.btnSys_Tran_No.Name = "btnSys_Tran_No";
            this.btnSys_Tran_No.Tag = "SYS_TRAN_NO";
            this.btnSys_Tran_No.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // cmdUserAdmin
            // 
            this.cmdUserAdmin.Caption = "Quản trị người dùng";
            this.cmdUserAdmin.Id = 4;
            this.cmdUserAdmin.Name = "cmdUserAdmin";
            this.cmdUserAdmin.Tag = "USERS";
            this.cmdUserAdmin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuLogging
            // 
            this.mnuLogging.Caption = "Nhật ký truy cập";
            this.mnuLogging.Id = 5;
            this.mnuLogging.Name = "mnuLogging";
            this.mnuLogging.Tag = "LOGGING";
            this.mnuLogging.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnLOCK
            // 
            this.btnLOCK.Caption = "Khóa sổ dữ liệu";
            this.btnLOCK.Id = 6;
            this.btnLOCK.Name = "btnLOCK";
            this.btnLOCK.Tag = "LOCK";
            this.btnLOCK.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnTransferRevenue
            // 
            this.btnTransferRevenue.Caption = "Transfer Revenue";
            this.btnTransferRevenue.Id = 227;
            this.btnTransferRevenue.Name = "btnTransferRevenue";
            this.btnTransferRevenue.Tag = "TRANSFER_REVENUE";
            this.btnTransferRevenue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuBackup
            // 
            this.mnuBackup.Caption = "Lưu dự phòng dữ liệu";
            this.mnuBackup.Id = 7;
            this.mnuBackup.Name = "mnuBackup";
            this.mnuBackup.Tag = "BACKUP";
            this.mnuBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuRestore
            // 
            this.mnuRestore.Caption = "Khôi phục từ dữ liệu dự phòng";
            this.mnuRestore.Id = 8;
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Tag = "RESTORE";
            this.mnuRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuServer
            // 
            this.mnuServer.Caption = "Thông tin máy chủ";
            this.mnuServer.Id = 9;
            this.mnuServer.Name = "mnuServer";
            this.mnuServer.Tag = "SERVER";
            this.mnuServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnPackDatabase
            // 
            this.btnPackDatabase.Caption = "Quản trị dữ liệu";
            this.btnPackDatabase.Id = 10;
            this.btnPackDatabase.Name = "btnPackDatabase";
            this.btnPackDatabase.Tag = "PACKDATABASE";
            this.btnPackDatabase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnResetPrkey
            // 
            this.btnResetPrkey.Caption = "Đặt lại khóa chính";
            this.btnResetPrkey.Id = 11;
            this.btnResetPrkey.Name = "btnResetPrkey";
            this.btnResetPrkey.Tag = "RESETPRKEY";
            this.btnResetPrkey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnRefreshTransaction
            // 
            this.btnRefreshTransaction.Caption = "Nạp lại sổ cái chứng từ";
            this.btnRefreshTransaction.Id = 12;
            this.btnRefreshTransaction.Name = "btnRefreshTransaction";
            this.btnRefreshTransaction.Tag = "REFRESHTRANSACTION";
            this.btnRefreshTransaction.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnReportList
            // 
            this.btnReportList.Caption = "Tất cả sổ sách và báo cáo";
            this.btnReportList.Id = 13;
            this.btnReportList.Name = "btnReportList";
            this.btnReportList.Tag = "REPORT_LIST";
            this.btnReportList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnExportReport
            // 
            this.btnExportReport.Caption = "Kết xuất mẫu báo cáo";
            this.btnExportReport.Id = 14;
            this.btnExportReport.Name = "btnExportReport";
            this.btnExportReport.Tag = "EXPORTREPORT";
            this.btnExportReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnImportReport
            // 
            this.btnImportReport.Caption = "Nhận mẫu báo cáo";
            this.btnImportReport.Id = 15;
            this.btnImportReport.Name = "btnImportReport";
            this.btnImportReport.Tag = "IMPORTREPORT";
            this.btnImportReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Caption = "Khai báo hệ thống";
            this.btnConfig.Id = 17;
            this.btnConfig.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnChangeID),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDmField),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDmTable),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDmTranslation),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnTransactionList)});
            this.btnConfig.MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.LargeImagesText;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Tag = "CONFIG";
            this.btnConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnChangeID
            // 
            this.btnChangeID.Caption = "Change ID";
            this.btnChangeID.Id = 18;
            this.btnChangeID.Name = "btnChangeID";
            this.btnChangeID.Tag = "CHANGEID";
            this.btnChangeID.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnDmField
            // 
            this.btnDmField.Caption = "FIELDS";
            this.btnDmField.Id = 19;
            this.btnDmField.Name = "btnDmField";
            this.btnDmField.Tag = "SYS_FIELD";
            this.btnDmField.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnDmTable
            // 
            this.btnDmTable.Caption = "TABLES";
            this.btnDmTable.Id = 20;
            this.btnDmTable.Name = "btnDmTable";
            this.btnDmTable.Tag = "SYS_TABLE";
            this.btnDmTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnDmTranslation
            // 
            this.btnDmTranslation.Caption = "TRANSLATION";
            this.btnDmTranslation.Id = 21;
            this.btnDmTranslation.Name = "btnDmTranslation";
            this.btnDmTranslation.Tag = "SYS_TRANSLATION";
            this.btnDmTranslation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnTransactionList
            // 
            this.btnTransactionList.Caption = "TRANSACTION LIST";
            this.btnTransactionList.Id = 22;
            this.btnTransactionList.Name = "btnTransactionList";
            this.btnTransactionList.Tag = "TRANSACTION_LIST";
            this.btnTransactionList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnRegister
            // 
            this.btnRegister.Caption = "Đăng ký bản quyền";
            this.btnRegister.Id = 23;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Tag = "REGISTER";
            this.btnRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Caption = "Trang web trợ giúp";
            this.btnHelp.Id = 24;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Tag = "HELP";
            this.btnHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Caption = "Thoát khỏi chương trình";
            this.mnuExit.Id = 25;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Tag = "EXIT";
            this.mnuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // mnuID_Config
            // 
            this.mnuID_Config.Caption = "Khai báo mã danh mục";
            this.mnuID_Config.Id = 234;
            this.mnuID_Config.Name = "mnuID_Config";
            this.mnuID_Config.Tag = "ID_CONFIG";
            this.mnuID_Config.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // btnDm_Communicate_Config
            // 
            this.btnDm_Communicate_Config.Caption = "Khai báo truyền dữ liệu";
            this.btnDm_Communicate_Config.Id = 235;
            this.btnDm_Communicate_Config.Name = "btnDm_Communicate_Config";
            this.btnDm_Communicate_Config.Tag = "DM_COMMUNICATE_CONFIG";
            this.btnDm_Communicate_Config.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "bill_back_32.png");
            this.imageList.Images.SetKeyName(1, "bill_next_32.png");
            this.imageList.Images.SetKeyName(2, "bank_transaction_next_32.png");
            this.imageList.Images.SetKeyName(3, "bank_transaction_back_32.png");
            this.imageList.Images.SetKeyName(4, "column_chart.png");
            this.imageList.Images.SetKeyName(5, "accounting_32.png");
            this.imageList.Images.SetKeyName(6, "company_transaction_32.png");
            this.imageList.Images.SetKeyName(7, "wallet_32.png");
            this.imageList.Images.SetKeyName(8, "activity_32.png");
            this.imageList.Images.SetKeyName(9, "customers_32.png");
            this.imageList.Images.SetKeyName(10, "index.png");
            this.imageList.Images.SetKeyName(11, "barcode_32.png");
            this.imageList.Images.SetKeyName(12, "taxes_next_32.png");
            this.imageList.Images.SetKeyName(13, "taxes_back_32.png");
            this.imageList.Images.SetKeyName(14, "invoice_32.png");
            this.imageList.Images.SetKeyName(15, "refund_32.png");
            this.imageList.Images.SetKeyName(16, "payment_32.png");
            this.imageList.Images.SetKeyName(17, "paypal_32.png");
            this.imageList.Images.SetKeyName(18, "purchases_32.png");
            this.imageList.Images.SetKeyName(19, "treasure_32.png");
            this.imageList.Images.SetKeyName(20, "inventory_config_32.png");
            this.imageList.Images.SetKeyName(21, "inventory_delete_32.png");
            this.imageList.Images.SetKeyName(22, "inventory_add_32.png");
            this.imageList.Images.SetKeyName(23, "inventory_reload_32.png");
            this.imageList.Images.SetKeyName(24, "inventory_level_32.png");
            this.imageList.Images.SetKeyName(25, "store_house_32.png");
            this.imageList.Images.SetKeyName(26, "inventory_categories_32.png");
            this.imageList.Images.SetKeyName(27, "truck_32.png");
            this.imageList.Images.SetKeyName(28, "cashbox_32.png");
            this.imageList.Images.SetKeyName(29, "history_32.png");
            this.imageList.Images.SetKeyName(30, "trafficlight_on.png");
            this.imageList.Images.SetKeyName(31, "avalaibity_32.png");
            this.imageList.Images.SetKeyName(32, "activity_refresh_32.png");
            this.imageList.Images.SetKeyName(33, "machine_32.png");
            this.imageList.Images.SetKeyName(34, "productfinished_32.png");
            this.imageList.Images.SetKeyName(35, "productinprocess_a_config_32.png");
            this.imageList.Images.SetKeyName(36, "provider_32.png");
            this.imageList.Images.SetKeyName(37, "reward_32.png");
            this.imageList.Images.SetKeyName(38, "productinprocess_config_32.png");
            this.imageList.Images.SetKeyName(39, "balance_32.png");
            this.imageList.Images.SetKeyName(40, "collection_account_32.png");
            this.imageList.Images.SetKeyName(41, "accounting_reload_32.png");
            this.imageList.Images.SetKeyName(42, "sign_dollar_up_32.png");
            this.imageList.Images.SetKeyName(43, "sign_percentage_delete_32.png");
            this.imageList.Images.SetKeyName(44, "product.png");
            this.imageList.Images.SetKeyName(45, "Desktop.ico");
            this.imageList.Images.SetKeyName(46, "book_open.png");
            this.imageList.Images.SetKeyName(47, "book_blue_preferences.png");
            this.imageList.Images.SetKeyName(48, "book_green.png");
            this.imageList.Images.SetKeyName(49, "row.png");
            this.imageList.Images.SetKeyName(50, "tables.png");
            // 
            // btnVoucherDmPrDetail
            // 
            this.btnVoucherDmPrDetail.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.btnVoucherDmPrDetail.Caption = "Đối tượng";
            this.btnVoucherDmPrDetail.Id = 27;
            this.btnVoucherDmPrDetail.ImageIndex = 9;
            this.btnVoucherDmPrDetail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherDmPrDetail.LargeGlyph")));
            this.btnVoucherDmPrDetail.LargeImageIndex = 9;
            this.btnVoucherDmPrDetail.LargeWidth = 60;
            this.btnVoucherDmPrDetail.Name = "btnVoucherDmPrDetail";
            this.btnVoucherDmPrDetail.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText);
            this.btnVoucherDmPrDetail.Tag = "DM_PR_DETAIL";
            this.btnVoucherDmPrDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmExpense
            // 
            this.btnVoucherDmExpense.Caption = "Kmcp";
            this.btnVoucherDmExpense.Glyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherDmExpense.Glyph")));
            this.btnVoucherDmExpense.Id = 28;
            this.btnVoucherDmExpense.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherDmExpense.LargeGlyph")));
            this.btnVoucherDmExpense.LargeImageIndex = 7;
            this.btnVoucherDmExpense.LargeWidth = 60;
            this.btnVoucherDmExpense.Name = "btnVoucherDmExpense";
            this.btnVoucherDmExpense.Tag = "DM_EXPENSE";
            this.btnVoucherDmExpense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmJob
            // 
            this.btnVoucherDmJob.Caption = "Công việc";
            this.btnVoucherDmJob.Id = 29;
            this.btnVoucherDmJob.LargeImageIndex = 8;
            this.btnVoucherDmJob.LargeWidth = 60;
            this.btnVoucherDmJob.Name = "btnVoucherDmJob";
            this.btnVoucherDmJob.Tag = "DM_JOB";
            this.btnVoucherDmJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmOther
            // 
            this.btnVoucherDmOther.Caption = "Danh mục khác";
            this.btnVoucherDmOther.Id = 30;
            this.btnVoucherDmOther.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherDmOther.LargeGlyph")));
            this.btnVoucherDmOther.LargeImageIndex = 10;
            this.btnVoucherDmOther.LargeWidth = 70;
            this.btnVoucherDmOther.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmAccount),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmCurrency),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmPrDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmExpenseClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmJobClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnVoucherDmVatTax)});
            this.btnVoucherDmOther.Name = "btnVoucherDmOther";
            // 
            // btnVoucherDmAccount
            // 
            this.btnVoucherDmAccount.Caption = "Danh mục tài khoản";
            this.btnVoucherDmAccount.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnVoucherDmAccount.Id = 64;
            this.btnVoucherDmAccount.Name = "btnVoucherDmAccount";
            this.btnVoucherDmAccount.Tag = "DM_ACCOUNT";
            this.btnVoucherDmAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmCurrency
            // 
            this.btnVoucherDmCurrency.Caption = "Danh mục tiền tệ";
            this.btnVoucherDmCurrency.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnVoucherDmCurrency.Id = 65;
            this.btnVoucherDmCurrency.Name = "btnVoucherDmCurrency";
            this.btnVoucherDmCurrency.Tag = "DM_CURRENCY";
            this.btnVoucherDmCurrency.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmPrDetailClass
            // 
            this.btnVoucherDmPrDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnVoucherDmPrDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnVoucherDmPrDetailClass.Id = 66;
            this.btnVoucherDmPrDetailClass.Name = "btnVoucherDmPrDetailClass";
            this.btnVoucherDmPrDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnVoucherDmPrDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmExpenseClass
            // 
            this.btnVoucherDmExpenseClass.Caption = "Danh mục nhóm ytcp";
            this.btnVoucherDmExpenseClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnVoucherDmExpenseClass.Id = 68;
            this.btnVoucherDmExpenseClass.Name = "btnVoucherDmExpenseClass";
            this.btnVoucherDmExpenseClass.Tag = "DM_EXPENSE_CLASS";
            this.btnVoucherDmExpenseClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmJobClass
            // 
            this.btnVoucherDmJobClass.Caption = "Danh mục công việc";
            this.btnVoucherDmJobClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnVoucherDmJobClass.Id = 69;
            this.btnVoucherDmJobClass.Name = "btnVoucherDmJobClass";
            this.btnVoucherDmJobClass.Tag = "DM_JOB_CLASS";
            this.btnVoucherDmJobClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherDmVatTax
            // 
            this.btnVoucherDmVatTax.Caption = "Danh mục loại thuế";
            this.btnVoucherDmVatTax.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnVoucherDmVatTax.Id = 70;
            this.btnVoucherDmVatTax.Name = "btnVoucherDmVatTax";
            this.btnVoucherDmVatTax.Tag = "DM_VAT_TAX";
            this.btnVoucherDmVatTax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCashIn
            // 
            this.btnCashIn.Caption = "Phiếu thu";
            this.btnCashIn.Id = 31;
            this.btnCashIn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCashIn.LargeGlyph")));
            this.btnCashIn.LargeImageIndex = 1;
            this.btnCashIn.LargeWidth = 60;
            this.btnCashIn.Name = "btnCashIn";
            this.btnCashIn.Tag = "CASHIN";
            this.btnCashIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCashOut
            // 
            this.btnCashOut.Caption = "Phiếu chi";
            this.btnCashOut.Id = 32;
            this.btnCashOut.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCashOut.LargeGlyph")));
            this.btnCashOut.LargeImageIndex = 0;
            this.btnCashOut.LargeWidth = 60;
            this.btnCashOut.Name = "btnCashOut";
            this.btnCashOut.Tag = "CASHOUT";
            this.btnCashOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnBankIn
            // 
            this.btnBankIn.Caption = "Báo có";
            this.btnBankIn.Id = 33;
            this.btnBankIn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnBankIn.LargeGlyph")));
            this.btnBankIn.LargeImageIndex = 2;
            this.btnBankIn.LargeWidth = 60;
            this.btnBankIn.Name = "btnBankIn";
            this.btnBankIn.Tag = "BANKIN";
            this.btnBankIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnBankOut
            // 
            this.btnBankOut.Caption = "Báo nợ";
            this.btnBankOut.Id = 34;
            this.btnBankOut.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnBankOut.LargeGlyph")));
            this.btnBankOut.LargeImageIndex = 3;
            this.btnBankOut.LargeWidth = 60;
            this.btnBankOut.Name = "btnBankOut";
            this.btnBankOut.Tag = "BANKOUT";
            this.btnBankOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnOtherVoucher
            // 
            this.btnOtherVoucher.Caption = "Chứng từ khác";
            this.btnOtherVoucher.Id = 35;
            this.btnOtherVoucher.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnOtherVoucher.LargeGlyph")));
            this.btnOtherVoucher.LargeImageIndex = 6;
            this.btnOtherVoucher.LargeWidth = 60;
            this.btnOtherVoucher.Name = "btnOtherVoucher";
            this.btnOtherVoucher.Tag = "VOUCHEROTHER";
            this.btnOtherVoucher.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnJournal
            // 
            this.btnJournal.Caption = "Bút toán TH";
            this.btnJournal.Id = 36;
            this.btnJournal.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnJournal.LargeGlyph")));
            this.btnJournal.LargeImageIndex = 29;
            this.btnJournal.LargeWidth = 65;
            this.btnJournal.Name = "btnJournal";
            this.btnJournal.Tag = "JOURNAL";
            this.btnJournal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherList
            // 
            this.btnVoucherList.Caption = "Danh sách";
            this.btnVoucherList.Id = 37;
            this.btnVoucherList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherList.LargeGlyph")));
            this.btnVoucherList.LargeImageIndex = 5;
            this.btnVoucherList.LargeWidth = 60;
            this.btnVoucherList.Name = "btnVoucherList";
            this.btnVoucherList.Tag = "LK_KT";
            this.btnVoucherList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmPrDetail
            // 
            this.btnSaleDmPrDetail.Caption = "Đối tượng";
            this.btnSaleDmPrDetail.Id = 39;
            this.btnSaleDmPrDetail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleDmPrDetail.LargeGlyph")));
            this.btnSaleDmPrDetail.LargeImageIndex = 9;
            this.btnSaleDmPrDetail.LargeWidth = 55;
            this.btnSaleDmPrDetail.Name = "btnSaleDmPrDetail";
            this.btnSaleDmPrDetail.Tag = "DM_PR_DETAIL";
            this.btnSaleDmPrDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmItem
            // 
            this.btnSaleDmItem.Caption = "Mặt hàng";
            this.btnSaleDmItem.Id = 40;
            this.btnSaleDmItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleDmItem.LargeGlyph")));
            this.btnSaleDmItem.LargeImageIndex = 44;
            this.btnSaleDmItem.LargeWidth = 55;
            this.btnSaleDmItem.Name = "btnSaleDmItem";
            this.btnSaleDmItem.Tag = "DM_ITEM";
            this.btnSaleDmItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleSalePrice
            // 
            this.btnSaleSalePrice.Caption = "Giá bán";
            this.btnSaleSalePrice.Id = 41;
            this.btnSaleSalePrice.LargeImageIndex = 11;
            this.btnSaleSalePrice.LargeWidth = 55;
            this.btnSaleSalePrice.Name = "btnSaleSalePrice";
            this.btnSaleSalePrice.Tag = "SALE_PRICE";
            this.btnSaleSalePrice.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDiscount
            // 
            this.btnSaleDiscount.Caption = "Chiết khấu";
            this.btnSaleDiscount.Id = 42;
            this.btnSaleDiscount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleDiscount.LargeGlyph")));
            this.btnSaleDiscount.LargeImageIndex = 43;
            this.btnSaleDiscount.LargeWidth = 55;
            this.btnSaleDiscount.Name = "btnSaleDiscount";
            this.btnSaleDiscount.Tag = "SALE_DISCOUNT";
            this.btnSaleDiscount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPromotion
            // 
            this.btnPromotion.Caption = "Khuyến mại";
            this.btnPromotion.Id = 43;
            this.btnPromotion.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPromotion.LargeGlyph")));
            this.btnPromotion.LargeImageIndex = 16;
            this.btnPromotion.LargeWidth = 55;
            this.btnPromotion.Name = "btnPromotion";
            this.btnPromotion.Tag = "SALE_PROMOTION";
            this.btnPromotion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleOtherDm
            // 
            this.btnSaleOtherDm.Caption = "Danh mục khác";
            this.btnSaleOtherDm.Id = 44;
            this.btnSaleOtherDm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleOtherDm.LargeGlyph")));
            this.btnSaleOtherDm.LargeImageIndex = 10;
            this.btnSaleOtherDm.LargeWidth = 60;
            this.btnSaleOtherDm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmPrDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmItemClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmWarehouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmVatTax),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmMarket),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleDmUnit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleUnitExchange)});
            this.btnSaleOtherDm.Name = "btnSaleOtherDm";
            // 
            // btnSaleDmPrDetailClass
            // 
            this.btnSaleDmPrDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnSaleDmPrDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnSaleDmPrDetailClass.Id = 55;
            this.btnSaleDmPrDetailClass.ImageIndex = 49;
            this.btnSaleDmPrDetailClass.Name = "btnSaleDmPrDetailClass";
            this.btnSaleDmPrDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnSaleDmPrDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmItemClass
            // 
            this.btnSaleDmItemClass.Caption = "Danh mục nhóm hàng hóa";
            this.btnSaleDmItemClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnSaleDmItemClass.Id = 57;
            this.btnSaleDmItemClass.Name = "btnSaleDmItemClass";
            this.btnSaleDmItemClass.Tag = "DM_ITEM_CLASS";
            this.btnSaleDmItemClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmWarehouse
            // 
            this.btnSaleDmWarehouse.Caption = "Danh mục kho";
            this.btnSaleDmWarehouse.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnSaleDmWarehouse.Id = 59;
            this.btnSaleDmWarehouse.Name = "btnSaleDmWarehouse";
            this.btnSaleDmWarehouse.Tag = "DM_WAREHOUSE";
            this.btnSaleDmWarehouse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmVatTax
            // 
            this.btnSaleDmVatTax.Caption = "Danh mục loại thuế";
            this.btnSaleDmVatTax.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnSaleDmVatTax.Id = 60;
            this.btnSaleDmVatTax.Name = "btnSaleDmVatTax";
            this.btnSaleDmVatTax.Tag = "DM_VAT_TAX";
            this.btnSaleDmVatTax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmMarket
            // 
            this.btnSaleDmMarket.Caption = "Danh mục thị trường";
            this.btnSaleDmMarket.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnSaleDmMarket.Id = 61;
            this.btnSaleDmMarket.Name = "btnSaleDmMarket";
            this.btnSaleDmMarket.Tag = "DM_MARKET";
            this.btnSaleDmMarket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleDmUnit
            // 
            this.btnSaleDmUnit.Caption = "Danh mục đơn vị tính";
            this.btnSaleDmUnit.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnSaleDmUnit.Id = 62;
            this.btnSaleDmUnit.Name = "btnSaleDmUnit";
            this.btnSaleDmUnit.Tag = "DM_UNIT";
            this.btnSaleDmUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleUnitExchange
            // 
            this.btnSaleUnitExchange.Caption = "Qui đổi đơn vị tính";
            this.btnSaleUnitExchange.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnSaleUnitExchange.Id = 63;
            this.btnSaleUnitExchange.Name = "btnSaleUnitExchange";
            this.btnSaleUnitExchange.Tag = "DM_UNIT_CONVERSION";
            this.btnSaleUnitExchange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSale
            // 
            this.btnSale.Caption = "Bán hàng";
            this.btnSale.Id = 45;
            this.btnSale.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSale.LargeGlyph")));
            this.btnSale.LargeImageIndex = 14;
            this.btnSale.LargeWidth = 55;
            this.btnSale.Name = "btnSale";
            this.btnSale.Tag = "BH";
            this.btnSale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnReceivable
            // 
            this.btnReceivable.Caption = "Dịch vụ (hàng ko kho)";
            this.btnReceivable.Id = 46;
            this.btnReceivable.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnReceivable.LargeGlyph")));
            this.btnReceivable.LargeImageIndex = 17;
            this.btnReceivable.LargeWidth = 75;
            this.btnReceivable.Name = "btnReceivable";
            this.btnReceivable.Tag = "PTHUK";
            this.btnReceivable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleOrder
            // 
            this.btnSaleOrder.Caption = "Đơn hàng";
            this.btnSaleOrder.Id = 47;
            this.btnSaleOrder.LargeImageIndex = 20;
            this.btnSaleOrder.LargeWidth = 55;
            this.btnSaleOrder.Name = "btnSaleOrder";
            this.btnSaleOrder.Tag = "SO";
            this.btnSaleOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleReturn
            // 
            this.btnSaleReturn.Caption = "Hàng trả lại";
            this.btnSaleReturn.Id = 48;
            this.btnSaleReturn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleReturn.LargeGlyph")));
            this.btnSaleReturn.LargeImageIndex = 16;
            this.btnSaleReturn.LargeWidth = 60;
            this.btnSaleReturn.Name = "btnSaleReturn";
            this.btnSaleReturn.Tag = "HBTL";
            this.btnSaleReturn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSalePayment
            // 
            this.btnSalePayment.Caption = "Đối trừ cnợ";
            this.btnSalePayment.Id = 49;
            this.btnSalePayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSalePayment.LargeGlyph")));
            this.btnSalePayment.LargeImageIndex = 15;
            this.btnSalePayment.LargeWidth = 55;
            this.btnSalePayment.Name = "btnSalePayment";
            this.btnSalePayment.Tag = "TT_BH_LIST";
            this.btnSalePayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleList
            // 
            this.btnSaleList.Caption = "DS chứng từ";
            this.btnSaleList.Id = 50;
            this.btnSaleList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleList.LargeGlyph")));
            this.btnSaleList.LargeImageIndex = 5;
            this.btnSaleList.LargeWidth = 55;
            this.btnSaleList.Name = "btnSaleList";
            this.btnSaleList.Tag = "LKE_SALE";
            this.btnSaleList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleBalance
            // 
            this.btnSaleBalance.Caption = "HĐ chưa ttoán";
            this.btnSaleBalance.Id = 51;
            this.btnSaleBalance.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleBalance.LargeGlyph")));
            this.btnSaleBalance.LargeImageIndex = 21;
            this.btnSaleBalance.LargeWidth = 55;
            this.btnSaleBalance.Name = "btnSaleBalance";
            this.btnSaleBalance.Tag = "SALE_BALANCE";
            this.btnSaleBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseDmPrDetail
            // 
            this.btnPurchaseDmPrDetail.Caption = "Đối tượng";
            this.btnPurchaseDmPrDetail.Id = 71;
            this.btnPurchaseDmPrDetail.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseDmPrDetail.LargeGlyph")));
            this.btnPurchaseDmPrDetail.LargeImageIndex = 9;
            this.btnPurchaseDmPrDetail.LargeWidth = 55;
            this.btnPurchaseDmPrDetail.Name = "btnPurchaseDmPrDetail";
            this.btnPurchaseDmPrDetail.Tag = "DM_PR_DETAIL";
            this.btnPurchaseDmPrDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseDmItem
            // 
            this.btnPurchaseDmItem.Caption = "Mặt hàng";
            this.btnPurchaseDmItem.Id = 72;
            this.btnPurchaseDmItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseDmItem.LargeGlyph")));
            this.btnPurchaseDmItem.LargeImageIndex = 44;
            this.btnPurchaseDmItem.LargeWidth = 55;
            this.btnPurchaseDmItem.Name = "btnPurchaseDmItem";
            this.btnPurchaseDmItem.Tag = "DM_ITEM";
            this.btnPurchaseDmItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchase_Price
            // 
            this.btnPurchase_Price.Caption = "Giá mua";
            this.btnPurchase_Price.Id = 73;
            this.btnPurchase_Price.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchase_Price.LargeGlyph")));
            this.btnPurchase_Price.LargeImageIndex = 11;
            this.btnPurchase_Price.LargeWidth = 55;
            this.btnPurchase_Price.Name = "btnPurchase_Price";
            this.btnPurchase_Price.Tag = "PURCHASE_PRICE";
            this.btnPurchase_Price.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseOtherDm
            // 
            this.btnPurchaseOtherDm.Caption = "Danh mục khác";
            this.btnPurchaseOtherDm.Id = 74;
            this.btnPurchaseOtherDm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseOtherDm.LargeGlyph")));
            this.btnPurchaseOtherDm.LargeImageIndex = 10;
            this.btnPurchaseOtherDm.LargeWidth = 60;
            this.btnPurchaseOtherDm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseDmPrDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseItemClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseDmWarehouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseDmVatTax),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseDmUnit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPurchaseUnitExchange)});
            this.btnPurchaseOtherDm.Name = "btnPurchaseOtherDm";
            // 
            // btnPurchaseDmPrDetailClass
            // 
            this.btnPurchaseDmPrDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnPurchaseDmPrDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnPurchaseDmPrDetailClass.Id = 83;
            this.btnPurchaseDmPrDetailClass.Name = "btnPurchaseDmPrDetailClass";
            this.btnPurchaseDmPrDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnPurchaseDmPrDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseItemClass
            // 
            this.btnPurchaseItemClass.Caption = "Danh mục nhóm hàng hóa";
            this.btnPurchaseItemClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnPurchaseItemClass.Id = 85;
            this.btnPurchaseItemClass.Name = "btnPurchaseItemClass";
            this.btnPurchaseItemClass.Tag = "DM_ITEM_CLASS";
            this.btnPurchaseItemClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseDmWarehouse
            // 
            this.btnPurchaseDmWarehouse.Caption = "Danh mục kho";
            this.btnPurchaseDmWarehouse.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnPurchaseDmWarehouse.Id = 87;
            this.btnPurchaseDmWarehouse.Name = "btnPurchaseDmWarehouse";
            this.btnPurchaseDmWarehouse.Tag = "DM_WAREHOUSE";
            this.btnPurchaseDmWarehouse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseDmVatTax
            // 
            this.btnPurchaseDmVatTax.Caption = "Danh mục loại thuế";
            this.btnPurchaseDmVatTax.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnPurchaseDmVatTax.Id = 88;
            this.btnPurchaseDmVatTax.Name = "btnPurchaseDmVatTax";
            this.btnPurchaseDmVatTax.Tag = "DM_VAT_TAX";
            this.btnPurchaseDmVatTax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseDmUnit
            // 
            this.btnPurchaseDmUnit.Caption = "Danh mục đơn vị tính";
            this.btnPurchaseDmUnit.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnPurchaseDmUnit.Id = 89;
            this.btnPurchaseDmUnit.Name = "btnPurchaseDmUnit";
            this.btnPurchaseDmUnit.Tag = "DM_UNIT";
            this.btnPurchaseDmUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseUnitExchange
            // 
            this.btnPurchaseUnitExchange.Caption = "Qui đổi đơn vị tính";
            this.btnPurchaseUnitExchange.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnPurchaseUnitExchange.Id = 90;
            this.btnPurchaseUnitExchange.Name = "btnPurchaseUnitExchange";
            this.btnPurchaseUnitExchange.Tag = "DM_UNIT_CONVERSION";
            this.btnPurchaseUnitExchange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnImport
            // 
            this.btnImport.Caption = "Nhập khẩu";
            this.btnImport.Id = 75;
            this.btnImport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnImport.LargeGlyph")));
            this.btnImport.LargeImageIndex = 18;
            this.btnImport.LargeWidth = 60;
            this.btnImport.Name = "btnImport";
            this.btnImport.Tag = "NK";
            this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchase
            // 
            this.btnPurchase.Caption = "Mua hàng";
            this.btnPurchase.Id = 76;
            this.btnPurchase.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchase.LargeGlyph")));
            this.btnPurchase.LargeImageIndex = 18;
            this.btnPurchase.LargeWidth = 60;
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Tag = "MH";
            this.btnPurchase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPayable
            // 
            this.btnPayable.Caption = "Dịch vụ (hàng ko kho)";
            this.btnPayable.Id = 77;
            this.btnPayable.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPayable.LargeGlyph")));
            this.btnPayable.LargeImageIndex = 19;
            this.btnPayable.LargeWidth = 75;
            this.btnPayable.Name = "btnPayable";
            this.btnPayable.Tag = "PTRAK";
            this.btnPayable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchasePayment
            // 
            this.btnPurchasePayment.Caption = "Đối trừ cnợ";
            this.btnPurchasePayment.Id = 78;
            this.btnPurchasePayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchasePayment.LargeGlyph")));
            this.btnPurchasePayment.LargeImageIndex = 15;
            this.btnPurchasePayment.LargeWidth = 60;
            this.btnPurchasePayment.Name = "btnPurchasePayment";
            this.btnPurchasePayment.Tag = "TT_MH_LIST";
            this.btnPurchasePayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseList
            // 
            this.btnPurchaseList.Caption = "DS chứng từ";
            this.btnPurchaseList.Id = 79;
            this.btnPurchaseList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseList.LargeGlyph")));
            this.btnPurchaseList.LargeImageIndex = 5;
            this.btnPurchaseList.LargeWidth = 60;
            this.btnPurchaseList.Name = "btnPurchaseList";
            this.btnPurchaseList.Tag = "LKE_PURCHASE";
            this.btnPurchaseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseCost
            // 
            this.btnPurchaseCost.Caption = "Phân bổ chi phí";
            this.btnPurchaseCost.Id = 80;
            this.btnPurchaseCost.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseCost.LargeGlyph")));
            this.btnPurchaseCost.LargeImageIndex = 6;
            this.btnPurchaseCost.LargeWidth = 60;
            this.btnPurchaseCost.Name = "btnPurchaseCost";
            this.btnPurchaseCost.Tag = "PURCHASECOST";
            this.btnPurchaseCost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseBalance
            // 
            this.btnPurchaseBalance.Caption = "HĐ chưa ttoán";
            this.btnPurchaseBalance.Id = 81;
            this.btnPurchaseBalance.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseBalance.LargeGlyph")));
            this.btnPurchaseBalance.LargeImageIndex = 21;
            this.btnPurchaseBalance.LargeWidth = 60;
            this.btnPurchaseBalance.Name = "btnPurchaseBalance";
            this.btnPurchaseBalance.Tag = "PURCHASE_BALANCE";
            this.btnPurchaseBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDm
            // 
            this.btnWarehouseDm.Caption = "Danh mục";
            this.btnWarehouseDm.Id = 91;
            this.btnWarehouseDm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnWarehouseDm.LargeGlyph")));
            this.btnWarehouseDm.LargeWidth = 65;
            this.btnWarehouseDm.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmPrDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmPrDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmItemClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmWarehouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmItemSource),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmItemOp),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseDmUnit),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWarehouseUnitExchange)});
            this.btnWarehouseDm.Name = "btnWarehouseDm";
            // 
            // btnWarehouseDmPrDetail
            // 
            this.btnWarehouseDmPrDetail.Caption = "Danh mục đối tượng";
            this.btnWarehouseDmPrDetail.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnWarehouseDmPrDetail.Id = 103;
            this.btnWarehouseDmPrDetail.Name = "btnWarehouseDmPrDetail";
            this.btnWarehouseDmPrDetail.Tag = "DM_PR_DETAIL";
            this.btnWarehouseDmPrDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmPrDetailClass
            // 
            this.btnWarehouseDmPrDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnWarehouseDmPrDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnWarehouseDmPrDetailClass.Id = 104;
            this.btnWarehouseDmPrDetailClass.Name = "btnWarehouseDmPrDetailClass";
            this.btnWarehouseDmPrDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnWarehouseDmPrDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmItem
            // 
            this.btnWarehouseDmItem.Caption = "Danh mục hàng hóa";
            this.btnWarehouseDmItem.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnWarehouseDmItem.Id = 106;
            this.btnWarehouseDmItem.Name = "btnWarehouseDmItem";
            this.btnWarehouseDmItem.Tag = "DM_ITEM";
            this.btnWarehouseDmItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmItemClass
            // 
            this.btnWarehouseDmItemClass.Caption = "Danh mục nhóm hàng hóa ";
            this.btnWarehouseDmItemClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnWarehouseDmItemClass.Id = 107;
            this.btnWarehouseDmItemClass.Name = "btnWarehouseDmItemClass";
            this.btnWarehouseDmItemClass.Tag = "DM_ITEM_CLASS";
            this.btnWarehouseDmItemClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmWarehouse
            // 
            this.btnWarehouseDmWarehouse.Caption = "Danh mục kho";
            this.btnWarehouseDmWarehouse.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnWarehouseDmWarehouse.Id = 109;
            this.btnWarehouseDmWarehouse.Name = "btnWarehouseDmWarehouse";
            this.btnWarehouseDmWarehouse.Tag = "DM_WAREHOUSE";
            this.btnWarehouseDmWarehouse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmItemSource
            // 
            this.btnWarehouseDmItemSource.Caption = "Danh mục nguồn hàng";
            this.btnWarehouseDmItemSource.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnWarehouseDmItemSource.Id = 229;
            this.btnWarehouseDmItemSource.Name = "btnWarehouseDmItemSource";
            this.btnWarehouseDmItemSource.Tag = "DM_ITEM_SOURCE";
            this.btnWarehouseDmItemSource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmItemOp
            // 
            this.btnWarehouseDmItemOp.Caption = "Danh mục phương thức nhập xuất";
            this.btnWarehouseDmItemOp.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnWarehouseDmItemOp.Id = 230;
            this.btnWarehouseDmItemOp.Name = "btnWarehouseDmItemOp";
            this.btnWarehouseDmItemOp.Tag = "DM_ITEM_OP";
            this.btnWarehouseDmItemOp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseDmUnit
            // 
            this.btnWarehouseDmUnit.Caption = "Danh mục đơn vị tính";
            this.btnWarehouseDmUnit.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnWarehouseDmUnit.Id = 110;
            this.btnWarehouseDmUnit.Name = "btnWarehouseDmUnit";
            this.btnWarehouseDmUnit.Tag = "DM_UNIT";
            this.btnWarehouseDmUnit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseUnitExchange
            // 
            this.btnWarehouseUnitExchange.Caption = "Qui đổi đơn vị tính";
            this.btnWarehouseUnitExchange.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnWarehouseUnitExchange.Id = 111;
            this.btnWarehouseUnitExchange.Name = "btnWarehouseUnitExchange";
            this.btnWarehouseUnitExchange.Tag = "DM_UNIT_CONVERSION";
            this.btnWarehouseUnitExchange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.Caption = "Nhập kho";
            this.btnReceive.Id = 92;
            this.btnReceive.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnReceive.LargeGlyph")));
            this.btnReceive.LargeWidth = 60;
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Tag = "NKHO";
            this.btnReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnProductReceive
            // 
            this.btnProductReceive.Caption = "Nhập sản phẩm";
            this.btnProductReceive.Id = 93;
            this.btnProductReceive.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnProductReceive.LargeGlyph")));
            this.btnProductReceive.LargeWidth = 60;
            this.btnProductReceive.Name = "btnProductReceive";
            this.btnProductReceive.Tag = "NSP";
            this.btnProductReceive.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnIssue
            // 
            this.btnIssue.Caption = "Xuất kho";
            this.btnIssue.Id = 94;
            this.btnIssue.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnIssue.LargeGlyph")));
            this.btnIssue.LargeWidth = 60;
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.Tag = "XKHO";
            this.btnIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Caption = "Chuyển kho";
            this.btnTransfer.Id = 95;
            this.btnTransfer.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTransfer.LargeGlyph")));
            this.btnTransfer.LargeWidth = 60;
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Tag = "XCK";
            this.btnTransfer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnChangeType
            // 
            this.btnChangeType.Caption = "Chuyển loại";
            this.btnChangeType.Id = 96;
            this.btnChangeType.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnChangeType.LargeGlyph")));
            this.btnChangeType.LargeWidth = 60;
            this.btnChangeType.Name = "btnChangeType";
            this.btnChangeType.Tag = "XCL";
            this.btnChangeType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnAdjustment
            // 
            this.btnAdjustment.Caption = "Điều chỉnh";
            this.btnAdjustment.Id = 97;
            this.btnAdjustment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAdjustment.LargeGlyph")));
            this.btnAdjustment.LargeWidth = 60;
            this.btnAdjustment.Name = "btnAdjustment";
            this.btnAdjustment.Tag = "XDC";
            this.btnAdjustment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseIssueList
            // 
            this.btnWarehouseIssueList.Caption = "Danh sách";
            this.btnWarehouseIssueList.Id = 98;
            this.btnWarehouseIssueList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnWarehouseIssueList.LargeGlyph")));
            this.btnWarehouseIssueList.LargeWidth = 60;
            this.btnWarehouseIssueList.Name = "btnWarehouseIssueList";
            this.btnWarehouseIssueList.Tag = "WAREHOUSE_LISTING";
            this.btnWarehouseIssueList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnAverageCost
            // 
            this.btnAverageCost.Caption = "Tính giá vốn";
            this.btnAverageCost.Id = 99;
            this.btnAverageCost.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAverageCost.LargeGlyph")));
            this.btnAverageCost.LargeWidth = 65;
            this.btnAverageCost.Name = "btnAverageCost";
            this.btnAverageCost.Tag = "TGBQ";
            this.btnAverageCost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnInventory
            // 
            this.btnInventory.Caption = "Kiểm kê";
            this.btnInventory.Id = 100;
            this.btnInventory.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnInventory.LargeGlyph")));
            this.btnInventory.LargeWidth = 60;
            this.btnInventory.Name = "btnInventory";
            this.btnInventory.Tag = "ADJUSTMENT";
            this.btnInventory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnWarehouseBalance
            // 
            this.btnWarehouseBalance.Caption = "Tồn kho";
            this.btnWarehouseBalance.Id = 101;
            this.btnWarehouseBalance.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnWarehouseBalance.LargeGlyph")));
            this.btnWarehouseBalance.LargeWidth = 60;
            this.btnWarehouseBalance.Name = "btnWarehouseBalance";
            this.btnWarehouseBalance.Tag = "WAREHOUSE_BALANCE";
            this.btnWarehouseBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPCContract
            // 
            this.btnPCContract.Caption = "Hợp đồng";
            this.btnPCContract.Id = 112;
            this.btnPCContract.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPCContract.LargeGlyph")));
            this.btnPCContract.LargeWidth = 60;
            this.btnPCContract.Name = "btnPCContract";
            this.btnPCContract.Tag = "PC_CONTRACT";
            this.btnPCContract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPCImp
            // 
            this.btnPCImp.Caption = "Thực hiện";
            this.btnPCImp.Id = 114;
            this.btnPCImp.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPCImp.LargeGlyph")));
            this.btnPCImp.LargeWidth = 60;
            this.btnPCImp.Name = "btnPCImp";
            this.btnPCImp.Tag = "PC_IMPL";
            this.btnPCImp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPCPayment
            // 
            this.btnPCPayment.Caption = "Thanh toán";
            this.btnPCPayment.Id = 115;
            this.btnPCPayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPCPayment.LargeGlyph")));
            this.btnPCPayment.LargeWidth = 65;
            this.btnPCPayment.Name = "btnPCPayment";
            this.btnPCPayment.Tag = "PC_PAYMENT";
            this.btnPCPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSCContract
            // 
            this.btnSCContract.Caption = "Hợp đồng";
            this.btnSCContract.Id = 116;
            this.btnSCContract.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSCContract.LargeGlyph")));
            this.btnSCContract.LargeWidth = 60;
            this.btnSCContract.Name = "btnSCContract";
            this.btnSCContract.Tag = "SC_CONTRACT";
            this.btnSCContract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSCImpl
            // 
            this.btnSCImpl.Caption = "Thực hiện";
            this.btnSCImpl.Id = 117;
            this.btnSCImpl.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSCImpl.LargeGlyph")));
            this.btnSCImpl.LargeWidth = 60;
            this.btnSCImpl.Name = "btnSCImpl";
            this.btnSCImpl.Tag = "SC_IMPL";
            this.btnSCImpl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSCPayment
            // 
            this.btnSCPayment.Caption = "Thanh toán";
            this.btnSCPayment.Id = 118;
            this.btnSCPayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSCPayment.LargeGlyph")));
            this.btnSCPayment.LargeWidth = 65;
            this.btnSCPayment.Name = "btnSCPayment";
            this.btnSCPayment.Tag = "SC_PAYMENT";
            this.btnSCPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLCContract
            // 
            this.btnLCContract.Caption = "Hợp đồng";
            this.btnLCContract.Id = 119;
            this.btnLCContract.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLCContract.LargeGlyph")));
            this.btnLCContract.LargeWidth = 60;
            this.btnLCContract.Name = "btnLCContract";
            this.btnLCContract.Tag = "LC_CONTRACT";
            this.btnLCContract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLCImpl
            // 
            this.btnLCImpl.Caption = "Thực hiện";
            this.btnLCImpl.Id = 120;
            this.btnLCImpl.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLCImpl.LargeGlyph")));
            this.btnLCImpl.LargeWidth = 60;
            this.btnLCImpl.Name = "btnLCImpl";
            this.btnLCImpl.Tag = "LC_IMPL";
            this.btnLCImpl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLCPayment
            // 
            this.btnLCPayment.Caption = "Thanh toán";
            this.btnLCPayment.Id = 121;
            this.btnLCPayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLCPayment.LargeGlyph")));
            this.btnLCPayment.LargeWidth = 65;
            this.btnLCPayment.Name = "btnLCPayment";
            this.btnLCPayment.Tag = "LC_PAYMENT";
            this.btnLCPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLECContract
            // 
            this.btnLECContract.Caption = "Hợp đồng";
            this.btnLECContract.Id = 122;
            this.btnLECContract.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLECContract.LargeGlyph")));
            this.btnLECContract.LargeWidth = 60;
            this.btnLECContract.Name = "btnLECContract";
            this.btnLECContract.Tag = "LEC_CONTRACT";
            this.btnLECContract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLECImpl
            // 
            this.btnLECImpl.Caption = "Thực hiện";
            this.btnLECImpl.Id = 123;
            this.btnLECImpl.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLECImpl.LargeGlyph")));
            this.btnLECImpl.LargeWidth = 60;
            this.btnLECImpl.Name = "btnLECImpl";
            this.btnLECImpl.Tag = "LEC_IMPL";
            this.btnLECImpl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLECPayment
            // 
            this.btnLECPayment.Caption = "Thanh toán";
            this.btnLECPayment.Id = 124;
            this.btnLECPayment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLECPayment.LargeGlyph")));
            this.btnLECPayment.LargeWidth = 65;
            this.btnLECPayment.Name = "btnLECPayment";
            this.btnLECPayment.Tag = "LEC_PAYMENT";
            this.btnLECPayment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseVat
            // 
            this.btnPurchaseVat.Caption = "Kê khai thuế";
            this.btnPurchaseVat.Id = 126;
            this.btnPurchaseVat.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseVat.LargeGlyph")));
            this.btnPurchaseVat.LargeWidth = 70;
            this.btnPurchaseVat.Name = "btnPurchaseVat";
            this.btnPurchaseVat.Tag = "VAT_PURCHASE";
            this.btnPurchaseVat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnPurchaseTaxReport
            // 
            this.btnPurchaseTaxReport.Caption = "Bảng kê mua vào";
            this.btnPurchaseTaxReport.Id = 127;
            this.btnPurchaseTaxReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseTaxReport.LargeGlyph")));
            this.btnPurchaseTaxReport.LargeWidth = 90;
            this.btnPurchaseTaxReport.Name = "btnPurchaseTaxReport";
            this.btnPurchaseTaxReport.Tag = "RPT_VATJOURNALPURCHASE";
            this.btnPurchaseTaxReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnSaleTax
            // 
            this.btnSaleTax.Caption = "Kê khai thuế";
            this.btnSaleTax.Id = 128;
            this.btnSaleTax.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleTax.LargeGlyph")));
            this.btnSaleTax.LargeWidth = 70;
            this.btnSaleTax.Name = "btnSaleTax";
            this.btnSaleTax.Tag = "VAT_SALE";
            this.btnSaleTax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleTaxReport
            // 
            this.btnSaleTaxReport.Caption = "Bảng kê bán ra";
            this.btnSaleTaxReport.Id = 129;
            this.btnSaleTaxReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnSaleTaxReport.LargeGlyph")));
            this.btnSaleTaxReport.LargeWidth = 90;
            this.btnSaleTaxReport.Name = "btnSaleTaxReport";
            this.btnSaleTaxReport.Tag = "RPT_VATJOURNALSALE";
            this.btnSaleTaxReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnTaxIncrease
            // 
            this.btnTaxIncrease.Caption = "Điều chỉnh tăng";
            this.btnTaxIncrease.Id = 130;
            this.btnTaxIncrease.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTaxIncrease.LargeGlyph")));
            this.btnTaxIncrease.LargeWidth = 90;
            this.btnTaxIncrease.Name = "btnTaxIncrease";
            this.btnTaxIncrease.Tag = "VATADJUP";
            this.btnTaxIncrease.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTaxDecrease
            // 
            this.btnTaxDecrease.Caption = "Điều chỉnh giảm";
            this.btnTaxDecrease.Id = 131;
            this.btnTaxDecrease.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTaxDecrease.LargeGlyph")));
            this.btnTaxDecrease.LargeWidth = 90;
            this.btnTaxDecrease.Name = "btnTaxDecrease";
            this.btnTaxDecrease.Tag = "VATADJDN";
            this.btnTaxDecrease.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTaxReturn
            // 
            this.btnTaxReturn.Caption = "Hoàn thuế";
            this.btnTaxReturn.Id = 132;
            this.btnTaxReturn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTaxReturn.LargeGlyph")));
            this.btnTaxReturn.LargeWidth = 70;
            this.btnTaxReturn.Name = "btnTaxReturn";
            // 
            // btnTaxDeclare
            // 
            this.btnTaxDeclare.Caption = "Tờ khai thuế";
            this.btnTaxDeclare.Id = 135;
            this.btnTaxDeclare.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTaxDeclare.LargeGlyph")));
            this.btnTaxDeclare.LargeWidth = 70;
            this.btnTaxDeclare.Name = "btnTaxDeclare";
            this.btnTaxDeclare.Tag = "TKVAT";
            this.btnTaxDeclare.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTaxExport
            // 
            this.btnTaxExport.Caption = "Ra phần mềm thuế";
            this.btnTaxExport.Id = 136;
            this.btnTaxExport.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.Desktop;
            this.btnTaxExport.LargeWidth = 80;
            this.btnTaxExport.Name = "btnTaxExport";
            this.btnTaxExport.Tag = "HTKK";
            this.btnTaxExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnFADmFAClass
            // 
            this.btnFADmFAClass.Caption = "Loại tài sản";
            this.btnFADmFAClass.Id = 137;
            this.btnFADmFAClass.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFADmFAClass.LargeGlyph")));
            this.btnFADmFAClass.LargeWidth = 70;
            this.btnFADmFAClass.Name = "btnFADmFAClass";
            this.btnFADmFAClass.Tag = "DM_FA_CLASS";
            this.btnFADmFAClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnFADmFASource
            // 
            this.btnFADmFASource.Caption = "Nguồn vốn";
            this.btnFADmFASource.Id = 138;
            this.btnFADmFASource.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFADmFASource.LargeGlyph")));
            this.btnFADmFASource.LargeWidth = 70;
            this.btnFADmFASource.Name = "btnFADmFASource";
            this.btnFADmFASource.Tag = "DM_FA_SOURCE";
            this.btnFADmFASource.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnFADmFAOperation
            // 
            this.btnFADmFAOperation.Caption = "Lý do tg";
            this.btnFADmFAOperation.Id = 139;
            this.btnFADmFAOperation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFADmFAOperation.LargeGlyph")));
            this.btnFADmFAOperation.LargeWidth = 70;
            this.btnFADmFAOperation.Name = "btnFADmFAOperation";
            this.btnFADmFAOperation.Tag = "DM_FA_OPERATION";
            this.btnFADmFAOperation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnFADmFAStatus
            // 
            this.btnFADmFAStatus.Caption = "Hiện trạng";
            this.btnFADmFAStatus.Id = 140;
            this.btnFADmFAStatus.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFADmFAStatus.LargeGlyph")));
            this.btnFADmFAStatus.LargeWidth = 70;
            this.btnFADmFAStatus.Name = "btnFADmFAStatus";
            this.btnFADmFAStatus.Tag = "DM_FA_STATUS";
            this.btnFADmFAStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnFAList
            // 
            this.btnFAList.Caption = "Danh sách";
            this.btnFAList.Id = 141;
            this.btnFAList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFAList.LargeGlyph")));
            this.btnFAList.LargeWidth = 70;
            this.btnFAList.Name = "btnFAList";
            this.btnFAList.Tag = "FA_LISTING";
            this.btnFAList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnAssetCard
            // 
            this.btnAssetCard.Caption = "Thẻ tài sản";
            this.btnAssetCard.Id = 142;
            this.btnAssetCard.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnAssetCard.LargeGlyph")));
            this.btnAssetCard.LargeWidth = 70;
            this.btnAssetCard.Name = "btnAssetCard";
            this.btnAssetCard.Tag = "TSCD";
            this.btnAssetCard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnDepreciation
            // 
            this.btnDepreciation.Caption = "Tính khấu hao";
            this.btnDepreciation.Id = 143;
            this.btnDepreciation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnDepreciation.LargeGlyph")));
            this.btnDepreciation.LargeWidth = 80;
            this.btnDepreciation.Name = "btnDepreciation";
            this.btnDepreciation.Tag = "FA_DEPRECIATION";
            this.btnDepreciation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCostDmJob
            // 
            this.btnCostDmJob.Caption = "Công việc";
            this.btnCostDmJob.Id = 145;
            this.btnCostDmJob.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCostDmJob.LargeGlyph")));
            this.btnCostDmJob.LargeWidth = 70;
            this.btnCostDmJob.Name = "btnCostDmJob";
            this.btnCostDmJob.Tag = "DM_JOB";
            this.btnCostDmJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCAJobItem
            // 
            this.btnCAJobItem.Caption = "Khai báo đối tượng";
            this.btnCAJobItem.Id = 146;
            this.btnCAJobItem.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCAJobItem.LargeGlyph")));
            this.btnCAJobItem.LargeWidth = 70;
            this.btnCAJobItem.Name = "btnCAJobItem";
            this.btnCAJobItem.Tag = "DM_JOB_ITEM";
            this.btnCAJobItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCARatio
            // 
            this.btnCARatio.Caption = "Khai báo hệ số";
            this.btnCARatio.Id = 147;
            this.btnCARatio.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCARatio.LargeGlyph")));
            this.btnCARatio.LargeWidth = 70;
            this.btnCARatio.Name = "btnCARatio";
            this.btnCARatio.Tag = "CA_RATIO";
            this.btnCARatio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Danh mục khác";
            this.barSubItem1.Id = 148;
            this.barSubItem1.LargeWidth = 100;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnCAExpense
            // 
            this.btnCAExpense.Caption = "TH và PB chi phí";
            this.btnCAExpense.Id = 149;
            this.btnCAExpense.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCAExpense.LargeGlyph")));
            this.btnCAExpense.LargeWidth = 70;
            this.btnCAExpense.Name = "btnCAExpense";
            this.btnCAExpense.Tag = "CA_EXPENSE";
            this.btnCAExpense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCAProductCost
            // 
            this.btnCAProductCost.Caption = "Tính giá thành";
            this.btnCAProductCost.Id = 150;
            this.btnCAProductCost.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCAProductCost.LargeGlyph")));
            this.btnCAProductCost.LargeWidth = 70;
            this.btnCAProductCost.Name = "btnCAProductCost";
            this.btnCAProductCost.Tag = "CA_PRODUCTCOST";
            this.btnCAProductCost.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTool_Allocation
            // 
            this.btnTool_Allocation.Caption = "Pb CCDC";
            this.btnTool_Allocation.Id = 151;
            this.btnTool_Allocation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTool_Allocation.LargeGlyph")));
            this.btnTool_Allocation.LargeWidth = 70;
            this.btnTool_Allocation.Name = "btnTool_Allocation";
            this.btnTool_Allocation.Tag = "DEFFERED_EXPENSE";
            this.btnTool_Allocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCA_BALANCE
            // 
            this.btnCA_BALANCE.Caption = "Cphí dở dang";
            this.btnCA_BALANCE.Id = 152;
            this.btnCA_BALANCE.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCA_BALANCE.LargeGlyph")));
            this.btnCA_BALANCE.LargeWidth = 70;
            this.btnCA_BALANCE.Name = "btnCA_BALANCE";
            this.btnCA_BALANCE.Tag = "CA_BALANCE";
            this.btnCA_BALANCE.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCA_BOM
            // 
            this.btnCA_BOM.Caption = "Định mức NVL";
            this.btnCA_BOM.Id = 153;
            this.btnCA_BOM.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCA_BOM.LargeGlyph")));
            this.btnCA_BOM.LargeWidth = 75;
            this.btnCA_BOM.Name = "btnCA_BOM";
            this.btnCA_BOM.Tag = "CA_BOM";
            this.btnCA_BOM.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCAOption
            // 
            this.btnCAOption.Caption = "Tùy chọn";
            this.btnCAOption.Id = 154;
            this.btnCAOption.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCAOption.LargeGlyph")));
            this.btnCAOption.LargeWidth = 70;
            this.btnCAOption.Name = "btnCAOption";
            this.btnCAOption.Tag = "CA_OPTION";
            this.btnCAOption.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmAccount
            // 
            this.btnLedgerDmAccount.Caption = "Tài khoản";
            this.btnLedgerDmAccount.Id = 157;
            this.btnLedgerDmAccount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLedgerDmAccount.LargeGlyph")));
            this.btnLedgerDmAccount.LargeWidth = 60;
            this.btnLedgerDmAccount.Name = "btnLedgerDmAccount";
            this.btnLedgerDmAccount.Tag = "DM_ACCOUNT";
            this.btnLedgerDmAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnBalance
            // 
            this.btnBalance.Caption = "Số dư";
            this.btnBalance.Id = 160;
            this.btnBalance.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnBalance.LargeGlyph")));
            this.btnBalance.LargeWidth = 55;
            this.btnBalance.Name = "btnBalance";
            this.btnBalance.Tag = "BALANCE";
            this.btnBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnExchangeRateAdjustment
            // 
            this.btnExchangeRateAdjustment.Caption = "CL tỷ giá";
            this.btnExchangeRateAdjustment.Id = 161;
            this.btnExchangeRateAdjustment.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExchangeRateAdjustment.LargeGlyph")));
            this.btnExchangeRateAdjustment.LargeWidth = 55;
            this.btnExchangeRateAdjustment.Name = "btnExchangeRateAdjustment";
            this.btnExchangeRateAdjustment.Tag = "RATEADJUSTMENT";
            this.btnExchangeRateAdjustment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnClosingEntry
            // 
            this.btnClosingEntry.Caption = "Kết chuyển";
            this.btnClosingEntry.Id = 162;
            this.btnClosingEntry.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnClosingEntry.LargeGlyph")));
            this.btnClosingEntry.LargeWidth = 60;
            this.btnClosingEntry.Name = "btnClosingEntry";
            this.btnClosingEntry.Tag = "CLOSINGENTRY";
            this.btnClosingEntry.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCA_BUDGET
            // 
            this.btnCA_BUDGET.Caption = "KH chi phí";
            this.btnCA_BUDGET.Id = 163;
            this.btnCA_BUDGET.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCA_BUDGET.LargeGlyph")));
            this.btnCA_BUDGET.LargeWidth = 60;
            this.btnCA_BUDGET.Name = "btnCA_BUDGET";
            this.btnCA_BUDGET.Tag = "CA_BUDGET";
            this.btnCA_BUDGET.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnBudetPeriod
            // 
            this.btnBudetPeriod.Caption = "Ngân sách";
            this.btnBudetPeriod.Id = 164;
            this.btnBudetPeriod.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnBudetPeriod.LargeGlyph")));
            this.btnBudetPeriod.LargeWidth = 60;
            this.btnBudetPeriod.Name = "btnBudetPeriod";
            this.btnBudetPeriod.Tag = "CA_BUDGET_PERIOD";
            this.btnBudetPeriod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnExpenseAllocation
            // 
            this.btnExpenseAllocation.Caption = "PB chi phí";
            this.btnExpenseAllocation.Id = 165;
            this.btnExpenseAllocation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnExpenseAllocation.LargeGlyph")));
            this.btnExpenseAllocation.LargeWidth = 60;
            this.btnExpenseAllocation.Name = "btnExpenseAllocation";
            this.btnExpenseAllocation.Tag = "CA_EXPENSE";
            this.btnExpenseAllocation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTool_Allocation1
            // 
            this.btnTool_Allocation1.Caption = "Pb CCDC";
            this.btnTool_Allocation1.Id = 166;
            this.btnTool_Allocation1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTool_Allocation1.LargeGlyph")));
            this.btnTool_Allocation1.LargeWidth = 60;
            this.btnTool_Allocation1.Name = "btnTool_Allocation1";
            this.btnTool_Allocation1.Tag = "DEFFERED_EXPENSE";
            this.btnTool_Allocation1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTransactionRegister
            // 
            this.btnTransactionRegister.Caption = "Chứng từ ghi sổ";
            this.btnTransactionRegister.Id = 167;
            this.btnTransactionRegister.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnTransactionRegister.LargeGlyph")));
            this.btnTransactionRegister.LargeWidth = 60;
            this.btnTransactionRegister.Name = "btnTransactionRegister";
            this.btnTransactionRegister.Tag = "TRANSACTIONREGISTER";
            this.btnTransactionRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerList
            // 
            this.btnLedgerList.Caption = "Danh sách ctừ";
            this.btnLedgerList.Id = 168;
            this.btnLedgerList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLedgerList.LargeGlyph")));
            this.btnLedgerList.LargeWidth = 75;
            this.btnLedgerList.Name = "btnLedgerList";
            this.btnLedgerList.Tag = "LKE_LEDGER";
            this.btnLedgerList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnTrialBalance
            // 
            this.btnTrialBalance.Caption = "Cân đối PS";
            this.btnTrialBalance.Glyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnTrialBalance.Id = 169;
            this.btnTrialBalance.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnTrialBalance.LargeWidth = 60;
            this.btnTrialBalance.Name = "btnTrialBalance";
            this.btnTrialBalance.Tag = "RPT_TRIALBALANCE";
            this.btnTrialBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnBalanceSheet
            // 
            this.btnBalanceSheet.Caption = "CĐKT";
            this.btnBalanceSheet.Id = 170;
            this.btnBalanceSheet.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnBalanceSheet.LargeWidth = 55;
            this.btnBalanceSheet.Name = "btnBalanceSheet";
            this.btnBalanceSheet.Tag = "RPT_BCDKT_QD15";
            this.btnBalanceSheet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnProfitLoss
            // 
            this.btnProfitLoss.Caption = "KQKD";
            this.btnProfitLoss.Id = 171;
            this.btnProfitLoss.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnProfitLoss.LargeWidth = 55;
            this.btnProfitLoss.Name = "btnProfitLoss";
            this.btnProfitLoss.Tag = "RPT_BCKQKD_QD15";
            this.btnProfitLoss.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnCashFlow
            // 
            this.btnCashFlow.Caption = "LCTT";
            this.btnCashFlow.Id = 172;
            this.btnCashFlow.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnCashFlow.LargeWidth = 55;
            this.btnCashFlow.Name = "btnCashFlow";
            this.btnCashFlow.Tag = "RPT_BCLCTT_QD15";
            this.btnCashFlow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReportButton_Click);
            // 
            // btnThuyetMinh
            // 
            this.btnThuyetMinh.Caption = "Thuyết minh";
            this.btnThuyetMinh.Id = 173;
            this.btnThuyetMinh.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnThuyetMinh.LargeWidth = 60;
            this.btnThuyetMinh.Name = "btnThuyetMinh";
            this.btnThuyetMinh.Tag = "THUYETMINH";
            this.btnThuyetMinh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDM
            // 
            this.btnLedgerDM.Caption = "Danh mục khác";
            this.btnLedgerDM.Id = 182;
            this.btnLedgerDM.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnLedgerDM.LargeGlyph")));
            this.btnLedgerDM.LargeWidth = 70;
            this.btnLedgerDM.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmCurrency),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmPrDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmPRDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmExpense),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmExpenseClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmJob),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmJobClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmVatTax),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmExchangeRate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLedgerDmExchangeRateExtra),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDm_Organization)});
            this.btnLedgerDM.Name = "btnLedgerDM";
            // 
            // btnLedgerDmCurrency
            // 
            this.btnLedgerDmCurrency.Caption = "Danh mục tiền tệ";
            this.btnLedgerDmCurrency.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmCurrency.Id = 183;
            this.btnLedgerDmCurrency.Name = "btnLedgerDmCurrency";
            this.btnLedgerDmCurrency.Tag = "DM_CURRENCY";
            this.btnLedgerDmCurrency.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmPrDetail
            // 
            this.btnLedgerDmPrDetail.Caption = "Danh mục đối tượng";
            this.btnLedgerDmPrDetail.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnLedgerDmPrDetail.Id = 184;
            this.btnLedgerDmPrDetail.Name = "btnLedgerDmPrDetail";
            this.btnLedgerDmPrDetail.Tag = "DM_PR_DETAIL";
            this.btnLedgerDmPrDetail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmPRDetailClass
            // 
            this.btnLedgerDmPRDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnLedgerDmPRDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmPRDetailClass.Id = 185;
            this.btnLedgerDmPRDetailClass.Name = "btnLedgerDmPRDetailClass";
            this.btnLedgerDmPRDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnLedgerDmPRDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmExpense
            // 
            this.btnLedgerDmExpense.Caption = "Danh mục ytcp";
            this.btnLedgerDmExpense.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmExpense.Id = 187;
            this.btnLedgerDmExpense.Name = "btnLedgerDmExpense";
            this.btnLedgerDmExpense.Tag = "DM_EXPENSE";
            this.btnLedgerDmExpense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmExpenseClass
            // 
            this.btnLedgerDmExpenseClass.Caption = "Danh mục nhóm ytcp";
            this.btnLedgerDmExpenseClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnLedgerDmExpenseClass.Id = 188;
            this.btnLedgerDmExpenseClass.Name = "btnLedgerDmExpenseClass";
            this.btnLedgerDmExpenseClass.Tag = "DM_EXPENSE_CLASS";
            this.btnLedgerDmExpenseClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmJob
            // 
            this.btnLedgerDmJob.Caption = "Danh mục công việc";
            this.btnLedgerDmJob.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmJob.Id = 189;
            this.btnLedgerDmJob.Name = "btnLedgerDmJob";
            this.btnLedgerDmJob.Tag = "DM_JOB";
            this.btnLedgerDmJob.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmJobClass
            // 
            this.btnLedgerDmJobClass.Caption = "Danh mục nhóm công việc";
            this.btnLedgerDmJobClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnLedgerDmJobClass.Id = 190;
            this.btnLedgerDmJobClass.Name = "btnLedgerDmJobClass";
            this.btnLedgerDmJobClass.Tag = "DM_JOB_CLASS";
            this.btnLedgerDmJobClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmVatTax
            // 
            this.btnLedgerDmVatTax.Caption = "Danh mục loại thuế";
            this.btnLedgerDmVatTax.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmVatTax.Id = 191;
            this.btnLedgerDmVatTax.Name = "btnLedgerDmVatTax";
            this.btnLedgerDmVatTax.Tag = "DM_VAT_TAX";
            this.btnLedgerDmVatTax.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmExchangeRate
            // 
            this.btnLedgerDmExchangeRate.Caption = "Danh mục tỷ giá";
            this.btnLedgerDmExchangeRate.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnLedgerDmExchangeRate.Id = 192;
            this.btnLedgerDmExchangeRate.Name = "btnLedgerDmExchangeRate";
            this.btnLedgerDmExchangeRate.Tag = "DM_EXCHANGE_RATE";
            this.btnLedgerDmExchangeRate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLedgerDmExchangeRateExtra
            // 
            this.btnLedgerDmExchangeRateExtra.Caption = "Danh mục tỷ giá đồng tiền phụ";
            this.btnLedgerDmExchangeRateExtra.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnLedgerDmExchangeRateExtra.Id = 192;
            this.btnLedgerDmExchangeRateExtra.Name = "btnLedgerDmExchangeRateExtra";
            this.btnLedgerDmExchangeRateExtra.Tag = "DM_EXCHANGE_RATE_EXTRA";
            this.btnLedgerDmExchangeRateExtra.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnDm_Organization
            // 
            this.btnDm_Organization.Caption = "Danh mục đơn vị";
            this.btnDm_Organization.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnDm_Organization.Id = 193;
            this.btnDm_Organization.Name = "btnDm_Organization";
            this.btnDm_Organization.Tag = "DM_ORGANIZATION";
            this.btnDm_Organization.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnVoucherReport
            // 
            this.btnVoucherReport.Caption = "Báo cáo";
            this.btnVoucherReport.Description = "Báo cáo";
            this.btnVoucherReport.Id = 194;
            this.btnVoucherReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnVoucherReport.LargeGlyph")));
            this.btnVoucherReport.LargeWidth = 110;
            this.btnVoucherReport.Name = "btnVoucherReport";
            // 
            // btnPurchaseReport
            // 
            this.btnPurchaseReport.Caption = "Báo cáo";
            this.btnPurchaseReport.Id = 196;
            this.btnPurchaseReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnPurchaseReport.LargeGlyph")));
            this.btnPurchaseReport.LargeWidth = 110;
            this.btnPurchaseReport.Name = "btnPurchaseReport";
            // 
            // btnWarehouseReport
            // 
            this.btnWarehouseReport.Caption = "Báo cáo";
            this.btnWarehouseReport.Id = 197;
            this.btnWarehouseReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnWarehouseReport.LargeGlyph")));
            this.btnWarehouseReport.LargeWidth = 110;
            this.btnWarehouseReport.Name = "btnWarehouseReport";
            // 
            // btnContractReport
            // 
            this.btnContractReport.Caption = "Báo cáo";
            this.btnContractReport.Id = 198;
            this.btnContractReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnContractReport.LargeGlyph")));
            this.btnContractReport.LargeWidth = 110;
            this.btnContractReport.Name = "btnContractReport";
            // 
            // btnFAReport
            // 
            this.btnFAReport.Caption = "Báo cáo";
            this.btnFAReport.Id = 199;
            this.btnFAReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnFAReport.LargeGlyph")));
            this.btnFAReport.LargeWidth = 110;
            this.btnFAReport.Name = "btnFAReport";
            // 
            // btnCostReport
            // 
            this.btnCostReport.Caption = "Báo cáo";
            this.btnCostReport.Id = 201;
            this.btnCostReport.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("btnCostReport.LargeGlyph")));
            this.btnCostReport.LargeWidth = 110;
            this.btnCostReport.Name = "btnCostReport";
            // 
            // btnFinancialReport
            // 
            this.btnFinancialReport.Caption = "Báo cáo khác";
            this.btnFinancialReport.Id = 202;
            this.btnFinancialReport.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnFinancialReport.LargeWidth = 70;
            this.btnFinancialReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1)});
            this.btnFinancialReport.Name = "btnFinancialReport";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Report";
            this.barButtonItem1.Id = 214;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // btnSaleReport
            // 
            this.btnSaleReport.Caption = "Báo cáo";
            this.btnSaleReport.Id = 210;
            this.btnSaleReport.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.spread_sheet_32;
            this.btnSaleReport.LargeWidth = 110;
            this.btnSaleReport.Name = "btnSaleReport";
            // 
            // btnCostDmOther
            // 
            this.btnCostDmOther.Caption = "Danh mục khác";
            this.btnCostDmOther.Id = 215;
            this.btnCostDmOther.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.index;
            this.btnCostDmOther.LargeWidth = 80;
            this.btnCostDmOther.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCostDmAccount),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCostDmPrDetailClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCostDmExpenseClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCostDmJobClass)});
            this.btnCostDmOther.Name = "btnCostDmOther";
            // 
            // btnCostDmAccount
            // 
            this.btnCostDmAccount.Caption = "Danh mục tài khoản";
            this.btnCostDmAccount.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnCostDmAccount.Id = 216;
            this.btnCostDmAccount.Name = "btnCostDmAccount";
            this.btnCostDmAccount.Tag = "DM_ACCOUNT";
            this.btnCostDmAccount.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCostDmPrDetailClass
            // 
            this.btnCostDmPrDetailClass.Caption = "Danh mục nhóm đối tượng";
            this.btnCostDmPrDetailClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnCostDmPrDetailClass.Id = 220;
            this.btnCostDmPrDetailClass.Name = "btnCostDmPrDetailClass";
            this.btnCostDmPrDetailClass.Tag = "DM_PR_DETAIL_CLASS";
            this.btnCostDmPrDetailClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCostDmExpenseClass
            // 
            this.btnCostDmExpenseClass.Caption = "Danh mục nhóm ytcp";
            this.btnCostDmExpenseClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.row;
            this.btnCostDmExpenseClass.Id = 218;
            this.btnCostDmExpenseClass.Name = "btnCostDmExpenseClass";
            this.btnCostDmExpenseClass.Tag = "DM_EXPENSE_CLASS";
            this.btnCostDmExpenseClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnCostDmJobClass
            // 
            this.btnCostDmJobClass.Caption = "Danh mục nhóm công việc";
            this.btnCostDmJobClass.Glyph = global::GARRERIA.AccUI.Properties.Resources.tables;
            this.btnCostDmJobClass.Id = 219;
            this.btnCostDmJobClass.Name = "btnCostDmJobClass";
            this.btnCostDmJobClass.Tag = "DM_JOB_CLASS";
            this.btnCostDmJobClass.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnMenuNew
            // 
            this.btnMenuNew.Caption = "Chức năng khác";
            this.btnMenuNew.Id = 221;
            this.btnMenuNew.LargeGlyph = global::GARRERIA.AccUI.Properties.Resources.add2;
            this.btnMenuNew.LargeWidth = 60;
            this.btnMenuNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnWater),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnElectric),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBBCno),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnInterest),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSaleBill)});
            this.btnMenuNew.Name = "btnMenuNew";
            // 
            // btnWater
            // 
            this.btnWater.Caption = "Thu tiền nước";
            this.btnWater.Id = 222;
            this.btnWater.Name = "btnWater";
            this.btnWater.Tag = "WATER";
            this.btnWater.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnElectric
            // 
            this.btnElectric.Caption = "Thu tiền điện";
            this.btnElectric.Id = 223;
            this.btnElectric.Name = "btnElectric";
            this.btnElectric.Tag = "ELECTRIC";
            this.btnElectric.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnBBCno
            // 
            this.btnBBCno.Caption = "BBản cnợ";
            this.btnBBCno.Id = 224;
            this.btnBBCno.Name = "btnBBCno";
            this.btnBBCno.Tag = "BB_CNO";
            this.btnBBCno.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnInterest
            // 
            this.btnInterest.Caption = "Tính lãi";
            this.btnInterest.Id = 226;
            this.btnInterest.Name = "btnInterest";
            this.btnInterest.Tag = "INTEREST";
            this.btnInterest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnSaleBill
            // 
            this.btnSaleBill.Caption = "Thông báo thu tiền";
            this.btnSaleBill.Id = 228;
            this.btnSaleBill.Name = "btnSaleBill";
            this.btnSaleBill.Tag = "SSTMT";
            this.btnSaleBill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLCRate
            // 
            this.btnLCRate.Caption = "Lãi suất";
            this.btnLCRate.Id = 232;
            this.btnLCRate.Name = "btnLCRate";
            this.btnLCRate.Tag = "LC_RATE";
            this.btnLCRate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // btnLECRate
            // 
            this.btnLECRate.Caption = "Lãi suất";
            this.btnLECRate.Id = 233;
            this.btnLECRate.Name = "btnLECRate";
            this.btnLECRate.Tag = "LEC_RATE";
            this.btnLECRate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CommandButton_Click);
            // 
            // tabItemKetoan
            // 
            this.tabItemKetoan.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupVoucherDm,
            this.groupVoucherCash,
            this.groupVoucherBank,
            this.groupVoucherOther,
            this.groupVoucherReport});
            this.tabItemKetoan.Name = "tabItemKetoan";
            this.tabItemKetoan.Text = "Kế toán tiền";
            // 
            // groupVoucherDm
            // 
            this.groupVoucherDm.ItemLinks.Add(this.btnVoucherDmPrDetail);
            this.groupVoucherDm.ItemLinks.Add(this.btnVoucherDmExpense);
            this.groupVoucherDm.ItemLinks.Add(this.btnVoucherDmJob);
            this.groupVoucherDm.ItemLinks.Add(this.btnVoucherDmOther, true);
            this.groupVoucherDm.Name = "groupVoucherDm";
            this.groupVoucherDm.ShowCaptionButton = false;
            this.groupVoucherDm.Text = "Danh mục từ điển";
            // 
            // groupVoucherCash
            // 
            this.groupVoucherCash.ItemLinks.Add(this.btnCashIn);
            this.groupVoucherCash.ItemLinks.Add(this.btnCashOut, true);
            this.groupVoucherCash.Name = "groupVoucherCash";
            this.groupVoucherCash.ShowCaptionButton = false;
            this.groupVoucherCash.Text = "Tiền mặt";
            // 
            // groupVoucherBank
            // 
            this.groupVoucherBank.ItemLinks.Add(this.btnBankIn);
            this.groupVoucherBank.ItemLinks.Add(this.btnBankOut, true);
            this.groupVoucherBank.Name = "groupVoucherBank";
            this.groupVoucherBank.ShowCaptionButton = false;
            this.groupVoucherBank.Text = "Ngân hàng";
            // 
            // groupVoucherOther
            // 
            this.groupVoucherOther.ItemLinks.Add(this.btnOtherVoucher);
            this.groupVoucherOther.ItemLinks.Add(this.btnJournal);
            this.groupVoucherOther.ItemLinks.Add(this.btnVoucherList);
            this.groupVoucherOther.Name = "groupVoucherOther";
            this.groupVoucherOther.ShowCaptionButton = false;
            this.groupVoucherOther.Text = "Khác";
            // 
            // groupVoucherReport
            // 
            this.groupVoucherReport.ItemLinks.Add(this.btnVoucherReport);
            this.groupVoucherReport.Name = "groupVoucherReport";
            this.groupVoucherReport.ShowCaptionButton = false;
            this.groupVoucherReport.Text = "Sổ sách và báo cáo";
            // 
            // tabItemPhaithu
            // 
            this.tabItemPhaithu.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupSaleDm,
            this.groupSaleTransaction,
            this.groupSaleReport,
            this.groupExtraModule});
            this.tabItemPhaithu.Name = "tabItemPhaithu";
            this.tabItemPhaithu.Text = "Bán hàng";
            // 
            // groupSaleDm
            // 
            this.groupSaleDm.ItemLinks.Add(this.btnSaleDmPrDetail);
            this.groupSaleDm.ItemLinks.Add(this.btnSaleDmItem);
            this.groupSaleDm.ItemLinks.Add(this.btnSaleSalePrice);
            this.groupSaleDm.ItemLinks.Add(this.btnSaleDiscount);
            this.groupSaleDm.ItemLinks.Add(this.btnPromotion);
            this.groupSaleDm.ItemLinks.Add(this.btnSaleOtherDm, true);
            this.groupSaleDm.Name = "groupSaleDm";
            this.groupSaleDm.ShowCaptionButton = false;
            this.groupSaleDm.Text = "Danh mục từ điển";
            // 
            // groupSaleTransaction
            // 
            this.groupSaleTransaction.ItemLinks.Add(this.btnSaleOrder);
            this.groupSaleTransaction.ItemLinks.Add(this.btnSale);
            this.groupSaleTransaction.ItemLinks.Add(this.btnReceivable);
            this.groupSaleTransaction.ItemLinks.Add(this.btnSaleReturn);
            this.groupSaleTransaction.ItemLinks.Add(this.btnSalePayment);
            this.groupSaleTransaction.ItemLinks.Add(this.btnSaleList, true);
            this.groupSaleTransaction.ItemLinks.Add(this.btnSaleBalance);
            this.groupSaleTransaction.Name = "groupSaleTransaction";
            this.groupSaleTransaction.ShowCaptionButton = false;
            this.groupSaleTransaction.Text = "Chứng từ";
            // 
            // groupSaleReport
            // 
            this.groupSaleReport.ItemLinks.Add(this.btnSaleReport);
            this.groupSaleReport.Name = "groupSaleReport";
            this.groupSaleReport.ShowCaptionButton = false;
            // 
            // groupExtraModule
            // 
            this.groupExtraModule.ItemLinks.Add(this.btnMenuNew);
            this.groupExtraModule.Name = "groupExtraModule";
            this.groupExtraModule.ShowCaptionButton = false;
            // 
            // tabItemPhaitra
            // 
            this.tabItemPhaitra.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupPurchaseDm,
            this.groupPurchaseTransaction,
            this.groupPurchaseReport});
            this.tabItemPhaitra.Name = "tabItemPhaitra";
            this.tabItemPhaitra.Text = "Mua hàng";
            // 
            // groupPurchaseDm
            // 
            this.groupPurchaseDm.ItemLinks.Add(this.btnPurchaseDmPrDetail);
            this.groupPurchaseDm.ItemLinks.Add(this.btnPurchaseDmItem);
            this.groupPurchaseDm.ItemLinks.Add(this.btnPurchase_Price);
            this.groupPurchaseDm.ItemLinks.Add(this.btnPurchaseOtherDm, true);
            this.groupPurchaseDm.Name = "groupPurchaseDm";
            this.groupPurchaseDm.ShowCaptionButton = false;
            this.groupPurchaseDm.Text = "Danh mục từ điển";
            // 
            // groupPurchaseTransaction
            // 
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnImport);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPurchase);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPayable);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPurchasePayment);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPurchaseList);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPurchaseCost);
            this.groupPurchaseTransaction.ItemLinks.Add(this.btnPurchaseBalance, true);
            this.groupPurchaseTransaction.Name = "groupPurchaseTransaction";
            this.groupPurchaseTransaction.ShowCaptionButton = false;
            this.groupPurchaseTransaction.Text = "Chứng từ";
            // 
            // groupPurchaseReport
            // 
            this.groupPurchaseReport.ItemLinks.Add(this.btnPurchaseReport);
            this.groupPurchaseReport.Name = "groupPurchaseReport";
            this.groupPurchaseReport.ShowCaptionButton = false;
            // 
            // tabItemKho
            // 
            this.tabItemKho.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupWarehouseDm,
            this.groupWarehouseTransaction,
            this.groupWarehouseOther,
            this.groupWarehouseReport});
            this.tabItemKho.Name = "tabItemKho";
            this.tabItemKho.Text = "Kho hàng";
            // 
            // groupWarehouseDm
            // 
            this.groupWarehouseDm.ItemLinks.Add(this.btnWarehouseDm);
            this.groupWarehouseDm.Name = "groupWarehouseDm";
            this.groupWarehouseDm.ShowCaptionButton = false;
            // 
            // groupWarehouseTransaction
            // 
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnReceive);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnProductReceive);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnIssue);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnTransfer);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnChangeType);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnAdjustment);
            this.groupWarehouseTransaction.ItemLinks.Add(this.btnWarehouseIssueList, true);
            this.groupWarehouseTransaction.Name = "groupWarehouseTransaction";
            this.groupWarehouseTransaction.ShowCaptionButton = false;
            this.groupWarehouseTransaction.Text = "Chứng từ";
            // 
            // groupWarehouseOther
            // 
            this.groupWarehouseOther.ItemLinks.Add(this.btnAverageCost);
            this.groupWarehouseOther.ItemLinks.Add(this.btnInventory);
            this.groupWarehouseOther.ItemLinks.Add(this.btnWarehouseBalance);
            this.groupWarehouseOther.Name = "groupWarehouseOther";
            this.groupWarehouseOther.ShowCaptionButton = false;
            this.groupWarehouseOther.Text = "Khác";
            // 
            // groupWarehouseReport
            // 
            this.groupWarehouseReport.ItemLinks.Add(this.btnWarehouseReport);
            this.groupWarehouseReport.Name = "groupWarehouseReport";
            this.groupWarehouseReport.ShowCaptionButton = false;
            // 
            // tabContract
            // 
            this.tabContract.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupContractPurchase,
            this.groupContractSale,
            this.groupContractLoan,
            this.groupContractLend,
            this.groupContractReport});
            this.tabContract.Name = "tabContract";
            this.tabContract.Text = "Hợp đồng";
            // 
            // groupContractPurchase
            // 
            this.groupContractPurchase.ItemLinks.Add(this.btnPCContract);
            this.groupContractPurchase.ItemLinks.Add(this.btnPCImp);
            this.groupContractPurchase.ItemLinks.Add(this.btnPCPayment);
            this.groupContractPurchase.Name = "groupContractPurchase";
            this.groupContractPurchase.ShowCaptionButton = false;
            this.groupContractPurchase.Text = "Hợp đồng mua hàng";
            // 
            // groupContractSale
            // 
            this.groupContractSale.ItemLinks.Add(this.btnSCContract);
            this.groupContractSale.ItemLinks.Add(this.btnSCImpl);
            this.groupContractSale.ItemLinks.Add(this.btnSCPayment);
            this.groupContractSale.Name = "groupContractSale";
            this.groupContractSale.ShowCaptionButton = false;
            this.groupContractSale.Text = "Hợp đồng bán hàng";
            // 
            // groupContractLoan
            // 
            this.groupContractLoan.ItemLinks.Add(this.btnLCContract);
            this.groupContractLoan.ItemLinks.Add(this.btnLCImpl);
            this.groupContractLoan.ItemLinks.Add(this.btnLCPayment);
            this.groupContractLoan.ItemLinks.Add(this.btnLCRate);
            this.groupContractLoan.Name = "groupContractLoan";
            this.groupContractLoan.ShowCaptionButton = false;
            this.groupContractLoan.Text = "Hợp đồng vay";
            // 
            // groupContractLend
            // 
            this.groupContractLend.ItemLinks.Add(this.btnLECContract);
            this.groupContractLend.ItemLinks.Add(this.btnLECImpl);
            this.groupContractLend.ItemLinks.Add(this.btnLECPayment);
            this.groupContractLend.ItemLinks.Add(this.btnLECRate);
            this.groupContractLend.Name = "groupContractLend";
            this.groupContractLend.ShowCaptionButton = false;
            this.groupContractLend.Text = "Hợp đồng cho vay";
            // 
            // groupContractReport
            // 
            this.groupContractReport.ItemLinks.Add(this.btnContractReport);
            this.groupContractReport.Name = "groupContractReport";
            this.groupContractReport.ShowCaptionButton = false;
            // 
            // tabItemTGTGT
            // 
            this.tabItemTGTGT.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupPurchaseTax,
            this.groupSaleTax,
            this.groupTaxAdjustment,
            this.groupTaxReport});
            this.tabItemTGTGT.Name = "tabItemTGTGT";
            this.tabItemTGTGT.Text = "Thuế GTGT";
            // 
            // groupPurchaseTax
            // 
            this.groupPurchaseTax.ItemLinks.Add(this.btnPurchaseVat);
            this.groupPurchaseTax.ItemLinks.Add(this.btnPurchaseTaxReport);
            this.groupPurchaseTax.Name = "groupPurchaseTax";
            this.groupPurchaseTax.ShowCaptionButton = false;
            this.groupPurchaseTax.Text = "Thuế mua vào";
            // 
            // groupSaleTax
            // 
            this.groupSaleTax.ItemLinks.Add(this.btnSaleTax);
            this.groupSaleTax.ItemLinks.Add(this.btnSaleTaxReport);
            this.groupSaleTax.Name = "groupSaleTax";
            this.groupSaleTax.ShowCaptionButton = false;
            this.groupSaleTax.Text = "Thuế bán ra";
            // 
            // groupTaxAdjustment
            // 
            this.groupTaxAdjustment.ItemLinks.Add(this.btnTaxIncrease);
            this.groupTaxAdjustment.ItemLinks.Add(this.btnTaxDecrease);
            this.groupTaxAdjustment.ItemLinks.Add(this.btnTaxReturn);
            this.groupTaxAdjustment.Name = "groupTaxAdjustment";
            this.groupTaxAdjustment.ShowCaptionButton = false;
            this.groupTaxAdjustment.Text = "Điều chỉnh,hoàn thuế";
            // 
            // groupTaxReport
            // 
            this.groupTaxReport.ItemLinks.Add(this.btnTaxDeclare);
            this.groupTaxReport.ItemLinks.Add(this.btnTaxExport);
            this.groupTaxReport.Name = "groupTaxReport";
            this.groupTaxReport.ShowCaptionButton = false;
            this.groupTaxReport.Text = "Báo cáo";
            // 
            // tabItemTSCD
            // 
            this.tabItemTSCD.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupFADm,
            this.groupFATransaction,
            this.groupFAReport});
            this.tabItemTSCD.Name = "tabItemTSCD";
            this.tabItemTSCD.Text = "Tài sản cố định";
            // 
            // groupFADm
            // 
            this.groupFADm.ItemLinks.Add(this.btnFADmFAClass);
            this.groupFADm.ItemLinks.Add(this.btnFADmFASource);
            this.groupFADm.ItemLinks.Add(this.btnFADmFAOperation);
            this.groupFADm.ItemLinks.Add(this.btnFADmFAStatus);
            this.groupFADm.Name = "groupFADm";
            this.groupFADm.ShowCaptionButton = false;
            this.groupFADm.Text = "Danh mục từ điển";
            // 
            // groupFATransaction
            // 
            this.groupFATransaction.ItemLinks.Add(this.btnFAList);
            this.groupFATransaction.ItemLinks.Add(this.btnAssetCard);
            this.groupFATransaction.ItemLinks.Add(this.btnDepreciation);
            this.groupFATransaction.Name = "groupFATransaction";
            this.groupFATransaction.ShowCaptionButton = false;
            this.groupFATransaction.Text = "Chứng từ";
            // 
            // groupFAReport
            // 
            this.groupFAReport.ItemLinks.Add(this.btnFAReport);
            this.groupFAReport.Name = "groupFAReport";
            this.groupFAReport.ShowCaptionButton = false;
            // 
            // tabItemGiathanh
            // 
            this.tabItemGiathanh.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupCostDm,
            this.groupCostTransaction,
            this.groupCostReport});
            this.tabItemGiathanh.Name = "tabItemGiathanh";
            this.tabItemGiathanh.Text = "Giá thành";
            // 
            // groupCostDm
            // 
            this.groupCostDm.ItemLinks.Add(this.btnCostDmJob);
            this.groupCostDm.ItemLinks.Add(this.btnCAJobItem);
            this.groupCostDm.ItemLinks.Add(this.btnCARatio);
            this.groupCostDm.ItemLinks.Add(this.btnCostDmOther, true);
            this.groupCostDm.Name = "groupCostDm";
            this.groupCostDm.ShowCaptionButton = false;
            this.groupCostDm.Text = "Danh mục từ điển";
            // 
            // groupCostTransaction
            // 
            this.groupCostTransaction.ItemLinks.Add(this.btnCAExpense);
            this.groupCostTransaction.ItemLinks.Add(this.btnCAProductCost);
            this.groupCostTransaction.ItemLinks.Add(this.btnTool_Allocation);
            this.groupCostTransaction.ItemLinks.Add(this.btnCA_BALANCE);
            this.groupCostTransaction.ItemLinks.Add(this.btnCA_BOM);
            this.groupCostTransaction.ItemLinks.Add(this.btnCAOption, true);
            this.groupCostTransaction.Name = "groupCostTransaction";
            this.groupCostTransaction.ShowCaptionButton = false;
            this.groupCostTransaction.Text = "Nghiệp vụ";
            // 
            // groupCostReport
            // 
            this.groupCostReport.ItemLinks.Add(this.btnCostReport);
            this.groupCostReport.Name = "groupCostReport";
            this.groupCostReport.ShowCaptionButton = false;
            // 
            // tabItemTonghop
            // 
            this.tabItemTonghop.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.groupLedgerDm,
            this.groupLedgerTransaction,
            this.groupLedgerReport});
            this.tabItemTonghop.Name = "tabItemTonghop";
            this.tabItemTonghop.Text = "Tổng hợp";
            // 
            // groupLedgerDm
            // 
            this.groupLedgerDm.ItemLinks.Add(this.btnLedgerDmAccount);
            this.groupLedgerDm.ItemLinks.Add(this.btnLedgerDM, true);
            this.groupLedgerDm.Name = "groupLedgerDm";
            this.groupLedgerDm.ShowCaptionButton = false;
            this.groupLedgerDm.Text = "Danh mục từ điển";
            // 
            // groupLedgerTransaction
            // 
            this.groupLedgerTransaction.ItemLinks.Add(this.btnBalance);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnExchangeRateAdjustment);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnClosingEntry);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnCA_BUDGET);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnBudetPeriod);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnExpenseAllocation);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnTool_Allocation1);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnLedgerList);
            this.groupLedgerTransaction.ItemLinks.Add(this.btnTransactionRegister);
            this.groupLedgerTransaction.Name = "groupLedgerTransaction";
            this.groupLedgerTransaction.ShowCaptionButton = false;
            this.groupLedgerTransaction.Text = "Nghiệp vụ";
            // 
            // groupLedgerReport
            // 
            this.groupLedgerReport.ItemLinks.Add(this.btnTrialBalance);
            this.groupLedgerReport.ItemLinks.Add(this.btnBalanceSheet);
            this.groupLedgerReport.ItemLinks.Add(this.btnProfitLoss);
            this.groupLedgerReport.ItemLinks.Add(this.btnCashFlow);
            this.groupLedgerReport.ItemLinks.Add(this.btnThuyetMinh);
            this.groupLedgerReport.ItemLinks.Add(this.btnFinancialReport, true);
            this.groupLedgerReport.Name = "groupLedgerReport";
            this.groupLedgerReport.ShowCaptionButton = false;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 479);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1028, 22);
            this.statusStrip.TabIndex = 45;
            this.statusStrip.Text = "StatusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(387, 17);
            this.toolStripStatusLabel.Text = "GARRERIA - Business Software - http://www.vendor.example/ - support@vendor.example";
            // 
            // barSubItem2
            // 
            this.barSubItem2.Id = -1;
            this.barSubItem2.Name = "barSubItem2";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "barSubItem3";
            this.barSubItem3.Id = 236;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // mnuData_Log
            // 
            this.mnuData_Log.Caption = "Data Log";
            this.mnuData_Log.Id = 237;
            this.mnuData_Log.Name = "mnuData_Log";
            this.mnuData_Log.Tag = "DATA_LOG";
            this.mnuData_Log.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SystemCommandButton_Click);
            // 
            // MainFormAcc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 501);
            this.ControlBox = true;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.ribbonControl);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.IsMdiContainer = true;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "MainFormAcc";
            this.Ribbon = this.ribbonControl;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GARRERIA Accounting";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
