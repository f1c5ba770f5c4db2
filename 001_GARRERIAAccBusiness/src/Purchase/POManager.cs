/*
 * Manages one purchase-order document. Its header object (po) and detail-line object (po_detail)
 * share the manager's DataSet with the lookup tables loaded by LoadDm. Each money field exists as
 * a base value, an _ORIG value in the document currency, and an _EXTRA value. The
 * ColumnValueChanged overloads carry an edited field through formulas stored in
 * SYS_TRAN_CALCULATION, or through its rewritten _ORIG copy when the document currency is not the
 * main currency, and then recurse on each field they changed. CheckBusinessRules refuses to save
 * or delete a PO whose lines already have received or invoiced quantities, and it checks the date
 * and the number. CreateInvoice copies the header and the remaining line quantities into a
 * PurchaseManager, and GetCorrespondingTransaction finds the result again through
 * REFERENCE_PR_KEY.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GlobalFunctions = Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions;

namespace GARRERIA.AccBusiness.Purchase
{
    [Serializable()]
    public partial class POManager : ManagerBase
    {
        /// <summary>
        /// Header object. Everywhere in this class, row 0 of its DataTable is treated as the single
        /// header row; currency, exchange rates, date and status are read from or written to it.
        /// </summary>
        public PO po;
        /// <summary>
        /// Detail-line object. Its DataTable briefly holds a computed CALCULATION column while a
        /// formula is evaluated.
        /// </summary>
        public PO_Detail po_detail;
        /// <summary>
        /// Created on first use in SetQuantityWH. Because it is NonSerialized, it is null after
        /// deserialization and is simply created again the next time it is needed.
        /// </summary>
        [NonSerialized()] public QuantityConversion quantityconversion;
        /// <summary>
        /// Created on first use in GetPOPrice with the ONE_OFF_PURCHASE_PRICE setting in force at
        /// that moment. ChangeTranId sets it back to null so that the next price lookup builds a
        /// new one.
        /// </summary>
        [NonSerialized()] private Sale.SalePriceDiscount salepricediscount;

        /// <summary>
        /// TRAN_SUB_CLASS of the SYS_TRAN row for the current transaction id. It stays empty when
        /// no row is found, and it keeps its previous value if a later lookup in ChangeTranId
        /// fails.
        /// </summary>
        public string SubTranId = string.Empty;

        /// <summary>
        /// Order matters here. The lookup tables, including both formula tables, are loaded before
        /// the header and detail objects are created and load their defaults. RegisterDefaultValues
        /// runs after both objects are in ObjectList.
        /// </summary>
        public POManager(GARRERIAMain esoftmain, string tran_id)
            : base(esoftmain, tran_id)
        {
            IsOrganizationFilter = true;
            LoadDm();
            po = new PO(esoftmain, DataSet, TranId, this);
            po.LoadDefaultValue(TranId);

            po_detail = new PO_Detail(esoftmain, DataSet, this);
            po_detail.LoadDefaultValue(TranId);

            // po is added first, so ObjectList[0] is the header; GetExchangeRate and GetPOPrice
            // read the header through that index.
            ObjectList.Add(po);
            ObjectList.Add(po_detail);

            // Column names used by the base manager to find the date, number and transaction id in
            // the header row.
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";

            RegisterDefaultValues();

            // Rows.Find needs a primary key on SYS_TRAN. The constructor looks up the tran_id
            // argument it was given, while later lookups use the TranId property.
            var tranrow = GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (tranrow != null)
            {
                SubTranId = tranrow["TRAN_SUB_CLASS"].ToString();
            }
            // Same column list that the DM_PR_DETAIL lookup loads.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID";

        }

        /// <summary>
        /// True when the current TranId appears in the list held by the system variable
        /// TRAN_ID_RETURN, as checked by GlobalFunctions.InList.
        /// </summary>
        public bool IsReturn
        {
            get { return GlobalFunctions.InList(TranId, GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_RETURN").ToString()); }
        }

        /// <summary>
        /// Recomputed from SYS_TRAN on every read, unlike the cached SubTranId. It returns an empty
        /// string when the transaction id has no row.
        /// </summary>
        public string TranSubClass
        {
            get
            {
                var tranrow = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (tranrow != null)
                {
                    return tranrow["TRAN_SUB_CLASS"].ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Re-initialises the manager for a new TranId and does nothing while po is null. It pushes
        /// the id into the header, refreshes SubTranId, reloads header defaults, rebuilds the
        /// default-value table, reloads configuration and rebuilds both formula tables for the new
        /// id. It then drops the cached price lookup so it is rebuilt with the new settings. Only
        /// the header's defaults are reloaded here.
        /// </summary>
        public override void ChangeTranId()
        {
            if (po != null)
            {
                po.TranId = TranId;
                var tranrow = GetDm("SYS_TRAN").Rows.Find(TranId);

                if (tranrow != null)
                {
                    SubTranId = tranrow["TRAN_SUB_CLASS"].ToString();
                }
                po.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                base.LoadConfigValue();
                // RefreshSysCalculation removes the existing SYS_TRAN_CALCULATION_ORIG table, so
                // this relies on LoadDm having created it in the constructor.
                RefreshSysCalculation();
                salepricediscount = null;
            }

        }

        /// <summary>
        /// Loads the tables needed from the start. The rest are loaded on request through the
        /// single-name overload.
        /// </summary>
        public override void LoadDm()
        {
            LoadDm("SYS_TRAN_CALCULATION");
            LoadDm("DM_PAYMENT_METHOD");
            LoadDm("DM_PAYMENT_TERM");
            LoadDm("DM_PO_CLASS");
        }

        /// <summary>
        /// The requested name is upper-cased and trimmed before matching. Each case loads its table
        /// only when the DataSet does not yet contain it, so repeated calls cost nothing. Names
        /// that match no case are ignored.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.ToUpper().Trim())
            {
                // Both names share one block, so asking for either one builds the base formula
                // table and its _ORIG copy together.
                case "SYS_TRAN_CALCULATION":
                case "SYS_TRAN_CALCULATION_ORIG":

                    // The two tables are built only when the base table is absent; the check does
                    // not look at the _ORIG table.
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        // Loads the active formulas for this transaction id; the id is
                        // concatenated into the filter as a quoted literal.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA",
                                                       "TRAN_ID='" + TranId + "' and ACTIVE=1");
                        // Copy duplicates both schema and rows, and the rename lets the DataSet
                        // hold both tables side by side.
                        var tabletemp = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                        tabletemp.TableName = "SYS_TRAN_CALCULATION_ORIG";

                        DataSet.Tables.Add(tabletemp);
                        // Rewrites every copied formula to work on document-currency fields. A
                        // target field such as AMOUNT becomes AMOUNT_ORIG, and every reference
                        // inside the formula is renamed the same way. For example, a formula
                        // stored as .QUANTITY.*.UNIT_PRICE. becomes .QUANTITY.*.UNIT_PRICE_ORIG.;
                        // QUANTITY has no _ORIG form, so quantities are shared by both tables.
                        foreach (DataRow rowtemp in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                        {
                            // The field id is trimmed before the exact, case-sensitive comparison,
                            // but the new name is written without padding.
                            if (rowtemp["field_id"].ToString().Trim() == "UNIT_PRICE")
                            {
                                rowtemp["field_id"] = "UNIT_PRICE_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "AMOUNT")
                            {
                                rowtemp["field_id"] = "AMOUNT_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                            {
                                rowtemp["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                            {
                                rowtemp["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                            {
                                rowtemp["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                            {
                                rowtemp["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "IMPORT_TAX_AMOUNT")
                            {
                                rowtemp["field_id"] = "IMPORT_TAX_AMOUNT_ORIG";
                            }

                            if (rowtemp["field_id"].ToString().Trim() == "PURCHASE_COST")
                            {
                                rowtemp["field_id"] = "PURCHASE_COST_ORIG";
                            }
                            if (rowtemp["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                            {
                                rowtemp["field_id"] = "TOTAL_AMOUNT_ORIG";
                            }

                            // Each pattern includes the surrounding dots, so .AMOUNT. matches only
                            // the whole token. It does not match inside .VAT_TAX_AMOUNT., where
                            // the character before AMOUNT is an underscore.
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".IMPORT_TAX_AMOUNT.", ".IMPORT_TAX_AMOUNT_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.");
                            rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                            // Marks the rewritten row as unchanged, so this lookup copy reports no
                            // pending modifications.
                            rowtemp.AcceptChanges();
                        }
                       
                    }
                    break;

                // The filter 0=1 matches nothing, so this creates an empty table that has only the
                // columns.
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",
                            "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID",
                            "0=1");
                    break;

                // Provides the TRAN_SUB_CLASS that the constructor, TranSubClass and ChangeTranId
                // look up by transaction id.
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN",
                            "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    break;
                // Work phone and email are renamed to PHONE and EMAIL, FAX is an empty literal,
                // and the 1=1 filter loads every employee row without an ACTIVE check.
                case "HR_EMPLOYEE_INFO":
                    if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO",
                            "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL",
                            "1=1");
                    break;
                case "DM_MARKET":
                    if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                    break;
                // Only active, leaf (IS_PARENT=0) operations of the receive type are loaded.
                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME",
                                                  "ACTIVE=1 AND OP_TYPE='"+ IssueReceive.RECEIVE +"' AND IS_PARENT=0");
                    break;
                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME",
                                                   "ACTIVE=1");
                    break;
                case "DM_PO_CLASS":
                    if (DataSet.Tables.IndexOf("DM_PO_CLASS") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PO_CLASS", "PO_CLASS_ID,PO_CLASS_NAME",
                                                   "ACTIVE=1");
                    break;
                case "DM_ITEM_SOURCE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME",
                                                   "ACTIVE=1");
                    break;
                // Only active leaf jobs are loaded, including their expense account and
                // REQUIRE_QUANTITY columns.
                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB",
                                                   "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                                                   "ACTIVE=1 AND IS_PARENT=0");
                    break;
                case "DM_CURRENCY":
                    if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME",
                                                   "ACTIVE=1");
                    break;
                // When ITEM_TYPE_ID_LIST is empty, every active leaf item is loaded; otherwise the
                // list is turned into an IN clause by Functions.PopulateString. The same column
                // list and filters appear in RefreshDm and RefreshDmItem, so a change must be made
                // in all three places.
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                           "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                                           "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " +
                                Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
                        }

                    }
                    break;
                // DM_UNIT is loaded through LoadTableByFilter with no column list, unlike the
                // localized loads around it.
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
                    break;
                case "DM_VAT_TAX":
                    if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                                                   "ACTIVE=1");
                    break;
                // Loads only active organizations. RefreshDm reloads this table with 1=1, so after
                // a refresh inactive organizations are present as well.
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                                                   "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS",
                                                   "ACTIVE=1");
                    break;
                case "DM_PAYMENT_METHOD":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME",
                                                   "ACTIVE=1");
                    break;
                // DUE_DATE_TYPE and DUE_DAYS are loaded alongside the payment-term names.
                case "DM_PAYMENT_TERM":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS",
                                                   "ACTIVE=1");
                    break;
            }
        }

        /// <summary>
        /// Calls the loader for each lookup table without the existence checks that LoadDm uses,
        /// and then rebuilds both formula tables. SYS_TRAN, DM_PR_DETAIL and DM_ITEM_CLASS are not
        /// part of this refresh.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME",
                                        "ACTIVE=1 AND OP_TYPE='" + IssueReceive.RECEIVE +"' AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PO_CLASS", "PO_CLASS_ID,PO_CLASS_NAME",
                                          "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME",
                                        "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO",
                                           "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL",
                                           "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY",
                                       "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // Same item filter choice as in LoadDm: all active leaf items, or only those whose
            // ITEM_TYPE_ID is in the configured list.
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                               "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                               "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                       "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                       "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " +
                       Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                                       "ACTIVE=1");
            // Unlike LoadDm, this uses 1=1, so inactive organizations are loaded too.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                                       "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS",
                                       "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS",
                                                   "ACTIVE=1");
            // Rebuilds the formulas last, after all other tables.
            RefreshSysCalculation();
        }

        /// <summary>
        /// Reloads the base formulas for the current TranId, then discards and rebuilds the _ORIG
        /// copy with the same renaming rules as LoadDm. The DataSet must already contain
        /// SYS_TRAN_CALCULATION_ORIG: the table collection returns null for a missing name, and the
        /// Clear call would then throw.
        /// </summary>
        private void RefreshSysCalculation()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA",
                                                      "TRAN_ID='" + TranId + "' and ACTIVE=1");

            // Clear then Remove detaches the old copy so that a fresh table of the same name can
            // be added.
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");

            var tabletemp = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            tabletemp.TableName = "SYS_TRAN_CALCULATION_ORIG";

            DataSet.Tables.Add(tabletemp);
            foreach (DataRow rowtemp in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // Same target-field renaming as in LoadDm: each listed base field becomes its
                // _ORIG counterpart.
                if (rowtemp["field_id"].ToString().Trim() == "UNIT_PRICE")
                {
                    rowtemp["field_id"] = "UNIT_PRICE_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "AMOUNT")
                {
                    rowtemp["field_id"] = "AMOUNT_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                {
                    rowtemp["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    rowtemp["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    rowtemp["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                {
                    rowtemp["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "IMPORT_TAX_AMOUNT")
                {
                    rowtemp["field_id"] = "IMPORT_TAX_AMOUNT_ORIG";
                }

                if (rowtemp["field_id"].ToString().Trim() == "PURCHASE_COST")
                {
                    rowtemp["field_id"] = "PURCHASE_COST_ORIG";
                }
                if (rowtemp["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    rowtemp["field_id"] = "TOTAL_AMOUNT_ORIG";
                }

                // Token-wise reference renaming inside the formula, with the same dot-delimited
                // patterns as in LoadDm. The VAT patterns run in a different order here, which has
                // no effect because neither token contains the other.
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".IMPORT_TAX_AMOUNT.", ".IMPORT_TAX_AMOUNT_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.");
                rowtemp["FORMULA"] = rowtemp["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                rowtemp.AcceptChanges();
            }
        }

        /// <summary>
        /// Clears the table before adding entries, because Hashtable.Add throws on a duplicate key
        /// and ChangeTranId calls this again on an already-filled table.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
            // Warehouse and currency defaults are lookups that show the name column and store the
            // id column.
            DefaultHashTable.Add("WAREHOUSE_ID", new GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
            // IS_ONCE defaults to 0 here; AddNewData later sets it explicitly from
            // DEFAULT_PO_IS_ONCE.
            DefaultHashTable.Add("IS_ONCE", new GARRERIANumber(0));
        }

        /// <summary>
        /// Writes a computed value into a detail row, rounded by field family. Base amounts also
        /// refresh their _EXTRA column. The value must be a boxed decimal for every rounded field,
        /// because it is cast directly. Fields that match no case, such as rates, are stored
        /// unrounded.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // Fallbacks when there is no valid header row: an extra rate of 1 and the main
            // currency.
            var exchangerate = decimal.One;
            string curid = GARRERIAMain.MainCurrency;
            if (po.IsValidRow(0))
            {
                // The header's EXCHANGE_RATE_EXTRA must hold a decimal; a DBNull there would fail
                // this cast.
                exchangerate = (decimal)po.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"];
                curid = po.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }

            switch (fieldname.ToUpper())
            {
                // Base amounts are rounded to GARRERIAMain.TPSTVND digits. _EXTRA is then
                // recomputed from the row's current _ORIG value and the new base value. The _ORIG
                // value should therefore be up to date before the base value is written.
                case "AMOUNT":
                case "PURCHASE_COST":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "IMPORT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":
                    row[fieldname] = Functions.Round((decimal)value, GARRERIAMain.TPSTVND);
                    row[fieldname + "_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, curid, row[fieldname + "_ORIG"],
                                                                         row[fieldname], exchangerate);
                    break;
                // Document-currency amounts are rounded to GARRERIAMain.TPSTNTE digits and have no
                // _EXTRA step.
                case "AMOUNT_ORIG":
                case "PURCHASE_COST_ORIG":
                case "VAT_INCOME_AMOUNT_ORIG":
                case "VAT_TAX_AMOUNT_ORIG":
                case "DISCOUNT_AMOUNT_ORIG":
                case "LUX_TAX_AMOUNT_ORIG":
                case "IMPORT_TAX_AMOUNT_ORIG":
                case "TOTAL_AMOUNT_ORIG":

                    row[fieldname] = Functions.Round((decimal)value, GARRERIAMain.TPSTNTE);
                    break;
                // Base and warehouse unit prices are rounded to the DECIMAL_PRICE system setting,
                // for example to two decimals when it is 2.
                case "UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                // The document-currency unit price uses its own precision setting,
                // DECIMAL_PRICE_ORIG.
                case "UNIT_PRICE_ORIG":
                    row[fieldname] = Functions.Round((decimal) value,
                                                      (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
                    break;
                // All three quantity columns share the DECIMAL_QTY precision.
                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;
            }
        }

        /// <summary>
        /// Recalculates one detail row after fieldName changed; it returns at once when there is no
        /// header row. First SetHomeValue syncs the counterpart of the edited field. Then every
        /// formula that references the field is evaluated for this row, and each field it produced
        /// is processed recursively in the same way. The formulas must not form a cycle, because
        /// each changed field starts another pass.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var excrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
            var curid = po.DataTable.Rows[0]["currency_id"].ToString();

            var decimalnumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // A foreign-currency document drives calculation from the _ORIG formulas. The main
            // currency is read here from the MAIN_CURRENCY system variable.
            if (curid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                SetHomeValue(row, fieldName);
                var arr = new ArrayList();
                // The DataView LIKE filter with * wildcards finds formulas that contain the edited
                // field as a whole dot-delimited token. For example, editing QUANTITY selects a
                // formula stored as .QUANTITY.*.UNIT_PRICE_ORIG..
                var query = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"),
                                         "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                         DataViewRowState.CurrentRows);
                foreach (DataRowView rowview in query)
                {
                    // A formula for DISCOUNT_AMOUNT_ORIG is skipped while the row's DISCOUNT_RATE
                    // is zero, which leaves the stored discount amount as it is. A skipped field
                    // is not added to the list, so its own dependents are not recalculated by this
                    // pass.
                    if (!(rowview["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero))
                    {
                        arr.Add(rowview["FIELD_ID"].ToString().Trim());
                        // Turns the stored formula into a DataColumn expression. All dots are
                        // removed, ":" becomes ".", and the type name is restored to proper case.
                        // For example, .QUANTITY.*.UNIT_PRICE_ORIG. becomes
                        // QUANTITY*UNIT_PRICE_ORIG. A literal stored as 0:5 becomes 0.5, and a
                        // stored SYSTEM:INT32 ends up as System.Int32.
                        var aa = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                rowview["formula"].ToString().Replace(".", string.Empty).Replace(
                                                    ":", ".").Replace(
                                                        "SYSTEM.INT32", "System.Int32"));
                        // Only one column named CALCULATION can exist at a time; adding a second
                        // one throws DuplicateNameException. For that reason the column is removed
                        // after each formula.
                        po_detail.DataTable.Columns.Add(aa);
                        // Reading the computed column evaluates the expression against this row's
                        // current values, and SetFieldValue applies the field's rounding.
                        SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        po_detail.DataTable.Columns.Remove(aa);
                    }
                }
                // Dependents are processed only after all direct formulas for this field have been
                // written, so each recursive pass sees the fresh values.
                foreach (
                    var item in
                        arr)
                {
                    ColumnValueChanged(row, item.ToString());
                }
            }
            else
            {
                // In the main currency, the base formulas are used and SetHomeValue copies the
                // edited base field into its _ORIG column.
                SetHomeValue(row, fieldName);
                var arr = new ArrayList();
                var query = new DataView(GetDm("SYS_TRAN_CALCULATION"),
                                         "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                                         string.Empty,
                                         DataViewRowState.CurrentRows);
                foreach (DataRowView rowview in query)
                {
                    // Same rule as for the document-currency branch, using the base
                    // DISCOUNT_AMOUNT field.
                    if (!(rowview["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero))
                    {
                        arr.Add(rowview["FIELD_ID"].ToString().Trim());
                        var col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                 rowview["formula"].ToString().Replace(".", string.Empty).
                                                     Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                        po_detail.DataTable.Columns.Add(col);
                        SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                        po_detail.DataTable.Columns.Remove(col);
                    }
                }
                foreach (var item in arr)
                {
                    ColumnValueChanged(row, item.ToString());
                }
            }
        }

        /// <summary>
        /// Document-wide version of the row recalculation. The edited field is synced on every
        /// non-deleted line, then each matching formula is evaluated across all those lines before
        /// the recursion moves on to the dependent fields. Unlike the single-row overload, it does
        /// not skip discount formulas when the discount rate is zero.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }
            var excrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
            var curid = po.DataTable.Rows[0]["currency_id"].ToString();

            var decimalnumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (curid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {

                // Deleted rows are skipped because their current values cannot be read or written.
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        SetHomeValue(row, fieldName);
                }
                var arr = new ArrayList();
                var query = new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"),
                                         "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty,
                                         DataViewRowState.CurrentRows);
                foreach (DataRowView rowview in query)
                {
                    arr.Add(rowview["FIELD_ID"].ToString().Trim());
                    var aa = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                            rowview["formula"].ToString().Replace(".", string.Empty).Replace(
                                                ":", ".").Replace(
                                                    "SYSTEM.INT32", "System.Int32"));
                    // The temporary column evaluates on every row of the detail table, while
                    // values are written only to rows that are not deleted.
                    po_detail.DataTable.Columns.Add(aa);
                    foreach (DataRow row in po_detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    po_detail.DataTable.Columns.Remove(aa);
                }
                foreach (
                    var item in
                        arr)
                {
                    ColumnValueChanged(item.ToString());
                }
            }
            else
            {
                // In the main currency, the same steps run with the base formula table.
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        SetHomeValue(row, fieldName);
                }
                var arr = new ArrayList();
                var query = new DataView(GetDm("SYS_TRAN_CALCULATION"),
                                            "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                                            string.Empty,
                                            DataViewRowState.CurrentRows);
                foreach (DataRowView rowview in query)
                {
                    arr.Add(rowview["FIELD_ID"].ToString().Trim());
                    var col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                                rowview["formula"].ToString().Replace(".", string.Empty).Replace(
                                                    ":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                    po_detail.DataTable.Columns.Add(col);
                    foreach (DataRow row in po_detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                            row.EndEdit();
                        }
                    }
                    po_detail.DataTable.Columns.Remove(col);
                }
                foreach (
                    var item in
                        arr)
                {
                    ColumnValueChanged(item.ToString());
                }
            }
        }

        /// <summary>
        /// Syncs the two currency sides of every non-deleted line without evaluating formulas. In a
        /// foreign currency, base prices and amounts are recomputed from the _ORIG values with the
        /// header exchange rate. In the main currency, the _ORIG values are copied from the base
        /// values. Every value goes through SetFieldValue, so it is rounded and base amounts
        /// refresh _EXTRA.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var excrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
            var curid = po.DataTable.Rows[0]["currency_id"].ToString();
            var decimalnumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (curid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Each base value is derived only from its own _ORIG column, so the order
                        // of these calls does not affect the results.
                        SetFieldValue(row, "UNIT_PRICE",
                                      Functions.GetUnitPrice(GARRERIAMain, row["unit_price_orig"],
                                                             excrate));

                        SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "VAT_INCOME_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_INCOME_AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "LUX_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["LUX_TAX_AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "IMPORT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["IMPORT_TAX_AMOUNT_ORIG"], excrate));
                        SetFieldValue(row, "PURCHASE_COST", Functions.GetAmount(GARRERIAMain, row["PURCHASE_COST_ORIG"], excrate));
                        SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], excrate));
                    }
                }
            }
            else
            {
                // In the main currency, _ORIG mirrors the base value, rounded to document-currency
                // precision.
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE_ORIG",
                                      row["unit_price"]);

                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the main-currency sync. It copies base prices and amounts into _ORIG,
        /// and in a foreign currency it does nothing.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var excrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
            var curid = po.DataTable.Rows[0]["currency_id"].ToString();
            var decimalnumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (curid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);

                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);

                }
            }
        }

        /// <summary>
        /// Recomputes warehouse and extra quantities for every valid line. Each call does nothing
        /// unless FORCE_WH_UNIT_CONVERSION is on.
        /// </summary>
        private void UpdateWarehouseData()
        {
            foreach (DataRow row in po_detail.DataTable.Rows)
            {
                if (po_detail.IsValidRow(row))
                {
                    SetQuantityWH(row);
                }
            }
        }

        /// <summary>
        /// Runs the base checks first and then requires a header row at index 0. Whether the header
        /// is deleted or kept, any line, deleted or not, with a non-zero received or invoiced
        /// quantity stops the save. For a kept header it then refreshes warehouse quantities,
        /// checks for a duplicate number, and requires a date no later than the end of the current
        /// year and a non-empty number.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (po.DataTable.Rows[0].RowState == DataRowState.Deleted)
            {
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's current values cannot be read, so its Original version
                        // decides whether it had already been received or invoiced.
                        if ((decimal)row["QUANTITY_RECEIVE", DataRowVersion.Original] != decimal.Zero ||
                            (decimal)row["QUANTITY_INVOICE", DataRowVersion.Original] != decimal.Zero)
                        {
                            throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");
                        }
                        continue;
                    }
                    else
                    {
                        if ((decimal)row["QUANTITY_RECEIVE"] != decimal.Zero || (decimal)row["QUANTITY_INVOICE"] != decimal.Zero)
                        {
                            throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");
                        }
                    }
                }
            }

            // Because this branch repeats the same quantity test, a PO with any received or
            // invoiced quantity cannot be saved with edits either.
            if (po.DataTable.Rows.Count > 0 && po.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {

                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        if ((decimal)row["QUANTITY_RECEIVE", DataRowVersion.Original] != decimal.Zero ||
                            (decimal)row["QUANTITY_INVOICE", DataRowVersion.Original] != decimal.Zero)
                        {
                            throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");
                        }
                        continue;
                    }
                    else
                    {
                        if ((decimal)row["QUANTITY_RECEIVE"] != decimal.Zero || (decimal)row["QUANTITY_INVOICE"] != decimal.Zero)
                        {
                            throw new GARRERIAException("MSG_PURCHASE_ORDER_HAS_BEEN_PROCESSED");
                        }
                    }
                }

                // Warehouse quantities are refreshed before the remaining checks, so the saved
                // lines carry converted quantities.
                UpdateWarehouseData();
                CheckDuplicateTranNo();

                // A positive Compare result means the transaction date lies after
                // DayEndOfCurrentYear, and that is rejected.
                if (DateTime.Compare((DateTime)po.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", po.TableName, "TRAN_DATE", 0);
                }

                // The header's number, read through TranNoField, must not be empty.
                if (po.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", po.TableName, "TRAN_NO", 0);
                }
            }
        }

        /// <summary>
        /// Runs only when there is a live header and ALLOW_DUPLICATE_TRAN_NO is false. It looks for
        /// another record (pr_key differs) with the same organization, transaction id and number,
        /// dated within the current year. Any match throws with the number appended. The same
        /// number in another year, organization or transaction type passes.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (po.DataTable.Rows.Count > 0 && po.DataTable.Rows[0].RowState != DataRowState.Deleted &&
                (bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
            {
                var row = po.DataTable.Rows[0];
                // Organization, transaction id, number and key are bound as parameters; the year
                // boundaries are inserted as text by Functions.ParseDate.
                string sql = "select top 1 pr_key from " + po.TableName + " where organization_id=" +
                             GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " +
                             GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" +
                             GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                             GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, row["tran_no"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);

                // ExecuteScalar returns null when no row matches or DBNull for a null value, and
                // both cases count as no duplicate.
                object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);

                if (duplicatePrKey != null && duplicatePrKey != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", po.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Same check, but the candidate number comes from the argument instead of the header row.
        /// This allows a number to be tested before it is written.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (po.DataTable.Rows.Count > 0 && po.DataTable.Rows[0].RowState != DataRowState.Deleted &&
               (bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
            {
                var row = po.DataTable.Rows[0];
                string sql = "select top 1 pr_key from " + po.TableName + " where organization_id=" +
                             GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " +
                             GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" +
                             GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " +
                             GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);

                object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);

                if (duplicatePrKey != null && duplicatePrKey != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", po.TableName, "TRAN_NO", 0, ":" + tranno);
                }
            }
        }

        /// <summary>
        /// Looks up the rate for the header currency on the header's TRAN_DATE, reading
        /// ObjectList[0] as the header. When there is no header row or it is deleted, it returns
        /// the boxed int 1.
        /// </summary>
        public object GetExchangeRate()
        {
            if (ObjectList[0].DataTable.Rows.Count > 0 &&
                ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string refCurrency = ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                var pddate = (DateTime)ObjectList[0].GetValue("TRAN_DATE");
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, refCurrency, pddate);
            }
            return 1;
        }

        /// <summary>
        /// Does work only when FORCE_WH_UNIT_CONVERSION is on. It converts QUANTITY from UNIT_ID
        /// into the warehouse unit, and into the extra unit unless FORCE_UNIT_EXTRA_AS_UNIT copies
        /// it as is. It then spreads the line value over the warehouse quantity. Example: 2 boxes
        /// at 120 converted to 24 pieces give (120*2)/24 = 10 per piece.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            if ((bool)GetConfigValue("FORCE_WH_UNIT_CONVERSION"))
            {
                // The converter is created on first use and reused for later rows.
                if (quantityconversion == null)
                {
                    quantityconversion = new QuantityConversion(GARRERIAMain);
                }
                // Stored directly, not through SetFieldValue, so DECIMAL_QTY rounding is not
                // applied here.
                row["quantity_wh"] = quantityconversion.ConvertQuantity((decimal)row["quantity"],
                                                                        row["unit_id"].ToString(),
                                                                        row["unit_id_wh"].ToString());
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                {
                    row["quantity_extra"] = quantityconversion.ConvertQuantity((decimal)row["quantity"],
                                                                         row["unit_id"].ToString(),
                                                                         row["unit_id_extra"].ToString());
                }
                else
                {
                    row["quantity_extra"] = row["quantity"];
                }
                // A zero warehouse quantity would make the decimal division throw
                // DivideByZeroException, so the warehouse price is set to 0 instead.
                if ((decimal)row["quantity_wh"] != decimal.Zero)
                {
                    row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] *
                                             (decimal)row["quantity"]) /
                                            (decimal)row["quantity_wh"],
                                            (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                }
                else
                {
                    row["unit_price_wh"] = 0;
                }
                // EndEdit commits the changed quantities and price to the row.
                row.EndEdit();
            }
        }

        /// <summary>
        /// Recomputes only the warehouse unit price from the existing quantities, whatever
        /// FORCE_WH_UNIT_CONVERSION is set to, with the same zero-quantity guard.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if ((decimal)row["quantity_wh"] != decimal.Zero)
            {
                row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] *
                                             (decimal)row["quantity"]) /
                                            (decimal)row["quantity_wh"],
                                            (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["unit_price_wh"] = 0;
            }
            row.EndEdit();
        }

        /// <summary>
        /// When GARRERIAMain.Pfs exists and is Ready and AtPfs is false, the save goes through
        /// PrepareUpdateData and UpdateDataServer. mHasCheckedRules is set to true only for the
        /// duration of that call. Otherwise the base save runs.
        /// </summary>
        public override void UpdateData()
        {
            if (GARRERIAMain.Pfs != null && GARRERIAMain.Pfs.Ready && !GARRERIAMain.AtPfs)
            {
                PrepareUpdateData();
                mHasCheckedRules = true;
                UpdateDataServer();
                mHasCheckedRules = false;
            }
            else
            {
                base.UpdateData();
            }

        }

        /// <summary>
        /// The only extra work this manager does during the base save is to write the audit log.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            DoLogging();
        }

        /// <summary>
        /// Does nothing when IsLogging is off or there is no header row. A valid header is logged
        /// as ADD when it is newly added and as EDIT otherwise. A header that is not valid is
        /// logged as DELETE, using Original values because a deleted row's current values cannot be
        /// read. The message is TRAN_ID, the date part of TRAN_DATE and TRAN_NO, separated by
        /// commas.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
                return;

            if (po.DataTable.Rows.Count > 0)
            {
                DataRow row = po.DataTable.Rows[0];
                if (po.IsValidRow(row))
                {
                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD,
                                    row["TRAN_ID"] + "," +
                                    ((DateTime)row["TRAN_DATE"]).Date + "," +
                                    row["TRAN_NO"]
                            );
                    }
                    else
                    {
                        Logging.Log(GARRERIAMain, ActionType.EDIT,
                                    row["TRAN_ID"] + "," +
                                    ((DateTime)row["TRAN_DATE"]).Date + "," +
                                    row["TRAN_NO"]
                            );
                    }
                }
                else
                {
                    Logging.Log(GARRERIAMain, ActionType.DELETE,
                                row["TRAN_ID", DataRowVersion.Original] + "," +
                                ((DateTime)row["TRAN_DATE", DataRowVersion.Original]).Date + "," +
                                row["TRAN_NO", DataRowVersion.Original]
                            );
                }
            }
        }

        /// <summary>
        /// After the base EndEdit, header values are pushed into the detail object through SetValue
        /// for each setting that is on: warehouse, item operation and PR_DETAIL_ID. This happens
        /// only while the header row is valid.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (po.IsValidRow(0))
            {
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    po_detail.SetValue("WAREHOUSE_ID", po.DataTable.Rows[0]["WAREHOUSE_ID"]);
                }
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    po_detail.SetValue("ITEM_OP_ID", po.DataTable.Rows[0]["ITEM_OP_ID"]);
                }
                if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    po_detail.SetValue("PR_DETAIL_ID", po.DataTable.Rows[0]["PR_DETAIL_ID"]);
                }
            }
        }

        /// <summary>
        /// True as soon as any valid line has a non-empty UNIT_ID_EXTRA that differs from its
        /// UNIT_ID. An empty detail table gives false.
        /// </summary>
        public bool ShowUnitExtra()
        {
            foreach (DataRow row in po_detail.DataTable.Rows)
            {
                if (po_detail.IsValidRow(row))
                {
                    if (row["UNIT_ID_EXTRA"].ToString() != string.Empty)
                    {
                        if (row["UNIT_ID"].ToString() != row["UNIT_ID_EXTRA"].ToString())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the item by primary key in DM_ITEM and returns its VAT_TAX_ID, or an empty string
        /// for an unknown item.
        /// </summary>
        public string GetVatTaxID(string itemid)
        {
            var row = GetDm("DM_ITEM").Rows.Find(itemid);
            if (row != null)
            {
                return row["VAT_TAX_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes the extra rate for the given date into the header, and only while the header row
        /// is valid.
        /// </summary>
        public void SetExchangeRateExtra(DateTime date)
        {
            if (po.IsValidRow(0))
            {
                po.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain,
                                                                                                          date);
            }
        }

        /// <summary>
        /// Only detail lines are pruned; the header is left alone.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            po_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Same as the main-currency branch of the parameterless ColumnValueChanged: base values
        /// are copied into _ORIG on every non-deleted line. In a foreign currency it does nothing.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var excrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
            var curid = po.DataTable.Rows[0]["currency_id"].ToString();

            var decimalnumber = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (curid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "UNIT_PRICE_ORIG",
                                      row["unit_price"]);

                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the main-currency copy from base into _ORIG; deleted rows and
        /// foreign-currency documents are left unchanged.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }
            string curid = po.DataTable.Rows[0]["currency_id"].ToString();

            if (curid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);

                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                    SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                    SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                    SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                    SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                    SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                    SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);

                }
            }
        }

        /// <summary>
        /// Formula recalculation for one row that always uses the base SYS_TRAN_CALCULATION table,
        /// whatever the currency, and never calls SetHomeValue. Dependent fields recurse through
        /// this same overload. The rule about a zero discount rate is kept.
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var arr = new ArrayList();
            var query = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                                     string.Empty,
                                     DataViewRowState.CurrentRows);
            foreach (DataRowView rowview in query)
            {
                if (!(rowview["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == decimal.Zero))
                {
                    arr.Add(rowview["FIELD_ID"].ToString().Trim());
                    // Same expression rewrite as in ColumnValueChanged: dots removed, ":" turned
                    // into a decimal point, and the type name cased properly.
                    var col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                             rowview["formula"].ToString().Replace(".", string.Empty).Replace(":",
                                                                                                              ".").
                                                 Replace("SYSTEM.INT32", "System.Int32"));
                    po_detail.DataTable.Columns.Add(col);
                    SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                    po_detail.DataTable.Columns.Remove(col);
                }
            }
            foreach (var item in arr)
            {
                ColumnValueChanged1(row, item.ToString());
            }
        }

        /// <summary>
        /// Document-wide form that uses base formulas only. Each formula is evaluated over all
        /// non-deleted lines, then dependents recurse through this overload, with no exception for
        /// the discount rate.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (po.DataTable.Rows.Count == 0)
            {
                return;
            }

            var arr = new ArrayList();
            var query = new DataView(GetDm("SYS_TRAN_CALCULATION"),
                                        "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                                        string.Empty,
                                        DataViewRowState.CurrentRows);
            foreach (DataRowView rowview in query)
            {
                arr.Add(rowview["FIELD_ID"].ToString().Trim());
                var col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"),
                                            rowview["formula"].ToString().Replace(".", string.Empty).Replace(
                                                ":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                po_detail.DataTable.Columns.Add(col);
                foreach (DataRow row in po_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, rowview["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                po_detail.DataTable.Columns.Remove(col);
            }
            foreach (
                var item in
                    arr)
            {
                ColumnValueChanged1(item.ToString());
            }
        }

        /// <summary>
        /// Returns null, not an empty string, when there is no valid header row.
        /// </summary>
        public string GetCurrency()
        {
            if (po.IsValidRow(0))
            {
                return po.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Commits the new row with EndEdit before returning it. Unlike the single-argument
        /// overload, it copies no header values into the row.
        /// </summary>
        public override DataRow AddNewDetail(int detailID, DataRow r)
        {
            var row = base.AddNewDetail(detailID, r);
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Declares this transaction's configuration keys with their defaults. Most are read
        /// elsewhere in this class: the on-header flags, ONE_OFF_PURCHASE_PRICE,
        /// DEFAULT_STATUS_IS_APPROVED, the type lists, FORCE_WH_UNIT_CONVERSION and
        /// DEFAULT_PO_IS_ONCE.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN",
                                             true);
            InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN",
                                              true);
            InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN",
                                              true);
            InsertConfigValue("PR_DETAIL_ID_ON_HEADER", "BOOLEAN",
                                              true);
            InsertConfigValue("ONE_OFF_PURCHASE_PRICE", "BOOLEAN",
                                              false);
            InsertConfigValue("DEFAULT_STATUS_IS_APPROVED", "BOOLEAN",
                                              true);
            InsertConfigValue("SHOW_UNIT_ID_EXTRA", "BOOLEAN",
                                              false);
            InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING",
                                              string.Empty);
            InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING",
                                              string.Empty);
            // The default for this key comes from the system-wide variable of the same name.
            InsertConfigValue("FORCE_WH_UNIT_CONVERSION", "BOOLEAN",
                                              (bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"));
            InsertConfigValue("DEFAULT_PO_IS_ONCE", "BOOLEAN",
                  true);
        }


        /// <summary>
        /// Reloads DM_PR_DETAIL, adding a PR_DETAIL_TYPE_ID filter when a list is configured. Both
        /// filters begin with 0=1, so either load yields no rows and provides only the column
        /// layout.
        /// </summary>
        public void RefreshDmPrDetail()
        {
            if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",
                         "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID",
                         "0=1");

            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL",
                        "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID",
                        "0=1 AND PR_DETAIL_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
            }

        }

        /// <summary>
        /// Reloads DM_ITEM with the optional item-type filter, as LoadDm does, and also loads all
        /// active item classes.
        /// </summary>
        public void RefreshDmItem()
        {
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                              "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                                              "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                        "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE",
                        "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " +
                        Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }


            // DM_ITEM_CLASS is loaded here only; LoadDm and RefreshDm do not load it.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_CLASS", "ACTIVE=1");

        }


        /// <summary>
        /// Acts only on the first detail row. It fills the description, the VAT id and all three
        /// unit columns from the item's UNIT_ID; the extra unit is also set to UNIT_ID here,
        /// whereas ItemChanged uses the item's own UNIT_ID_EXTRA. The VAT rate is not set.
        /// </summary>
        public void ItemIDChanged()
        {
            if (po_detail.IsValidRow(0))
            {
                var row = po_detail.DataTable.Rows[0];
                var drow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                if (drow != null)
                {
                    row["DESCRIPTION"] = drow["ITEM_NAME"];
                    row["UNIT_ID"] = drow["UNIT_ID"];
                    row["UNIT_ID_WH"] = drow["UNIT_ID"];
                    row["UNIT_ID_EXTRA"] = drow["UNIT_ID"];
                    row["VAT_TAX_ID"] = drow["VAT_TAX_ID"];
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Syncs the counterpart of one edited field. In a foreign currency, an edited _ORIG field
        /// sets its base value through the header exchange rate and recomputes _EXTRA with the
        /// extra rate. In the main currency, an edited base field is copied into _ORIG and _EXTRA
        /// is recomputed. Names are matched exactly and in upper case, so QUANTITY and rate fields
        /// do nothing.
        /// </summary>
        private void SetHomeValue(DataRow row, string fieldname)
        {
            if (po.IsValidRow(0))
            {
                var currency_id = po.DataTable.Rows[0]["currency_id"].ToString();
                var exrate = (decimal)po.DataTable.Rows[0]["exchange_rate"];
                var exrateextra = (decimal)po.DataTable.Rows[0]["exchange_rate_extra"];
                // Compared against GARRERIAMain.MainCurrency, whereas the ColumnValueChanged
                // overloads compare against the MAIN_CURRENCY system variable.
                if (currency_id != GARRERIAMain.MainCurrency)
                {
                    switch (fieldname)
                    {
                        // The unit price has no _EXTRA column, so only the base price is derived.
                        case "UNIT_PRICE_ORIG":
                            row["UNIT_PRICE"] = Functions.GetUnitPrice(GARRERIAMain, row[fieldname], exrate);
                            break;
                        case "AMOUNT_ORIG":
                            row["AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                           row["AMOUNT_ORIG"], row["AMOUNT"],
                                                                           exrateextra);
                            break;
                        case "VAT_TAX_AMOUNT_ORIG":
                            row["VAT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["VAT_TAX_AMOUNT_ORIG"],
                                                                                   row["VAT_TAX_AMOUNT"], exrateextra);
                            break;
                        case "VAT_INCOME_AMOUNT_ORIG":
                            row["VAT_INCOME_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                      row[
                                                                                          "VAT_INCOME_AMOUNT_ORIG"],
                                                                                      row["VAT_INCOME_AMOUNT"],
                                                                                      exrateextra);
                            break;
                        case "DISCOUNT_AMOUNT_ORIG":
                            row["DISCOUNT_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                    row["DISCOUNT_AMOUNT_ORIG"],
                                                                                    row["DISCOUNT_AMOUNT"],
                                                                                    exrateextra);
                            break;
                        case "LUX_TAX_AMOUNT_ORIG":
                            row["LUX_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["LUX_TAX_AMOUNT_ORIG"],
                                                                                   row["LUX_TAX_AMOUNT"],
                                                                                   exrateextra);
                            break;
                        case "IMPORT_TAX_AMOUNT_ORIG":
                            row["IMPORT_TAX_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["IMPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                      row[
                                                                                          "IMPORT_TAX_AMOUNT_ORIG"],
                                                                                      row["IMPORT_TAX_AMOUNT"],
                                                                                      exrateextra);
                            break;
                        case "PURCHASE_COST_ORIG":
                            row["PURCHASE_COST"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["PURCHASE_COST_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                  row["PURCHASE_COST_ORIG"],
                                                                                  row["PURCHASE_COST"],
                                                                                  exrateextra);
                            break;
                        case "TOTAL_AMOUNT_ORIG":
                            row["TOTAL_AMOUNT"] = Functions.GetAmount(GARRERIAMain, row[fieldname], exrate);
                            row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["TOTAL_AMOUNT_ORIG"],
                                                                                   row["TOTAL_AMOUNT"],
                                                                                   exrateextra);
                            break;
                    }
                }
                else
                {
                    switch (fieldname)
                    {
                        case "AMOUNT":
                            row["AMOUNT_ORIG"] = row["AMOUNT"];
                            row["AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                           row["AMOUNT_ORIG"], row["AMOUNT"],
                                                                           exrateextra);
                            break;
                        // In the main currency, the unit price only mirrors into UNIT_PRICE_ORIG.
                        case "UNIT_PRICE":
                            row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                            break;
                        case "VAT_TAX_AMOUNT":
                            row["VAT_TAX_AMOUNT_ORIG"] = row["VAT_TAX_AMOUNT"];
                            row["VAT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["VAT_TAX_AMOUNT_ORIG"],
                                                                                   row["VAT_TAX_AMOUNT"], exrateextra);
                            break;
                        case "VAT_INCOME_AMOUNT":
                            row["VAT_INCOME_AMOUNT_ORIG"] = row["VAT_INCOME_AMOUNT"];
                            row["VAT_INCOME_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                      row[
                                                                                          "VAT_INCOME_AMOUNT_ORIG"],
                                                                                      row["VAT_INCOME_AMOUNT"],
                                                                                      exrateextra);
                            break;
                        case "DISCOUNT_AMOUNT":
                            row["DISCOUNT_AMOUNT_ORIG"] = row["DISCOUNT_AMOUNT"];
                            row["DISCOUNT_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                    row["DISCOUNT_AMOUNT_ORIG"],
                                                                                    row["DISCOUNT_AMOUNT"],
                                                                                    exrateextra);
                            break;
                        case "LUX_TAX_AMOUNT":
                            row["LUX_TAX_AMOUNT_ORIG"] = row["LUX_TAX_AMOUNT"];
                            row["LUX_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["LUX_TAX_AMOUNT_ORIG"],
                                                                                   row["LUX_TAX_AMOUNT"],
                                                                                   exrateextra);
                            break;
                        case "IMPORT_TAX_AMOUNT":
                            row["IMPORT_TAX_AMOUNT_ORIG"] = row["IMPORT_TAX_AMOUNT"];
                            row["IMPORT_TAX_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                      row[
                                                                                          "IMPORT_TAX_AMOUNT_ORIG"],
                                                                                      row["IMPORT_TAX_AMOUNT"],
                                                                                      exrateextra);
                            break;
                        case "PURCHASE_COST":
                            row["PURCHASE_COST_ORIG"] = row["PURCHASE_COST"];
                            row["PURCHASE_COST_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                  row["PURCHASE_COST_ORIG"],
                                                                                  row["PURCHASE_COST"],
                                                                                  exrateextra);
                            break;
                        case "TOTAL_AMOUNT":
                            row["TOTAL_AMOUNT_ORIG"] = row["TOTAL_AMOUNT"];
                            row["TOTAL_AMOUNT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id,
                                                                                   row["TOTAL_AMOUNT_ORIG"],
                                                                                   row["TOTAL_AMOUNT"],
                                                                                   exrateextra);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Fetches a purchase price for the line's item and unit in the header currency on the
        /// header's date, passing an empty PR detail class. The result array holds the PR detail id
        /// at index 0 and the price at index 1. A zero price leaves the row untouched. Otherwise
        /// both unit prices and PR_DETAIL_ID are set, and the recalculation runs from the field
        /// that drives the document's currency.
        /// </summary>
        public void GetPOPrice(DataRow row)
        {
            if (po.IsValidRow(0))
            {
                var date = (DateTime)ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                var itemid = row["ITEM_ID"].ToString();
                var unitid = row["UNIT_ID"].ToString();
                var pr_detail_id = ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                string pr_detail_class_id = string.Empty;
                // The lookup object is built once with the current ONE_OFF_PURCHASE_PRICE setting.
                // A later change to that setting takes effect only after ChangeTranId clears the
                // cached object.
                if (salepricediscount == null)
                {
                    if ((bool)GetConfigValue("ONE_OFF_PURCHASE_PRICE"))
                    {
                        salepricediscount = new Sale.SalePriceDiscount(GARRERIAMain, IssueReceive.RECEIVE, true,true);
                    }
                    else
                    {
                        salepricediscount = new Sale.SalePriceDiscount(GARRERIAMain, IssueReceive.RECEIVE, true);
                    }
                }
                var rvalue = salepricediscount.GetPOPrice(GetDm("DM_ORGANIZATION"), itemid, unitid, pr_detail_class_id, ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), date);
                if ((decimal)rvalue[1] != decimal.Zero)
                {
                    row["UNIT_PRICE"] = (decimal)rvalue[1];
                    row["UNIT_PRICE_ORIG"] = (decimal)rvalue[1];
                    row["PR_DETAIL_ID"] = rvalue[0].ToString();
                    // The main currency is driven from UNIT_PRICE and a foreign currency from
                    // UNIT_PRICE_ORIG. The row-only call that follows copies base values into
                    // _ORIG when the currency is the main one.
                    if (po.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency)
                    {
                        ColumnValueChanged(row, "UNIT_PRICE");
                        ColumnValueChanged(row);
                    }
                    else
                    {
                        ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                        ColumnValueChanged(row);
                    }

                }
            }
        }


        /// <summary>
        /// Fills a PurchaseManager with a new document derived from this PO. The target is reset
        /// and a new record is started. Header fields and REFERENCE_PR_KEY, which points back to
        /// this PO, are copied. Then, for each PO line with a remaining quantity for the target
        /// transaction type, a detail line is added and recalculated by the target manager.
        /// </summary>
        public void CreateInvoice(PurchaseManager purchaseManager, bool isvat)
        {
            purchaseManager.RestoreData();
            purchaseManager.AddNewData();
            purchaseManager.purchase_detail.Restore();

            purchaseManager.purchase.SetValue("PO_TRAN_ID", po.GetValue("TRAN_ID"));
            purchaseManager.purchase.SetValue("PO_TRAN_NO", po.GetValue("TRAN_NO"));
            purchaseManager.purchase.SetValue("EMPLOYEE_ID", po.GetValue("EMPLOYEE_ID"));
            purchaseManager.purchase.SetValue("MARKET_ID", po.GetValue("MARKET_ID"));
            purchaseManager.purchase.SetValue("WAREHOUSE_ID", po.GetValue("WAREHOUSE_ID"));
            purchaseManager.purchase.SetValue("ITEM_OP_ID", po.GetValue("ITEM_OP_ID"));
            purchaseManager.purchase.SetValue("ITEM_SOURCE_ID", po.GetValue("ITEM_SOURCE_ID"));
            purchaseManager.purchase.SetValue("CURRENCY_ID", po.GetValue("CURRENCY_ID"));
            purchaseManager.purchase.SetValue("EXCHANGE_RATE", po.GetValue("EXCHANGE_RATE"));
            purchaseManager.purchase.SetValue("EXCHANGE_RATE_EXTRA", po.GetValue("EXCHANGE_RATE_EXTRA"));
            purchaseManager.purchase.SetValue("PR_DETAIL_ID", po.GetValue("PR_DETAIL_ID"));
            purchaseManager.purchase.SetValue("PR_DETAIL_NAME", po.GetValue("PR_DETAIL_NAME"));
            purchaseManager.purchase.SetValue("CONTACT_PERSON", po.GetValue("CONTACT_PERSON"));
            purchaseManager.purchase.SetValue("TAX_FILE_NUMBER", po.GetValue("TAX_FILE_NUMBER"));
            purchaseManager.purchase.SetValue("ADDRESS", po.GetValue("ADDRESS"));
            purchaseManager.purchase.SetValue("COMMENTS", po.GetValue("COMMENTS"));
            purchaseManager.purchase.SetValue("PAYMENT_METHOD_ID", po.GetValue("PAYMENT_METHOD_ID"));
            purchaseManager.purchase.SetValue("PAYMENT_TERM_ID", po.GetValue("PAYMENT_TERM_ID"));
            purchaseManager.purchase.SetValue("REFERENCE_PR_KEY", po.GetValue("PR_KEY"));

            // Payment date is set after the payment method and term have been copied from the PO.
            purchaseManager.SetPaymentDate();

            foreach (DataRow row in po_detail.DataTable.Rows)
            {
                bool create = false;
                var quantitycreate = default(decimal);
                // Stock receipt (TranIDType.Nkho) takes the ordered quantity minus what has been
                // received.
                if (purchaseManager.TranId == TranIDType.Nkho)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_RECEIVE"])
                    {
                        create = true;
                        quantitycreate = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_RECEIVE"];
                    }
                }
                // Purchase and NKhau need quantity left both to receive and to invoice, and they
                // take the smaller of the two remainders. Example: ordered 10, received 4,
                // invoiced 7 gives min(6, 3) = 3.
                if (purchaseManager.TranId == TranIDType.Purchase ||
                      purchaseManager.TranId == TranIDType.NKhau)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_RECEIVE"] && (decimal)row["QUANTITY"] > (decimal)row["QUANTITY_INVOICE"])
                    {
                        create = true;
                        quantitycreate = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_RECEIVE"];
                        if (quantitycreate > (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_INVOICE"])
                        {
                            quantitycreate = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_INVOICE"];
                        }
                    }
                }
                // TranIDType.Ptk takes the ordered quantity minus what has been invoiced.
                // Transaction types other than these four create no lines.
                if (purchaseManager.TranId == TranIDType.Ptk)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_INVOICE"])
                    {
                        create = true;
                        quantitycreate = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_INVOICE"];
                    }
                }

                if (create)
                {
                    DataRow newchild = purchaseManager.AddNewDetail(1);
                    purchaseManager.purchase_detail.SetValue(newchild, "JOB_ID", po_detail.GetValue(row, "JOB_ID"));

                    // ItemIDChanged fills item defaults after ITEM_ID is set and before the PO's
                    // own operation, warehouse, description and unit are copied, so the PO values
                    // overwrite those defaults.
                    purchaseManager.purchase_detail.SetValue(newchild, "ITEM_ID", po_detail.GetValue(row, "ITEM_ID"));
                    purchaseManager.ItemIDChanged(newchild);
                    purchaseManager.purchase_detail.SetValue(newchild, "ITEM_OP_ID", po_detail.GetValue(row, "ITEM_OP_ID"));
                    purchaseManager.purchase_detail.SetValue(newchild, "WAREHOUSE_ID", po_detail.GetValue(row, "WAREHOUSE_ID"));
                    purchaseManager.purchase_detail.SetValue(newchild, "DESCRIPTION", po_detail.GetValue(row, "DESCRIPTION"));
                    purchaseManager.purchase_detail.SetValue(newchild, "DESCRIPTION_ULS", po_detail.GetValue(row, "DESCRIPTION_ULS"));
                    purchaseManager.purchase_detail.SetValue(newchild, "UNIT_ID", po_detail.GetValue(row, "UNIT_ID"));
                    // QUANTITY gets the remaining amount, while QUANTITY_EXPECTED gets the full
                    // ordered quantity.
                    purchaseManager.purchase_detail.SetValue(newchild, "QUANTITY", quantitycreate);
                    purchaseManager.purchase_detail.SetValue(newchild, "QUANTITY_EXPECTED",
                                                             po_detail.GetValue(row, "QUANTITY"));

                    purchaseManager.purchase_detail.SetValue(newchild, "UNIT_PRICE_ORIG",
                                                             po_detail.GetValue(row, "UNIT_PRICE_ORIG"));
                    purchaseManager.purchase_detail.SetValue(newchild, "UNIT_PRICE",
                                                             po_detail.GetValue(row, "UNIT_PRICE"));
                    // With VAT, the VAT id and rate are copied; without it, the VAT id is cleared
                    // and every VAT rate and amount field on both currency sides is zeroed.
                    if (isvat)
                    {
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_ID",
                                                             po_detail.GetValue(row, "VAT_TAX_ID"));
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_RATE",
                                                             po_detail.GetValue(row, "VAT_TAX_RATE"));
                    }
                    else
                    {
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_INCOME_AMOUNT_ORIG", 0);
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_INCOME_AMOUNT", 0);
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_ID", string.Empty);
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_RATE", 0);
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_AMOUNT", 0);
                        purchaseManager.purchase_detail.SetValue(newchild, "VAT_TAX_AMOUNT_ORIG", 0);
                    }

                    purchaseManager.purchase_detail.SetValue(newchild, "IMPORT_TAX_RATE", po_detail.GetValue(row, "IMPORT_TAX_RATE"));
                    purchaseManager.purchase_detail.SetValue(newchild, "DISCOUNT_RATE", po_detail.GetValue(row, "DISCOUNT_RATE"));

                    purchaseManager.purchase_detail.SetValue(newchild, "LUX_TAX_RATE", po_detail.GetValue(row, "LUX_TAX_RATE"));

                    // Warehouse quantities are computed first. Then the target's formulas run from
                    // each quantity field, followed by its row and document currency syncs.
                    purchaseManager.SetQuantityWH(newchild);
                    purchaseManager.ColumnValueChanged(newchild, "QUANTITY");
                    purchaseManager.ColumnValueChanged(newchild, "QUANTITY_WH");
                    purchaseManager.ColumnValueChanged(newchild, "QUANTITY_BILL");
                    purchaseManager.ColumnValueChanged(newchild, "QUANTITY_EXPECTED");
                    purchaseManager.ColumnValueChanged(newchild);
                    purchaseManager.ColumnValueChanged();
                }
            }
        }

       
        /// <summary>
        /// Applies the same remaining-quantity rules as CreateInvoice without creating anything. It
        /// returns true when at least one line qualifies for the given transaction type, and false
        /// for an empty detail table or an unmatched type.
        /// </summary>
        public bool CheckConditionCreate(string tranidtype)
        {
            bool rvalue = false;
            foreach (DataRow row in po_detail.DataTable.Rows)
            {
                if (tranidtype == TranIDType.Nkho)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_RECEIVE"])
                    {
                        rvalue = true;
                    }
                }
                if (tranidtype == TranIDType.Purchase || tranidtype == TranIDType.NKhau)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_RECEIVE"] && (decimal)row["QUANTITY"] > (decimal)row["QUANTITY_INVOICE"])
                    {
                        rvalue = true;
                    }
                }
                if (tranidtype == TranIDType.Ptk)
                {
                    if ((decimal)row["QUANTITY"] > (decimal)row["QUANTITY_INVOICE"])
                    {
                        rvalue = true;
                    }
                }
            }

            return rvalue;
        }


        /// <summary>
        /// Finds one PURCHASE record of the given transaction type whose REFERENCE_PR_KEY equals
        /// this PO's key, which is the link CreateInvoice writes. It returns null when there is no
        /// such record, since ExecuteScalar yields null for no rows and DBNull is mapped to null.
        /// </summary>
        public object GetCorrespondingTransaction(string tranid)
        {
            string strsqlcommandLookUp;
            strsqlcommandLookUp = "select TOP 1 pr_key from PURCHASE WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("tran_id") +
                                  " AND PURCHASE.REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("reference_pr_key");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strsqlcommandLookUp);
            GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tranid);
            // The PO key is bound as a string parameter; the null-conditional call passes null
            // when the header has no key value.
            GARRERIAMain.DbMain.AddInParameter(cmd, "reference_pr_key", DbType.String, po.GetValue("PR_KEY")?.ToString());
            object transactionPrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (transactionPrKey == DBNull.Value)
            {
                return null;
            }
            else
            {
                return transactionPrKey;
            }
        }

        /// <summary>
        /// For detail id 1, the new line receives the header's item operation, PR_DETAIL_ID and
        /// warehouse for each on-header setting that is on. This keeps new lines consistent with
        /// what EndEdit pushes. Other detail ids are returned unchanged.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    row["ITEM_OP_ID"] = po.GetValue("ITEM_OP_ID");
                }
                if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    row["PR_DETAIL_ID"] = po.GetValue("PR_DETAIL_ID");
                }
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    row["WAREHOUSE_ID"] = po.GetValue("WAREHOUSE_ID");
                }

            }
            return row;
        }

        /// <summary>
        /// Same header-value copying as AddNewDetail, for a line inserted at the given position.
        /// </summary>
        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row = base.InsertDetail(detailID, pos);
            if (detailID == 1)
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    row["ITEM_OP_ID"] = po.GetValue("ITEM_OP_ID");
                }
                if ((bool)GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    row["PR_DETAIL_ID"] = po.GetValue("PR_DETAIL_ID");
                }
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    row["WAREHOUSE_ID"] = po.GetValue("WAREHOUSE_ID");
                }

            }
            return row;
        }

        public override void LoadRecordWithPrkey(object key)
        {
            base.LoadRecordWithPrkey(key);
        }

        public void UpdateOwnPO()
        {
        }

        /// <summary>
        /// Keeps a companion line in step with this line. GetVBID finds a VB_ID for the line's item
        /// and unit. If the next live line by LIST_ORDER is already that item, its quantity is
        /// synced and recalculated. Otherwise a new line for that item is inserted right after this
        /// one. No VB_ID means nothing happens. LIST_ORDER must hold an int.
        /// </summary>
        public void UpdateVB(DataRow row)
        {
            int j = (int)row["LIST_ORDER"];
            string vbid = GetVBID(row["ITEM_ID"].ToString(), row["UNIT_ID"].ToString());
            if (vbid != string.Empty)
            {
                // Live rows with a higher LIST_ORDER, ascending, so the first entry is the line
                // that directly follows.
                var dv =
                    new DataView(po_detail.DataTable, "LIST_ORDER>" + j.ToString(), "LIST_ORDER ASC",
                                 DataViewRowState.CurrentRows);
                if (dv.Count > 0 && po_detail.IsValidRow(dv[0].Row) && dv[0].Row["ITEM_ID"].ToString() == vbid)
                {
                    if (dv[0].Row["ITEM_ID"].ToString() == vbid)
                    {
                        dv[0].Row["QUANTITY"] = row["QUANTITY"];
                        SetQuantityWH(dv[0].Row);
                        ColumnValueChanged(dv[0].Row, "QUANTITY");
                    }
                }
                else
                {
                    // The insert position comes from the row's index in the Rows collection, not
                    // from its LIST_ORDER value.
                    int i = po_detail.DataTable.Rows.IndexOf(row);
                    var newrow = InsertDetail(1, i + 1);
                    newrow["ITEM_ID"] = vbid;
                    // ItemChanged fills the description, units and VAT before the quantity is
                    // copied, so the warehouse conversion and formulas use the new units.
                    ItemChanged(newrow);
                    newrow["QUANTITY"] = row["QUANTITY"];
                    SetQuantityWH(newrow);
                    ColumnValueChanged(newrow, "QUANTITY");
                }
            }
        }

        /// <summary>
        /// Loads DM_ITEM_VB on first use. It returns the VB_ID of the first active row for the item
        /// and unit, or an empty string. Both values are concatenated into the filter as quoted
        /// literals.
        /// </summary>
        public string GetVBID(string itemid, string unitid)
        {
            if (DataSet.Tables.IndexOf("DM_ITEM_VB") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_VB", "ITEM_ID,UNIT_ID,VB_ID", "ACTIVE=1");
            }
            DataView dv = new DataView(GetDm("DM_ITEM_VB"), "ITEM_ID='" + itemid + "' and UNIT_ID='" + unitid + "'", string.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                return dv[0]["VB_ID"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills a line from its item: both descriptions, the unit, the extra unit from the item's
        /// UNIT_ID_EXTRA, the warehouse unit and the VAT id. The VAT rate is taken from DM_VAT_TAX
        /// when that id is found. An unknown item leaves the row unchanged.
        /// </summary>
        public void ItemChanged(DataRow row)
        {
            var drow = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if (drow != null)
            {
                row["description"] = drow["item_name"];
                row["description_uls"] = drow["item_name"];
                row["unit_id"] = drow["unit_id"];
                row["unit_id_extra"] = drow["unit_id_extra"];
                row["unit_id_wh"] = drow["unit_id"];
                row["vat_tax_id"] = drow["vat_tax_id"];
                var vatrow = GetDm("DM_VAT_TAX").Rows.Find(drow["vat_tax_id"]);
                if (vatrow != null)
                {
                    row["VAT_TAX_RATE"] = vatrow["VAT_TAX_RATE"];
                }
                row.EndEdit();
            }

        }

        /// <summary>
        /// After the base copy, the status of the copy is reset to approved or pending approval
        /// according to DEFAULT_STATUS_IS_APPROVED.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            if (po.IsValidRow(0))
            {
                if ((bool)GetConfigValue("DEFAULT_STATUS_IS_APPROVED"))
                {
                    po.DataTable.Rows[0]["STATUS"] = POStatus.APPROVED;
                }
                else
                {
                    po.DataTable.Rows[0]["STATUS"] = POStatus.PENDING_APPROVAL;
                }

            }
        }

        /// <summary>
        /// After the base creates the record, and while the header is valid, the status is set from
        /// DEFAULT_STATUS_IS_APPROVED using the Sale.SOStatus values. IS_ONCE is set to 1 or 0 from
        /// DEFAULT_PO_IS_ONCE.
        /// </summary>
        public override void AddNewData()
        {
            base.AddNewData();

            if (po.IsValidRow(0))
            {
                if ((bool)GetConfigValue("DEFAULT_STATUS_IS_APPROVED"))
                {
                    po.SetValue("STATUS", Sale.SOStatus.APPROVED);
                }
                else
                {
                    po.SetValue("STATUS", Sale.SOStatus.PENDING_APPROVAL);
                }

                if ((bool)GetConfigValue("DEFAULT_PO_IS_ONCE"))
                {
                    po.SetValue("IS_ONCE", 1);
                }
                else
                {
                    po.SetValue("IS_ONCE", 0);
                }
            }
        }

    }
}
