/*
 * Posts a point-of-sale sale's VAT and stock records: it builds VAT entries for a replacement sale
 * and stock entries for the current sale or its replacement. Each method reads a header row and
 * its detail rows and turns each qualifying detail into a VATObject or WarehouseObject. It hands
 * them to the shared mVatTransaction or mWarehouseManager, which are created lazily once and
 * cleared on every call. Every path first honours the IS_OPENNING_BALANCE switch and the header's
 * deleted, unposted or price-adjust state, which can end the call after a RemoveAll alone.
 * Otherwise the objects are collected, RemoveAll runs for the sale's Tran_ID and pr_key, and the
 * batch is written on the caller's DbTransaction.
 */
using System;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using System.Data;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;


using System.IO.Compression;

using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;
using System.Data.SqlClient;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Prints;

using Newtonsoft.Json;
using System.Net.Http;

namespace GARRERIA.POSBusiness.Sale
{
    public partial class Pos_SaleManager : ManagerBase
    {
        #region VAT
        /// <summary>
        /// Builds the VAT entries for a replacement sale from dtSALE_REPLACE (header, first row
        /// only) and dtSALE_DETAIL_REPLACE (lines) and stores them under the "REPLACE" tag. It
        /// makes two passes over the lines: the first makes a CRD entry for each line, and the
        /// second makes an extra DEB entry for promotion lines only. The header columns read here
        /// must hold real values, because a direct cast such as (string) or (Guid) on DBNull throws
        /// InvalidCastException.
        /// </summary>
        private void CreateVATReplace(DbTransaction tran, DataTable dtSALE_REPLACE, DataTable dtSALE_DETAIL_REPLACE)
        {
            // With the opening-balance switch set, no VAT is written or removed at all. The config
            // value must be a boxed bool, or the cast throws.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

            // Only the first header row is used, so the table must hold at least one row; an empty
            // table throws here.
            DataRow row = dtSALE_REPLACE.Rows[0];
            // The VAT transaction object is built once and kept in the field for later calls, so
            // its constructor lookups run only on the first call.
            if (mVatTransaction == null)
            {
                mVatTransaction = new Vat_Transaction(GARRERIAMain, true, true,
                    GetDm("DM_ORGANIZATION"), 
                    GetDmNoLoad("DM_ACCOUNT"),
                    GetDmNoLoad("DM_PR_DETAIL"),
                    GetDm("DM_VAT_TAX"),
                    GetDm("DM_VAT_PURCHASE"));
                mVatTransaction.IsDataLog = IsDataLog;
            }

            // Clearing drops any VATObjects left from an earlier call, so this call posts only its
            // own lines.
            mVatTransaction.Clear();

            // A deleted row exposes only its Original version, so Tran_ID and pr_key must be read
            // with DataRowVersion.Original; reading the current value would throw
            // DeletedRowInaccessibleException.
            if (row.RowState == DataRowState.Deleted)
            {
                mVatTransaction.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], "REPLACE", tran);
                return;
            }
            else if (row["STATUS"].ToString() != "POSTED")
            {
                // An added row that is not posted has never been stored, so the method returns
                // without calling RemoveAll. An existing row that is no longer POSTED has its
                // REPLACE entries removed and gets no new ones.
                if (row.RowState == DataRowState.Added) return; //no post no delete

                mVatTransaction.RemoveAll((string)row["Tran_ID"], row["pr_key"], "REPLACE", tran);
                return;
            }

            // TranId is set to the sale VAT id for the first pass and is switched to the purchase
            // VAT id before the second pass, so the value in force at each Add depends on which
            // pass is running.
            mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_SALE_TRAN_ID").ToString();

