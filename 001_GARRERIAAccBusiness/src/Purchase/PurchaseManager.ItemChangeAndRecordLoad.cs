/*
 * Sets up and keeps up a purchase voucher held as a header table plus child tables: it registers
 * default settings, fills a detail line from item master data when its item changes, mirrors
 * amounts into original-currency and extra-currency columns, reloads the item and detail-type
 * lookup tables, and loads a whole record found by a point-of-sale key or a referenced sale key.
 * ItemIDChanged searches a table named DM_ITEM, the name RefreshDmItem loads into the data set, so
 * that filter and column list decide which items can be found and which fields can be copied.
 * SetHomeValue reads currency and rates from header row 0, so the header must be loaded before any
 * detail amount is mirrored. Both loaders clear all data, fill ObjectList[0] first, then fill
 * every other object by the header's PR_KEY.
 */
namespace GARRERIA.AccBusiness.Purchase
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Acc;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// Registers each setting with its type name and default. STRING settings default to an
        /// empty string, which the code here treats as "not set": for example, an empty
        /// PR_DETAIL_TYPE_ID_LIST or ITEM_TYPE_ID_LIST means the lookup loaders add no type filter.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            base.InsertConfigValue("COST_ACCOUNT_ID_DEBIT", "STRING", string.Empty);
            base.InsertConfigValue("COST_ACCOUNT_ID_CREDIT", "STRING", string.Empty);
            base.InsertConfigValue("LUX_TAX_ACCOUNT_ID_DEBIT", "STRING", string.Empty);
            base.InsertConfigValue("LUX_TAX_ACCOUNT_ID_CREDIT", "STRING", string.Empty);
            base.InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
            base.InsertConfigValue("ALLOW_NON_INVENTORY_ITEM", "BOOLEAN", true);
            base.InsertConfigValue("EMPLOYEE_COMMISSION_ACCOUNT_ID_DEBIT", "STRING", string.Empty);
            base.InsertConfigValue("EMPLOYEE_COMMISSION_ACCOUNT_ID_CREDIT", "STRING", string.Empty);
            base.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            base.InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            base.InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", true);
            base.InsertConfigValue("ITEM_SOURCE_ID_ON_HEADER", "BOOLEAN", false);
            base.InsertConfigValue("USE_CONTRACT", "BOOLEAN", false);
            base.InsertConfigValue("AUTO_POSTING", "BOOLEAN", false);
            base.InsertConfigValue("GET_PURCHASE_PRICE", "BOOLEAN", true);
            base.InsertConfigValue("PURCHASE_PRICE_LIMIT", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_VAT_TAX_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_DISCOUNT_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_IMPORT_TAX_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_LUX_TAX_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_EMPLOYEE_COMMISSION_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_TOTAL_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_COG_AMOUNT_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("SHOW_PURCHASE_COST_ORIG", "BOOLEAN", false);
            base.InsertConfigValue("INVALID_ITEM_OP_ID", "STRING", string.Empty);
            base.InsertConfigValue("SHOW_COG_UNIT_PRICE_ORIG", "BOOLEAN", false);
            // Read by RefreshDmPrDetail and turned into an IN clause by Functions.PopulateString
            // when not empty.
            base.InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
            // Read by RefreshDmItem; when not empty, only items whose ITEM_TYPE_ID is in this list
            // are loaded.
            base.InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
            base.InsertConfigValue("TOTAL_PRINT_OUTPUT_LINE", "INT", 0);
            // The default follows the system variable of the same name, so the cast requires that
            // variable to hold a boxed bool. A null or a value of another type makes the cast
            // throw, and every default after this line is then not registered.
            base.InsertConfigValue("DRAFT_STATUS_ON_NEW", "BOOLEAN", (bool) base.GARRERIAMain.SystemVars.GetSystemVar("DRAFT_STATUS_ON_NEW"));
            base.InsertConfigValue("VAT_PAY_TO_VENDOR", "BOOLEAN", true);
            base.InsertConfigValue("BLOCK_WAREHOUSE_ID", "STRING", string.Empty);
            base.InsertConfigValue("DIVIDE_LOT_NO", "BOOLEAN", false);
            base.InsertConfigValue("IS_SALE_RETURN", "BOOLEAN", false);
            base.InsertConfigValue("FUTURE_DAYS_ALLOW", "INT", 0);
            base.InsertConfigValue("ALLOW_CHANGE_AFTER_PAYMENT", "BOOLEAN", false);
            base.InsertConfigValue("IS_TRANSFER", "BOOLEAN", false);
        }

        /// <summary>
        /// Acts only on the first detail row. It copies name, units, VAT code and cost account from
        /// the matching DM_ITEM row. Unlike the overload that takes a row, it does not look up the
        /// VAT rate, call GetFixedPrice or apply job mapping. If row 0 is not valid or the item is
        /// not found, the row is left unchanged.
        /// </summary>
        public void ItemIDChanged()
        {
            if (this.purchase_detail.IsValidRow(0))
            {
                DataRow detailrow = this.purchase_detail.DataTable.Rows[0];
                // Rows.Find searches by the table's primary key, so DM_ITEM must have ITEM_ID as
                // its key. A null or unknown ITEM_ID gives a null row, and the method then does
                // nothing.
                DataRow row = this.GetDm("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
                if (row != null)
                {
                    detailrow["DESCRIPTION"] = row["ITEM_NAME"];
                    detailrow["UNIT_ID"] = row["UNIT_ID"];
                    // The warehouse unit starts out equal to the item's base unit.
                    detailrow["UNIT_ID_WH"] = row["UNIT_ID"];
                    detailrow["UNIT_ID_EXTRA"] = row["UNIT_ID_EXTRA"];
                    detailrow["VAT_TAX_ID"] = row["VAT_TAX_ID"];
                    detailrow["ACCOUNT_ID_COST"] = row["ACCOUNT_ID_COST"];
                    // VAT is cleared only when the line's price level equals the configured fixed
                    // price level and that setting is not empty. For example, setting "P1" and
                    // line "P1" gives an empty VAT code and rate 0. With an empty setting, a line
                    // with an empty price level would match on the first test, so the second test
                    // keeps it from losing its VAT.
                    if (detailrow["PRICE_LEVEL_ID"].ToString() == base.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && base.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                    {
                        detailrow["VAT_TAX_ID"] = string.Empty;
                        detailrow["VAT_TAX_RATE"] = 0;
                    }
                    // Commits the pending edit on the row, so the copied values take effect as one
                    // change.
                    detailrow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Does the same refresh for any given detail row and adds several steps, in this order:
        /// look up the VAT rate, apply the fixed price level override, set the cost account, call
        /// GetFixedPrice, then apply job mapping. Nothing happens if the row is not valid or its
        /// item is not in DM_ITEM.
        /// </summary>
        public void ItemIDChanged(DataRow detailrow)
        {
            if (this.purchase_detail.IsValidRow(detailrow))
            {
                DataRow itemRow = this.GetDm("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
                if (itemRow != null)
                {
                    detailrow["DESCRIPTION"] = itemRow["ITEM_NAME"];
                    detailrow["UNIT_ID"] = itemRow["UNIT_ID"];
                    detailrow["UNIT_ID_WH"] = itemRow["UNIT_ID"];
                    detailrow["UNIT_ID_EXTRA"] = itemRow["UNIT_ID_EXTRA"];
                    detailrow["VAT_TAX_ID"] = itemRow["VAT_TAX_ID"];
                    // The lowercase name reaches the VAT_TAX_ID column because DataRow column
                    // lookup falls back to a case-insensitive match. The lookup uses the VAT code
                    // just copied from the item.
                    DataRow vatTaxRow = this.GetDm("DM_VAT_TAX").Rows.Find(detailrow["vat_tax_id"]);
                    // If the VAT code is not found, VAT_TAX_RATE keeps whatever value the row
                    // already had.
                    if (vatTaxRow != null)
                    {
                        detailrow["VAT_TAX_RATE"] = vatTaxRow["VAT_TAX_RATE"];
                    }
                    // This check runs after the rate lookup, so a fixed price level line ends with
                    // an empty VAT code and rate 0 even when the item has a VAT code.
                    if (detailrow["PRICE_LEVEL_ID"].ToString() == base.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && base.GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                    {
                        detailrow["VAT_TAX_ID"] = string.Empty;
                        detailrow["VAT_TAX_RATE"] = 0;
                    }
                    detailrow["ACCOUNT_ID_COST"] = itemRow["ACCOUNT_ID_COST"];
                    // Called only after the item, unit, VAT and cost account fields are set on the
                    // row.
                    this.GetFixedPrice(detailrow);
                    // The system variable must be a boxed bool for this cast to work.
                    if ((bool) base.GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING"))
                    {
                        // Looks up a job by organization, line operation, item and item status,
                        // with an empty string in the fourth position.
                        string job = Dm_Job_Mapping.GetJob(base.GARRERIAMain, this.GetOrganizationID(), detailrow["ITEM_OP_ID"].ToString(), string.Empty, detailrow["ITEM_ID"].ToString(), detailrow["ITEM_STATUS_ID"].ToString());
                        // An empty result leaves any JOB_ID already on the row as it was.
                        if (job != string.Empty)
                        {
                            detailrow["JOB_ID"] = job;
                        }
                    }
                    detailrow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Keeps the currency columns of a row in step after the field named by fieldname changes.
        /// It takes currency and extra exchange rate from header row 0, and both rates are unboxed
        /// as decimal, so a DBNull there throws. Nothing happens when the header row is not valid
        /// or when the field name matches no case.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            if (this.purchase.IsValidRow(0))
            {
                string currencyId = this.purchase.DataTable.Rows[0]["currency_id"].ToString();
                decimal exchangeRate = (decimal) this.purchase.DataTable.Rows[0]["exchange_rate"];
                decimal extraExchangeRate = (decimal) this.purchase.DataTable.Rows[0]["exchange_rate_extra"];
                // For a foreign-currency voucher the _ORIG and home columns are separate values,
                // so only the _EXTRA column is worked out again. Each _ORIG case passes the
                // original and home amounts; each home-only case passes the home column in both
                // places.
                if (currencyId != base.GARRERIAMain.MainCurrency)
                {
                    switch (fieldname)
                    {
                        // AMOUNT has no case in this branch, so a change to the home amount alone
                        // does not refresh AMOUNT_EXTRA.
                        case "AMOUNT_ORIG":
                            row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["AMOUNT_ORIG"], row["AMOUNT"], extraExchangeRate);
                            return;

                        case "VAT_TAX_AMOUNT_ORIG":
                            row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_TAX_AMOUNT_ORIG"], row["VAT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "VAT_TAX_AMOUNT":
                            row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_TAX_AMOUNT"], row["VAT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "VAT_INCOME_AMOUNT_ORIG":
                            row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_INCOME_AMOUNT_ORIG"], row["VAT_INCOME_AMOUNT"], extraExchangeRate);
                            return;

                        case "VAT_INCOME_AMOUNT":
                            row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_INCOME_AMOUNT"], row["VAT_INCOME_AMOUNT"], extraExchangeRate);
                            return;

                        case "DISCOUNT_AMOUNT_ORIG":
                            row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["DISCOUNT_AMOUNT_ORIG"], row["DISCOUNT_AMOUNT"], extraExchangeRate);
                            return;

                        case "DISCOUNT_AMOUNT":
                            row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["DISCOUNT_AMOUNT"], row["DISCOUNT_AMOUNT"], extraExchangeRate);
                            return;

                        case "IMPORT_TAX_AMOUNT_ORIG":
                            row["IMPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["IMPORT_TAX_AMOUNT_ORIG"], row["IMPORT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "IMPORT_TAX_AMOUNT":
                            row["IMPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["IMPORT_TAX_AMOUNT"], row["IMPORT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "EMPLOYEE_COMMISSION_ORIG":
                            row["EMPLOYEE_COMMISSION_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["EMPLOYEE_COMMISSION_ORIG"], row["EMPLOYEE_COMMISSION"], extraExchangeRate);
                            return;

                        case "EMPLOYEE_COMMISSION":
                            row["EMPLOYEE_COMMISSION_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["EMPLOYEE_COMMISSION"], row["EMPLOYEE_COMMISSION"], extraExchangeRate);
                            return;

                        case "LUX_TAX_AMOUNT_ORIG":
                            row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["LUX_TAX_AMOUNT_ORIG"], row["LUX_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "LUX_TAX_AMOUNT":
                            row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["LUX_TAX_AMOUNT"], row["LUX_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "COG_AMOUNT_ORIG":
                            row["COG_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["COG_AMOUNT_ORIG"], row["COG_AMOUNT"], extraExchangeRate);
                            return;

                        case "COG_AMOUNT":
                            row["COG_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["COG_AMOUNT"], row["COG_AMOUNT"], extraExchangeRate);
                            return;

                        case "PURCHASE_COST_ORIG":
                            row["PURCHASE_COST_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["PURCHASE_COST_ORIG"], row["PURCHASE_COST"], extraExchangeRate);
                            return;

                        case "PURCHASE_COST":
                            row["PURCHASE_COST_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["PURCHASE_COST"], row["PURCHASE_COST"], extraExchangeRate);
                            return;

                        // TOTAL_AMOUNT has no case in this branch, only TOTAL_AMOUNT_ORIG.
                        case "TOTAL_AMOUNT_ORIG":
                            row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["TOTAL_AMOUNT_ORIG"], row["TOTAL_AMOUNT"], extraExchangeRate);
                            return;

                        // In both branches, transport fee and insurance have no _ORIG column
                        // written. Their extra amount is worked out from the home value passed
                        // twice.
                        case "TRANSPORT_FEE_AMOUNT":
                            row["TRANSPORT_FEE_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["TRANSPORT_FEE_AMOUNT"], row["TRANSPORT_FEE_AMOUNT"], extraExchangeRate);
                            return;

                        case "INSURANCE_AMOUNT":
                            row["INSURANCE_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["INSURANCE_AMOUNT"], row["INSURANCE_AMOUNT"], extraExchangeRate);
                            return;
                    }
                }
                else
                {
                    // When the voucher is in the main currency, the original amount equals the
                    // home amount. Each case therefore copies the home value into _ORIG first,
                    // then works out _EXTRA from the pair. For example, AMOUNT 1000 sets
                    // AMOUNT_ORIG to 1000, and GetAmountExtra then receives (1000, 1000, extra
                    // rate).
                    switch (fieldname)
                    {
                        case "AMOUNT":
                            // The copy has to come before the call, because the call reads
                            // AMOUNT_ORIG and would otherwise get the previous value.
                            row["AMOUNT_ORIG"] = row["AMOUNT"];
                            row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["AMOUNT_ORIG"], row["AMOUNT"], extraExchangeRate);
                            return;

                        // The unit price only gets its original-currency copy; no extra-currency
                        // unit price is kept here.
                        case "UNIT_PRICE":
                            row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                            return;

                        case "VAT_TAX_AMOUNT":
                            row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                            row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_TAX_AMOUNT_ORIG"], row["VAT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "VAT_INCOME_AMOUNT":
                            row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                            row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["VAT_INCOME_AMOUNT_ORIG"], row["VAT_INCOME_AMOUNT"], extraExchangeRate);
                            return;

                        case "DISCOUNT_AMOUNT":
                            row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                            row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["DISCOUNT_AMOUNT_ORIG"], row["DISCOUNT_AMOUNT"], extraExchangeRate);
                            return;

                        case "IMPORT_TAX_AMOUNT":
                            row["IMPORT_TAX_AMOUNT_ORIG"] = row["IMPORT_TAX_AMOUNT"];
                            row["IMPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["IMPORT_TAX_AMOUNT_ORIG"], row["IMPORT_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "LUX_TAX_AMOUNT":
                            row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                            row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["LUX_TAX_AMOUNT_ORIG"], row["LUX_TAX_AMOUNT"], extraExchangeRate);
                            return;

                        case "EMPLOYEE_COMMISSION":
                            row["EMPLOYEE_COMMISSION_ORIG"] = row["EMPLOYEE_COMMISSION"];
                            row["EMPLOYEE_COMMISSION_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["EMPLOYEE_COMMISSION_ORIG"], row["EMPLOYEE_COMMISSION"], extraExchangeRate);
                            return;

                        case "COG_AMOUNT":
                            row["COG_AMOUNT_ORIG"] = row["COG_AMOUNT"];
                            row["COG_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["COG_AMOUNT_ORIG"], row["COG_AMOUNT"], extraExchangeRate);
                            return;

                        case "PURCHASE_COST":
                            row["PURCHASE_COST_ORIG"] = row["PURCHASE_COST"];
                            row["PURCHASE_COST_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["PURCHASE_COST_ORIG"], row["PURCHASE_COST"], extraExchangeRate);
                            return;

                        case "TOTAL_AMOUNT":
                            row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                            row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["TOTAL_AMOUNT_ORIG"], row["TOTAL_AMOUNT"], extraExchangeRate);
                            return;

                        case "TRANSPORT_FEE_AMOUNT":
                            row["TRANSPORT_FEE_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["TRANSPORT_FEE_AMOUNT"], row["TRANSPORT_FEE_AMOUNT"], extraExchangeRate);
                            return;

                        case "INSURANCE_AMOUNT":
                            row["INSURANCE_AMOUNT_EXTRA"] = Functions.GetAmountExtra(base.GARRERIAMain, currencyId, row["INSURANCE_AMOUNT"], row["INSURANCE_AMOUNT"], extraExchangeRate);
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the DM_PR_DETAIL lookup with its ID, name, price level and class columns. When
        /// PR_DETAIL_TYPE_ID_LIST is set, it appends an IN clause built from that list.
        /// </summary>
        public void RefreshDmPrDetail()
        {
            if (this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
            }
            else
            {
                // The list is inserted into the filter text by Functions.PopulateString rather
                // than passed as a parameter.
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
            }
        }

        /// <summary>
        /// Reloads DM_ITEM with active, non-parent items only. When ITEM_TYPE_ID_LIST is set, it
        /// also limits items to those types. Both ItemIDChanged overloads read ITEM_NAME, UNIT_ID,
        /// UNIT_ID_EXTRA, VAT_TAX_ID and ACCOUNT_ID_COST from this table, so those names must stay
        /// in both column lists. An item filtered out here cannot be found when a line's item
        /// changes.
        /// </summary>
        public void RefreshDmItem()
        {
            if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            // The item class lookup is reloaded as well, limited to active classes and with no
            // type filter.
            base.GARRERIAMain.TableManager.LoadTableByFilter(base.DataSet, "DM_ITEM_CLASS", "ACTIVE=1");
        }

        /// <summary>
        /// Loads a full purchase whose PR_KEY_POS equals the key. Data is cleared first so rows
        /// from an earlier record do not remain. If no header matches, the child objects stay
        /// empty. Each object after index 0 is then filled by the header's PR_KEY as its foreign
        /// key.
        /// </summary>
        public virtual void LoadRecordWithPOSPrkey(decimal key)
        {
            this.ClearData();
            // The key is sent as a named parameter built by BuildParameterName, not placed into
            // the SQL text.
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PURCHASE WHERE PR_KEY_POS=" + base.GARRERIAMain.BuildParameterName("PR_KEY_POS"));
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "PR_KEY_POS", DbType.Currency, key);
            base.ObjectList[0].LoadDataByCommand(sqlStringCommand);
            if (base.ObjectList[0].IsValidRow(0))
            {
                // This cast requires PR_KEY to be read back as a decimal.
                decimal pr_key = (decimal) base.ObjectList[0].GetValue("PR_KEY");
                // The loop starts at 1 because index 0 is the header, which is already loaded.
                for (int i = 1; i < base.ObjectList.Count; i++)
                {
                    base.ObjectList[i].LoadDataByFrkey(pr_key);
                }
            }
        }

        /// <summary>
        /// Works like LoadRecordWithPOSPrkey, but it matches REFERENCE_PR_KEY against a Guid key.
        /// It then casts the header's PR_KEY to Guid before loading each child object. If that
        /// value is not a Guid, the cast throws after the header has already been loaded.
        /// </summary>
        public virtual void LoadRecordWithSalePrKey(object key)
        {
            this.ClearData();
            DbCommand sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PURCHASE WHERE REFERENCE_PR_KEY =" + base.GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY"));
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "REFERENCE_PR_KEY", DbType.Guid, key);
            base.ObjectList[0].LoadDataByCommand(sqlStringCommand);
            if (base.ObjectList[0].IsValidRow(0))
            {
                Guid pr_key = (Guid) base.ObjectList[0].GetValue("PR_KEY");
                for (int i = 1; i < base.ObjectList.Count; i++)
                {
                    base.ObjectList[i].LoadDataByFrkey(pr_key);
                }
            }
        }
    }
}
