/*
 * Manages one accounting voucher: a header row in voucher and its lines in voucher_detail, both
 * kept in the shared DataSet next to lookup tables that LoadDm loads by name. Amount edits go
 * through ColumnValueChanged, which evaluates formula rows for the current TranId and converts
 * between original, base and second-currency amounts using header or line exchange rates.
 * CheckBusinessRules validates dates, numbering, budgets and payment links. UpdateOtherData, which
 * receives the open transaction, then updates attached payment managers, rebuilds ledger entries,
 * rewrites contract rows and logs the action. The optional sale and purchase payment managers are
 * rebuilt from the first detail line whenever records are loaded, restored, cleared or deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Contracts;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Purchase;

namespace GARRERIA.AccBusiness.Voucher {
    [Serializable]
    public partial class VoucherManager : ManagerBase {

        #region Members
        /// <summary>
        /// Stays null until LoadPurchasePayment runs. While it is set, UpdateOtherData hands the
        /// save to it instead of removing payment links itself, and RemoveEmptyRows leaves detail
        /// rows alone. Record load, restore, clear and delete also refresh its ledger object. It is
        /// marked NonSerialized, so a serialized copy of this manager comes back without it.
        /// </summary>
        [NonSerialized]
        public PurchasePaymentManager PurchasePaymentManager;
        /// <summary>
        /// Stays null until LoadSalePayment runs. Like PurchasePaymentManager, its presence changes
        /// the save path in UpdateOtherData and stops RemoveEmptyRows. Its ledger object is built
        /// from credit-side values by GetPaymentLedgerObject.
        /// </summary>
        [NonSerialized]
        public SalePaymentManager SalePaymentManager;

        /// <summary>
        /// Created lazily by CreateLedger, DeleteData, GetCurrentBalance or
        /// GetCurrentBalanceHeader, whichever runs first, and reused afterwards. CreateLedger
        /// clears it before each rebuild, so entries from an earlier save are never written twice.
        /// </summary>
        [NonSerialized]
        private LedgerManager mLedgerManager;

        /// <summary>
        /// Header object. Every method reads row 0 of its table as the single header row, and the
        /// constructor puts it first in ObjectList, so ObjectList[0] refers to it as well.
        /// </summary>
        public Voucher voucher;
        /// <summary>
        /// Line object. Each live row becomes at least one debit and one credit ledger entry in
        /// CreateLedger, and it is also the table that temporary CALCULATION columns are added to.
        /// </summary>
        public Voucher_Detail voucher_detail;

        /// <summary>
        /// True only while CopyRecord runs. While it is set, AddNewData and AddNewDetail do not
        /// write the configured default debit and credit accounts into detail rows, so copied
        /// account values are not replaced.
        /// </summary>
        private Boolean isCopy = false;

        #endregion Members

        #region Init
        /// <summary>
        /// Order matters here. CURRENCY_HEADER is registered before the objects that read it are
        /// built. The header and detail objects share one DataSet and load defaults for tran_id.
        /// They go into ObjectList header first, and the key field names are set before
        /// RegisterDefaultValues builds the account and bank lookups.
        /// </summary>
        public VoucherManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id) {

            IsOrganizationFilter = true;

            // When true, currency, exchange rate and extra exchange rate are read from header row
            // 0 for every line. When false, each detail row carries its own. Almost every
            // conversion method branches on this value.
            this.InsertConfigValue("CURRENCY_HEADER", DataType.BOOLEAN, true);

            // The override below is empty, so nothing is loaded eagerly here. Lookup tables are
            // created when requested by name through LoadDm(string).
            this.LoadDm();
            // Passing this manager lets the header object call back into it; TranId selects which
            // defaults and configuration apply.
            this.voucher = new Voucher(ftsmain, DataSet, TranId, this);
            this.voucher.LoadDefaultValue(TranId);
            this.voucher_detail = new Voucher_Detail(ftsmain, DataSet, this);
            this.voucher_detail.LoadDefaultValue(TranId);

            // Header first, detail second. CheckVAT and CurrencyChanged read ObjectList[0] and
            // expect the header there, and DeleteData calls DeleteAll on each entry in this order.
            this.ObjectList.Add(this.voucher);
            this.ObjectList.Add(this.voucher_detail);

            // Tell the base class which header columns hold the transaction date, number and id,
            // for numbering and duplicate checks.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";

            // Builds lookups over DM_ACCOUNT and DM_BANK, so those tables are fetched through
            // GetDm at this point during construction.
            RegisterDefaultValues();

            // Same column list that LoadDm(string) uses for DM_PR_DETAIL, so partner rows fetched
            // elsewhere match that table's shape.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID";
        }

        /// <summary>
        /// Re-points the manager at a new transaction type without rebuilding it. The header takes
        /// the new id and its defaults, lookups are rebuilt, configuration is reloaded, formulas
        /// are reloaded for the new TranId, and DM_ACCOUNT is always re-queried, even if it is
        /// already loaded. The account reload is needed because the IS_POS filter depends on the
        /// freshly loaded configuration.
        /// </summary>
        public override void ChangeTranId() {

            // Does nothing when the header object does not exist, for example if this runs before
            // the constructor has assigned voucher.
            if (this.voucher != null) {
                this.voucher.SetTranId(TranId);
                this.voucher.LoadDefaultValue(TranId);
                this.RegisterDefaultValues();

                // Configuration must be current before the next steps, because IS_POS below and
                // the formula reload both depend on this transaction type's settings.
                this.LoadConfigValue();

                // Formulas are stored per TRAN_ID, so switching type replaces both
                // SYS_TRAN_CALCULATION and its _ORIG copy.
                this.RefreshSysCalculation();

                // With IS_POS on, only accounts flagged IS_POS=1 are offered. Otherwise the filter
                // keeps every active leaf account.
                String isPosStr = (Boolean)this.GetConfigValue("IS_POS") ? " AND IS_POS=1" : string.Empty;

                // When SHOW_ACCOUNT_ID_NAME_ULS is on, the display name joins both name sets. For
                // example ACCOUNT_NAME 'Cash', ACCOUNT_ID_ULS 'C1' and ACCOUNT_NAME_ULS 'Caja'
                // show as 'Cash-C1:Caja'.
                if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);
                else
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);
            }
        }

        /// <summary>
        /// Intentionally no eager loading. Callers get each table through LoadDm(string), and
        /// RefreshDm reloads them all.
        /// </summary>
        public override void LoadDm() {

        }

        /// <summary>
        /// Loads one lookup table by name, case-insensitively and ignoring surrounding spaces. Each
        /// case first returns if a table of that name already exists in the DataSet, so repeated
        /// requests cost nothing and never replace loaded rows. Unknown names do nothing. RefreshDm
        /// is the path that forces a reload.
        /// </summary>
        public override void LoadDm(String tablename) {

            String table = tablename.ToUpper().Trim();

            switch (table) {
                // Partner lookup. An existing DM_PR_DETAIL table is kept as is.
                case "DM_PR_DETAIL":
                    if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") >= 0)
                        break;

                    // Both filters begin with 0=1, which matches no row, so this branch creates
                    // the table with its four columns and no rows. GetPrDetailName queries the
                    // database directly instead of reading this table.
                    if (this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty) {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
                    }
                    else {
                        // Functions.PopulateString turns the configured PR_DETAIL_TYPE_ID_LIST
                        // text into the IN list appended to the filter.
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
                    }

                    break;
                case "DM_BANK":
                    if (this.DataSet.Tables.IndexOf("DM_BANK") >= 0)
                        break;
                    // The display column joins name and branch. Bank 'Central' with branch 'North'
                    // shows as 'Central,North', while BANK_BRANCH is also kept as its own column.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK", "BANK_ID,BANK_NAME + ',' + BANK_BRANCH AS BANK_NAME,BANK_BRANCH,BANK_ACCOUNT", "ACTIVE=1");

                    break;
                case "DM_EXPENSE":
                    if (this.DataSet.Tables.IndexOf("DM_EXPENSE") >= 0)
                        break;

                    // Only active leaf expenses are offered. Parent rows with IS_PARENT=1 are
                    // excluded, so postings can only use leaf codes.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
                    break;
                case "DM_FA_CLASS":
                    if (this.DataSet.Tables.IndexOf("DM_FA_CLASS") >= 0)
                        break;

                    // LoadTableByFilter brings every column of the active fixed-asset classes,
                    // unlike the localized loads that list their columns.
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_CLASS", "ACTIVE=1");
                    break;
                case "DM_CHAPTER":
                    if (this.DataSet.Tables.IndexOf("DM_CHAPTER") >= 0)
                        break;

                    // Same full-column load for active chapters, which supply the CHAPTER_ID
                    // copied into ledger entries.
                    this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_CHAPTER", "ACTIVE=1");
                    break;
                case "DM_JOB":
                    if (this.DataSet.Tables.IndexOf("DM_JOB") >= 0)
                        break;

                    // Jobs carry EXPENSE_ACCOUNT_ID and REQUIRE_QUANTITY for the detail grid. Only
                    // active leaf jobs are loaded.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 and IS_PARENT=0");
                    break;
                case "DM_CURRENCY":
                    if (this.DataSet.Tables.IndexOf("DM_CURRENCY") >= 0)
                        break;

                    // Active currencies only; the main currency itself comes from system
                    // variables, not from this table.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                    break;
                case "DM_ITEM":
                    if (this.DataSet.Tables.IndexOf("DM_ITEM") >= 0)
                        break;

                    // An empty ITEM_TYPE_ID_LIST means every active leaf item. A non-empty list
                    // restricts items to those types through an IN clause.
                    if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty) {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
                    }
                    else {
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
                    }
                    break;
                case "DM_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") >= 0)
                        break;

                    // POS transaction types see only POS accounts. This string is appended to the
                    // common filter of active leaf accounts.
                    String isPosStr = (Boolean)this.GetConfigValue("IS_POS") ? " AND IS_POS=1" : string.Empty;

                    // Unlike the ChangeTranId reload, this column list includes IS_CHECK.
                    if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);
                    else
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);
                    break;
                // Loaded under its own name with the same columns as the account list. The IS_POS
                // restriction is not applied here.
                case "DM_CASH_BANK_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_CASH_BANK_ACCOUNT") >= 0)
                        break;

                    if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                    else
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

                    break;
                // Same shape and filter as DM_CASH_BANK_ACCOUNT, stored as a separate table so
                // each can feed its own lookup.
                case "DM_BANK_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_BANK_ACCOUNT") >= 0)
                        break;

                    if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                    else
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

                    break;
                // Same shape and filter again, under the DM_CASH_ACCOUNT name.
                case "DM_CASH_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_CASH_ACCOUNT") >= 0)
                        break;

                    if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                    else
                        this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

                    break;
                // Contracts are limited by GetOrganizationFilter. CreateContract later looks rows
                // up by CONTRACT_NO, so that column must be the table key for Rows.Find.
                case "CONTRACT":
                    if (this.DataSet.Tables.IndexOf("CONTRACT") >= 0)
                        break;

                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID", this.GetOrganizationFilter());

                    break;
                case "DM_ORGANIZATION":
                    if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") >= 0)
                        break;

                    // The filter 1=1 loads every organization. The ledger manager receives this
                    // table when it is created.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");
                    break;
                case "DM_POS_SHIFT_PR_KEY":
                    if (this.DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") >= 0)
                        break;

                    // All columns and all rows of DM_POS_SHIFT_PR_KEY are loaded.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");
                    break;                    
                // Either name builds both tables, but only SYS_TRAN_CALCULATION is tested. If it
                // exists, a missing _ORIG copy is not rebuilt here; RefreshSysCalculation covers
                // that case.
                case "SYS_TRAN_CALCULATION":
                case "SYS_TRAN_CALCULATION_ORIG":
                    if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") >= 0)
                        break;

                    // Only active formula rows of the current TranId are used. TranId is inserted
                    // into the filter text directly.
                    this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");

                    // The _ORIG copy holds the same formulas rewritten to target and read
                    // original-currency columns. ColumnValueChanged uses it when the voucher is in
                    // a foreign currency.
                    DataTable origtable = this.GetDm("SYS_TRAN_CALCULATION").Copy();
                    origtable.TableName = "SYS_TRAN_CALCULATION_ORIG";
                    this.DataSet.Tables.Add(origtable);
                    // For example, FIELD_ID AMOUNT with formula '.QUANTITY.*.UNIT_PRICE.' becomes
                    // FIELD_ID AMOUNT_ORIG with '.QUANTITY.*.UNIT_PRICE_ORIG.'. Fields other than
                    // the four money fields, such as QUANTITY, are shared by both tables.
                    foreach (DataRow row in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows) {
                        if (row["field_id"].ToString().Trim() == "UNIT_PRICE") {
                            row["field_id"] = "UNIT_PRICE_ORIG";
                        }
                        if (row["field_id"].ToString().Trim() == "AMOUNT") {
                            row["field_id"] = "AMOUNT_ORIG";
                        }
                        if (row["field_id"].ToString().Trim() == "INTEREST_AMOUNT") {
                            row["field_id"] = "INTEREST_AMOUNT_ORIG";
                        }
                        if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT") {
                            row["field_id"] = "TOTAL_AMOUNT_ORIG";
                        }
                        // Dots act as name delimiters. '.AMOUNT.' cannot match inside
                        // '.TOTAL_AMOUNT.' or '.INTEREST_AMOUNT.', because an underscore, not a
                        // dot, comes before AMOUNT there, so each replace touches only its own
                        // field.
                        row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                        row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                        row["FORMULA"] = row["FORMULA"].ToString().Replace(".INTEREST_AMOUNT.", ".INTEREST_AMOUNT_ORIG.");
                        row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                        // Marks the rewritten rows as unchanged. Otherwise DataSet.GetChanges
                        // would report them, and EndEdit would treat that as a user edit when
                        // deciding the draft status.
                        row.AcceptChanges();
                    }

                    break;
            }
        }

        /// <summary>
        /// Unlike LoadDm(string), re-queries every lookup whether it is loaded or not. It then
        /// rebuilds the formula copy through RefreshSysCalculation. DM_PR_DETAIL, DM_FA_CLASS and
        /// DM_CHAPTER are not reloaded here.
        /// </summary>
        public override void RefreshDm() {

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK", "BANK_ID,BANK_NAME + ',' + BANK_BRANCH AS BANK_NAME,BANK_BRANCH,BANK_ACCOUNT", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 and IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");

            if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty) {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }

            // The IS_POS restriction applies only to DM_ACCOUNT, matching LoadDm(string).
            String isPosStr = (Boolean)this.GetConfigValue("IS_POS") ? " AND IS_POS=1" : string.Empty;

            if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);
            else
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0" + isPosStr);

            if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            else
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

            if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            else
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_BANK_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

            if ((Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' + ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            else
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CASH_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_OOB,IS_BANK,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHECK,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");

            // Formulas for the current TranId. The call at the end of this method reloads them
            // again together with the _ORIG copy.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID", this.GetOrganizationFilter());

            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_POS_SHIFT_PR_KEY", "*", "1=1");

            this.RefreshSysCalculation();
        }

        /// <summary>
        /// Reloads the formulas and replaces the _ORIG copy. The old copy is removed first because
        /// DataTableCollection.Add throws on a duplicate table name. The rewrite loop matches the
        /// one in LoadDm(string).
        /// </summary>
        private void RefreshSysCalculation() {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");

            // The copy comes from the freshly loaded table, so the _ORIG formulas never lag behind
            // the plain ones.
            DataTable origTablecol = this.GetDm("SYS_TRAN_CALCULATION").Copy();
            origTablecol.TableName = "SYS_TRAN_CALCULATION_ORIG";

            if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION_ORIG") >= 0)
                this.DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");

            this.DataSet.Tables.Add(origTablecol);

            // Same rename and rewrite as in LoadDm(string). Without it, foreign-currency cascades
            // would assign base-currency columns.
            foreach (DataRow row in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows) {
                if (row["field_id"].ToString().Trim() == "UNIT_PRICE") {
                    row["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "AMOUNT") {
                    row["field_id"] = "AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "INTEREST_AMOUNT") {
                    row["field_id"] = "INTEREST_AMOUNT_ORIG";
                }
                if (row["field_id"].ToString().Trim() == "TOTAL_AMOUNT") {
                    row["field_id"] = "TOTAL_AMOUNT_ORIG";
                }
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".INTEREST_AMOUNT.", ".INTEREST_AMOUNT_ORIG.");
                row["FORMULA"] = row["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                // Commits the rewrite so these rows do not count as pending DataSet changes.
                row.AcceptChanges();
            }
        }

        /// <summary>
        /// Writes a formula result into a row, rounding money, price and quantity fields to their
        /// system-variable precision. Matching ignores case, but the column is addressed with the
        /// name as given. With DECIMAL_PRICE 2, a computed 3.14159 is stored as 3.14. Any other
        /// field, including UNIT_PRICE_ORIG, is stored unrounded. The value must be a boxed Decimal
        /// for the casts.
        /// </summary>
        private void SetFieldValue(DataRow row, String fieldname, Object value) {

            switch (fieldname.ToUpper()) {
                case "AMOUNT":
                case "INTEREST_AMOUNT":
                case "TOTAL_AMOUNT":

                    // Base-currency totals use DECIMAL_AMOUNT.
                    row[fieldname] = Functions.Round((Decimal)value, (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "AMOUNT_ORIG":
                case "INTEREST_AMOUNT_ORIG":
                case "TOTAL_AMOUNT_ORIG":
                    // Original-currency totals have their own precision, DECIMAL_AMOUNT_ORIG.
                    row[fieldname] = Functions.Round((Decimal)value, (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;
                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((Decimal)value, (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                case "QUANTITY":
                    // Quantities round to DECIMAL_QTY.
                    row[fieldname] = Functions.Round((Decimal)value, (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Recalculates one detail row after fieldName changed. It finds every formula mentioning
        /// the field, evaluates each through a temporary computed column, stores the result with
        /// rounding, and then recurses on each assigned field so further dependents update.
        /// Formulas must not form a cycle, or the recursion never ends. Nothing happens when there
        /// is no header row.
        /// </summary>
        public void ColumnValueChanged(DataRow row, String fieldName) {
            if (this.voucher.DataTable.Rows.Count == 0)
                return;

            String currencyid;

            // The currency that decides the formula set comes from the header or from this row,
            // depending on CURRENCY_HEADER.
            if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                currencyid = this.voucher.DataTable.Rows[0]["currency_id"].ToString();
            }
            else {
                currencyid = row["currency_id"].ToString();
            }
            Int32 decimalAmount = (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // In the main currency, an edit to an _ORIG field is mirrored into its base field, so
            // both stay equal before formulas run. For example, typing AMOUNT_ORIG 500 sets AMOUNT
            // 500. Deleted rows are not touched.
            if (currencyid == this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()
                && row.RowState != DataRowState.Deleted) {
                if (fieldName == "AMOUNT_ORIG") {
                    row["AMOUNT"] = row["AMOUNT_ORIG"];
                }
                if (fieldName == "UNIT_PRICE_ORIG") {
                    row["unit_price"] = row["unit_price_orig"];
                }
                if (fieldName == "INTEREST_AMOUNT_ORIG") {
                    row["INTEREST_AMOUNT"] = row["INTEREST_AMOUNT_ORIG"];
                }
                if (fieldName == "TOTAL_AMOUNT_ORIG") {
                    row["TOTAL_AMOUNT"] = row["TOTAL_AMOUNT_ORIG"];
                }
            }
            // A foreign currency uses the _ORIG formulas, which compute original-currency columns;
            // base amounts then come from the exchange rate in ColumnValueChanged(row).
            if (currencyid != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()) {
                ArrayList colListStr = new ArrayList();

                // RowFilter LIKE with * wildcards finds formulas containing '.FIELD.'. The
                // delimiting dots keep AMOUNT from matching '.TOTAL_AMOUNT.'.
                DataView dv = new DataView(this.GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv) {
                    // Each target field is remembered so the recursion below can follow the chain.
                    colListStr.Add(drv["FIELD_ID"].ToString().Trim());
                    // Removing the dots turns '.QUANTITY.*.UNIT_PRICE_ORIG.' into
                    // 'QUANTITY*UNIT_PRICE_ORIG', an expression DataColumn can evaluate against
                    // the row's own columns.
                    DataColumn columntmp = new DataColumn("CALCULATION", typeof(Decimal), drv["formula"].
                        ToString().Replace(".", string.Empty));

                    // The expression column is added to the whole detail table, and only this
                    // row's value is read. With QUANTITY 3 and UNIT_PRICE_ORIG 2.5, CALCULATION
                    // gives 7.5.
                    this.voucher_detail.DataTable.Columns.Add(columntmp);
                    this.SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                    // Commits the assignment before the column is removed, so the row is not left
                    // in an open edit.
                    row.EndEdit();
                    // Removed after each formula so the next formula can reuse the CALCULATION
                    // name; adding a second column of that name would throw.
                    this.voucher_detail.DataTable.Columns.Remove(columntmp);
                }
                // Recursion starts only after every direct target is set, so each dependent
                // formula sees all new values.
                foreach (var item in colListStr) {
                    this.ColumnValueChanged(row, item.ToString());
                }
            }
            else {
                ArrayList colListStr = new ArrayList();
                // In the main currency the plain formulas assign base columns; the mirroring above
                // has already synced the _ORIG side.
                DataView dv = new DataView(this.GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().
                    Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv) {
                    colListStr.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn columntmp = new DataColumn("CALCULATION", typeof(Decimal), drv["formula"].ToString().
                        Replace(".", string.Empty));

                    this.voucher_detail.DataTable.Columns.Add(columntmp);
                    this.SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                    row.EndEdit();
                    this.voucher_detail.DataTable.Columns.Remove(columntmp);
                }
                foreach (var item in colListStr) {
                    this.ColumnValueChanged(row, item.ToString());
                }
            }
        }

        /// <summary>
        /// Same formula cascade as the row overload, but applied to every non-deleted detail row at
        /// once. The formula set is chosen by IsForeignCurrency for the whole voucher: with
        /// CURRENCY_HEADER off, a single foreign-currency line makes every line use the _ORIG
        /// formulas. Unlike the row overload, there is no main-currency mirroring step.
        /// </summary>
        public void ColumnValueChanged(String fieldName) {
            if (this.voucher.DataTable.Rows.Count == 0)
                return;

            if (this.IsForeignCurrency()) {
                ArrayList colListStr = new ArrayList();

                // Formulas that mention the changed field, matched with the same dot delimiters.
                DataView dv = new DataView(this.GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv) {
                    colListStr.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn columntmp = new DataColumn("CALCULATION", typeof(Decimal), drv["formula"].
                        ToString().Replace(".", string.Empty));

                    // One temporary column serves all rows. Each live row takes its own computed
                    // value.
                    this.voucher_detail.DataTable.Columns.Add(columntmp);
                    foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                        // Deleted rows cannot be written and are skipped.
                        if (row.RowState != DataRowState.Deleted) {
                            this.SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    this.voucher_detail.DataTable.Columns.Remove(columntmp);
                }
                foreach (var item in colListStr) {
                    // Each assigned field is then propagated across all rows the same way.
                    this.ColumnValueChanged(item.ToString());
                }
            }
            else {
                ArrayList colListStr = new ArrayList();
                // Main-currency path with the plain formulas, otherwise identical.
                DataView dv = new DataView(this.GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().
                    Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
                foreach (DataRowView drv in dv) {
                    colListStr.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn columntmp = new DataColumn("CALCULATION", typeof(Decimal), drv["formula"].ToString().
                        Replace(".", string.Empty));

                    this.voucher_detail.DataTable.Columns.Add(columntmp);
                    foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                        if (row.RowState != DataRowState.Deleted) {
                            this.SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    this.voucher_detail.DataTable.Columns.Remove(columntmp);
                }
                foreach (var item in colListStr) {
                    this.ColumnValueChanged(item.ToString());
                }
            }
        }

        /// <summary>
        /// Currency pass over all live lines after a rate or currency change. The first loop
        /// derives base amounts from original amounts for foreign lines, or copies base into
        /// original for main-currency lines. The second loop recomputes AMOUNT_EXTRA. This order
        /// matters because AMOUNT_EXTRA is built from the amounts the first loop sets. Nothing
        /// happens when there is no header row.
        /// </summary>
        public void ColumnValueChanged() {
            if (this.voucher.DataTable.Rows.Count == 0)
                return;

            String currencyid;
            Decimal exchangeRate;
            foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                if (row.RowState != DataRowState.Deleted) {
                    // With CURRENCY_HEADER, the header's currency and rate apply to every line;
                    // otherwise each line uses its own.
                    if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                        currencyid = this.voucher.DataTable.Rows[0]["currency_id"].ToString();
                        exchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate"];
                    }
                    else {
                        currencyid = row["currency_id"].ToString();
                        exchangeRate = (Decimal)row["exchange_rate"];
                    }

                    // A zero rate is treated as 1 and passed to Functions.GetAmount in that form.
                    if (exchangeRate == 0) {
                        exchangeRate = 1;
                    }

                    // Foreign line: unit price, amount, interest and total are derived through
                    // Functions.GetAmount from their _ORIG values and the rate; the original
                    // values stay as entered.
                    if (currencyid != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()) {
                        row["unit_price"] = Functions.GetAmount(this.GARRERIAMain, row["unit_price_orig"], exchangeRate);
                        row["AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_orig"], exchangeRate);
                        row["INTEREST_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["INTEREST_AMOUNT_orig"], exchangeRate);
                        row["TOTAL_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["TOTAL_AMOUNT_orig"], exchangeRate);
                    }
                    else {

                        // Main-currency line: the base values are taken as truth and copied into
                        // the _ORIG fields, so the two sides always agree.
                        row["unit_price_orig"] = row["unit_price"];
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                        row["INTEREST_AMOUNT_ORIG"] = row["INTEREST_AMOUNT"];
                        row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                    }
                }
            }
            foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                if (row.RowState != DataRowState.Deleted) {
                    String maincurrencyid = this.GARRERIAMain.MainCurrency;
                    Decimal extraExchangeRate;
                    // The extra rate and currency come from the same source as above, header or
                    // line.
                    if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {

                        extraExchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate_extra"];

                        currencyid = (String)this.voucher.DataTable.Rows[0]["CURRENCY_ID"];
                    }
                    else {
                        extraExchangeRate = (Decimal)row["exchange_rate_extra"];

                        currencyid = (String)row["CURRENCY_ID"];
                    }

                    // A zero extra rate is treated as 1.
                    if (extraExchangeRate == 0) {
                        extraExchangeRate = 1;
                    }

                    // When MAIN_CURRENCY and SECOND_CURRENCY differ, Functions.GetAmountExtra
                    // derives the second-currency amount from currency, original amount, base
                    // amount and extra rate. When they are the same, AMOUNT_EXTRA simply equals
                    // AMOUNT.
                    if (this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() != this.GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString()) {
                        row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, currencyid, row["AMOUNT_ORIG"], row["AMOUNT"], extraExchangeRate);
                    }
                    else {
                        row["AMOUNT_EXTRA"] = row["AMOUNT"];
                    }
                }
            }
        }

        /// <summary>
        /// Single-row version of the currency pass. It derives base from original for a foreign
        /// currency or copies base into original for the main one, then calls SetExtraValue(row)
        /// for AMOUNT_EXTRA. Deleted rows keep their values. Nothing happens when there is no
        /// header row.
        /// </summary>
        public void ColumnValueChanged(DataRow row) {
            if (this.voucher.DataTable.Rows.Count == 0)
                return;

            String currencyid;
            Decimal exchangeRate;

            if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                currencyid = this.voucher.DataTable.Rows[0]["currency_id"].ToString();
                exchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate"];
            }
            else {
                currencyid = row["currency_id"].ToString();
                exchangeRate = (Decimal)row["exchange_rate"];
            }

            // A zero rate is treated as 1.
            if (exchangeRate == 0) {
                exchangeRate = 1;
            }

            if (currencyid != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()) {
                if (row.RowState != DataRowState.Deleted) {
                    row["unit_price"] = Functions.GetAmount(this.GARRERIAMain, row["unit_price_orig"], exchangeRate);
                    row["AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_orig"], exchangeRate);
                    row["INTEREST_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["INTEREST_AMOUNT_orig"], exchangeRate);
                    row["TOTAL_AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["TOTAL_AMOUNT_orig"], exchangeRate);
                }
            }
            else {
                if (row.RowState != DataRowState.Deleted) {
                    row["unit_price_orig"] = row["unit_price"];
                    row["AMOUNT_ORIG"] = row["AMOUNT"];
                    row["INTEREST_AMOUNT_ORIG"] = row["INTEREST_AMOUNT"];
                    row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                }
            }
            // AMOUNT_EXTRA is computed last because it reads the AMOUNT and AMOUNT_ORIG just set.
            this.SetExtraValue(row);
        }

        /// <summary>
        /// Recomputes AMOUNT_EXTRA for one row with Functions.GetAmountExtra, using the header or
        /// row currency and extra rate according to CURRENCY_HEADER, with a zero rate treated as 1.
        /// This overload always goes through GetAmountExtra, without the MAIN_CURRENCY versus
        /// SECOND_CURRENCY check of ColumnValueChanged().
        /// </summary>
        public void SetExtraValue(DataRow row) {

            Decimal extraExchangeRate;
            String extraCurrencyCode = this.GARRERIAMain.MainCurrency;
            if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                extraExchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate_extra"];
                extraCurrencyCode = this.voucher.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            else {
                extraExchangeRate = (Decimal)row["exchange_rate_extra"];
                extraCurrencyCode = row["CURRENCY_ID"].ToString();
            }

            if (extraExchangeRate == 0) {
                extraExchangeRate = 1;
            }

            if (row.RowState != DataRowState.Deleted) {
                row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, extraCurrencyCode, row["AMOUNT_ORIG"], row["AMOUNT"], extraExchangeRate);
            }
        }

        /// <summary>
        /// For a main-currency row, copies AMOUNT, INTEREST_AMOUNT and TOTAL_AMOUNT into their
        /// _ORIG fields; unit prices are left alone. Only the currency decides the outcome. The
        /// normalized rates are not used afterwards, and a foreign-currency or deleted row is not
        /// changed.
        /// </summary>
        public void SetOrigValue(DataRow row) {
            String currencyid;
            Decimal exchangeRate;
            Decimal extraExchangeRate;
            if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                currencyid = this.voucher.DataTable.Rows[0]["currency_id"].ToString();
                exchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate"];
                extraExchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate_extra"];
            }
            else {
                currencyid = row["currency_id"].ToString();
                exchangeRate = (Decimal)row["exchange_rate"];
                extraExchangeRate = (Decimal)row["exchange_rate_extra"];
            }
            if (extraExchangeRate == 0) {
                extraExchangeRate = 1;
            }
            if (exchangeRate == 0) {
                exchangeRate = 1;
            }
            if (currencyid == this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()
                && row.RowState != DataRowState.Deleted) {
                row["AMOUNT_ORIG"] = row["AMOUNT"];
                row["INTEREST_AMOUNT_ORIG"] = row["INTEREST_AMOUNT"];
                row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
            }
        }

        /// <summary>
        /// AMOUNT_EXTRA for every live line, with the same rules as SetExtraValue(row).
        /// SetExchangeRateExtra calls it after the header's extra rate changes.
        /// </summary>
        public void SetExtraValue() {
            foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                if (row.RowState != DataRowState.Deleted) {
                    Decimal extraExchangeRate;
                    String extraCurrencyCode = this.GARRERIAMain.MainCurrency;
                    if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                        extraExchangeRate = (Decimal)this.voucher.DataTable.Rows[0]["exchange_rate_extra"];

                        extraCurrencyCode = (String)this.voucher.DataTable.Rows[0]["CURRENCY_ID"];
                    }
                    else {
                        extraExchangeRate = (Decimal)row["exchange_rate_extra"];
                        extraCurrencyCode = (String)row["CURRENCY_ID"];
                    }

                    if (extraExchangeRate == 0) {
                        extraExchangeRate = 1;
                    }
                    row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, extraCurrencyCode, row["AMOUNT_ORIG"], row["AMOUNT"], extraExchangeRate);
                }
            }
        }

        /// <summary>
        /// Runs the base rules first, then this voucher's checks in a fixed order. Each failure
        /// throws the application exception with a message key and the column to highlight. The
        /// date, number and budget checks run only for a live header. The payment-link check
        /// applies only to records that already existed before this edit.
        /// </summary>
        public override void CheckBusinessRules() {
            base.CheckBusinessRules();

            if (this.voucher.DataTable.Rows.Count > 0
                && this.voucher.DataTable.Rows[0].RowState != DataRowState.Deleted) {

                // FUTURE_DAYS_ALLOW 0, the default, disables the limit. With 3, a voucher dated
                // four days after today is rejected and one dated three days after passes.
                if ((Int32)GetConfigValue("FUTURE_DAYS_ALLOW") > 0) {
                    DateTime tranDate = (DateTime)this.voucher.DataTable.Rows[0]["tran_date"];
                    DateTime date = DateTime.Today;

                    if (DateTime.Compare(tranDate, date.AddDays((Int32)GetConfigValue("FUTURE_DAYS_ALLOW"))) > 0) {
                        throw new GARRERIAException(null, "FUTURE_DATE_NOT_ALLOW", this.voucher.TableName, "TRAN_DATE", 0);
                    }
                }

                // The duplicate-number query runs before the year-range checks.
                this.CheckDuplicateTranNo();

                DateTime targetDate = (DateTime)this.voucher.DataTable.Rows[0]["tran_date"];
                // The date must fall inside the current financial year known to the main object.
                // Both bounds are checked separately so the message says which side failed.
                if (DateTime.Compare(targetDate, this.GARRERIAMain.DayStartOfCurrentYear) < 0) {
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", this.voucher.TableName, "TRAN_DATE", 0);
                }

                if (DateTime.Compare(targetDate, this.GARRERIAMain.DayEndOfCurrentYear) > 0) {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", this.voucher.TableName, "TRAN_DATE", 0);
                }

                // An empty transaction number is rejected after the duplicate check has already
                // run with it.
                if (this.voucher.DataTable.Rows[0][TranNoField].ToString() == string.Empty) {
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", this.voucher.TableName, "TRAN_NO", 0);
                }

                // Budget enforcement applies only when USE_BUDGET is on and ALLOW_OVER_BUDGET is
                // off. Only lines with both a debit job and a debit expense are checked, against
                // the BUDGET and BUDGET_EXTRA values that GetBudgetDebit and GetBudgetCredit put
                // on the row.
                if ((Boolean)this.GetConfigValue("USE_BUDGET") && !(Boolean)this.GetConfigValue("ALLOW_OVER_BUDGET")) {
                    foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                        if (this.voucher_detail.IsValidRow(row) && row["JOB_ID_DEBIT"].ToString() != string.Empty
                            && row["EXPENSE_ID_DEBIT"].ToString() != string.Empty) {
                            // With BUDGET 400, an AMOUNT of 450 fails and 400 passes.
                            if ((Decimal)row["AMOUNT"] > (Decimal)row["BUDGET"]) {
                                throw new GARRERIAException(null, "OVER_BUDGET", this.voucher.TableName, "AMOUNT", 0);
                            }
                            // The second-currency budget is compared only when a separate second
                            // currency exists.
                            if (this.GARRERIAMain.MainCurrency != this.GARRERIAMain.SecondCurrency) {
                                if ((Decimal)row["AMOUNT_EXTRA"] > (Decimal)row["BUDGET_EXTRA"]) {
                                    throw new GARRERIAException(null, "OVER_BUDGET", this.voucher.TableName, "AMOUNT_EXTRA", 0);
                                }
                            }
                        }
                    }
                }
            }

            // For an existing voucher, unless ALLOW_CHANGE_AFTER_PAYMENT or PR_PAYMENT_DETAIL is
            // on, no line may be saved while a sale or purchase payment still refers to it. This
            // covers lines being deleted too.
            if (this.voucher.DataTable.Rows.Count > 0
                && this.voucher.DataTable.Rows[0].RowState != DataRowState.Added
                && !(Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("ALLOW_CHANGE_AFTER_PAYMENT")
                && !(Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL")) {

                foreach (DataRow detailRow in this.voucher_detail.DataTable.Rows) {
                    Guid prKey = Guid.Empty;

                    // A deleted row exposes only its Original version; reading the current PR_KEY
                    // would throw, hence the two reads.
                    if (detailRow.RowState != DataRowState.Deleted)
                        prKey = (Guid)detailRow["PR_KEY"];
                    if (detailRow.RowState == DataRowState.Deleted)
                        prKey = (Guid)detailRow["PR_KEY", DataRowVersion.Original];
                    if (prKey != Guid.Empty) {
                        // Any SALE_PAYMENT row whose PR_KEY_PAYMENT is this line's key blocks the
                        // save until that payment is cleared.
                        Object result = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 'TRUE' FROM SALE_PAYMENT WHERE PR_KEY_PAYMENT='" + prKey.ToString() + "'"));
                        if (result != null && result != DBNull.Value) {
                            throw new GARRERIAException("MSG_MUST_CLEAR_PAYMENT");
                        }
                        // Same test against PURCHASE_PAYMENT.
                        result = this.GARRERIAMain.DbMain.ExecuteScalar(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 'TRUE' FROM PURCHASE_PAYMENT WHERE PR_KEY_PAYMENT='" + prKey.ToString() + "'"));
                        if (result != null && result != DBNull.Value) {
                            throw new GARRERIAException("MSG_MUST_CLEAR_PAYMENT");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Skipped when ALLOW_DUPLICATE_TRAN_NO is on or the header is deleted. Otherwise it looks
        /// in the header table for another record of the same organization and tran id with the
        /// same number, dated inside the current year. The record's own pr_key is excluded so
        /// re-saving does not match itself. For example, if number 0012 already exists on another
        /// key, the error carries ':0012'.
        /// </summary>
        public override void CheckDuplicateTranNo() {

            if (this.voucher.DataTable.Rows.Count > 0 && this.voucher.DataTable.Rows[0].RowState != DataRowState.Deleted
                && !(Boolean)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")) {
                DataRow row = this.voucher.DataTable.Rows[0];
                // Organization, tran id, number and key are parameters. The year bounds are
                // embedded as date literals by Functions.ParseDate.
                string query = "select top 1 pr_key from " + this.voucher.TableName
                    + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id")
                    + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id")
                    + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no")
                    + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear)
                    + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);

                DbCommand comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "organization_id", DbType.String, row["organization_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "tran_id", DbType.String, row["tran_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "tran_no", DbType.String, row["tran_no"]);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "pr_key", DbType.Guid, row["pr_key"]);
                Object dr = this.GARRERIAMain.DbMain.ExecuteScalar(comm);
                // ExecuteScalar gives null when no row matches. Any returned key means a
                // duplicate.
                if (dr != null && dr != DBNull.Value) {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.voucher.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Same check, but for a proposed number passed in, not the one currently on the header.
        /// Organization, tran id and key still come from header row 0.
        /// </summary>
        public override void CheckDuplicateTranNo(String tranno) {

            if (this.voucher.DataTable.Rows.Count > 0 && this.voucher.DataTable.Rows[0].RowState != DataRowState.Deleted
                && !(Boolean)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO")) {
                DataRow row = this.voucher.DataTable.Rows[0];
                string query = "select top 1 pr_key from " + this.voucher.TableName
                    + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id")
                    + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id")
                    + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no")
                    + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                    + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear)
                    + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);

                DbCommand comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "organization_id", DbType.String, row["organization_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "tran_id", DbType.String, row["tran_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "tran_no", DbType.String, tranno);
                this.GARRERIAMain.DbMain.AddInParameter(comm, "pr_key", DbType.Guid, row["pr_key"]);
                Object dr = this.GARRERIAMain.DbMain.ExecuteScalar(comm);
                if (dr != null && dr != DBNull.Value) {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.voucher.TableName, "TRAN_NO", 0, ":" + tranno);
                }
            }
        }

        /// <summary>
        /// Returns true only when the header is live, voucher_detail.VATRelated() reports VAT
        /// content, and no VAT_TRANSACTION row exists yet for this TranId and header key. Every
        /// other case returns false.
        /// </summary>
        public Boolean CheckVAT() {
            if (this.voucher.DataTable.Rows.Count > 0 && this.voucher.DataTable.Rows[0].RowState != DataRowState.Deleted) {
                if (this.voucher_detail.VATRelated()) {
                    string query = "select TOP 1 'true' from VAT_TRANSACTION where tran_id_orig=N'" + this.TranId + "' and pr_key_orig=" + this.GARRERIAMain.BuildParameterName("pr_key_orig");
                    DbCommand comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    // ObjectList[0] is the header object, so this is the header's pr_key.
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "pr_key_orig", DbType.Guid, this.ObjectList[0].GetFirstRowValue("pr_key"));
                    Object dr = this.GARRERIAMain.DbMain.ExecuteScalar(comm);
                    if (dr == null || dr == DBNull.Value) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the amount posted on VAT accounts on one side of the lines with the
        /// VAT_TRANSACTION total for this header and side. It returns false only when that total is
        /// non-zero and different. For example, debit lines of 100 and 50 on VAT accounts match a
        /// VAT total of 150 but not 140. With no VAT rows, the null sum stays 0 and the result is
        /// true. It also returns true when there is no header row.
        /// </summary>
        public Boolean CheckVATAmount(String debit_credit) {
            if (this.voucher.DataTable.Rows.Count > 0) {
                Guid prKey = (Guid)this.voucher.DataTable.Rows[0]["PR_KEY"];

                Decimal vatAmountTransaction = 0;
                Decimal vatAmount = 0;
                DataRow drAccount = null;
                string comm;
                Object o = null;
                if (debit_credit == DebitCredit.DEB) {
                    foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                        if (row.RowState == DataRowState.Deleted)
                            continue;
                        // Rows.Find needs DM_ACCOUNT keyed on ACCOUNT_ID. Lines whose account is
                        // missing from the table are not counted.
                        drAccount = this.GetDm("DM_ACCOUNT").Rows.Find(row["ACCOUNT_ID_DEBIT"]);
                        if (drAccount != null && Convert.ToBoolean(drAccount["IS_VAT"])) {
                            // On the debit side, AMOUNT is summed when the main currency is
                            // VNDCurrency and AMOUNT_EXTRA otherwise. The credit side below always
                            // sums AMOUNT.
                            if (this.GARRERIAMain.MainCurrency == this.GARRERIAMain.VNDCurrency) {
                                vatAmount += (Decimal)row["AMOUNT"];
                            }
                            else {
                                vatAmount += (Decimal)row["AMOUNT_EXTRA"];
                            }
                        }
                    }

                    // The header key and side are written into the query text.
                    comm = "select sum(AMOUNT) from VAT_TRANSACTION where PR_KEY_ORIG = '" + prKey.ToString() + "' and DEBIT_CREDIT = '" + DebitCredit.DEB + "'";
                    DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
                    o = this.GARRERIAMain.DbMain.ExecuteScalar(command);
                    if (o != null && o != DBNull.Value) {
                        vatAmountTransaction = Convert.ToDecimal(o);
                    }
                }
                else {
                    foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                        if (row.RowState == DataRowState.Deleted)
                            continue;
                        drAccount = this.GetDm("DM_ACCOUNT").Rows.Find(row["ACCOUNT_ID_CREDIT"]);
                        if (drAccount != null && Convert.ToBoolean(drAccount["IS_VAT"])) {
                            vatAmount += (Decimal)row["AMOUNT"];
                        }
                    }

                    comm = "select sum(AMOUNT) from VAT_TRANSACTION where PR_KEY_ORIG = '" + prKey.ToString() + "' and DEBIT_CREDIT = '" + DebitCredit.CRD + "'";
                    DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
                    o = this.GARRERIAMain.DbMain.ExecuteScalar(command);
                    if (o != null && o != DBNull.Value) {
                        vatAmountTransaction = Convert.ToDecimal(o);
                    }
                }

                // A zero VAT total is accepted whatever the lines hold.
                if (vatAmountTransaction != 0 && vatAmountTransaction != vatAmount) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilt from scratch each call so a reload never leaves stale entries. ACCOUNT_ID_PR and
        /// ACCOUNT_ID both map to DM_ACCOUNT, showing ACCOUNT_NAME and storing ACCOUNT_ID, and
        /// BANK_ID maps to DM_BANK the same way.
        /// </summary>
        public override void RegisterDefaultValues() {
            this.DefaultHashTable.Clear();
            this.DefaultHashTable.Add("ACCOUNT_ID_PR", new GARRERIALookUp(this.GetDm("DM_ACCOUNT"), "ACCOUNT_NAME", "ACCOUNT_ID"));
            this.DefaultHashTable.Add("ACCOUNT_ID", new GARRERIALookUp(this.GetDm("DM_ACCOUNT"), "ACCOUNT_NAME", "ACCOUNT_ID"));
            this.DefaultHashTable.Add("BANK_ID", new GARRERIALookUp(this.GetDm("DM_BANK"), "BANK_NAME", "BANK_ID"));
        }
        #endregion Init

        #region UpdateData

        /// <summary>
        /// When Pfs exists, is Ready and AtPfs is false, the save goes through PrepareUpdateData
        /// and then UpdateDataServer, with mHasCheckedRules true only for that call. Otherwise the
        /// base save runs.
        /// </summary>
        public override void UpdateData() {
            if (this.GARRERIAMain.Pfs != null && this.GARRERIAMain.Pfs.Ready && !this.GARRERIAMain.AtPfs) {
                this.PrepareUpdateData();
                this.mHasCheckedRules = true;
                this.UpdateDataServer();
                this.mHasCheckedRules = false;
            }
            else {
                base.UpdateData();
            }
        }

        /// <summary>
        /// Runs inside the save transaction after the rows themselves are written. With a payment
        /// manager attached, that manager's ledger object is refreshed from the current lines and
        /// it saves its own payments. Otherwise payment links of changed or deleted lines are
        /// removed here. Ledger, contract rows and logging follow in every case, in that order.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran) {
            if (this.SalePaymentManager != null || this.PurchasePaymentManager != null) {
                if (this.SalePaymentManager != null) {
                    // The ledger object is rebuilt from the current first line so the payment save
                    // sees the final account and amounts. When it is null, the previous object is
                    // kept.
                    Object ledgerObject = this.GetPaymentLedgerObject();
                    if (ledgerObject != null) {
                        this.SalePaymentManager.LedgerObject = (LedgerObject)ledgerObject;
                    }
                    this.SalePaymentManager.UpdatePayment(tran);
                }
                if (this.PurchasePaymentManager != null) {
                    Object ledgerObject = this.GetPurchasePaymentLedgerObject();
                    if (ledgerObject != null) {
                        this.PurchasePaymentManager.LedgerObject = (LedgerObject)ledgerObject;
                    }
                    this.PurchasePaymentManager.UpdatePayment(tran);
                }
            }
            else {

                // Without a payment manager, links are cleaned per line: a changed account or
                // partner on a side drops that side's payments, keyed on the old values. Added
                // rows are skipped because they had no earlier payments.
                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    if (row.RowState != DataRowState.Deleted) {
                        if (row.RowState == DataRowState.Modified) {
                            // For example, if the debit account changes from 131 to 331, payments
                            // recorded under 131 for this line are removed.
                            if (row["ACCOUNT_ID_DEBIT"].ToString() != row["ACCOUNT_ID_DEBIT", DataRowVersion.Original].ToString()
                                || row["PR_DETAIL_ID_DEBIT"].ToString() != row["PR_DETAIL_ID_DEBIT", DataRowVersion.Original].ToString()) {
                                LedgerManager.RemovePayment(this.GARRERIAMain, this.GetDm("DM_ACCOUNT"), this.TranId, row["PR_KEY", DataRowVersion.Original], row["ACCOUNT_ID_DEBIT", DataRowVersion.Original].ToString(), DebitCredit.DEB, tran);
                            }

                            if (row["ACCOUNT_ID_CREDIT"].ToString() != row["ACCOUNT_ID_CREDIT", DataRowVersion.Original].ToString()
                                || row["PR_DETAIL_ID_CREDIT"].ToString() != row["PR_DETAIL_ID_CREDIT", DataRowVersion.Original].ToString()) {
                                LedgerManager.RemovePayment(this.GARRERIAMain, this.GetDm("DM_ACCOUNT"), this.TranId, row["PR_KEY", DataRowVersion.Original], row["ACCOUNT_ID_CREDIT", DataRowVersion.Original].ToString(), DebitCredit.CRD, tran);
                            }
                        }
                    }
                    else {
                        // A deleted line loses the payments on both sides, read from its Original
                        // version.
                        LedgerManager.RemovePayment(this.GARRERIAMain, this.GetDm("DM_ACCOUNT"), this.TranId, row["PR_KEY", DataRowVersion.Original], row["ACCOUNT_ID_DEBIT", DataRowVersion.Original].ToString(), DebitCredit.DEB, tran);

                        LedgerManager.RemovePayment(this.GARRERIAMain, this.GetDm("DM_ACCOUNT"), this.TranId, row["PR_KEY", DataRowVersion.Original], row["ACCOUNT_ID_CREDIT", DataRowVersion.Original].ToString(), DebitCredit.CRD, tran);
                    }
                }
            }
            // The ledger is written after payment links are settled, then contract rows, then the
            // log entry.
            this.CreateLedger(tran);
            this.CreateContract(tran);
            this.DoLogging();
        }

        /// <summary>
        /// When IsLogging is on, writes one entry for the header as 'TRAN_ID,date,TRAN_NO'. A valid
        /// Added row logs ADD, other valid rows log EDIT, and an invalid row logs DELETE using its
        /// Original values. For example, tran id PT and number 0012 log as 'PT,' plus the date at
        /// midnight, then ',0012'.
        /// </summary>
        private void DoLogging() {
            if (this.IsLogging) {
                if (this.voucher.DataTable.Rows.Count > 0) {
                    DataRow voucherRow = this.voucher.DataTable.Rows[0];
                    if (this.voucher.IsValidRow(voucherRow)) {
                        if (voucherRow.RowState == DataRowState.Added) {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, voucherRow["TRAN_ID"] + "," + Convert.ToDateTime(voucherRow["TRAN_DATE"]).Date + "," + voucherRow["TRAN_NO"]);
                        }
                        else {
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, voucherRow["TRAN_ID"] + "," + Convert.ToDateTime(voucherRow["TRAN_DATE"]).Date + "," + voucherRow["TRAN_NO"]);
                        }
                    }
                    else {
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, voucherRow["TRAN_ID", DataRowVersion.Original] + "," + Convert.ToDateTime(voucherRow["TRAN_DATE", DataRowVersion.Original]).Date + "," + voucherRow["TRAN_NO", DataRowVersion.Original]);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps contract_implementation and contract_payment in step with the voucher. For an
        /// existing voucher it first deletes the rows stored under the original contract, tran id,
        /// number and date. If the voucher is still live and names a contract found in CONTRACT, it
        /// then adds one row per matching line. Header row 0 must exist.
        /// </summary>
        private void CreateContract(DbTransaction tran) {
            DataRow rowMaster = this.voucher.DataTable.Rows[0];

            // Deleting by Original values means that renumbering, redating or changing the
            // contract still removes the rows written by the previous save.
            if (rowMaster.RowState != DataRowState.Added) {
                String contract = rowMaster["CONTRACT_NO", DataRowVersion.Original].ToString();
                if (contract != string.Empty) {

                    String tranid = rowMaster["TRAN_ID", DataRowVersion.Original].ToString();
                    String tranno = rowMaster["TRAN_NO", DataRowVersion.Original].ToString();
                    DateTime trandate = (DateTime)rowMaster["TRAN_DATE", DataRowVersion.Original];

                    string query = "delete from contract_implementation where contract_no = "
                    + this.GARRERIAMain.BuildParameterName("CONTRACT_NO") + " and TRAN_ID = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_ID") + " and TRAN_NO = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_DATE = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_DATE");

                    DbCommand comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);

                    this.GARRERIAMain.DbMain.AddInParameter(comm, "CONTRACT_NO", DbType.String, contract);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_ID", DbType.String, tranid);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_NO", DbType.String, tranno);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_DATE", DbType.Date, trandate);

                    this.GARRERIAMain.DbMain.ExecuteNonQuery(comm, tran);

                    // The same four keys clear contract payments.
                    query = "delete from contract_payment where contract_no = "
                    + this.GARRERIAMain.BuildParameterName("CONTRACT_NO") + " and TRAN_ID = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_ID") + " and TRAN_NO = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_DATE = "
                    + this.GARRERIAMain.BuildParameterName("TRAN_DATE");
                    comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);

                    this.GARRERIAMain.DbMain.AddInParameter(comm, "CONTRACT_NO", DbType.String, contract);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_ID", DbType.String, tranid);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_NO", DbType.String, tranno);
                    this.GARRERIAMain.DbMain.AddInParameter(comm, "TRAN_DATE", DbType.Date, trandate);

                    this.GARRERIAMain.DbMain.ExecuteNonQuery(comm, tran);
                }
            }
            // New rows are written only for a live header whose CONTRACT_NO is set and found in
            // the CONTRACT lookup.
            if (rowMaster.RowState != DataRowState.Deleted) {
                if (rowMaster["CONTRACT_NO"].ToString() != string.Empty) {
                    DataRow cont = this.GetDm("CONTRACT").Rows.Find(rowMaster["CONTRACT_NO"]);
                    if (cont != null) {
                        Contract_Implementation ci = new Contract_Implementation(this.GARRERIAMain, true, true);
                        Contract_Payment cp = new Contract_Payment(this.GARRERIAMain, true, true);
                        foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                            if (row.RowState != DataRowState.Deleted) {
                                // A line matches when the contract's account and partner appear
                                // together on its debit or on its credit side. Partner codes are
                                // compared without regard to case.
                                if ((row["ACCOUNT_ID_DEBIT"].ToString() == cont["ACCOUNT_ID"].ToString()
                                    && row["PR_DETAIL_ID_DEBIT"].ToString().
                                        ToUpper() == cont["PR_DETAIL_ID"].ToString().ToUpper())
                                    || (row["ACCOUNT_ID_CREDIT"].ToString() == cont["ACCOUNT_ID"].ToString()
                                    && row["PR_DETAIL_ID_CREDIT"].ToString().
                                        ToUpper() == cont["PR_DETAIL_ID"].ToString().ToUpper())) {
                                    DataRow conr = null;
                                    // When both sides match, only the debit branch runs. For a
                                    // debit match, PURCHASE and LOAN add a payment row and LEND
                                    // adds an implementation row; other types add nothing. The
                                    // contra account is the line's credit account.
                                    if (row["ACCOUNT_ID_DEBIT"].ToString() == cont["ACCOUNT_ID"].ToString() && row["PR_DETAIL_ID_DEBIT"].ToString().ToUpper() == cont["PR_DETAIL_ID"].ToString().ToUpper()) {
                                        switch (cont["CONTRACT_TYPE"].ToString()) {
                                            case "PURCHASE":
                                                conr = cp.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_CREDIT"];
                                                break;
                                            case "LOAN":
                                                conr = cp.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_CREDIT"];
                                                break;
                                            case "LEND":
                                                conr = ci.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_CREDIT"];
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else {
                                        // For a credit match, SALE and LEND add a payment row,
                                        // LOAN adds an implementation row, and PURCHASE adds
                                        // nothing. The contra account is the line's debit account.
                                        // For example, a LOAN contract line credited to the
                                        // contract account becomes an implementation row.
                                        switch (cont["CONTRACT_TYPE"].ToString()) {
                                            case "SALE":
                                                conr = cp.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_DEBIT"];
                                                break;
                                            case "LOAN":
                                                conr = ci.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_DEBIT"];
                                                break;
                                            case "LEND":
                                                conr = cp.AddNew();
                                                conr["ACCOUNT_ID_CONTRA"] = row["ACCOUNT_ID_DEBIT"];
                                                break;
                                            case "PURCHASE":
                                                break;
                                        }
                                    }
                                    // conr stays null when the contract type has no row for that
                                    // side, so nothing is filled.
                                    if (conr != null) {
                                        conr["CONTRACT_NO"] = cont["CONTRACT_NO"];
                                        conr["TRAN_ID"] = rowMaster["TRAN_ID"];
                                        conr["ORGANIZATION_ID"] = rowMaster["ORGANIZATION_ID"];
                                        conr["TRAN_NO"] = rowMaster["TRAN_NO"];
                                        conr["TRAN_DATE"] = rowMaster["TRAN_DATE"];
                                        conr["COMMENTS"] = rowMaster["COMMENTS"];

                                        // Currency, rates and the three amounts come from the
                                        // line; header fields supply tran id, organization,
                                        // number, date and comments.
                                        conr["CURRENCY_ID"] = row["CURRENCY_ID"];
                                        conr["EXCHANGE_RATE"] = row["EXCHANGE_RATE"];
                                        conr["EXCHANGE_RATE_EXTRA"] = row["EXCHANGE_RATE_EXTRA"];
                                        conr["AMOUNT"] = row["AMOUNT"];
                                        conr["AMOUNT_ORIG"] = row["AMOUNT_ORIG"];
                                        conr["AMOUNT_EXTRA"] = row["AMOUNT_EXTRA"];
                                        conr["ACCOUNT_ID"] = cont["ACCOUNT_ID"];
                                        conr["PR_DETAIL_ID"] = cont["PR_DETAIL_ID"];
                                    }
                                }
                            }
                        }
                        // Both collections are saved in the same transaction.
                        cp.UpdateData(tran);
                        ci.UpdateData(tran);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole ledger for this voucher instead of diffing it. A live, non-draft
        /// voucher gives each live line a debit and a credit entry, plus an extra credit entry when
        /// OOB_ACCOUNT_ID is configured, plus an interest pair when both interest accounts are set.
        /// Old entries are removed only after the new ones are built, and then the new ones are
        /// written. A draft voucher ends up with no entries, and a deleted one has its entries
        /// removed.
        /// </summary>
        private void CreateLedger(DbTransaction tran) {
            DataRow rowMaster = this.voucher.DataTable.Rows[0];

            // Loaded with WHERE 1=0, so DATA_LOG arrives with its columns and no rows, ready for
            // the ledger manager to append to.
            if (this.DataLog == null) {
                this.DataLog = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
            }
            if (this.mLedgerManager == null) {
                this.mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDmNoLoad("DM_ACCOUNT"));
            }
            // Cleared so entries built by a previous save are not written again.
            this.mLedgerManager.Clear();
            if (rowMaster.RowState != DataRowState.Deleted) {
                // A draft voucher only clears existing entries, and only if the record was saved
                // before, then returns without writing any.
                if (rowMaster["STATUS"].ToString() == "DRAFT") {
                    if (rowMaster.RowState != DataRowState.Added) {
                        this.mLedgerManager.RemoveAll((String)rowMaster["Tran_ID"], rowMaster["pr_key"], tran);
                    }
                    return;
                }

                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    if (row.RowState != DataRowState.Deleted) {
                        // One LedgerObject is reused for every side. Each Add gets ledger.Copy(),
                        // so later field changes for the next side do not alter entries already
                        // added.
                        LedgerObject ledger = new LedgerObject();
                        ledger.Pr_Key = (Guid)rowMaster["pr_key"];
                        ledger.Pr_Key_Detail = (Guid)row["pr_key"];
                        ledger.Pos_Shift_Pr_Key = (Guid)rowMaster["Pos_Shift_Pr_Key"];
                        ledger.Organization_ID = (String)rowMaster["Organization_ID"];
                        ledger.Tran_ID = (String)rowMaster["Tran_ID"];
                        ledger.Tran_Date = (DateTime)rowMaster["Tran_Date"];
                        ledger.Tran_No = (String)rowMaster["Tran_No"];
                        // The direct casts need these columns to hold non-null values; only
                        // PAYMENT_DATE is tested for DBNull.
                        ledger.Reference_No = (String)row["Reference_No"];
                        ledger.Reference_Amount = (Decimal)row["Reference_Amount"];
                        ledger.Contract_No = (String)rowMaster["Contract_No"];
                        ledger.Contract_Date = (DateTime)rowMaster["Contract_Date"];
                        ledger.Payment_Method_Id = (String)rowMaster["Payment_Method_Id"];
                        ledger.Payment_Term_Id = (String)rowMaster["Payment_Term_Id"];
                        if (rowMaster["PAYMENT_DATE"] != DBNull.Value) {
                            ledger.Payment_Date = (DateTime)rowMaster["Payment_Date"];
                        }
                        ledger.Contact_Person = (String)rowMaster["Contact_Person"];
                        ledger.Address = (String)rowMaster["Address"];
                        ledger.Comments = (String)rowMaster["Comments"];

                        ledger.Description = (String)row["Description"];
                        ledger.Description_Uls = (String)row["Description_Uls"];
                        ledger.Currency_ID = (String)row["Currency_ID"];
                        ledger.Exchange_Rate = (Decimal)row["Exchange_Rate"];
                        ledger.Exchange_Rate_Extra = (Decimal)row["Exchange_Rate_Extra"];
                        ledger.Amount = (Decimal)row["amount"];
                        ledger.Amount_Orig = (Decimal)row["amount_orig"];
                        ledger.Amount_Extra = (Decimal)row["amount_extra"];
                        ledger.Quantity = (Decimal)row["Quantity"];
                        ledger.Unit_Price = (Decimal)row["Unit_Price"];
                        ledger.Unit_Price_Orig = (Decimal)row["Unit_Price_Orig"];
                        ledger.Exchange_Rate_Cost = (Decimal)row["Exchange_Rate_Cost"];
                        ledger.Amount_Cost = (Decimal)row["Amount_Cost"];

                        // DEBIT
                        ledger.Debit_Credit = DebitCredit.DEB;

                        // When TRAN_DEBIT_CREDIT is DEB the debit entry carries the header BANK_ID
                        // and the credit entry BANK_ID_CONTRA; when it is CRD these are swapped.
                        if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.DEB) {
                            ledger.Bank_ID = (String)rowMaster["BANK_ID"];
                        }
                        else {
                            ledger.Bank_ID = (String)rowMaster["BANK_ID_CONTRA"];
                        }

                        ledger.Account_ID = (String)row["ACCOUNT_ID_DEBIT"];
                        ledger.Account_ID_Contra = (String)row["ACCOUNT_ID_CREDIT"];
                        // Each analysis code takes the debit value and falls back to the credit
                        // one. If Pr_Detail_ID_DEBIT is empty and the credit side holds C01, the
                        // debit entry carries C01.
                        if (row["Pr_Detail_ID_DEBIT"].ToString() != string.Empty) {
                            ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                        }
                        else {
                            ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                        }
                        if (row["Expense_ID_DEBIT"].ToString() != string.Empty) {
                            ledger.Expense_ID = (String)row["Expense_ID_DEBIT"];
                        }
                        else {
                            ledger.Expense_ID = (String)row["Expense_ID_CREDIT"];
                        }
                        if (row["Job_ID_DEBIT"].ToString() != string.Empty) {
                            ledger.Job_ID = (String)row["Job_ID_DEBIT"];
                        }
                        else {
                            ledger.Job_ID = (String)row["Job_ID_CREDIT"];
                        }
                        ledger.Chapter_ID = (String)row["CHAPTER_ID"];
                        ledger.Capital_Source_ID = (String)row["CAPITAL_SOURCE_ID"];
                        if (row["Item_ID_DEBIT"].ToString() != string.Empty) {
                            ledger.Item_ID = (String)row["Item_ID_DEBIT"];
                        }
                        else {
                            ledger.Item_ID = (String)row["Item_ID_CREDIT"];
                        }
                        // For an account flagged both IS_VAT and IS_PR_DETAIL, the partner is
                        // replaced by the line's TAX_OFFICE_ID.
                        if (Dm_Account.IsRelated(this.GetDm("DM_ACCOUNT"), ledger.Account_ID, "IS_VAT")) {
                            if (Dm_Account.IsRelated(this.GetDm("DM_ACCOUNT"), ledger.Account_ID, "IS_PR_DETAIL"))
                                ledger.Pr_Detail_ID = (String)row["TAX_OFFICE_ID"];
                        }
                        this.mLedgerManager.Add(ledger.Copy());

                        // CREDIT
                        ledger.Debit_Credit = DebitCredit.CRD;

                        // The credit entry keeps every header and amount field from the debit
                        // entry; only the side-specific fields below are replaced.
                        if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD) {
                            ledger.Bank_ID = (String)rowMaster["BANK_ID"];
                        }
                        else {
                            ledger.Bank_ID = (String)rowMaster["BANK_ID_CONTRA"];
                        }

                        // Account and contra are swapped, and the fallback order now prefers
                        // credit-side codes.
                        ledger.Account_ID = (String)row["ACCOUNT_ID_CREDIT"];
                        ledger.Account_ID_Contra = (String)row["ACCOUNT_ID_DEBIT"];
                        if (row["Pr_Detail_ID_CREDIT"].ToString() != string.Empty) {
                            ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                        }
                        else {
                            ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                        }
                        if (row["Expense_ID_CREDIT"].ToString() != string.Empty) {
                            ledger.Expense_ID = (String)row["Expense_ID_CREDIT"];
                        }
                        else {
                            ledger.Expense_ID = (String)row["Expense_ID_DEBIT"];
                        }
                        if (row["Job_ID_CREDIT"].ToString() != string.Empty) {
                            ledger.Job_ID = (String)row["Job_ID_CREDIT"];
                        }
                        else {
                            ledger.Job_ID = (String)row["Job_ID_DEBIT"];
                        }
                        ledger.Chapter_ID = (String)row["CHAPTER_ID"];
                        ledger.Capital_Source_ID = (String)row["CAPITAL_SOURCE_ID"];
                        if (row["Item_ID_CREDIT"].ToString() != string.Empty) {
                            ledger.Item_ID = (String)row["Item_ID_CREDIT"];
                        }
                        else {
                            ledger.Item_ID = (String)row["Item_ID_DEBIT"];
                        }
                        if (Dm_Account.IsRelated(this.GetDm("DM_ACCOUNT"), ledger.Account_ID, "IS_VAT")) {
                            if (Dm_Account.IsRelated(this.GetDm("DM_ACCOUNT"), ledger.Account_ID, "IS_PR_DETAIL"))
                                ledger.Pr_Detail_ID = (String)row["TAX_OFFICE_ID"];
                        }
                        this.mLedgerManager.Add(ledger.Copy());

                        // If OUT OF BALANCE
                        if (this.GetConfigValue("OOB_ACCOUNT_ID").ToString().Trim() != string.Empty) {
                            ledger.Debit_Credit = DebitCredit.CRD;
                            if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD) {
                                ledger.Bank_ID = (String)rowMaster["BANK_ID"];
                            }
                            else {
                                ledger.Bank_ID = (String)rowMaster["BANK_ID_CONTRA"];
                            }
                            ledger.Account_ID = this.GetConfigValue("OOB_ACCOUNT_ID").ToString().Trim();
                            ledger.Account_ID_Contra = string.Empty;

                            if (row["Pr_Detail_ID_CREDIT"].ToString() != string.Empty) {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                            }
                            else {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                            }
                            if (row["Expense_ID_CREDIT"].ToString() != string.Empty) {
                                ledger.Expense_ID = (String)row["Expense_ID_CREDIT"];
                            }
                            else {
                                ledger.Expense_ID = (String)row["Expense_ID_DEBIT"];
                            }
                            if (row["Job_ID_CREDIT"].ToString() != string.Empty) {
                                ledger.Job_ID = (String)row["Job_ID_CREDIT"];
                            }
                            else {
                                ledger.Job_ID = (String)row["Job_ID_DEBIT"];
                            }
                            ledger.Chapter_ID = (String)row["CHAPTER_ID"];
                            ledger.Capital_Source_ID = (String)row["CAPITAL_SOURCE_ID"];
                            if (row["Item_ID_CREDIT"].ToString() != string.Empty) {
                                ledger.Item_ID = (String)row["Item_ID_CREDIT"];
                            }
                            else {
                                ledger.Item_ID = (String)row["Item_ID_DEBIT"];
                            }
                            this.mLedgerManager.Add(ledger.Copy());
                        }

                        // INTEREST
                        if (row["INTEREST_ACCOUNT_ID_DEBIT"].ToString() != string.Empty && row["INTEREST_ACCOUNT_ID_CREDIT"].ToString() != string.Empty) {
                            ledger.Amount = (decimal)row["interest_amount"];
                            ledger.Amount_Orig = (decimal)row["interest_amount_orig"];
                            ledger.Amount_Extra = (decimal)row["interest_amount"];
                            ledger.Quantity = Convert.ToDecimal(row["num_days"]);
                            ledger.Unit_Price = Convert.ToDecimal(row["interest_rate"]);
                            ledger.Unit_Price_Orig = Convert.ToDecimal(row["interest_rate"]);
                            ledger.Exchange_Rate_Cost = 0;
                            ledger.Amount_Cost = 0;

                            ledger.Debit_Credit = DebitCredit.DEB;

                            ledger.Account_ID = (String)row["INTEREST_ACCOUNT_ID_DEBIT"];
                            ledger.Account_ID_Contra = (String)row["INTEREST_ACCOUNT_ID_CREDIT"];
                            // Both interest entries prefer the debit-side codes and fall back to
                            // credit, unlike the main credit entry.
                            if (row["Pr_Detail_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                            }
                            else {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                            }
                            if (row["Expense_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Expense_ID = (String)row["Expense_ID_DEBIT"];
                            }
                            else {
                                ledger.Expense_ID = (String)row["Expense_ID_CREDIT"];
                            }
                            if (row["Job_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Job_ID = (String)row["Job_ID_DEBIT"];
                            }
                            else {
                                ledger.Job_ID = (String)row["Job_ID_CREDIT"];
                            }
                            if (row["Item_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Item_ID = (String)row["Item_ID_DEBIT"];
                            }
                            else {
                                ledger.Item_ID = (String)row["Item_ID_CREDIT"];
                            }
                            this.mLedgerManager.Add(ledger.Copy());

                            // Reverses account and contra for the credit half of the interest
                            // pair.
                            ledger.Debit_Credit = DebitCredit.CRD;
                            ledger.Account_ID = (String)row["INTEREST_ACCOUNT_ID_CREDIT"];
                            ledger.Account_ID_Contra = (String)row["INTEREST_ACCOUNT_ID_DEBIT"];
                            if (row["Pr_Detail_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                            }
                            else {
                                ledger.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                            }
                            if (row["Expense_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Expense_ID = (String)row["Expense_ID_DEBIT"];
                            }
                            else {
                                ledger.Expense_ID = (String)row["Expense_ID_CREDIT"];
                            }
                            if (row["Job_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Job_ID = (String)row["Job_ID_DEBIT"];
                            }
                            else {
                                ledger.Job_ID = (String)row["Job_ID_CREDIT"];
                            }
                            if (row["Item_ID_DEBIT"].ToString() != string.Empty) {
                                ledger.Item_ID = (String)row["Item_ID_DEBIT"];
                            }
                            else {
                                ledger.Item_ID = (String)row["Item_ID_CREDIT"];
                            }
                            this.mLedgerManager.Add(ledger.Copy());
                        }
                    }
                }

                // Old entries of a saved voucher are removed in the same transaction before
                // Update, so re-saving never doubles the ledger.
                if (rowMaster.RowState != DataRowState.Added) {
                    this.mLedgerManager.RemoveAll((String)rowMaster["Tran_ID"], rowMaster["pr_key"], tran);
                }
                this.mLedgerManager.Update(tran);
            }
            else {
                // A deleted header leaves only removal, keyed by the Original tran id and key; a
                // voucher that was never saved has nothing to remove.
                if (rowMaster.RowState != DataRowState.Added) {
                    this.mLedgerManager.RemoveAll((String)rowMaster["Tran_ID", DataRowVersion.Original], rowMaster["pr_key", DataRowVersion.Original], tran);
                }
            }
        }

        /// <summary>
        /// Replaces the header's extra rate with the one Dm_Exchange_Rate_Extra returns for the
        /// date, then recomputes AMOUNT_EXTRA on every line. Nothing happens when the header row is
        /// not valid.
        /// </summary>
        public void SetExchangeRateExtra(DateTime date) {
            if (this.voucher.IsValidRow(0)) {
                this.voucher.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, date);
                this.SetExtraValue();
            }
        }

        /// <summary>
        /// After the base edit ends, header values are pushed down to the lines. A non-empty
        /// REFERENCE_NO is copied to every line, and in header-currency mode so are currency, rate
        /// and extra rate. The status is then forced to DRAFT when the DataSet has pending changes,
        /// DRAFT_STATUS_ON_NEW is on, and CheckSecurityInvisible for the approve function returns
        /// false for this organization.
        /// </summary>
        public override void EndEdit() {
            base.EndEdit();

            if (this.voucher.IsValidRow(0)) {
                if (this.voucher.DataTable.Rows[0]["REFERENCE_NO"].ToString() != string.Empty) {
                    this.voucher_detail.SetAllRow("REFERENCE_NO", this.voucher.DataTable.Rows[0]["REFERENCE_NO"]);
                }

                if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                    this.voucher_detail.SetAllRow("CURRENCY_ID", this.voucher.GetValue("CURRENCY_ID"));
                    this.voucher_detail.SetAllRow("EXCHANGE_RATE", this.voucher.GetValue("EXCHANGE_RATE"));
                    this.voucher_detail.SetAllRow("EXCHANGE_RATE_EXTRA", this.voucher.GetValue("EXCHANGE_RATE_EXTRA"));
                }

                // GetChanges covers every table in the DataSet, which is why the formula tables
                // accept their own rewrites.
                if (this.DataSet.GetChanges() != null && (Boolean)this.GetConfigValue("DRAFT_STATUS_ON_NEW") && !this.GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID())) {
                    voucher.SetValue("STATUS", "DRAFT");
                }
            }
        }

        /// <summary>
        /// With a payment manager attached, empty lines are kept, since the payment ledger objects
        /// are built from detail row 0.
        /// </summary>
        public override void RemoveEmptyRows() {
            if (this.SalePaymentManager == null && this.PurchasePaymentManager == null) {
                this.voucher_detail.RemoveEmptyRows();
            }
        }

        #endregion UpdateData

        #region Payment

        /// <summary>
        /// Builds the credit-side ledger object the sale payment manager uses, from header row 0
        /// and detail row 0 only. If both rows are valid, current values are used. If both are
        /// deleted, Original values are used so the payments of the removed line can still be
        /// found. Otherwise the result is null.
        /// </summary>
        public LedgerObject GetPaymentLedgerObject() {
            LedgerObject ledgerObject = null;
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0)) {
                ledgerObject = new LedgerObject();
                DataRow rowMaster = this.voucher.DataTable.Rows[0];
                DataRow row = this.voucher_detail.DataTable.Rows[0];

                ledgerObject.Pr_Key = (Guid)rowMaster["pr_key"];
                ledgerObject.Pr_Key_Detail = (Guid)row["pr_key"];
                ledgerObject.Pos_Shift_Pr_Key = (Guid)rowMaster["Pos_Shift_Pr_Key"];
                ledgerObject.Organization_ID = (String)rowMaster["Organization_ID"];
                ledgerObject.Tran_ID = (String)rowMaster["Tran_ID"];
                ledgerObject.Tran_Date = (DateTime)rowMaster["Tran_Date"];
                ledgerObject.Tran_No = (String)rowMaster["Tran_No"];
                ledgerObject.Reference_No = (String)row["Reference_No"];
                ledgerObject.Reference_Amount = (Decimal)row["Reference_Amount"];
                ledgerObject.Contract_No = (String)rowMaster["Contract_No"];
                ledgerObject.Contract_Date = (DateTime)rowMaster["Contract_Date"];
                ledgerObject.Payment_Method_Id = (String)rowMaster["Payment_Method_Id"];
                ledgerObject.Payment_Term_Id = (String)rowMaster["Payment_Term_Id"];
                if (rowMaster["PAYMENT_DATE"] != DBNull.Value) {
                    ledgerObject.Payment_Date = (DateTime)rowMaster["Payment_Date"];
                }
                ledgerObject.Contact_Person = (String)rowMaster["Contact_Person"];
                ledgerObject.Address = (String)rowMaster["Address"];
                ledgerObject.Comments = (String)rowMaster["Comments"];

                ledgerObject.Description = (String)row["Description"];
                ledgerObject.Description_Uls = (String)row["Description_Uls"];
                ledgerObject.Currency_ID = (String)row["Currency_ID"];
                ledgerObject.Exchange_Rate = (Decimal)row["Exchange_Rate"];
                ledgerObject.Exchange_Rate_Extra = (Decimal)row["Exchange_Rate_Extra"];
                ledgerObject.Amount = (Decimal)row["amount"];
                // For a main-currency line, Amount_Orig is taken from AMOUNT, so both figures
                // agree even if AMOUNT_ORIG was never synced.
                if (ledgerObject.Currency_ID == this.GARRERIAMain.MainCurrency) {
                    ledgerObject.Amount_Orig = (Decimal)row["amount"];
                }
                else {
                    ledgerObject.Amount_Orig = (Decimal)row["amount_orig"];
                }
                ledgerObject.Amount_Extra = (Decimal)row["amount_extra"];
                ledgerObject.Quantity = (Decimal)row["Quantity"];
                ledgerObject.Unit_Price = (Decimal)row["Unit_Price"];
                ledgerObject.Unit_Price_Orig = (Decimal)row["Unit_Price_Orig"];

                // Credit side: the credit account with the debit account as contra, and analysis
                // codes preferring credit values.
                ledgerObject.Debit_Credit = DebitCredit.CRD;

                ledgerObject.Account_ID = (String)row["ACCOUNT_ID_CREDIT"];
                ledgerObject.Account_ID_Contra = (String)row["ACCOUNT_ID_DEBIT"];
                if (row["Pr_Detail_ID_CREDIT"].ToString() != string.Empty) {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                }
                else {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                }
                if (row["Expense_ID_CREDIT"].ToString() != string.Empty) {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_CREDIT"];
                }
                else {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_DEBIT"];
                }
                if (row["Job_ID_CREDIT"].ToString() != string.Empty) {
                    ledgerObject.Job_ID = (String)row["Job_ID_CREDIT"];
                }
                else {
                    ledgerObject.Job_ID = (String)row["Job_ID_DEBIT"];
                }
                if (row["Item_ID_CREDIT"].ToString() != string.Empty) {
                    ledgerObject.Item_ID = (String)row["Item_ID_CREDIT"];
                }
                else {
                    ledgerObject.Item_ID = (String)row["Item_ID_DEBIT"];
                }
            }
            else if (this.voucher.DataTable.Rows.Count > 0
                && this.voucher.DataTable.Rows[0].RowState == DataRowState.Deleted
                && this.voucher_detail.DataTable.Rows.Count > 0
                && this.voucher_detail.DataTable.Rows[0].RowState == DataRowState.Deleted) {
                // Deleted rows expose only the Original version, so every field is read from it,
                // including the currency used for the Amount_Orig choice.
                ledgerObject = new LedgerObject();
                DataRow rowMaster = this.voucher.DataTable.Rows[0];
                DataRow row = this.voucher_detail.DataTable.Rows[0];

                ledgerObject.Pr_Key = (Guid)rowMaster["pr_key", DataRowVersion.
                       Original];
                ledgerObject.Pr_Key_Detail = (Guid)row["pr_key", DataRowVersion.
                    Original];
                ledgerObject.Pos_Shift_Pr_Key = (Guid)rowMaster["Pos_Shift_Pr_Key", DataRowVersion.
                    Original];
                ledgerObject.Organization_ID = (String)rowMaster["Organization_ID", DataRowVersion.
                    Original];
                ledgerObject.Tran_ID = (String)rowMaster["Tran_ID", DataRowVersion.
                    Original];
                ledgerObject.Tran_Date = (DateTime)rowMaster["Tran_Date", DataRowVersion.
                    Original];
                ledgerObject.Tran_No = (String)rowMaster["Tran_No", DataRowVersion.
                    Original];
                ledgerObject.Reference_No = (String)row["Reference_No", DataRowVersion.
                    Original];
                ledgerObject.Reference_Amount = (Decimal)row["Reference_Amount", DataRowVersion.Original];
                ledgerObject.Contract_No = (String)rowMaster["Contract_No", DataRowVersion.
                    Original];
                ledgerObject.Contract_Date = (DateTime)rowMaster["Contract_Date", DataRowVersion.
                    Original];
                ledgerObject.Payment_Method_Id = (String)rowMaster["Payment_Method_Id", DataRowVersion.
                    Original];
                ledgerObject.Payment_Term_Id = (String)rowMaster["Payment_Term_Id", DataRowVersion.
                    Original];
                if (rowMaster["PAYMENT_DATE", DataRowVersion.Original] != DBNull.Value) {
                    ledgerObject.Payment_Date = (DateTime)rowMaster["Payment_Date", DataRowVersion.
                        Original];
                }
                ledgerObject.Contact_Person = (String)rowMaster["Contact_Person", DataRowVersion.
                    Original];
                ledgerObject.Address = (String)rowMaster["Address", DataRowVersion.
                    Original];
                ledgerObject.Comments = (String)rowMaster["Comments", DataRowVersion.
                    Original];

                ledgerObject.Description = (String)row["Description", DataRowVersion.
                    Original];
                ledgerObject.Description_Uls = (String)row["Description_Uls", DataRowVersion.
                    Original];
                ledgerObject.Currency_ID = (String)row["Currency_ID", DataRowVersion.
                    Original];
                ledgerObject.Exchange_Rate = (Decimal)row["Exchange_Rate", DataRowVersion.
                    Original];
                ledgerObject.Exchange_Rate_Extra = (Decimal)row["Exchange_Rate_Extra", DataRowVersion.
                    Original];
                ledgerObject.Amount = (Decimal)row["amount", DataRowVersion.
                    Original];
                if (ledgerObject.Currency_ID == this.GARRERIAMain.MainCurrency) {
                    ledgerObject.Amount_Orig = (Decimal)row["amount", DataRowVersion.Original];
                }
                else {
                    ledgerObject.Amount_Orig = (Decimal)row["amount_orig", DataRowVersion.Original];
                }
                ledgerObject.Amount_Extra = (Decimal)row["amount_extra", DataRowVersion.
                    Original];
                ledgerObject.Quantity = (Decimal)row["Quantity", DataRowVersion.
                    Original];
                ledgerObject.Unit_Price = (Decimal)row["Unit_Price", DataRowVersion.
                    Original];
                ledgerObject.Unit_Price_Orig = (Decimal)row["Unit_Price_Orig", DataRowVersion.Original];

                ledgerObject.Debit_Credit = DebitCredit.CRD;

                ledgerObject.Account_ID = (String)row["ACCOUNT_ID_CREDIT", DataRowVersion.
                    Original];
                ledgerObject.Account_ID_Contra = (String)row["ACCOUNT_ID_DEBIT", DataRowVersion.
                    Original];
                if (row["Pr_Detail_ID_CREDIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT", DataRowVersion.
                       Original];
                }
                if (row["Expense_ID_CREDIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_CREDIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_DEBIT", DataRowVersion.
                       Original];
                }
                if (row["Job_ID_CREDIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Job_ID = (String)row["Job_ID_CREDIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Job_ID = (String)row["Job_ID_DEBIT", DataRowVersion.
                       Original];
                }
                if (row["Item_ID_CREDIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Item_ID = (String)row["Item_ID_CREDIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Item_ID = (String)row["Item_ID_DEBIT", DataRowVersion.
                       Original];
                }
            }
            return ledgerObject;
        }

        /// <summary>
        /// Debit-side counterpart used for purchase payments. The current-value branch also
        /// requires the detail table to hold exactly one row, deleted rows included. The deleted
        /// branch reads Original values from row 0 without that count check. Otherwise the result
        /// is null.
        /// </summary>
        public LedgerObject GetPurchasePaymentLedgerObject() {
            LedgerObject ledgerObject = null;
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0) && this.voucher_detail.DataTable.Rows.Count == 1) {
                ledgerObject = new LedgerObject();
                DataRow rowMaster = this.voucher.DataTable.Rows[0];
                DataRow row = this.voucher_detail.DataTable.Rows[0];

                ledgerObject.Pr_Key = (Guid)rowMaster["pr_key"];
                ledgerObject.Pr_Key_Detail = (Guid)row["pr_key"];
                ledgerObject.Pos_Shift_Pr_Key = (Guid)rowMaster["Pos_Shift_Pr_Key"];
                ledgerObject.Organization_ID = (String)rowMaster["Organization_ID"];
                ledgerObject.Tran_ID = (String)rowMaster["Tran_ID"];
                ledgerObject.Tran_Date = (DateTime)rowMaster["Tran_Date"];
                ledgerObject.Tran_No = (String)rowMaster["Tran_No"];
                ledgerObject.Reference_No = (String)row["Reference_No"];
                ledgerObject.Reference_Amount = (Decimal)row["Reference_Amount"];
                ledgerObject.Contract_No = (String)rowMaster["Contract_No"];
                ledgerObject.Contract_Date = (DateTime)rowMaster["Contract_Date"];
                ledgerObject.Payment_Method_Id = (String)rowMaster["Payment_Method_Id"];
                ledgerObject.Payment_Term_Id = (String)rowMaster["Payment_Term_Id"];
                if (rowMaster["PAYMENT_DATE"] != DBNull.Value) {
                    ledgerObject.Payment_Date = (DateTime)rowMaster["Payment_Date"];
                }
                ledgerObject.Contact_Person = (String)rowMaster["Contact_Person"];
                ledgerObject.Address = (String)rowMaster["Address"];
                ledgerObject.Comments = (String)rowMaster["Comments"];

                ledgerObject.Description = (String)row["Description"];
                ledgerObject.Description_Uls = (String)row["Description_Uls"];
                ledgerObject.Currency_ID = (String)row["Currency_ID"];
                ledgerObject.Exchange_Rate = (Decimal)row["Exchange_Rate"];
                ledgerObject.Exchange_Rate_Extra = (Decimal)row["Exchange_Rate_Extra"];
                ledgerObject.Amount = (Decimal)row["amount"];
                if (ledgerObject.Currency_ID == this.GARRERIAMain.MainCurrency) {
                    ledgerObject.Amount_Orig = (Decimal)row["amount"];
                }
                else {
                    ledgerObject.Amount_Orig = (Decimal)row["amount_orig"];
                }
                ledgerObject.Amount_Extra = (Decimal)row["amount_extra"];
                ledgerObject.Quantity = (Decimal)row["Quantity"];
                ledgerObject.Unit_Price = (Decimal)row["Unit_Price"];
                ledgerObject.Unit_Price_Orig = (Decimal)row["Unit_Price_Orig"];

                // Debit side: the debit account with the credit account as contra, and analysis
                // codes preferring debit values.
                ledgerObject.Debit_Credit = DebitCredit.DEB;

                ledgerObject.Account_ID = (String)row["ACCOUNT_ID_DEBIT"];
                ledgerObject.Account_ID_Contra = (String)row["ACCOUNT_ID_CREDIT"];
                if (row["Pr_Detail_ID_DEBIT"].ToString() != string.Empty) {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT"];
                }
                else {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT"];
                }
                if (row["Expense_ID_DEBIT"].ToString() != string.Empty) {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_DEBIT"];
                }
                else {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_CREDIT"];
                }
                if (row["Job_ID_DEBIT"].ToString() != string.Empty) {
                    ledgerObject.Job_ID = (String)row["Job_ID_DEBIT"];
                }
                else {
                    ledgerObject.Job_ID = (String)row["Job_ID_CREDIT"];
                }
                if (row["Item_ID_DEBIT"].ToString() != string.Empty) {
                    ledgerObject.Item_ID = (String)row["Item_ID_DEBIT"];
                }
                else {
                    ledgerObject.Item_ID = (String)row["Item_ID_CREDIT"];
                }
            }
            else if (this.voucher.DataTable.Rows.Count > 0
                && this.voucher.DataTable.Rows[0].RowState == DataRowState.Deleted
                && this.voucher_detail.DataTable.Rows.Count > 0
                && this.voucher_detail.DataTable.Rows[0].RowState == DataRowState.Deleted) {
                ledgerObject = new LedgerObject();
                DataRow rowMaster = this.voucher.DataTable.Rows[0];
                DataRow row = this.voucher_detail.DataTable.Rows[0];

                ledgerObject.Pr_Key = (Guid)rowMaster["pr_key", DataRowVersion.
                       Original];
                ledgerObject.Pr_Key_Detail = (Guid)row["pr_key", DataRowVersion.
                    Original];
                ledgerObject.Pos_Shift_Pr_Key = (Guid)rowMaster["Pos_Shift_Pr_Key", DataRowVersion.
                    Original];
                ledgerObject.Organization_ID = (String)rowMaster["Organization_ID", DataRowVersion.
                    Original];
                ledgerObject.Tran_ID = (String)rowMaster["Tran_ID", DataRowVersion.
                    Original];
                ledgerObject.Tran_Date = (DateTime)rowMaster["Tran_Date", DataRowVersion.
                    Original];
                ledgerObject.Tran_No = (String)rowMaster["Tran_No", DataRowVersion.
                    Original];
                ledgerObject.Reference_No = (String)row["Reference_No", DataRowVersion.
                    Original];
                ledgerObject.Reference_Amount = (Decimal)row["Reference_Amount", DataRowVersion.Original];
                ledgerObject.Contract_No = (String)rowMaster["Contract_No", DataRowVersion.
                    Original];
                ledgerObject.Contract_Date = (DateTime)rowMaster["Contract_Date", DataRowVersion.
                    Original];
                ledgerObject.Payment_Method_Id = (String)rowMaster["Payment_Method_Id", DataRowVersion.
                    Original];
                ledgerObject.Payment_Term_Id = (String)rowMaster["Payment_Term_Id", DataRowVersion.
                    Original];
                if (rowMaster["PAYMENT_DATE", DataRowVersion.Original] != DBNull.Value) {
                    ledgerObject.Payment_Date = (DateTime)rowMaster["Payment_Date", DataRowVersion.
                        Original];
                }
                ledgerObject.Contact_Person = (String)rowMaster["Contact_Person", DataRowVersion.
                    Original];
                ledgerObject.Address = (String)rowMaster["Address", DataRowVersion.
                    Original];
                ledgerObject.Comments = (String)rowMaster["Comments", DataRowVersion.
                    Original];

                ledgerObject.Description = (String)row["Description", DataRowVersion.
                    Original];
                ledgerObject.Description_Uls = (String)row["Description_Uls", DataRowVersion.
                    Original];
                ledgerObject.Currency_ID = (String)row["Currency_ID", DataRowVersion.
                    Original];
                ledgerObject.Exchange_Rate = (Decimal)row["Exchange_Rate", DataRowVersion.
                    Original];
                ledgerObject.Exchange_Rate_Extra = (Decimal)row["Exchange_Rate_Extra", DataRowVersion.
                    Original];
                ledgerObject.Amount = (Decimal)row["amount", DataRowVersion.
                    Original];
                if (ledgerObject.Currency_ID == this.GARRERIAMain.MainCurrency) {
                    ledgerObject.Amount_Orig = (Decimal)row["amount", DataRowVersion.Original];
                }
                else {
                    ledgerObject.Amount_Orig = (Decimal)row["amount_orig", DataRowVersion.Original];
                }
                ledgerObject.Amount_Extra = (Decimal)row["amount_extra", DataRowVersion.
                    Original];
                ledgerObject.Quantity = (Decimal)row["Quantity", DataRowVersion.
                    Original];
                ledgerObject.Unit_Price = (Decimal)row["Unit_Price", DataRowVersion.
                    Original];
                ledgerObject.Unit_Price_Orig = (Decimal)row["Unit_Price_Orig", DataRowVersion.Original];

                ledgerObject.Debit_Credit = DebitCredit.DEB;

                ledgerObject.Account_ID = (String)row["ACCOUNT_ID_DEBIT", DataRowVersion.
                    Original];
                ledgerObject.Account_ID_Contra = (String)row["ACCOUNT_ID_CREDIT", DataRowVersion.
                    Original];
                if (row["Pr_Detail_ID_DEBIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_DEBIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Pr_Detail_ID = (String)row["Pr_Detail_ID_CREDIT", DataRowVersion.
                       Original];
                }
                if (row["Expense_ID_DEBIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_DEBIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Expense_ID = (String)row["Expense_ID_CREDIT", DataRowVersion.
                       Original];
                }
                if (row["Job_ID_DEBIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Job_ID = (String)row["Job_ID_DEBIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Job_ID = (String)row["Job_ID_CREDIT", DataRowVersion.
                       Original];
                }
                if (row["Item_ID_DEBIT", DataRowVersion.
                    Original].ToString() != string.Empty) {
                    ledgerObject.Item_ID = (String)row["Item_ID_DEBIT", DataRowVersion.
                        Original];
                }
                else {
                    ledgerObject.Item_ID = (String)row["Item_ID_CREDIT", DataRowVersion.
                       Original];
                }
            }
            return ledgerObject;
        }


        /// <summary>
        /// Creates the sale payment manager from the current first line. The ledger object may be
        /// null when the rows are not yet valid.
        /// </summary>
        public void LoadSalePayment() {
            this.SalePaymentManager = new SalePaymentManager(this.GARRERIAMain, this.GetPaymentLedgerObject(), null);
        }

        /// <summary>
        /// Refreshes the sale payment manager's ledger object and reloads its unpaid list. It does
        /// nothing without valid header and first line or without an attached manager. With both
        /// rows valid, GetPaymentLedgerObject returns a non-null object.
        /// </summary>
        public void ReloadSalePayment() {
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0)) {

                if (this.SalePaymentManager != null) {
                    Object ledgerObject = this.GetPaymentLedgerObject();
                    if (ledgerObject != null) {
                        this.GARRERIAMain.ExceptionManager.LogError("a");
                        this.SalePaymentManager.LedgerObject = (LedgerObject)ledgerObject;
                        this.GARRERIAMain.ExceptionManager.LogError("b");
                        this.SalePaymentManager.ReLoadUnpaidData();

                    }
                    else {
                        GARRERIAMessageBox.ShowErrorMessage("null");
                    }
                }
            }
        }

        /// <summary>
        /// Assigning COMMENTS to itself and ending the edit marks the header row Modified, so the
        /// voucher counts as changed even when only payments are filled. The ledger object is
        /// refreshed before the payments are cleared, checked and filled, in that order.
        /// SalePaymentManager must already exist.
        /// </summary>
        public void FillPayment() {
            if (this.voucher_detail.IsValidRow(0)) {
                this.voucher.DataTable.Rows[0]["COMMENTS"] = this.voucher.DataTable.Rows[0]["COMMENTS"];

                this.voucher.DataTable.Rows[0].EndEdit();
                this.SalePaymentManager.LedgerObject = this.GetPaymentLedgerObject();
                this.SalePaymentManager.ClearPayment();
                this.SalePaymentManager.CheckPaymentValid();
                this.SalePaymentManager.FillPayment();
            }
        }

        /// <summary>
        /// Uses the same self-assignment to mark the header row Modified without changing any
        /// value, when the first line is valid.
        /// </summary>
        public void EnableEdit() {
            if (this.voucher_detail.IsValidRow(0)) {
                this.voucher.DataTable.Rows[0]["COMMENTS"] = this.voucher.DataTable.Rows[0]["COMMENTS"];

                this.voucher.DataTable.Rows[0].EndEdit();
            }
        }
        #endregion Payment

        #region Purchase Payment

        /// <summary>
        /// Purchase counterpart of LoadSalePayment, using the debit-side ledger object.
        /// </summary>
        public void LoadPurchasePayment() {
            this.PurchasePaymentManager = new PurchasePaymentManager(this.GARRERIAMain, GetPurchasePaymentLedgerObject(), null);
        }

        /// <summary>
        /// Requires LoadPurchasePayment to have run, since the manager is used without a null
        /// check.
        /// </summary>
        public void ReloadPurchasePayment() {
            this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
            this.PurchasePaymentManager.ReLoadUnpaidData();
        }

        /// <summary>
        /// Same Modified trick and clear, check, fill order as FillPayment, for purchases. It has
        /// no row-validity guard, so header row 0 must exist.
        /// </summary>
        public void FillPurchasePayment() {
            this.voucher.DataTable.Rows[0]["COMMENTS"] = this.voucher.DataTable.Rows[0]["COMMENTS"];

            this.voucher.DataTable.Rows[0].EndEdit();
            this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
            this.PurchasePaymentManager.ClearPayment();
            this.PurchasePaymentManager.CheckPaymentValid();
            this.PurchasePaymentManager.FillPayment();
        }
        #endregion Purchase Payment

        #region Others

        /// <summary>
        /// Derives the transaction type from the header ACCOUNT_ID's account type and side. Cash
        /// gives PT for DEB and PC otherwise; bank gives GBC for DEB and GBN otherwise. The result
        /// is also stored in TranId without calling ChangeTranId. A missing header, an unknown
        /// account or another account type returns an empty string and leaves TranId unchanged.
        /// </summary>
        public String GetTranId(String debitcredit) {
            if (this.voucher.IsValidRow(0)) {
                String accountid = this.voucher.DataTable.Rows[0]["ACCOUNT_ID"].ToString();

                DataRow row = this.GetDm("DM_ACCOUNT").Rows.Find(accountid);
                if (row != null) {
                    String ret;

                    if (row["ACCOUNT_TYPE_ID"].ToString() == AccountType.CASH) {
                        if (debitcredit == DebitCredit.DEB) {
                            ret = TranIDType.PT;
                        }
                        else {
                            ret = TranIDType.PC;
                        }
                    }
                    else if (row["ACCOUNT_TYPE_ID"].ToString() == AccountType.BANK) {
                        if (debitcredit == DebitCredit.DEB) {
                            ret = TranIDType.GBC;
                        }
                        else {
                            ret = TranIDType.GBN;
                        }
                    }
                    else {
                        return string.Empty;
                    }
                    this.TranId = ret;
                    return ret;
                }
                else {
                    return string.Empty;
                }
            }
            else {
                return string.Empty;
            }
        }

        /// <summary>
        /// After the base load, budget columns are filled, then each attached payment manager is
        /// rebuilt from the loaded lines and reloads its payments for the line's account.
        /// </summary>
        public override void LoadRecordWithPrkey(object key) {
            base.LoadRecordWithPrkey(key);
            this.LoadBudget();
            if (this.SalePaymentManager != null) {
                this.SalePaymentManager.LedgerObject = this.GetPaymentLedgerObject();
                this.SalePaymentManager.Sale_Payment.Account_ID = this.SalePaymentManager.LedgerObject.Account_ID;
                this.SalePaymentManager.Sale_Payment.LoadData();
            }
            if (this.PurchasePaymentManager != null) {
                this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
                this.PurchasePaymentManager.Purchase_Payment.Account_ID = this.PurchasePaymentManager.LedgerObject.Account_ID;
                this.PurchasePaymentManager.Purchase_Payment.LoadData();
            }
        }

        /// <summary>
        /// After the base restore, each payment list is restored and its ledger object rebuilt from
        /// the restored rows.
        /// </summary>
        public override void RestoreData() {
            base.RestoreData();

            if (this.SalePaymentManager != null) {
                this.SalePaymentManager.Sale_Payment.Restore();
                this.SalePaymentManager.LedgerObject = this.GetPaymentLedgerObject();
            }
            if (this.PurchasePaymentManager != null) {
                this.PurchasePaymentManager.Purchase_Payment.Restore();
                this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
            }
        }

        /// <summary>
        /// Deletes the whole voucher. Edits are ended first, then the header key and every line key
        /// are collected, since deleted rows later expose keys only as Original values. All objects
        /// and payment lists are deleted and saved. Afterwards the ledger objects are refreshed,
        /// and when a header key was found, VAT transactions and the TRAN_ID_CLTG ledger entries of
        /// each line are removed. Any failure restores the in-memory data before the error is
        /// passed on.
        /// </summary>
        public override void DeleteData() {
            try {
                this.EndEdit();

                Guid vatKeyRemove = Guid.Empty;
                List<Guid> ledgerKeyRemove = new List<Guid>();

                // vatKeyRemove stays Guid.Empty when the header is not valid, which skips the VAT
                // and ledger cleanup below.
                if (this.voucher.IsValidRow(0)) {
                    vatKeyRemove = (Guid)this.voucher.GetValue("PR_KEY");
                }

                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    if (row.RowState == DataRowState.Deleted) {
                        ledgerKeyRemove.Add((Guid)row["PR_KEY", DataRowVersion.Original]);
                    }
                    else {
                        ledgerKeyRemove.Add((Guid)row["PR_KEY"]);
                    }
                }

                foreach (ObjectBase objectBase in this.ObjectList) {
                    objectBase.DeleteAll();
                }
                if (this.SalePaymentManager != null) {
                    this.SalePaymentManager.Sale_Payment.DeleteAll();
                }

                if (this.PurchasePaymentManager != null) {
                    this.PurchasePaymentManager.Purchase_Payment.DeleteAll();
                }
                // Saving now runs the normal delete path, including the ledger removal in
                // CreateLedger and the contract cleanup.
                this.UpdateData();

                if (this.SalePaymentManager != null) {
                    this.SalePaymentManager.LedgerObject = this.GetPaymentLedgerObject();
                }

                if (this.PurchasePaymentManager != null) {
                    this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
                }

                // VAT rows are tied to the header key and current TranId.
                if (vatKeyRemove != Guid.Empty) {
                    Vat_Transaction vat_Transaction = new Vat_Transaction(this.GARRERIAMain, true);
                    vat_Transaction.RemoveAll(this.TranId, vatKeyRemove);
                    vat_Transaction.UpdateData();

                    if (this.mLedgerManager == null) {
                        this.mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), null, this.GetDm("DM_ACCOUNT"));
                    }

                    // Each line's key removes the ledger entries filed under the TRAN_ID_CLTG tran
                    // id.
                    foreach (Guid key in ledgerKeyRemove) {
                        this.mLedgerManager.RemoveAll(this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTG").ToString(), key);
                    }
                }
            }
            catch (GARRERIAException) {
                // Errors of the application's own exception type pass through unchanged after the
                // restore.
                RestoreData();
                throw;
            }
            catch (Exception ex) {
                // Other exceptions are wrapped so callers see one exception type.
                RestoreData();
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// After the base clear, payment lists are emptied and the ledger objects rebuilt, which
        /// with no valid rows gives null.
        /// </summary>
        public override void ClearData() {
            base.ClearData();

            if (this.SalePaymentManager != null) {
                this.SalePaymentManager.Sale_Payment.Clear();
                this.SalePaymentManager.LedgerObject = this.GetPaymentLedgerObject();
            }

            if (this.PurchasePaymentManager != null) {
                this.PurchasePaymentManager.Purchase_Payment.Clear();
                this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
            }
        }

        public DataRow GetAmountRow() {
            return this.voucher_detail.GetAmountRow();
        }

        public DataRow GetVatRow() {
            return this.voucher_detail.GetVatRow();
        }

        /// <summary>
        /// After the base adds a new record, the header ACCOUNT_ID defaults from the configured
        /// account for the voucher's side, DEB from ACCOUNT_ID_DEBIT and CRD from
        /// ACCOUNT_ID_CREDIT. Detail row 0 then receives both configured accounts unless a copy is
        /// in progress. For example, DEB with ACCOUNT_ID_DEBIT 111 puts 111 on the header and on
        /// the first line's debit account.
        /// </summary>
        public override void AddNewData() {
            base.AddNewData();

            if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.DEB
                && this.GetConfigValue("ACCOUNT_ID_DEBIT").ToString() != string.Empty) {
                this.voucher.SetValue(0, "ACCOUNT_ID", this.GetConfigValue("ACCOUNT_ID_DEBIT"));
            }
            else if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD
               && this.GetConfigValue("ACCOUNT_ID_CREDIT").ToString() != string.Empty) {
                this.voucher.SetValue(0, "ACCOUNT_ID", this.GetConfigValue("ACCOUNT_ID_CREDIT"));
            }

            if (this.GetConfigValue("ACCOUNT_ID_DEBIT").ToString() != string.Empty && !isCopy) {
                this.voucher_detail.SetValue(0, "ACCOUNT_ID_DEBIT", this.GetConfigValue("ACCOUNT_ID_DEBIT"));
            }
            if (this.GetConfigValue("ACCOUNT_ID_CREDIT").ToString() != string.Empty && !isCopy) {
                this.voucher_detail.SetValue(0, "ACCOUNT_ID_CREDIT", this.GetConfigValue("ACCOUNT_ID_CREDIT"));
            }
        }

        /// <summary>
        /// Each new line gets the configured default accounts the same way. EndEdit commits them
        /// before the row is returned.
        /// </summary>
        public override DataRow AddNewDetail(Int32 detailID, DataRow r) {
            DataRow row = base.AddNewDetail(detailID, r);

            if (this.GetConfigValue("ACCOUNT_ID_DEBIT").ToString() != string.Empty && !isCopy) {
                this.voucher_detail.SetValue(row, "ACCOUNT_ID_DEBIT", this.GetConfigValue("ACCOUNT_ID_DEBIT"));
            }
            if (this.GetConfigValue("ACCOUNT_ID_CREDIT").ToString() != string.Empty && !isCopy) {
                this.voucher_detail.SetValue(row, "ACCOUNT_ID_CREDIT", this.GetConfigValue("ACCOUNT_ID_CREDIT"));
            }

            row.EndEdit();

            return row;
        }

        /// <summary>
        /// True as soon as one valid row, header rows with CURRENCY_HEADER or lines without it, has
        /// a currency other than the main one. It chooses the formula set in
        /// ColumnValueChanged(string).
        /// </summary>
        public Boolean IsForeignCurrency() {
            if ((Boolean)this.GetConfigValue("CURRENCY_HEADER")) {
                foreach (DataRow row in this.voucher.DataTable.Rows) {
                    if (this.voucher.IsValidRow(row) && row["CURRENCY_ID"].ToString() != this.GARRERIAMain.MainCurrency) {
                        return true;
                    }
                }
            }
            else {
                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    if (this.voucher_detail.IsValidRow(row) && row["CURRENCY_ID"].ToString() != this.GARRERIAMain.MainCurrency) {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// In the main currency the rate becomes 1 and base amounts are copied into the _ORIG
        /// fields. In a foreign currency the rate is looked up for the header TRAN_DATE and base
        /// amounts are recomputed from the unchanged _ORIG values. Unit prices are not touched in
        /// either case.
        /// </summary>
        public void CurrencyChanged(DataRow row) {
            if (row["CURRENCY_ID"].ToString() == this.GARRERIAMain.MainCurrency) {
                row["EXCHANGE_RATE"] = 1;
                row["AMOUNT_ORIG"] = row["AMOUNT"];
                row["INTEREST_AMOUNT_ORIG"] = row["INTEREST_AMOUNT"];
                row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                row.EndEdit();
            }
            else {
                DateTime tranDate = (DateTime)this.ObjectList[0].GetValue("TRAN_DATE");
                row["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, row["CURRENCY_ID"].ToString(), tranDate);
                row["AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_ORIG"], row["EXCHANGE_RATE"]);
                row["INTEREST_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, row["INTEREST_AMOUNT_ORIG"], row["EXCHANGE_RATE"]);
                row["TOTAL_AMOUNT"] = GARRERIA.Base.Utilities.Functions.GetAmount(this.GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], row["EXCHANGE_RATE"]);
                row.EndEdit();
            }
        }

        /// <summary>
        /// With USE_BUDGET on, fills budget columns for every line and then accepts changes on the
        /// manager, so a freshly loaded record does not start with pending edits.
        /// </summary>
        private void LoadBudget() {
            if ((Boolean)this.GetConfigValue("USE_BUDGET")) {
                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    this.GetBudgetDebit(row);
                    this.GetBudgetCredit(row);
                }
                this.AcceptChanges();
            }
        }

        /// <summary>
        /// Computes the remaining debit budget. It does nothing unless USE_BUDGET is on and
        /// TRAN_DEBIT_CREDIT is not DEB. The CA_BUDGET total for the line's debit account, job and
        /// expense is reduced by other debit postings and increased by credit postings looked up
        /// with the line's credit account, job and expense. For example, budget 1000, other debits
        /// 700 and credits 100 leave BUDGET 400.
        /// </summary>
        public void GetBudgetDebit(DataRow row) {
            if (!(Boolean)this.GetConfigValue("USE_BUDGET") || this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.DEB) {
                return;
            }

            string comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM CA_BUDGET " +
                " WHERE ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID");

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_DEBIT"].ToString());

            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            // An aggregate query returns one row even with no matches, so a missing budget is set
            // to zero by the null checks rather than by this zero branch.
            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = dt.Rows[0]["AMOUNT"];
                }
                else {
                    row["BUDGET"] = 0;
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = dt.Rows[0]["AMOUNT_EXTRA"];
                }
                else {
                    row["BUDGET_EXTRA"] = 0;
                }
            }
            else {
                row["BUDGET"] = 0;
                row["BUDGET_EXTRA"] = 0;
            }

            // Each stage commits the row edit before the next query reads BUDGET back.
            row.EndEdit();

            comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM ledger_total_view " +
                " WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID") +
                " AND PR_KEY_DETAIL <> " + this.GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");

            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_DEBIT"].ToString());
            // Excluding this line's own PR_KEY_DETAIL keeps a re-edited, already saved line from
            // counting its own posting against the budget.
            this.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_DETAIL", DbType.String, row["PR_KEY"].ToString());

            dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = (Decimal)row["BUDGET"] - (Decimal)dt.Rows[0]["AMOUNT"];
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = (Decimal)row["BUDGET_EXTRA"] - (Decimal)dt.Rows[0]["AMOUNT_EXTRA"];
                }
            }

            row.EndEdit();

            comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM ledger_total_view " +
                " WHERE DEBIT_CREDIT='CRD' AND ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID") +
                " AND PR_KEY_DETAIL <> " + this.GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");

            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_DETAIL", DbType.String, row["PR_KEY"].ToString());

            dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = (Decimal)row["BUDGET"] + (Decimal)dt.Rows[0]["AMOUNT"];
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = (Decimal)row["BUDGET_EXTRA"] + (Decimal)dt.Rows[0]["AMOUNT_EXTRA"];
                }
            }

            row.EndEdit();
        }

        /// <summary>
        /// Mirror of GetBudgetDebit for the credit side. It does nothing unless USE_BUDGET is on
        /// and TRAN_DEBIT_CREDIT is not CRD. The CA_BUDGET total for the credit account, job and
        /// expense is reduced by other credit postings and increased by debit postings looked up
        /// with the line's debit keys.
        /// </summary>
        public void GetBudgetCredit(DataRow row) {
            if (!(Boolean)this.GetConfigValue("USE_BUDGET") || this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD) {
                return;
            }

            string comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM CA_BUDGET " +
                " WHERE ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID");

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_CREDIT"].ToString());

            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = dt.Rows[0]["AMOUNT"];
                }
                else {
                    row["BUDGET"] = 0;
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = dt.Rows[0]["AMOUNT_EXTRA"];
                }
                else {
                    row["BUDGET_EXTRA"] = 0;
                }
            }
            else {
                row["BUDGET"] = 0;
                row["BUDGET_EXTRA"] = 0;
            }

            row.EndEdit();

            comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM ledger_total_view " +
                " WHERE DEBIT_CREDIT='CRD' AND ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID") +
                " AND PR_KEY_DETAIL <> " + this.GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");

            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_CREDIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_DETAIL", DbType.String, row["PR_KEY"].ToString());

            dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = (Decimal)row["BUDGET"] - (Decimal)dt.Rows[0]["AMOUNT"];
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = (Decimal)row["BUDGET_EXTRA"] - (Decimal)dt.Rows[0]["AMOUNT_EXTRA"];
                }
            }

            row.EndEdit();

            comm = "SELECT SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM ledger_total_view " +
                " WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + this.GARRERIAMain.BuildParameterName("ACCOUNT_ID") +
                " AND JOB_ID=" + this.GARRERIAMain.BuildParameterName("JOB_ID") +
                " AND EXPENSE_ID=" + this.GARRERIAMain.BuildParameterName("EXPENSE_ID") +
                " AND PR_KEY_DETAIL <> " + this.GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");

            command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "ACCOUNT_ID", DbType.String, row["ACCOUNT_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "JOB_ID", DbType.String, row["JOB_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "EXPENSE_ID", DbType.String, row["EXPENSE_ID_DEBIT"].ToString());
            this.GARRERIAMain.DbMain.AddInParameter(command, "PR_KEY_DETAIL", DbType.String, row["PR_KEY"].ToString());

            dt = this.GARRERIAMain.DbMain.LoadDataTable(command, "TMP");

            if (dt.Rows.Count > 0) {
                if (dt.Rows[0]["AMOUNT"] != DBNull.Value) {
                    row["BUDGET"] = (Decimal)row["BUDGET"] + (Decimal)dt.Rows[0]["AMOUNT"];
                }
                if (dt.Rows[0]["AMOUNT_EXTRA"] != DBNull.Value) {
                    row["BUDGET_EXTRA"] = (Decimal)row["BUDGET_EXTRA"] + (Decimal)dt.Rows[0]["AMOUNT_EXTRA"];
                }
            }

            row.EndEdit();
        }

        #endregion Others

        #region Configs

        /// <summary>
        /// Registers this voucher type's configuration defaults. DRAFT_STATUS_ON_NEW starts from
        /// the system variable of the same name, and FUTURE_DAYS_ALLOW 0 leaves the future-date
        /// check off.
        /// </summary>
        protected override void InsertDefaultConfigs() {
            this.InsertConfigValue("USE_BUDGET", DataType.BOOLEAN, false);
            this.InsertConfigValue("ALLOW_OVER_BUDGET", DataType.BOOLEAN, false);
            this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", DataType.BOOLEAN, true);
            this.InsertConfigValue("PR_DETAIL_ID_RELATED_TO_DETAIL", DataType.BOOLEAN, true);
            this.InsertConfigValue("IS_POS", DataType.BOOLEAN, false);
            this.InsertConfigValue("ACCOUNT_ID_DEBIT", DataType.STRING, string.Empty);
            this.InsertConfigValue("ACCOUNT_ID_CREDIT", DataType.STRING, string.Empty);
            this.InsertConfigValue("GROUP_PRINTING", DataType.BOOLEAN, true);
            this.InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", DataType.STRING, string.Empty);
            this.InsertConfigValue("ITEM_TYPE_ID_LIST", DataType.STRING, string.Empty);
            this.InsertConfigValue("OOB_ACCOUNT_ID", DataType.STRING, string.Empty);

            this.InsertConfigValue("DRAFT_STATUS_ON_NEW", DataType.BOOLEAN, (Boolean)this.GARRERIAMain.SystemVars.GetSystemVar("DRAFT_STATUS_ON_NEW"));
            this.InsertConfigValue("FUTURE_DAYS_ALLOW", DataType.INT, 0);
            this.InsertConfigValue("SHOW_CURRENT_BALANCE", DataType.BOOLEAN, false);
            this.InsertConfigValue("SHOW_CURRENT_BALANCE_HEADER", DataType.BOOLEAN, false);
            this.InsertConfigValue("ALLOW_CHANGE_AFTER_PAYMENT", DataType.BOOLEAN, false);
        }

        #endregion Configs

        #region Approve And Post
        /// <summary>
        /// CheckSecurity for the approve function runs before anything changes. The header is then
        /// set to POSTED and saved, so CreateLedger writes entries that a DRAFT status had kept out
        /// of the ledger.
        /// </summary>
        public void Approve() {
            if (this.voucher.IsValidRow(0)) {
                this.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, this.GetOrganizationID());
                this.voucher.SetValue(0, "STATUS", "POSTED");
                this.UpdateData();
            }
        }
        #endregion Approve And Post

        #region Copy
        /// <summary>
        /// Copies the current record. isCopy is set only for the base copy. The copy's status
        /// follows DRAFT_STATUS_ON_NEW, it gets a fresh REFERENCE_PR_KEY so it is not tied to the
        /// source's reference, and it takes the user's current POS shift.
        /// </summary>
        public override void CopyRecord() {
            this.isCopy = true;
            base.CopyRecord();
            if (this.voucher.IsValidRow(0)) {
                if ((Boolean)this.GetConfigValue("DRAFT_STATUS_ON_NEW")) {
                    this.voucher.SetValue("status", "DRAFT");
                }
                else {
                    this.voucher.SetValue("status", "POSTED");
                }
                this.voucher.SetValue("REFERENCE_PR_KEY", Guid.NewGuid());
                this.voucher.SetValue("POS_SHIFT_PR_KEY", this.GARRERIAMain.UserInfo.POSShiftKey);
            }
            this.isCopy = false;
        }
        #endregion Copy

        #region Check Close Shift
        /// <summary>
        /// Reports whether the shift given by pr_key differs from the user's current one and has a
        /// following shift. It is false for the current shift, for an empty key on either side, or
        /// when NEXT_PR_KEY is Guid.Empty. It is true when NEXT_PR_KEY holds a key, and also when
        /// the query returns no value. pr_key must be a boxed Guid.
        /// </summary>
        public Boolean CheckCloseShift(Object pr_key) {
            if (this.GARRERIAMain.UserInfo.POSShiftKey == (Guid)pr_key) {
                return false;
            }
            if ((Guid)pr_key == Guid.Empty || this.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty) {
                return false;
            }
            string query = "select NEXT_PR_KEY from POS_SHIFT where PR_KEY = " + this.GARRERIAMain.BuildParameterName("PR_KEY");
            DbCommand comm = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(comm, "PR_KEY", DbType.Guid, pr_key);
            Object temp = this.GARRERIAMain.DbMain.ExecuteScalar(comm);
            if (temp != null && temp != DBNull.Value) {
                if ((Guid)temp == Guid.Empty) {
                    return false;
                }
                return true;
            }

            return true;
        }
        #endregion Check Close Shift

        /// <summary>
        /// Starts a new voucher from a purchase. Lookup tables this voucher does not have yet are
        /// copied, the data is restored and a new record added. Partner, contact, currency,
        /// comments and the purchase key as reference are set, and the line debits the purchase's
        /// ACCOUNT_ID_PR. The amount is goods plus VAT minus discount, so 1000 + 100 - 50 gives
        /// 1050.
        /// </summary>
        public void CreateTransactionFromPurchase(PurchaseManager purchaseManager) {

            foreach (DataTable table in purchaseManager.DataSet.Tables) {
                if (table.TableName != purchaseManager.purchase.TableName
                    && table.TableName != purchaseManager.purchase_detail.TableName
                    && table.TableName != "SYS_TRAN_CALCULATION"
                    && table.TableName != "SYS_TRAN_CALCULATION_ORIG"
                    && this.GetDmNoLoad(table.TableName) == null) {
                    // Copy is required because a DataTable can belong to only one DataSet. The
                    // purchase's header, detail and formula tables are never copied.
                    this.DataSet.Tables.Add(table.Copy());
                }
            }

            this.RestoreData();
            this.AddNewData();
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0)) {
                this.voucher.SetValue("PR_DETAIL_ID", purchaseManager.purchase.GetValue("PR_DETAIL_ID"));
                this.voucher.SetValue("CONTACT_PERSON", purchaseManager.purchase.GetValue("CONTACT_PERSON"));
                this.voucher.SetValue("ADDRESS", purchaseManager.purchase.GetValue("ADDRESS"));
                this.voucher.SetValue("CURRENCY_ID", purchaseManager.purchase.GetValue("CURRENCY_ID"));
                this.voucher.SetValue("EXCHANGE_RATE", purchaseManager.purchase.GetValue("EXCHANGE_RATE"));
                this.voucher_detail.SetValue("CURRENCY_ID", purchaseManager.purchase.GetValue("CURRENCY_ID"));
                this.voucher_detail.SetValue("EXCHANGE_RATE", purchaseManager.purchase.GetValue("EXCHANGE_RATE"));
                this.voucher.SetValue("COMMENTS", purchaseManager.purchase.GetValue("COMMENTS"));

                this.voucher.SetValue("REFERENCE_PR_KEY", purchaseManager.purchase.GetValue("PR_KEY"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_DEBIT", purchaseManager.purchase.GetValue("PR_DETAIL_ID"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_CREDIT", purchaseManager.purchase.GetValue("PR_DETAIL_ID"));
                this.voucher_detail.SetValue("ACCOUNT_ID_DEBIT", purchaseManager.purchase.GetValue("ACCOUNT_ID_PR"));
                this.voucher_detail.SetValue("AMOUNT_ORIG", purchaseManager.purchase_detail.SumColumn("AMOUNT_ORIG") + purchaseManager.purchase_detail.SumColumn("VAT_TAX_AMOUNT_ORIG") - purchaseManager.purchase_detail.SumColumn("DISCOUNT_AMOUNT_ORIG"));

                // The original amount is cascaded through the formulas before the base AMOUNT is
                // assigned.
                this.ColumnValueChanged("AMOUNT_ORIG");

                this.voucher_detail.SetValue("AMOUNT", purchaseManager.purchase_detail.SumColumn("AMOUNT") + purchaseManager.purchase_detail.SumColumn("VAT_TAX_AMOUNT") - purchaseManager.purchase_detail.SumColumn("DISCOUNT_AMOUNT"));

                this.ColumnValueChanged("AMOUNT");
                // The closing currency pass decides the final figures: for a foreign currency
                // AMOUNT is recomputed from AMOUNT_ORIG and the rate, replacing the summed base
                // value, and for the main currency AMOUNT is copied into AMOUNT_ORIG.
                this.ColumnValueChanged();
                this.EndEdit();
            }
        }
        /// <summary>
        /// Sale counterpart. The line credits the sale's ACCOUNT_ID_PR, and the sale's header,
        /// cost, detail, invoice and formula tables are excluded from the copy.
        /// </summary>
        public void CreateTransactionFromSale(SaleManager saleManager) {
            foreach (DataTable table in saleManager.DataSet.Tables) {
                if (table.TableName != saleManager.sale.TableName
                    && table.TableName != saleManager.sale_cog.TableName
                    && table.TableName != "SYS_TRAN_CALCULATION"
                    && table.TableName != "SYS_TRAN_CALCULATION_ORIG"
                    && table.TableName != saleManager.sale_detail.TableName
                    && table.TableName != saleManager.sale_invoice.TableName
                    && this.GetDmNoLoad(table.TableName) == null) {
                    this.DataSet.Tables.Add(table.Copy());
                }
            }

            this.RestoreData();
            this.AddNewData();
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0)) {
                this.voucher.SetValue("PR_DETAIL_ID", saleManager.sale.GetValue("PR_DETAIL_ID"));
                this.voucher.SetValue("CONTACT_PERSON", saleManager.sale.GetValue("CONTACT_PERSON"));
                this.voucher.SetValue("ADDRESS", saleManager.sale.GetValue("ADDRESS"));
                this.voucher.SetValue("CURRENCY_ID", saleManager.sale.GetValue("CURRENCY_ID"));
                this.voucher.SetValue("EXCHANGE_RATE", saleManager.sale.GetValue("EXCHANGE_RATE"));
                this.voucher_detail.SetValue("CURRENCY_ID", saleManager.sale.GetValue("CURRENCY_ID"));
                this.voucher_detail.SetValue("EXCHANGE_RATE", saleManager.sale.GetValue("EXCHANGE_RATE"));
                this.voucher.SetValue("COMMENTS", saleManager.sale.GetValue("COMMENTS"));

                this.voucher.SetValue("REFERENCE_PR_KEY", saleManager.sale.GetValue("PR_KEY"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_DEBIT", saleManager.sale.GetValue("PR_DETAIL_ID"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_CREDIT", saleManager.sale.GetValue("PR_DETAIL_ID"));
                this.voucher_detail.SetValue("ACCOUNT_ID_CREDIT", saleManager.sale.GetValue("ACCOUNT_ID_PR"));
                this.voucher_detail.SetValue("AMOUNT_ORIG", saleManager.sale_detail.SumColumn("AMOUNT_ORIG") + saleManager.sale_detail.SumColumn("VAT_TAX_AMOUNT_ORIG") - saleManager.sale_detail.SumColumn("DISCOUNT_AMOUNT_ORIG"));
                this.ColumnValueChanged("AMOUNT_ORIG");

                this.voucher_detail.SetValue("AMOUNT",
                         saleManager.sale_detail.SumColumn("AMOUNT") + saleManager.sale_detail.SumColumn("VAT_TAX_AMOUNT") - saleManager.sale_detail.SumColumn("DISCOUNT_AMOUNT"));
                this.ColumnValueChanged("AMOUNT");
                this.ColumnValueChanged();
                this.EndEdit();
            }
        }

        /// <summary>
        /// Recalculates one payment allocation row after fieldName changes. FR_KEY points to the
        /// voucher line being allocated. Entered original amounts are capped at that line's
        /// AMOUNT_ORIG, converted into the policy-debt currency, and prorated into base amounts,
        /// with goods plus VAT forming AMOUNT and pending minus applied forming the remaining
        /// amounts. When no line matches FR_KEY, only the final snapping step runs.
        /// </summary>
        public void PaymentDataChanged(DataRow row, String fieldname) {
            // Policy-debt figures round to DECIMAL_AMOUNT_ORIG, or to DECIMAL_AMOUNT when
            // POLICY_DEBT_CURRENCY_ID is VNDCurrency.
            Int32 decimalOrig = (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            if (row["POLICY_DEBT_CURRENCY_ID"].ToString() == this.GARRERIAMain.VNDCurrency) {
                decimalOrig = (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            }

            Int32 decimalAmount = (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            String vndCurrencyId = this.GARRERIAMain.SystemVars.GetSystemVar("CURRENCY_ID_VND").ToString();

            DataView dvSource = new DataView(this.voucher_detail.DataTable, "PR_KEY='"
                + row["FR_KEY"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
            Decimal policyDebtAmountOrig = 0;
            Decimal origTotal = 0;
            Decimal policyDebtTotal = 0;
            Decimal vatRate = 0;
            if (dvSource.Count > 0) {
                switch (fieldname.ToUpper()) {
                    case "AMOUNT_ORIG":
                        // Capping: with a line AMOUNT_ORIG of 100, an entry of 120 becomes 100.
                        if ((Decimal)row["AMOUNT_ORIG"] > (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["AMOUNT_ORIG"] = dvSource[0]["AMOUNT_ORIG"];
                        }
                        // A policy debt in CURRENCY_ID_VND multiplies by PAYMENT_EXCHANGE_RATE,
                        // otherwise it divides. 100 at rate 25000 gives 2500000 in the first case;
                        // 2500000 gives 100 in the second. A zero rate makes the division throw.
                        if (row["POLICY_DEBT_CURRENCY_ID"].ToString() == vndCurrencyId) {
                            policyDebtAmountOrig = Functions.Round((Decimal)row["AMOUNT_ORIG"] * (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }
                        else {
                            policyDebtAmountOrig = Functions.Round((Decimal)row["AMOUNT_ORIG"] / (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }
                        row["POLICY_DEBT_AMOUNT_ORIG"] = policyDebtAmountOrig;

                        // A full allocation copies the line's AMOUNT exactly. A partial one
                        // prorates it: line AMOUNT 2500000 over AMOUNT_ORIG 100 with 40 entered
                        // gives 1000000.
                        if ((Decimal)row["AMOUNT_ORIG"] == (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["AMOUNT"] = dvSource[0]["AMOUNT"];
                        }
                        else {
                            row["AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round(
                                (Decimal)dvSource[0]["AMOUNT"] *
                                (Decimal)row["AMOUNT_ORIG"] /
                                (Decimal)dvSource[0]["AMOUNT_ORIG"], (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                        }

                        // An amount entry is treated as goods only, so the VAT fields are reset to
                        // zero.
                        row["GOODS_AMOUNT_ORIG"] = row["AMOUNT_ORIG"];
                        row["GOODS_AMOUNT"] = row["AMOUNT"];

                        row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = row["POLICY_DEBT_AMOUNT_ORIG"];

                        row["VAT_TAX_AMOUNT_ORIG"] = 0;
                        row["VAT_TAX_AMOUNT"] = 0;
                        row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;

                        row["REMAIN_AMOUNT_ORIG"] = (Decimal)row["PENDING_AMOUNT_ORIG"] - (Decimal)row["POLICY_DEBT_AMOUNT_ORIG"];
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                    // A base-amount edit leaves the original figures alone and only resets VAT and
                    // the remaining amount.
                    case "AMOUNT":
                        row["GOODS_AMOUNT"] = row["AMOUNT"];
                        row["VAT_TAX_AMOUNT"] = 0;
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                    case "GOODS_AMOUNT_ORIG":
                        if ((Decimal)row["GOODS_AMOUNT_ORIG"] > (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["GOODS_AMOUNT_ORIG"] = dvSource[0]["AMOUNT_ORIG"];
                        }
                        if (row["POLICY_DEBT_CURRENCY_ID"].ToString() == vndCurrencyId) {
                            policyDebtAmountOrig = Functions.Round((Decimal)row["GOODS_AMOUNT_ORIG"] * (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }
                        else {
                            policyDebtAmountOrig = Functions.Round((Decimal)row["GOODS_AMOUNT_ORIG"] / (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }
                        row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = policyDebtAmountOrig;
                        // The VAT rate comes from the pending amounts. Pending goods 200 with VAT
                        // 20 gives 0.1, so 100 of goods carries 10 VAT; without pending goods the
                        // rate stays 0.
                        if ((Decimal)row["PENDING_GOODS_AMOUNT_ORIG"] > 0) {
                            vatRate = (Decimal)row["PENDING_VAT_TAX_AMOUNT_ORIG"] / (Decimal)row["PENDING_GOODS_AMOUNT_ORIG"];
                        }
                        row["VAT_TAX_AMOUNT_ORIG"] = Functions.Round((Decimal)row["GOODS_AMOUNT_ORIG"] * vatRate, decimalOrig);

                        // Allocating the whole line as goods takes the line's AMOUNT and clears
                        // all VAT.
                        if ((Decimal)row["GOODS_AMOUNT_ORIG"] == (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["GOODS_AMOUNT"] = dvSource[0]["AMOUNT"];
                            row["VAT_TAX_AMOUNT"] = 0;
                            row["VAT_TAX_AMOUNT_ORIG"] = 0;
                            row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = 0;
                        }
                        else {
                            // Prorating divides by the line's AMOUNT_ORIG, so a zero line gives
                            // zero base amounts instead of a division error.
                            if ((Decimal)dvSource[0]["AMOUNT_ORIG"] > 0) {
                                row["GOODS_AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["GOODS_AMOUNT_ORIG"] *
                                    (Decimal)dvSource[0]["AMOUNT"] /
                                    (Decimal)dvSource[0]["AMOUNT_ORIG"], (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));

                                row["VAT_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["VAT_TAX_AMOUNT_ORIG"] *
                                       (Decimal)dvSource[0]["AMOUNT"] /
                                       (Decimal)dvSource[0]["AMOUNT_ORIG"], (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                            }
                            else {
                                row["GOODS_AMOUNT"] = 0;
                                row["VAT_TAX_AMOUNT"] = 0;
                            }

                            row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] * vatRate, decimalOrig);
                        }

                        // Totals are rebuilt from their parts so AMOUNT always equals goods plus
                        // VAT.
                        row["AMOUNT"] = (Decimal)row["GOODS_AMOUNT"] + (Decimal)row["VAT_TAX_AMOUNT"];
                        row["AMOUNT_ORIG"] = (Decimal)row["GOODS_AMOUNT_ORIG"] + (Decimal)row["VAT_TAX_AMOUNT_ORIG"];

                        row["POLICY_DEBT_AMOUNT_ORIG"] = (Decimal)row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] + (Decimal)row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];

                        row["REMAIN_AMOUNT_ORIG"] = (Decimal)row["PENDING_AMOUNT_ORIG"] - (Decimal)row["POLICY_DEBT_AMOUNT_ORIG"];
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                    case "VAT_TAX_AMOUNT_ORIG":
                        // A VAT entry is capped at the line's AMOUNT_ORIG.
                        if ((Decimal)row["VAT_TAX_AMOUNT_ORIG"] > (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["VAT_TAX_AMOUNT_ORIG"] = dvSource[0]["AMOUNT_ORIG"];
                        }

                        if (row["POLICY_DEBT_CURRENCY_ID"].ToString() == vndCurrencyId) {
                            policyDebtAmountOrig = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["VAT_TAX_AMOUNT_ORIG"] * (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }
                        else {
                            policyDebtAmountOrig = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["VAT_TAX_AMOUNT_ORIG"] / (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
                        }

                        row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = policyDebtAmountOrig;

                        // Allocating the whole line as VAT moves the line AMOUNT to VAT and clears
                        // the goods fields.
                        if ((Decimal)row["VAT_TAX_AMOUNT_ORIG"] == (Decimal)dvSource[0]["AMOUNT_ORIG"]) {
                            row["VAT_TAX_AMOUNT"] = dvSource[0]["AMOUNT"];

                            row["GOODS_AMOUNT"] = 0;
                            row["GOODS_AMOUNT_ORIG"] = 0;
                            row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = 0;
                        }
                        else {
                            // A partial VAT allocation prorates VAT_TAX_AMOUNT by the line ratio;
                            // goods stay as they were.
                            if ((Decimal)dvSource[0]["AMOUNT_ORIG"] > 0) {
                                row["VAT_TAX_AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((Decimal)row["VAT_TAX_AMOUNT_ORIG"] *
                                       (Decimal)dvSource[0]["AMOUNT"] /
                                       (Decimal)dvSource[0]["AMOUNT_ORIG"], (Int32)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                            }
                            else {
                                row["VAT_TAX_AMOUNT"] = 0;
                            }
                        }

                        row["AMOUNT"] = (Decimal)row["GOODS_AMOUNT"] + (Decimal)row["VAT_TAX_AMOUNT"];
                        row["AMOUNT_ORIG"] = (Decimal)row["GOODS_AMOUNT_ORIG"] + (Decimal)row["VAT_TAX_AMOUNT_ORIG"];

                        row["POLICY_DEBT_AMOUNT_ORIG"] = (Decimal)row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] + (Decimal)row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"];

                        row["REMAIN_AMOUNT_ORIG"] = (Decimal)row["PENDING_AMOUNT_ORIG"] - (Decimal)row["POLICY_DEBT_AMOUNT_ORIG"];
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                    case "GOODS_AMOUNT":
                        row["AMOUNT"] = (Decimal)row["GOODS_AMOUNT"] + (Decimal)row["VAT_TAX_AMOUNT"];
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                    case "VAT_TAX_AMOUNT":
                        row["AMOUNT"] = (Decimal)row["GOODS_AMOUNT"] + (Decimal)row["VAT_TAX_AMOUNT"];
                        row["REMAIN_AMOUNT"] = (Decimal)row["PENDING_AMOUNT"] - (Decimal)row["AMOUNT"];
                        break;
                }
            }

            // When the converted total equals the pending total, the pending goods and VAT split
            // is copied exactly. For example, pending 90.91 plus 9.09 with a converted total of
            // 100 replaces any rounded split with 90.91 and 9.09.
            origTotal = (Decimal)(row["GOODS_AMOUNT_ORIG"]) + (Decimal)(row["VAT_TAX_AMOUNT_ORIG"]);
            policyDebtTotal = 0;
            if (row["POLICY_DEBT_CURRENCY_ID"].ToString() == vndCurrencyId) {
                policyDebtTotal = Functions.Round(origTotal * (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
            }
            else {
                policyDebtTotal = Functions.Round(origTotal / (Decimal)row["PAYMENT_EXCHANGE_RATE"], decimalOrig);
            }
            if (policyDebtTotal == (Decimal)(row["PENDING_GOODS_AMOUNT_ORIG"])
                + (Decimal)(row["PENDING_VAT_TAX_AMOUNT_ORIG"])) {
                row["POLICY_DEBT_GOODS_AMOUNT_ORIG"] = row["PENDING_GOODS_AMOUNT_ORIG"];
                row["POLICY_DEBT_VAT_TAX_AMOUNT_ORIG"] = row["PENDING_VAT_TAX_AMOUNT_ORIG"];
            }
        }

        /// <summary>
        /// Fills purchase payments automatically. The header row is marked Modified and the ledger
        /// object refreshed. After clearing, each valid payment row whose PURCHASE_CURRENCY_ID
        /// matches the voucher currency gets EXCHANGE_RATE 1, and every other valid row gets TT set
        /// to 0, before FillPayment. PurchasePaymentManager must exist.
        /// </summary>
        public void AutoPayment() {
            this.voucher.DataTable.Rows[0]["COMMENTS"] = this.voucher.DataTable.Rows[0]["COMMENTS"];

            this.voucher.DataTable.Rows[0].EndEdit();
            this.PurchasePaymentManager.LedgerObject = this.GetPurchasePaymentLedgerObject();
            this.PurchasePaymentManager.ClearPayment();

            foreach (DataRow row in this.PurchasePaymentManager.Purchase_Payment.DataTable.Rows) {
                if (this.PurchasePaymentManager.Purchase_Payment.IsValidRow(row)) {
                    if (row["PURCHASE_CURRENCY_ID"].ToString() == this.voucher.GetValue("CURRENCY_ID").ToString()) {
                        row["EXCHANGE_RATE"] = 1;
                    }
                    else {
                        row["TT"] = 0;
                    }
                }
            }
            this.PurchasePaymentManager.FillPayment();
        }

        /// <summary>
        /// Copies the header COMMENTS into DESCRIPTION and DESCRIPTION_ULS of every valid line.
        /// Lines that already match are not touched, so they are not marked Modified.
        /// </summary>
        public void SetVoucherDescription() {
            if (this.voucher.IsValidRow(0)) {
                foreach (DataRow row in this.voucher_detail.DataTable.Rows) {
                    if (this.voucher_detail.IsValidRow(row) && row["DESCRIPTION"].ToString() != this.voucher.GetValue("COMMENTS").ToString()) {
                        row["DESCRIPTION"] = this.voucher.GetValue("COMMENTS");
                        row["DESCRIPTION_ULS"] = this.voucher.GetValue("COMMENTS");
                    }
                }
            }
        }

        /// <summary>
        /// With SHOW_CURRENT_BALANCE on, stores in CURRENT_BALANCE the balance of the line's
        /// opposite-side account: the credit account for DEB vouchers, the debit account for CRD.
        /// The cut-off is TRAN_DATE plus one day. A partner filter is added only when a partner is
        /// given and the account is flagged IS_PR_DETAIL. With no account, nothing changes.
        /// </summary>
        public void GetCurrentBalance(DataRow detailrow) {
            if (!(Boolean)this.GetConfigValue("SHOW_CURRENT_BALANCE")) {
                return;
            }
            String accountId = string.Empty;
            String prDetail = string.Empty;
            if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.DEB) {
                accountId = detailrow["ACCOUNT_ID_CREDIT"].ToString().Trim();
                prDetail = detailrow["PR_DETAIL_ID_CREDIT"].ToString().Trim();
            }
            if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD) {
                accountId = detailrow["ACCOUNT_ID_DEBIT"].ToString().Trim();
                prDetail = detailrow["PR_DETAIL_ID_DEBIT"].ToString().Trim();
            }

            if (accountId == string.Empty) {
                return;
            }

            if (this.mLedgerManager == null) {
                this.mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDmNoLoad("DM_ACCOUNT"));
            }

            if (prDetail == string.Empty ||
                !Dm_Account.IsRelated(this.GetDm("DM_ACCOUNT"), accountId, "IS_PR_DETAIL")) {
                // Account-only balance; the first element of GetBalance's result is the value
                // stored.
                detailrow["CURRENT_BALANCE"] = this.mLedgerManager.GetBalance("ACCOUNT_ID='" + accountId + "'", ((DateTime)this.voucher.GetValue("TRAN_DATE")).AddDays(1))[0];
            }
            else {

                detailrow["CURRENT_BALANCE"] = this.mLedgerManager.GetBalance("ACCOUNT_ID='" + accountId + "' AND PR_DETAIL_ID='" + prDetail + "'", ((DateTime)this.voucher.GetValue("TRAN_DATE")).AddDays(1))[0];
            }
        }

        /// <summary>
        /// Balance of the first valid line's own-side account: the debit account for DEB vouchers,
        /// the credit account for CRD. It uses the same TRAN_DATE plus one day cut-off and no
        /// partner filter. It returns 0 when there is no valid line or no account.
        /// </summary>
        public Decimal GetCurrentBalanceHeader() {
            String accountId = string.Empty;
            DataRow detailrow = this.voucher_detail.GetFirstRow();
            if (this.voucher_detail.IsValidRow(detailrow)) {
                if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.DEB) {
                    accountId = detailrow["ACCOUNT_ID_DEBIT"].ToString().Trim();
                }
                if (this.GetConfigValue("TRAN_DEBIT_CREDIT").ToString() == DebitCredit.CRD) {
                    accountId = detailrow["ACCOUNT_ID_CREDIT"].ToString().Trim();
                }

                if (accountId == string.Empty) {
                    return 0;
                }

                if (this.mLedgerManager == null) {
                    this.mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDmNoLoad("DM_ACCOUNT"));
                }

                return this.mLedgerManager.GetBalance("ACCOUNT_ID='" + accountId + "'", ((DateTime)this.voucher.GetValue("TRAN_DATE")).AddDays(1))[0];
            }
            return 0;
        }

        /// <summary>
        /// POS-sale counterpart of CreateTransactionFromSale that takes any manager. ObjectList[0]
        /// is read as the sale header and ObjectList[1] as its lines. A zero exchange rate is
        /// stored as 1. Unlike the sale and purchase versions, no account is set on the line, and
        /// the description is filled in.
        /// </summary>
        public void CreateTransactionFromPosSale(ManagerBase saleManager) {
            foreach (DataTable table in saleManager.DataSet.Tables) {
                if (table.TableName != saleManager.ObjectList[0].TableName
                    && table.TableName != "SYS_TRAN_CALCULATION"
                    && table.TableName != "SYS_TRAN_CALCULATION_ORIG"
                    && table.TableName != saleManager.ObjectList[1].TableName
                    && this.GetDmNoLoad(table.TableName) == null) {
                    this.DataSet.Tables.Add(table.Copy());
                }
            }

            this.RestoreData();
            this.AddNewData();
            if (this.voucher.IsValidRow(0) && this.voucher_detail.IsValidRow(0)) {
                Object exchangeRate = saleManager.ObjectList[0].GetValue("EXCHANGE_RATE");
                if (Convert.ToDecimal(exchangeRate) == 0) {
                    exchangeRate = 1;
                }
                this.voucher.SetValue("PR_DETAIL_ID", saleManager.ObjectList[0].GetValue("PR_DETAIL_ID"));
                this.voucher.SetValue("CONTACT_PERSON", saleManager.ObjectList[0].GetValue("CONTACT_PERSON"));
                this.voucher.SetValue("ADDRESS", saleManager.ObjectList[0].GetValue("ADDRESS"));
                this.voucher.SetValue("CURRENCY_ID", saleManager.ObjectList[0].GetValue("CURRENCY_ID"));
                this.voucher.SetValue("EXCHANGE_RATE", exchangeRate);
                this.voucher_detail.SetValue("CURRENCY_ID", saleManager.ObjectList[0].GetValue("CURRENCY_ID"));
                this.voucher_detail.SetValue("EXCHANGE_RATE", exchangeRate);
                this.voucher.SetValue("COMMENTS", saleManager.ObjectList[0].GetValue("COMMENTS"));

                this.voucher.SetValue("REFERENCE_PR_KEY", saleManager.ObjectList[0].GetValue("PR_KEY"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_DEBIT", saleManager.ObjectList[0].GetValue("PR_DETAIL_ID"));
                this.voucher_detail.SetValue("PR_DETAIL_ID_CREDIT", saleManager.ObjectList[0].GetValue("PR_DETAIL_ID"));
                // The description is a fixed prefix followed by the partner name from
                // GetPrDetailName. An unknown partner leaves only the prefix.
                this.voucher_detail.SetValue("DESCRIPTION", "Thu tiền " + this.GetPrDetailName(saleManager.ObjectList[0].GetValue("PR_DETAIL_ID").ToString()));
                // Goods plus VAT minus discount over the POS sale's lines, as in the sale and
                // purchase versions.
                this.voucher_detail.SetValue("AMOUNT_ORIG", saleManager.ObjectList[1].SumColumn("AMOUNT_ORIG") + saleManager.ObjectList[1].SumColumn("VAT_TAX_AMOUNT_ORIG") - saleManager.ObjectList[1].SumColumn("DISCOUNT_AMOUNT_ORIG"));
                this.ColumnValueChanged("AMOUNT_ORIG");

                this.voucher_detail.SetValue("AMOUNT",
                         saleManager.ObjectList[1].SumColumn("AMOUNT") + saleManager.ObjectList[1].SumColumn("VAT_TAX_AMOUNT") - saleManager.ObjectList[1].SumColumn("DISCOUNT_AMOUNT"));
                this.ColumnValueChanged("AMOUNT");
                this.ColumnValueChanged();
                this.EndEdit();
            }
        }

        /// <summary>
        /// Reads PR_DETAIL_NAME straight from the database, because the DM_PR_DETAIL table that
        /// LoadDm creates holds no rows. It returns an empty string when nothing is found or the
        /// name is null.
        /// </summary>
        public string GetPrDetailName(String prdetailId) {
            String comm = "SELECT PR_DETAIL_NAME FROM DM_PR_DETAIL WHERE PR_DETAIL_ID = " + this.GARRERIAMain.BuildParameterName("PR_DETAIL_ID");

            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(comm);
            this.GARRERIAMain.DbMain.AddInParameter(command, "PR_DETAIL_ID", DbType.String, prdetailId);
            object prdetailName = this.GARRERIAMain.DbMain.ExecuteScalar(command);
            if (prdetailName != null && prdetailName != DBNull.Value)
                return prdetailName.ToString();
            return string.Empty;
        }
    }
}