            // Deleted detail rows are skipped because their current values cannot be read.
            foreach (DataRow rowDetail in dtSALE_DETAIL_REPLACE.Rows)
            {
                if (rowDetail.RowState != DataRowState.Deleted)
                {
                    VATObject vATObject = new VATObject();

                    // Each entry gets a fresh key, while Pr_Key_Orig and Pr_Key_Detail_Orig link
                    // it back to the replacement header and line.
                    vATObject.Pr_Key = Guid.NewGuid();
                    vATObject.Pr_Key_Orig = (Guid)row["pr_key"];
                    vATObject.Pr_Key_Detail_Orig = (Guid)rowDetail["pr_key"];
                    vATObject.Organization_ID = (string)row["Organization_ID"];
                    vATObject.Tran_Id_Orig = (string)row["Tran_ID"];
                    // The date comes from the current sale in mPos_Sale rather than from the
                    // replacement header, so REPLACE entries carry the current sale's date.
                    vATObject.Tran_Date_Orig = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                    vATObject.Tran_No_Orig = (string)row["Tran_No"];

                    vATObject.Vat_Tran_Serie = (string)row["Vat_Tran_serie"];
                    vATObject.Vat_Tran_Date = (DateTime)row["Vat_Tran_Date"];
                    vATObject.Vat_Tran_No = (string)row["Vat_Tran_No"];

                    vATObject.Vat_Tracking_Code = (string)row["VERIFICATION_CODE"];
                    vATObject.Template_Serie = (string)row["Template_Serie"];
                    vATObject.Vat_Purchase_Id = (string)row["Vat_Purchase_Id"];
                    vATObject.Tax_Office_ID = (string)row["TAX_OFFICE_ID"];

                    vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                    // For a line whose ITEM_OP_ID equals PROMOTION_ITEM_OP_ID, the partner name,
                    // address and tax number come from the OFFICIAL_* system variables instead of
                    // the header. Every other line uses the header's customer columns.
                    if (rowDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                    {
                        vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        vATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                        vATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                        vATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                    }
                    else
                    {
                        vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        vATObject.Pr_Detail_Name = (string)row["Pr_Detail_Name"];
                        vATObject.Address = (string)row["Address"];
                        vATObject.Tax_File_Number = (string)row["Tax_File_Number"];
                    }

                    vATObject.Vat_Tax_Id = (string)rowDetail["Vat_Tax_Id"];
                    vATObject.Vat_Tax_Rate = (decimal)rowDetail["Vat_Tax_Rate"];
                    vATObject.Item_ID = (string)rowDetail["Item_ID"];
                    vATObject.Item_Name = (string)rowDetail["Description"];

                    // Rows.Find needs DM_ITEM_OP to have a primary key; it returns null when no
                    // operation row matches the line's ITEM_OP_ID.
                    DataRow rowOP = GetDm("DM_ITEM_OP").Rows.Find(rowDetail["ITEM_OP_ID"]);
                    if (rowOP != null)
                    {
                        // Sign rule: a line whose operation is in the PROMOTION_ITEM_OP1_ID list
                        // keeps positive amounts, an ISSUE operation flips both to negative, and
                        // any other type stays positive. For example, vat_income_amount 100 and
                        // vat_tax_amount 10 on an ISSUE line give Amount_Item -100 and Amount -10.
                        if (Functions.InListAbsolute(rowOP["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                        {
                            vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"];
                            vATObject.Amount = (decimal)rowDetail["vat_tax_amount"];
                        }
                        else if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                        {
                            vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"] * -1;
                            vATObject.Amount = (decimal)rowDetail["vat_tax_amount"] * -1; ;
                        }
                        else
                        {
                            vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"];
                            vATObject.Amount = (decimal)rowDetail["vat_tax_amount"];
                        }
                    }
                    else
                    {
                        // An operation id that is not in DM_ITEM_OP is treated like an issue, so
                        // the amounts are negated.
                        vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"] * -1;
                        vATObject.Amount = (decimal)rowDetail["vat_tax_amount"] * -1;
                    }

                    vATObject.Comments = "REPLACE";

                    // PROMOTION_ITEM_OP1_ID lines post to the VAT debit account with the credit
                    // account as contra; all other lines swap the pair. The else branch uses
                    // ToString, so a DBNull account becomes an empty string instead of throwing.
                    if (Functions.InListAbsolute(rowDetail["ITEM_OP_ID"].ToString(), GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP1_ID").ToString()))
                    {
                        vATObject.Account_ID = (string)rowDetail["ACCOUNT_ID_VAT_DEBIT"];
                        vATObject.Account_ID_Contra = (string)rowDetail["ACCOUNT_ID_VAT_CREDIT"];
                    }
                    else
                    {
                        vATObject.Account_ID = rowDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                        vATObject.Account_ID_Contra = rowDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();
                    }

                    // A line is added only when Vat_Tran_No, Vat_Tran_Serie, Item_Name,
                    // Pr_Detail_Name and Vat_Tax_Id are all non-blank after trimming. Otherwise a
                    // localized warning is queued when SHOW_VAT_WARNING is on, Vat_Tax_Id is
                    // non-empty and Vat_Tran_No is non-blank. The warning test checks Vat_Tax_Id
                    // without trimming, so a tax id of " " fails the first test yet can still
                    // raise the warning. One warning is queued per skipped line.
                    vATObject.Debit_Credit = DebitCredit.CRD;
                    if (vATObject.Vat_Tran_No.Trim().Length != 0 && vATObject.Vat_Tran_Serie.Trim().Length != 0 && vATObject.Item_Name.Trim().Length != 0 && vATObject.Pr_Detail_Name.Trim().Length != 0 && vATObject.Vat_Tax_Id.Trim().Length != 0)
                    {
                        // A copy is added because vATObject is built fresh on each pass, and the
                        // copy keeps the stored entry apart from the local object.
                        mVatTransaction.Add(vATObject.Copy());
                    }

                    else if ((vATObject.Vat_Tax_Id.Length != 0) && (vATObject.Vat_Tran_No.Trim().Length != 0) && ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING")))
                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));
                }
            }

            // Entries from the second pass are made under the purchase VAT transaction id.
            mVatTransaction.TranId = GARRERIAMain.SystemVars.GetSystemVar("VAT_PURCHASE_TRAN_ID").ToString();

            // thuế GTGT đầu vào    // khuyến mại hàng hóa ==> tạo khoản điều chỉnh thuế GTGT đầu vào
            foreach (DataRow rowDetail in dtSALE_DETAIL_REPLACE.Rows)
            {
                // Only promotion lines (ITEM_OP_ID equal to PROMOTION_ITEM_OP_ID) get this second
                // entry; all other lines are left with the single entry from the first pass.
                if (rowDetail.RowState != DataRowState.Deleted && rowDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                {
                    VATObject vATObject = new VATObject();
                    vATObject.Pr_Key = Guid.NewGuid();
                    vATObject.Pr_Key_Orig = (Guid)row["pr_key"];
                    vATObject.Pr_Key_Detail_Orig = (Guid)rowDetail["pr_key"];
                    vATObject.Organization_ID = (string)row["Organization_ID"];
                    vATObject.Tran_Id_Orig = (string)row["Tran_ID"];
                    vATObject.Tran_Date_Orig = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                    vATObject.Tran_No_Orig = (string)row["Tran_No"];

                    vATObject.Vat_Tran_Serie = (string)row["Vat_Tran_serie"];
                    vATObject.Vat_Tran_Date = (DateTime)row["Vat_Tran_Date"];
                    vATObject.Vat_Tran_No = (string)row["Vat_Tran_No"];

                    vATObject.Template_Serie = (string)row["Template_Serie"];
                    // The purchase id is set to this fixed literal instead of the header's
                    // Vat_Purchase_Id used in the first pass.
                    vATObject.Vat_Purchase_Id = "1.";
                    vATObject.Tax_Office_ID = (string)row["TAX_OFFICE_ID"];

                    vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                    if (rowDetail["ITEM_OP_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("PROMOTION_ITEM_OP_ID").ToString())
                    {
                        vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        vATObject.Pr_Detail_Name = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_COMPANY_NAME").ToString().Trim();
                        vATObject.Address = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_ADDRESS").ToString();
                        vATObject.Tax_File_Number = GARRERIAMain.SystemVars.GetSystemVar("OFFICIAL_TAX_FILE_NUMBER").ToString().Trim();
                    }
                    else
                    {
                        vATObject.Pr_Detail_ID = (string)row["Pr_Detail_ID"];
                        vATObject.Pr_Detail_Name = (string)row["Pr_Detail_Name"];
                        vATObject.Address = (string)row["Address"];
                        vATObject.Tax_File_Number = (string)row["Tax_File_Number"];
                    }

                    vATObject.Vat_Tax_Id = (string)rowDetail["Vat_Tax_Id"];
                    vATObject.Vat_Tax_Rate = (decimal)rowDetail["Vat_Tax_Rate"];
                    vATObject.Item_ID = (string)rowDetail["Item_ID"];
                    vATObject.Item_Name = (string)rowDetail["Description"];

                    // Unlike the first pass there is no PROMOTION_ITEM_OP1_ID case: ISSUE
                    // operations and unknown operation ids negate the amounts, and other types
                    // keep them positive.
                    DataRow rowOP = GetDm("DM_ITEM_OP").Rows.Find(rowDetail["ITEM_OP_ID"]);
                    if (rowOP != null)
                    {
                        if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                        {
                            vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"] * -1;
                            vATObject.Amount = (decimal)rowDetail["vat_tax_amount"] * -1; ;
                        }
                        else
                        {
                            vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"];
                            vATObject.Amount = (decimal)rowDetail["vat_tax_amount"];
                        }
                    }
                    else
                    {
                        vATObject.Amount_Item = (decimal)rowDetail["vat_income_amount"] * -1;
                        vATObject.Amount = (decimal)rowDetail["vat_tax_amount"] * -1;
                    }

                    vATObject.Comments = "REPLACE";
                    // The account pair is the opposite of a non-OP1 first-pass entry: Account_ID
                    // is the VAT debit account and the contra is the credit account.
                    vATObject.Account_ID_Contra = rowDetail["ACCOUNT_ID_VAT_CREDIT"].ToString();
                    vATObject.Account_ID = rowDetail["ACCOUNT_ID_VAT_DEBIT"].ToString();

                    // Marked DEB, against CRD for the first pass, and held to the same
                    // completeness test and warning rule before it is added.
                    vATObject.Debit_Credit = DebitCredit.DEB;

                    if (vATObject.Vat_Tran_No.Trim().Length != 0 && vATObject.Vat_Tran_Serie.Trim().Length != 0 && vATObject.Item_Name.Trim().Length != 0 && vATObject.Pr_Detail_Name.Trim().Length != 0 && vATObject.Vat_Tax_Id.Trim().Length != 0)
                    {
                        mVatTransaction.Add(vATObject.Copy());
                    }
                    else if ((vATObject.Vat_Tax_Id.Length != 0) && (vATObject.Vat_Tran_No.Trim().Length != 0) && ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_VAT_WARNING")))
                        GARRERIAMain.MessageList.Add(GARRERIAMain.MsgManager.Localize("MSG_WARNING_VAT_SALE"));

                }
            }

            // RemoveAll runs for this sale's Tran_ID and pr_key under the REPLACE tag only after
            // both passes have collected their entries. UpdateData then writes the collected
            // entries. Both calls use tran, so they take part in the caller's transaction.
            mVatTransaction.RemoveAll((string)row["Tran_ID"], row["pr_key"], "REPLACE", tran);
            mVatTransaction.UpdateData(tran);
        }

        #endregion


        #region warehouse

        /// <summary>
        /// Builds stock movements for the current sale from mPos_Sale and mPos_Sale_Detail instead
        /// of from parameters, and posts them untagged on tran. Each stock-tracked line gives one
        /// movement, plus a mirrored movement when warehouse transfer is enabled and a receiving
        /// warehouse is set.
        /// </summary>
        void CreateWarehouse(DbTransaction tran)
        {
            // Opening-balance mode skips all stock posting, including removals.
            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

            // The header is the first row of the sale table, so that table must not be empty.
            DataRow row = mPos_Sale.DataTable.Rows[0];

            // A query with WHERE 1=0 returns no rows, which gives an empty DATA_LOG table with
            // only the schema. The table is loaded once and passed to the warehouse manager.
            if (DataLog == null)
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            // The manager is created once and reused; it is given the same DataLog table and
            // IsDataLog flag as this object.
            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }

            // Clearing drops objects left from an earlier call before this sale's movements are
            // built.
            mWarehouseManager.Clear();

            // RowState is tested first, so the ADJUST_TYPE reads only run on rows that are not
            // deleted; a deleted row would throw when read. Price-increase and price-decrease
            // adjustments carry no stock movement, so their stock records are only removed.
            if (row.RowState == DataRowState.Deleted || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_ASC || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_DESC)
            {
                // An Added row has no Original version and a Deleted row has no Current version,
                // so the version is picked to suit the row state.
                DataRowVersion version = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                mWarehouseManager.RemoveAll((string)row["Tran_ID", version], row["pr_key", version], tran);
                return;
            }
            else if (row["STATUS"].ToString() != "POSTED")
            {
                // An unposted sale that was never saved has nothing to remove; a saved sale that
                // is no longer POSTED loses its stock records.
                if (row.RowState == DataRowState.Added) return; //no post no delete

                mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
                return;
            }

            // Deleted lines are skipped, and only items that IsWarehouseBalance reports as
            // stock-tracked produce movements.
            foreach (DataRow rowDetail in mPos_Sale_Detail.DataTable.Rows)
            {
                if (rowDetail.RowState != DataRowState.Deleted)
                {
                    if (GARRERIA.ShareBusiness.Acc.Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDmNoLoad("dm_item"), rowDetail["item_id"].ToString()))
                    {
                        WarehouseObject ware = new WarehouseObject();
                        // The header and line keys tie each movement to the sale and the sale
                        // line; Pos_Shift_Pr_Key must be a non-null Guid for the cast to succeed.
                        ware.Pr_Key = (Guid)row["pr_key"];
                        ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                        ware.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];

                        ware.Organization_ID = (string)row["Organization_ID"];
                        ware.Tran_ID = (string)row["Tran_ID"];
                        ware.Tran_Date = (DateTime)row["Tran_Date"];
                        ware.Tran_No = (string)row["Tran_No"];
                        ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                        ware.Comments = (string)row["Comments"];
                        ware.Warehouse_ID = (string)rowDetail["Warehouse_ID"];
                        ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                        ware.Item_Op_ID = (string)rowDetail["ITEM_OP_ID"];
                        ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                        ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];
                        ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];

                        ware.Item_ID = (string)rowDetail["Item_ID"];
                        ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                        ware.Lot_No = (string)rowDetail["Lot_No"];
                        ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                        ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                        ware.Expired_Term = (int)rowDetail["Expired_Term"];
                        ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                        ware.Description = (string)rowDetail["Description"];
                        // The stock quantity comes from Quantity_wh, not from Quantity.
                        ware.Quantity = (decimal)rowDetail["Quantity_wh"];

                        // Job_Qty takes the line's EMPLOYEE_COMMISSION_RATE value as it stands.
                        ware.Job_Qty = (decimal)rowDetail["EMPLOYEE_COMMISSION_RATE"];
                        // Unit price and amount are filled from the fixed_* columns only for items
                        // with cost method HT; for other methods this code leaves them unset.
                        if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain, GetDmNoLoad("DM_ITEM"),
                                rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                        {
                            ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                            ware.Amount = (decimal)rowDetail["fixed_amount"];
                        }

                        // When FORCE_UNIT_EXTRA_AS_UNIT is on, the secondary quantity copies the
                        // main Quantity column instead of Quantity_Extra.
                        if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"];
                        else
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity"];

                        // The direction follows the operation's OP_TYPE: ISSUE stays ISSUE, any
                        // other type becomes RECEIVE.
                        DataRow rowOP = GetDm("DM_ITEM_OP").Rows.Find(rowDetail["ITEM_OP_ID"]);
                        if (rowOP != null)
                        {
                            if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                ware.Issue_Receive = IssueReceive.ISSUE;
                            else ware.Issue_Receive = IssueReceive.RECEIVE;
                        }
                        else
                        {
                            // An operation id that is not in DM_ITEM_OP defaults to ISSUE.
                            ware.Issue_Receive = IssueReceive.ISSUE;
                        }

                        // A copy is added, so the following reassignment of ware to a new object
                        // cannot change the movement already queued.
                        mWarehouseManager.Add(ware.Copy());
                        // Transfer mode adds a second, mirrored movement. For example, a line
                        // issuing from warehouse W1 with header Warehouse_ID_Receive W2 gives
                        // ISSUE at W1 and RECEIVE at W2. An empty or DBNull receiving warehouse
                        // turns the mirror off.
                        if ((bool)GetConfigValue("IS_WAREHOUSE_TRANSFER") && row["Warehouse_ID_Receive"].ToString() != string.Empty)
                        {
                            ware = new WarehouseObject();
                            ware.Pr_Key = (Guid)row["pr_key"];
                            ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                            ware.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];

                            ware.Organization_ID = (string)row["Organization_ID"];
                            ware.Tran_ID = (string)row["Tran_ID"];
                            ware.Tran_Date = (DateTime)row["Tran_Date"];
                            ware.Tran_No = (string)row["Tran_No"];
                            ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                            ware.Comments = (string)row["Comments"];
                            // The mirror posts to the header's receiving warehouse and records the
                            // line's own warehouse as the issuing side.
                            ware.Warehouse_ID = (string)row["Warehouse_ID_Receive"];
                            ware.Warehouse_ID_Issue = (string)rowDetail["Warehouse_ID"];
                            ware.Item_ID = (string)rowDetail["Item_ID"];
                            ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                            ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                            ware.Lot_No = (string)rowDetail["Lot_No"];
                            ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                            ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                            ware.Expired_Term = (int)rowDetail["Expired_Term"];
                            ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                            ware.Description = (string)rowDetail["Description"];
                            ware.Quantity = (decimal)rowDetail["Quantity_wh"];
                            ware.Job_Qty = (decimal)rowDetail["EMPLOYEE_COMMISSION_RATE"];

                            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"];
                            else
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity"];

                            if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain,
                                    GetDmNoLoad("DM_ITEM"), rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                            {
                                ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                                ware.Amount = (decimal)rowDetail["fixed_amount"];
                            }

                            // The direction is the reverse of the first movement, and an unknown
                            // operation gives RECEIVE, the opposite of the default used above.
                            if (rowOP != null)
                            {
                                if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                    ware.Issue_Receive = IssueReceive.RECEIVE;
                                else ware.Issue_Receive = IssueReceive.ISSUE;
                            }
                            else
                            {
                                ware.Issue_Receive = IssueReceive.RECEIVE;
                            }

                            // The mirror uses the operation id that GetTransferItemOpID maps from
                            // the line's own ITEM_OP_ID, not the raw id.
                            ware.Item_Op_ID = GetTransferItemOpID((string)rowDetail["ITEM_OP_ID"]);
                            ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];
                            ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                            ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];

                            mWarehouseManager.Add(ware.Copy());
                        }
                    }
                }
            }

