/*
 * Drives one journal voucher held in the manager's shared DataSet. The journal object holds the
 * header, read as Rows[0], and journal_detail holds the lines. The constructor loads lookup tables
 * and the SYS_TRAN_CALCULATION formulas, plus a renamed copy for original-currency fields. The
 * ColumnValueChanged overloads keep each line's original-currency, main-currency and extra amounts
 * in step, either by evaluating those formulas in a chain or by converting with exchange rates. On
 * save, CheckBusinessRules validates the header's date and number, and UpdateOtherData rewrites
 * the voucher's ledger entries inside the save transaction and then logs the action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Journal
{
    /// <summary>
    /// Pairs a header object with a detail object over one DataSet; the header table is treated as
    /// a single row at index 0 throughout, and the detail rows carry the amounts that are posted to
    /// the ledger.
    /// </summary>
    public class JournalManager : ManagerBase
    {
        /// <summary>
        /// Header object; only its first row is read, so every method assumes at most one voucher
        /// is loaded at a time.
        /// </summary>
        public Journal journal;
        /// <summary>
        /// Detail lines; ColumnValueChanged adds temporary expression columns to this table, so any
        /// row passed to it must belong here.
        /// </summary>
        public Journal_Detail journal_detail;
        public GARRERIA.AccBusiness.Purchase.PurchasePaymentManager PurchasePaymentManager;
        /// <summary>
        /// Created on first save by CreateLedger and reused afterwards; it is cleared at the start
        /// of each save so entries from an earlier save are not posted again.
        /// </summary>
        private LedgerManager mLedgerManager;

        /// <summary>
        /// LoadDm runs first so the lookup tables and SYS_TRAN_CALCULATION_ORIG exist before
        /// anything reads them; RefreshSysCalculation and ColumnValueChanged fail without them.
        /// </summary>
        public JournalManager(GARRERIAMain ftsmain, string tran_id)
            : base(ftsmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();
            journal = new Journal(ftsmain, DataSet, TranId);
            journal.LoadDefaultValue(TranId);
            journal_detail = new Journal_Detail(ftsmain, DataSet);
            journal_detail.LoadDefaultValue(TranId);           

            // Registration order sets the indices GetExchangeRate relies on: ObjectList[0] is the
            // header and ObjectList[1] is the detail.
            ObjectList.Add(journal);
            ObjectList.Add(journal_detail);
            // Header column names the base class works with; CheckBusinessRules also reads the
            // voucher number through TranNoField.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";

            // Only clears DefaultHashTable, so this manager registers no default values of its
            // own.
            RegisterDefaultValues();
            // Matches the column list that LoadDm uses for DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON," +
                                "ADDRESS,TAX_FILE_NUMBER,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH";
        }

        #region Process Tran_ID

        /// <summary>
        /// Called when the voucher's transaction type switches. It re-points the header at the new
        /// TranId, reloads defaults and configuration, then reloads that type's formulas and
        /// rebuilds their renamed copy. It does nothing while journal has not been created yet.
        /// </summary>
        public override void ChangeTranId()
        {
            if (journal != null)
            {
                journal.SetTranId(TranId);
                journal.LoadDefaultValue(TranId);
                RegisterDefaultValues();

                LoadConfigValue();

                // Must run before RefreshSysCalculation, because the _ORIG copy is built from
                // whatever SYS_TRAN_CALCULATION holds at that moment.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION",
                    "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

                RefreshSysCalculation(); 
            }
        }

        #endregion

        /// <summary>
        /// Each table is loaded only if the DataSet does not already have it, so repeated calls
        /// keep existing tables; RefreshDm is the path that reloads them.
        /// </summary>
        public override void LoadDm()
        {
            // Load DataMaster
            if (DataSet.Tables.IndexOf("DM_CHAPTER") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_CHAPTER", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_FA_CLASS") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_CLASS", "ACTIVE=1");

            // The filter 0=1 matches no rows, so this creates an empty table that has only the
            // listed columns.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_PR_DETAIL",
                    "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH",
                    "0=1");

            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_EXPENSE",
                    "EXPENSE_ID,EXPENSE_NAME",
                    "ACTIVE=1 and IS_PARENT=0");

            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                    "ACTIVE=1 and IS_PARENT=0");

            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,ITEM_CLASS_ID", "ACTIVE=1");

            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            // The cast requires the system variable to be a boolean. When it is true, ACCOUNT_NAME
            // becomes a combined text: name Cash, ACCOUNT_ID_ULS X1 and ACCOUNT_NAME_ULS Y give
            // "Cash-X1:Y". Both branches keep the same column set, so code reading DM_ACCOUNT
            // works either way.
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                        "DM_ACCOUNT",
                        "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE",
                        "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                        "DM_ACCOUNT",
                        "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE",
                        "ACTIVE=1 AND IS_PARENT=0");
                }
            }

            // The filter 1=1 loads every organization, active or not; CreateLedger hands this
            // table to LedgerManager.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                    "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");
            }

            // The _ORIG copy is built only when the formulas are first loaded; later reloads
            // rebuild it through RefreshSysCalculation.
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION",
                    "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

                // The copy lets foreign-currency lines compute in original currency. A formula row
                // with FIELD_ID AMOUNT_DEBIT and FORMULA .QUANTITY.*.UNIT_PRICE. becomes FIELD_ID
                // AMOUNT_DEBIT_ORIG with FORMULA .QUANTITY.*.UNIT_PRICE_ORIG.
                DataTable aDataTable = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                aDataTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
                DataSet.Tables.Add(aDataTable);
                foreach (DataRow aRow in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                {
                    if (aRow["field_id"].ToString().Trim() == "UNIT_PRICE")
                        aRow["field_id"] = "UNIT_PRICE_ORIG";
                    if (aRow["field_id"].ToString().Trim() == "AMOUNT_DEBIT")
                        aRow["field_id"] = "AMOUNT_DEBIT_ORIG";
                    if (aRow["field_id"].ToString().Trim() == "AMOUNT_CREDIT")
                        aRow["field_id"] = "AMOUNT_CREDIT_ORIG";

                    // Matching names wrapped in dots means .UNIT_PRICE_ORIG. is left alone,
                    // because an underscore, not a dot, follows UNIT_PRICE there; names are never
                    // renamed twice.
                    aRow["FORMULA"] =
                        aRow["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                    aRow["FORMULA"] =
                        aRow["FORMULA"].ToString().Replace(".AMOUNT_DEBIT.", ".AMOUNT_DEBIT_ORIG.");
                    aRow["FORMULA"] =
                        aRow["FORMULA"].ToString().Replace(".AMOUNT_CREDIT.", ".AMOUNT_CREDIT_ORIG.");

                    // Returns the edited row to Unchanged so the renaming is not tracked as a
                    // pending change.
                    aRow.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Reloads the listed lookup tables whether or not they exist, then rebuilds the renamed
        /// formula copy from the freshly loaded SYS_TRAN_CALCULATION.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_CHAPTER", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_FA_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_EXPENSE",
                    "EXPENSE_ID,EXPENSE_NAME",
                    "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_JOB",
                    "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                    "ACTIVE=1 and IS_PARENT=0");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");

            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_ACCOUNT",
                    "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE",
                    "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,
                    "DM_ACCOUNT",
                    "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_BANK,IS_VAT,IS_OOB,IS_QUANTITY,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_POS,IS_CHAPTER,IS_CAPITAL_SOURCE",
                    "ACTIVE=1 AND IS_PARENT=0");
            }

            // Must precede RefreshSysCalculation, which copies this table.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION",
                "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");

            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                    "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");

            RefreshSysCalculation(); 
        }

        /// <summary>
        /// Refresh bang he thong tinh toan cac cot
        /// </summary>
        private void RefreshSysCalculation()
        {
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");

            DataTable aDataTable = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            aDataTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(aDataTable);
            foreach (DataRow aRow in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                if (aRow["field_id"].ToString().Trim() == "UNIT_PRICE")
                    aRow["field_id"] = "UNIT_PRICE_ORIG";
                if (aRow["field_id"].ToString().Trim() == "AMOUNT_DEBIT")
                    aRow["field_id"] = "AMOUNT_DEBIT_ORIG";
                if (aRow["field_id"].ToString().Trim() == "AMOUNT_CREDIT")
                    aRow["field_id"] = "AMOUNT_CREDIT_ORIG";

                aRow["FORMULA"] =
                    aRow["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                aRow["FORMULA"] =
                    aRow["FORMULA"].ToString().Replace(".AMOUNT_DEBIT.", ".AMOUNT_DEBIT_ORIG.");
                aRow["FORMULA"] =
                    aRow["FORMULA"].ToString().Replace(".AMOUNT_CREDIT.", ".AMOUNT_CREDIT_ORIG.");

                aRow.AcceptChanges();
            }
        }
        #region Update calculated column

        /// <summary>
        /// Writes a computed value, rounded to the number of places set by a system variable chosen
        /// from the field name (matched case-insensitively). With DECIMAL_PRICE set to 2, a
        /// UNIT_PRICE of 12.3456 is stored as 12.35. For every rounded field the value must be a
        /// boxed decimal, or the cast throws. Other fields are stored as given.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "AMOUNT_DEBIT":
                case "AMOUNT_CREDIT":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;

                case "AMOUNT_DEBIT_ORIG":
                case "AMOUNT_CREDIT_ORIG":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;

                case "UNIT_PRICE":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;

                case "EXCHANGE_RATE":
                case "EXCHANGE_RATE_EXTRA":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
                    break;

                case "QUANTITY":
                    row[fieldname] = Functions.Round((decimal)value,
                        (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;

                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Propagates an edit to one line through the formula table. It selects formulas whose text
        /// mentions the changed field between dots, evaluates each one on this row, stores the
        /// result, and then recurses for every field it set. For example, if QUANTITY changes and
        /// AMOUNT_DEBIT = .QUANTITY.*.UNIT_PRICE., the code writes QUANTITY*UNIT_PRICE into
        /// AMOUNT_DEBIT and then follows formulas that use AMOUNT_DEBIT. The formulas must not form
        /// a cycle, or the recursion never ends.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // With no header row there is no voucher, so nothing is recalculated.
            if (journal.DataTable.Rows.Count == 0) return;

            // Uses the line's own currency, whereas the parameterless overload uses the header's
            // currency.
            string currencyid = row["currency_id"].ToString();
            int translateDecimals = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // For main-currency lines, the original and main amounts are the same figure, so an
            // edit to an _ORIG field is mirrored directly. Deleted rows are skipped because their
            // current values cannot be read.
            if (currencyid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString()
                && row.RowState != DataRowState.Deleted)
            {
                if (fieldName == "AMOUNT_DEBIT_ORIG")
                    row["AMOUNT_DEBIT"] = row["AMOUNT_DEBIT_ORIG"];
                if (fieldName == "UNIT_PRICE_ORIG")
                    row["unit_price"] = row["unit_price_orig"];
                if (fieldName == "AMOUNT_CREDIT_ORIG")
                    row["AMOUNT_CREDIT"] = row["AMOUNT_CREDIT_ORIG"];
            }

            // Foreign-currency lines use the renamed copy, so the formulas target and read the
            // _ORIG fields, and the converted main amounts are not overwritten by formula results.
            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                ArrayList arrFieldName = new ArrayList();
                // In a DataView filter, * is the LIKE wildcard, so '*.QUANTITY.*' matches any
                // formula that contains .QUANTITY. and does not match .QUANTITY_X.
                DataView vw =
                    new DataView(DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"],
                        "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "",
                        DataViewRowState.CurrentRows);

                foreach (DataRowView rowview in vw)
                {
                    arrFieldName.Add(rowview["FIELD_ID"].ToString().Trim());
                    // A temporary expression column named CALCULATION evaluates the formula with
                    // its dots stripped, for example .QUANTITY.*.UNIT_PRICE. becomes
                    // QUANTITY*UNIT_PRICE. It is removed after each formula so the same name can
                    // be added again on the next pass.
                    DataColumn newcolumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"), rowview["formula"].ToString().Replace(".", ""));
                    journal_detail.DataTable.Columns.Add(newcolumn);
                    SetFieldValue(row, rowview["FIELD_ID"].ToString(), row["calculation"]);
                    // Commits the row's edit before the temporary column is removed.
                    row.EndEdit();
                    journal_detail.DataTable.Columns.Remove(newcolumn);
                }

                // Recursion starts only after every direct target of this field is computed, so
                // dependents see all first-level results.
                foreach (object column in arrFieldName)
                {
                    ColumnValueChanged(row, column.ToString());
                }
            }
            else
            {
                // Main-currency lines use the formulas as loaded, so the targets are the
                // main-currency field names.
                ArrayList arrFieldName = new ArrayList();
                DataView vw =
                    new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"],
                        "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", "",
                        DataViewRowState.CurrentRows);

                foreach (DataRowView rowview in vw)
                {
                    arrFieldName.Add(rowview["FIELD_ID"].ToString().Trim());
                    DataColumn newcolumn = new DataColumn("CALCULATION",
                        Type.GetType("System.Decimal"), rowview["formula"].ToString().Replace(".", ""));
                    journal_detail.DataTable.Columns.Add(newcolumn);
                    SetFieldValue(row, rowview["FIELD_ID"].ToString(), row["calculation"]);
                    row.EndEdit();
                    journal_detail.DataTable.Columns.Remove(newcolumn);
                }

                foreach (object column in arrFieldName)
                {
                    ColumnValueChanged(row, column.ToString());
                }
            }
        }

        /// <summary>
        /// Runs the single-field propagation on every detail row that journal_detail.IsValidRow
        /// accepts.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (journal.DataTable.Rows.Count == 0) return;
            foreach (DataRow row in journal_detail.DataTable.Rows)
            {
                if (journal_detail.IsValidRow(row))
                {
                    ColumnValueChanged(row, fieldName);
                }
            }
        }

        /// <summary>
        /// Re-syncs every non-deleted line using the header's currency. For a foreign currency, the
        /// main amounts are converted from the _ORIG amounts with the line's exchange rate. For the
        /// main currency, the main amounts are copied the other way, into _ORIG. The extra amounts
        /// are then rebuilt in a second pass.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (journal.DataTable.Rows.Count == 0) return;

            foreach (DataRow row in journal_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string currencyid = journal.DataTable.Rows[0]["currency_id"].ToString();
                    // The direct casts require exchange_rate and exchange_rate_extra to be
                    // non-null decimals on every non-deleted line.
                    decimal exchangerate = (decimal)row["exchange_rate"];
                    decimal exchangerateextra = (decimal)row["exchange_rate_extra"];
                    // A zero rate is passed as 1.
                    if (exchangerate == 0) exchangerate = 1;
                    if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {
                        row["unit_price"] = Functions.GetAmount(GARRERIAMain, row["unit_price_orig"], exchangerate);

                        row["AMOUNT_DEBIT"] = Functions.GetAmount(GARRERIAMain, row["AMOUNT_DEBIT_orig"], exchangerate);

                        row["AMOUNT_CREDIT"] =
                            Functions.GetAmount(GARRERIAMain, row["AMOUNT_CREDIT_orig"], exchangerate);
                    }
                    else
                    {
                        row["unit_price_orig"] = row["unit_price"];
                        row["AMOUNT_DEBIT_ORIG"] = row["AMOUNT_DEBIT"];
                        row["AMOUNT_CREDIT_ORIG"] = row["AMOUNT_CREDIT"];
                    }
                }
            }

            // When the second currency differs from the main one, the extra amounts are derived by
            // Functions.GetAmountExtra from the header currency, the original and main amounts,
            // and the extra rate (0 treated as 1).
            if (GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() !=
                GARRERIAMain.SystemVars.GetSystemVar("SECOND_CURRENCY").ToString())
            {
                foreach (DataRow row in journal_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        decimal exchangerate = (decimal)row["exchange_rate"];
                        decimal exchangerateextra = (decimal)row["exchange_rate_extra"];
                        if (exchangerateextra == 0) exchangerateextra = 1;
                        if (exchangerate == 0) exchangerate = 1;
                        string currencyid = journal.DataTable.Rows[0]["currency_id"].ToString();
                        row["AMOUNT_DEBIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                            row["AMOUNT_DEBIT_ORIG"], row["AMOUNT_DEBIT"], exchangerateextra);
                        row["AMOUNT_CREDIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                            row["AMOUNT_CREDIT_ORIG"], row["AMOUNT_CREDIT"], exchangerateextra);
                    }
                }
            }
            else
            {
                // When both currencies are the same, the extra amounts simply equal the main
                // amounts.
                foreach (DataRow row in journal_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row["AMOUNT_DEBIT_EXTRA"] = row["AMOUNT_DEBIT"];
                        row["AMOUNT_CREDIT_EXTRA"] = row["AMOUNT_CREDIT"];
                    }
                }
            }
        }

        /// <summary>
        /// Single-line version of the re-sync. It uses the line's own currency, and it always
        /// recomputes the extra amounts through SetExtraValue(row), without checking whether the
        /// second currency equals the main one.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (journal.DataTable.Rows.Count == 0) return;

            decimal exchangerate = (decimal)row["exchange_rate"];
            if (exchangerate == 0) exchangerate = 1;

            // For a foreign line, the main values, including unit_price, are converted from the
            // _ORIG values; for a main-currency line, the _ORIG values are overwritten from the
            // main values.
            if (row["currency_id"].ToString() !=
                GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["unit_price"] = Functions.GetAmount(GARRERIAMain, row["unit_price_orig"], exchangerate);

                    row["AMOUNT_CREDIT"] =
                        Functions.GetAmount(GARRERIAMain, row["AMOUNT_CREDIT_orig"], exchangerate);

                    row["AMOUNT_DEBIT"] =
                        Functions.GetAmount(GARRERIAMain, row["AMOUNT_DEBIT_orig"], exchangerate);
                }
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["unit_price_orig"] = row["unit_price"];
                    row["AMOUNT_DEBIT_ORIG"] = row["AMOUNT_DEBIT"];
                    row["AMOUNT_CREDIT_ORIG"] = row["AMOUNT_CREDIT"];
                }
            }
            SetExtraValue(row);
        }

        /// <summary>
        /// Tinh toan cac cot nhu renbevan sau khi quy doi len 2 cot MainCurrency & SecondCurrency
        /// </summary>
        /// <param name="row"></param>
        public void SetExtraValue(DataRow row)
        {
            decimal exchangerateextra = (decimal)row["exchange_rate_extra"];
            if (exchangerateextra == 0) exchangerateextra = 1;
            string currencyid = row["currency_id"].ToString();
            if (row.RowState != DataRowState.Deleted)
            {
                row["AMOUNT_DEBIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                    row["AMOUNT_DEBIT_ORIG"], row["AMOUNT_DEBIT"], exchangerateextra);
                row["AMOUNT_CREDIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                    row["AMOUNT_CREDIT_ORIG"], row["AMOUNT_CREDIT"], exchangerateextra);
            }
        }

        /// <summary>
        /// Copies the main amounts into _ORIG only for main-currency lines; foreign lines keep
        /// their original amounts.
        /// </summary>
        public void SetOrigValue(DataRow row)
        {
            if (row["currency_id"].ToString() ==
                GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["AMOUNT_DEBIT_ORIG"] = row["AMOUNT_DEBIT"];
                    row["AMOUNT_CREDIT_ORIG"] = row["AMOUNT_CREDIT"];
                }
            }
        }


        /// <summary>
        /// Load ti gia cho toan bo cac dong cua chung tu
        /// </summary>
        /// <param name="date"></param>
        public void SetExchangeRateExtra(DateTime date)
        {
            foreach (DataRow row in journal_detail.DataTable.Rows)
            {
                if (journal_detail.IsValidRow(row))
                {
                    row["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, date);
                    SetExtraValue();
                }
            }
        }

        /// <summary>
        /// Tinh toan gia tri ngoai te cua chung tu
        /// </summary>
        public void SetExtraValue()
        {
            foreach (DataRow row in journal_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    decimal exchangerateextra = (decimal)row["exchange_rate_extra"];
                    if (exchangerateextra == 0) exchangerateextra = 1;
                    string currencyid = row["currency_id"].ToString();
                    row["AMOUNT_DEBIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                        row["AMOUNT_DEBIT_ORIG"], row["AMOUNT_DEBIT"], exchangerateextra);

                    row["AMOUNT_CREDIT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid,
                        row["AMOUNT_CREDIT_ORIG"], row["AMOUNT_CREDIT"], exchangerateextra);
                }
            }
        }

        #endregion

        #region Check

        /// <summary>
        /// The base checks run first. Then a header that is not deleted must have a voucher number
        /// that is unique where configured, a date inside the current year (both ends inclusive),
        /// and a non-empty number. The duplicate query runs before the empty-number check.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (journal.DataTable.Rows.Count <= 0) return;

            if (journal.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                CheckDuplicateTranNo();
                // The cast requires tran_date to be set; a null date throws instead of producing
                // the date error.
                if (DateTime.Compare((DateTime)journal.DataTable.Rows[0]["tran_date"],
                     GARRERIAMain.DayStartOfCurrentYear) < 0)
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", journal.TableName, "TRAN_DATE");
                if (DateTime.Compare((DateTime)journal.DataTable.Rows[0]["tran_date"],
                     GARRERIAMain.DayEndOfCurrentYear) > 0)
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", journal.TableName, "TRAN_DATE");

                if (journal.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", journal.TableName, "TRAN_NO");
            }
        }

        /// <summary>
        /// When ALLOW_DUPLICATE_TRAN_NO is false, it looks for another voucher with the same
        /// organization, transaction type and number dated within the current year, excluding this
        /// voucher's own pr_key. Two vouchers numbered 0005 in the same organization and year are
        /// rejected; the same number in another year passes. The date bounds are written into the
        /// SQL through Functions.ParseDate, and the other values are passed as parameters.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (journal.DataTable.Rows.Count <= 0) return;
            if (journal.DataTable.Rows[0].RowState == DataRowState.Deleted) return;
            if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow currow = journal.DataTable.Rows[0];
                string sql = "select top 1 pr_key" +
                             " from " + journal.TableName +
                             " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                             " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                             " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                             " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                             " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                             " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, currow["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, currow["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, currow["tran_no"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, currow["pr_key"]);

                object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                // ExecuteScalar returns null when no row matches, and DBNull when the matched
                // value is null; only an actual key counts as a duplicate.
                if (duplicatePrKey != null && duplicatePrKey != DBNull.Value)
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO",
                        journal.TableName, "TRAN_NO", 0, ":" + currow["tran_no"].ToString().Trim());
            }
        }

        /// <summary>
        /// Same check, but it tests the passed number instead of the header's tran_no.
        /// Organization, transaction type and pr_key still come from the header row, and the error
        /// text carries the passed number.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (journal.DataTable.Rows.Count <= 0) return;
            if (journal.DataTable.Rows[0].RowState == DataRowState.Deleted) return;
            if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
            {
                DataRow currow = journal.DataTable.Rows[0];
                string sql = "select top 1 pr_key" +
                             " from " + journal.TableName +
                             " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                             " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                             " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                             " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                             " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                             " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, currow["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, currow["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, currow["pr_key"]);

                object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (duplicatePrKey != null && duplicatePrKey != DBNull.Value)
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO",
                        journal.TableName, "TRAN_NO", 0, ":" + tranno);
            }
        }

        #endregion

        public override void RegisterDefaultValues()
        {
            // Default value
            DefaultHashTable.Clear();
        }

        #region Ghi log

        /// <summary>
        /// Runs inside the save transaction. The ledger is rewritten before logging, so a failure
        /// while building the ledger also skips the log entry.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            CreateLedger(tran);
            DoLogging();
        }

        /// <summary>
        /// Logs ADD for new headers and EDIT for other rows that IsValidRow accepts; any other
        /// header row is logged as DELETE. Deleted rows are read through DataRowVersion.Original
        /// because their current values cannot be accessed. The message is the transaction type,
        /// date and number joined by commas.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging) return;
            if (journal.DataTable.Rows.Count > 0)
            {
                DataRow row = journal.DataTable.Rows[0];
                if (journal.IsValidRow(row))
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD,
                            row["TRAN_ID"].ToString() + "," +
                            row["TRAN_DATE"]?.ToString() + "," +
                            row["TRAN_NO"]?.ToString());
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT,
                            row["TRAN_ID"].ToString() + "," +
                            row["TRAN_DATE"]?.ToString() + "," +
                            row["TRAN_NO"]?.ToString());
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE,
                        row["TRAN_ID", DataRowVersion.Original].ToString() + "," +
                        row["TRAN_DATE", DataRowVersion.Original]?.ToString() + "," +
                        row["TRAN_NO", DataRowVersion.Original]?.ToString());
                }
            }
        }

        /// <summary>
        /// Keeps the ledger in step with the header's state. A new draft posts nothing, while an
        /// existing draft has its old entries removed. A saved non-draft voucher has its old
        /// entries removed and one entry written per non-deleted line. A deleted voucher that
        /// already existed has its entries removed. Removal uses the original Tran_ID and pr_key,
        /// so entries filed under values from before an edit are still found.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            // Expects a header row to exist.
            DataRow currow = journal.DataTable.Rows[0];
            // DATA_LOG is loaded with a 1=0 filter, which gives just its columns; the empty table
            // is created once and passed to LedgerManager.
            if (DataLog == null)
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            if (mLedgerManager == null)
                mLedgerManager = new LedgerManager(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], DataLog, DataSet.Tables["DM_ACCOUNT"]);
            mLedgerManager.Clear();

            if (currow.RowState != DataRowState.Deleted)
            {
                // Neu phieu nhap
                if (currow["STATUS"].ToString() == "DRAFT")
                {
                    // Nhưng đang là sửa --> Xoa sổ
                    if (currow.RowState != DataRowState.Added)
                    {
                        mLedgerManager.RemoveAll((string)currow["Tran_ID", DataRowVersion.Original],
                                                            currow["pr_key", DataRowVersion.Original], tran);

                    }
                }
                // Neu phieu ghi
                else
                {
                    foreach (DataRow row in journal_detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            LedgerObject ledger = new LedgerObject();
                            // The direct casts require every listed header and line column to be
                            // non-null. A DBNull value throws InvalidCastException and fails the
                            // save inside the transaction.
                            ledger.Pr_Key = (Guid)currow["pr_key"];
                            ledger.Pr_Key_Detail = (Guid)row["pr_key"];
                            ledger.Organization_ID = (string)currow["Organization_ID"];
                            ledger.Tran_ID = (string)currow["Tran_ID"];
                            ledger.Tran_Date = (DateTime)currow["Tran_Date"];
                            ledger.Tran_No = (string)currow["Tran_No"];
                            ledger.Reference_No = (string)currow["Reference_No"];
                            ledger.Comments = (string)currow["Comments"];

                            ledger.Description = (string)row["Description"];
                            ledger.Description_Uls = (string)row["Description_Uls"];
                            ledger.Currency_ID = (string)row["Currency_ID"];
                            ledger.Exchange_Rate = (decimal)row["Exchange_Rate"];
                            ledger.Exchange_Rate_Extra = (decimal)row["Exchange_Rate_Extra"];
                            ledger.Account_ID = (string)row["ACCOUNT_ID"];
                            // Each line yields exactly one entry. If AMOUNT_DEBIT_ORIG is non-zero
                            // it becomes DEB with the debit amounts; otherwise it becomes CRD with
                            // the credit amounts. A line with debit_orig 0 and credit_orig 500
                            // posts CRD 500, and a line with both amounts zero posts CRD 0.
                            if ((decimal)row["AMOUNT_DEBIT_ORIG"] != 0)
                            {
                                ledger.Debit_Credit = DebitCredit.DEB;
                                ledger.Amount = (decimal)row["AMOUNT_DEBIT"];
                                ledger.Amount_Orig = (decimal)row["AMOUNT_DEBIT_ORIG"];
                                ledger.Amount_Extra = (decimal)row["AMOUNT_DEBIT_EXTRA"];
                            }
                            else
                            {
                                ledger.Debit_Credit = DebitCredit.CRD;
                                ledger.Amount = (decimal)row["AMOUNT_CREDIT"];
                                ledger.Amount_Orig = (decimal)row["AMOUNT_CREDIT_ORIG"];
                                ledger.Amount_Extra = (decimal)row["AMOUNT_CREDIT_EXTRA"];
                            }
                            ledger.Quantity = (decimal)row["Quantity"];
                            ledger.Unit_Price = (decimal)row["Unit_Price"];
                            ledger.Unit_Price_Orig = (decimal)row["Unit_Price_Orig"];

                            ledger.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                            ledger.Expense_ID = (string)row["Expense_ID"];
                            ledger.Job_ID = (string)row["Job_ID"];
                            ledger.Item_ID = (string)row["Item_ID"];
                            ledger.Capital_Source_ID = (string)row["Capital_Source_ID"];
                            ledger.Chapter_ID = (string)row["Chapter_ID"];
                            mLedgerManager.Add(ledger.Copy());
                        }
                    }
                    // Nếu là sửa chứng từ --> xóa sổ
                    if (currow.RowState != DataRowState.Added)
                    {
                        mLedgerManager.RemoveAll((string)currow["Tran_ID", DataRowVersion.Original],
                                                            currow["pr_key", DataRowVersion.Original], tran);
                    }
                    mLedgerManager.Update(tran);
                }
            }
            else
            {
                // Nhưng không phai là them --> Xóa sổ
                if (currow.RowState != DataRowState.Added)
                {
                    mLedgerManager.RemoveAll((string)currow["Tran_ID", DataRowVersion.Original],
                                                        currow["pr_key", DataRowVersion.Original], tran);
                }
            }

        }

        #endregion

        /// <summary>
        /// Only detail lines are pruned; the header is not touched.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            journal_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// For a detail row that ObjectList[1] accepts at position pos, it returns the rate for
        /// currencyid on the header's TRAN_DATE; otherwise it returns 1. The indices match the
        /// registration order set in the constructor.
        /// </summary>
        public object GetExchangeRate(string currencyid, int pos)
        {
            if (ObjectList[1].IsValidRow(pos))
            {
                DateTime trandate = (DateTime)ObjectList[0].GetValue("TRAN_DATE");
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, trandate);
            }

            return 1;
        }

        /// <summary>
        /// Seeds the configuration TRAN_NO_BY_ORGANIZATION as a boolean that defaults to true.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
        }
    }
}
