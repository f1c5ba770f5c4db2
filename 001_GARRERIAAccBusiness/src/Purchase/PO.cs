/*
 * Represents the purchase order header rows of the "po" table. The constructor keeps the manager
 * and transaction id, then builds the field list. AddNew stamps each new row with that id, a
 * currency, exchange rates for the row's transaction date, the user's organization and a
 * pending-approval status. CheckBusinessRules walks every row that is not deleted and checks its
 * codes against lookup tables, most of them fetched through the manager. It throws on the first
 * bad code it finds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;



namespace GARRERIA.AccBusiness.Purchase
{
	[Serializable]
	public class PO : GARRERIA.Base.Classes.ObjectBase
	{
		private string mTranId = String.Empty;

		/// <summary>
		/// Shared lookup source: CheckBusinessRules reads catalog tables through it, so it must be
		/// non-null before validation runs.
		/// </summary>
		private POManager mPOManager;

		public PO(GARRERIA.Base.Systems.GARRERIAMain esoftmain,  System.Data.DataSet dataset, string tran_id, POManager poManager)
			: base( esoftmain, dataset,  "po", true )
		{
			mPOManager = poManager;
			// TranId is assigned before LoadFields, and AddNew later copies it into each new row.
			this.TranId = tran_id;
            this.LoadFields();
		}

		public string TranId
		{
			get { return mTranId;}
			set { mTranId = value;}
		}

        public override void LoadFields()
        {
            // A fresh list replaces any earlier one, so calling LoadFields again does not
            // duplicate entries. PR_KEY is the only field passed the extra true argument.
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGANIZATION_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_NO", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RELEASE_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WAREHOUSE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PO_CLASS_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_SOURCE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MARKET_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_OP_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENCY_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_DETAIL_NAME", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTACT_PERSON", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADDRESS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX_FILE_NUMBER", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_METHOD_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_TERM_ID", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "COMMENTS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", DbType.String));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ONCE", DbType.Boolean));
        }

        public override System.Data.DataRow AddNew()
		{
			// The base row must already hold a TRAN_DATE value, because the rate lookups below
			// cast it straight to DateTime and a DBNull there would throw.
			System.Data.DataRow dr = base.AddNew();
			dr["tran_ID"] = this.TranId;

			// Set các giá trị mặc định
			if(this.GARRERIAMain.UseForeignCurrency)
			{
				// With foreign currency on, a currency already on the row is kept and only a blank
				// or whitespace one falls back to the main currency. With it off, the main
				// currency is always forced.
				if(dr["CURRENCY_ID"].ToString().Trim().Length == 0 )
					dr["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
			}
			else
				dr["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;

            // The rate is looked up only after the currency is settled, so it matches the currency
            // actually stored on the row.
            dr["exchange_rate"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, dr["currency_ID"].ToString(), (DateTime)dr["TRAN_DATE"]);
            // The extra rate depends only on the transaction date, not on the currency.
            dr["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(this.GARRERIAMain, (DateTime)dr["TRAN_DATE"]);
            dr["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
            // Every new order starts as pending approval.
            dr["STATUS"] = POStatus.PENDING_APPROVAL; ;
			// Commits the edits made to the row.
			dr.EndEdit();
			return dr;

		}

		/// <summary>
		/// Base rules run first, so their failures are raised before any lookup check here.
		/// </summary>
		public override void CheckBusinessRules() 
		{
			base.CheckBusinessRules();

			// Kiểm tra lại CurrencyID
			foreach(System.Data.DataRow dr in this.DataTable.Rows)
			{
				// Values of a deleted row cannot be read, so such rows are skipped rather than
				// validated.
				if(dr.RowState == System.Data.DataRowState.Deleted)continue;

                // Currency is required: a blank value finds no catalog row and fails, unlike the
                // optional codes below.
                if (mPOManager.GetDm("dm_currency").Rows.Find(dr["currency_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", this.TableName, "CURRENCY_ID",0);

				// The optional codes are checked only when they are non-blank after trimming, so
				// an empty warehouse passes but " W9 " must exist in the catalog.
				if(dr["Warehouse_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_warehouse").Rows.Find(dr["Warehouse_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", this.TableName, "WAREHOUSE_ID",0);

				if(dr["PO_CLASS_ID"].ToString().Trim() != String.Empty && mPOManager.GetDm("dm_PO_CLASS").Rows.Find(dr["PO_CLASS_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PO_CLASS_ID", this.TableName, "PO_CLASS_ID",0);

				if(dr["MARKET_ID"].ToString().Trim() != String.Empty  && mPOManager.GetDm("dm_MARKET").Rows.Find(dr["MARKET_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_MARKET_ID", this.TableName, "MARKET_ID",0);

				if(dr["ITEM_OP_ID"].ToString().Trim() != String.Empty  && mPOManager.GetDm("dm_ITEM_OP").Rows.Find(dr["ITEM_OP_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", this.TableName, "ITEM_OP_ID",0);

				if(dr["ITEM_SOURCE_ID"].ToString().Trim() != String.Empty  && mPOManager.GetDm("DM_ITEM_SOURCE").Rows.Find(dr["ITEM_SOURCE_ID"]) == null)
					throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", this.TableName, "ITEM_SOURCE_ID",0);

                // Unlike the other codes, this one is checked through TableManager.IsValidID
                // against DM_PR_DETAIL with a "1=1" filter, not through the manager's lookup
                // tables.
                if (dr["PR_DETAIL_ID"].ToString().Trim() != String.Empty
                    && !GARRERIAMain.TableManager.IsValidID(null,"DM_PR_DETAIL","1=1",dr["PR_DETAIL_ID"].ToString()))
                    throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", this.TableName, "PR_DETAIL_ID", 0);

                // The organization lookup runs before the multi-organization flag is tested, but a
                // missing organization only throws when multi-organization is on.
                if (mPOManager.GetDm("DM_ORGANIZATION").Rows.Find(dr["ORGANIZATION_ID"]) == null && this.GARRERIAMain.IsMultiOrganization)
                    throw new GARRERIA.Base.Systems.GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", this.TableName, "ORGANIZATION_ID", 0);
            }
        }

	}
}
