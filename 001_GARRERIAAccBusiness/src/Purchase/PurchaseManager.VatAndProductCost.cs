/*
 * Extends the purchase manager with the steps run around editing and saving a purchase document.
 * The header is row 0 of purchase.DataTable and the lines are in purchase_detail, and most methods
 * check purchase.IsValidRow(0) before touching the header. When saving, CreateVAT rebuilds the VAT
 * records from the header and its lines, and the tran-number overrides fill REFERENCE_NO for cash
 * accounts. EndEdit and AddNewData copy header defaults and the DRAFT status. SetProductCost
 * reprices matching lines over a period and writes the amounts to the LEDGER and WAREHOUSE tables,
 * while ApplyPurchaseCost sets the cost on one line. The mVatTransaction field is created when
 * first needed and cleared at the start of each CreateVAT call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Vat;
namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {
        /// <summary>
        /// Rebuilds the VAT records for the current purchase inside the caller's transaction.
        /// Records already stored under this Tran_ID and pr_key are removed, one VATObject is built
        /// for each detail row that is not deleted, and the new set is written by UpdateData.
        /// </summary>
        private void CreateVAT(DbTransaction tran)
        {
            // Opening-balance documents never create or remove VAT records.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE")) return;
            DataRow dr = purchase.DataTable.Rows[0];
            // Created once and then reused; the Clear that follows drops objects from a previous
            // call, so only this save's rows are written.
            if (mVatTransaction == null)
                mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true, GetDm(ShareBusiness.ShareRepository.Ds.Dm_Organization),GetDmNoLoad(ShareBusiness.ShareRepository.Ds.Dm_Account),
                     GetDmNoLoad(ShareBusiness. ShareRepository.Ds.Dm_Pr_Detail),
                    GetDm(ShareBusiness.ShareRepository.Ds.Dm_Vat_Tax),GetDm(ShareBusiness.ShareRepository.Ds.Dm_Vat_Purchase));
            mVatTransaction.Clear();
            if (dr.RowState != DataRowState.Deleted)
            {
                // Draft documents carry no VAT. For a row that is already stored, its earlier
                // records are removed through the original pr_key. A newly added row has nothing
                // stored, so nothing is removed.
                if (dr["STATUS"].ToString() == "DRAFT")
                {
                    if (dr.RowState != DataRowState.Added)
                        mVatTransaction.RemoveAll((String)dr["Tran_ID"], dr["pr_key", DataRowVersion.Original], tran);
                    return;
                }
                // Ntl documents post under the VAT sale transaction id; every other type posts
                // under the VAT purchase id.
                if (TranId == TranIDType.Ntl)
                    mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.VAT_SALE_TRAN_ID).ToString();
                else
                    mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.VAT_PURCHASE_TRAN_ID).ToString();
                foreach (DataRow r in purchase_detail.DataTable.Rows)
                {
                    if (r.RowState != DataRowState.Deleted)
                    {
                        // Each record gets a fresh key and points back to its header through
                        // Pr_Key_Orig and to its line through Pr_Key_Detail_Orig. The direct casts
                        // throw InvalidCastException if any of these columns holds DBNull.
                        VATObject rw = new VATObject();
                        rw.Pr_Key = Guid.NewGuid();
                        rw.Pr_Key_Orig = (Guid)dr["pr_key"];
                        rw.Pr_Key_Detail_Orig = (Guid)r["pr_key"];
                        rw.Organization_ID = (String)dr["Organization_ID"];
                        rw.Tran_Id_Orig = (String)dr["Tran_ID"];
                        rw.Tran_Date_Orig = (DateTime)dr["Tran_Date"];
                        rw.Tran_No_Orig = (String)dr["Tran_No"];
                        rw.Vat_Tran_Serie = (String)dr["Vat_Tran_serie"];
                        rw.Vat_Tran_Date = (DateTime)dr["Vat_Tran_Date"];
                        rw.Vat_Tran_No = (String)dr["Vat_Tran_No"];
						rw.Vat_Tracking_Url = (String)dr["Vat_Tracking_Url"];
						rw.Vat_Tracking_Code = (String)dr["Vat_Tracking_Code"];
                        rw.Vat_Purchase_Id = (String)dr["Vat_Purchase_Id"];
                        rw.Tax_Office_ID = (String)dr["TAX_OFFICE_ID"];
                        rw.Pr_Detail_ID = (String)dr["Pr_Detail_ID"];
                        rw.Pr_Detail_Name = (String)dr["Pr_Detail_Name"];
                        rw.Address = (String)dr["Address"];
                        rw.Tax_File_Number = (String)dr["Tax_File_Number"];
                        rw.Vat_Tax_Id = (String)r["Vat_Tax_Id"];
                        rw.Vat_Tax_Rate = (decimal)r["Vat_Tax_Rate"];
                        rw.Item_ID = (String)r["Item_ID"];
                        rw.Item_Name = (String)r["Description"];
                        // With tax reported in the second currency, the _extra amount columns are
                        // used instead of the base columns.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.TAX_REPORT_BY_SECOND_CURRENCY))
                        {
                            // Ntl amounts are negated and marked credit; for example, a
                            // vat_tax_amount_extra of 100 becomes Amount -100 with CRD. Other
                            // types keep the sign and are marked DEB.
                            if (TranId == TranIDType.Ntl)
                            {
                                // In all four branches Account_ID is ACCOUNT_ID_VAT. The contra
                                // account is the purchase account ACCOUNT_ID_PR when VAT is paid
                                // to the vendor, and ACCOUNT_ID_VAT_CREDIT otherwise.
                                if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_PR"];
                                }
                                else
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_VAT_CREDIT"];
                                }
                                rw.Amount_Item = (decimal)r["vat_income_amount_extra"] * -1;
                                rw.Amount = (decimal)r["vat_tax_amount_extra"] * -1;
                                rw.Debit_Credit = DebitCredit.CRD;
                            }
                            else
                            {
                                if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_PR"];
                                }
                                else
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_VAT_CREDIT"];
                                }
                                rw.Amount_Item = (decimal)r["vat_income_amount_extra"];
                                rw.Amount = (decimal)r["vat_tax_amount_extra"];
                                rw.Debit_Credit = DebitCredit.DEB;
                            }
                        }
                        else
                            if (TranId == TranIDType.Ntl)
                            {
                                if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_PR"];
                                }
                                else
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_VAT_CREDIT"];
                                }
                                rw.Amount_Item = (decimal)r["vat_income_amount"] * -1;
                                rw.Amount = (decimal)r["vat_tax_amount"] * -1;
                                rw.Debit_Credit = DebitCredit.CRD;
                            }
                            else
                            {
                                if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_PR"];
                                }
                                else
                                {
                                    rw.Account_ID = (String)dr["ACCOUNT_ID_VAT"];
                                    rw.Account_ID_Contra = (String)dr["ACCOUNT_ID_VAT_CREDIT"];
                                }
                                rw.Amount_Item = (decimal)r["vat_income_amount"];
                                rw.Amount = (decimal)r["vat_tax_amount"];
                                rw.Debit_Credit = DebitCredit.DEB;
                            }
                        rw.Comments = (String)dr["Comments"];
                        // With VAT series in use, a record is kept only if Vat_Tran_No,
                        // Account_ID, Pr_Detail_Name and Vat_Tax_Id are non-blank; purchases also
                        // need Vat_Purchase_Id. Incomplete rows are skipped. A localized warning
                        // is queued only when the tax id and invoice number are present and
                        // SHOW_VAT_WARNING is on.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.USING_VAT_TRAN_SERIE))
                        {
                            if (TranId == TranIDType.Ntl)
                            {
                                if (rw.Vat_Tran_No.Trim().Length != 0 && rw.Account_ID.Trim().Length != 0 &&
                                    rw.Pr_Detail_Name.Trim().Length != 0 && rw.Vat_Tax_Id.Trim().Length != 0)
                                    mVatTransaction.Add(rw.Copy());
                                else if (rw.Vat_Tax_Id.Length != 0 && rw.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.SHOW_VAT_WARNING))
                                    GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                            }
                            else
                                if (rw.Vat_Tran_No.Trim().Length != 0 && rw.Account_ID.Trim().Length != 0 &&
                                rw.Pr_Detail_Name.Trim().Length != 0 && rw.Vat_Tax_Id.Trim().Length != 0 && rw.Vat_Purchase_Id.Trim().Length != 0)
                                    mVatTransaction.Add(rw.Copy());
                                else
                                    if (rw.Vat_Tax_Id.Length != 0 && rw.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.SHOW_VAT_WARNING))
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_PURCHASE"));
                        }
                        else
                            if (TranId == TranIDType.Ntl)
                            {
                                // Without VAT series, Item_Name (the line Description) must be
                                // non-blank instead of Vat_Purchase_Id. A warning needs only a
                                // non-blank invoice number and SHOW_VAT_WARNING.
                                if (rw.Vat_Tran_No.Trim().Length != 0 && rw.Account_ID.Trim().Length != 0 &&
                                    rw.Item_Name.Trim().Length != 0 && rw.Pr_Detail_Name.Trim().Length != 0 && rw.Vat_Tax_Id.Trim().Length != 0)
                                    mVatTransaction.Add(rw.Copy());
                                else
                                    if (rw.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.SHOW_VAT_WARNING))
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                            }
                            else
                                if (rw.Vat_Tran_No.Trim().Length != 0 && rw.Account_ID.Trim().Length != 0 &&
                                rw.Item_Name.Trim().Length != 0 && rw.Pr_Detail_Name.Trim().Length != 0 && rw.Vat_Tax_Id.Trim().Length != 0)
                                    mVatTransaction.Add(rw.Copy());
                                else
                                    if (rw.Vat_Tran_No.Trim().Length != 0 && (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.SHOW_VAT_WARNING))
                                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_PURCHASE"));
                    }
                }
                // Stored records are removed before UpdateData writes the rebuilt set, so saving
                // an existing document again does not leave two sets.
                if (dr.RowState != DataRowState.Added)
                {
                    mVatTransaction.RemoveAll((String)dr["Tran_ID"], dr["pr_key"], tran);
                }
                mVatTransaction.UpdateData(tran);
            }
            else if (dr.RowState != DataRowState.Added)
            {
                // A deleted header row only exposes its original values, because reading the
                // current version of a deleted DataRow throws; the Original version is used to
                // find what to remove.
                mVatTransaction.RemoveAll((String)dr["Tran_ID", DataRowVersion.Original], dr["pr_key", DataRowVersion.Original], tran);
            }
        }
        /// <summary>
        /// After the base commits the edits, header values are pushed into the lines through
        /// purchase_detail.SetValue. The account is copied only when ACCOUNT_ID_PR is non-empty,
        /// and warehouse, op and source are copied only when the config places them on the header.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (purchase.IsValidRow(0))
            {
                if (purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString() != String.Empty)
                    purchase_detail.SetValue("ACCOUNT_ID", purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"]);
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    purchase_detail.SetValue("WAREHOUSE_ID", purchase.DataTable.Rows[0]["WAREHOUSE_ID"]);
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    purchase_detail.SetValue("ITEM_OP_ID", purchase.DataTable.Rows[0]["ITEM_OP_ID"]);
                if ((bool)GetConfigValue("ITEM_SOURCE_ID_ON_HEADER"))
                    purchase_detail.SetValue("ITEM_SOURCE_ID", purchase.DataTable.Rows[0]["ITEM_SOURCE_ID"]);
                // Forces DRAFT only when there are pending changes, DRAFT_STATUS_ON_NEW is on and
                // CheckSecurityInvisible returns false for the approve action; CreateVAT then
                // removes VAT instead of posting it.
                if (DataSet.GetChanges() != null && (bool)GetConfigValue("DRAFT_STATUS_ON_NEW") && !GARRERIAMain.SecurityManager.CheckSecurityInvisible(GARRERIAFunctionCollection.TRANSACTION_APPROVE,DataAction.ExecuteAction, GetOrganizationID()))
                {
                    purchase.SetValue("STATUS", "DRAFT");
                }
            }
        }

        /// <summary>
        /// Applies only to Nsp documents. JOB_ID is filled from DM_JOB_ITEM only when exactly one
        /// current row has this ITEM_ID; zero or several matches leave the line unchanged.
        /// </summary>
        public void SetJobId(DataRow detailrow, string item_id)
        {
            if (TranId == TranIDType.Nsp)
            {
                // A null item id is treated as empty, and single quotes are doubled so the value
                // stays one string literal in the DataView filter.
                string filter_id = (item_id ?? String.Empty).Replace("'", "''");
                DataView dv = new DataView(GetDm("DM_JOB_ITEM"), "ITEM_ID='" + filter_id + "'", "", DataViewRowState.CurrentRows);
                if (dv.Count == 1)
                    detailrow["JOB_ID"] = dv[0]["JOB_ID"];
            }
        }

        /// <summary>
        /// Same lookup as the overload above, but the item is read from the line itself; a DBNull
        /// ITEM_ID becomes an empty string through ToString.
        /// </summary>
        public void SetJobId(DataRow detailrow)
        {
            if (TranId == TranIDType.Nsp)
            {
                string item_id = detailrow["ITEM_ID"].ToString().Replace("'", "''");
                DataView dv = new DataView(GetDm("DM_JOB_ITEM"), "ITEM_ID='" + item_id + "'", "", DataViewRowState.CurrentRows);
                if (dv.Count == 1)
                    detailrow["JOB_ID"] = dv[0]["JOB_ID"];
            }
        }

        /// <summary>
        /// Spreads amount and amount_extra over every line of this TranId with the given job and
        /// item in the period, using one unit price. It saves the lines, then updates the matching
        /// LEDGER product-cost rows and WAREHOUSE rows by detail key, and leaves purchase_detail
        /// cleared.
        /// </summary>
        public void SetProductCost(ReportPeriod dataperiod, String jobid, String itemid, decimal amount, decimal amount_extra, decimal quantity)
        {
            String orgfilter = GetOrganizationFilter();
            int decimal_price = (int)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.DECIMAL_PRICE);
            int decimal_amount = (int)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.DECIMAL_AMOUNT);
            int decimal_amount_orig = (int)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.DECIMAL_AMOUNT_ORIG);
            decimal u_price = 0;
            decimal u_price_orig = 0;
            decimal u_price_extra = 0;
            // With zero quantity the unit prices stay 0, so every line gets 0 and the remainder
            // step puts the whole amount on the first line.
            if (quantity != 0)
            {
                // The stored unit price is rounded to DECIMAL_PRICE, but amounts use the unrounded
                // quotient. For example, 100 / 3 with two price decimals stores 33.33, while
                // amounts use 33.333…
                u_price = (amount / quantity).Round(decimal_price);
                u_price_orig = amount / quantity;
            }
            if (quantity != 0)
            {
                u_price_extra = (amount_extra / quantity).Round(decimal_price);
                u_price_extra = amount_extra / quantity;
            }

            // Takes lines whose PURCHASE header has this TRAN_ID, a date within the period (both
            // ends included) and that passes the organization filter. The FR_KEY, PR_KEY order
            // fixes which line is row 0 and receives the rounding remainder.
            String sqlstr = "select PURCHASE_DETAIL.* FROM PURCHASE_DETAIL WHERE " +
            		"JOB_ID=" + GARRERIAMain.BuildParameterName("JOB_ID") + " AND ITEM_ID = " + 
            		GARRERIAMain.BuildParameterName("ITEM_ID") + " AND exists(select 'true' from PURCHASE " +
            		"WHERE PURCHASE.PR_key=PURCHASE_DETAIL.FR_KEY AND  TRAN_ID =" + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND TRAN_DATE >= " + 
            		dataperiod.DayStart.ParseDate() + 
            		" AND TRAN_DATE <= " + dataperiod.DayEnd.ParseDate() + 
                    " and " + orgfilter+") ORDER BY FR_KEY, PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            GARRERIAMain.DbMain.AddInParameter(cmd,"JOB_ID",DbType.String, jobid);
            GARRERIAMain.DbMain.AddInParameter(cmd,"ITEM_ID",DbType.String, itemid);
            GARRERIAMain.DbMain.AddInParameter(cmd,"TRAN_ID",DbType.String, TranId);
            purchase_detail.LoadDataByCommand(cmd);
            decimal totalamount = 0;
            decimal totalamount_extra = 0;
            foreach (DataRow r in purchase_detail.DataTable.Rows)
            {
                r["UNIT_PRICE"] = u_price;
                r["UNIT_PRICE_ORIG"] = u_price;
                r["COG_UNIT_PRICE"] = u_price;
                r["COG_UNIT_PRICE_ORIG"] = u_price;
                // Each line amount is price times QUANTITY_WH, rounded to DECIMAL_AMOUNT; the
                // extra amounts are rounded to DECIMAL_AMOUNT_ORIG. AMOUNT and AMOUNT_ORIG mirror
                // COG_AMOUNT.
                r["COG_AMOUNT"] = (u_price_orig * (decimal)r["QUANTITY_WH"]).Round(decimal_amount);
                r["COG_AMOUNT_EXTRA"] = (u_price_extra * (decimal)r["QUANTITY_WH"]).Round(decimal_amount_orig);
                r["COG_AMOUNT_ORIG"] = r["COG_AMOUNT"];
                r["AMOUNT"] = r["COG_AMOUNT"];
                r["AMOUNT_ORIG"] = r["COG_AMOUNT"];
                r["AMOUNT_EXTRA"] = (u_price_extra * (decimal)r["QUANTITY_WH"]).Round(decimal_amount_orig);
                totalamount += (decimal)r["COG_AMOUNT"];
                totalamount_extra += (decimal)r["AMOUNT_EXTRA"];
                r.EndEdit();
            }
            if (purchase_detail.DataTable.Rows.Count > 0)
            {
                // Rounding remainders go to the first line so the lines add up exactly. For
                // example, 100 over three lines of quantity 1 gives 33.33 each (99.99), so row 0
                // becomes 33.34. The extra amount is adjusted the same way.
                purchase_detail.DataTable.Rows[0]["COG_AMOUNT"] = (decimal)purchase_detail.DataTable.Rows[0]["COG_AMOUNT"] + amount - totalamount;
                purchase_detail.DataTable.Rows[0]["AMOUNT"] = purchase_detail.DataTable.Rows[0]["COG_AMOUNT"];
                purchase_detail.DataTable.Rows[0]["AMOUNT_ORIG"] = purchase_detail.DataTable.Rows[0]["COG_AMOUNT"];
                purchase_detail.DataTable.Rows[0]["AMOUNT_EXTRA"] = (decimal)purchase_detail.DataTable.Rows[0]["AMOUNT_EXTRA"] + amount_extra - totalamount_extra;
                purchase_detail.DataTable.Rows[0]["COG_AMOUNT_EXTRA"] = purchase_detail.DataTable.Rows[0]["AMOUNT_EXTRA"];
                purchase_detail.DataTable.Rows[0].EndEdit();
            }
            // The lines are saved before the loop below, which reads the adjusted COG and extra
            // amounts back from the same rows.
            purchase_detail.UpdateData();
            foreach (DataRow r in purchase_detail.DataTable.Rows)
            {

                // Only LEDGER rows flagged IS_PRODUCT_COST = 1 for this transaction type and
                // detail key get the new amounts; other ledger lines keep theirs.
                sqlstr = "UPDATE LEDGER SET AMOUNT = " + GARRERIAMain.BuildParameterName("AMOUNT") + ",AMOUNT_EXTRA = " + GARRERIAMain.BuildParameterName("AMOUNT_EXTRA") + " WHERE IS_PRODUCT_COST = 1 AND " +
                    "TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND PR_KEY_DETAIL = " + GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
                GARRERIAMain.DbMain.AddInParameter(cmd, "AMOUNT", DbType.Currency, r["COG_AMOUNT"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "AMOUNT_EXTRA", DbType.Currency, r["AMOUNT_EXTRA"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, TranId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, r["PR_KEY"]);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                // The warehouse movement for the same line takes the COG unit price and amounts.
                sqlstr = "UPDATE WAREHOUSE SET UNIT_PRICE = " + GARRERIAMain.BuildParameterName("UNIT_PRICE") + ",AMOUNT = " + GARRERIAMain.BuildParameterName("AMOUNT") + ",AMOUNT_EXTRA = " +
                    GARRERIAMain.BuildParameterName("AMOUNT_EXTRA") + " WHERE TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " AND PR_KEY_DETAIL = " +
                    GARRERIAMain.BuildParameterName("PR_KEY_DETAIL");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
                GARRERIAMain.DbMain.AddInParameter(cmd, "UNIT_PRICE", DbType.Currency, r["COG_UNIT_PRICE"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "AMOUNT", DbType.Currency, r["COG_AMOUNT"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "AMOUNT_EXTRA", DbType.Currency, r["COG_AMOUNT_EXTRA"]);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, TranId);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, r["PR_KEY"]);
                GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
            }
            purchase_detail.Clear();
        }

        /// <summary>
        /// Returns true at the first valid line whose UNIT_ID_EXTRA is non-empty and differs from
        /// UNIT_ID; returns false for an empty table.
        /// </summary>
        public Boolean ShowUnitExtra()
        {
            foreach (DataRow r in purchase_detail.DataTable.Rows)
            {
                if (purchase_detail.IsValidRow(r) && r["UNIT_ID_EXTRA"].ToString() != String.Empty && r["UNIT_ID"].ToString() != r["UNIT_ID_EXTRA"].ToString())
                    return true;
            }
            return false;
        }
        public string GetVatTaxID(string itemid)
        {
            // DataRowCollection.Find needs a primary key on DM_ITEM. An unknown item gives an
            // empty string, and a DBNull tax id also gives an empty string through ToString.
            DataRow r = GetDm("DM_ITEM").Rows.Find(itemid);
            if (r != null)
                return r["VAT_TAX_ID"].ToString();
            return String.Empty;
        }
        /// <summary>
        /// Has no effect when there is no valid header row.
        /// </summary>
        public void SetExchangeRateExtra(DateTime date)
        {
            if (purchase.IsValidRow(0))
                purchase.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, date);
        }
        /// <summary>
        /// After the base creates the record, the VAT credit account starts equal to the purchase
        /// account when VAT is paid to the vendor, and the status starts as DRAFT when configured.
        /// </summary>
        public override void AddNewData()
        {
            base.AddNewData();
            if (purchase.IsValidRow(0))
            {
                if ((bool)GetConfigValue("VAT_PAY_TO_VENDOR"))
                    purchase.DataTable.Rows[0]["ACCOUNT_ID_VAT_CREDIT"] = purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"];
                if ((bool)GetConfigValue("DRAFT_STATUS_ON_NEW"))
                    purchase.DataTable.Rows[0]["STATUS"] = "DRAFT";
            }
        }
        /// <summary>
        /// Fills REFERENCE_NO with a PC number for the organization and current year and returns
        /// it. This happens only with auto numbering on, a header row that is not deleted, an
        /// account of type CASH that Sys_Tran_Duplicate does not report for this TranId, and an
        /// empty REFERENCE_NO. Otherwise it returns an empty string.
        /// </summary>
        protected override string UpdateOtherTranNoTemp(DbTransaction tran)
        {
            if ((bool)GetConfigValue("AUTO_TRAN_NO") && purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string accountID = purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString();
                if (!Sys_Tran_Duplicate.IsDuplicate(GARRERIAMain, TranId, accountID) && Dm_Account.GetAccountType(GARRERIAMain, accountID) == AccountType.CASH && purchase.DataTable.Rows[0]["REFERENCE_NO"].ToString() == string.Empty)
                {
                    purchase.DataTable.Rows[0]["REFERENCE_NO"] = Functions.GetTranNo(TranIDType.PC, GetOrganizationID(), GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.FIX_LENGTH_TRAN_NO),
                        (int)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.TRAN_NO_LENGTH), (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.TRAN_NO_BY_CODE), false);
                    return purchase.DataTable.Rows[0]["REFERENCE_NO"].ToString();
                }
            }
            return String.Empty;
        }
        /// <summary>
        /// Checks the same conditions as UpdateOtherTranNoTemp but calls GetTranNo with its final
        /// argument true, and returns an empty string in every case.
        /// </summary>
        protected override string UpdateOtherTranNo(DbTransaction tran)
        {
            if ((bool)GetConfigValue("AUTO_TRAN_NO") && purchase.DataTable.Rows.Count > 0 && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string accountID = purchase.DataTable.Rows[0]["ACCOUNT_ID_PR"].ToString();
                if (!Sys_Tran_Duplicate.IsDuplicate(GARRERIAMain, TranId, accountID) && Dm_Account.GetAccountType(GARRERIAMain, accountID) == AccountType.CASH && purchase.DataTable.Rows[0]["REFERENCE_NO"].ToString() == string.Empty)
                {
                    Functions.GetTranNo(TranIDType.PC, GetOrganizationID(), GARRERIAMain.DayStartOfCurrentYear.Year, GARRERIAMain, tran, (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.FIX_LENGTH_TRAN_NO),
                       (int)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.TRAN_NO_LENGTH), (bool)GARRERIAMain.SystemVars.GetSystemVar(ShareBusiness.ShareRepository.Vars.TRAN_NO_BY_CODE), true);
                    return String.Empty; 
                }
            }
            return String.Empty;
        }
        protected override void RestoreOtherTranNo(String oldtranno)
        {
            if (oldtranno == String.Empty && purchase.DataTable.Rows[0].RowState != DataRowState.Deleted)
                purchase.DataTable.Rows[0]["REFERENCE_NO"] = oldtranno;
        }

        /// <summary>
        /// Only blank detail rows are removed; the header is left alone.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            purchase_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Returns null, not an empty string, when there is no valid header.
        /// </summary>
        public String GetCurrency()
        {
            if (purchase.IsValidRow(0))
                return purchase.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            return null;
        }

        /// <summary>
        /// Loads the document by pr_key and converts amount to the original currency using the
        /// header EXCHANGE_RATE. It writes the three cost columns on the line whose PR_KEY matches,
        /// runs the ColumnValueChanged handlers on it and saves with UpdateData. If no line
        /// matches, no cost is set, but UpdateData still runs.
        /// </summary>
        public void ApplyPurchaseCost(Object pr_key, Object pr_key_detail, decimal amount, decimal amount_extra)
        {
                LoadRecordWithPrkey(pr_key);
                if (purchase.IsValidRow(0))
                {
                    decimal amountorig = Functions.GetAmountOrig(GARRERIAMain, amount, purchase.DataTable.Rows[0]["EXCHANGE_RATE"]);
                    foreach (DataRow r in purchase_detail.DataTable.Rows)
                    {
                        // Both unboxing casts throw InvalidCastException if PR_KEY or
                        // pr_key_detail is not a Guid.
                        if ((Guid)r["PR_KEY"] == (Guid)pr_key_detail)
                        {
                            r["PURCHASE_COST_ORIG"] = amountorig;
                            r["PURCHASE_COST"] = amount;
                            r["PURCHASE_COST_EXTRA"] = amount_extra;
                            ColumnValueChanged(r, "PURCHASE_COST");
                            ColumnValueChanged(r);
                            r["PURCHASE_COST"] = amount;
                            ColumnValueChanged(r, "PURCHASE_COST");
                            ColumnValueChanged(r);
                        }
                    }
                    UpdateData();
                }
        }
        /// <summary>
        /// Ending the edit commits the new line's proposed values to its current version before the
        /// row is returned.
        /// </summary>
        public override DataRow AddNewDetail(int detailID, DataRow r)
        {
            DataRow c= base.AddNewDetail(detailID, r);
            c.EndEdit();
            return c;
        }

 
    }
}