            // Stored movements for this Tran_ID and pr_key are removed only after all new ones are
            // queued, then Update writes the queue, both on tran.
            mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);
            mWarehouseManager.Update(tran);
        }

        /// <summary>
        /// Posts stock reversals for a replacement sale from dtSALE_REPLACE and
        /// dtSALE_DETAIL_REPLACE under the "REPLACE" tag. It follows the same rules as
        /// CreateWarehouse, but negates the quantities and amounts, sets Comments to REPLACE and
        /// uses the current sale's date.
        /// </summary>
        void CreateWarehouseReplace(DbTransaction tran, DataTable dtSALE_REPLACE, DataTable dtSALE_DETAIL_REPLACE)
        {

            if ((bool)GetConfigValue("IS_OPENNING_BALANCE"))
            {
                return;
            }

            // Only the first replacement header row is read, so the table must contain at least
            // one row.
            DataRow row = dtSALE_REPLACE.Rows[0];

            if (DataLog == null)
                DataLog = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM DATA_LOG WHERE 1=0"), "DATA_LOG");

            if (mWarehouseManager == null)
            {
                mWarehouseManager = new WarehouseManager(GARRERIAMain, GetDm("DM_ORGANIZATION"), DataLog);
                mWarehouseManager.IsDataLog = IsDataLog;
            }

            mWarehouseManager.Clear();


            // RowState is tested first, so a deleted row is never read for ADJUST_TYPE; price
            // adjustments only remove the REPLACE-tagged stock records.
            if (row.RowState == DataRowState.Deleted || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_ASC || row["ADJUST_TYPE"].ToString() == PrintAdjust.PRICE_DESC)
            {
                // The version is chosen so the key is read from whichever version exists for the
                // row's state.
                DataRowVersion version = row.RowState == DataRowState.Added ? DataRowVersion.Current : DataRowVersion.Original;
                mWarehouseManager.RemoveAll((string)row["Tran_ID", version], row["pr_key", version], "REPLACE", tran);
                return;
            }
            else if (row["STATUS"].ToString() != "POSTED")
            {
                // A never-saved unposted replacement has nothing to remove; a saved one that is no
                // longer POSTED loses its REPLACE records.
                if (row.RowState == DataRowState.Added) return; //no post no delete

                mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], "REPLACE", tran);
                return;
            }

            foreach (DataRow rowDetail in dtSALE_DETAIL_REPLACE.Rows)
            {
                if (rowDetail.RowState != DataRowState.Deleted)
                {
                    if (GARRERIA.ShareBusiness.Acc.Dm_Item.IsWarehouseBalance(GARRERIAMain, GetDmNoLoad("dm_item"), rowDetail["item_id"].ToString()))
                    {
                        WarehouseObject ware = new WarehouseObject();
                        ware.Pr_Key = (Guid)row["pr_key"];
                        ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                        ware.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];

                        ware.Organization_ID = (string)row["Organization_ID"];
                        ware.Tran_ID = (string)row["Tran_ID"];
                        // The date is taken from mPos_Sale, so the current sale must be loaded
                        // before this method runs.
                        ware.Tran_Date = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                        ware.Tran_No = (string)row["Tran_No"];
                        ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                        // The REPLACE comment marks these movements apart from the sale's own
                        // untagged ones written by CreateWarehouse.
                        ware.Comments = "REPLACE";
                        ware.Warehouse_ID = (string)rowDetail["Warehouse_ID"];
                        ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                        ware.Item_Op_ID = (string)rowDetail["ITEM_OP_ID"];
                        ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                        ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];
                        ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];

                        ware.Item_ID = (string)rowDetail["Item_ID"];
                        ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                        ware.Lot_No = (string)rowDetail["Lot_No"];
                        ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                        ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                        ware.Expired_Term = (int)rowDetail["Expired_Term"];
                        ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                        ware.Description = (string)rowDetail["Description"];
                        // The quantities are negated so the replacement offsets the stock. For
                        // example, Quantity_wh 5 gives -5, and Quantity_Extra or Quantity is
                        // negated the same way.
                        ware.Quantity = (decimal)rowDetail["Quantity_wh"] * -1;

                        if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"] * -1;
                        else
                            ware.Quantity_Extra = (decimal)rowDetail["Quantity"] * -1;

                        // For HT items the unit price keeps its sign while the amount is negated:
                        // fixed_unit_price 20 and fixed_amount 100 give Unit_Price 20 and Amount
                        // -100.
                        if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain,
                                GetDmNoLoad("DM_ITEM"), rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                        {
                            ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                            ware.Amount = (decimal)rowDetail["fixed_amount"] * -1;
                        }

                        DataRow rowOP = GetDm("DM_ITEM_OP").Rows.Find(rowDetail["ITEM_OP_ID"]);
                        if (rowOP != null)
                        {
                            if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                ware.Issue_Receive = IssueReceive.ISSUE;
                            else ware.Issue_Receive = IssueReceive.RECEIVE;
                        }
                        else
                        {
                            ware.Issue_Receive = IssueReceive.ISSUE;
                        }
                        // The same direction rule as CreateWarehouse applies: ISSUE operations and
                        // unknown operation ids give ISSUE, and any other type gives RECEIVE.
                        mWarehouseManager.Add(ware.Copy());
                        // The mirrored transfer movement is built as in CreateWarehouse, with the
                        // warehouses swapped, the direction reversed, quantities and amounts
                        // negated and the REPLACE comment set.
                        if ((bool)GetConfigValue("IS_WAREHOUSE_TRANSFER") && row["Warehouse_ID_Receive"].ToString() != string.Empty)
                        {
                            ware = new WarehouseObject();
                            ware.Pr_Key = (Guid)row["pr_key"];
                            ware.Pr_Key_Detail = (Guid)rowDetail["pr_key"];
                            ware.Pos_Shift_Pr_Key = (Guid)row["Pos_Shift_Pr_Key"];

                            ware.Organization_ID = (string)row["Organization_ID"];
                            ware.Tran_ID = (string)row["Tran_ID"];
                            ware.Tran_Date = (DateTime)mPos_Sale.GetValue("TRAN_DATE");
                            ware.Tran_No = (string)row["Tran_No"];
                            ware.Vat_Tran_No = (string)row["Vat_Tran_No"];
                            ware.Comments = "REPLACE";
                            ware.Warehouse_ID = (string)row["Warehouse_ID_Receive"];
                            ware.Warehouse_ID_Issue = (string)rowDetail["Warehouse_ID"];
                            ware.Item_ID = (string)rowDetail["Item_ID"];
                            ware.Unit_ID_Actual = (string)rowDetail["Unit_ID"];
                            ware.Pr_Detail_ID = (string)row["PR_DETAIL_ID"];
                            ware.Lot_No = (string)rowDetail["Lot_No"];
                            ware.Receive_Date = (DateTime)rowDetail["RECEIVE_DATE"];
                            ware.Manu_Date = (DateTime)rowDetail["Manu_Date"];
                            ware.Expired_Term = (int)rowDetail["Expired_Term"];
                            ware.Expired_Date = (DateTime)rowDetail["Expired_Date"];
                            ware.Description = (string)rowDetail["Description"];
                            ware.Quantity = (decimal)rowDetail["Quantity_wh"] * -1;
                            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_UNIT_EXTRA_AS_UNIT"))
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity_Extra"] * -1;
                            else
                                ware.Quantity_Extra = (decimal)rowDetail["Quantity"] * -1;

                            if (GARRERIA.ShareBusiness.Acc.Dm_Item.GetCostMethod(GARRERIAMain,
                                    GetDmNoLoad("DM_ITEM"), rowDetail["ITEM_ID"].ToString()) == CostMethod.HT)
                            {
                                ware.Unit_Price = (decimal)rowDetail["fixed_unit_price"];
                                ware.Amount = (decimal)rowDetail["fixed_amount"] * -1;
                            }

                            // The mirror reverses the first movement's direction, and an unknown
                            // operation defaults to RECEIVE.
                            if (rowOP != null)
                            {
                                if (rowOP["OP_TYPE"].ToString() == IssueReceive.ISSUE)
                                    ware.Issue_Receive = IssueReceive.RECEIVE;
                                else ware.Issue_Receive = IssueReceive.ISSUE;
                            }
                            else
                            {
                                ware.Issue_Receive = IssueReceive.RECEIVE;
                            }

                            // The mirror's operation id comes from GetTransferItemOpID, as in
                            // CreateWarehouse.
                            ware.Item_Op_ID = GetTransferItemOpID((string)rowDetail["ITEM_OP_ID"]);
                            ware.Item_Source_ID = (string)row["ITEM_SOURCE_ID"];
                            ware.Item_Status_ID = (string)rowDetail["ITEM_STATUS_ID"];
                            ware.Item_Grade_Id = (string)rowDetail["Item_Grade_Id"];

                            mWarehouseManager.Add(ware.Copy());
                        }
                    }
                }
            }

            // Only the REPLACE-tagged records for this Tran_ID and pr_key are removed before
            // Update writes the new reversals on tran.
            mWarehouseManager.RemoveAll((string)row["Tran_ID"], row["pr_key"], "REPLACE", tran);
            mWarehouseManager.Update(tran);
        }

        #endregion

    }
}
