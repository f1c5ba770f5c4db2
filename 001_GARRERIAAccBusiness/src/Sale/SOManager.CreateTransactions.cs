/*
 * Turns the order held in this manager (the so header and its so_detail lines) into a new voucher
 * in another manager: a sale-side voucher through SaleManager, or a purchase voucher through
 * PurchaseManager. It also registers this manager's default configuration keys. Each create method
 * first resets the target and opens a new record. It then copies header fields from so, chooses
 * the PR_DETAIL_ID, and sets payment data. Finally it walks the so_detail rows that match
 * pr_detail_id, adding one target detail row per qualifying line and calling the target's
 * ColumnValueChanged handlers so it recomputes dependent values. The PR_DETAIL_ID_ON_HEADER config
 * and the IS_ONCE header flag steer which values are copied.
 */
using System;
using System.Data;

using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public partial class SOManager : ManagerBase
    {
        /// <summary>
        /// Builds a new voucher in saleManager from this order. An empty pr_detail_id takes every
        /// order line; otherwise only lines whose trimmed PR_DETAIL_ID equals it are taken. When
        /// isvat is false, VAT is cleared on every copied line.
        /// </summary>
        public void CreateSaleTransaction(SaleManager saleManager, string pr_detail_id, bool isvat)
        {
            // Lends the sale manager every table of this DataSet that it lacks, judged by
            // GetDmNoLoad returning null. The order's own so and so_detail tables are excluded.
            // Copy() is needed because a DataTable can belong to only one DataSet, and adding the
            // same instance would throw.
            foreach (DataTable dt in this.DataSet.Tables)
            {
                if (dt.TableName != this.so.TableName
                && dt.TableName != this.so_detail.TableName
                && saleManager.GetDmNoLoad(dt.TableName) == null)
                {
                    saleManager.DataSet.Tables.Add(dt.Copy());
                }
            }
            // The reset and new record come before any header value is written, so the values set
            // below are not cleared by it.
            saleManager.RestoreData();
            saleManager.AddNewData();
            saleManager.sale_detail.Restore();

            // When this order is a sale instruction, its own number goes into the SII_ fields and
            // its SBO reference becomes the SO reference. For any other type, this order is the SO
            // and its SBO reference is passed through unchanged.
            if (this.TranId == TranIDType.SaleInstruction
                || this.TranId == TranIDType.SaleInstructionHDDT)
            {
                saleManager.sale.SetValue("SII_TRAN_ID", this.so.GetValue("TRAN_ID"));
                saleManager.sale.SetValue("SII_TRAN_NO", this.so.GetValue("TRAN_NO"));
                saleManager.sale.SetValue("SO_TRAN_ID", this.so.GetValue("SBO_TRAN_ID"));
                saleManager.sale.SetValue("SO_TRAN_NO", this.so.GetValue("SBO_TRAN_NO"));
            }
            else
            {
                saleManager.sale.SetValue("SBO_TRAN_ID", this.so.GetValue("SBO_TRAN_ID"));
                saleManager.sale.SetValue("SBO_TRAN_NO", this.so.GetValue("SBO_TRAN_NO"));
                saleManager.sale.SetValue("SO_TRAN_ID", this.so.GetValue("TRAN_ID"));
                saleManager.sale.SetValue("SO_TRAN_NO", this.so.GetValue("TRAN_NO"));
            }

            saleManager.sale.SetValue("TRAN_DATE", this.so.GetValue("TRAN_DATE"));
            saleManager.sale.SetValue("EMPLOYEE_ID", this.so.GetValue("EMPLOYEE_ID"));
            saleManager.sale.SetValue("MARKET_ID", this.so.GetValue("MARKET_ID"));
            saleManager.sale.SetValue("WAREHOUSE_ID", this.so.GetValue("WAREHOUSE_ID"));
            saleManager.sale.SetValue("ITEM_OP_ID", this.so.GetValue("ITEM_OP_ID"));
            saleManager.sale.SetValue("ITEM_SOURCE_ID", this.so.GetValue("ITEM_SOURCE_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", this.so.GetValue("CURRENCY_ID"));
            saleManager.sale.SetValue("SHIPPING_METHOD_ID", this.so.GetValue("SHIPPING_METHOD_ID"));
            saleManager.sale.SetValue("VEHICLE_ID", this.so.GetValue("VEHICLE_ID"));
            saleManager.sale.SetValue("DRIVER_NAME", this.so.GetValue("DRIVER_NAME"));
            // Links the new voucher back to this order's PR_KEY.
            saleManager.sale.SetValue("REFERENCE_PR_KEY", so.GetValue("PR_KEY"));

            // These two organization ids drive the second and third customer branches below.
            string order_org_id = so.GetValue("ORGANIZATION_ID").ToString();
            string delivery_org_id = so.GetValue("DELIVER_ORGANIZATION_ID").ToString();
            // IS_ONCE is unboxed as short, so the stored value must be a boxed Int16 or the cast
            // throws InvalidCastException. If none of the three branches matches, PR_DETAIL_ID
            // keeps whatever AddNewData gave it.
            if ((short)this.so.GetValue("IS_ONCE") == 1)
            {
                // With the customer on the order header, the header customer is set and
                // PrDetailChanged runs first. Each following field is copied only if the order has
                // a value and the sale field is still empty afterwards. Example: order ADDRESS "A"
                // with sale ADDRESS "" gives "A"; if the sale ADDRESS is already "B", it stays
                // "B".
                if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    saleManager.sale.SetValue("PR_DETAIL_ID", this.so.GetValue("PR_DETAIL_ID"));
                    saleManager.PrDetailChanged(this.so.GetValue("PR_DETAIL_ID").ToString());
                    if (this.so.GetValue("PR_DETAIL_NAME").ToString() != string.Empty && saleManager.sale.GetValue("PR_DETAIL_NAME").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("PR_DETAIL_NAME", this.so.GetValue("PR_DETAIL_NAME"));
                    }
                    if (this.so.GetValue("CONTACT_PERSON").ToString() != string.Empty && saleManager.sale.GetValue("CONTACT_PERSON").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("CONTACT_PERSON", this.so.GetValue("CONTACT_PERSON"));
                    }
                    if (this.so.GetValue("TAX_FILE_NUMBER").ToString() != string.Empty && saleManager.sale.GetValue("TAX_FILE_NUMBER").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("TAX_FILE_NUMBER", this.so.GetValue("TAX_FILE_NUMBER"));
                    }
                    if (this.so.GetValue("ADDRESS").ToString() != string.Empty && saleManager.sale.GetValue("ADDRESS").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("ADDRESS", this.so.GetValue("ADDRESS"));
                    }
                }
                else
                {
                    // Without a header customer, the id comes from so_detail read without a row
                    // argument, rather than from the pr_detail_id parameter.
                    saleManager.sale.SetValue("PR_DETAIL_ID", this.so_detail.GetValue("PR_DETAIL_ID"));
                    saleManager.PrDetailChanged(this.so_detail.GetValue("PR_DETAIL_ID").ToString());
                }
            }
            else if (Dm_Organization.IsChildOrSame(this.GetDm("DM_ORGANIZATION"), order_org_id, this.GARRERIAMain.UserInfo.OrganizationID))
            {
                saleManager.sale.SetValue("PR_DETAIL_ID", pr_detail_id);
                saleManager.PrDetailChanged(pr_detail_id);
                if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
                {
                    if (this.so.GetValue("PR_DETAIL_NAME").ToString() != string.Empty && saleManager.sale.GetValue("PR_DETAIL_NAME").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("PR_DETAIL_NAME", this.so.GetValue("PR_DETAIL_NAME"));
                    }
                    if (this.so.GetValue("CONTACT_PERSON").ToString() != string.Empty && saleManager.sale.GetValue("CONTACT_PERSON").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("CONTACT_PERSON", this.so.GetValue("CONTACT_PERSON"));
                    }
                    if (this.so.GetValue("TAX_FILE_NUMBER").ToString() != string.Empty && saleManager.sale.GetValue("TAX_FILE_NUMBER").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("TAX_FILE_NUMBER", this.so.GetValue("TAX_FILE_NUMBER"));
                    }
                    if (this.so.GetValue("ADDRESS").ToString() != string.Empty && saleManager.sale.GetValue("ADDRESS").ToString() == string.Empty)
                    {
                        saleManager.sale.SetValue("ADDRESS", this.so.GetValue("ADDRESS"));
                    }
                }
            }
            else if (Dm_Organization.IsChildOrSame(this.GetDm("DM_ORGANIZATION"), this.GARRERIAMain.UserInfo.OrganizationID, delivery_org_id))
            {
                string prDetailID = Dm_Organization_Mapping.GetPrDetailID(this.GARRERIAMain, this.GetOrganizationID());
                saleManager.sale.SetValue("PR_DETAIL_ID", prDetailID);
                saleManager.PrDetailChanged(prDetailID);
            }

            // SetPaymentDate runs only after the order's payment method and term are in place on
            // the sale header.
            saleManager.sale.SetValue("PAYMENT_METHOD_ID", this.so.GetValue("PAYMENT_METHOD_ID"));
            saleManager.sale.SetValue("PAYMENT_TERM_ID", this.so.GetValue("PAYMENT_TERM_ID"));
            saleManager.SetPaymentDate();
            saleManager.sale.SetValue("COMMENTS", this.so.GetValue("COMMENTS"));

            // Filter: a row qualifies when its trimmed PR_DETAIL_ID equals the argument, or when
            // the argument is empty. The argument itself is not trimmed, so one with surrounding
            // spaces matches no row.
            foreach (DataRow dr in this.so_detail.DataTable.Rows)
            {
                if (dr["PR_DETAIL_ID"].ToString().Trim() == pr_detail_id
                    || pr_detail_id == string.Empty)
                {
                    // A row is copied only if a branch below sets isUsed. Rows with nothing
                    // outstanding, or a sale TranId none of the lists name, are skipped.
                    bool isUsed = false;
                    decimal quantity = 0;

                    // Single-shot orders copy the full ordered QUANTITY without checking what was
                    // already delivered or invoiced.
                    if ((short)this.so.GetValue("IS_ONCE") == 1)
                    {
                        isUsed = true;
                        quantity = (decimal)dr["QUANTITY"];
                    }
                    else
                    {
                        // Issue and transfer types copy only the undelivered remainder, QUANTITY
                        // minus QUANTITY_DELIVERY, and only when it is positive. Example: 10
                        // ordered and 4 delivered gives 6; 10 delivered skips the row.
                        if (saleManager.TranId == TranIDType.InternalTransfer
                            || saleManager.TranId == TranIDType.Xkho
                            || saleManager.TranId == "XKHOSLAB")
                        {
                            if ((decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_DELIVERY"])
                            {
                                isUsed = true;
                                quantity = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_DELIVERY"];
                            }
                        }

                        // Sale types need both a delivery and an invoice remainder, and take the
                        // smaller one. Example: QUANTITY 10, DELIVERY 3, INVOICE 5 gives
                        // remainders 7 and 5, so quantity is 5. With INVOICE 10, the row is
                        // skipped.
                        if (saleManager.TranId == TranIDType.Sale
                            || saleManager.TranId == "BH5"
                            || saleManager.TranId == "BHSLAB"
                            || saleManager.TranId == "XDCNB2")
                        {
                            if ((decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_DELIVERY"]
                                && (decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_INVOICE"])
                            {
                                isUsed = true;
                                quantity = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_DELIVERY"];
                                if (quantity > (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_INVOICE"])
                                {
                                    quantity = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_INVOICE"];
                                }
                            }
                        }

                        // Invoice types copy the uninvoiced remainder, QUANTITY minus
                        // QUANTITY_INVOICE. Example: 10 ordered and 6 invoiced gives 4.
                        if (saleManager.TranId == TranIDType.Pthuk
                            || saleManager.TranId == "PTHYKSLAB")
                        {
                            if ((decimal)dr["QUANTITY"] > (decimal)dr["QUANTITY_INVOICE"])
                            {
                                isUsed = true;
                                quantity = (decimal)dr["QUANTITY"] - (decimal)dr["QUANTITY_INVOICE"];
                            }
                        }
                    }

                    if (isUsed)
                    {
                        // ItemChanged runs right after ITEM_ID and before the other fields. The
                        // order's unit, prices and rates written after it therefore replace
                        // anything it filled in.
                        DataRow drDetail = saleManager.AddNewDetail(1);
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_ID", this.so_detail.GetValue(dr, "ITEM_ID"));
                        saleManager.ItemChanged(drDetail);
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_OP_ID", this.so_detail.GetValue(dr, "ITEM_OP_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_SOURCE_ID", this.so_detail.GetValue(dr, "ITEM_SOURCE_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "WAREHOUSE_ID", this.so_detail.GetValue(dr, "WAREHOUSE_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "DESCRIPTION", this.so_detail.GetValue(dr, "DESCRIPTION"));
                        saleManager.sale_detail.SetValue(drDetail, "DESCRIPTION_ULS", this.so_detail.GetValue(dr, "DESCRIPTION_ULS"));
                        saleManager.sale_detail.SetValue(drDetail, "PRICE_LEVEL_ID", this.so_detail.GetValue(dr, "PRICE_LEVEL_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "UNIT_ID", this.so_detail.GetValue(dr, "UNIT_ID"));
                        // QUANTITY receives the computed remainder, while QUANTITY_EXPECTED keeps
                        // the full ordered amount. Example: ordered 10 with 6 outstanding gives
                        // QUANTITY 6 and QUANTITY_EXPECTED 10.
                        saleManager.sale_detail.SetValue(drDetail, "QUANTITY", quantity);
                        saleManager.sale_detail.SetValue(drDetail, "QUANTITY_EXPECTED", this.so_detail.GetValue(dr, "QUANTITY"));
                        saleManager.sale_detail.SetValue(drDetail, "UNIT_PRICE_ORIG", this.so_detail.GetValue(dr, "UNIT_PRICE_ORIG"));
                        saleManager.sale_detail.SetValue(drDetail, "UNIT_PRICE", this.so_detail.GetValue(dr, "UNIT_PRICE"));
                        // Without VAT, the tax id is set to an empty string and the rate to 0,
                        // whatever the order line holds.
                        if (isvat)
                        {
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_ID", this.so_detail.GetValue(dr, "VAT_TAX_ID"));
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_RATE", this.so_detail.GetValue(dr, "VAT_TAX_RATE"));
                        }
                        else
                        {
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_ID", string.Empty);
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_RATE", 0);
                        }
                        saleManager.sale_detail.SetValue(drDetail, "EXPORT_TAX_RATE", this.so_detail.GetValue(dr, "EXPORT_TAX_RATE"));
                        saleManager.sale_detail.SetValue(drDetail, "DISCOUNT_RATE", this.so_detail.GetValue(dr, "DISCOUNT_RATE"));
                        saleManager.sale_detail.SetValue(drDetail, "LUX_TAX_RATE", this.so_detail.GetValue(dr, "LUX_TAX_RATE"));
                        // SetQuantityWH runs before the four quantity notifications, so
                        // QUANTITY_WH already holds its new value when its handler fires.
                        saleManager.SetQuantityWH(drDetail);

                        saleManager.ColumnValueChanged(drDetail, "QUANTITY");
                        saleManager.ColumnValueChanged(drDetail, "QUANTITY_BILL");
                        saleManager.ColumnValueChanged(drDetail, "QUANTITY_EXPECTED");
                        saleManager.ColumnValueChanged(drDetail, "QUANTITY_WH");

                        // For single-shot orders, the order's stored amounts are written after the
                        // quantity handlers. They replace whatever those handlers derived, so the
                        // voucher carries the order's exact money figures.
                        if ((short)this.so.GetValue("IS_ONCE") == 1)
                        {
                            saleManager.sale_detail.SetValue(drDetail, "AMOUNT_ORIG", this.so_detail.GetValue(dr, "AMOUNT_ORIG"));
                            saleManager.sale_detail.SetValue(drDetail, "AMOUNT", this.so_detail.GetValue(dr, "AMOUNT"));
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_AMOUNT_ORIG", this.so_detail.GetValue(dr, "VAT_TAX_AMOUNT_ORIG"));
                            saleManager.sale_detail.SetValue(drDetail, "VAT_TAX_AMOUNT", this.so_detail.GetValue(dr, "VAT_TAX_AMOUNT"));
                            saleManager.sale_detail.SetValue(drDetail, "DISCOUNT_AMOUNT_ORIG", this.so_detail.GetValue(dr, "DISCOUNT_AMOUNT_ORIG"));
                            saleManager.sale_detail.SetValue(drDetail, "DISCOUNT_AMOUNT", this.so_detail.GetValue(dr, "DISCOUNT_AMOUNT"));
                            saleManager.sale_detail.SetValue(drDetail, "TOTAL_AMOUNT_ORIG", this.so_detail.GetValue(dr, "TOTAL_AMOUNT_ORIG"));
                            saleManager.sale_detail.SetValue(drDetail, "TOTAL_AMOUNT", this.so_detail.GetValue(dr, "TOTAL_AMOUNT"));
                            saleManager.sale_detail.SetValue(drDetail, "VAT_INCOME_AMOUNT_ORIG", this.so_detail.GetValue(dr, "VAT_INCOME_AMOUNT_ORIG"));
                            saleManager.sale_detail.SetValue(drDetail, "VAT_INCOME_AMOUNT", this.so_detail.GetValue(dr, "VAT_INCOME_AMOUNT"));
                        }

                        // Item dimensions, location, serial numbers, grades, status and receive
                        // date are copied verbatim.
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_HEIGHT", this.so_detail.GetValue(dr, "ITEM_HEIGHT"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_WIDTH", this.so_detail.GetValue(dr, "ITEM_WIDTH"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_DEPTH", this.so_detail.GetValue(dr, "ITEM_DEPTH"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_SIZE", this.so_detail.GetValue(dr, "ITEM_SIZE"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_LOCATION", this.so_detail.GetValue(dr, "ITEM_LOCATION"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_SERI_NO", this.so_detail.GetValue(dr, "ITEM_SERI_NO"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_SERI_NO1", this.so_detail.GetValue(dr, "ITEM_SERI_NO1"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_SERI_NO2", this.so_detail.GetValue(dr, "ITEM_SERI_NO2"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_GRADE_ID", this.so_detail.GetValue(dr, "ITEM_GRADE_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_STATUS_ID", this.so_detail.GetValue(dr, "ITEM_STATUS_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "ITEM_GRADE1_ID", this.so_detail.GetValue(dr, "ITEM_GRADE1_ID"));
                        saleManager.sale_detail.SetValue(drDetail, "RECEIVE_DATE", this.so_detail.GetValue(dr, "RECEIVE_DATE"));

                        // A row-level notification follows, then GetFIFO on the row, then a
                        // notification without arguments. This ends each line's processing in that
                        // order.
                        saleManager.ColumnValueChanged(drDetail);

                        saleManager.GetFIFO(drDetail);
                        saleManager.ColumnValueChanged();
                    }

                }
            }
        }

        /// <summary>
        /// Builds a new purchase voucher from this order. Unlike the sale path, it copies no
        /// tables, ignores IS_ONCE and organizations, and always uses pr_detail_id as the supplier.
        /// It takes only lines whose item operation is of receive type, at their full quantity.
        /// </summary>
        public void CreatePurchaseTransaction(GARRERIA.AccBusiness.Purchase.PurchaseManager purchaseManager, string pr_detail_id, bool isvat)
        {
            // Resets the purchase manager and opens a new record before any header value is
            // written.
            purchaseManager.RestoreData();
            purchaseManager.AddNewData();
            purchaseManager.purchase_detail.Restore();

            // This order's own TRAN_ID and TRAN_NO become the purchase voucher's PO reference.
            purchaseManager.purchase.SetValue("PO_TRAN_ID", this.so.GetValue("TRAN_ID"));
            purchaseManager.purchase.SetValue("PO_TRAN_NO", this.so.GetValue("TRAN_NO"));
            purchaseManager.purchase.SetValue("TRAN_DATE", this.so.GetValue("TRAN_DATE"));
            purchaseManager.purchase.SetValue("EMPLOYEE_ID", this.so.GetValue("EMPLOYEE_ID"));
            purchaseManager.purchase.SetValue("WAREHOUSE_ID", this.so.GetValue("WAREHOUSE_ID"));
            purchaseManager.purchase.SetValue("ITEM_OP_ID", this.so.GetValue("ITEM_OP_ID"));
            purchaseManager.purchase.SetValue("ITEM_SOURCE_ID", this.so.GetValue("ITEM_SOURCE_ID"));
            purchaseManager.purchase.SetValue("CURRENCY_ID", this.so.GetValue("CURRENCY_ID"));
            purchaseManager.purchase.SetValue("PR_DETAIL_ID", pr_detail_id);
            purchaseManager.PrDetailChanged(pr_detail_id);
            // Unlike the sale path, these four fields are overwritten unconditionally, even with
            // empty order values and even after PrDetailChanged has filled them.
            if ((bool)this.GetConfigValue("PR_DETAIL_ID_ON_HEADER"))
            {
                purchaseManager.purchase.SetValue("PR_DETAIL_NAME", this.so.GetValue("PR_DETAIL_NAME"));
                purchaseManager.purchase.SetValue("ADDRESS", this.so.GetValue("ADDRESS"));
                purchaseManager.purchase.SetValue("TAX_FILE_NUMBER", this.so.GetValue("TAX_FILE_NUMBER"));
                purchaseManager.purchase.SetValue("CONTACT_PERSON", this.so.GetValue("CONTACT_PERSON"));
            }
            purchaseManager.purchase.SetValue("PAYMENT_METHOD_ID", this.so.GetValue("PAYMENT_METHOD_ID"));
            purchaseManager.purchase.SetValue("PAYMENT_TERM_ID", this.so.GetValue("PAYMENT_TERM_ID"));
            // Runs after the payment method and term from the order are written just above.
            purchaseManager.SetPaymentDate();
            purchaseManager.purchase.SetValue("COMMENTS", this.so.GetValue("COMMENTS"));
            purchaseManager.purchase.SetValue("REFERENCE_PR_KEY", so.GetValue("PR_KEY"));

            foreach (DataRow dr in this.so_detail.DataTable.Rows)
            {
                // Exact match only: an empty pr_detail_id selects rows whose trimmed PR_DETAIL_ID
                // is empty, not every row.
                if (dr["PR_DETAIL_ID"].ToString().Trim() == pr_detail_id)
                {
                    bool isUsed = false;
                    decimal quantity = 0;

                    // Rows.Find needs a primary key on the DM_ITEM_OP table, or it throws
                    // MissingPrimaryKeyException. A line whose operation is not found, or is not
                    // of IssueReceive.RECEIVE type, is skipped.
                    DataRow opRow = this.GetDm("DM_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]);
                    if (opRow != null && opRow["OP_TYPE"].ToString() == IssueReceive.RECEIVE)
                    {
                        isUsed = true;
                        quantity = (decimal)dr["QUANTITY"];
                    }

                    if (isUsed)
                    {
                        // As on the sale path, ItemChanged runs right after ITEM_ID, so the order
                        // values set after it take precedence.
                        DataRow drDetail = purchaseManager.AddNewDetail(1);
                        purchaseManager.purchase_detail.SetValue(drDetail, "ITEM_ID", this.so_detail.GetValue(dr, "ITEM_ID"));
                        purchaseManager.ItemChanged(drDetail);
                        purchaseManager.purchase_detail.SetValue(drDetail, "ITEM_OP_ID", this.so_detail.GetValue(dr, "ITEM_OP_ID"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "WAREHOUSE_ID", this.so_detail.GetValue(dr, "WAREHOUSE_ID"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "DESCRIPTION", this.so_detail.GetValue(dr, "DESCRIPTION"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "DESCRIPTION_ULS", this.so_detail.GetValue(dr, "DESCRIPTION_ULS"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "PRICE_LEVEL_ID", this.so_detail.GetValue(dr, "PRICE_LEVEL_ID"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "UNIT_ID", this.so_detail.GetValue(dr, "UNIT_ID"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "QUANTITY", quantity);
                        purchaseManager.purchase_detail.SetValue(drDetail, "QUANTITY_EXPECTED", this.so_detail.GetValue(dr, "QUANTITY"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "UNIT_PRICE_ORIG", this.so_detail.GetValue(dr, "UNIT_PRICE_ORIG"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "UNIT_PRICE", this.so_detail.GetValue(dr, "UNIT_PRICE"));
                        // AMOUNT_ORIG is copied before the quantity handlers run, so those
                        // handlers may recompute it.
                        purchaseManager.purchase_detail.SetValue(drDetail, "AMOUNT_ORIG", this.so_detail.GetValue(dr, "AMOUNT_ORIG"));
                        // Without VAT, the tax id is set to an empty string and the rate to 0.
                        if (isvat)
                        {
                            purchaseManager.purchase_detail.SetValue(drDetail, "VAT_TAX_ID", this.so_detail.GetValue(dr, "VAT_TAX_ID"));
                            purchaseManager.purchase_detail.SetValue(drDetail, "VAT_TAX_RATE", this.so_detail.GetValue(dr, "VAT_TAX_RATE"));
                        }
                        else
                        {
                            purchaseManager.purchase_detail.SetValue(drDetail, "VAT_TAX_ID", string.Empty);
                            purchaseManager.purchase_detail.SetValue(drDetail, "VAT_TAX_RATE", 0);
                        }
                        purchaseManager.purchase_detail.SetValue(drDetail, "DISCOUNT_RATE", this.so_detail.GetValue(dr, "DISCOUNT_RATE"));
                        purchaseManager.purchase_detail.SetValue(drDetail, "LUX_TAX_RATE", this.so_detail.GetValue(dr, "LUX_TAX_RATE"));
                        // QUANTITY_WH is notified before QUANTITY_BILL here. A row-level and then
                        // a general notification close each line, and no FIFO lookup is made.
                        purchaseManager.SetQuantityWH(drDetail);

                        purchaseManager.ColumnValueChanged(drDetail, "QUANTITY");
                        purchaseManager.ColumnValueChanged(drDetail, "QUANTITY_WH");
                        purchaseManager.ColumnValueChanged(drDetail, "QUANTITY_BILL");
                        purchaseManager.ColumnValueChanged(drDetail, "QUANTITY_EXPECTED");
                        purchaseManager.ColumnValueChanged(drDetail);

                        purchaseManager.ColumnValueChanged();
                    }

                }
            }
        }

        /// <summary>
        /// Registers each configuration key this manager reads, with its type tag and default. The
        /// create methods cast PR_DETAIL_ID_ON_HEADER to bool, so it must stay a BOOLEAN.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            this.InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            this.InsertConfigValue("ITEM_SOURCE_ID_ON_HEADER", "BOOLEAN", true);
            this.InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", true);
            // Default true means both create methods take the customer fields from the order
            // header unless this is switched off.
            this.InsertConfigValue("PR_DETAIL_ID_ON_HEADER", "BOOLEAN", true);

            this.InsertConfigValue("CHECK_CREDIT_LIMIT", "BOOLEAN", false);
            this.InsertConfigValue("CHECK_WAREHOUSE_BALANCE", "BOOLEAN", false);
            this.InsertConfigValue("UPDATE_DELIVERY_INFORMATION_ON_LOAD", "BOOLEAN", false);
            this.InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
            this.InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
            this.InsertConfigValue("TOTAL_PRINT_OUTPUT_LINE", "INT", 0);

            // The approval and SII defaults depend on this manager's TranId: only the literal
            // "SII" turns both on.
            this.InsertConfigValue("SALE_ORDER_IS_ONCE", "BOOLEAN", false);
            if (this.TranId == "SII")
            {
                this.InsertConfigValue("APPROVE_ON_CREATED", "BOOLEAN", true);
                this.InsertConfigValue("IS_SII", "BOOLEAN", true);
            }
            else
            {
                this.InsertConfigValue("APPROVE_ON_CREATED", "BOOLEAN", false);
                this.InsertConfigValue("IS_SII", "BOOLEAN", false);
            }
            this.InsertConfigValue("GENERATE_COMPARTMENT", "BOOLEAN", false);
            this.InsertConfigValue("FORCE_VEHICLE_SELECTION", "BOOLEAN", false);
            this.InsertConfigValue("CREATE_SCADA", "BOOLEAN", false);
            // The default is taken from the system variable of the same name, which must hold a
            // bool for this cast.
            this.InsertConfigValue("FORCE_WH_UNIT_CONVERSION", "BOOLEAN", (bool)GARRERIAMain.SystemVars.GetSystemVar("FORCE_WH_UNIT_CONVERSION"));

            // Default voucher types that the create keys name; each can be changed through
            // configuration.
            this.InsertConfigValue("ISSUE_TRAN_ID_TO_CREATE", "STRING", "XKHO");
            this.InsertConfigValue("SALE_INVOICE_TRAN_ID_TO_CREATE", "STRING", "PTHUK");

            this.InsertConfigValue("INTERNAL_TRANSFER_TRAN_ID_TO_CREATE", "STRING", "XDCNB");
            this.InsertConfigValue("SALE_TRAN_ID_TO_CREATE", "STRING", "BH");


            this.InsertConfigValue("SII_TRAN_ID_TO_CREATE", "STRING", "SII");
            // Default false for the CREATE_ISSUE_WITH_VAT flag.
            this.InsertConfigValue("CREATE_ISSUE_WITH_VAT", "BOOLEAN", false);


        }

    }
}
