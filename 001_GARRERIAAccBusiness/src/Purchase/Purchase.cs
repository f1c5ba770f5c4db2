/*
 * Represents the header rows of purchase transactions held in the "purchase" table of a shared
 * DataSet. The constructor stores the transaction id and the PurchaseManager, then builds the
 * column list. AddNew takes a row from the base class and fills in the transaction id, currency,
 * both exchange rates, the status and the organization. CheckBusinessRules walks every row that is
 * not deleted and checks each code against lookup tables obtained from the PurchaseManager,
 * throwing on the first one that fails. The manager is shared state: it supplies the
 * DRAFT_STATUS_ON_NEW setting and the lookup tables, so it must be set before AddNew or
 * CheckBusinessRules runs.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Purchase
{
    [Serializable]
    public class Purchase : GARRERIA.Base.Classes.ObjectBase
    {
        #region Local variables

        /// <summary>
        /// Source of the DRAFT_STATUS_ON_NEW setting read in AddNew and of the dm_* lookup tables
        /// read in CheckBusinessRules; both methods dereference it without a null check.
        /// </summary>
        private PurchaseManager mPurchaseManager;
        /// <summary>
        /// Written into the tran_ID column of every row created by AddNew; rows that already exist
        /// keep their value if this changes later.
        /// </summary>
        private string mTranId = string.Empty;
        #endregion

        #region Contructor and initilization
        
        /// <summary>
        /// The base class receives the table name "purchase", and TableName later returns that name
        /// for the field lookups and exception messages; TranId and the manager are assigned before
        /// LoadFields so the object is complete when the constructor returns.
        /// </summary>
        public Purchase(GARRERIAMain esoftmain, DataSet dataset, string tran_id, PurchaseManager purchaseManager)
            : base(esoftmain, dataset, "purchase", true)
        {
            TranId = tran_id;
            mPurchaseManager = purchaseManager;
            // Builds FieldCollection once here, so the column metadata is ready before any caller
            // adds or validates rows.
            this.LoadFields();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Plain accessor over mTranId; setting it only affects rows created afterwards by AddNew.
        /// </summary>
        public string TranId
        {
            get { return this.mTranId; }
            set { this.mTranId = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces FieldCollection with a new list on every call, so calling it again rebuilds the
        /// list rather than appending duplicates; each entry comes from FieldManager for this
        /// table, a column name and a DbType, and the last argument is true only for PR_KEY.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY is the only field registered with the flag set to true; the other Guid
            // columns (REFERENCE_PR_KEY, SALE_PR_KEY, POS_SHIFT_PR_KEY) use false.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_POS", System.Data.DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REFERENCE_PR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_PR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REFERENCE_NO", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PO_TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PO_TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_SERIE", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_SERIE", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRAN_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_PURCHASE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID_ISSUE", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_PR", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_VAT", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_VAT_CREDIT", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_IMPORT_TAX", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MARKET_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", System.Data.DbType.String, false));
            // The rate columns use DbType.Currency, and AddNew fills both of them from the
            // exchange rate lookups.
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", System.Data.DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_EXTRA", System.Data.DbType.Currency, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_OFFICE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_PERSON", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_METHOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_TERM_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_DATE", System.Data.DbType.Date, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORIG_TRAN_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORIG_TRAN_NO", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VEHICLE_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS_SHIFT_PR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIPPING_METHOD_ID", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRACKING_URL", System.Data.DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_TRACKING_CODE", System.Data.DbType.String, false));
        }
        /// <summary>
        /// Starts from the row produced by the base class, overwrites or defaults the transaction
        /// fields, commits the edit and returns the row; TRAN_DATE must already hold a date at this
        /// point because both rate lookups cast it to DateTime.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow vRow = base.AddNew();
            vRow["tran_ID"] = TranId;

            // With foreign currency enabled, a currency already on the row is kept and only a
            // blank or whitespace value is replaced; for example "USD" stays, while "  " becomes
            // MainCurrency.
            if (this.GARRERIAMain.UseForeignCurrency)
            {
                if (vRow["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    vRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;                  //Currency ID
                }
            }
            else 
            {
                // Without foreign currency support, every new row is forced to the main currency,
                // whatever the base row held.
                vRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;  
            }           
            
            // The rate is looked up for the currency chosen above and the row's TRAN_DATE, so this
            // must run after the currency branch; a DBNull TRAN_DATE makes the cast throw
            // InvalidCastException.
            vRow["exchange_rate"] = ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, vRow["currency_ID"].ToString(), (DateTime)vRow["TRAN_DATE"]);  //exchange rate
            // The extra rate depends only on the transaction date, not on the currency.
            vRow["EXCHANGE_RATE_EXTRA"] = ShareBusiness.Acc.Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)vRow["TRAN_DATE"]); 
            // The setting is cast straight to bool, so a missing or non-boolean value throws here;
            // true gives DRAFT and anything else gives POSTED.
            if (((bool)(this.mPurchaseManager.GetConfigValue("DRAFT_STATUS_ON_NEW"))))
            {
                vRow["status"] = "DRAFT";                                         //status
            }
            else
            {
                vRow["status"] = "POSTED";                                        //status
            }
            
            // New rows always belong to the current user's organization, and CheckBusinessRules
            // checks this value later.
            vRow["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            // Commits pending edits on the row so the values set above count as current values.
            vRow.EndEdit();
            return vRow;
        }

        /// <summary>
        /// Runs the base checks first, then validates each row that is not deleted, field by field
        /// in a fixed order, and stops at the first failure with a GARRERIAException carrying a
        /// message key, this table name and the failing column; Rows.Find needs a primary key on
        /// each lookup table, otherwise it throws MissingPrimaryKeyException.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow vRow in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw
                // DeletedRowInaccessibleException.
                if (vRow.RowState != DataRowState.Deleted)
                {
                    // Currency is looked up with no blank test, unlike the optional codes below,
                    // so every live row must carry a currency that exists in dm_currency.
                    if (this.mPurchaseManager.GetDm("dm_currency").Rows.Find(vRow["currency_ID"]) == null)
                    {
                        throw new GARRERIAException(
                            null,
                            "MSG_INVALID_CURRENCY_ID",
                            this.TableName,
                            "CURRENCY_ID",
                            0);
                    }
                    // Optional code: an empty or all-space value skips the lookup, while any other
                    // value must exist in dm_warehouse; for example "WH9" with no matching key
                    // throws MSG_INVALID_WAREHOUSE_ID.
                    if (vRow["Warehouse_ID"].ToString().Trim() != string.Empty)
                        if (this.mPurchaseManager.GetDm("dm_warehouse").Rows.Find(vRow["Warehouse_ID"]) == null)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_WAREHOUSE_ID",
                                this.TableName,
                                "WAREHOUSE_ID",
                                0);
                        }
                    // Same optional-code rule as the warehouse, checked against dm_VAT_PURCHASE.
                    if (vRow["VAT_PURCHASE_ID"].ToString().Trim() != string.Empty)
                        if (this.mPurchaseManager.GetDm("dm_VAT_PURCHASE").Rows.Find(vRow["VAT_PURCHASE_ID"]) == null)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_VAT_PURCHASE_ID",
                                this.TableName,
                                "VAT_PURCHASE_ID",
                                0);
                        }
                    // Same optional-code rule, checked against dm_MARKET.
                    if (vRow["MARKET_ID"].ToString().Trim() != string.Empty)
                        if (this.mPurchaseManager.GetDm("dm_MARKET").Rows.Find(vRow["MARKET_ID"]) == null)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_MARKET_ID",
                                this.TableName,
                                "MARKET_ID",
                                0);
                        }
                    // Same optional-code rule, checked against dm_ITEM_OP.
                    if (vRow["ITEM_OP_ID"].ToString().Trim() != string.Empty)
                        if (this.mPurchaseManager.GetDm("dm_ITEM_OP").Rows.Find(vRow["ITEM_OP_ID"]) == null)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_ITEM_OP_ID",
                                this.TableName,
                                "ITEM_OP_ID",
                                0);
                        }
                    // Same optional-code rule, checked against DM_ITEM_SOURCE.
                    if (vRow["ITEM_SOURCE_ID"].ToString().Trim() != string.Empty)
                        if (this.mPurchaseManager.GetDm("DM_ITEM_SOURCE").Rows.Find(vRow["ITEM_SOURCE_ID"]) == null)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_ITEM_SOURCE_ID",
                                this.TableName,
                                "ITEM_SOURCE_ID",
                                0);
                        }
                    if (vRow["PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                    {
                        // PR_DETAIL_ID is not checked against a manager lookup table but through
                        // TableManager.IsValidID on DM_PR_DETAIL with the always-true filter
                        // "1=1".
                        if (!(this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", vRow["PR_DETAIL_ID"].ToString()))) {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_PR_DETAIL_ID",
                                this.TableName,
                                "PR_DETAIL_ID",
                                0);
                        }
                    }

                    // An organization that is not found is an error only in multi-organization
                    // mode; in single-organization mode the failed lookup is ignored.
                    if (this.mPurchaseManager.GetDm("DM_ORGANIZATION").Rows.Find(vRow["ORGANIZATION_ID"]) == null)
                    {
                        if (this.GARRERIAMain.IsMultiOrganization)
                        {
                            throw new GARRERIAException(
                                null,
                                "MSG_INVALID_ORGANIZATION_ID",
                                this.TableName,
                                "ORGANIZATION_ID",
                                0);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
