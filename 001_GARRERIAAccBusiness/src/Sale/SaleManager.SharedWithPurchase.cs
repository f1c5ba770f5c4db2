using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    // Members a sale shares with PurchaseManager and SOManager, on SALE / SALE_DETAIL.
    public partial class SaleManager
    {
        [NonSerialized]
        HesovcfManager mHesovcfManager;

        /// <summary>
        /// The second-currency amounts are filled only when a second currency distinct from the
        /// main currency is set; each is derived from the original and local amounts at the
        /// header's extra exchange rate.
        /// </summary>
        public void UpdateExtra()
        {
            if (sale.DataTable.Rows.Count == 0)
                return;
            decimal exrate2 = (decimal)sale.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"];
            string currencyid = sale.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            if (GARRERIAMain.SecondCurrency == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                return;
            string[] fields = { "VAT_TAX_AMOUNT", "AMOUNT", "VAT_INCOME_AMOUNT", "DISCOUNT_AMOUNT", "LUX_TAX_AMOUNT",
                "EMPLOYEE_COMMISSION", "EXPORT_TAX_AMOUNT", "SALE_COST", "TOTAL_AMOUNT" };
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                foreach (string field in fields)
                    row[field + "_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, currencyid, row[field + "_ORIG"], row[field], exrate2);
            }
        }

        public void SetAccountIdCost()
        {
            foreach (DataRow row in sale_detail.DataTable.Rows)
            {
                if (sale_detail.IsValidRow(row))
                    SetAccountIdCost(row);
            }
        }

        /// <summary>
        /// The cost account comes from the warehouse when COST_ACCOUNT_ID_BY_WAREHOUSE is set,
        /// otherwise from the item. If the warehouse or item is not found, the account is left
        /// unchanged.
        /// </summary>
        public void SetAccountIdCost(DataRow row)
        {
            if (Convert.ToBoolean(GARRERIAMain.SystemVars.GetSystemVar("COST_ACCOUNT_ID_BY_WAREHOUSE")))
            {
                if (!sale.IsValidRow(0))
                    return;
                string wh_id = Convert.ToBoolean(GetConfigValue("WAREHOUSE_ID_ON_HEADER")) ? sale.GetValue("WAREHOUSE_ID").ToString() : row["WAREHOUSE_ID"].ToString();
                DataRow dr = GetDm("DM_WAREHOUSE").Rows.Find(wh_id);
                if (dr != null)
                {
                    row["ACCOUNT_ID_COST"] = dr["COST_ACCOUNT_ID"];
                    row.EndEdit();
                }
            }
            else
            {
                DataRow dr = GetDm("DM_ITEM").Rows.Find(row["ITEM_ID"]);
                if (dr != null)
                {
                    row["ACCOUNT_ID_COST"] = dr["ACCOUNT_ID_COST"];
                    row.EndEdit();
                }
            }
        }

        public void SetExchangeRateExtra(DateTime date)
        {
            if (sale.IsValidRow(0))
                sale.DataTable.Rows[0]["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, date);
        }

        public void SetQuantityFromExpected(DataRow row)
        {
            row["QUANTITY"] = row["QUANTITY_EXPECTED"];
            row.EndEdit();
        }

        /// <summary>
        /// VCF and WCF of a fuel line from its TEMPERATURE and DENSITY; if no factor matches, the
        /// old factors stay.
        /// </summary>
        public void SetVCFWFC(DataRow row)
        {
            if (mHesovcfManager == null)
                mHesovcfManager = new HesovcfManager(GARRERIAMain, DataSet);
            HesoVcfWcf gethesovcf = mHesovcfManager.GetHeso_VcfHeso_Wcf((decimal)row["TEMPERATURE"], (decimal)row["DENSITY"]);
            if (gethesovcf != null)
            {
                row["VCF"] = gethesovcf.Valuevcf;
                row["WCF"] = gethesovcf.Valuewcf;
            }
        }

        /// <summary>
        /// The pr_key of a sale of the given TRAN_ID that references this document, or null.
        /// </summary>
        public object GetCorrespondingTransaction(string tranid)
        {
            string sql = "select TOP 1 pr_key from SALE WHERE TRAN_ID=" + GARRERIAMain.BuildParameterName("TRAN_ID") +
                         " AND REFERENCE_PR_KEY=" + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, "REFERENCE_PR_KEY", DbType.String, sale.GetValue("PR_KEY")?.ToString() ?? string.Empty);
            object output = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            return output == DBNull.Value ? null : output;
        }

        /// <summary>
        /// The approved and delivered sales orders the invoice can be made from (DM_SO), loaded
        /// once.
        /// </summary>
        public void LoadSO()
        {
            if (DataSet.Tables.IndexOf("DM_SO") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_SO", "STATUS in ('" + SOStatus.APPROVED + "','" + SOStatus.DELIVERED + "') and " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, GetDm("DM_ORGANIZATION"), GARRERIAMain.UserInfo.ParentOrganizationID));
        }

        /// <summary>
        /// Fills saleManager with a new document copied from this sale: header, customer and lines,
        /// linked back through REFERENCE_PR_KEY; VAT is copied only when isvat is true.
        /// </summary>
        public void CreateSaleTransaction(SaleManager saleManager, bool isvat)
        {
            // The clear and new-record steps must run before any SetValue, or the values would
            // land on the old record.
            saleManager.RestoreData();
            saleManager.AddNewData();
            saleManager.sale_detail.Restore();
            foreach (string field in new string[] { "SO_TRAN_ID", "SO_TRAN_NO", "TRAN_DATE", "EMPLOYEE_ID", "MARKET_ID", "WAREHOUSE_ID",
                "ITEM_OP_ID", "ITEM_SOURCE_ID", "CURRENCY_ID", "EXCHANGE_RATE", "PAYMENT_METHOD_ID", "PAYMENT_TERM_ID",
                "SHIPPING_METHOD_ID", "VEHICLE_ID", "DRIVER_NAME" })
                saleManager.sale.SetValue(field, sale.GetValue(field));
            saleManager.sale.SetValue("ORIG_TRAN_NO", sale.GetValue("TRAN_NO"));
            saleManager.sale.SetValue("ORIG_TRAN_ID", sale.GetValue("TRAN_ID"));
            saleManager.SetPaymentDate();
            saleManager.sale.SetValue("COMMENTS", sale.GetValue("COMMENTS"));
            saleManager.sale.SetValue("ORGANIZATION_ID", GARRERIAMain.UserInfo.OrganizationID);
            string pr_detail_id = sale.GetValue("PR_DETAIL_ID").ToString();
            saleManager.sale.SetValue("PR_DETAIL_ID", pr_detail_id);
            // PrDetailChanged fills blank customer fields; the copied ones then win.
            saleManager.PrDetailChanged(pr_detail_id);
            saleManager.sale.SetValue("PR_DETAIL_NAME", sale.GetValue("PR_DETAIL_NAME"));
            saleManager.sale.SetValue("ADDRESS", sale.GetValue("ADDRESS"));
            saleManager.sale.SetValue("CONTACT_PERSON", sale.GetValue("CONTACT_PERSON"));
            saleManager.sale.SetValue("TAX_FILE_NUMBER", sale.GetValue("TAX_FILE_NUMBER"));
            saleManager.sale.SetValue("REFERENCE_PR_KEY", sale.GetValue("PR_KEY"));
            foreach (DataRow row1 in sale_detail.DataTable.Rows)
            {
                if (!sale_detail.IsValidRow(row1))
                    continue;
                DataRow row = saleManager.AddNewDetail(1);
                saleManager.sale_detail.SetValue(row, "ITEM_ID", sale_detail.GetValue(row1, "ITEM_ID"));
                // ItemChanged fills item defaults, so the copied values come after it.
                saleManager.ItemChanged(row);
                foreach (string field in new string[] { "ITEM_OP_ID", "ITEM_STATUS_ID", "ITEM_SOURCE_ID", "WAREHOUSE_ID", "DESCRIPTION",
                    "DESCRIPTION_ULS", "PRICE_LEVEL_ID", "JOB_ID", "UNIT_ID", "QUANTITY", "UNIT_PRICE_ORIG", "UNIT_PRICE", "AMOUNT_ORIG",
                    "AMOUNT", "EXPORT_TAX_RATE", "DISCOUNT_RATE", "LUX_TAX_RATE", "FIXED_UNIT_PRICE", "FIXED_AMOUNT", "COG_UNIT_PRICE",
                    "COG_AMOUNT", "COG_UNIT_PRICE_ORIG", "COG_AMOUNT_ORIG", "ITEM_GRADE_ID", "RECEIVE_DATE", "LOT_NO" })
                    saleManager.sale_detail.SetValue(row, field, sale_detail.GetValue(row1, field));
                if (isvat)
                {
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_ID", sale_detail.GetValue(row1, "VAT_TAX_ID"));
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_RATE", sale_detail.GetValue(row1, "VAT_TAX_RATE"));
                }
                else
                {
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_ID", string.Empty);
                    saleManager.sale_detail.SetValue(row, "VAT_TAX_RATE", 0);
                }
                // QUANTITY_WH is derived before the change handlers run, so that amounts are
                // recomputed from the final quantities.
                saleManager.SetQuantityWH(row);
                saleManager.ColumnValueChanged(row, "QUANTITY");
                saleManager.ColumnValueChanged(row, "QUANTITY_WH");
                saleManager.ColumnValueChanged(row);
            }
        }
    }
}
