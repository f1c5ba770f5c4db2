/*
 * Fills the manager's shared DataSet with lookup tables for a point-of-sale transaction, mostly by
 * calling GARRERIAMain.TableManager with a table name, a column list and a filter. The
 * parameterless LoadDm preloads a fixed set of tables through the single-table overload, which
 * loads a table only when it is not yet in the DataSet. The transaction-calculation table is also
 * copied into a second table whose field ids and formulas are renamed to their _ORIG forms.
 * RefreshDm reloads a broader set of tables without the presence check and ends with
 * RefreshSysCalculation. LoadPostingView loads posting rules and wraps their id-list columns in
 * commas.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Utilities;
using System.Net.Http;
using log4net;
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager:ManagerBase
    {
        /// <summary>
        /// Requests five tables through the single-table overload, so each is fetched only if the
        /// DataSet does not hold it yet; asking for SYS_TRAN_CALCULATION also builds
        /// SYS_TRAN_CALCULATION_ORIG. Every other table is loaded only when something asks for it
        /// by name.
        /// </summary>
        public override void LoadDm()
        {

            LoadDm("SYS_TRAN_CALCULATION");
            LoadDm("DM_PAYMENT_METHOD");
            LoadDm("DM_PAYMENT_TERM");

            LoadDm("DM_VAT_TAX");
            LoadDm("DM_PRINTS");

        }



        /// <summary>
        /// The name is trimmed and upper-cased, so " dm_item " selects DM_ITEM, while a null name
        /// throws NullReferenceException from Trim. A name matching no case loads nothing and
        /// raises no error. Each case first checks whether the table is already present, so a
        /// repeat call neither queries nor refreshes; RefreshDm is the path that reloads.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            switch (tablename.Trim().ToUpper())
            {
                case "DM_PRINTS_BATCH":
                    if (DataSet.Tables.IndexOf("DM_PRINTS_BATCH") < 0)
                    {
                        // LoadLocalizedTable takes the target DataSet, the table name, a column
                        // list ("*" for all columns) and a filter expression.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS_BATCH", "*", "ACTIVE=1");
                    }
                    break;
                case "DM_ACCOUNT":
                    if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        // Only active leaf accounts are kept: IS_PARENT=0 drops parent rows, and
                        // ACTIVE=1 drops inactive ones.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT","ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE",
                                                            "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    {
                        // The configured PR_DETAIL_TYPE_ID_LIST chooses between the two filters;
                        // when it is empty the filter is "0=1", which no row satisfies, so the
                        // table gets its columns but no rows.
                        if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS",
                                                                                    "0=1");
                        }
                        else
                        {
                            // The result of Functions.PopulateString is appended directly after
                            // "IN ", so it has to form the complete IN list by itself.
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS",
                                                                                    "0=1 AND PR_DETAIL_TYPE_ID IN "+Functions.PopulateString(GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "HR_EMPLOYEE_INFO":
                    if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {
                        // WORK_PHONE is selected twice, once under its own name and once as PHONE,
                        // and FAX is an empty string literal, so the table carries PHONE, FAX and
                        // EMAIL columns.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,POSITION_ID,WORK_PHONE,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "ACTIVE=1");
                    }
                    break;
                case "DM_VEHICLE":
                    if (DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "*", "ACTIVE=1");
                    }
                    break;
                case "DM_SHIPPING_METHOD":
                    if (DataSet.Tables.IndexOf("DM_SHIPPING_METHOD") < 0)
                    {
                        // Only the two listed shipping method ids are loaded, and there is no
                        // ACTIVE condition.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "*", "SHIPPING_METHOD_ID IN ('0101','0103')");
                    }
                    break;
                
                    
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    }
                    break;
                case "DM_MARKET":
                    if (DataSet.Tables.IndexOf("DM_MARKET") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_WAREHOUSE":
                    if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,COST_ACCOUNT_ID,SALE_COST_ACCOUNT_ID,DEPARTMENT_ID",
                                                                                                       "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_ITEM_OP":
                    if (DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID",
                                                                                                       "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_ITEM_SOURCE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
                    }
                    break;

                case "DM_ITEM_STATUS":
                    if (DataSet.Tables.IndexOf("DM_ITEM_STATUS") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM_GRADE":
                    if (DataSet.Tables.IndexOf("DM_ITEM_GRADE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_GRADE", "ITEM_GRADE_ID,ITEM_GRADE_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_CURRENCY":
                    if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM":
                    if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        // An empty ITEM_TYPE_ID_LIST loads every active leaf item; otherwise the
                        // filter adds an ITEM_TYPE_ID IN clause built from the configured list.
                        if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                           "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,ITEM_TYPE_ID,VIN,ENGINE_NUMBER",
                                                           "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM",
                                                           "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,ITEM_TYPE_ID,VIN,ENGINE_NUMBER",
                                                           "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    {
                        // Unlike LoadLocalizedTable, LoadTableByFilter takes no column list, only
                        // the table name and filter.
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
                    }
                    break;
                case "DM_TAX_OFFICE":
                    if (DataSet.Tables.IndexOf("DM_TAX_OFFICE") < 0)
                    {
                        // The PR_DETAIL_ID and PR_DETAIL_NAME columns are read under the filter
                        // 1=1, so inactive rows are included too.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_TAX_OFFICE", "PR_DETAIL_ID,PR_DETAIL_NAME",
                                                                                                       "1=1");
                    }
                    break;
                case "DM_PRICE_LEVEL":
                    if (DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME",
                                                                                                       "ACTIVE=1");
                    }
                    break;
                case "DM_VAT_TAX":
                    if (DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                                                                                                       "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_METHOD":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD", "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_TERM":
                    if (DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                    {
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM","ACTIVE=1");
                    }
                    break;
                case "DM_POS_SHIFT_PR_KEY":
                    if (DataSet.Tables.IndexOf("DM_POS_SHIFT_PR_KEY") < 0)
                    {
                        // The filter 1=1 loads every row of the table.
                        GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
                    }
                    break;
                case "DM_VAT_PURCHASE":
                    if (DataSet.Tables.IndexOf("DM_VAT_PURCHASE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
                    }
                    break;
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
                    }
                    break;
                case "DM_JOB":
                    if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY","ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                // Both names share this case, and the guard checks only SYS_TRAN_CALCULATION.
                // Asking for SYS_TRAN_CALCULATION_ORIG therefore builds both tables, and once the
                // main table exists neither name reloads anything.
                case "SYS_TRAN_CALCULATION":                
                case "SYS_TRAN_CALCULATION_ORIG":
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        // TranId + string.Empty turns a null id into an empty string, and doubling
                        // each single quote keeps the id inside the quoted literal: O'K becomes
                        // O''K.
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (TranId + string.Empty).Replace("'", "''") + "' and ACTIVE=1");
                        // The copy is renamed before Tables.Add because a DataSet cannot hold two
                        // tables with the same name; Add would throw DuplicateNameException.
                        DataTable SYS_TRAN_CALC_BK = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();

                        SYS_TRAN_CALC_BK.TableName = "SYS_TRAN_CALCULATION_ORIG";
                        DataSet.Tables.Add(SYS_TRAN_CALC_BK);
                        // In each copied row, a FIELD_ID that names one of the ten listed fields
                        // is renamed to its _ORIG counterpart. The test trims, so "AMOUNT "
                        // matches and becomes "AMOUNT_ORIG". The ifs run one after another, but a
                        // renamed value matches no later test, so each row is renamed at most
                        // once.
                        foreach (DataRow svRow in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                        {
                            if (svRow["field_id"].ToString().Trim() == "UNIT_PRICE")
                                svRow["field_id"] = "UNIT_PRICE_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "AMOUNT")
                                svRow["field_id"] = "AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                                svRow["field_id"] = "VAT_INCOME_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "VAT_TAX_AMOUNT")
                                svRow["field_id"] = "VAT_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "DISCOUNT_AMOUNT")
                                svRow["field_id"] = "DISCOUNT_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "LUX_TAX_AMOUNT")
                                svRow["field_id"] = "LUX_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "EMPLOYEE_COMMISSION")
                                svRow["field_id"] = "EMPLOYEE_COMMISSION_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                                svRow["field_id"] = "EXPORT_TAX_AMOUNT_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "SALE_COST")
                                svRow["field_id"] = "SALE_COST_ORIG";
                            if (svRow["field_id"].ToString().Trim() == "TOTAL_AMOUNT")
                                svRow["field_id"] = "TOTAL_AMOUNT_ORIG";

                            // A token is replaced only when dots bound it on both sides, so
                            // ".AMOUNT." becomes ".AMOUNT_ORIG.". ".TOTAL_AMOUNT." is untouched by
                            // that call because "TOTAL_" comes before AMOUNT, and its own Replace
                            // handles it. ".VAT_TAX_AMOUNT." does not contain ".AMOUNT." either. A
                            // token at the very start or end of the formula without its dot is
                            // left as it is.
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".SALE_COST.", ".SALE_COST_ORIG.");
                            svRow["FORMULA"] = svRow["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                                
                            // AcceptChanges leaves each rewritten row in the Unchanged state
                            // rather than Modified, so the renames do not show up as pending
                            // changes of the copied table.
                            svRow.AcceptChanges();

                        }

                    }
                    break;
                case "DM_PRINTS":
                    if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                    {
                        // OrganizationID gets the same null-to-empty and quote doubling as TranId.
                        // LIKE '%id%' keeps each row whose ORGANIZATION_ID contains the user's id
                        // anywhere in its text; for example, id 01 matches "01,05".
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,REPORT_NAME,PRINTS_SERIE,TEMPLATE_PRINTS,XML_TYPE","ACTIVE=1  AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain.UserInfo.OrganizationID + string.Empty).Replace("'", "''") + "%'");
                    }
                    break;
                case "DM_UNIT_RELATIONSHIP":
                    if (DataSet.Tables.IndexOf("DM_UNIT_RELATIONSHIP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT_RELATIONSHIP", "UNIT_RELATIONSHIP_ID,UNIT_RELATIONSHIP_NAME", "1=1");
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the active DM_POSTING_VIEW rows once, guarded by the same presence check as
        /// LoadDm, then pads six id-list columns with commas and commits the edits.
        /// </summary>
        private void LoadPostingView()
        {
            if (DataSet.Tables.IndexOf("DM_POSTING_VIEW") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POSTING_VIEW", "DAY_START,DAY_END,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_CLASS_ID,ITEM_ID,PR_DETAIL_CLASS_ID,WAREHOUSE_CLASS_ID,ISSUE_RECEIVE,NOT_ITEM_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,POSTING_FORMULA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,IS_VAT,IS_WAREHOUSE","ACTIVE=1");
                foreach (DataRow drRow in DataSet.Tables["DM_POSTING_VIEW"].Rows)
                {
                    // Each value is trimmed and wrapped in commas: "A,B" becomes ",A,B,", so every
                    // entry, first and last included, sits between two commas, and a search for
                    // ",B," matches only that whole entry. An empty value becomes ",,".
                    drRow["ITEM_SOURCE_ID"] = "," + drRow["ITEM_SOURCE_ID"].ToString().Trim() + ",";
                    drRow["ITEM_OP_ID"] = "," + drRow["ITEM_OP_ID"].ToString().Trim() + ",";
                    drRow["ITEM_CLASS_ID"] = "," + drRow["ITEM_CLASS_ID"].ToString().Trim() + ",";
                    drRow["ITEM_ID"] = "," + drRow["ITEM_ID"].ToString().Trim() + ",";
                    drRow["PR_DETAIL_CLASS_ID"] = "," + drRow["PR_DETAIL_CLASS_ID"].ToString().Trim() + ",";
                    drRow["WAREHOUSE_CLASS_ID"] = "," + drRow["WAREHOUSE_CLASS_ID"].ToString().Trim() + ",";
                    
                }
                // AcceptChanges after the loop marks all padded rows Unchanged, so the comma
                // wrapping does not count as an edit of the table.
                DataSet.Tables["DM_POSTING_VIEW"].AcceptChanges();
            }
        }



        /// <summary>
        /// Reloads lookup tables with no presence check, so every call queries them again. For
        /// several tables the columns or filters differ from the matching LoadDm case. For example,
        /// DM_WAREHOUSE here lacks COST_ACCOUNT_ID, SALE_COST_ACCOUNT_ID and DEPARTMENT_ID and
        /// drops the IS_PARENT=0 condition, so parent warehouses are included.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME","ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,TRANSFER_ITEM_OP_ID,OP_TYPE,VB_ITEM_OP_ID",
                                                                                                           "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,WAREHOUSE_CLASS_ID,ORGANIZATION_ID,ROOM_ID",
                                                                                                           "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_STATUS", "ITEM_STATUS_ID,ITEM_STATUS_NAME", "ACTIVE=1");
            // Unlike LoadDm, the filter here is 1=1, so inactive employees are loaded too, and
            // POSITION_ID and the unaliased WORK_PHONE column are not selected.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // The same config-driven choice as in LoadDm, but the column list ends at
            // IS_WAREHOUSE_BALANCE and so omits ITEM_TYPE_ID, VIN and ENGINE_NUMBER.
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE",
                                                               "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE",
                                                               "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME","ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE",
                                                                                           "ACTIVE=1");
           
            // SYS_TRAN_CALCULATION is reloaded with the same TranId filter as LoadDm, but
            // SYS_TRAN_CALCULATION_ORIG is not rebuilt here; RefreshSysCalculation is called only
            // after every load in this method.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='"+(TranId + string.Empty).Replace("'", "''")+ "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_METHOD","ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PAYMENT_TERM", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_POS_SHIFT_PR_KEY", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS","ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            // Only PRINTS_ID, PRINTS_NAME and XML_TYPE are requested here, while LoadDm also
            // selects REPORT_NAME, PRINTS_SERIE and TEMPLATE_PRINTS. The organization filter is
            // the same.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "PRINTS_ID,PRINTS_NAME,XML_TYPE", "ACTIVE=1  AND ORGANIZATION_ID LIKE '%" + (GARRERIAMain.UserInfo.OrganizationID + string.Empty).Replace("'", "''") + "%'");
            // DM_PRINTS_BATCH is loaded through LoadTableByFilter here, whereas LoadDm loads it
            // through LoadLocalizedTable with "*".
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PRINTS_BATCH", "ACTIVE=1");
            RefreshSysCalculation();
           
        }

  


    }
}
