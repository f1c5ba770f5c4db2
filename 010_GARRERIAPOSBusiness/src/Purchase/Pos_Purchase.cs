/*
 * Holds the header row of a POS purchase in the "pos_purchase" table of the shared DataSet. The
 * base constructor runs first and is given that table name. The constructor then keeps the
 * manager, stores the transaction id and builds the column list. AddNew creates a row only while
 * the current user has an open POS shift, and fills in currency, exchange rate, shift,
 * organization and employee. CheckBusinessRules looks up each coded column of every live row in
 * reference tables, most of them obtained through the manager's GetDm.
 */
namespace GARRERIA.POSBusiness.Purchase
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	using GARRERIA.Global;
	using GARRERIA.ShareBusiness.Acc ;

	[Serializable()]
	public class Pos_Purchase : ObjectBase
	{
		/// <summary>
		/// Source of the cached reference tables (dm_currency, dm_warehouse and the others) that
		/// CheckBusinessRules searches. It must be non-null before any rules check runs.
		/// </summary>
		private Pos_PurchaseManager mPos_PurchaseManager;
        private string mTranId = string.Empty ;
		/// <summary>
		/// The base constructor runs before the manager field is set. Any base logic that reaches
		/// CheckBusinessRules during construction would therefore see a null manager.
		/// </summary>
		public Pos_Purchase(GARRERIAMain esoftmain, DataSet dataset, string tran_id, Pos_PurchaseManager pos_PurchaseManager)
            : base(esoftmain, dataset, "pos_purchase", true)
		{
			this.mPos_PurchaseManager = pos_PurchaseManager ;
            this.TranId = tran_id;
            // LoadFields runs after TranId is stored, so the column list exists before any AddNew.
            LoadFields();

		}

        public string TranId
        {
            get { return mTranId; }
            set { mTranId = value; }
        }
	
		/// <summary>
		/// Replaces the column list with a fresh one on each call, so calling it twice does not
		/// duplicate entries. PR_KEY is the only column passed true as the last argument; every
		/// other column is passed false. The DbType gives each column's storage type: EXCHANGE_RATE
		/// is Currency, the three date columns are Date, and TRAN_HOUR and TRAN_MINUTE are Int32.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", DbType.Date, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REC_PR_DETAIL_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_HOUR", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_MINUTE", DbType.Int32, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PURCHASE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID_ISSUE", DbType.String, false));		
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_OFFICE_ID", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_ID", DbType.String, false));
		}

        public override DataRow AddNew()
        {
            // The shift is checked before base.AddNew, so a missing shift throws without leaving a
            // half-filled row in the table.
            if (GARRERIAMain.UserInfo.POSShiftKey  == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            DataRow dr = base.AddNew();
            // Ties the new row to the transaction type this object was built for.
            dr["tran_ID"] = this .TranId ;
            // With foreign currency enabled, a currency already present in the new row (for
            // example a default value) is kept, and the main currency is used only when that value
            // is blank. With foreign currency disabled, the main currency is always forced.
            if (GARRERIAMain.UseForeignCurrency)
            {
                
                if (dr["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                dr["CURRENCY_ID"] = GARRERIAMain.MainCurrency;
            }
            // Looks up the rate for the row's currency at its TRAN_DATE. The cast requires
            // TRAN_DATE to already hold a DateTime after base.AddNew; a DBNull there throws
            // InvalidCastException.
            dr["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, dr["currency_ID"].ToString(), (System.DateTime)dr["TRAN_DATE"]);
            // Stamps the row with the current user's shift, organization and employee, in the same
            // way for every new purchase.
            dr["POS_SHIFT_PR_KEY"] = GARRERIAMain.UserInfo.POSShiftKey;
            dr["ORGANIZATION_ID"] = GARRERIAMain.UserInfo.OrganizationID;
            dr["EMPLOYEE_ID"] = GARRERIAMain.UserInfo.EmployeeId;
            return  dr;
        }

        /// <summary>
        /// Runs the base checks first, then checks each row and stops at the first failure with a
        /// message key and column name. Deleted rows are skipped because reading fields of a
        /// deleted DataRow throws.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    // Currency has no blank test, so an empty CURRENCY_ID passes only if the
                    // lookup table holds that key. Rows.Find needs dm_currency to have a primary
                    // key.
                    if (mPos_PurchaseManager.GetDm("dm_currency").Rows.Find(dr["currency_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);
                    }

                    // Optional codes follow one pattern: a blank or whitespace value passes, and a
                    // non-blank value must exist in its reference table. For example, WAREHOUSE_ID
                    // "  " passes, while an unknown code such as "X1" throws
                    // MSG_INVALID_WAREHOUSE_ID.
                    if (dr["Warehouse_ID"].ToString().Trim() != String.Empty && mPos_PurchaseManager.GetDm("dm_warehouse").Rows.Find(dr["Warehouse_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", 0);
                    }

                    if (dr["VAT_PURCHASE_ID"].ToString().Trim() != String.Empty && mPos_PurchaseManager.GetDm("dm_VAT_PURCHASE").Rows.Find(dr["VAT_PURCHASE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_PURCHASE_ID", TableName, "VAT_PURCHASE_ID", 0);
                    }

                    if (dr["ITEM_OP_ID"].ToString().Trim() != String.Empty && mPos_PurchaseManager.GetDm("DM_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", TableName, "ITEM_OP_ID", 0);
                    }

                    if (dr["ITEM_SOURCE_ID"].ToString().Trim() != String.Empty && mPos_PurchaseManager.GetDm("DM_ITEM_SOURCE").Rows.Find(dr["ITEM_SOURCE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", TableName, "ITEM_SOURCE_ID", 0);
                    }

                    // Unlike the other checks, PR_DETAIL_ID is validated through
                    // TableManager.IsValidID against DM_PR_DETAIL with the condition "1=1", not
                    // against a table cached by the manager.
                    if (dr["PR_DETAIL_ID"].ToString().Trim() != String.Empty && !GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1", dr["PR_DETAIL_ID"].ToString()))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);
                    }

                    // The organization lookup always runs, but the error is raised only when
                    // multi-organization mode is on. In single-organization mode any
                    // ORGANIZATION_ID is accepted.
                    if (mPos_PurchaseManager.GetDm("DM_ORGANIZATION").Rows.Find(dr["ORGANIZATION_ID"]) == null && GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                    }

                    if (dr["TAX_OFFICE_ID"].ToString().Trim() != String.Empty && mPos_PurchaseManager.GetDm("DM_TAX_OFFICE").Rows.Find(dr["TAX_OFFICE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_TAX_OFFICE_ID", TableName, "TAX_OFFICE_ID", 0);
                    }

                }
            }
        }
	}
}
