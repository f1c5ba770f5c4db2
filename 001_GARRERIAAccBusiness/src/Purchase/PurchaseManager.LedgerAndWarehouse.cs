/*
 * Turns one purchase document into ledger entries and warehouse receipt entries, written inside
 * the caller's DbTransaction. The header comes from the first row of a header table and the lines
 * from a detail table. Each method lazily creates a shared DATA_LOG table and its own helper
 * manager, clears that manager, and then branches on the header's row state and STATUS. A deleted
 * header removes stored entries by its original key, and a DRAFT header removes the entries of a
 * stored document. Any other status builds entries from each non-deleted line, removes the old
 * ones and calls Update, so the new set replaces the old within the same transaction.
 * CreateWarehouseReplace follows the same path on tables passed in, posting negated receipts
 * tagged REPLACE at a given date, and both warehouse methods return at once in opening-balance
 * mode.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// Builds pairs of ledger entries (usually a debit and a credit) for each purchase line and
        /// stores them through mLedgerManager in place of the ones already stored for this
        /// document. Entries are only collected in memory until the final RemoveAll and Update
        /// calls, which both run on tran.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            // The header is read from row 0, so the purchase table must hold at least one row when
            // this runs.
            DataRow dr = purchase.DataTable.Rows[0];

            // WHERE 1=0 returns no rows, so this loads only the DATA_LOG column layout. The table
            // is created once and then shared by the ledger and warehouse managers built below.
            if (this.DataLog == null)
                this.DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"),"DATA_LOG");

            // The ledger manager is built on first use and reused on later saves, with the
            // organization and account lists and the shared DataLog; IsDataLog is copied at this
            // point.
            if (mLedgerManager == null)
            {
                mLedgerManager = new LedgerManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog, this.GetDm("DM_ACCOUNT"));
                mLedgerManager.IsDataLog = IsDataLog;
            }

            // Clear empties the entries collected by a previous call on this reused manager, so
            // only entries for the current save are written.
            mLedgerManager.Clear();

            // The current values of a Deleted row cannot be read, which is why the else branch at
            // the end reads the key through DataRowVersion.Original.
            if (dr.RowState != DataRowState.Deleted)
            {
                //UPDATE LEDGERS
                if (dr["STATUS"].ToString()== "DRAFT")
                {
                    // A DRAFT document posts nothing. If it is already stored (not Added), its
                    // existing entries are removed, so setting a posted document back to draft
                    // withdraws its ledger lines. A new draft has nothing stored to remove.
                    if (dr.RowState != DataRowState.Added)
                    {
                        mLedgerManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"], tran);
                    }
                }
                else //UPDATE LEDGERS
                {
                    // Every non-deleted line may produce several entry pairs below: a return or
                    // purchase pair, import tax, purchase cost, lux tax, commission and VAT. Each
                    // block runs only when its accounts are present.
                    foreach (DataRow dr_no in purchase_detail.DataTable.Rows)
                    {
                        if (dr_no.RowState != DataRowState.Deleted)
                        {
                            // One rObj per line is filled with the shared header and line fields,
                            // then changed block by block. Each Add receives rObj.Copy(), and
                            // fields that a block does not reassign keep the value left by the
                            // previous block.
                            LedgerObject rObj = new LedgerObject();

                            // Pr_Key ties the entry to the header and Pr_Key_Detail to this line,
                            // matching the key later passed to RemoveAll.
                            rObj.Pr_Key = (Guid)dr["PR_KEY"];
                            rObj.Pr_Key_Detail = (Guid)dr_no["PR_KEY"];
                            rObj.Organization_ID = (string)dr["Organization_ID"];
                            rObj.Tran_ID = (string)dr["Tran_ID"];
                            rObj.Tran_Date = (DateTime)dr["Tran_Date"];
                            rObj.Tran_No = (string)dr["Tran_No"];
                            rObj.Contract_No = (string)dr["PO_Tran_No"];
                            rObj.Reference_No = (string)dr["Reference_No"];
                            rObj.Vat_Tran_No = (string)dr["Vat_Tran_No"];
                            rObj.Vat_Tran_Date = (DateTime?)dr["Vat_Tran_Date"];
                            rObj.Vat_Tran_Serie = (string)dr["Vat_Tran_Serie"];
                            rObj.Payment_Method_Id = (string)dr["Payment_Method_Id"];
                            rObj.Payment_Term_Id = (string)dr["Payment_Term_Id"];
                            rObj.Payment_Date = (DateTime)dr["Payment_Date"];
                            rObj.Contact_Person = (string)dr["Contact_Person"];
                            rObj.Address = (string)dr["Address"];
                            rObj.Comments = (string)dr["Comments"];
                            rObj.Description = (string)dr_no["Description"];
                            rObj.Description_Uls = (string)dr_no["Description_Uls"];
                            rObj.Currency_ID = (string)dr["Currency_ID"];
                            rObj.Exchange_Rate = (decimal)dr["Exchange_Rate"];
                            rObj.Exchange_Rate_Extra = (decimal)dr["Exchange_Rate_Extra"];
                            // Pr_Detail_ID starts as the header value; the purchase pair and the
                            // VAT pairs override it for one entry and then set it back to this
                            // value.
                            rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                            rObj.Expense_ID = (string)dr_no["Expense_ID"];
                            rObj.Job_ID = (string)dr_no["Job_ID"];
                            rObj.Item_ID = (string)dr_no["Item_ID"];
                            rObj.Item_Op_ID = (string)dr_no["Item_Op_ID"];


                            // Return documents post up to two independent pairs per line: a
                            // cost-of-goods reversal and a net-value return pair. The purchase
                            // branches below run only when IsReturn is false.
                            if (IsReturn)
                            {
                                // ToString on a DBNull column gives an empty string, so a null
                                // account column is treated the same as a blank one and the pair
                                // is skipped.
                                if (dr_no["ACCOUNT_ID_COST"].ToString() != string.Empty && dr_no["ACCOUNT_ID_COGS"].ToString() != string.Empty)
                                {
                                    rObj.Is_Product_Cost = 1;
                                    rObj.Quantity = (decimal)dr_no["Quantity"];
                                    rObj.Unit_Price = (decimal)dr_no["Unit_Price"];
                                    rObj.Unit_Price_Orig = (decimal)dr_no["Unit_Price_Orig"];
                                    // The return's cost pair is valued at the line's COG amounts,
                                    // not at the purchase price. The credit entry goes to
                                    // ACCOUNT_ID_COGS and the debit entry to ACCOUNT_ID_COST, each
                                    // naming the other as contra.
                                    rObj.Amount = (decimal)dr_no["COG_AMOUNT"];
                                    rObj.Amount_Orig = (decimal)dr_no["COG_AMOUNT_ORIG"];
                                    rObj.Amount_Extra = (decimal)dr_no["COG_AMOUNT_EXTRA"];
                                    rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COGS"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID_COST"];
                                    this.mLedgerManager.Add(rObj.Copy());

                                    rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COST"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID_COGS"];
                                    this.mLedgerManager.Add(rObj.Copy());
                                }
                                // Both ACCOUNT_ID and ACCOUNT_ID_RETURN must be filled for the
                                // net-value return pair.
                                if (dr_no["ACCOUNT_ID"].ToString() != string.Empty && dr_no["ACCOUNT_ID_RETURN"].ToString() != string.Empty)
                                {
                                    rObj.Is_Product_Cost = 0;
                                    rObj.Quantity = (decimal)dr_no["Quantity"];
                                    rObj.Unit_Price = (decimal)dr_no["Unit_Price"];
                                    rObj.Unit_Price_Orig = (decimal)dr_no["Unit_Price_Orig"];
                                    // The value is the line amount net of discount in each of the
                                    // three currencies; for example, amount 1000 with
                                    // discount_amount 100 gives Amount 900.
                                    rObj.Amount = (decimal)dr_no["amount"] - (decimal)dr_no["discount_amount"];
                                    rObj.Amount_Orig = (decimal)dr_no["amount_orig"] - (decimal)dr_no["discount_amount_orig"];
                                    rObj.Amount_Extra = (decimal)dr_no["amount_extra"] - (decimal)dr_no["discount_amount_extra"];
                                    rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr_no["ACCOUNT_ID"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID_RETURN"];
                                    this.mLedgerManager.Add(rObj.Copy());

                                    rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr_no["ACCOUNT_ID_RETURN"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID"];
                                    this.mLedgerManager.Add(rObj.Copy());
                                }
                            }
                            else
                            if (dr_no["ACCOUNT_ID"].ToString() != string.Empty && dr_no["ACCOUNT_ID_COST"].ToString() != string.Empty)
                            {
				                rObj.Is_Product_Cost = 1;
                                rObj.Quantity = (decimal)dr_no["Quantity"];
                                rObj.Unit_Price = (decimal)dr_no["Unit_Price"];
                                rObj.Unit_Price_Orig = (decimal)dr_no["Unit_Price_Orig"];
                                rObj.Amount = (decimal)dr_no["amount"] - (decimal)dr_no["discount_amount"];
                                rObj.Amount_Orig = (decimal)dr_no["amount_orig"] - (decimal)dr_no["discount_amount_orig"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["amount_extra"] - (decimal)dr_no["discount_amount_extra"];
                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr_no["ACCOUNT_ID"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID_COST"];
                                this.mLedgerManager.Add(rObj.Copy());

                                rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COST"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID"];
                                // Only the debit entry of this pair carries the line's
                                // PR_DETAIL_ID_ITEM. The next line restores the header's
                                // Pr_Detail_ID so the blocks after it do not inherit the line
                                // value.
                                rObj.Pr_Detail_ID = dr_no["PR_DETAIL_ID_ITEM"].ToString();
                                this.mLedgerManager.Add(rObj.Copy());
                                rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                            }
                            else
                            if ((bool)GetConfigValue("IS_OPENNING_BALANCE") && dr_no["ACCOUNT_ID"].ToString() != string.Empty)
                            {
				                rObj.Is_Product_Cost = 1;
                                rObj.Quantity = (decimal)dr_no["Quantity"];
                                rObj.Unit_Price = (decimal)dr_no["Unit_Price"];
                                rObj.Unit_Price_Orig = (decimal)dr_no["Unit_Price_Orig"];
                                rObj.Amount = (decimal)dr_no["amount"] - (decimal)dr_no["discount_amount"];
                                rObj.Amount_Orig = (decimal)dr_no["amount_orig"] - (decimal)dr_no["discount_amount_orig"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["amount_extra"] - (decimal)dr_no["discount_amount_extra"];
                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr_no["ACCOUNT_ID"];
                                this.mLedgerManager.Add(rObj.Copy());
                            }
                            //import tax
                            if (dr["ACCOUNT_ID_IMPORT_TAX"].ToString() != string.Empty && dr_no["ACCOUNT_ID_COST"].ToString() != string.Empty)
                            {
				                rObj.Is_Product_Cost = 0;
                                // Quantity and prices are zeroed so this entry carries only an
                                // amount, instead of the values left in rObj by the product pair.
                                rObj.Quantity = 0;
                                rObj.Unit_Price = 0;
                                rObj.Unit_Price_Orig = 0;
                                rObj.Amount = (decimal)dr_no["import_tax_amount"];
                                rObj.Amount_Orig = (decimal)dr_no["import_tax_amount_orig"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["import_tax_amount_extra"];
                                rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COST"]; rObj.Account_ID_Contra = (string)dr["ACCOUNT_ID_IMPORT_TAX"];
                                this.mLedgerManager.Add(rObj.Copy());

                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr["ACCOUNT_ID_IMPORT_TAX"]; rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID_COST"];
                                this.mLedgerManager.Add(rObj.Copy());
                            }
                            //cost purchase
                            string val_acc_cost_db = string.Empty;
                            string val_acc_cost_cr = string.Empty;
                            try
                            {
                                val_acc_cost_db = GetConfigValue("COST_ACCOUNT_ID_DEBIT").ToString();
                                val_acc_cost_cr = GetConfigValue("COST_ACCOUNT_ID_CREDIT").ToString();

                                if (val_acc_cost_db == "ACCOUNT_ID_COST") val_acc_cost_db = dr_no["ACCOUNT_ID_COST"].ToString();
                                if (val_acc_cost_db == "ACCOUNT_ID") val_acc_cost_db = dr_no["ACCOUNT_ID"].ToString();
                                if (val_acc_cost_db == "ACCOUNT_ID_COGS") val_acc_cost_db = dr_no["ACCOUNT_ID_COGS"].ToString();
                                if (val_acc_cost_db == "ACCOUNT_ID_PR") val_acc_cost_db = dr["ACCOUNT_ID_PR"].ToString();
                                if (val_acc_cost_db == "ACCOUNT_ID_VAT") val_acc_cost_db = dr["ACCOUNT_ID_VAT"].ToString();

                                if (val_acc_cost_cr == "ACCOUNT_ID_COST") val_acc_cost_cr = dr_no["ACCOUNT_ID_COST"].ToString();
                                if (val_acc_cost_cr == "ACCOUNT_ID") val_acc_cost_cr = dr_no["ACCOUNT_ID"].ToString();
                                if (val_acc_cost_cr == "ACCOUNT_ID_COGS") val_acc_cost_cr = dr_no["ACCOUNT_ID_COGS"].ToString();
                                if (val_acc_cost_cr == "ACCOUNT_ID_PR") val_acc_cost_cr = dr["ACCOUNT_ID_PR"].ToString();
                                if (val_acc_cost_cr == "ACCOUNT_ID_VAT") val_acc_cost_cr = dr["ACCOUNT_ID_VAT"].ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // The purchase cost pair is posted only when both sides resolve to
                            // non-empty accounts, for example when a chosen line column is blank
                            // it is skipped.
                            if (val_acc_cost_db != string.Empty && val_acc_cost_cr != string.Empty)
                            {
				                rObj.Is_Product_Cost = 0;
                                rObj.Quantity = 0;
                                rObj.Unit_Price = 0;
                                rObj.Unit_Price_Orig = 0;
                                // The amounts come from the line's PURCHASE_COST columns, and the
                                // quantity and prices stay zero.
                                rObj.Amount = (decimal)dr_no["PURCHASE_COST"];
                                rObj.Amount_Orig = (decimal)dr_no["PURCHASE_COST_ORIG"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["PURCHASE_COST_EXTRA"];
                                rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = val_acc_cost_db; rObj.Account_ID_Contra = val_acc_cost_cr;
                                this.mLedgerManager.Add(rObj.Copy());

                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = val_acc_cost_cr; rObj.Account_ID_Contra = val_acc_cost_db;
                                this.mLedgerManager.Add(rObj.Copy());
                            }

                            //lux tax
                            string val_lux_tax_db = string.Empty;
                            string val_lux_tax_cr = string.Empty;
                            try
                            {
                                // Only the credit setting is checked below. The debit side of the
                                // lux tax pair is the line's ACCOUNT_ID_COST, so a blank cost
                                // account suppresses the pair even when the credit setting is
                                // filled.
                                val_lux_tax_db = GetConfigValue("LUX_TAX_ACCOUNT_ID_DEBIT").ToString();
                                val_lux_tax_cr = GetConfigValue("LUX_TAX_ACCOUNT_ID_CREDIT").ToString();
                            }
                            catch (Exception)
                            {
                            }
                            if (val_lux_tax_cr != string.Empty && dr_no["ACCOUNT_ID_COST"].ToString() != string.Empty)
                            {
				                rObj.Is_Product_Cost = 0;
                                rObj.Quantity = 0;
                                rObj.Unit_Price = 0;
                                rObj.Unit_Price_Orig = 0;
                                // The lux tax amounts are taken per line from the LUX_TAX_AMOUNT
                                // columns in the three currencies.
                                rObj.Amount = (decimal)dr_no["LUX_TAX_AMOUNT"];
                                rObj.Amount_Orig = (decimal)dr_no["LUX_TAX_AMOUNT_ORIG"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["LUX_TAX_AMOUNT_EXTRA"];
                                rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = dr_no["ACCOUNT_ID_COST"].ToString(); rObj.Account_ID_Contra = val_lux_tax_cr;
                                this.mLedgerManager.Add(rObj.Copy());

                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = val_lux_tax_cr; rObj.Account_ID_Contra = dr_no["ACCOUNT_ID_COST"].ToString();
                                this.mLedgerManager.Add(rObj.Copy());
                            }

                            //employee Commission
                            string val_db = string.Empty;
                            string val_cr = string.Empty;
                            try
                            {
                                // Commission accounts come straight from config as literal account
                                // IDs, without the column-name substitution used for purchase
                                // cost, and both must be non-empty.
                                val_db = GetConfigValue("EMPLOYEE_COMMISSION_ACCOUNT_ID_DEBIT").ToString();
                                val_cr = GetConfigValue("EMPLOYEE_COMMISSION_ACCOUNT_ID_CREDIT").ToString();
                            }
                            catch (Exception)
                            {
                            }
                            if (val_db != string.Empty && val_cr != string.Empty)
                            {
				                rObj.Is_Product_Cost = 0;
                                rObj.Quantity = 0;
                                // For commission entries Unit_Price carries the line's
                                // EMPLOYEE_COMMISSION_RATE, while Quantity and Unit_Price_Orig
                                // stay zero.
                                rObj.Unit_Price = (decimal)dr_no["EMPLOYEE_COMMISSION_RATE"];
                                rObj.Unit_Price_Orig = 0;
                                rObj.Amount = (decimal)dr_no["EMPLOYEE_COMMISSION"];
                                rObj.Amount_Orig = (decimal)dr_no["EMPLOYEE_COMMISSION_ORIG"]; ;
                                rObj.Amount_Extra = (decimal)dr_no["EMPLOYEE_COMMISSION_EXTRA"];
                                rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = val_db; rObj.Account_ID_Contra = val_cr;
                                this.mLedgerManager.Add(rObj.Copy());

                                rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = val_cr; rObj.Account_ID_Contra = val_db;
                                this.mLedgerManager.Add(rObj.Copy());
                            }

                            //tax
                            if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                            {
                                if (dr["ACCOUNT_ID_VAT"].ToString() != string.Empty && dr["ACCOUNT_ID_PR"].ToString() != string.Empty)
                                {
                                    rObj.Is_Product_Cost = 0;
                                    rObj.Quantity = 0;
                                    rObj.Unit_Price = 0;
                                    rObj.Unit_Price_Orig = 0;
                                    rObj.Amount = (decimal)dr_no["vat_tax_amount"];
                                    rObj.Amount_Orig = (decimal)dr_no["vat_tax_amount_orig"]; ;
                                    rObj.Amount_Extra = (decimal)dr_no["vat_tax_amount_EXTRA"];
                                    rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr["ACCOUNT_ID_VAT"]; rObj.Account_ID_Contra = (string)dr["ACCOUNT_ID_PR"];
                                    // Only the VAT debit entry is tagged with the header's
                                    // TAX_OFFICE_ID when it is filled; otherwise it keeps the
                                    // header Pr_Detail_ID.
                                    if (dr["TAX_OFFICE_ID"].ToString() != string.Empty)
                                        rObj.Pr_Detail_ID = dr["TAX_OFFICE_ID"].ToString();
                                    else
                                        rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                                    this.mLedgerManager.Add(rObj.Copy());

                                    // Pr_Detail_ID is reset before the credit entry, so only the
                                    // debit side of the VAT pair carries the tax office.
                                    rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];

                                    rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr["ACCOUNT_ID_PR"]; rObj.Account_ID_Contra = (string)dr["ACCOUNT_ID_VAT"];
                                    this.mLedgerManager.Add(rObj.Copy());
                                }
                            }
                            else
                            {
                                // This branch mirrors the one above and uses ACCOUNT_ID_VAT_CREDIT
                                // as the counter account. The same TAX_OFFICE_ID rule applies to
                                // its debit entry.
                                if (dr["ACCOUNT_ID_VAT"].ToString() != string.Empty && dr["ACCOUNT_ID_VAT_CREDIT"].ToString() != string.Empty)
                                {
                                    rObj.Is_Product_Cost = 0;
                                    rObj.Quantity = 0;
                                    rObj.Unit_Price = 0;
                                    rObj.Unit_Price_Orig = 0;
                                    rObj.Amount = (decimal)dr_no["vat_tax_amount"];
                                    rObj.Amount_Orig = (decimal)dr_no["vat_tax_amount_orig"]; ;
                                    rObj.Amount_Extra = (decimal)dr_no["vat_tax_amount_extra"];
                                    rObj.Debit_Credit = DebitCredit.DEB; rObj.Account_ID = (string)dr["ACCOUNT_ID_VAT"]; rObj.Account_ID_Contra = (string)dr["ACCOUNT_ID_VAT_CREDIT"];
                                    if (dr["TAX_OFFICE_ID"].ToString() != string.Empty)
                                        rObj.Pr_Detail_ID = dr["TAX_OFFICE_ID"].ToString();
                                    else
                                        rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                                    this.mLedgerManager.Add(rObj.Copy());

                                    rObj.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];

                                    rObj.Debit_Credit = DebitCredit.CRD; rObj.Account_ID = (string)dr["ACCOUNT_ID_VAT_CREDIT"]; rObj.Account_ID_Contra = (string)dr["ACCOUNT_ID_VAT"];
                                    this.mLedgerManager.Add(rObj.Copy());
                                }
                            }
                        }
                    }

                    // Old entries are removed only after every new entry has been collected. The
                    // removal and the Update below share tran, so the stored set for this document
                    // is swapped as a unit with that transaction. A new (Added) document has
                    // nothing to remove.
                    if (dr.RowState != DataRowState.Added)
                    {
                        mLedgerManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"], tran);
                    }

                    // Update writes the entries collected since Clear. If no line produced an
                    // entry, nothing is added back after the removal above.
                    mLedgerManager.Update(tran);
                }
            }
            else
            {
                if (dr.RowState != DataRowState.Added)
                {
                    // For a deleted header, Tran_ID and pr_key are read from the Original version,
                    // because the current version of a Deleted row cannot be accessed.
                    mLedgerManager.RemoveAll((string)dr["Tran_ID", DataRowVersion.Original], dr["pr_key", DataRowVersion.Original], tran);
                }
            }
        }
        /// <summary>
        /// Builds one receive entry per stock-tracked purchase line and stores them through
        /// mWarehouseManager in place of the stored entries for this document. The
        /// header/draft/delete branching and the remove-then-update order are the same as in
        /// CreateLedger.
        /// </summary>
        private void CreateWarehouse(DbTransaction tran)
        {
            // In opening-balance mode the method returns before touching the warehouse. Neither
            // new entries are posted nor stored ones removed, even for deleted or draft documents.
            if ((bool)this.GetConfigValue("IS_OPENNING_BALANCE"))
                return;

            DataRow dr = purchase.DataTable.Rows[0];

            if (this.DataLog == null)
                this.DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            if (mWarehouseManager == null)
            {
                // This warehouse manager is shared with CreateWarehouseReplace. It gets no account
                // list, unlike the ledger manager, and IsDataLog is copied only here at creation.
                mWarehouseManager = new WarehouseManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }

            // Clear is needed because the same manager instance is reused across calls, including
            // calls from CreateWarehouseReplace.
            mWarehouseManager.Clear();

            if (dr.RowState != DataRowState.Deleted)
            {
                // Draft documents post no stock movement; a stored draft has its existing
                // warehouse entries removed.
                if (dr["STATUS"].ToString() == "DRAFT")
                {
                    if (dr.RowState != DataRowState.Added)
                    {
                        mWarehouseManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"], tran);
                    }
                }
                else
                {
                    foreach (DataRow dr_no in purchase_detail.DataTable.Rows)
                    {
                        if (dr_no.RowState != DataRowState.Deleted)
                        {
                            // Only lines whose item passes Dm_Item.IsWarehouseBalance in the
                            // dm_item list get an entry; other lines are skipped.
                            if (Dm_Item.IsWarehouseBalance(this.GARRERIAMain, GetDmNoLoad("dm_item"), dr_no["item_id"].ToString()))
                            {
                                WarehouseObject rObj = new WarehouseObject();

                                rObj.Pr_Key = (Guid)dr["PR_KEY"];
                                rObj.Pr_Key_Detail = (Guid)dr_no["PR_KEY"];
                                rObj.Organization_ID = (string)dr["Organization_ID"];
                                rObj.Tran_ID = (string)dr["Tran_ID"];
                                rObj.Tran_Date = (DateTime)dr["Tran_Date"];
                                rObj.Tran_No = (string)dr["Tran_No"];
                                rObj.Vat_Tran_No = (string)dr["Vat_Tran_No"];
                                rObj.Comments = (string)dr["Comments"];
                                // The receiving warehouse comes from the line, while
                                // Warehouse_ID_Issue comes from the header and is the same for
                                // every line.
                                rObj.Warehouse_ID = (string)dr_no["Warehouse_ID"];
                                rObj.Warehouse_ID_Issue = (string)dr["Warehouse_ID_Issue"];
                                rObj.Item_ID = (string)dr_no["Item_ID"];
                                rObj.Unit_ID_Actual = (string)dr_no["UNIT_ID"];
                                rObj.Pr_Detail_ID = (string)dr["PR_DETAIL_ID"]; ;
                                rObj.Item_Op_ID = (string)dr_no["ITEM_OP_ID"];
                                rObj.Item_Status_ID = (string)dr_no["ITEM_STATUS_ID"];
                                rObj.Item_Source_ID = (string)dr_no["ITEM_SOURCE_ID"];
                                rObj.Lot_No = (string)dr_no["Lot_No"];
                                // Receive_Date is the header's TRAN_DATE, the same value as
                                // Tran_Date in this method.
                                rObj.Receive_Date = (DateTime)dr["TRAN_DATE"];
                                rObj.Manu_Date = (DateTime)dr_no["Manu_Date"];
                                rObj.Expired_Term = (int)dr_no["Expired_Term"];
                                rObj.Expired_Date = (DateTime)dr_no["Expired_Date"];
                                rObj.Description = (string)dr_no["Description"];
                                rObj.Description_Uls = (string)dr_no["Description_Uls"];
                                // Quantity comes from the line's Quantity_wh column. When the
                                // system variable FORCE_UNIT_EXTRA_AS_UNIT is true, Quantity_Extra
                                // takes the line's Quantity instead of its Quantity_Extra column.
                                rObj.Quantity = (decimal)dr_no["Quantity_wh"];
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                    rObj.Quantity_Extra = (decimal)dr_no["Quantity"];
                                else
                                    rObj.Quantity_Extra = (decimal)dr_no["Quantity_Extra"];

                                // Items whose cost method is HT are valued at the line's
                                // fixed_unit_price and fixed_amount; any other method uses the cog
                                // columns.
                                if (Dm_Item.GetCostMethod(this.GARRERIAMain, GetDmNoLoad("DM_ITEM"), dr_no["ITEM_ID"].ToString()) != CostMethod.HT)
                                {
                                    rObj.Unit_Price = (decimal)dr_no["cog_unit_price"];
                                    rObj.Amount = (decimal)dr_no["cog_amount"];
                                }
                                else
                                {
                                    rObj.Unit_Price = (decimal)dr_no["fixed_unit_price"];
                                    rObj.Amount = (decimal)dr_no["fixed_amount"];
                                }
                                // Amount_Extra always comes from cog_amount_extra, whichever cost
                                // method picked Amount above.
                                rObj.Amount_Extra = (decimal)dr_no["cog_amount_extra"];

                                rObj.Expense_ID = (string)dr_no["Expense_ID"];
                                rObj.Job_ID = (string)dr_no["Job_ID"];

                                rObj.Item_Height = (decimal)dr_no["ITEM_HEIGHT"];
                                rObj.Item_Width = (decimal)dr_no["ITEM_WIDTH"];
                                rObj.Item_Depth = (decimal)dr_no["ITEM_DEPTH"];
                                rObj.Item_Size = (decimal)dr_no["ITEM_SIZE"];
                                rObj.Item_Location = (string)dr_no["ITEM_LOCATION"];
                                rObj.Item_Seri_No = (string)dr_no["ITEM_SERI_NO"];
                                rObj.Item_Seri_No1 = (string)dr_no["ITEM_SERI_NO1"];
                                rObj.Item_Seri_No2 = (string)dr_no["ITEM_SERI_NO2"];
                                rObj.Item_Grade_Id = (string)dr_no["ITEM_GRADE_ID"];
                                rObj.Item_Grade1_Id = (string)dr_no["ITEM_GRADE1_ID"];
                                rObj.Lot_No = (string)dr_no["Lot_No"];

                                // Every entry here is a RECEIVE movement, with the line's cost
                                // account as the account and ACCOUNT_ID as the contra.
                                rObj.Issue_Receive = IssueReceive.RECEIVE;
                                rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COST"];
                                rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID"];
                                this.mWarehouseManager.Add(rObj.Copy());
                            }
                        }
                    }

                    // As in the ledger, stored entries are removed after the new set is built and
                    // before Update, both on tran.
                    if (dr.RowState != DataRowState.Added)
                    {
                        mWarehouseManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"], tran);
                    }

                    mWarehouseManager.Update(tran);
                }
            }
            else
            {
                if (dr.RowState != DataRowState.Added)
                {
                    // A deleted header removes its stored warehouse entries using the original key
                    // values.
                    mWarehouseManager.RemoveAll((string)dr["Tran_ID", DataRowVersion.Original], dr["pr_key", DataRowVersion.Original], tran);
                }
            }
        }

        /// <summary>
        /// Posts negated receive entries for the given purchase tables, dated trandate and marked
        /// REPLACE in Comments. It returns the stock that the original receipt added without
        /// removing the normal entries. It uses the four-argument RemoveAll with the same REPLACE
        /// tag, so this path calls a different removal than CreateWarehouse.
        /// </summary>
        private void CreateWarehouseReplace(DbTransaction tran,DateTime trandate,DataTable tblPurchase, DataTable tblPurchase_Detail)
        {
            if ((bool)this.GetConfigValue("IS_OPENNING_BALANCE"))
                return;

            // The header is row 0 of the passed table, not the manager's own purchase table. The
            // passed tables must have the same columns CreateWarehouse reads.
            DataRow dr = tblPurchase.Rows[0];

            if (this.DataLog == null)
                this.DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(this.GARRERIAMain, this.GetDm("DM_ORGANIZATION"), this.DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }

            mWarehouseManager.Clear();

            // The branches match CreateWarehouse: deleted uses original key values, DRAFT only
            // removes, and anything else rebuilds from the passed detail rows.
            if (dr.RowState != DataRowState.Deleted)
            {
                if (dr["STATUS"].ToString() == "DRAFT")
                {
                    if (dr.RowState != DataRowState.Added)
                    {
                        // The REPLACE argument matches the Comments value written on the entries
                        // below.
                        mWarehouseManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"],"REPLACE", tran);
                    }
                }
                else
                {
                    foreach (DataRow dr_no in tblPurchase_Detail.Rows)
                    {
                        if (dr_no.RowState != DataRowState.Deleted)
                        {
                            // The same dm_item check as CreateWarehouse decides which lines get a
                            // replace entry.
                            if (Dm_Item.IsWarehouseBalance(this.GARRERIAMain, GetDmNoLoad("dm_item"), dr_no["item_id"].ToString()))
                            {
                                WarehouseObject rObj = new WarehouseObject();

                                rObj.Pr_Key = (Guid)dr["PR_KEY"];
                                rObj.Pr_Key_Detail = (Guid)dr_no["PR_KEY"];
                                rObj.Organization_ID = (string)dr["Organization_ID"];
                                rObj.Tran_ID = (string)dr["Tran_ID"];
                                // Tran_Date takes the trandate parameter, while Receive_Date below
                                // still uses the header's TRAN_DATE.
                                rObj.Tran_Date = trandate;
                                rObj.Tran_No = (string)dr["Tran_No"];
                                rObj.Vat_Tran_No = (string)dr["Vat_Tran_No"];
                                // Comments is the literal REPLACE rather than the header comment,
                                // the same tag passed to RemoveAll in this method.
                                rObj.Comments = "REPLACE";
                                rObj.Warehouse_ID = (string)dr_no["Warehouse_ID"];
                                rObj.Warehouse_ID_Issue = (string)dr["Warehouse_ID_Issue"];
                                rObj.Item_ID = (string)dr_no["Item_ID"];
                                rObj.Unit_ID_Actual = (string)dr_no["UNIT_ID"];
                                rObj.Pr_Detail_ID = (string)dr["PR_DETAIL_ID"]; ;
                                rObj.Item_Op_ID = (string)dr_no["ITEM_OP_ID"];
                                rObj.Item_Status_ID = (string)dr_no["ITEM_STATUS_ID"];
                                rObj.Item_Source_ID = (string)dr_no["ITEM_SOURCE_ID"];
                                rObj.Lot_No = (string)dr_no["Lot_No"];
                                rObj.Receive_Date = (DateTime)dr["TRAN_DATE"];
                                rObj.Manu_Date = (DateTime)dr_no["Manu_Date"];
                                rObj.Expired_Term = (int)dr_no["Expired_Term"];
                                rObj.Expired_Date = (DateTime)dr_no["Expired_Date"];
                                rObj.Description = (string)dr_no["Description"];
                                rObj.Description_Uls = (string)dr_no["Description_Uls"];
                                // Quantities and amounts are multiplied by -1 while unit prices
                                // stay positive. For example, Quantity_wh 10 with cog_amount 500
                                // and cog_unit_price 50 gives Quantity -10, Amount -500 and
                                // Unit_Price 50.
                                rObj.Quantity = (decimal)dr_no["Quantity_wh"]*-1;
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                    rObj.Quantity_Extra = (decimal)dr_no["Quantity"]*-1;
                                else
                                    rObj.Quantity_Extra = (decimal)dr_no["Quantity_Extra"]*-1;

                                // The cost method picks the cog or fixed columns as in
                                // CreateWarehouse, and the amount is negated in both cases.
                                if (Dm_Item.GetCostMethod(this.GARRERIAMain, GetDmNoLoad("DM_ITEM"), dr_no["ITEM_ID"].ToString()) != CostMethod.HT)
                                {
                                    rObj.Unit_Price = (decimal)dr_no["cog_unit_price"];
                                    rObj.Amount = (decimal)dr_no["cog_amount"]*-1;
                                }
                                else
                                {
                                    rObj.Unit_Price = (decimal)dr_no["fixed_unit_price"];
                                    rObj.Amount = (decimal)dr_no["fixed_amount"]*-1;
                                }
                                // Amount_Extra is negated from cog_amount_extra in either cost
                                // method.
                                rObj.Amount_Extra = (decimal)dr_no["cog_amount_extra"]*-1;

                                rObj.Expense_ID = (string)dr_no["Expense_ID"];
                                rObj.Job_ID = (string)dr_no["Job_ID"];

                                rObj.Item_Height = (decimal)dr_no["ITEM_HEIGHT"];
                                rObj.Item_Width = (decimal)dr_no["ITEM_WIDTH"];
                                rObj.Item_Depth = (decimal)dr_no["ITEM_DEPTH"];
                                rObj.Item_Size = (decimal)dr_no["ITEM_SIZE"];
                                rObj.Item_Location = (string)dr_no["ITEM_LOCATION"];
                                rObj.Item_Seri_No = (string)dr_no["ITEM_SERI_NO"];
                                rObj.Item_Seri_No1 = (string)dr_no["ITEM_SERI_NO1"];
                                rObj.Item_Seri_No2 = (string)dr_no["ITEM_SERI_NO2"];
                                rObj.Item_Grade_Id = (string)dr_no["ITEM_GRADE_ID"];
                                rObj.Item_Grade1_Id = (string)dr_no["ITEM_GRADE1_ID"];
                                rObj.Lot_No = (string)dr_no["Lot_No"];

                                // The direction stays RECEIVE; the reversal is carried by the
                                // negative quantities and amounts, not by switching to an issue.
                                rObj.Issue_Receive = IssueReceive.RECEIVE;
                                rObj.Account_ID = (string)dr_no["ACCOUNT_ID_COST"];
                                rObj.Account_ID_Contra = (string)dr_no["ACCOUNT_ID"];
                                this.mWarehouseManager.Add(rObj.Copy());
                            }
                        }
                    }

                    // Removal of the previously stored REPLACE entries happens after collection
                    // and before Update, on the same tran.
                    if (dr.RowState != DataRowState.Added)
                    {
                        mWarehouseManager.RemoveAll((string)dr["Tran_ID"], dr["pr_key"],"REPLACE", tran);
                    }

                    mWarehouseManager.Update(tran);
                }
            }
            else
            {
                if (dr.RowState != DataRowState.Added)
                {
                    // A deleted header removes its REPLACE entries by the original key values,
                    // passing the same REPLACE tag.
                    mWarehouseManager.RemoveAll((string)dr["Tran_ID", DataRowVersion.Original], dr["pr_key", DataRowVersion.Original],"REPLACE", tran);
                }
            }
        }
        
    }
}
