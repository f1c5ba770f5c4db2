/*
 * Keeps a sales order's lookup data and detail-line amounts consistent in both the home currency
 * and the order currency. RefreshDm loads the reference tables and then builds a second formula
 * table that targets the _ORIG (order-currency) columns. Whenever a value changes, the
 * ColumnValueChanged overloads compare the header currency with the main currency to choose one of
 * the two formula tables. They evaluate each formula that mentions the changed field through a
 * temporary expression column on the detail table, store the result with rounding through
 * SetFieldValue, and repeat for every field that changed. The single header row,
 * so.DataTable.Rows[0], supplies the currency and exchange rates, and EndEdit copies chosen header
 * values down to the detail lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
        /// <summary>
        /// Fills DataSet with the lookup tables the order screen uses. Each call passes a table
        /// name, a SQL-style column list (aliases and expressions allowed) and a row filter, and
        /// most calls keep only ACTIVE=1 rows. Order matters at the end: RefreshSysCalculation
        /// copies SYS_TRAN_CALCULATION, so that table must be loaded before it runs.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,WAREHOUSE_CLASS_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            // Employee rows are reshaped into PHONE, FAX and EMAIL columns. FAX is always an empty
            // string literal, and the filter 1=1 keeps inactive employees too.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            // An empty ITEM_TYPE_ID_LIST setting loads every active leaf item. Otherwise
            // Functions.PopulateString turns the list into the operand of an IN clause that
            // narrows items by type.
            if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,OP_TYPE,VB_ITEM_OP_ID", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SHIPPING_METHOD", "SHIPPING_METHOD_ID,SHIPPING_METHOD_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VEHICLE", "VEHICLE_ID,VOLUME_COMPARTMENT_1,VOLUME_COMPARTMENT_2,VOLUME_COMPARTMENT_3,VOLUME_COMPARTMENT_4,VOLUME_COMPARTMENT_5,VOLUME_COMPARTMENT_6,VOLUME_COMPARTMENT_7,VOLUME_COMPARTMENT_8,VEHICLE_TYPE_ID", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_TAX",  "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
            // Only the formulas of the current transaction are loaded; TranId is placed into the
            // filter between single quotes.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SEC_USER", "USER_ID,USER_NAME", "ACTIVE=1");
            
            
            /* Tai khoan chi tiet hien thi theo SHOW_ACCOUNT_ID_NAME_ULS */
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                // With SHOW_ACCOUNT_ID_NAME_ULS set, ACCOUNT_NAME becomes a composite of the name,
                // ACCOUNT_ID_ULS and ACCOUNT_NAME_ULS, joined with '-' and ':'. Bound lookups then
                // show both.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            RefreshSysCalculation();
        }
        /// <summary>
        /// Loads DM_SBO at most once per DataSet: rows whose STATUS equals SBOStatus.OPEN, limited
        /// by the organization filter that Dm_Organization builds from DM_ORGANIZATION and the
        /// user's parent organization. It relies on DM_ORGANIZATION, which RefreshDm loads. Later
        /// calls keep the first load, so status changes made after it are not seen.
        /// </summary>
        public void LoadSBO()
        {
            if (DataSet.Tables.IndexOf("DM_SBO") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_SBO", "SBO_ID,SBO_TRAN_ID,SBO_TRAN_NO,SBO_TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,CURRENCY_ID,STATUS,PAYMENT_METHOD_ID,PAYMENT_TERM_ID", "STATUS ='" + SBOStatus.OPEN+"' and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain,GetDm("DM_ORGANIZATION"),GARRERIAMain.UserInfo.ParentOrganizationID));
            }
        }
        /// <summary>
        /// Rebuilds SYS_TRAN_CALCULATION_ORIG as a copy of SYS_TRAN_CALCULATION. In the copy,
        /// UNIT_PRICE, AMOUNT, VAT_INCOME_AMOUNT, VAT_TAX_AMOUNT, DISCOUNT_AMOUNT, LUX_TAX_AMOUNT,
        /// EXPORT_TAX_AMOUNT and TOTAL_AMOUNT are replaced by their _ORIG counterparts, both as the
        /// target FIELD_ID and inside FORMULA. The foreign-currency branches of ColumnValueChanged
        /// read this table.
        /// </summary>
        private void RefreshSysCalculation()
        {
            // The old table must already exist in DataSet: the indexer returns null for a missing
            // name, so Clear would throw. Removing it before adding the copy avoids the
            // duplicate-name exception from Tables.Add.
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            // Copy takes both schema and rows, so the edits below never touch the home-currency
            // formulas.
            DataTable origCalculationTable = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            origCalculationTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(origCalculationTable);

            foreach (DataRow r in DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
            {
                // FIELD_ID is compared after trimming but overwritten whole, so padding is dropped
                // from renamed ids. Fields outside the eight listed, such as QUANTITY, keep their
                // id unchanged.
                if (r["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                {
                   
                   r["FIELD_ID"]= "UNIT_PRICE_ORIG";

                    
                }
                if (r["FIELD_ID"].ToString().Trim() == "AMOUNT")
                {
                    r["FIELD_ID"] = "AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                {
                    r["FIELD_ID"]= "VAT_INCOME_AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                {
                    r["FIELD_ID"]= "VAT_TAX_AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
                {
                    r["FIELD_ID"]= "DISCOUNT_AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "LUX_TAX_AMOUNT")
                {
                    r["FIELD_ID"]= "LUX_TAX_AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                {
                    r["FIELD_ID"] = "EXPORT_TAX_AMOUNT_ORIG";
                }
                if (r["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                {
                    r["FIELD_ID"]= "TOTAL_AMOUNT_ORIG";
                }

              
                    // Formula tokens are wrapped in dots, and the dots make each replacement match
                    // a whole name. In .VAT_TAX_AMOUNT. the text AMOUNT follows an underscore, so
                    // the .AMOUNT. rule leaves it alone. For example, .QUANTITY.*.UNIT_PRICE.
                    // becomes .QUANTITY.*.UNIT_PRICE_ORIG., and a token already ending in _ORIG is
                    // not matched again.
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                    r["FORMULA"] = r["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");

                // AcceptChanges leaves each copied row Unchanged, so the renaming does not appear
                // as pending edits.
                r.AcceptChanges();
            }
        }

        /// <summary>
        /// Maps header field names to GARRERIALookUp objects, each built from a lookup table, its
        /// display column and its value column. Clearing first lets the method run again without
        /// Hashtable.Add throwing on duplicate keys. VEHICLE_ID and VAT_TAX_ID show their own id as
        /// display text, and SBO_TRAN_ID is looked up in SYS_TRAN.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
            DefaultHashTable.Add("WAREHOUSE_ID", new GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(GetDm("DM_MARKET"), "MARKET_NAME", "MARKET_ID"));
            DefaultHashTable.Add("JOB_ID", new GARRERIALookUp(GetDm("DM_JOB"), "JOB_NAME", "JOB_ID"));
            DefaultHashTable.Add("SBO_TRAN_ID", new GARRERIALookUp(GetDm("SYS_TRAN"), "TRAN_NAME", "TRAN_ID"));
            DefaultHashTable.Add("SHIPPING_METHOD_ID", new GARRERIALookUp(GetDm("DM_SHIPPING_METHOD"), "SHIPPING_METHOD_NAME", "SHIPPING_METHOD_ID"));
            DefaultHashTable.Add("VEHICLE_ID", new GARRERIALookUp(GetDm("DM_VEHICLE"), "VEHICLE_ID", "VEHICLE_ID"));
            DefaultHashTable.Add("ITEM_SOURCE_ID", new GARRERIALookUp(GetDm("DM_ITEM_SOURCE"), "ITEM_SOURCE_NAME", "ITEM_SOURCE_ID"));
            DefaultHashTable.Add("ITEM_OP_ID", new GARRERIALookUp(GetDm("DM_ITEM_OP"), "ITEM_OP_NAME", "ITEM_OP_ID"));
            DefaultHashTable.Add("PAYMENT_TERM_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_TERM"), "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
            DefaultHashTable.Add("PAYMENT_METHOD_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_METHOD"), "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
            DefaultHashTable.Add("VAT_TAX_ID", new GARRERIALookUp(GetDm("DM_VAT_TAX"), "VAT_TAX_ID", "VAT_TAX_ID"));
        }
        /// <summary>
        /// Writes one computed value into a detail row, rounding it by field kind with precision
        /// read from system variables. For every rounded field the value is unboxed with (decimal),
        /// so it must be a boxed decimal; DBNull or another numeric type throws
        /// InvalidCastException. Fields not listed are stored exactly as given.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // A rate of 1 and the main currency apply when the header row is not valid. Otherwise
            // the header's EXCHANGE_RATE_EXTRA and CURRENCY_ID are used, and only to derive the
            // _EXTRA columns below.
            decimal exchangeRate = 1M;
            string currency_id = GARRERIAMain.MainCurrency;
            if (so.IsValidRow(0))
            {
                exchangeRate = (decimal)so.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"];
                currency_id = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            switch (fieldname.ToUpper())
            {
                case "AMOUNT":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "EXPORT_TAX_AMOUNT":
                case "TOTAL_AMOUNT":

                    // Home amounts are rounded to TPSTVND places. Functions.GetAmountExtra then
                    // derives the matching _EXTRA column from the _ORIG value, the home value and
                    // the rate. The row must therefore have fieldname+_ORIG and fieldname+_EXTRA
                    // columns, and the _ORIG value used is whatever that column holds at this
                    // moment.
                    row[fieldname] = Functions.Round((decimal)value, GARRERIAMain.TPSTVND);
                    row[fieldname + "_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currency_id, row[fieldname + "_ORIG"], row[fieldname], exchangeRate);
                    break;
                case "AMOUNT_ORIG":
                case "VAT_INCOME_AMOUNT_ORIG":
                case "VAT_TAX_AMOUNT_ORIG":
                case "DISCOUNT_AMOUNT_ORIG":
                case "LUX_TAX_AMOUNT_ORIG":
                case "EXPORT_TAX_AMOUNT_ORIG":
                case "TOTAL_AMOUNT_ORIG":
                    // Order-currency amounts use DECIMAL_AMOUNT_ORIG places and get no _EXTRA
                    // step.
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;
                case "UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    // Home prices, including the warehouse price, use DECIMAL_PRICE places.
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                case "UNIT_PRICE_ORIG":
                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    // UNIT_PRICE_ORIG is rounded with the quantity precision DECIMAL_QTY, together
                    // with the three quantity fields.
                    row[fieldname] = Functions.Round((decimal)value, (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    row[fieldname] = value;
                    break;

            }
        }
        /// <summary>
        /// Spreads a change of fieldName through one detail row. SetHomeValue runs first; then each
        /// formula that mentions fieldName is evaluated for this row and stored through
        /// SetFieldValue. Finally the method calls itself for every field it changed, so dependents
        /// of dependents are refreshed. Example: a QUANTITY change recomputes a formula such as
        /// .QUANTITY.*.UNIT_PRICE_ORIG. into AMOUNT_ORIG, and the recursive call for AMOUNT_ORIG
        /// updates the formulas that mention it. The formulas must not form a cycle, or the
        /// recursion never ends.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (so.DataTable.Rows.Count == 0) return;
            decimal exchange_rate = (decimal)so.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decAmtOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // The header currency chooses the formula set: a foreign currency uses the _ORIG
            // formulas, the main currency the home ones. Both branches have the same shape.
            if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                SetHomeValue(row, fieldName);
                ArrayList arrChange = new System.Collections.ArrayList();

                // The LIKE pattern *.FIELD.* finds formulas that use fieldName as a whole
                // dot-wrapped token. fieldName is upper-cased and trimmed to match the stored
                // form.
                foreach (DataRowView viewRow in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {

                        // A discount formula is skipped when the row's DISCOUNT_RATE is zero,
                        // which leaves a discount amount typed directly on the row in place.
                        // DISCOUNT_RATE must hold a decimal, not DBNull, for the cast to succeed.
                        if (viewRow["FIELD_ID"].ToString() == "DISCOUNT_AMOUNT_ORIG" && (decimal)row["DISCOUNT_RATE"] == 0)
                            continue;
                        arrChange.Add(viewRow["FIELD_ID"].ToString().Trim());
                        // The formula becomes a DataColumn expression: all dots are removed, then
                        // colons become dots. So .QUANTITY.*.UNIT_PRICE_ORIG. gives
                        // QUANTITY*UNIT_PRICE_ORIG, a number written 0:1 gives 0.1, and
                        // SYSTEM:INT32 ends up as the type name System.Int32.
                        DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), viewRow["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".")
                                                   .Replace(":", ".")
                                                   .Replace("SYSTEM.INT32", "System.Int32"));
                        // The expression column belongs to so_detail.DataTable, so row must be a
                        // row of that table for row["CALCULATION"] to work. The name CALCULATION
                        // must not already exist there, which is why the column is removed after
                        // each formula before the next one is added.
                        so_detail.DataTable.Columns.Add(calculationColumn);
                        SetFieldValue(row, viewRow["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);
                        

                        // EndEdit closes any edit in progress on the row, so the value just stored
                        // becomes the row's current version before the next formula runs.
                        row.EndEdit();
                        so_detail.DataTable.Columns.Remove(calculationColumn);

                }
                // Recursion starts only after the loop, so every formula depending on fieldName is
                // computed before any of its dependents. A field reached by two paths is
                // recomputed each time.
                foreach (object fieldId in arrChange)
                {
                    ColumnValueChanged(row, fieldId.ToString());
                }
            }
            else
            {
                SetHomeValue(row, fieldName);
                ArrayList arrChange = new System.Collections.ArrayList();

                foreach (DataRowView viewRow in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                        if (viewRow["FIELD_ID"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0)
                            continue;

                        arrChange.Add(viewRow["FIELD_ID"].ToString().Trim());
                        DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), viewRow["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".")
                                                    .Replace("SYSTEM.INT32", "System.Int32"));
                        so_detail.DataTable.Columns.Add(calculationColumn);
                        SetFieldValue(row, viewRow["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);

                        row.EndEdit();
                        so_detail.DataTable.Columns.Remove(calculationColumn);
 
                }
                foreach (object fieldId in arrChange)
                {
                    ColumnValueChanged(row, fieldId.ToString());
                }
            }
        }
        /// <summary>
        /// Applies a change of fieldName to every detail row, for example after a header value used
        /// in formulas changes. Unlike the single-row overload it has no DISCOUNT_RATE check, so
        /// discount formulas run on every row. Each formula's expression column is added once, read
        /// by every row, then removed. The recursion again requires a formula set without cycles.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (so.DataTable.Rows.Count == 0)
                return;
            decimal exchange_rate = (decimal)so.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decAmtOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            // Compares against GARRERIAMain.MainCurrency, while the other overloads read the
            // MAIN_CURRENCY system variable.
            if (currency_id != GARRERIAMain.MainCurrency)
            {
                //Tinh toan chi tiet 1
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    // Deleted rows are skipped throughout, because reading a deleted DataRow's
                    // current values throws DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Deleted)
                        SetHomeValue(row, fieldName);
                }

                //Tinh toan tong phu 
                ArrayList arrChange = new System.Collections.ArrayList();

                foreach (DataRowView viewRow in new DataView(GetDm("SYS_TRAN_CALCULATION_ORIG"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                        arrChange.Add(viewRow["FIELD_ID"].ToString().Trim());
                        DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), viewRow["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".")
                                                    .Replace("SYSTEM.INT32", "System.Int32"));
                        so_detail.DataTable.Columns.Add(calculationColumn);
                        foreach (DataRow row in so_detail.DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                SetFieldValue(row, viewRow["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);

                                row.EndEdit();
                            }
                        }
                        so_detail.DataTable.Columns.Remove(calculationColumn);
                }
                // Each changed field is then spread across all rows again, one field at a time.
                foreach (object fieldId in arrChange)
                {
                    ColumnValueChanged(fieldId.ToString());
                }
            }
            else
            {
                //Tinh toan chi tiet 1
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                        SetHomeValue(row, fieldName);
                }

                // Tinh toan tong phu 
                ArrayList arrChange = new System.Collections.ArrayList();

                foreach (DataRowView viewRow in new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                        arrChange.Add(viewRow["FIELD_ID"].ToString().Trim());
                        DataColumn calculationColumn = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), viewRow["FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".")
                                                    .Replace("SYSTEM.INT32", "System.Int32"));
                        so_detail.DataTable.Columns.Add(calculationColumn);
                        foreach (DataRow row in so_detail.DataTable.Rows)
                        {
                            if (row.RowState != DataRowState.Deleted)
                            {
                                SetFieldValue(row, viewRow["FIELD_ID"].ToString().Trim(), row["CALCULATION"]);

                                row.EndEdit();
                            }
                        }
                        so_detail.DataTable.Columns.Remove(calculationColumn);
                }
                foreach (object fieldId in arrChange)
                {
                    ColumnValueChanged(fieldId.ToString());
                }
            }
        }
        /// <summary>
        /// Re-syncs the two currencies for all detail rows without evaluating formulas. With a
        /// foreign header currency, each home price and amount is derived from its _ORIG value and
        /// the header rate through Functions.GetUnitPrice or GetAmount, and SetFieldValue also
        /// refreshes each _EXTRA column. With the main currency, the home values are copied into
        /// the _ORIG columns and rounded to the _ORIG precisions.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (so.DataTable.Rows.Count == 0) return;
            decimal exchange_rate = (decimal)so.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decAmtOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            if (currency_id != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Home values here use EXCHANGE_RATE, while SetFieldValue derives the
                        // _EXTRA columns with EXCHANGE_RATE_EXTRA. Each call reads only its own
                        // _ORIG column, so the order of these lines does not change any result.
                        SetFieldValue(row, "UNIT_PRICE", Functions.GetUnitPrice(GARRERIAMain, row["UNIT_PRICE_ORIG"], exchange_rate));
                        SetFieldValue(row, "VAT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_TAX_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "AMOUNT", Functions.GetAmount(GARRERIAMain, row["AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "VAT_INCOME_AMOUNT", Functions.GetAmount(GARRERIAMain, row["VAT_INCOME_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "DISCOUNT_AMOUNT", Functions.GetAmount(GARRERIAMain, row["DISCOUNT_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "LUX_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["LUX_TAX_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT", Functions.GetAmount(GARRERIAMain, row["EXPORT_TAX_AMOUNT_ORIG"], exchange_rate));
                        SetFieldValue(row, "TOTAL_AMOUNT", Functions.GetAmount(GARRERIAMain, row["TOTAL_AMOUNT_ORIG"], exchange_rate));
                    }
                }
            }
            else
            {
                foreach (DataRow row in so_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The lower-case name unit_price still reaches UNIT_PRICE, because DataRow
                        // lookup by column name falls back to a case-insensitive match.
                        SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                        SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row mirror for the main currency: copies each home value of row into its _ORIG
        /// column, rounded by SetFieldValue. In a foreign currency, or for a deleted row, nothing
        /// is written.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (so.DataTable.Rows.Count == 0) return;
            decimal exchange_rate = (decimal)so.DataTable.Rows[0]["EXCHANGE_RATE"];
            string currency_id = so.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            int decAmtOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (currency_id == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() && row.RowState != System.Data.DataRowState.Deleted)
            {
                SetFieldValue(row, "UNIT_PRICE_ORIG", row["UNIT_PRICE"]);
                SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                SetFieldValue(row, "EXPORT_TAX_AMOUNT_ORIG", row["EXPORT_TAX_AMOUNT"]);
                SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
            }
        }
        /// <summary>
        /// Calls SetQuantityWH for each detail row that so_detail.IsValidRow accepts.
        /// </summary>
        private void UpdateWarehouseData()
        {

            foreach (DataRow row in so_detail.DataTable.Rows)
            {
                if (so_detail.IsValidRow(row))
                {
                    SetQuantityWH(row);
                }
            }
        }
        /// <summary>
        /// Commits edits through the base class first, then pushes header values down to the detail
        /// lines through so_detail.SetValue, provided the header row exists and is not deleted.
        /// PR_DETAIL_ID is copied only when the header holds a non-empty value, so a blank header
        /// leaves detail values alone. WAREHOUSE_ID, ITEM_OP_ID and ITEM_SOURCE_ID are copied, even
        /// when empty, only when their *_ON_HEADER setting is true.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (so.DataTable.Rows.Count > 0 && so.DataTable.Rows[0].RowState != System.Data.DataRowState.Deleted)
            {
                if (so.DataTable.Rows[0]["PR_DETAIL_ID"].ToString() != string.Empty)
                {
                    so_detail.SetValue("PR_DETAIL_ID", so.DataTable.Rows[0]["PR_DETAIL_ID"]);
                }
                // Each *_ON_HEADER setting is unboxed with (bool), so it must hold a boolean; a
                // missing or differently typed value throws.
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                {
                    so_detail.SetValue("WAREHOUSE_ID", so.DataTable.Rows[0]["WAREHOUSE_ID"]);
                }
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                {
                    so_detail.SetValue("ITEM_OP_ID", so.DataTable.Rows[0]["ITEM_OP_ID"]);
                }
                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                {
                    so_detail.SetValue("ITEM_SOURCE_ID", so.DataTable.Rows[0]["ITEM_SOURCE_ID"]);
                }

            }
        }
    }
}
