/*
 * Wraps the "SO" table of a DataSet as a business object built on ObjectBase. The constructor
 * stores the manager and the transaction id, then registers each column's metadata through
 * LoadFields. AddNew fills a new row with defaults: transaction id, currency, exchange rates for
 * the transaction date, a starting status chosen by transaction id, organization, a flag and a
 * fresh reference key. CheckBusinessRules checks each non-deleted row's lookup ids against tables
 * supplied by the SOManager, or against TableManager, and throws a GARRERIAException naming the
 * message key and column on the first failure.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

using GARRERIA.ShareBusiness.Acc;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public class SO : ObjectBase
    {
        #region property and field
        /// <summary>
        /// Supplies the lookup tables (GetDm) that CheckBusinessRules searches; it is only assigned
        /// in the constructor, so validation depends on a non-null manager being passed in.
        /// </summary>
        SOManager mSOManager;
        /// <summary>
        /// Starts empty; AddNew copies it into TRAN_ID of every new row and uses it to pick the
        /// starting STATUS.
        /// </summary>
        string mTranId = string.Empty;
        #endregion

        /// <summary>
        /// The manager and TranId are assigned before LoadFields runs, so both are ready by the
        /// time rows are added or checked.
        /// </summary>
        public SO(GARRERIAMain esoftmain, DataSet dataset, string tran_id, SOManager soManager) : base(esoftmain, dataset, "SO", true)
        {
            mSOManager = soManager;
            TranId = tran_id;            

            LoadFields();
        }

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }

        /// <summary>
        /// Rebuilds the list from scratch on each call, so calling it twice replaces the metadata
        /// rather than duplicating it; PR_KEY is the only field registered with true as the last
        /// argument.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_PR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVER_ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SBO_TRAN_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_OVER_CREDIT_LIMIT", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELEASE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DRIVER_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVER_ID", DbType.String, false));

            // IS_ONCE is registered as Boolean, and AddNew stores 1 into it for every new row.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ONCE", DbType.Boolean, false));
        }

        /// <summary>
        /// Takes the row produced by the base class and then overwrites or fills the sale-order
        /// specific columns before committing.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["TRAN_ID"] = TranId;

            //Currency
            if (GARRERIAMain.UseForeignCurrency)
            {
                // In foreign-currency mode a currency already on the row is kept; a blank or
                // whitespace-only value, such as " ", trims to length 0 and falls back to the main
                // currency.
                if (dr["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                // Without foreign currency support the row is always forced to the main currency,
                // whatever the base row held.
                dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }

            // This runs after CURRENCY_ID is settled because the rate depends on it; the cast
            // requires TRAN_DATE to already hold a DateTime, and a DBNull there would throw
            // InvalidCastException.
            dr["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, dr["CURRENCY_ID"].ToString(), (DateTime)dr["TRAN_DATE"]);
            // The extra rate is looked up by transaction date alone, independent of the row's
            // currency.
            dr["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)dr["TRAN_DATE"]);

            // Sale-instruction transactions start as approved; every other transaction id starts
            // pending approval.
            if (TranId == TranIDType.SaleInstruction)
                dr["STATUS"] = SOStatus.APPROVED;
            else
                dr["STATUS"] = SOStatus.PENDING_APPROVAL;

            // A new row always takes the organization of the current user.
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;

            dr["IS_ONCE"] = 1;

            // Each new row gets its own fresh Guid as REFERENCE_PR_KEY.
            dr["REFERENCE_PR_KEY"] = Guid.NewGuid();

            // Commits the edits made above to the row.
            dr.EndEdit();

            return dr;
        }

        /// <summary>
        /// Runs the base checks first, then walks every row and stops at the first invalid one.
        /// Currency and organization are always looked up. The organization check only fails when
        /// IsMultiOrganization is on. Market, detail and deliver organization are checked only when
        /// they are non-blank.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            //Check available Dm_Currency
            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current field values would throw
                // DeletedRowInaccessibleException.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // Rows.Find searches by the lookup table's primary key, so DM_CURRENCY must
                    // have one defined; unlike market, a missing or blank currency is always
                    // rejected.
                    if (mSOManager.GetDm("DM_CURRENCY").Rows.Find(dr["CURRENCY_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID");

                    //Check valid Dm_Market
                    if (dr["MARKET_ID"].ToString().Trim() != string.Empty
                        && mSOManager.GetDm("DM_MARKET").Rows.Find(dr["MARKET_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_MARKET_ID", TableName, "MARKET_ID");

                    //Check valid DM_PR_DETAIL
                    if (dr["PR_DETAIL_ID"].ToString().Trim() != string.Empty)
                    {
                        // The detail id is checked through TableManager against DM_PR_DETAIL with
                        // the condition "1=1", rather than through a table cached by the manager.
                        if (!GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", dr["PR_DETAIL_ID"].ToString()))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID");
                        }
                    }


                    //Check available Dm_Organization mutil organization
                    if (mSOManager.GetDm("DM_ORGANIZATION").Rows.Find(dr["ORGANIZATION_ID"]) == null
                        && GARRERIAMain.IsMultiOrganization)
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID");

                    //Check available Dm_Organization deliver organization
                    if (dr["DELIVER_ORGANIZATION_ID"].ToString().Trim() != string.Empty
                        && mSOManager.GetDm("DM_ORGANIZATION").Rows.Find(dr["DELIVER_ORGANIZATION_ID"]) == null)
                        throw new GARRERIAException(null, "MSG_INVALID_DELIVER_ORGANIZATION_ID", TableName, "DELIVER_ORGANIZATION_ID");



                }

            }

        }
    }
}
