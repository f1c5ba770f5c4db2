/*
 * Part of PurchaseManager that builds linked documents from the loaded purchase and keeps its
 * detail rows consistent. It copies the purchase header and detail rows into a new purchase or
 * sale held by another manager. It fills derived row values: prices, cost accounts, VCF/WCF
 * factors and purchase-cost shares. It looks up documents linked by key in the VOUCHER, ASSET and
 * SALE tables. It also applies security, lock and job checks before saving. All methods read this
 * manager's `purchase` header (row 0) and `purchase_detail` rows, so a purchase must be loaded
 * first.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Tools;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.AccBusiness.Sale;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : ManagerBase
    {


        /// <summary>
        /// Copies this purchase into the manager passed in, which becomes a new purchase whose
        /// ORIG_* fields and REFERENCE_PR_KEY point back to the source. `purchase` and
        /// `purchase_detail` without a prefix are this instance's source data; everything prefixed
        /// with purchaseManager is the target. The target is reset and given a fresh record before
        /// any value is written, so earlier content there is discarded.
        /// </summary>
        public void CreatePurchaseTransaction(PurchaseManager purchaseManager, bool isvat, bool iswarehouseonly)
        {
            purchaseManager.RestoreData();
            purchaseManager.AddNewData();
            purchaseManager.purchase_detail.Restore();
            purchaseManager.purchase.SetValue("PO_TRAN_NO", purchase.GetValue("PO_TRAN_NO"));
            purchaseManager.purchase.SetValue("PO_TRAN_ID", purchase.GetValue("PO_TRAN_ID"));
            purchaseManager.purchase.SetValue("ORIG_TRAN_NO", purchase.GetValue("TRAN_NO"));
            purchaseManager.purchase.SetValue("ORIG_TRAN_ID", purchase.GetValue("TRAN_ID"));
            purchaseManager.purchase.SetValue("TRAN_DATE", purchase.GetValue("TRAN_DATE"));
            purchaseManager.purchase.SetValue("EMPLOYEE_ID", purchase.GetValue("EMPLOYEE_ID"));
            purchaseManager.purchase.SetValue("WAREHOUSE_ID", purchase.GetValue("WAREHOUSE_ID"));
            purchaseManager.purchase.SetValue("ITEM_OP_ID", purchase.GetValue("ITEM_OP_ID"));
            purchaseManager.purchase.SetValue("ITEM_SOURCE_ID", purchase.GetValue("ITEM_SOURCE_ID"));
            purchaseManager.purchase.SetValue("CURRENCY_ID", purchase.GetValue("CURRENCY_ID"));
            purchaseManager.purchase.SetValue("PAYMENT_METHOD_ID", purchase.GetValue("PAYMENT_METHOD_ID"));
            purchaseManager.purchase.SetValue("PAYMENT_TERM_ID", purchase.GetValue("PAYMENT_TERM_ID"));
            // Runs after TRAN_DATE and PAYMENT_TERM_ID are copied, so the payment date is computed
            // from the source's values rather than the reset defaults.
            purchaseManager.SetPaymentDate();
            purchaseManager.purchase.SetValue("COMMENTS", purchase.GetValue("COMMENTS"));
            purchaseManager.purchase.SetValue("ORGANIZATION_ID", GARRERIAMain.UserInfo.OrganizationID);
            string pr_detail_id = purchase.GetValue("PR_DETAIL_ID").ToString();
            purchaseManager.purchase.SetValue("PR_DETAIL_ID", pr_detail_id);
            // The partner handler runs before name, address, contact and tax number are copied, so
            // the source's values overwrite whatever defaults the handler filled in.
            purchaseManager.PrDetailChanged(pr_detail_id);
            purchaseManager.purchase.SetValue("PR_DETAIL_NAME", purchase.GetValue("PR_DETAIL_NAME"));
            purchaseManager.purchase.SetValue("ADDRESS", purchase.GetValue("ADDRESS"));
            purchaseManager.purchase.SetValue("CONTACT_PERSON", purchase.GetValue("CONTACT_PERSON"));
            purchaseManager.purchase.SetValue("TAX_FILE_NUMBER", purchase.GetValue("TAX_FILE_NUMBER"));
            // The source's own PR_KEY becomes the link key of the new purchase.
            purchaseManager.purchase.SetValue("REFERENCE_PR_KEY", purchase.GetValue("PR_KEY"));
            // One target detail row is added per source row, in table order; every row in the
            // DataTable is copied, with no IsValidRow filter here.
            foreach (DataRow row1 in purchase_detail.DataTable.Rows)
            {
                DataRow row = purchaseManager.AddNewDetail(1);
                purchaseManager.purchase_detail.SetValue(row, "ITEM_ID", purchase_detail.GetValue(row1, "ITEM_ID"));
                // ItemChanged runs right after ITEM_ID and before the remaining columns, so the
                // item defaults it sets are overwritten by the copied values below.
                purchaseManager.ItemChanged(row);
                purchaseManager.purchase_detail.SetValue(row, "ITEM_OP_ID", purchase_detail.GetValue(row1, "ITEM_OP_ID"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_STATUS_ID", purchase_detail.GetValue(row1, "ITEM_STATUS_ID"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_SOURCE_ID", purchase_detail.GetValue(row1, "ITEM_SOURCE_ID"));
                purchaseManager.purchase_detail.SetValue(row, "WAREHOUSE_ID", purchase_detail.GetValue(row1, "WAREHOUSE_ID"));
                purchaseManager.purchase_detail.SetValue(row, "DESCRIPTION", purchase_detail.GetValue(row1, "DESCRIPTION"));
                purchaseManager.purchase_detail.SetValue(row, "DESCRIPTION_ULS", purchase_detail.GetValue(row1, "DESCRIPTION_ULS"));
                purchaseManager.purchase_detail.SetValue(row, "PRICE_LEVEL_ID", purchase_detail.GetValue(row1, "PRICE_LEVEL_ID"));
                purchaseManager.purchase_detail.SetValue(row, "UNIT_ID", purchase_detail.GetValue(row1, "UNIT_ID"));
                // Quantity is converted to decimal; a DBNull quantity makes Convert.ToDecimal
                // throw.
                purchaseManager.purchase_detail.SetValue(row, "QUANTITY", Convert.ToDecimal(purchase_detail.GetValue(row1, "QUANTITY")));
                // When iswarehouseonly is true the row carries quantities only: unit prices and
                // amount are set to 0 instead of copied.
                if (iswarehouseonly)
                {
                    purchaseManager.purchase_detail.SetValue(row, "UNIT_PRICE_ORIG", 0);
                    purchaseManager.purchase_detail.SetValue(row, "UNIT_PRICE", 0);
                    purchaseManager.purchase_detail.SetValue(row, "AMOUNT_ORIG", 0);
                }
                else
                {
                    purchaseManager.purchase_detail.SetValue(row, "UNIT_PRICE_ORIG", purchase_detail.GetValue(row1, "UNIT_PRICE_ORIG"));
                    purchaseManager.purchase_detail.SetValue(row, "UNIT_PRICE", purchase_detail.GetValue(row1, "UNIT_PRICE"));
                    purchaseManager.purchase_detail.SetValue(row, "AMOUNT_ORIG", purchase_detail.GetValue(row1, "AMOUNT_ORIG"));
                }
                // With isvat false the VAT id is cleared and the rate is set to 0, whatever the
                // source row held.
                if (isvat)
                {
                    purchaseManager.purchase_detail.SetValue(row, "VAT_TAX_ID", purchase_detail.GetValue(row1, "VAT_TAX_ID"));
                    purchaseManager.purchase_detail.SetValue(row, "VAT_TAX_RATE", purchase_detail.GetValue(row1, "VAT_TAX_RATE"));
                }
                else
                {
                    purchaseManager.purchase_detail.SetValue(row, "VAT_TAX_ID", string.Empty);
                    purchaseManager.purchase_detail.SetValue(row, "VAT_TAX_RATE", 0);
                }
                // The import, discount and luxury rates follow iswarehouseonly: they are copied
                // when it is true and set to 0 when it is false.
                if (iswarehouseonly)
                {
                    purchaseManager.purchase_detail.SetValue(row, "IMPORT_TAX_RATE", purchase_detail.GetValue(row1, "IMPORT_TAX_RATE"));
                    purchaseManager.purchase_detail.SetValue(row, "DISCOUNT_RATE", purchase_detail.GetValue(row1, "DISCOUNT_RATE"));
                    purchaseManager.purchase_detail.SetValue(row, "LUX_TAX_RATE", purchase_detail.GetValue(row1, "LUX_TAX_RATE"));
                }
                else
                {
                    purchaseManager.purchase_detail.SetValue(row, "IMPORT_TAX_RATE", 0);
                    purchaseManager.purchase_detail.SetValue(row, "DISCOUNT_RATE", 0);
                    purchaseManager.purchase_detail.SetValue(row, "LUX_TAX_RATE", 0);
                }
                purchaseManager.purchase_detail.SetValue(row, "FIXED_UNIT_PRICE", purchase_detail.GetValue(row1, "FIXED_UNIT_PRICE"));
                purchaseManager.purchase_detail.SetValue(row, "FIXED_AMOUNT", purchase_detail.GetValue(row1, "FIXED_AMOUNT"));
                purchaseManager.purchase_detail.SetValue(row, "COG_UNIT_PRICE", purchase_detail.GetValue(row1, "COG_UNIT_PRICE"));
                purchaseManager.purchase_detail.SetValue(row, "COG_AMOUNT", purchase_detail.GetValue(row1, "COG_AMOUNT"));
                purchaseManager.purchase_detail.SetValue(row, "COG_UNIT_PRICE_ORIG", purchase_detail.GetValue(row1, "COG_UNIT_PRICE_ORIG"));
                purchaseManager.purchase_detail.SetValue(row, "COG_AMOUNT_ORIG", purchase_detail.GetValue(row1, "COG_AMOUNT_ORIG"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_HEIGHT", purchase_detail.GetValue(row1, "ITEM_HEIGHT"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_WIDTH", purchase_detail.GetValue(row1, "ITEM_WIDTH"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_DEPTH", purchase_detail.GetValue(row1, "ITEM_DEPTH"));

                purchaseManager.purchase_detail.SetValue(row, "ITEM_SIZE", purchase_detail.GetValue(row1, "ITEM_SIZE"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_LOCATION", purchase_detail.GetValue(row1, "ITEM_LOCATION"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_SERI_NO", purchase_detail.GetValue(row1, "ITEM_SERI_NO"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_SERI_NO1", purchase_detail.GetValue(row1, "ITEM_SERI_NO1"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_SERI_NO2", purchase_detail.GetValue(row1, "ITEM_SERI_NO2"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_GRADE_ID", purchase_detail.GetValue(row1, "ITEM_GRADE_ID"));
                purchaseManager.purchase_detail.SetValue(row, "ITEM_GRADE1_ID", purchase_detail.GetValue(row1, "ITEM_GRADE1_ID"));
                purchaseManager.purchase_detail.SetValue(row, "RECEIVE_DATE", purchase_detail.GetValue(row1, "RECEIVE_DATE"));
                purchaseManager.purchase_detail.SetValue(row, "LOT_NO", purchase_detail.GetValue(row1, "LOT_NO"));
                // After every column is set, the warehouse quantity is derived and the change
                // handlers fire for QUANTITY, QUANTITY_WH and then the whole row, so the target's
                // totals are recalculated from the copied values.
                purchaseManager.SetQuantityWH(row);
                purchaseManager.ColumnValueChanged(row, "QUANTITY");
                purchaseManager.ColumnValueChanged(row, "QUANTITY_WH");
                purchaseManager.ColumnValueChanged(row);
            }
        }

        /// <summary>
        /// Builds a new sale in the given SaleManager from this purchase, following the same reset,
        /// header-copy, per-row-copy and recalc order as CreatePurchaseTransaction. Unlike the
        /// purchase copy, it sets no PO_TRAN fields and no REFERENCE_PR_KEY. Prices and
        /// LUX_TAX_RATE are always copied, and import and discount rates and COG columns are not
        /// carried over.
        /// </summary>
        public void CreateSaleTransaction(SaleManager saleManager, bool isvat)
        {
            saleManager.RestoreData();
            saleManager.AddNewData();
            saleManager.sale_detail.Restore();
            saleManager.sale.SetValue("ORIG_TRAN_NO", purchase.GetValue("TRAN_NO"));
            saleManager.sale.SetValue("ORIG_TRAN_ID", purchase.GetValue("TRAN_ID"));
            saleManager.sale.SetValue("TRAN_DATE", purchase.GetValue("TRAN_DATE"));
            saleManager.sale.SetValue("EMPLOYEE_ID", purchase.GetValue("EMPLOYEE_ID"));
            saleManager.sale.SetValue("WAREHOUSE_ID", purchase.GetValue("WAREHOUSE_ID"));
            saleManager.sale.SetValue("ITEM_OP_ID", purchase.GetValue("ITEM_OP_ID"));
            saleManager.sale.SetValue("ITEM_SOURCE_ID", purchase.GetValue("ITEM_SOURCE_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", purchase.GetValue("CURRENCY_ID"));
            saleManager.sale.SetValue("PAYMENT_METHOD_ID", purchase.GetValue("PAYMENT_METHOD_ID"));
            saleManager.sale.SetValue("PAYMENT_TERM_ID", purchase.GetValue("PAYMENT_TERM_ID"));
            // Placed after TRAN_DATE and PAYMENT_TERM_ID so the sale's payment date uses the
            // copied terms.
            saleManager.SetPaymentDate();
            saleManager.sale.SetValue("COMMENTS", purchase.GetValue("COMMENTS"));
            saleManager.sale.SetValue("ORGANIZATION_ID", GARRERIAMain.UserInfo.OrganizationID);
            string pr_detail_id = purchase.GetValue("PR_DETAIL_ID").ToString();
            saleManager.sale.SetValue("PR_DETAIL_ID", pr_detail_id);
            // Header fields after this call overwrite the defaults PrDetailChanged may set.
            saleManager.PrDetailChanged(pr_detail_id);
            saleManager.sale.SetValue("PR_DETAIL_NAME", purchase.GetValue("PR_DETAIL_NAME"));
            saleManager.sale.SetValue("ADDRESS", purchase.GetValue("ADDRESS"));
            saleManager.sale.SetValue("CONTACT_PERSON", purchase.GetValue("CONTACT_PERSON"));
            saleManager.sale.SetValue("TAX_FILE_NUMBER", purchase.GetValue("TAX_FILE_NUMBER"));
            foreach (DataRow row1 in purchase_detail.DataTable.Rows)
            {
                DataRow row = saleManager.AddNewDetail(1);
                saleManager.sale_detail.SetValue(row, "ITEM_ID", purchase_detail.GetValue(row1, "ITEM_ID"));
                // ItemChanged fills item defaults; the lines after it replace them with the
                // purchase row's values.
                saleManager.ItemChanged(row);
                saleManager.sale_detail.SetValue(row, "ITEM_OP_ID", purchase_detail.GetValue(row1, "ITEM_OP_ID"));
                saleManager.sale_detail.SetValue(row, "ITEM_STATUS_ID", purchase_detail.GetValue(row1, "ITEM_STATUS_ID"));
                saleManager.sale_detail.SetValue(row, "ITEM_SOURCE_ID", purchase_detail.GetValue(row1, "ITEM_SOURCE_ID"));
                saleManager.sale_detail.SetValue(row, "WAREHOUSE_ID", purchase_detail.GetValue(row1, "WAREHOUSE_ID"));
                saleManager.sale_detail.SetValue(row, "DESCRIPTION", purchase_detail.GetValue(row1, "DESCRIPTION"));
                saleManager.sale_detail.SetValue(row, "DESCRIPTION_ULS", purchase_detail.GetValue(row1, "DESCRIPTION_ULS"));
                saleManager.sale_detail.SetValue(row, "PRICE_LEVEL_ID", purchase_detail.GetValue(row1, "PRICE_LEVEL_ID"));
                saleManager.sale_detail.SetValue(row, "UNIT_ID", purchase_detail.GetValue(row1, "UNIT_ID"));
                saleManager.sale_detail.SetValue(row, "QUANTITY", Convert.ToDecimal(purchase_detail.GetValue(row1, "QUANTITY")));
                saleManager.sale_detail.SetValue(row, "UNIT_PRICE_ORIG", purchase_detail.GetValue(row1, "UNIT_PRICE_ORIG"));
                saleManager.sale_detail.SetValue(row, "UNIT_PRICE", purchase_detail.GetValue(row1, "UNIT_PRICE"));
                saleManager.sale_detail.SetValue(row, "AMOUNT_ORIG", purchase_detail.GetValue(row1, "AMOUNT_ORIG"));
                // isvat false drops VAT entirely: empty VAT id and rate 0.
                if (isvat)
                {
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_ID", purchase_detail.GetValue(row1, "VAT_TAX_ID"));
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_RATE", purchase_detail.GetValue(row1, "VAT_TAX_RATE"));
                }
                else
                {
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_ID", string.Empty);
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_RATE", 0);
                }
                saleManager.sale_detail.SetValue(row, "LUX_TAX_RATE", purchase_detail.GetValue(row1, "LUX_TAX_RATE"));
                saleManager.sale_detail.SetValue(row, "FIXED_UNIT_PRICE", purchase_detail.GetValue(row1, "FIXED_UNIT_PRICE"));
                saleManager.sale_detail.SetValue(row, "FIXED_AMOUNT", purchase_detail.GetValue(row1, "FIXED_AMOUNT"));
                // ACCOUNT_ID is cleared rather than copied, so the sale row does not keep whatever
                // account ItemChanged set.
                saleManager.sale_detail.SetValue(row, "ACCOUNT_ID", string.Empty);
                saleManager.sale_detail.SetValue(row, "ITEM_HEIGHT", purchase_detail.GetValue(row1, "ITEM_HEIGHT"));
                saleManager.sale_detail.SetValue(row, "ITEM_WIDTH", purchase_detail.GetValue(row1, "ITEM_WIDTH"));
                saleManager.sale_detail.SetValue(row, "ITEM_DEPTH", purchase_detail.GetValue(row1, "ITEM_DEPTH"));

                saleManager.sale_detail.SetValue(row, "ITEM_SIZE", purchase_detail.GetValue(row1, "ITEM_SIZE"));
                saleManager.sale_detail.SetValue(row, "ITEM_LOCATION", purchase_detail.GetValue(row1, "ITEM_LOCATION"));
                saleManager.sale_detail.SetValue(row, "ITEM_SERI_NO", purchase_detail.GetValue(row1, "ITEM_SERI_NO"));
                saleManager.sale_detail.SetValue(row, "ITEM_SERI_NO1", purchase_detail.GetValue(row1, "ITEM_SERI_NO1"));
                saleManager.sale_detail.SetValue(row, "ITEM_SERI_NO2", purchase_detail.GetValue(row1, "ITEM_SERI_NO2"));
                saleManager.sale_detail.SetValue(row, "ITEM_GRADE_ID", purchase_detail.GetValue(row1, "ITEM_GRADE_ID"));
                saleManager.sale_detail.SetValue(row, "ITEM_GRADE1_ID", purchase_detail.GetValue(row1, "ITEM_GRADE1_ID"));

                saleManager.sale_detail.SetValue(row, "RECEIVE_DATE", purchase_detail.GetValue(row1, "RECEIVE_DATE"));
                saleManager.sale_detail.SetValue(row, "LOT_NO", purchase_detail.GetValue(row1, "LOT_NO"));
                // Recalculation order matches the purchase copy: warehouse quantity first, then
                // QUANTITY, QUANTITY_WH and the full-row handler.
                saleManager.SetQuantityWH(row);
                saleManager.ColumnValueChanged(row, "QUANTITY");
                saleManager.ColumnValueChanged(row, "QUANTITY_WH");
                saleManager.ColumnValueChanged(row);
            }

        }

        /// <summary>
        /// For a detail row whose item belongs to the class named by the VB_ITEM_CLASS system
        /// variable, switches the row to the FIXED_PRICE_LEVEL_ID price level and reloads its
        /// purchase price. It does this only when GET_PURCHASE_PRICE is on. An item missing from
        /// DM_ITEM, or one in another class, leaves the row untouched.
        /// </summary>
        public void SetVB(DataRow row)
        {
            DataRow item = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
            if(item != null)
            {
                // Both sides are compared as strings, so the item class must match the system
                // variable's text exactly.
                if(item["ITEM_CLASS_ID"].ToString() == GARRERIAMain.SystemVars.GetSystemVar("VB_ITEM_CLASS").ToString())
                {
                    if(Convert.ToBoolean(GetConfigValue("GET_PURCHASE_PRICE")))
                    {
                        // The price level is set before GetPurchasePrice so the lookup uses the
                        // fixed level rather than the row's previous one.
                        row["PRICE_LEVEL_ID"] = GARRERIAMain.SystemVars.GetSystemVar("FIXED_PRICE_LEVEL_ID");
                        GetPurchasePrice(row);
                    }
                }
            }
        }

        /// <summary>
        /// Re-runs the per-row RefreshFixedPrice on each detail row that IsValidRow accepts; rows
        /// it rejects are skipped.
        /// </summary>
        public void RefreshFixedPrice()
        {
            foreach(DataRow row in purchase_detail.DataTable.Rows)
            {
                if(purchase_detail.IsValidRow(row))
                    RefreshFixedPrice(row);
            }
        }

        /// <summary>
        /// Applies SetAccountIdCost(row) to each detail row that IsValidRow accepts.
        /// </summary>
        public void SetAccountIdCost()
        {
            foreach (DataRow row in purchase_detail.DataTable.Rows)
            {
                if (purchase_detail.IsValidRow(row))
                    SetAccountIdCost(row);
            }
        }

        /// <summary>
        /// Fills ACCOUNT_ID_COST on a detail row from one of two sources. If
        /// COST_ACCOUNT_ID_BY_WAREHOUSE is on, it takes COST_ACCOUNT_ID from the warehouse;
        /// otherwise it takes ACCOUNT_ID_COST from the item. When the lookup row is missing, the
        /// existing value is kept.
        /// </summary>
        public void SetAccountIdCost(DataRow row)
        {
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("COST_ACCOUNT_ID_BY_WAREHOUSE")) == true)
            {
                // The warehouse branch needs a valid header row, since the warehouse may be read
                // from it; without one the row is left unchanged.
                if (!purchase.IsValidRow(0))
                    return;
                string wh_id;
                // WAREHOUSE_ID_ON_HEADER chooses the header's single warehouse over the row's own
                // warehouse. For example, header W1 and row W2 with the flag on make the lookup
                // use W1.
                if (Convert.ToBoolean(GetConfigValue("WAREHOUSE_ID_ON_HEADER")))
                    wh_id = purchase.GetValue("WAREHOUSE_ID").ToString();
                else
                    wh_id = row["WAREHOUSE_ID"].ToString();
                DataRow dr = GetDm("DM_WAREHOUSE").Rows.Find(wh_id);
                if (dr != null)
                {
                    row["ACCOUNT_ID_COST"] = dr["COST_ACCOUNT_ID"];
                    // EndEdit commits the assignment on the row immediately.
                    row.EndEdit();
                }
            }
            else
            {
                // In the item branch the cost account comes from the item's own ACCOUNT_ID_COST
                // column.
                DataRow dr = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                if (dr != null)
                {
                    row["ACCOUNT_ID_COST"] = dr["ACCOUNT_ID_COST"];
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Marks the loaded purchase POSTED and saves it. Nothing happens when the header row is
        /// not valid.
        /// </summary>
        public void Approve()
        {
            if (purchase.IsValidRow(0))
            {
                // The approve permission check runs before the status change and UpdateData, so
                // the status is never set ahead of the check.
                GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.TRANSACTION_APPROVE, DataAction.ExecuteAction, GetOrganizationID());
                purchase.SetValue(0, "STATUS", "POSTED");
                UpdateData();
            }
        }

        /// <summary>
        /// After the base copy, the new record's status is reset from DRAFT_STATUS_ON_NEW: DRAFT
        /// when the setting is on, POSTED otherwise.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            if (Convert.ToBoolean(GetConfigValue("DRAFT_STATUS_ON_NEW")))
                purchase.SetValue("status", "DRAFT");
            else
                purchase.SetValue("status", "POSTED");
            // A new REFERENCE_PR_KEY keeps the copy from sharing the source's key, which
            // CheckPurchaseReplace matches against SALE.REPLACE_PR_KEY.
            purchase.SetValue("REFERENCE_PR_KEY", Guid.NewGuid());
        }

        /// <summary>
        /// Fills the row's VCF and WCF from the HesovcfManager lookup keyed by TEMPERATURE and
        /// DENSITY.
        /// </summary>
        public void SetVCFWFC(DataRow row)
        {
            // The lookup manager is created on first use and reused later; it shares GARRERIAMain
            // and this manager's DataSet.
            if (mHesovcfManager == null)
                mHesovcfManager = new HesovcfManager(GARRERIAMain, DataSet);
            int digit_qty = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_QTY"));
            // The unboxing casts require TEMPERATURE and DENSITY to hold decimals; DBNull or
            // another numeric type throws InvalidCastException.
            HesoVcfWcf gethesovcf = mHesovcfManager.GetHeso_VcfHeso_Wcf((decimal)row["TEMPERATURE"], (decimal)row["DENSITY"]);
            // A null lookup result leaves VCF and WCF at their previous values.
            if (gethesovcf != null)
            {
                row["VCF"] = gethesovcf.Valuevcf;
                row["WCF"] = gethesovcf.Valuewcf;
            }
        }
        /// <summary>
        /// When the header currency equals GARRERIAMain.MainCurrency, mirrors UNIT_PRICE into
        /// UNIT_PRICE_ORIG and fires the UNIT_PRICE_ORIG change handler so dependent columns
        /// recalculate. For other currencies, and for rows IsValidRow rejects, nothing changes.
        /// </summary>
        public void SetUnitPriceOrig(DataRow row)
        {
            if (purchase_detail.IsValidRow(row))
            {
                if ((purchase.GetValue("CURRENCY_ID").ToString() == GARRERIAMain.MainCurrency))
                {
                    row["UNIT_PRICE_ORIG"] = row["UNIT_PRICE"];
                    row.EndEdit();
                    ColumnValueChanged(row, "UNIT_PRICE_ORIG");
                }
            }
        }

        /// <summary>
        /// Enforces a ceiling on a row's unit price. It applies only when PURCHASE_PRICE_LIMIT and
        /// GET_PURCHASE_PRICE are both on, and the row and header are valid. If UNIT_PRICE exceeds
        /// the price SalePriceDiscount returns for this partner, item, unit, price level, currency
        /// and transaction date, UNIT_PRICE is set to 0 and false is returned. In every other case
        /// the result is true.
        /// </summary>
        public bool ValidateUnitPrice(DataRow row)
        {
            if(purchase_detail.IsValidRow(row))
            {
                if(purchase.IsValidRow(0))
                {
                    if(Convert.ToBoolean(this.GetConfigValue("PURCHASE_PRICE_LIMIT")))
                    {
                        if (Convert.ToBoolean(this.GetConfigValue("GET_PURCHASE_PRICE")))
                        {
                            // These unboxing casts need UNIT_PRICE to be a decimal and TRAN_DATE a
                            // DateTime; DBNull in either throws.
                            decimal PriceByRow = (decimal)row["UNIT_PRICE"];
                            DateTime hThoiDiem = (DateTime)purchase.GetValue("TRAN_DATE");
                            string hItemId = row["ITEM_ID"].ToString();
                            string hPrDetailId = purchase.GetValue("PR_DETAIL_ID").ToString();
                            string hRateVat = row["PRICE_LEVEL_ID"].ToString();
                            String hRenbevanTeId = purchase.GetValue("CURRENCY_ID").ToString();
                            // A row without a price level falls back to the partner's
                            // PRICE_LEVEL_ID from DM_PR_DETAIL; if the partner is not found, the
                            // empty level is passed on.
                            if (hRateVat == String.Empty)
                            {
                                DataRow vRowPrDetail = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", hPrDetailId);
                                if (vRowPrDetail != null)
                                {
                                    hRateVat = vRowPrDetail["PRICE_LEVEL_ID"].ToString();
                                }
                            }
                            Decimal hPriceTo = 0;
                            // The price object is built for the RECEIVE direction, so the ceiling
                            // is looked up on the receiving side.
                            SalePriceDiscount objSalePriceDiscount = new SalePriceDiscount(GARRERIAMain, IssueReceive.RECEIVE, true);
                            hPriceTo = objSalePriceDiscount.GetSalePrice(GetDm("DM_ORGANIZATION"), hPrDetailId, hItemId, row["UNIT_ID"].ToString(), hRateVat, hRenbevanTeId, hThoiDiem);
                            // The comparison is strict: a price equal to the limit passes. For
                            // example, a limit of 50 with a row price of 60 zeroes the price and
                            // returns false, while 50 returns true.
                            if (PriceByRow > hPriceTo)
                            {
                                row["UNIT_PRICE"] = 0;
                                return false;
                            }
                        }

                    }
                }
            }
            
            return true;
        }

        /// <summary>
        /// Finds a VOUCHER row whose REFERENCE_PR_KEY equals this purchase's PR_KEY and returns its
        /// TRAN_ID and PR_KEY as a two-element array, or null when none exists.
        /// </summary>
        public object[] GetCorrespondingVoucherTransaction()
        {
            String query = "select TOP 1 TRAN_ID, PR_KEY from VOUCHER WHERE REFERENCE_PR_KEY=@REFERENCE_PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The key is passed as a bound string parameter. A null PR_KEY yields a null parameter
            // value through the null-conditional call.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@REFERENCE_PR_KEY", DbType.String, purchase.GetValue("PR_KEY")?.ToString());
            DataTable dt=GARRERIAMain.DbMain.LoadDataTable(cmd,"dt");
            if (dt.Rows.Count > 0)
                return new object[] { dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"] };
            else
                return null;
        }

        /// <summary>
        /// Spreads a cost amount over the valid detail rows in proportion to their AMOUNT, or to
        /// their QUANTITY when byquantity is true. Each share is rounded to DECIMAL_AMOUNT digits,
        /// and the last valid row absorbs the rounding difference, so the shares add up to amount
        /// exactly.
        /// </summary>
        public void PurchaseCostDistribution(decimal amount, bool byquantity)
        {
            decimal total = 0;
            decimal purchasecost_dist_tt = 0;
            foreach (DataRow row in purchase_detail.DataTable.Rows)
            {
                if (purchase_detail.IsValidRow(row))
                {
                    if (!byquantity)
                        total += (decimal)row["AMOUNT"];
                    else
                        total += (decimal)row["QUANTITY"];
                }
            }
            int digit_amount = Convert.ToInt32(GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));

            // With a zero total there is nothing to weigh by, so no row is changed; this also
            // avoids dividing by zero.
            if (total != 0)
            {
                DataRow lastrow = null;
                foreach (DataRow row in purchase_detail.DataTable.Rows)
                {
                    if (purchase_detail.IsValidRow(row))
                    {
                        lastrow = row;
                        if (byquantity)
                        {
                            // The division is done before the multiplication. Example by quantity:
                            // amount 100, three rows of quantity 1, 2 digits: each share is
                            // round(100/3*1) = 33.33 and the running sum is 99.99.
                            decimal dist = Functions.Round(amount / total * (decimal)(row["QUANTITY"]), digit_amount);
                            purchasecost_dist_tt += dist;
                            ApplyPurchaseCost(row, dist);
                        }
                        else
		                {
                            decimal dist = Functions.Round(amount / total * (decimal) row["AMOUNT"], digit_amount);
                            purchasecost_dist_tt += dist;
                            ApplyPurchaseCost(row, dist);
		                }
                    }
                }
                // The last row's PURCHASE_COST still holds its own share from the loop. The
                // remainder is amount minus the sum plus that share: 100 - 99.99 + 33.33 = 33.34,
                // so the three rows total exactly 100.
                if (lastrow != null)
                {
                    decimal last_dist = amount - purchasecost_dist_tt + (decimal)lastrow["PURCHASE_COST"];
                    ApplyPurchaseCost(lastrow, last_dist);
                }
            }
        }
        /// <summary>
        /// Writes a purchase-cost amount onto a row, then fires the column and row handlers so
        /// dependent totals update. Both PURCHASE_COST and PURCHASE_COST_ORIG are set, along with
        /// the home value.
        /// </summary>
        public void ApplyPurchaseCost(DataRow row,decimal amount)
        {
            // The ORIG amount is derived from the header's EXCHANGE_RATE, so the header table must
            // have a row 0.
            decimal amount_orig = Functions.GetAmountOrig(GARRERIAMain, amount, purchase.DataTable.Rows[0]["EXCHANGE_RATE"]);
            row["PURCHASE_COST_ORIG"] = amount_orig;
            row["PURCHASE_COST"] = amount;
            SetHomeValue(row, "PURCHASE_COST");
            ColumnValueChanged(row, "PURCHASE_COST");
            ColumnValueChanged(row);
        }

        /// <summary>
        /// Same lookup as GetCorrespondingVoucherTransaction but against ASSET: returns the TRAN_ID
        /// and PR_KEY of an asset row referencing this purchase's PR_KEY, or null.
        /// </summary>
        public object[] GetCorrespondingFATransaction()
        {
            String query = "select TOP 1 TRAN_ID, PR_KEY from ASSET WHERE REFERENCE_PR_KEY=@REFERENCE_PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@REFERENCE_PR_KEY", DbType.String, purchase.GetValue("PR_KEY")?.ToString());
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "dt");
            if (dt.Rows.Count > 0)
                return new object[] { dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"] };
            else
                return null;
        }

        /// <summary>
        /// Runs before saving, in a fixed order: permission check, lock check, EndEdit, job
        /// filling, then business rules. Business rules run last, so they see the committed edits
        /// and the JOB_ID values filled here.
        /// </summary>
        public override void PrepareUpdateData()
        {
            // With DETAILED_PERMISSION on, the action checked depends on the first header row's
            // state: Added needs Add, Deleted needs Delete, anything else needs Edit. An empty
            // header table skips the check. With the setting off, a single Update permission is
            // checked.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("DETAILED_PERMISSION")))
            {
                if (ObjectList[0].DataTable.Rows.Count > 0)
                {
                    if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Added)
                        GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.AddAction, GetOrganizationID());
                    else if (ObjectList[0].DataTable.Rows[0].RowState == DataRowState.Deleted)
                        GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.DeleteAction, GetOrganizationID());
                    else
                        GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.EditAction, GetOrganizationID());
                }
            }
            else
            {
                GARRERIAMain.SecurityManager.CheckSecurity(this.GARRERIAFunction, DataAction.UpdateAction, GetOrganizationID());
            }
            CheckLock();
            // EndEdit commits pending row edits so the job mapping and rule checks below read
            // current values.
            this.EndEdit();
            // With USE_JOB_MAPPING on, each valid detail row whose JOB_ID is blank gets a job from
            // Dm_Job_Mapping by organization, item operation, item and item status. An empty
            // result leaves the row's JOB_ID blank, and rows that already have a job are not
            // touched.
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("USE_JOB_MAPPING")))
            {
                foreach (DataRow dr in purchase_detail.DataTable.Rows)
                {
                    if (purchase_detail.IsValidRow(dr) && dr["JOB_ID"].ToString().Trim() == string.Empty)
                    {
                        DataRow itemRow = GetDm("DM_ITEM").Rows.Find(dr["ITEM_ID"]);
                        string jobid = Dm_Job_Mapping.GetJob(GARRERIAMain, GetOrganizationID(), dr["ITEM_OP_ID"].ToString(), string.Empty, dr["ITEM_ID"].ToString(), dr["ITEM_STATUS_ID"].ToString());
                        if (jobid != string.Empty)
                            dr["JOB_ID"] = jobid;
                    }
                }
            }
            CheckBusinessRules();
        }

        /// <summary>
        /// Returns true when any SALE row has a REPLACE_PR_KEY equal to this purchase's
        /// REFERENCE_PR_KEY, and false otherwise.
        /// </summary>
        public bool CheckPurchaseReplace()
        {

            //Kiem tra xem hoa don purchase nay da co hoa don sale hoan tra hay chua
            string query = "SELECT 'TRUE' FROM SALE WHERE REPLACE_PR_KEY = @REPLACE_PR_KEY " +
                                          " AND REPLACE_PR_KEY != '" + Guid.Empty.ToString() + "' ";
            // The REFERENCE_PR_KEY value is bound as a parameter; only the Guid.Empty text is
            // concatenated into the SQL.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@REPLACE_PR_KEY", DbType.String, purchase.GetValue("REFERENCE_PR_KEY").ToString());
            object replacingSaleMatch = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar returns the first column of the first match, so any matching sale
            // gives a non-null result; null or DBNull means none was found.
            if (replacingSaleMatch != null && replacingSaleMatch != DBNull.Value)
                return true;
            return false;
        }
    }
}
