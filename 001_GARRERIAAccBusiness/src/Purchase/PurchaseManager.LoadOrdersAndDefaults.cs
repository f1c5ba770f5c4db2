/*
 * Loads the lookup tables a purchase document needs into the manager's DataSet, picks the purchase
 * orders still open for receiving, registers default-value editors, and recomputes detail fields
 * from formulas stored per transaction type. RefreshDm fills the DM_ tables and ends by loading
 * the SYS_TRAN_CALCULATION formulas, which the two ColumnValueChanged overloads later read through
 * GetDm. LoadPO and SetFieldValue take header values from row 0 of purchase.DataTable, while
 * recalculation writes into rows of purchase_detail.DataTable. A changed field finds the formulas
 * that name it, evaluates each through a temporary expression column, stores the result with
 * type-specific rounding via SetFieldValue, and then recurses on every field it rewrote.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {	
        #region Refreshdm
        /// <summary>
        /// Refresh ten cac danh muc
        /// </summary>
        public override void RefreshDm()
        {
            // Each call passes a table name, the columns to fetch (aliases and expressions
            // allowed, as the employee load shows) and a SQL row filter, where "1=1" means every
            // row; the tables land in DataSet under those names, where later code here reads them
            // through GetDm.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_VEHICLE","VEHICLE_ID,VEHICLE_TYPE_ID","ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_VAT_PURCHASE", "VAT_PURCHASE_ID,VAT_PURCHASE_NAME", "1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_MARKET","MARKET_ID,MARKET_NAME", "ACTIVE=1");
    		// Only operations of the receive type are offered, by concatenating
    		// IssueReceive.RECEIVE into the filter as a quoted literal, together with ACTIVE=1 and
    		// IS_PARENT=0.
    		this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM_OP","ITEM_OP_ID,ITEM_OP_NAME,VB_ITEM_OP_ID,OP_TYPE","ACTIVE=1 AND OP_TYPE='"+IssueReceive.RECEIVE+"' and IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_CLASS_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,COST_ACCOUNT_ID", "ACTIVE=1 AND IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM_SOURCE","ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
			this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_ITEM_STATUS","ITEM_STATUS_ID,ITEM_STATUS_NAME","ACTIVE=1");
            // Work phone and email are renamed to PHONE and EMAIL and FAX is a constant empty
            // string, so the loaded table carries those three column names.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
			this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_JOB","JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY","ACTIVE=1 and IS_PARENT=0");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_CURRENCY","CURRENCY_ID,CURRENCY_NAME","ACTIVE=1");
            // An empty ITEM_TYPE_ID_LIST setting loads every active item with IS_PARENT=0;
            // otherwise the setting, passed through Functions.PopulateString, becomes the
            // right-hand side of an ITEM_TYPE_ID IN condition. Both branches fetch the same column
            // list, so code reading DM_ITEM does not depend on which one ran.
            if (this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE,IMPORT_TAX_RATE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + Functions.PopulateString(this.GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
            }
            this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_UNIT", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
            // The (bool) cast throws if the system variable is not a boxed boolean. When it is
            // true, ACCOUNT_NAME is built as name-ULS id:ULS name, so an account named Cash with
            // ULS id A1 and ULS name Cash ULS shows as Cash-A1:Cash ULS; both branches keep the
            // ACCOUNT_NAME column name, so lookups bound to it work either way.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS") == true)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT",
                    "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT," +
                    "IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            }
            else
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT",
                    "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT," +
                    "IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            }
    		this.GARRERIAMain.TableManager.LoadTableByFilter(DataSet,"DM_JOB_ITEM","1=1");
			this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"DM_VAT_TAX","VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE","ACTIVE=1");
            // Loaded with every row; LoadSO and LoadPO pass this table, through GetDm, to
            // Dm_Organization.GetOrganizationFilter.
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS","1=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
            // Return documents are linked to sale contracts and all other documents to purchase
            // contracts; the two loads differ only in the contract type and both append
            // GetOrganizationFilter.
            if (IsReturn)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,PAYMENT_TERM_ID", "Contract_Type='" + Contracts.ContractType.SALE + "' AND " + GetOrganizationFilter());   
            }
            else
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "CONTRACT", "CONTRACT_NO,CONTRACT_NAME,CONTRACT_TYPE,CONTRACT_DATE,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,PAYMENT_TERM_ID", "CONTRACT_TYPE='" + Contracts.ContractType.PURCHASE + "' AND " + GetOrganizationFilter());   
            }
            // Runs last, so the formula table is reloaded for the current TranId on every refresh.
            this.RefreshSysCalculation();
        }

        /// <summary>
        /// Loads approved and delivered sales orders only once: a later call finds DM_SO already in
        /// DataSet and does nothing, so status changes made in the meantime are not picked up by
        /// calling it again.
        /// </summary>
        public void LoadSO()
        {
            if (DataSet.Tables.IndexOf("DM_SO") < 0)
            {
                // The status list is joined with an organization filter built from the
                // DM_ORGANIZATION table and the user's ParentOrganizationID, so RefreshDm has to
                // have loaded DM_ORGANIZATION first.
                this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_SO", "STATUS in ('" + SOStatus.APPROVED + "','" + SOStatus.DELIVERED + "') and " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.GARRERIAMain.UserInfo.ParentOrganizationID));
            }
        }

        /// <summary>
        /// Rebuilds DM_PO with approved or received purchase orders dated on or before the header's
        /// TRAN_DATE, leaving out orders already fully covered by other documents. A header row
        /// must exist at index 0 of purchase.DataTable.
        /// </summary>
        public void LoadPO()
        {
            if (DataSet.Tables.IndexOf("DM_PO") > 0)
            {
                DataSet.Tables["DM_PO"].Clear();
            }
                string strSql = string.Empty;
                DataRow row = purchase.DataTable.Rows[0];
                // Current values of a deleted row cannot be read, so a deleted header falls back
                // to today's date here and to the Original version of PR_KEY further down.
                DateTime tranDate = row.RowState != DataRowState.Deleted ? (DateTime)row["TRAN_DATE"] : DateTime.Today;
                // Both queries return PO numbers to exclude. For multi-delivery orders (IS_ONCE=0)
                // the inner union gives ordered and received quantities separate rows, padding the
                // other column with SUM(QUANTITY)*0, and HAVING keeps orders whose received total
                // reaches the ordered total: 10 ordered with 6 and 4 received gives 10 >= 10, so
                // the order is excluded, while 6 alone leaves it open. The last union part adds
                // each single-delivery order (IS_ONCE=1) that already appears on any counted
                // document.
                if (this.TranId != TranIDType.Nkho)
                {
                    // Here every document except TRAN_ID 'NKHO' counts toward received quantities;
                    // PR_KEY_CTU <> @PR_KEY leaves out the document being edited, so its own lines
                    // never mark its order as covered.
                    strSql = @"SELECT  X.PO_TRAN_NO
                        FROM    ( (SELECT   TRAN_NO AS PO_TRAN_NO ,
                                            SUM(QUANTITY) AS PO_QUANTITY ,
                                            SUM(QUANTITY) * 0 AS PURCHASE_QUANTITY
                                   FROM     PO_VIEW
                                   WHERE    IS_ONCE = 0
                                            AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @"
                                            AND TRAN_ID = 'PO'
                                   GROUP BY TRAN_NO
                         )
                                  UNION ALL
                                  ( SELECT  PO_TRAN_NO ,
                                            SUM(QUANTITY) * 0 AS PO_QUANTITY ,
                                            SUM(QUANTITY) AS PURCHASE_QUANTITY
                                    FROM    PURCHASE_ALL_VIEW
                                    WHERE   EXISTS ( SELECT 'true'
                                                     FROM   dbo.PO
                                                     WHERE  PO.TRAN_ID = dbo.PURCHASE_ALL_VIEW.PO_TRAN_ID
                                                            AND PO.TRAN_NO = dbo.PURCHASE_ALL_VIEW.PO_TRAN_NO
                                                            AND PO_TRAN_ID = 'PO'
                                                            AND IS_ONCE = 0 )
                                            AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @" AND PR_KEY_CTU <> @PR_KEY
                                            AND PURCHASE_ALL_VIEW.TRAN_ID <> 'NKHO'
                                    GROUP BY PO_TRAN_NO
                                  )
                                ) X
                        GROUP BY X.PO_TRAN_NO
                        HAVING  SUM(X.PURCHASE_QUANTITY) >= SUM(X.PO_QUANTITY)
                        UNION ALL
                        ( SELECT    PO_TRAN_NO
                          FROM      dbo.PURCHASE_ALL_VIEW
                          WHERE     PO_TRAN_ID = 'PO'
                                    AND TRAN_ID <> 'NKHO'
                                    AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @" AND PR_KEY_CTU <> @PR_KEY
                                    AND EXISTS ( SELECT 'true'
                                                 FROM   PO
                                                 WHERE  PO.TRAN_ID = dbo.PURCHASE_ALL_VIEW.PO_TRAN_ID
                                                        AND PO.TRAN_NO = PURCHASE_ALL_VIEW.PO_TRAN_NO
                                                        AND PO.TRAN_ID = 'PO'
                                                        AND PO.IS_ONCE = 1)
                        )";
                }
                else
                {
                    // When the current transaction is TranIDType.Nkho, only documents whose
                    // TRAN_ID is TranIDType.Nkho, NKhau or Purchase count as received, again
                    // leaving out the current document through @PR_KEY.
                    strSql = @"SELECT  X.PO_TRAN_NO
                        FROM    ( (SELECT   TRAN_NO AS PO_TRAN_NO ,
                                            SUM(QUANTITY) AS PO_QUANTITY ,
                                            SUM(QUANTITY) * 0 AS PURCHASE_QUANTITY
                                   FROM     PO_VIEW
                                   WHERE    IS_ONCE = 0
                                            AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @"
                                            AND TRAN_ID = 'PO'
                                   GROUP BY TRAN_NO
                         )
                                  UNION ALL
                                  ( SELECT  PO_TRAN_NO ,
                                            SUM(QUANTITY) * 0 AS PO_QUANTITY ,
                                            SUM(QUANTITY) AS PURCHASE_QUANTITY
                                    FROM    PURCHASE_ALL_VIEW
                                    WHERE   EXISTS ( SELECT 'true'
                                                     FROM   dbo.PO
                                                     WHERE  PO.TRAN_ID = dbo.PURCHASE_ALL_VIEW.PO_TRAN_ID
                                                            AND PO.TRAN_NO = dbo.PURCHASE_ALL_VIEW.PO_TRAN_NO
                                                            AND PO_TRAN_ID = 'PO'
                                                            AND IS_ONCE = 0)
                                            AND PR_KEY_CTU <> @PR_KEY
                                            AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @"
                                            AND PURCHASE_ALL_VIEW.TRAN_ID in ('" + TranIDType.Nkho + "','" + TranIDType.NKhau + "','" + TranIDType.Purchase + @"')
                                    GROUP BY PO_TRAN_NO
                                  )
                                ) X
                        GROUP BY X.PO_TRAN_NO
                        HAVING  SUM(X.PURCHASE_QUANTITY) >= SUM(X.PO_QUANTITY)
                        UNION ALL
                        ( SELECT    PO_TRAN_NO
                          FROM      dbo.PURCHASE_ALL_VIEW
                          WHERE     PO_TRAN_ID = 'PO'
                                    AND TRAN_ID in ('" + TranIDType.Nkho + "','" + TranIDType.NKhau + "','" + TranIDType.Purchase + @"')
                                    AND PR_KEY_CTU <> @PR_KEY
                                    AND TRAN_DATE <= " + Functions.ParseDate(tranDate) + " AND " + Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION")) + @"
                                    AND EXISTS ( SELECT 'true'
                                                 FROM   PO
                                                 WHERE  PO.TRAN_ID = dbo.PURCHASE_ALL_VIEW.PO_TRAN_ID
                                                        AND PO.TRAN_NO = PURCHASE_ALL_VIEW.PO_TRAN_NO
                                                        AND PO.TRAN_ID = 'PO'
                                                        AND PO.IS_ONCE = 1)
                        )";
                }
                // Earlier rows are cleared so that only this query's numbers feed the exclusion
                // list built below.
                if (DataSet.Tables["PO_TRAN_NO"] != null)
                {
                    DataSet.Tables["PO_TRAN_NO"].Clear();
                }

                // Date and organization filters are already concatenated into the text; PR_KEY is
                // the only value bound as a parameter.
                var command = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                var prKeyParameter = command.CreateParameter();
                prKeyParameter.ParameterName = "@PR_KEY";
                // The key is read from the Original version for a deleted header, then trimmed and
                // passed as text.
                prKeyParameter.Value = (row.RowState != DataRowState.Deleted ? row["PR_KEY"] : row["PR_KEY", DataRowVersion.Original]).ToString().Trim();
                command.Parameters.Add(prKeyParameter);
                this.GARRERIAMain.DbMain.LoadDataSet(command, DataSet, "PO_TRAN_NO");

                // The list opens with an empty string literal so the IN list is never empty: with
                // no rows it is (''), and with orders P1 and P2 it is ('','P1','P2'). Single
                // quotes inside a number are doubled to keep the literal intact.
                string listPO = "(''";
                foreach (DataRow dr in DataSet.Tables["PO_TRAN_NO"].Rows)
                {
                    listPO += ",'" + dr["PO_TRAN_NO"].ToString().Trim().Replace("'", "''") + "'";
                }
                listPO += ")";
                // Keeps orders with PO_TRAN_ID 'PO', a date up to the header date and status
                // approved or received, minus every number in the exclusion list.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PO", "PO_ID,PO_TRAN_ID,PO_TRAN_NO,PO_TRAN_DATE,PR_DETAIL_ID,PR_DETAIL_NAME,CURRENCY_ID,STATUS,PAYMENT_METHOD_ID,PAYMENT_TERM_ID,WAREHOUSE_ID,EXCHANGE_RATE,EXCHANGE_RATE_EXTRA", "PO_TRAN_ID = 'PO' and PO_TRAN_DATE <= " + Functions.ParseDate(tranDate) + " and STATUS IN ('" + POStatus.APPROVED + "','" + POStatus.RECEIVED + @"') and PO_TRAN_NO not in " + listPO);
        }

        /// <summary>
        /// Lay cong thuc tinh toan cua tranid
        /// </summary>
        private void RefreshSysCalculation()
        {
            // ColumnValueChanged later strips every dot from a formula, so ".AND." is widened to "
            // AND " first to keep the operator apart from its neighbours: ".QTY.>0.AND..PRICE.>0"
            // becomes "QTY>0 AND PRICE>0", whereas without this step it would collapse to
            // "QTY>0ANDPRICE>0".
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"SYS_TRAN_CALCULATION","FIELD_ID,FORMULA","TRAN_ID='"+TranId+"' and ACTIVE=1");
            foreach(DataRow dr in DataSet.Tables["SYS_TRAN_CALCULATION"].Rows)
            {
                dr["FORMULA"] = dr["FORMULA"].ToString().Replace(".AND.", " AND ");
                // AcceptChanges marks the rewritten row unchanged, so the edit does not show up as
                // a pending modification of the formula table.
                dr.AcceptChanges();
            }
        }
        #endregion

        #region Registerdefaultvalues
        /// <summary>
        /// Gan gia tri mac dinh cho cac truong
        /// </summary>
        public override void RegisterDefaultValues()
        {
            // Clearing first means repeated calls start from an empty table. The lookups are built
            // over tables that RefreshDm loads, so that call has to come first.
            DefaultHashTable.Clear();
            DefaultHashTable.Add("WAREHOUSE_ID",new GARRERIALookUp(this.GetDm("DM_WAREHOUSE"),"WAREHOUSE_NAME","WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID",new GARRERIALookUp(this.GetDm("DM_CURRENCY"),"CURRENCY_NAME","CURRENCY_ID"));
            // The four posting-account fields get defaults only when a transaction type is set and
            // AUTO_POSTING is false; the (bool) cast throws if the config value is not a boolean.
            if (TranId != string.Empty && (bool)this.GetConfigValue("AUTO_POSTING") == false)
            {
                DefaultHashTable.Add("ACCOUNT_ID_PR", new GARRERIALookUp((this.GetDm("DM_ACCOUNT")), "ACCOUNT_NAME", "ACCOUNT_ID"));
                DefaultHashTable.Add("ACCOUNT_ID_VAT", new GARRERIALookUp((this.GetDm("DM_ACCOUNT")), "ACCOUNT_NAME", "ACCOUNT_ID"));
                DefaultHashTable.Add("ACCOUNT_ID_VAT_CREDIT", new GARRERIALookUp((this.GetDm("DM_ACCOUNT")), "ACCOUNT_NAME", "ACCOUNT_ID"));
                DefaultHashTable.Add("ACCOUNT_ID_IMPORT_TAX", new GARRERIALookUp((this.GetDm("DM_ACCOUNT")), "ACCOUNT_NAME", "ACCOUNT_ID"));
            }
            DefaultHashTable.Add("VAT_TRAN_SERIE", new GARRERIATextBox());
            // Both VAT lookups use the id column as their display column as well as their value
            // column.
            DefaultHashTable.Add("VAT_PURCHASE_ID", new GARRERIALookUp(this.GetDm("DM_VAT_PURCHASE"), "VAT_PURCHASE_ID", "VAT_PURCHASE_ID"));
            DefaultHashTable.Add("VAT_TAX_ID", new GARRERIALookUp(this.GetDm("DM_VAT_TAX"), "VAT_TAX_ID", "VAT_TAX_ID"));
        }
        #endregion

        #region GetFieldValue 

        /// <summary>
        /// gan gia tri quy doi hoac ngoai te cho cac truong so luong , gia , thanh renbevan
        /// </summary>
        /// <param name="fieldname"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            // tinhs exchange_rate_extra trong trường hợp không tính theo isinvoice
            decimal exchange_rate_extra = 1;
            // Without a valid header row the extra amount is computed with rate 1 and the main
            // currency; otherwise the header's EXCHANGE_RATE_EXTRA and CURRENCY_ID are used.
            string exchange_currency_id = this.GARRERIAMain.MainCurrency;
            if (this.purchase.IsValidRow(0))
            {
                exchange_rate_extra = (decimal)this.purchase.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"];
                exchange_currency_id = this.purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            // The name is upper-cased before matching, so case does not matter. Every rounding
            // case unboxes value as decimal, so a DBNull or another boxed numeric type throws
            // InvalidCastException.
            switch (fieldname.ToUpper())
            {
                case "AMOUNT":
                case "PURCHASE_COST":
                case "VAT_INCOME_AMOUNT":
                case "VAT_TAX_AMOUNT":
                case "DISCOUNT_AMOUNT":
                case "LUX_TAX_AMOUNT":
                case "EMPLOYEE_COMMISSION":
                case "IMPORT_TAX_AMOUNT":
                case "COG_AMOUNT":
                case "TOTAL_AMOUNT":
                    // The rounded home amount is written first because GetAmountExtra then reads
                    // it back from the row together with the _ORIG column; the row therefore needs
                    // both fieldname_ORIG and fieldname_EXTRA columns.
                    row[fieldname] = Functions.Round((decimal)value, this.GARRERIAMain.TPSTVND);
                    row[fieldname + "_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, exchange_currency_id, row[fieldname + "_ORIG"], row[fieldname], exchange_rate_extra);
                    break;
                case "INSURANCE_AMOUNT":
                case "TRANSPORT_FEE_AMOUNT":
                    // These two pass the home amount in place of an _ORIG value, so only the
                    // fieldname and fieldname_EXTRA columns are needed.
                    row[fieldname] = Functions.Round((decimal)value, this.GARRERIAMain.TPSTVND);
                    row[fieldname + "_EXTRA"] = Functions.GetAmountExtra(this.GARRERIAMain, exchange_currency_id, row[fieldname], row[fieldname], exchange_rate_extra);
                    break;

                case "AMOUNT_ORIG":
                case "PURCHASE_COST_ORIG":
                case "VAT_INCOME_AMOUNT_ORIG":
                case "VAT_TAX_AMOUNT_ORIG":
                case "DISCOUNT_AMOUNT_ORIG":
                case "LUX_TAX_AMOUNT_ORIG":
                case "EMPLOYEE_COMMISSION_ORIG":
                case "IMPORT_TAX_AMOUNT_ORIG":    
                case "COG_AMOUNT_ORIG":    
                case "TOTAL_AMOUNT_ORIG":
                    // _ORIG amounts are only rounded, to DECIMAL_AMOUNT_ORIG places; no _EXTRA
                    // column is touched.
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;

                case "FIXED_AMOUNT":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;

                case "COG_UNIT_PRICE":
                case "UNIT_PRICE":
                case "FIXED_UNIT_PRICE":
                case "UNIT_PRICE_WH":
                    // Each group takes its own precision setting, home prices DECIMAL_PRICE, _ORIG
                    // prices DECIMAL_PRICE_ORIG and quantities DECIMAL_QTY; for example, a
                    // quantity of 12.3456 with DECIMAL_QTY 2 is stored as 12.35.
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                    break;
                case "UNIT_PRICE_ORIG":
                case "COG_UNIT_PRICE_ORIG":
                case "TAX_UNIT_PRICE_ORIG":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE_ORIG"));
                    break;

                case "QUANTITY":
                case "QUANTITY_EXTRA":
                case "QUANTITY_WH":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
                    break;
                default:
                    // Any other field is stored as given, unrounded and without any _EXTRA update,
                    // so a formula target missing from these cases keeps full precision.
                    row[fieldname] = value;
                    break;
            }
        }
        #endregion
		
        /// <summary>
        /// Gia tri mot cot thay doi
        /// </summary>
        /// <param name="row">dong thay doi gia tri</param>
        /// <param name="fieldName">ten cot</param>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {	
            // A header row is required; without one nothing is recalculated.
            if(this.purchase.DataTable.Rows.Count == 0 )
            {
                return;
            }
            // Get required information
            decimal exchangeRateExtra = (decimal)this.purchase.DataTable.Rows[0]["exchange_rate"];
            string currencyIdExtra = this.purchase.DataTable.Rows[0]["currency_id"].ToString();
            int amount_decimal = (int)(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            // set home_value
            this.SetHomeValue(row, fieldName);
            // Fields rewritten here are collected and handled only after every formula naming
            // fieldName has been evaluated.
            ArrayList recalculatedFields = new ArrayList();
            
            // Duyet qua tat ca cac $TRAN_INFO_SYSTEM$ co lien quan
            foreach(DataRowView drv in new DataView(this.GetDm("SYS_TRAN_CALCULATION"),"FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",string.Empty,DataViewRowState.CurrentRows ))
            {
                // A discount formula is skipped when the row's DISCOUNT_RATE is 0, leaving the
                // stored discount amount as it is; the (decimal) cast throws if DISCOUNT_RATE is
                // null.
                if (drv["field_id"].ToString() == "DISCOUNT_AMOUNT_ORIG" || drv["field_id"].ToString() == "DISCOUNT_AMOUNT")
                    if ((decimal)row["DISCOUNT_RATE"] == 0)
                        continue;
                recalculatedFields.Add(drv["FIELD_ID"].ToString().Trim());
                //tinh "CALCULATION" tren datarow de dung field recal
                DataColumn exRateCol = new DataColumn("EXCHANGE_RATE", System.Type.GetType("System.Decimal"));
                // EXCHANGE_RATE exists on the detail table only during one evaluation, with
                // default 1, and this row gets the header's exchange_rate so formulas can use it.
                // Adding it, or CALCULATION below, throws DuplicateNameException if the detail
                // table already has a column of that name.
                exRateCol.DefaultValue = 1;
                this.purchase_detail.DataTable.Columns.Add(exRateCol);
                row["EXCHANGE_RATE"] = exchangeRateExtra;
                
                // The stored formula becomes a DataColumn expression. Every dot is removed, so
                // ".QUANTITY.*.UNIT_PRICE." becomes "QUANTITY*UNIT_PRICE", and a colon then stands
                // for the decimal point, so "0:5" becomes "0.5". "SYSTEM:INT32" first becomes
                // "SYSTEM.INT32" and is then written as the type name "System.Int32".
                DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.purchase_detail.DataTable.Columns.Add(col);
                // Gan gia tri FIELD_ID theo hinh top-down
                SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();
                // CALCULATION is removed before EXCHANGE_RATE because a column cannot be removed
                // while another column's expression still refers to it.
                this.purchase_detail.DataTable.Columns.Remove(col);
                this.purchase_detail.DataTable.Columns.Remove(exRateCol);
            }
			
            // Each rewritten field is treated as a new change, so formulas chain: QUANTITY may
            // update AMOUNT_ORIG, whose call then updates the fields whose formulas name
            // AMOUNT_ORIG. The chain ends only when a field appears in no formula, so formulas
            // must not refer to each other in a loop.
            foreach(object field in recalculatedFields)
            {
                ColumnValueChanged(row,field.ToString());
            }
        }

        /// <summary>
        /// Gia tri mot cot thay doi trong colllection
        /// </summary>
        /// <param name="fieldName">Ten cot</param>
        public void ColumnValueChanged(string fieldName)
        {
            // Applies the same recalculation to every row of purchase_detail at once; a header row
            // is required here too.
            if (this.purchase.DataTable.Rows.Count == 0)
            {
                return;
            }
            // Get required information
            decimal exchangeRateExtra = (decimal)this.purchase.DataTable.Rows[0]["exchange_rate"];
            string currencyIdExtra = this.purchase.DataTable.Rows[0]["currency_id"].ToString();
            int amount_decimal = (int)(this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
            ArrayList recalculatedFields = new ArrayList();

            // Duyet qua tat ca cac $TRAN_INFO_SYSTEM$ co lien quan
            foreach (DataRowView drv in new DataView(this.GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'",
                string.Empty, DataViewRowState.CurrentRows))
            {
                recalculatedFields.Add(drv["FIELD_ID"].ToString().Trim());
                //tinh "CALCULATION" tren datarow de dung field recal
                DataColumn exRateCol = new DataColumn("EXCHANGE_RATE", System.Type.GetType("System.Decimal"));
                exRateCol.DefaultValue = 1;
                this.purchase_detail.DataTable.Columns.Add(exRateCol);
                // The temporary rate is written only to rows that are not deleted, because writing
                // to a deleted row throws.
                foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row["EXCHANGE_RATE"] = exchangeRateExtra;
                    }
                }
                // Same formula conversion as in the single-row overload: dots removed, colon as
                // decimal point, System.Int32 restored.
                DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                this.purchase_detail.DataTable.Columns.Add(col);
                
                //set value for set of rows
                // Duyet cac row
                foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                {
                    // Gan gia tri FIELD_ID theo hinh top-down
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // Deleted rows are not written; each other row gets its own evaluated
                        // CALCULATION value, rounded through SetFieldValue.
                        SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();

                    }
                    // Every row, deleted ones included, is passed to the one-argument
                    // ColumnValueChanged overload while CALCULATION and EXCHANGE_RATE are still on
                    // the table.
                    ColumnValueChanged(row);
                }

                // Same removal order as in the single-row overload, so the expression column goes
                // before the column it reads.
                this.purchase_detail.DataTable.Columns.Remove(col);
                this.purchase_detail.DataTable.Columns.Remove(exRateCol);
            }
            // The cascade is table-wide: each rewritten field runs this overload again over all
            // detail rows.
            foreach (object field in recalculatedFields)
            {
                ColumnValueChanged(field.ToString());
            }
        }
    }
}
