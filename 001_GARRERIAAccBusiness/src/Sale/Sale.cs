using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    /// <summary>
    /// Header row of a sales invoice (table SALE); its lines are Sale_Detail, both held by
    /// SaleManager. Written from the callers (SaleManager users in 001/002) after SO and Purchase.
    /// </summary>
    [Serializable]
    public class Sale : ObjectBase
    {
        SaleManager mSaleManager;
        string mTranId = string.Empty;

        public Sale(GARRERIAMain esoftmain, DataSet dataset, string tran_id, SaleManager saleManager) : base(esoftmain, dataset, "SALE", true)
        {
            mSaleManager = saleManager;
            TranId = tran_id;
            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIG_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORIG_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SII_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SII_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REC_PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_PR", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_VAT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PURCHASE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_OFFICE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFICATION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVER_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ATTACH_TAX", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPLACE_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPLEMENTED_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPLEMENTED_EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPOSIT_AMOUNT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CA_JOB_QTY", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_KEY", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_RELATIONSHIP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID_RECEIVE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS2", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMON_TEXT1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCEL_NOTE", DbType.String, false));
        }

        /// <summary>
        /// A new invoice gets the transaction type, the signed-in user's organization, the main
        /// currency (unless foreign currency is allowed and a currency is already set) with its
        /// rates on the transaction date, and a fresh REFERENCE_PR_KEY.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["TRAN_ID"] = TranId;
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            if (!GARRERIAMain.UseForeignCurrency || dr["CURRENCY_ID"].ToString().Trim().Length == 0)
                dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            dr["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, dr["CURRENCY_ID"].ToString(), (DateTime)dr["TRAN_DATE"]);
            dr["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)dr["TRAN_DATE"]);
            dr["REFERENCE_PR_KEY"] = Guid.NewGuid();
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Currency is required; market, warehouse and customer are checked only when filled, and
        /// the organization when several are in use. The first failing field throws.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (mSaleManager.GetDm("DM_CURRENCY").Rows.Find(dr["CURRENCY_ID"]) == null)
                    throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID");
                if (dr["MARKET_ID"].ToString().Trim() != string.Empty
                    && mSaleManager.GetDm("DM_MARKET").Rows.Find(dr["MARKET_ID"]) == null)
                    throw new GARRERIAException(null, "MSG_INVALID_MARKET_ID", TableName, "MARKET_ID");
                if (dr["WAREHOUSE_ID"].ToString().Trim() != string.Empty
                    && mSaleManager.GetDm("DM_WAREHOUSE").Rows.Find(dr["WAREHOUSE_ID"]) == null)
                    throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID");
                if (dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty
                    && !GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", dr["PR_DETAIL_ID"].ToString()))
                    throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID");
                if (GARRERIAMain.IsMultiOrganization
                    && mSaleManager.GetDm("DM_ORGANIZATION").Rows.Find(dr["ORGANIZATION_ID"]) == null)
                    throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID");
            }
        }
    }
}
