/*
 * Validates, derives and saves a purchase document made of a header table (purchase, read at row
 * 0) and a detail table (purchase_detail). Detail-row helpers convert quantities into the
 * warehouse unit and derive warehouse and cost-of-goods unit prices. When the document is in the
 * main currency, they also copy each local amount into its _ORIG twin. CheckBusinessRules first
 * refreshes warehouse quantities, then runs a chain of header and detail checks, and throws
 * GARRERIAException on the first failure. UpdateData(DbTransaction) checks permission and lock,
 * removes empty rows and runs the rules; it may swap a placeholder transaction number for a
 * temporary one, writes each object's changes in the given transaction, and on failure rolls back
 * and restores the numbers. DeleteData marks every row deleted and saves through that same path.
 */
using System;
using System.Data.Common;
using System.Data;

using GARRERIA.Base.Classes;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// When the header currency equals the MAIN_CURRENCY system variable, recomputes the COG
        /// unit price of every non-deleted detail row and mirrors twelve local columns into their
        /// _ORIG columns, so both sets carry the same values. For any other currency this overload
        /// changes nothing.
        /// </summary>
        public void ColumnValueChanged()
        {
            // Without a header row there is no currency to compare, and reading Rows[0] below
            // would throw.
            if (purchase.DataTable.Rows.Count == 0)
                return;

            decimal exrate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
            string currencyid = purchase.DataTable.Rows[0]["currency_id"].ToString();
            decimal decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            // The comparison is on strings, so the header currency id must match the system
            // variable's text exactly, including case and spaces.
            if (currencyid == this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in purchase_detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading a current value from a deleted
                    // DataRow throws.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // The COG unit price is recomputed first so that the COG_unit_price copied
                        // into COG_unit_price_orig below is the fresh value.
                        this.CalculateCOGUnitPrice(row);                      

                        // Each call copies a local column into its _ORIG column unchanged; for
                        // example AMOUNT 1500 gives AMOUNT_ORIG 1500, since no exchange rate is
                        // applied on this path.
                        this.SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
                        this.SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
                        this.SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                        this.SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                        this.SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                        this.SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                        this.SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                        this.SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                        this.SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                        this.SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
                        this.SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                        this.SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form for one edited detail row. In a foreign currency only the COG unit price
        /// is refreshed. In the main currency the row also gets its _ORIG columns mirrored, as in
        /// the whole-table overload.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            if (purchase.DataTable.Rows.Count == 0)
                return;

            decimal exrate = (decimal)purchase.DataTable.Rows[0]["exchange_rate"];
            string currencyid = purchase.DataTable.Rows[0]["currency_id"].ToString();
            decimal decimalamount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

            if (currencyid != this.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                // Deleted rows are left alone in both branches, since their current values cannot
                // be read or written.
                if (row.RowState != DataRowState.Deleted)  
                    this.CalculateCOGUnitPrice(row);        
            }
            else
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    
                    this.CalculateCOGUnitPrice(row);                  

                this.SetFieldValue(row, "UNIT_PRICE_ORIG", row["unit_price"]);
                this.SetFieldValue(row, "COG_unit_price_orig", row["COG_unit_price"]);
                this.SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                this.SetFieldValue(row, "VAT_TAX_AMOUNT_ORIG", row["VAT_TAX_AMOUNT"]);
                this.SetFieldValue(row, "VAT_INCOME_AMOUNT_ORIG", row["VAT_INCOME_AMOUNT"]);
                this.SetFieldValue(row, "DISCOUNT_AMOUNT_ORIG", row["DISCOUNT_AMOUNT"]);
                this.SetFieldValue(row, "LUX_TAX_AMOUNT_ORIG", row["LUX_TAX_AMOUNT"]);
                this.SetFieldValue(row, "EMPLOYEE_COMMISSION_ORIG", row["EMPLOYEE_COMMISSION"]);
                this.SetFieldValue(row, "IMPORT_TAX_AMOUNT_ORIG", row["IMPORT_TAX_AMOUNT"]);
                this.SetFieldValue(row, "COG_AMOUNT_ORIG", row["COG_AMOUNT"]);
                this.SetFieldValue(row, "PURCHASE_COST_ORIG", row["PURCHASE_COST"]);
                this.SetFieldValue(row, "TOTAL_AMOUNT_ORIG", row["TOTAL_AMOUNT"]);
                }
            }
        }
      
        /// <summary>
        /// Derives the COG unit price as COG_AMOUNT divided by QUANTITY_WH, rounded to the
        /// DECIMAL_PRICE system setting. For example, COG_AMOUNT 1000 and QUANTITY_WH 3 with
        /// DECIMAL_PRICE 2 gives 1000 / 3 rounded to two decimals. The direct casts require both
        /// columns to hold decimals; a DBNull value throws InvalidCastException.
        /// </summary>
        public void CalculateCOGUnitPrice(DataRow row)
        {
            if ((decimal)row["quantity_wh"] != 0)
            {
                row["COG_Unit_Price"] = Functions.Round((decimal)row["COG_AMOUNT"] / (decimal)row["QUANTITY_WH"], (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                // With a zero warehouse quantity, the whole COG amount stands in as the unit
                // price, which avoids a DivideByZeroException.
                row["COG_Unit_Price"] = row["COG_Amount"];
            }

            // The _ORIG copy is written on every call, whatever the document currency.
            row["COG_Unit_Price_ORIG"] = row["COG_Unit_Price"];
        }

        /// <summary>
        /// Runs SetQuantityWH on every detail row that purchase_detail.IsValidRow accepts. That
        /// method does nothing unless FORCE_WH_UNIT_CONVERSION is on.
        /// </summary>
        private void UpdateWarehouseData()
        {
            foreach (DataRow row in purchase_detail.DataTable.Rows)
            {
                if (purchase_detail.IsValidRow(row))
                {
                    this.SetQuantityWH(row);
                }
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and each one throws a GARRERIAException naming the
        /// table and column, plus the row index for detail rows. Only the first failure is
        /// therefore reported. All checks inside the first block are skipped when the header is
        /// missing or deleted. The final payment check also covers a deleted header.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                // Warehouse quantities are refreshed before the checks, so the rules and the later
                // save see converted values.
                UpdateWarehouseData();

                string accountID = purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString();
                // Rows.Find needs DM_ACCOUNT to have a primary key. An unknown account id returns
                // null, and the currency check below is then skipped.
                DataRow accountRow = GetDm("DM_ACCOUNT").Rows.Find(accountID);
                
                // An account with a blank CURRENCY_ID accepts any document currency. Otherwise the
                // account and header currency ids must be equal as strings.
                if (accountRow != null && accountRow["CURRENCY_ID"].ToString() != string.Empty && accountRow["CURRENCY_ID"].ToString() != purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString())
                    throw new GARRERIAException(null, "MSG_CURRENCY_NOT_MATCH_ACCOUNT", this.purchase.TableName, "CURRENCY_ID");

                // The duplicate-number check runs before the date rules, so a duplicate is
                // reported even if the date is also out of range.
                this.CheckDuplicateTranNo();
	
                int day_future_allow;
                // A FUTURE_DAYS_ALLOW of zero or less turns off the future-date limit.
                if ((int)GetConfigValue("FUTURE_DAYS_ALLOW")>0)
                {
                    DateTime tran_date = (DateTime)this.purchase.DataTable.Rows[0]["tran_date"];
                    DateTime toDay = DateTime.Today;
                    day_future_allow = (int)GetConfigValue("FUTURE_DAYS_ALLOW");
                    // The limit is today at midnight plus the allowed days. For example, with
                    // FUTURE_DAYS_ALLOW 3, a tran_date of midnight three days ahead passes, while
                    // any later moment fails.
                    if (DateTime.Compare(tran_date, toDay.AddDays(day_future_allow)) > 0)
                    {
                        throw new GARRERIAException(null, "FUTURE_DATE_NOT_ALLOW", this.purchase.TableName, "TRAN_DATE");
                    }
                }

                // In normal mode the date may not fall before the start of the current year. In
                // opening-balance mode, the next check requires it to fall strictly before the
                // start of the first year instead.
                if (((bool)GetConfigValue("IS_OPENNING_BALANCE")) == false && DateTime.Compare((DateTime)this.purchase.DataTable.Rows[0]["tran_date"], this.GARRERIAMain.DayStartOfCurrentYear) < 0)
                {
                    throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", this.purchase.TableName, "TRAN_DATE");
                }

                if (((bool)GetConfigValue("IS_OPENNING_BALANCE")) == true && DateTime.Compare((DateTime)this.purchase.DataTable.Rows[0]["tran_date"], this.GARRERIAMain.DayStartOfFirstYear) >= 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_START_OF_YEAR", this.purchase.TableName, "TRAN_DATE");
                }
                // In both modes the date may not fall after the end of the current year.
                if (DateTime.Compare((DateTime)this.purchase.DataTable.Rows[0]["tran_date"], this.GARRERIAMain.DayEndOfCurrentYear) > 0)
                {
                    throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", this.purchase.TableName, "TRAN_DATE");
                }

                // The number in TranNoField must be non-blank here. A placeholder number is only
                // replaced later in UpdateData, after these rules have run.
                if (this.purchase.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
                {
                    throw new GARRERIAException(null, "TRAN_NO_EMPTY", this.purchase.TableName, "TRAN_NO");
                }

                // When warehouse balances are tracked and the warehouse is chosen on the header,
                // the header and every valid detail row must each carry a WAREHOUSE_ID.
                if (((bool)GetConfigValue("WAREHOUSE_BALANCE") && (bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER")))
                {
                    if (this.purchase.DataTable.Rows[0]["WAREHOUSE_ID"].ToString() == string.Empty)
                        throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", this.purchase.TableName, "WAREHOUSE_ID");
                    // rowIndex counts every row, including invalid ones, so the index reported in
                    // the exception matches the row's position in DataTable.Rows.
                    int rowIndex = 0;
                    foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                    {
                        if (this.purchase_detail.IsValidRow(row) && row["WAREHOUSE_ID"].ToString() == string.Empty)
                            throw new GARRERIAException(null, "WAREHOUSE_ID_EMPTY", this.purchase_detail.TableName, "WAREHOUSE_ID", rowIndex);
                        rowIndex++;
                    }
                }

                // Unless non-inventory items are allowed, each valid detail item must be one that
                // Dm_Item.IsWarehouseBalance reports as warehouse-balanced in DM_ITEM.
                if (((bool)GetConfigValue("WAREHOUSE_BALANCE")) == true && !(bool)GetConfigValue("ALLOW_NON_INVENTORY_ITEM"))
                {
                    // warehouse balance item
                    int rowIndex = 0;
                    foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                    {
                        if (this.purchase_detail.IsValidRow(row))
                        {
                            if (!Dm_Item.IsWarehouseBalance(this.GARRERIAMain, this.GetDm("DM_ITEM"), row["ITEM_ID"].ToString()))
                            {
                                throw new GARRERIAException(null, "MSG_ITEM_NOT_INVENTORY", this.purchase_detail.TableName, "ITEM_ID", rowIndex);
                            }                            
                        }
                        rowIndex++;
                    }
                }

                // Without automatic posting, the three header account ids are checked only when
                // filled. A blank id is accepted, and a non-blank one must exist in dm_ACCOUNT.
                if (!(bool)GetConfigValue("AUTO_POSTING"))
                {
                    //check debit account
                    if (this.purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString().Trim() != string.Empty)
                    {
                        if (this.GetDm("dm_ACCOUNT").Rows.Find(this.purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_PR", this.purchase.TableName, "ACCOUNT_ID_PR");
                        }
                    }

                    if (this.purchase.DataTable.Rows[0]["ACCOUNT_ID_VAT"].ToString().Trim() != string.Empty)
                    {
                        if (this.GetDm("dm_ACCOUNT").Rows.Find(this.purchase.DataTable.Rows[0]["ACCOUNT_ID_VAT"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_VAT", this.purchase.TableName, "ACCOUNT_ID_VAT");
                        }
                    }

                    //check account_id_import_tax
                    if (this.purchase.DataTable.Rows[0]["ACCOUNT_ID_IMPORT_TAX"].ToString().Trim() != string.Empty)
                    {
                        if (this.GetDm("dm_ACCOUNT").Rows.Find(this.purchase.DataTable.Rows[0]["ACCOUNT_ID_IMPORT_TAX"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_IMPORT_TAX", this.purchase.TableName, "ACCOUNT_ID_IMPORT_TAX");
                        }
                    }
                }

                // In a multi-organization setup, and unless AllowCreateOtherOrg is set, each valid
                // detail row's warehouse must belong to the current organization or to one of the
                // organizations returned by Dm_Organization.GetChildOrganizationList. A warehouse
                // id that is not found in DM_WAREHOUSE is not rejected here. The error points at
                // the header or at the detail row, depending on WAREHOUSE_ID_ON_HEADER.
                if (((bool)GetConfigValue("WAREHOUSE_BALANCE") && this.GARRERIAMain.IsMultiOrganization && !this.AllowCreateOtherOrg))
                {
                    int rowIndex = 0;
                    foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                    {
                        if (this.purchase_detail.IsValidRow(row))
                        {
                            DataRow warehouseRow = this.GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]);
                            if (warehouseRow != null && !Functions.InListAbsolute(warehouseRow["ORGANIZATION_ID"].ToString().Trim(), GARRERIA.Base.Business.Dm_Organization.GetChildOrganizationList(
                                this.GetDm("DM_ORGANIZATION"), this.GetOrganizationID())))
                            {
                                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.purchase.TableName, "WAREHOUSE_ID");
                                }
                                else
                                {
                                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.purchase_detail.TableName, "WAREHOUSE_ID", rowIndex);
                                }
                            }
                        }
                        rowIndex++;
                    }
                }

                // Item op id

                int detailRowIndex = 0;
                // Rejects a valid detail row whose non-blank ITEM_OP_ID appears in the
                // INVALID_ITEM_OP_ID configuration list, using Functions.InListAbsolute as the
                // test.
                foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                {
                    if (this.purchase_detail.IsValidRow(row) && row["ITEM_OP_ID"].ToString() != string.Empty &&
                        Functions.InListAbsolute(row["ITEM_OP_ID"].ToString(), GetConfigValue("INVALID_ITEM_OP_ID").ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", this.purchase_detail.TableName, "ITEM_OP_ID", detailRowIndex);
                    }
                    detailRowIndex++;
                }

                //check Duplicated Item_Seri_No
                detailRowIndex = 0;
                // Two lists collect the serial numbers and item ids seen on earlier valid rows
                // that have both values filled. A row fails when its serial number is in the first
                // list and its item id is in the second.
                System.Collections.Generic.List<string> lstItemSeriNo = new System.Collections.Generic.List<string>();
                System.Collections.Generic.List<string> lstItemID = new System.Collections.Generic.List<string>();
                foreach (DataRow row in this.purchase_detail.DataTable.Rows)
                {
                    if (this.purchase_detail.IsValidRow(row) && row["ITEM_SERI_NO"].ToString() != string.Empty && row["ITEM_ID"].ToString() != string.Empty)
                    {
                        if (lstItemSeriNo.Contains(row["ITEM_SERI_NO"].ToString()) && lstItemID.Contains(row["ITEM_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "MSG_DUPLICATE_ITEM_SERI_NO", this.purchase_detail.TableName, "ITEM_SERI_NO", detailRowIndex);
                        }
                        else
                        {
                            if (!lstItemSeriNo.Contains(row["ITEM_SERI_NO"].ToString()))
                                lstItemSeriNo.Add(row["ITEM_SERI_NO"].ToString());
                            if (!lstItemID.Contains(row["ITEM_ID"].ToString()))
                                lstItemID.Add(row["ITEM_ID"].ToString());
                        }
                    }
                    detailRowIndex++;
                }
            }

            // Kiem tra khong cho sua neu phieu mua hang da thanh toan
            if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Added
                && ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ALLOW_CHANGE_AFTER_PAYMENT")) == false && (bool)this.GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL") == false)
            {
                // PR_KEY is read from the current version for a live header and from the Original
                // version for a deleted one, because a deleted row has no current values.
                Guid prKey = Guid.Empty;
                DataRow row = purchase.DataTable.Rows[0];
                if (row.RowState != DataRowState.Deleted)
                    prKey = (Guid)row["PR_KEY"];
                if (row.RowState == DataRowState.Deleted)
                    prKey = (Guid)row["PR_KEY", DataRowVersion.Original];
                if (prKey != Guid.Empty)
                {
                    // Runs only for edited or deleted documents, not new ones, and only when
                    // ALLOW_CHANGE_AFTER_PAYMENT and PR_PAYMENT_DETAIL are both off. ExecuteScalar
                    // returns a value only if a PURCHASE_PAYMENT row has FR_KEY equal to this
                    // purchase's key; such a row blocks the change.
                    DbCommand paymentCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT TOP 1 'TRUE' FROM PURCHASE_PAYMENT WHERE FR_KEY=" + this.GARRERIAMain.BuildParameterName("fr_key"));
                    this.GARRERIAMain.DbMain.AddInParameter(paymentCmd, "fr_key", DbType.Guid, prKey);
                    object returnValue = this.GARRERIAMain.DbMain.ExecuteScalar(paymentCmd);
                    if (returnValue != null && returnValue != DBNull.Value)
                    {
                        throw new GARRERIAException("MSG_MUST_CLEAR_PAYMENT");
                    }
                }
            }
        }


        /// <summary>
        /// Looks for another record in the same table with the same organization_id, tran_id and
        /// tran_no, dated within the current year. The record's own PR_KEY is excluded so it does
        /// not match itself. The check is skipped when ALLOW_DUPLICATE_TRAN_NO is on or the header
        /// is missing or deleted.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted
               && (bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
            {
                DataRow row = purchase.DataTable.Rows[0];

                // The year bounds are embedded as text through Functions.ParseDate. The other four
                // values are bound as parameters whose names come from BuildParameterName.
                string strCommand = "select top 1 pr_key from " + this.purchase.TableName + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id")
                       + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                       + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd =  GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, row["tran_no"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);
             
                object returnValue = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    // The message gets ":" and the trimmed number appended. Row index 0 points at
                    // the header.
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.purchase.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                }
            }
        }

        /// <summary>
        /// Same query as the overload above, but it tests the given candidate number instead of the
        /// one stored in the row. A number can therefore be checked before it is written.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted
               && (bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO") == false)
            {
                DataRow row = purchase.DataTable.Rows[0];

                string strCommand = "select top 1 pr_key from " + this.purchase.TableName + " where organization_id=" + this.GARRERIAMain.BuildParameterName("organization_id")
                       + " and tran_id= " + this.GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + this.GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + this.GARRERIAMain.BuildParameterName("pr_key")
                       + " AND TRAN_DATE >= " + Functions.ParseDate(this.GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(this.GARRERIAMain.DayEndOfCurrentYear);

                DbCommand cmd =  GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);

                this.GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "tran_no", DbType.String, tranno);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);

                object returnValue = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (returnValue != null && returnValue != DBNull.Value)
                {
                    throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.purchase.TableName, "TRAN_NO", 0, ":" + tranno);
                }
            }
        }

        /// <summary>
        /// Returns the rate for the header's CURRENCY_ID on its TRAN_DATE from Dm_Exchange_Rate,
        /// reading the first object in ObjectList. When that object has no row or its first row is
        /// deleted, the result is 1.
        /// </summary>
        public object GetExchangeRate()
        {
            if (base.ObjectList[0].DataTable.Rows.Count > 0 && base.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string currencyId = base.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime tranDate = (DateTime)base.ObjectList[0].GetValue("TRAN_DATE");
                return GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, currencyId, tranDate);
            }

            return 1;
        }

        /// <summary>
        /// Copies QUANTITY_EXPECTED into quantity and ends the row's edit, so the value is
        /// committed to the row.
        /// </summary>
        public void SetQuantityFromExpected(DataRow row)
        {
            row["quantity"] = row["QUANTITY_EXPECTED"];
            row.EndEdit();
        }

        /// <summary>
        /// Acts only when FORCE_WH_UNIT_CONVERSION is on. It converts quantity from unit_id into
        /// unit_id_wh, sets QUANTITY_EXTRA, then derives UNIT_PRICE_WH and the COG unit price from
        /// the new warehouse quantity. The converter is created on first use and kept in the
        /// quantityconversion field for later calls.
        /// </summary>
        public void SetQuantityWH(DataRow row)
        {
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"))
            {
                if (quantityconversion == null)
                {
                    quantityconversion = new QuantityConversion(this.GARRERIAMain);
                }

                decimal wq = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());

                decimal eq;
                // With FORCE_UNIT_EXTRA_AS_UNIT off, QUANTITY_EXTRA becomes the quantity converted
                // into unit_id_extra, and a zero result leaves the existing value untouched. With
                // the setting on, QUANTITY_EXTRA simply equals QUANTITY.
                if (!(bool)this.GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                {
                    eq = quantityconversion.ConvertQuantity((decimal)row["quantity"], row["unit_id"].ToString(), row["unit_id_extra"].ToString());
                    if (eq != 0)
                    {
                        // Writing only when the value differs means an unchanged value raises no
                        // DataTable column-change events.
                        if (eq != (decimal)row["QUANTITY_EXTRA"])
                        {
                            row["QUANTITY_EXTRA"] = eq;
                        }
                    }
                }
                else
                {
                    eq = (decimal)row["QUANTITY"];
                    if (eq != (decimal)row["QUANTITY_EXTRA"])
                    {
                        row["QUANTITY_EXTRA"] = eq;
                    }
                }

                // The two-argument ColumnValueChanged is notified only when the warehouse quantity
                // actually changes.
                if (wq != (decimal)row["quantity_wh"])
                {
                    row["quantity_wh"] = wq;
                    ColumnValueChanged(row, "QUANTITY_WH");
                }

                decimal up = 0;
                if ((decimal)row["quantity_wh"] != 0)
                {
                    // The line value stays the same across units: unit_price × quantity ÷
                    // quantity_wh. For example, 10 boxes at 120 each, converted to 240 pieces,
                    // gives 120 × 10 / 240 = 5 per piece. A zero warehouse quantity leaves the
                    // price at 0.
                    up = Functions.Round(((decimal)row["unit_price"] * (decimal)row["quantity"] / (decimal)row["quantity_wh"]), (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
                }
                if (up != (decimal)row["UNIT_PRICE_WH"])
                {
                    row["UNIT_PRICE_WH"] = up;
                    ColumnValueChanged(row, "UNIT_PRICE_WH");
                }

                // The COG unit price is recomputed last because it divides by the quantity_wh set
                // above. EndEdit then commits all the changes to the row.
                CalculateCOGUnitPrice(row);
                row.EndEdit();
            }
        }

        /// <summary>
        /// Reverse direction: derives quantity from quantity_wh, then recomputes the warehouse
        /// price and COG unit price. It uses the quantityconversion field, which is only created
        /// inside SetQuantityWH. That method must therefore have run with FORCE_WH_UNIT_CONVERSION
        /// on before this one is called.
        /// </summary>
        public void SetQuantity(DataRow row)
        {
            row["quantity"] = quantityconversion.ConvertQuantityReverse((decimal)row["quantity_wh"], row["unit_id"].ToString(), row["unit_id_wh"].ToString());
            if ((decimal)row["quantity_wh"] != 0)
            {
                row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] * (decimal)row["quantity"] / (decimal)row["quantity_wh"]), (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["unit_price_wh"] = 0;
            }   
            this.CalculateCOGUnitPrice(row);
            row.EndEdit();
        }

        /// <summary>
        /// Recomputes unit_price_wh from the current quantity and warehouse quantity, giving 0 when
        /// quantity_wh is zero. It then refreshes the COG unit price and commits the row.
        /// </summary>
        public void SetUnitPriceWH(DataRow row)
        {
            if ((decimal)row["quantity_wh"] != 0)
            {
                row["unit_price_wh"] = Functions.Round(((decimal)row["unit_price"] * (decimal)row["quantity"] / (decimal)row["quantity_wh"]), (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_PRICE"));
            }
            else
            {
                row["unit_price_wh"] = 0;
            }
            this.CalculateCOGUnitPrice(row);
           row.EndEdit();
        }
      
        /// <summary>
        /// Marks every row of every object for deletion, then saves through UpdateData(tran), so a
        /// delete passes through the same permission, lock and rule checks as an edit. On any
        /// failure, RestoreData is called before rethrowing, and non-GARRERIA exceptions are
        /// wrapped.
        /// </summary>
        public void DeleteData(DbTransaction tran)
        {
            try
            {
                // EndEdit comes first so that pending edits are committed before DeleteAll marks
                // the rows.
                this.EndEdit();
                foreach (ObjectBase ob in base.ObjectList)
                {
                    ob.DeleteAll();
                }

                this.UpdateData(tran);                
            }
            catch (GARRERIAException)
            {
                this.RestoreData();
                throw;
            }
            catch (Exception ex)
            {
                this.RestoreData();
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// When Pfs exists, is ready and this code is not running at Pfs, the save goes through
        /// PrepareUpdateData and UpdateDataServer instead of the base path. mHasCheckedRules is set
        /// to true only around the UpdateDataServer call.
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
                base.UpdateData();
        }

        /// <summary>
        /// Saves all pending changes inside the caller's transaction. On failure it rolls back,
        /// puts back any transaction number it replaced, and rethrows. The only exception type that
        /// escapes is GARRERIAException.
        /// </summary>
        public void UpdateData(DbTransaction tran)
        {
            string originalTranNoEmpty = string.Empty;
            string originalOtherTranNoEmpty = string.Empty;
            try
            {
                // With DETAILED_PERMISSION on, the permission checked follows the header row
                // state: Added checks add, Deleted checks delete, and anything else checks edit.
                // When there is no header row, no permission is checked on this branch. Without
                // DETAILED_PERMISSION, a single update permission is checked.
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION"))
                {
                    if (this.ObjectList[0].DataTable.Rows.Count > 0)
                    {
                        if (this.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                        {
                            this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.AddAction, this.GetOrganizationID());
                        }
                        else
                        {
                            if (this.ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                            {
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.DeleteAction, this.GetOrganizationID());
                            }
                            else
                            {
                                this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.EditAction, this.GetOrganizationID());
                            }
                        }
                    }
                }
                else{
					this.GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.UpdateAction, this.GetOrganizationID());
				}

                // Lock and permission are checked before any row is touched. The rules then run
                // only after EndEdit and empty-row removal, so they see the final set of rows.
                this.CheckLock();

                this.EndEdit();

                //Remove Empty Rows
                this.RemoveEmptyRows();

                //Check Business Rules
                this.CheckBusinessRules();

                // GetChanges returns null when nothing changed, and then nothing is written or
                // rolled back.
                DataSet changeDataSet = this.DataSet.GetChanges();
                if (changeDataSet != null)
                {

                    //auto trans no
                    if ((bool)GetConfigValue("AUTO_TRAN_NO")
                        && this.TranNoField.Length > 0 && this.ObjectList[0].DataTable.Rows.Count > 0 && this.ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
                    {
                        // The current number is remembered before it is replaced, so it can be put
                        // back if the save fails or nothing ends up being written.
                        originalTranNoEmpty = this.ObjectList[0].DataTable.Rows[0][this.TranNoField].ToString();
                        if (originalTranNoEmpty == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                        {
                            // The DF_EMPTY_TRANS_NO placeholder is swapped for a temporary number
                            // from GetTranNoTemp and checked for duplicates. The final number is
                            // fetched by GetTranNo inside the transaction after the rows are
                            // written.
                            this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = this.GetTranNoTemp(null);
                            this.CheckDuplicateTranNo();
                        }

                    }

                    // The value returned here is kept so RestoreOtherTranNo can undo the swap on
                    // any failure path.
                    originalOtherTranNoEmpty = this.UpdateOtherTranNoTemp(null);
                    //Update Database
                    changeDataSet = this.DataSet.GetChanges();
                    // Changes are read again because the number substitutions above may have
                    // altered the dataset.
                    if (changeDataSet != null)
                    {
                        // Every object writes its own rows from the same change set within tran.
                        // UpdateOtherData and the number updates follow in the same transaction.
                        foreach (ObjectBase ob in base.ObjectList)
                        {
                            ob.UpdateData(changeDataSet, tran);
                        }

                        this.UpdateOtherData(tran);

                        if (originalTranNoEmpty == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                            this.GetTranNo(tran);

                        this.UpdateOtherTranNo(tran);
                    }
                    else
                    {
                        // When the second change set is empty, the numbers are restored and the
                        // transaction is rolled back, so the caller's transaction is not left open
                        // with partial work.
                        if (originalTranNoEmpty == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                            this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = originalTranNoEmpty;

                        this.RestoreOtherTranNo(originalOtherTranNoEmpty);
                        try
                        {
                            tran.Rollback();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (GARRERIAException)
            {
                // On a failure, the header number and the other numbers are put back and the
                // transaction is rolled back. An error from Rollback itself is swallowed, so the
                // caller receives the original exception.
                if (originalTranNoEmpty == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = originalTranNoEmpty;

                this.RestoreOtherTranNo(originalOtherTranNoEmpty);
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }                

                throw;
            }
            catch (Exception ex)
            {
                if (originalTranNoEmpty == this.GARRERIAMain.SystemVars.GetSystemVar("DF_EMPTY_TRANS_NO").ToString())
                    this.ObjectList[0].DataTable.Rows[0][this.TranNoField] = originalTranNoEmpty;

                this.RestoreOtherTranNo(originalOtherTranNoEmpty);
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }

                // Any other exception is wrapped, so callers only ever receive GARRERIAException
                // from this method.
                throw new GARRERIAException(ex);
            }
        }
    }
}
