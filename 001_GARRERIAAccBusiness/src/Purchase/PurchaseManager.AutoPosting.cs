/*
 * Turns a posted purchase document into general ledger entries, and looks up unit prices for its
 * detail lines. For each detail row, GetPostingRows or GetPostingRowsReplace filters a cached rule
 * table that LoadPostingView has loaded and comma-wrapped. Each matching rule's formula is
 * evaluated through temporary expression columns on the detail table, and yields a debit and a
 * credit LedgerObject. CreateAutoPostingLedger writes normal entries from the purchase and
 * purchase_detail objects, while CreateAutoPostingLedgerReplace writes negated entries tagged
 * REPLACE from tables the caller passes in. Both share the lazily created DataLog and
 * mLedgerManager fields, clear the manager before filling it, and call RemoveAll before Update
 * inside the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Ledger;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// Hàm lấy đơn giá
        /// </summary>
        public void GetPurchasePrice(DataRow row)
        {
            // Nothing is looked up unless header row 0 is valid. The row argument is a detail row
            // whose ITEM_ID, UNIT_ID and PRICE_LEVEL_ID drive the lookup, while the date, partner
            // and currency come from the header.
            if (purchase.IsValidRow(0))
            {
                DateTime trandate = (DateTime)ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                String item_id = row["ITEM_ID"].ToString();
                String pr_detail_id = ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString().Trim();
                String price_level_id = row["PRICE_LEVEL_ID"].ToString();
                // A detail row without its own price level falls back to the level stored on the
                // header's partner in DM_PR_DETAIL. If that partner is not found, the level stays
                // empty.
                if (price_level_id == String.Empty)
                {
                    DataRow r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", pr_detail_id);
                    if (r != null)
                    {
                        price_level_id = r["PRICE_LEVEL_ID"].ToString();
                    }
                }
                Decimal price = 0;
                // The second test stops an empty level from matching an empty FIXED_PRICE_LEVEL_ID
                // setting. Only a real, matching fixed level uses the ISSUE-side helper; every
                // other case uses the RECEIVE-side one.
                if (price_level_id == GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() && GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID").ToString() != string.Empty)
                {
                    // Both price helpers are created on first use and kept in fields, so later
                    // lines of the same document reuse them.
                    if (salepricediscount == null)
                        salepricediscount = new GARRERIA.AccBusiness.Sale.SalePriceDiscount(GARRERIAMain, IssueReceive.ISSUE, true);
                    price = salepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), pr_detail_id, item_id, row["UNIT_ID"].ToString(), price_level_id, ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), trandate);
                }
                else
                {
                    // The call is identical for both helpers; only the ISSUE or RECEIVE direction
                    // they were built with differs.
                    if (purchasepricediscount == null)
                        purchasepricediscount = new GARRERIA.AccBusiness.Sale.SalePriceDiscount(GARRERIAMain, IssueReceive.RECEIVE, true);
                    price = purchasepricediscount.GetSalePrice(GetDm("DM_ORGANIZATION"), pr_detail_id, item_id, row["UNIT_ID"].ToString(), price_level_id, ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString().Trim(), trandate);
                }
                // A zero result is treated as no price found, so the row keeps whatever prices it
                // already had.
                if (price != 0)
                {
                    // The base price and the original-currency price get the same figure. The
                    // change notification then names UNIT_PRICE for a main-currency document and
                    // UNIT_PRICE_ORIG for any other currency.
                    row["UNIT_PRICE"] = price;
                    row["UNIT_PRICE_ORIG"] = price;
                    if ((purchase.GetValue("CURRENCY_ID")).ToString() == GARRERIAMain.MainCurrency)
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
        /// Only header row 0 is examined. A posted, non-deleted document has its ledger entries
        /// rebuilt, and a deleted or modified document that is not posted only has its entries
        /// removed. An added or unchanged document that is not posted leaves the ledger untouched.
        /// All database calls use tran, which the caller supplies.
        /// </summary>
        private void CreateAutoPostingLedger(DbTransaction tran)
        {
            DataRow row = purchase.DataTable.Rows[0];
            // The WHERE 1=0 query below returns no rows, only the DATA_LOG schema, which gives the
            // ledger manager an empty log table.
            if (row.RowState != DataRowState.Deleted && row["STATUS"].ToString() == "POSTED")
            {
                //Tranfer auto_posting to ledger               
                if (DataLog == null)
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                // The manager is created once and kept in a field. In this posted path it is
                // handed mLedgerManager1, which the delete path does not pass, so whichever path
                // runs first decides how it is built.
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"), mLedgerManager1);
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                // Clear runs before any Add so that the reused manager starts each call empty.
                mLedgerManager.Clear();

                foreach (DataRow detailrow in purchase_detail.DataTable.Rows)
                {
                    // Rows rejected by IsValidRow produce no ledger entries.
                    if (purchase_detail.IsValidRow(detailrow))
                    {
                        // Rules are matched per detail row because the item, warehouse, operation
                        // and source can differ between rows.
                        DataView postingrows = GetPostingRows(detailrow);

                        // One LedgerObject is filled with header and line fields, then reused for
                        // every rule and both sides; each Add receives ruleobj.Copy() rather than
                        // ruleobj itself. The direct casts need these columns to hold non-null
                        // values of the stated types, or an InvalidCastException is thrown.
                        LedgerObject ruleobj = new LedgerObject();
                        ruleobj.Pr_Key = (Guid)row["pr_key"];
                        ruleobj.Pr_Key_Detail = (Guid)detailrow["pr_key"];
                        ruleobj.Organization_ID = (string)row["Organization_ID"];
                        ruleobj.Tran_ID = (string)row["Tran_ID"];
                        ruleobj.Tran_Date = (DateTime)row["Tran_Date"];
                        ruleobj.Tran_No = (string)row["Tran_No"];
                        ruleobj.Reference_No = (string)row["Reference_No"];
                        ruleobj.Vat_Tran_No = (string)row["Vat_Tran_No"];
                        ruleobj.Vat_Tran_Date = new Nullable<DateTime>((DateTime)row["Vat_Tran_Date"]);
                        ruleobj.Vat_Tran_Serie = (string)row["Vat_Tran_Serie"];
                        ruleobj.Payment_Method_Id = (string)row["Payment_Method_Id"];
                        ruleobj.Payment_Term_Id = (string)row["Payment_Term_Id"];
                        ruleobj.Payment_Date = (DateTime)row["Payment_Date"];
                        ruleobj.Contact_Person = (string)row["Contact_Person"];
                        ruleobj.Address = (string)row["Address"];
                        ruleobj.Comments = (string)row["Comments"];
                        ruleobj.Description = (string)detailrow["Description"];
                        ruleobj.Description_Uls = (string)detailrow["Description_Uls"];
                        ruleobj.Currency_ID = (string)row["Currency_ID"];
                        ruleobj.Exchange_Rate = (decimal)row["Exchange_Rate"];
                        ruleobj.Exchange_Rate_Extra = (decimal)row["Exchange_Rate_Extra"];
                        ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        ruleobj.Expense_ID = (string)detailrow["Expense_ID"];
                        ruleobj.Job_ID = (string)detailrow["Job_ID"];
                        ruleobj.Item_ID = (string)detailrow["Item_ID"];
                        ruleobj.Item_Op_ID = (string)detailrow["Item_Op_ID"];

                        // A line with no matching rules adds nothing to the ledger.
                        foreach (DataRowView vr in postingrows)
                        {                            
                            // Warehouse rules (IS_WAREHOUSE = 1) apply only when the
                            // WAREHOUSE_BALANCE setting is true, and all other rules apply. The
                            // setting is cast to bool, so it must be present and boolean.
                            if ((Int16)vr["IS_WAREHOUSE"] == 0 ||((Int16)vr["IS_WAREHOUSE"] == 1 && (bool)GetConfigValue("WAREHOUSE_BALANCE")))
                                {
                                    // These three fields are reset from the header and line for
                                    // every rule, because the previous rule's fallbacks and VAT
                                    // partner change may have overwritten them.
                                    ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                    ruleobj.Expense_ID = (string)detailrow["Expense_ID"];
                                    ruleobj.Job_ID = (string)detailrow["Job_ID"];
                                    // Values on the line or header win. The rule's own expense,
                                    // job and partner are used only where those are empty.
                                    if (ruleobj.Expense_ID == String.Empty)
                                        ruleobj.Expense_ID = vr["EXPENSE_ID"].ToString();
                                    if (ruleobj.Job_ID == String.Empty)
                                        ruleobj.Job_ID = vr["JOB_ID"].ToString();
                                    if (ruleobj.Pr_Detail_ID == String.Empty)
                                        ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                    ruleobj.Is_Product_Cost = 0;
                                    // Quantity and prices are restored here because a preceding
                                    // VAT rule zeroes them.
                                    ruleobj.Quantity = (decimal)detailrow["Quantity"];
                                    ruleobj.Unit_Price = (decimal)detailrow["Unit_Price"];
                                    ruleobj.Unit_Price_Orig = (decimal)detailrow["Unit_Price_Orig"];

                                    // The stored formula marks column names with dots and writes a
                                    // literal period as a colon. All dots are stripped, colons
                                    // become periods, and an upper-case SYSTEM:INT32 becomes the
                                    // System.Int32 type name used in Convert. For example,
                                    // .AMOUNT.-.DISCOUNT_AMOUNT. becomes AMOUNT-DISCOUNT_AMOUNT.
                                    String formula = vr["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                    // The original-currency and extra variants are derived from
                                    // the raw stored formula before any stripping, because
                                    // GetOrigFormula matches dot-delimited names.
                                    String formula_orig = this.GetOrigFormula(vr["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                    String formula_extra = this.GetExtraFormula(vr["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                    // Each formula becomes a temporary decimal expression column
                                    // on the detail table, so ADO.NET evaluates it against the
                                    // columns of each row. Because the names are fixed, these
                                    // columns must be removed before the next rule adds them
                                    // again; otherwise Columns.Add throws DuplicateNameException.
                                    DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), formula);
                                    purchase_detail.DataTable.Columns.Add(column);
                                    DataColumn column_orig = new DataColumn("CALCULATION_ORIG", Type.GetType("System.Decimal"), formula_orig);
                                    purchase_detail.DataTable.Columns.Add(column_orig);
                                    DataColumn column_extra = new DataColumn("CALCULATION_EXTRA", Type.GetType("System.Decimal"), formula_extra);
                                    purchase_detail.DataTable.Columns.Add(column_extra);

                                    // Reading the expression column through detailrow gives the
                                    // formula's value for this line only, and the decimal cast
                                    // needs a non-null result.
                                    ruleobj.Amount = (decimal)detailrow[column];
                                    ruleobj.Amount_Orig = (decimal)detailrow[column_orig];
                                    ruleobj.Amount_Extra = (decimal)detailrow[column_extra];

                                    // The debit side posts to ACCOUNT_ID_DEBIT with the credit
                                    // account as contra, and the credit side below swaps them.
                                    // Each rule therefore adds a pair of entries with the same
                                    // amounts.
                                    ruleobj.Debit_Credit = DebitCredit.DEB;
                                    ruleobj.Account_ID = (string)vr["ACCOUNT_ID_DEBIT"];
                                    ruleobj.Account_ID_Contra = (string)vr["ACCOUNT_ID_CREDIT"];
                                    // On a VAT rule whose debit account is related to IS_VAT in
                                    // DM_ACCOUNT, the partner becomes the header's tax office when
                                    // one is set, otherwise the header partner.
                                    if ((Int16)vr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDmNoLoad("DM_ACCOUNT"), ruleobj.Account_ID, "IS_VAT"))
                                    {
                                        if (row["TAX_OFFICE_ID"].ToString() != String.Empty)
                                            ruleobj.Pr_Detail_ID = row["TAX_OFFICE_ID"].ToString();
                                        else
                                            ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                    }
                                    // Every VAT rule entry carries amounts only: quantity and both
                                    // unit prices are zeroed whether or not the account check
                                    // above matched.
                                    if ((Int16)vr["IS_VAT"] == 1)
                                    {
                                        ruleobj.Quantity = 0;
                                        ruleobj.Unit_Price = 0;
                                        ruleobj.Unit_Price_Orig = 0;
                                    }
                                    mLedgerManager.Add(ruleobj.Copy());
                                    // The partner is reset before the credit side so that a
                                    // tax-office substitution on the debit side does not carry
                                    // over. The rule's PR_DETAIL_ID again fills in for an empty
                                    // header partner.
                                    ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                    if(ruleobj.Pr_Detail_ID==String.Empty)
                                        ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                    ruleobj.Debit_Credit = DebitCredit.CRD;
                                    ruleobj.Account_ID = (string)vr["ACCOUNT_ID_CREDIT"];
                                    ruleobj.Account_ID_Contra = (string)vr["ACCOUNT_ID_DEBIT"];
                                    // The same VAT partner rule is applied, now tested against the
                                    // credit account.
                                    if ((Int16)vr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDmNoLoad("DM_ACCOUNT"), ruleobj.Account_ID, "IS_VAT"))
                                    {
                                        if (row["TAX_OFFICE_ID"].ToString() != String.Empty)
                                            ruleobj.Pr_Detail_ID = row["TAX_OFFICE_ID"].ToString();
                                        else
                                            ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                    }
                                    if ((Int16)vr["IS_VAT"] == 1)
                                    {
                                        ruleobj.Quantity = 0;
                                        ruleobj.Unit_Price = 0;
                                        ruleobj.Unit_Price_Orig = 0;
                                    }
                                    mLedgerManager.Add(ruleobj.Copy());
                                    ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                    if(ruleobj.Pr_Detail_ID==String.Empty)
                                        ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                    // Removing the columns restores the detail table's schema so
                                    // the next rule, line or call can add them again.
                                    purchase_detail.DataTable.Columns.Remove(column);
                                    purchase_detail.DataTable.Columns.Remove(column_orig);
                                    purchase_detail.DataTable.Columns.Remove(column_extra);
                                    // Each VAT rule stores its accounts on the header. When
                                    // several VAT rules match, the last one processed is what
                                    // remains.
                                    if ((Int16)vr["IS_VAT"] == 1)
                                    {
                                        purchase.SetValue("ACCOUNT_ID_VAT", vr["ACCOUNT_ID_DEBIT"]);
                                        purchase.SetValue("ACCOUNT_ID_PR", vr["ACCOUNT_ID_CREDIT"]);
                                    }
                                }
                        }
                    }
                }
                // Existing entries for this transaction id and key are removed before the newly
                // added set is written, and both calls use the caller's transaction.
                mLedgerManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
                mLedgerManager.Update(tran);
            }
            else if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified)
            {
                //Tranfer auto_posting to ledger               
                if (DataLog == null)
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                // Deleting or un-posting a document only removes its entries. A manager built here
                // does not receive mLedgerManager1.
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                mLedgerManager.Clear();
                // Original versions are read because a deleted row has no current version and
                // indexing it that way throws. For a modified row they give the id and key as they
                // were before the edit.
                mLedgerManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original],tran);
            }
        }
        /// <summary>
        /// Writes reversing entries into the ledger from tables the caller passes in, using
        /// trandate instead of the header TRAN_DATE as each entry's date. Unlike
        /// CreateAutoPostingLedger, every detail row is processed with no validity check, and the
        /// header VAT accounts are not updated.
        /// </summary>
        private void CreateAutoPostingLedgerReplace(DbTransaction tran,DateTime trandate,DataTable tblPurchase,DataTable tblPurchase_Detail)
        {
            DataRow row = tblPurchase.Rows[0];
            if (row.RowState != DataRowState.Deleted && row["STATUS"].ToString() == "POSTED")
            {
                //Tranfer auto_posting to ledger               
                if (DataLog == null)
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"),mLedgerManager1);
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                mLedgerManager.Clear();

                foreach (DataRow detailrow in tblPurchase_Detail.Rows)
                {
                        // Rule matching here still uses the header row's own TRAN_DATE for the
                        // date window, not trandate.
                        DataView postingrows = GetPostingRowsReplace(detailrow,row);

                        LedgerObject ruleobj = new LedgerObject();
                        ruleobj.Pr_Key = (Guid)row["pr_key"];
                        ruleobj.Pr_Key_Detail = (Guid)detailrow["pr_key"];
                        ruleobj.Organization_ID = (string)row["Organization_ID"];
                        ruleobj.Tran_ID = (string)row["Tran_ID"];
                        ruleobj.Tran_Date = trandate;
                        ruleobj.Tran_No = (string)row["Tran_No"];
                        ruleobj.Reference_No = (string)row["Reference_No"];
                        ruleobj.Vat_Tran_No = (string)row["Vat_Tran_No"];
                        ruleobj.Vat_Tran_Date = new Nullable<DateTime>((DateTime)row["Vat_Tran_Date"]);
                        ruleobj.Vat_Tran_Serie = (string)row["Vat_Tran_Serie"];
                        ruleobj.Payment_Method_Id = (string)row["Payment_Method_Id"];
                        ruleobj.Payment_Term_Id = (string)row["Payment_Term_Id"];
                        ruleobj.Payment_Date = (DateTime)row["Payment_Date"];
                        ruleobj.Contact_Person = (string)row["Contact_Person"];
                        ruleobj.Address = (string)row["Address"];
                        // The REPLACE marker in Comments tags these entries, and the same marker
                        // is passed to RemoveAll below.
                        ruleobj.Comments = "REPLACE";
                        ruleobj.Description = (string)detailrow["Description"];
                        ruleobj.Description_Uls = (string)detailrow["Description_Uls"];
                        ruleobj.Currency_ID = (string)row["Currency_ID"];
                        ruleobj.Exchange_Rate = (decimal)row["Exchange_Rate"];
                        ruleobj.Exchange_Rate_Extra = (decimal)row["Exchange_Rate_Extra"];
                        ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        ruleobj.Expense_ID = (string)detailrow["Expense_ID"];
                        ruleobj.Job_ID = (string)detailrow["Job_ID"];
                        ruleobj.Item_ID = (string)detailrow["Item_ID"];
                        ruleobj.Item_Op_ID = (string)detailrow["Item_Op_ID"];

                        foreach (DataRowView vr in postingrows)
                        {
                            if ((Int16)vr["IS_WAREHOUSE"] == 0 || ((Int16)vr["IS_WAREHOUSE"] == 1 && (bool)GetConfigValue("WAREHOUSE_BALANCE")))
                            {
                                ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                ruleobj.Expense_ID = (string)detailrow["Expense_ID"];
                                ruleobj.Job_ID = (string)detailrow["Job_ID"];
                                if (ruleobj.Expense_ID == String.Empty)
                                    ruleobj.Expense_ID = vr["EXPENSE_ID"].ToString();
                                if (ruleobj.Job_ID == String.Empty)
                                    ruleobj.Job_ID = vr["JOB_ID"].ToString();
                                if (ruleobj.Pr_Detail_ID == String.Empty)
                                    ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                ruleobj.Is_Product_Cost = 0;
                                // Quantity and all three amounts are negated while unit prices
                                // stay positive. For example, a line of 5 units at 20 with an
                                // amount of 100 posts quantity -5, unit price 20 and amount -100
                                // on both sides.
                                ruleobj.Quantity = (decimal)detailrow["Quantity"]*(-1);
                                ruleobj.Unit_Price = (decimal)detailrow["Unit_Price"];
                                ruleobj.Unit_Price_Orig = (decimal)detailrow["Unit_Price_Orig"];

                                String formula = vr["POSTING_FORMULA"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                String formula_orig = this.GetOrigFormula(vr["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                String formula_extra = this.GetExtraFormula(vr["POSTING_FORMULA"].ToString()).Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32");
                                // The columns are added to tblPurchase_Detail itself, so that
                                // table must not already contain CALCULATION, CALCULATION_ORIG or
                                // CALCULATION_EXTRA.
                                DataColumn column = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), formula);
                                tblPurchase_Detail.Columns.Add(column);
                                DataColumn column_orig = new DataColumn("CALCULATION_ORIG", Type.GetType("System.Decimal"), formula_orig);
                                tblPurchase_Detail.Columns.Add(column_orig);
                                DataColumn column_extra = new DataColumn("CALCULATION_EXTRA", Type.GetType("System.Decimal"), formula_extra);
                                tblPurchase_Detail.Columns.Add(column_extra);

                                ruleobj.Amount = (decimal)detailrow[column]*(-1);
                                ruleobj.Amount_Orig = (decimal)detailrow[column_orig]*(-1);
                                ruleobj.Amount_Extra = (decimal)detailrow[column_extra]*(-1);

                                ruleobj.Debit_Credit = DebitCredit.DEB;
                                ruleobj.Account_ID = (string)vr["ACCOUNT_ID_DEBIT"];
                                ruleobj.Account_ID_Contra = (string)vr["ACCOUNT_ID_CREDIT"];
                                // VAT partner substitution and the zeroing of quantity and prices
                                // follow the same rules as in CreateAutoPostingLedger.
                                if ((Int16)vr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDmNoLoad("DM_ACCOUNT"), ruleobj.Account_ID, "IS_VAT"))
                                {
                                    if (row["TAX_OFFICE_ID"].ToString() != String.Empty)
                                        ruleobj.Pr_Detail_ID = row["TAX_OFFICE_ID"].ToString();
                                    else
                                        ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                }
                                if ((Int16)vr["IS_VAT"] == 1)
                                {
                                    ruleobj.Quantity = 0;
                                    ruleobj.Unit_Price = 0;
                                    ruleobj.Unit_Price_Orig = 0;
                                }
                                mLedgerManager.Add(ruleobj.Copy());
                                ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                if (ruleobj.Pr_Detail_ID == String.Empty)
                                    ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                ruleobj.Debit_Credit = DebitCredit.CRD;
                                ruleobj.Account_ID = (string)vr["ACCOUNT_ID_CREDIT"];
                                ruleobj.Account_ID_Contra = (string)vr["ACCOUNT_ID_DEBIT"];
                                if ((Int16)vr["IS_VAT"] == 1 && Dm_Account.IsRelated(GARRERIAMain, GetDmNoLoad("DM_ACCOUNT"), ruleobj.Account_ID, "IS_VAT"))
                                {
                                    if (row["TAX_OFFICE_ID"].ToString() != String.Empty)
                                        ruleobj.Pr_Detail_ID = row["TAX_OFFICE_ID"].ToString();
                                    else
                                        ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                }
                                if ((Int16)vr["IS_VAT"] == 1)
                                {
                                    ruleobj.Quantity = 0;
                                    ruleobj.Unit_Price = 0;
                                    ruleobj.Unit_Price_Orig = 0;
                                }
                                mLedgerManager.Add(ruleobj.Copy());
                                ruleobj.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                                if (ruleobj.Pr_Detail_ID == String.Empty)
                                    ruleobj.Pr_Detail_ID = vr["PR_DETAIL_ID"].ToString();
                                
                                // The columns are removed after each rule so the passed table gets
                                // back its own schema.
                                tblPurchase_Detail.Columns.Remove(column);
                                tblPurchase_Detail.Columns.Remove(column_orig);
                                tblPurchase_Detail.Columns.Remove(column_extra);
                            }
                        }
                }
                // RemoveAll receives the REPLACE marker in addition to the id and key, matching
                // the Comments value set on every entry above.
                mLedgerManager.RemoveAll((string)row["Tran_ID"], row["pr_key"],"REPLACE", tran);
                mLedgerManager.Update(tran);
            }
            else if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Modified)
            {
                //Tranfer auto_posting to ledger               
                if (DataLog == null)
                    DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");
                if (mLedgerManager == null)
                {
                    mLedgerManager = new LedgerManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog, GetDmNoLoad("DM_ACCOUNT"));
                    mLedgerManager.IsDataLog = IsDataLog;
                }
                mLedgerManager.Clear();
                // Original row versions are read for the same reason as in
                // CreateAutoPostingLedger.
                mLedgerManager.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original],"REPLACE", tran);
            }
        }
        /// <summary>
        /// The rule table is loaded into the DataSet only once and reused by every later lookup. It
        /// holds only active rules with ISSUE_RECEIVE 'N'.
        /// </summary>
        private void LoadPostingView()
        {
            if (DataSet.Tables.IndexOf("DM_POSTING_VIEW") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_POSTING_VIEW", "DAY_START,DAY_END,ITEM_SOURCE_ID,ITEM_OP_ID,ITEM_CLASS_ID,ITEM_ID,PR_DETAIL_CLASS_ID,WAREHOUSE_CLASS_ID,ISSUE_RECEIVE,NOT_ITEM_ID,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,POSTING_FORMULA,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,IS_VAT,IS_WAREHOUSE", "ACTIVE=1 AND ISSUE_RECEIVE='N'");
                foreach (DataRow r in DataSet.Tables["DM_POSTING_VIEW"].Rows)
                {
                    // List columns are wrapped in commas so that a LIKE '*,X,*' filter matches
                    // whole entries only. For example, A01,A02 becomes ,A01,A02, which matches A01
                    // but not A0, and an empty list becomes ,, which the filters treat as no
                    // restriction.
                    r["ITEM_SOURCE_ID"] = "," + r["ITEM_SOURCE_ID"].ToString().Trim() + ",";
                    r["ITEM_OP_ID"] = "," + r["ITEM_OP_ID"].ToString().Trim() + ",";
                    r["ITEM_CLASS_ID"] = "," + r["ITEM_CLASS_ID"].ToString().Trim() + ",";
                    r["ITEM_ID"] = "," + r["ITEM_ID"].ToString().Trim() + ",";
                    r["PR_DETAIL_CLASS_ID"] = "," + r["PR_DETAIL_CLASS_ID"].ToString().Trim() + ",";
                    r["WAREHOUSE_CLASS_ID"] = "," + r["WAREHOUSE_CLASS_ID"].ToString().Trim() + ",";
                }
                // AcceptChanges makes the rewritten values the rows' committed state, so these
                // local edits do not show as pending changes.
                DataSet.Tables["DM_POSTING_VIEW"].AcceptChanges();
            }
        }
        /// <summary>
        /// Returns the rules that apply to one detail line on the header TRAN_DATE. A rule must
        /// match on partner class, item class, operation, item, warehouse class and item source,
        /// and each criterion passes when the rule's list is empty or contains the value.
        /// </summary>
        private DataView GetPostingRows(DataRow detailrow)
        {
            LoadPostingView();

            // Class IDs come from the header partner and from the line's warehouse and item. A
            // lookup that finds nothing yields an empty class ID, which matches rules with an
            // empty list for it, plus any list containing an empty entry.
            DataRow r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", purchase.DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            String pr_detail_class_id = r == null ? String.Empty : r["PR_DETAIL_CLASS_ID"].ToString();
            DataRow r1;
            // A loaded warehouse or item table is searched with Rows.Find, which needs a primary
            // key on that table. Otherwise the row is read through ObjectBase.GetRowByID.
            if (GetDmNoLoad("DM_WAREHOUSE") != null)
                r1 = GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            else
                r1 = ObjectBase.GetRowByID(GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            String warehouse_class_id = r1 == null ? String.Empty : r1["WAREHOUSE_CLASS_ID"].ToString();
            DataRow r2;
            if (GetDmNoLoad("DM_ITEM") != null)
                r2 = GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            else
                r2 = ObjectBase.GetRowByID(GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            String item_class_id = r2 == null ? String.Empty : r2["ITEM_CLASS_ID"].ToString();
            // The date window is inclusive at both ends.
            String filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)purchase.DataTable.Rows[0]["TRAN_DATE"]);
            filter += " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)purchase.DataTable.Rows[0]["TRAN_DATE"]);
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
            // NOT_ITEM_ID inverts the item list: with 0 the rule applies only to listed items, and
            // with 1 to every item not listed. For example, ,X1,X2, with NOT_ITEM_ID=1 covers all
            // items except X1 and X2.
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + detailrow["ITEM_SOURCE_ID"].ToString() + ",*')";
            // CurrentRows with an empty sort returns the matches in table order.
            return new DataView(DataSet.Tables["DM_POSTING_VIEW"], filter, String.Empty, DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Matches rules the same way as GetPostingRows, but the partner and date come from the
        /// passed header row instead of purchase.
        /// </summary>
        private DataView GetPostingRowsReplace(DataRow detailrow,DataRow row)
        {
            LoadPostingView();

            DataRow r = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", row["PR_DETAIL_ID"].ToString());
            String pr_detail_class_id = r == null ? String.Empty : r["PR_DETAIL_CLASS_ID"].ToString();
            DataRow r1;
            if (GetDmNoLoad("DM_WAREHOUSE") != null)
                r1 = GetDmNoLoad("DM_WAREHOUSE").Rows.Find(detailrow["WAREHOUSE_ID"]);
            else
                r1 = ObjectBase.GetRowByID(GARRERIAMain, "DM_WAREHOUSE", "WAREHOUSE_ID", detailrow["WAREHOUSE_ID"].ToString());
            String warehouse_class_id = r1 == null ? String.Empty : r1["WAREHOUSE_CLASS_ID"].ToString();
            DataRow r2;
            if (GetDmNoLoad("DM_ITEM") != null)
                r2 = GetDmNoLoad("DM_ITEM").Rows.Find(detailrow["ITEM_ID"]);
            else
                r2 = ObjectBase.GetRowByID(GARRERIAMain, "DM_ITEM", "ITEM_ID", detailrow["ITEM_ID"].ToString());
            String item_class_id = r2 == null ? String.Empty : r2["ITEM_CLASS_ID"].ToString();
            String filter = "DAY_START <= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]);
            filter += " AND DAY_END >= " + Functions.ParseDateFilter((DateTime)row["TRAN_DATE"]);
            filter += " AND (PR_DETAIL_CLASS_ID=',,' OR PR_DETAIL_CLASS_ID LIKE '*," + pr_detail_class_id + ",*')";
            filter += " AND (ITEM_CLASS_ID=',,' OR ITEM_CLASS_ID LIKE '*," + item_class_id + ",*')";
            filter += " AND (ITEM_OP_ID=',,' OR ITEM_OP_ID LIKE '*," + detailrow["ITEM_OP_ID"].ToString() + ",*')";
            filter += " AND (ITEM_ID=',,' OR (ITEM_ID LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=0) OR (ITEM_ID NOT LIKE '*," + detailrow["ITEM_ID"].ToString() + ",*' AND NOT_ITEM_ID=1))";
            filter += " AND (WAREHOUSE_CLASS_ID=',,' OR WAREHOUSE_CLASS_ID LIKE '*," + warehouse_class_id + ",*')";
            filter += " AND (ITEM_SOURCE_ID=',,' OR ITEM_SOURCE_ID LIKE '*," + detailrow["ITEM_SOURCE_ID"].ToString() + ",*')";
            return new DataView(DataSet.Tables["DM_POSTING_VIEW"], filter, String.Empty, DataViewRowState.CurrentRows);
        }
        /// <summary>
        /// Maps base-currency column names in a stored formula to their _ORIG counterparts. The
        /// surrounding dots make each replacement match a whole name only, so .AMOUNT. does not
        /// touch .TOTAL_AMOUNT., and names not listed, such as quantity, are left unchanged. For
        /// example, .AMOUNT.-.DISCOUNT_AMOUNT. becomes .AMOUNT_ORIG.-.DISCOUNT_AMOUNT_ORIG., which
        /// the caller then strips to AMOUNT_ORIG-DISCOUNT_AMOUNT_ORIG.
        /// </summary>
        private String GetOrigFormula(String formula)
        {
            return formula.Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.").Replace(".COG_UNIT_PRICE.", ".COG_UNIT_PRICE_ORIG.")
                       .Replace(".AMOUNT.", ".AMOUNT_ORIG.").Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.")
                       .Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.").Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.")
                       .Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.").Replace(".EMPLOYEE_COMMISSION.", ".EMPLOYEE_COMMISSION_ORIG.")
                       .Replace(".IMPORT_TAX_AMOUNT.", ".IMPORT_TAX_AMOUNT_ORIG.").Replace(".COG_AMOUNT.", ".COG_AMOUNT_ORIG.")
                       .Replace(".PURCHASE_COST.", ".PURCHASE_COST_ORIG.").Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
        }
    }
}
