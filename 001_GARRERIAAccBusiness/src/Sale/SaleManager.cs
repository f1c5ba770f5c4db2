using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Vat;
using GARRERIA.AccBusiness.Warehouse;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>
    /// Sales invoice transaction (SALE header, SALE_DETAIL lines, their SALE_COG cost layers, the
    /// invoice link rows and the adjustment info). Written from what its callers use (FrmSale and
    /// the other 002 forms, SOManager, PurchaseManager, VoucherManager, WarehouseManager, Adjustment,
    /// the meter index managers, SaleBulkConvert, Ht_Folio_Billing), after PurchaseManager and
    /// Pos_SaleManager, the managers beside it.
    /// </summary>
    [Serializable]
    public partial class SaleManager : ManagerBase
    {
        public Sale sale;
        public Sale_Detail sale_detail;
        public Sale_COG sale_cog;
        public Sale_Invoice sale_invoice;
        public Sale_Adjust_Info sale_adjust_info;

        public string SubTranId = string.Empty;
        public string adjust_type = string.Empty;
        /// <summary>
        /// Set by FrmAddVAT when only the VAT number of a saved invoice is being filled in.
        /// </summary>
        public bool is_cap_so;
        /// <summary>
        /// Lets a converted document keep a date other than its source's.
        /// </summary>
        public bool allow_date_diff;
        /// <summary>
        /// Makes costing stop with MSG_NOT_ENOUGH_INVENTORY when the stock layers cannot cover a
        /// line, instead of costing the shortfall at zero.
        /// </summary>
        public bool StopIfNagativeInventory;
        /// <summary>
        /// Set by the FIFO recalculation: the cost layers in SALE_COG were computed by RefreshCOG
        /// and are saved as they are.
        /// </summary>
        public bool IsUpdateCOG;

        [NonSerialized]
        QuantityConversion mQuantityConversion;
        [NonSerialized]
        SalePriceDiscount salepricediscount;
        [NonSerialized]
        WarehouseManager mWarehouseManager;

        public SaleManager(GARRERIAMain esoftmain, string tran_id)
            : base(esoftmain, tran_id)
        {
            IsOrganizationFilter = true;
            // Lookup tables go into the shared DataSet before the objects are built on it.
            LoadDm();
            sale = new Sale(esoftmain, DataSet, TranId, this);
            sale.LoadDefaultValue(TranId);
            sale_detail = new Sale_Detail(esoftmain, DataSet, this);
            sale_detail.LoadDefaultValue(TranId);
            sale_cog = new Sale_COG(esoftmain, DataSet);
            sale_invoice = new Sale_Invoice(esoftmain, DataSet);
            sale_adjust_info = new Sale_Adjust_Info(esoftmain, DataSet, this);
            sale_adjust_info.LoadDefaultValue(TranId);

            // Index 0 is the header and index 1 the lines; AddNewData and AddNewDetail(1) rely on
            // this order.
            ObjectList.Add(sale);
            ObjectList.Add(sale_detail);
            ObjectList.Add(sale_cog);
            ObjectList.Add(sale_invoice);
            ObjectList.Add(sale_adjust_info);

            TranDateField = "TRAN_DATE";
            TranNoField = "TRAN_NO";
            TranIdField = "TRAN_ID";

            RegisterDefaultValues();

            DataRow dr = GetDm("SYS_TRAN").Rows.Find(TranId);
            if (dr != null)
                SubTranId = dr["TRAN_SUB_CLASS"].ToString();

            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID,ADDRESS";
        }

        public override void ChangeTranId()
        {
            if (sale == null)
                return;
            sale.TranId = TranId;
            sale.LoadDefaultValue(TranId);
            sale_detail.LoadDefaultValue(TranId);
            RegisterDefaultValues();
            DataRow dr = GetDm("SYS_TRAN").Rows.Find(TranId);
            SubTranId = dr != null ? dr["TRAN_SUB_CLASS"].ToString() : string.Empty;
        }

        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("IS_OPENNING_BALANCE", "BOOLEAN", false);
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            InsertConfigValue("IS_WAREHOUSE_TRANSFER", "BOOLEAN", false);
            InsertConfigValue("WAREHOUSE_ID_ON_HEADER", "BOOLEAN", true);
            InsertConfigValue("ITEM_OP_ID_ON_HEADER", "BOOLEAN", false);
            InsertConfigValue("AUTO_POSTING", "BOOLEAN", true);
            InsertConfigValue("WAREHOUSE_BALANCE", "BOOLEAN", true);
            InsertConfigValue("INVENTORY_BALANCE_WARNING", "BOOLEAN", false);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("ALLOW_NON_INVENTORY_ITEM", "BOOLEAN", true);
            InsertConfigValue("PRINTS_ID", "STRING", string.Empty);
            InsertConfigValue("GET_SALE_PRICE", "BOOLEAN", true);
            InsertConfigValue("PR_DETAIL_TYPE_ID_LIST", "STRING", string.Empty);
            InsertConfigValue("ITEM_TYPE_ID_LIST", "STRING", string.Empty);
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", false);
            InsertConfigValue("USE_EINVOICE", "BOOLEAN", false);
            InsertConfigValue("IS_ADJUST", "BOOLEAN", false);
        }

        /// <summary>
        /// Registers the lookups used to edit the default values of the header fields.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
            DefaultHashTable.Add("ITEM_OP_ID", new GARRERIALookUp(GetDm("DM_ITEM_OP"), "ITEM_OP_NAME", "ITEM_OP_ID"));
            DefaultHashTable.Add("WAREHOUSE_ID", new GARRERIALookUp(GetDm("DM_WAREHOUSE"), "WAREHOUSE_NAME", "WAREHOUSE_ID"));
            DefaultHashTable.Add("CURRENCY_ID", new GARRERIALookUp(GetDm("DM_CURRENCY"), "CURRENCY_NAME", "CURRENCY_ID"));
            DefaultHashTable.Add("MARKET_ID", new GARRERIALookUp(GetDm("DM_MARKET"), "MARKET_NAME", "MARKET_ID"));
            DefaultHashTable.Add("PAYMENT_METHOD_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_METHOD"), "PAYMENT_METHOD_NAME", "PAYMENT_METHOD_ID"));
            DefaultHashTable.Add("PAYMENT_TERM_ID", new GARRERIALookUp(GetDm("DM_PAYMENT_TERM"), "PAYMENT_TERM_NAME", "PAYMENT_TERM_ID"));
        }

        /// <summary>
        /// New lines of the first detail list take the header's item operation and warehouse when
        /// the configuration keeps those on the header.
        /// </summary>
        public override DataRow AddNewDetail(int detailID)
        {
            DataRow row = base.AddNewDetail(detailID);
            if (detailID == 1)
                CopyHeaderToLine(row);
            return row;
        }

        public override DataRow InsertDetail(int detailID, int pos)
        {
            DataRow row = base.InsertDetail(detailID, pos);
            if (detailID == 1)
                CopyHeaderToLine(row);
            return row;
        }

        void CopyHeaderToLine(DataRow row)
        {
            if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                row["ITEM_OP_ID"] = sale.GetValue("ITEM_OP_ID");
            if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                row["WAREHOUSE_ID"] = sale.GetValue("WAREHOUSE_ID");
        }

        /// <summary>
        /// After the header is edited, its item operation and warehouse are pushed into the lines
        /// when the configuration keeps them on the header.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();
            if (sale.IsValidRow(0))
            {
                if ((bool)GetConfigValue("ITEM_OP_ID_ON_HEADER"))
                    sale_detail.SetValue("ITEM_OP_ID", sale.DataTable.Rows[0]["ITEM_OP_ID"]);
                if ((bool)GetConfigValue("WAREHOUSE_ID_ON_HEADER"))
                    sale_detail.SetValue("WAREHOUSE_ID", sale.DataTable.Rows[0]["WAREHOUSE_ID"]);
            }
        }

        public override void RemoveEmptyRows()
        {
            sale_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Item chosen on a line: description, units and VAT come from DM_ITEM (see ItemChanged);
        /// the job follows the job mapping, the VAT rate follows the tax, and the sale price is
        /// fetched when the configuration asks for it.
        /// </summary>
        public void ItemIDChanged(DataRow detailrow)
        {
            ItemChanged(detailrow);
            if ((bool)GetConfigValue("GET_SALE_PRICE"))
                GetSalePrice(detailrow);
            detailrow.EndEdit();
        }

        /// <summary>
        /// The other sales transaction type this sale becomes (ConvertTransaction of SOManager and
        /// SBOManager does the same for orders): the type changes, and with isnextmonth the date
        /// moves one month on; the document then saves as a new one of that type.
        /// </summary>
        public void ConvertTransaction(string tranid, bool isnextmonth)
        {
            if (!sale.IsValidRow(0))
                return;
            DataRow row = sale.DataTable.Rows[0];
            row["TRAN_ID"] = tranid;
            if (isnextmonth)
                row["TRAN_DATE"] = ((DateTime)row["TRAN_DATE"]).AddMonths(1);
            row.EndEdit();
            TranId = tranid;
        }

        /// <summary>
        /// True when the sale a hotel folio line points at (its PR_KEY_ITEM) still exists in SALE.
        /// </summary>
        public static bool HtIsExists(GARRERIAMain ftsmain, object pr_key_item)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT PR_KEY FROM SALE WHERE PR_KEY=" + ftsmain.BuildParameterName("PR_KEY"));
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_item);
            object retv = ftsmain.DbMain.ExecuteScalar(cmd);
            return retv != null && retv != DBNull.Value;
        }
    }
}
