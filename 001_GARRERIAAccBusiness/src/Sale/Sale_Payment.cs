/*
 * Manages the rows that link one payment transaction to the documents it settles for an account:
 * sales, POS sales, voucher lines and opening balances. It sits on top of the ObjectBase table
 * handling. The constructor stores the payment id, payment key and account, then runs LoadFields
 * and LoadData; every LoadData query and AddNew read those three values, and SetParameters can
 * change the id and key afterwards. LoadData reads the rows already saved for the payment and
 * joins the source documents for display. GetUnpaidSale appends candidate rows: it stacks debit
 * totals and negated earlier payments in a temporary table, groups them into net amounts and sets
 * exchange rates into the payment currency. The PR_PAYMENT_DETAIL setting makes both paths work
 * per ledger line instead of per document, EndEdit gives keyless rows a fresh Guid, and
 * DeleteUnpaidData drops rows that carry no payment.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
	/// <summary>
	/// Business object for the sale_payment table. Each row ties one payment transaction,
	/// identified by TRAN_ID and PR_KEY_PAYMENT, to one source record through FR_KEY, with payment
	/// and adjustment amounts next to display columns copied from that source. The base is built
	/// with the table name "sale_payment" and false, and it keeps the rows in the DataTable of the
	/// DataSet passed to the constructor, so other objects sharing that DataSet see the same
	/// tables.
	/// </summary>
	public class Sale_Payment : ObjectBase
	{
					
		#region Private Variables
		/// <summary>
		/// Payment transaction id. It is written into TRAN_ID by AddNew and bound as the TRAN_ID
		/// parameter of every LoadData query. LoadData uses the schema-only query when this holds
		/// string.Empty and the joined queries otherwise.
		/// </summary>
		private string mTran_Id;
		/// <summary>
		/// Key of the payment document. AddNew writes it into PR_KEY_PAYMENT, and LoadData binds it
		/// as PR_KEY_PAYMENT. It keeps the default Guid when the constructor receives a null key.
		/// </summary>
		private Guid mTran_Pr_Key;
        /// <summary>
        /// Account that the LoadData queries match against the ledger or balance view ACCOUNT_ID; a
        /// null value is bound as an empty string. The GetUnpaidSale methods take their account as
        /// an argument and do not read this field.
        /// </summary>
        private string mAccount_Id;
   
	
		#endregion
		
		#region Constructor
		
        /// <summary>
        /// Builds the object around an existing DataSet and loads the rows already stored for the
        /// given payment. tran_pr_key is typed object so callers can pass null; a non-null value
        /// must be a boxed Guid, or the cast below throws InvalidCastException.
        /// </summary>
        public Sale_Payment(GARRERIAMain ftsmain, DataSet dataset, string tran_id, object tran_pr_key, string accountid)
			: base(ftsmain, dataset,"sale_payment", false)
		{
			mTran_Id = tran_id;
			// Set before LoadData runs, because LoadData binds Account_ID as its ACCOUNT_ID
			// parameter in every non-empty query.
			Account_ID = accountid;
			// With a null key the field keeps its default Guid, and that value is what AddNew and
			// LoadData then use.
			if(tran_pr_key != null)
			{
				mTran_Pr_Key = (System.Guid) tran_pr_key;
			}
			// Order matters here: the field collection is built before LoadData, and LoadData runs
			// last so that all three identifying fields are already set when its queries are
			// bound.
			LoadFields();	
			LoadData();
		}
		
		#endregion

        #region Properties

        /// <summary>
        /// LoadData reads this through the ACCOUNT_ID parameter. Changing it affects only later
        /// calls to LoadData; rows already in DataTable stay as they are.
        /// </summary>
        public string Account_ID
        {
            get { return mAccount_Id; }
            set { mAccount_Id = value; }
        }

        #endregion

		#region Class Methods

        /// <summary>
        /// Retargets the object at another payment without reloading. Only later AddNew and
        /// LoadData calls see the new id and key; rows already in DataTable keep their TRAN_ID and
        /// PR_KEY_PAYMENT. The cast unboxes tran_pr_key to Guid, so a null argument throws
        /// NullReferenceException and any other boxed type throws InvalidCastException. The
        /// LogError calls write an entry before, between and after the two assignments.
        /// </summary>
        public void SetParameters(string tran_id, object tran_pr_key)
        {
            GARRERIAMain.ExceptionManager.LogError("6");
            mTran_Id = tran_id;
            GARRERIAMain.ExceptionManager.LogError("7");
            mTran_Pr_Key = (System.Guid)tran_pr_key;
            GARRERIAMain.ExceptionManager.LogError("8");
        }
        
		///<summary>
		///Load field collection of this object business for authorization
		///</summary> 
		public override void LoadFields()
		{
			// A new list is built on every call, so running LoadFields again replaces the
			// registration instead of adding duplicate entries. Each entry is whatever the field
			// manager returns for this table, column name and DbType; only PR_KEY is passed the
			// extra true argument.
			this.FieldCollection =  new List<FieldInfo>();
			
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_PAYMENT", DbType.Guid));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TRAN_ID", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCHANGE_RATE", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_AMOUNT", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_AMOUNT_ORIG", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_AMOUNT_EXTRA", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_AMOUNT_EQUIVALENT", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADJUSTED_AMOUNT", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ADJUSTED_AMOUNT_EXTRA", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_TRAN_ID", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_TRAN_NO", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_TRAN_DATE", DbType.Date));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_VAT_TRAN_NO", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_PAYMENT_DATE", DbType.Date));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_CURRENCY_ID", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_ITEM_ID", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_EXCHANGE_RATE", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_EXCHANGE_RATE_EXTRA", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_DESCRIPTION", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_JOB_ID", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_AMOUNT", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_AMOUNT_ORIG", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALE_AMOUNT_EXTRA", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_BALANCE", DbType.Boolean));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TT", DbType.Boolean));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACCOUNT_ID_CONTRA", DbType.String));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMAIN_AMOUNT", DbType.Currency));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMAIN_AMOUNT_ORIG", DbType.Currency));
			// Every name in this list is a column that the load queries build from joined SALE,
			// POS_SALE, VOUCHER, LEDGER, LEDGER_PAYMENT or balance view data, or the TT column
			// added after loading, so none of them is one of sale_payment's own columns.
			// SALE_ITEM_ID and ACCOUNT_ID_CONTRA are not listed, and LoadData reads them through
			// the sale_payment.* selection, as its GROUP BY on SALE_PAYMENT.SALE_ITEM_ID and
			// SALE_PAYMENT.ACCOUNT_ID_CONTRA shows.
			base.ExcludedFieldList = "SALE_TRAN_ID,SALE_TRAN_NO,SALE_TRAN_DATE,SALE_PAYMENT_DATE,SALE_VAT_TRAN_NO,SALE_CURRENCY_ID,SALE_EXCHANGE_RATE,SALE_EXCHANGE_RATE_EXTRA,SALE_AMOUNT,SALE_AMOUNT_ORIG,SALE_AMOUNT_EXTRA,TT,SALE_DESCRIPTION,SALE_JOB_ID,REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG"; 
		}
		
		///<summary>
		///Add new data row
		///</summary>
		public override DataRow AddNew()
		{
			// The base creates the row. This method then links it to the current payment, so the
			// constructor or SetParameters must already have set mTran_Id and mTran_Pr_Key for the
			// intended payment. Otherwise the new row points at the previous payment, or at the
			// default Guid.
			DataRow dr = base.AddNew();
			
			dr["tran_id"] = mTran_Id;
			dr["pr_key_payment"] = mTran_Pr_Key;
			
			// Commits the two assignments on the new row before it is returned to the caller.
			dr.EndEdit();
			return dr;	
		}
		
		///<summary>
		///Check all business rule  before update data to database
		///</summary>
		public override void CheckBusinessRules()
		{
			// Payment rows add no checks of their own; only the base rules apply.
			base.CheckBusinessRules();
		}
		
		///<summary>
		///Load empty data
		///</summary>
		public override void LoadEmptyData()
		{
			// TT is rebuilt after each load. Removing an existing TT column first keeps the later
			// Columns.Add from throwing DuplicateNameException when this method or LoadData runs a
			// second time on the same table.
			if(DataTable != null && DataTable.Columns.IndexOf("TT") >= 0)
			{                            
				DataTable.Columns.Remove("TT");
			}
            // WHERE 1=0 returns no rows, so this query only fixes the column shape: all
            // sale_payment columns, the SALE_* display columns and the REMAIN_* columns, under the
            // same aliases that LoadData's real queries produce. The REMAIN_* columns come from
            // SUM(LEDGER.AMOUNT_EXTRA*0), which reads no data because no row qualifies.
            string sql = "select " + TableNameOrig + ".*, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID,SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID,SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA,SUM(LEDGER.AMOUNT_EXTRA*0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA*0) AS REMAIN_AMOUNT_ORIG "
				+ " from SALE , SALE_DETAIL, SALE_PAYMENT, LEDGER WHERE  1=0 "
                + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,SALE.TRAN_ID,SALE.TRAN_NO,SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA,  SALE.TRAN_DATE,SALE.PAYMENT_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";
			
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);	
			GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
			
			// Loading through the base puts the result into this object's DataTable rather than
			// into a separate table.
			base.LoadDataByCommand(cmd);

			// TT is added on the client as an Int16 column with default 1, so rows already loaded
			// and rows added later both read 1 until they are changed. It is also listed in
			// ExcludedFieldList.
			DataColumn colTT = new DataColumn("TT", System.Type.GetType("System.Int16"));
            colTT.DefaultValue = 1;
            DataTable.Columns.Add(colTT);

			foreach(DataRow dr in DataTable.Rows)
			{
                // For a sale in the main currency, the original-currency amount is overwritten
                // with the main-currency amount so the two agree. For example, a main-currency
                // sale with SALE_AMOUNT 500 shows SALE_AMOUNT_ORIG 500 whatever the ledger held.
                // Trim removes surrounding white space before the comparison, so a padded currency
                // id still matches.
                if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
				{
					dr["sale_amount_orig"] = dr["SALE_AMOUNT"];
				}
			}

			// Marks the rows Unchanged, so the currency copy above does not remain as a pending
			// row edit.
			DataTable.AcceptChanges();
		}
		
		#region Load Data
        
		///<summary>
		///Load data by sale id
		///</summary>
		public override void LoadData()
		{
			// Same removal as in LoadEmptyData. It is needed because this method adds TT again at
			// its end, and Columns.Add rejects a duplicate name.
			if(DataTable != null && DataTable.Columns.IndexOf("TT") >= 0)
			{ DataTable.Columns.Remove("TT"); }

            // Only string.Empty selects the schema-only query, which returns no rows. Any other
            // value, including null, goes to the else branch and loads the rows stored for this
            // payment.
            if (mTran_Id == string.Empty)
            {
                // Same empty-shape query as LoadEmptyData. It gives DataTable the full set of
                // columns while holding no rows, for example before a payment id has been
                // assigned.
                string sql = "select " + TableNameOrig + ".*, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID,SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID,SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG "
                    + " from SALE , SALE_DETAIL, SALE_PAYMENT, LEDGER WHERE  1=0 "
                    + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,SALE.TRAN_ID,SALE.TRAN_NO,SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA,  SALE.TRAN_DATE,SALE.PAYMENT_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                base.LoadDataByCommand(cmd);
            }
            else
            {
                string sql;
                DbCommand cmd;
                // PR_PAYMENT_DETAIL chooses the layout. When it is true, FR_KEY points at
                // individual LEDGER_PAYMENT lines through PR_KEY_DETAIL; when it is false, FR_KEY
                // points at whole SALE, POS_SALE, VOUCHER_DETAIL or balance view records. The
                // setting is unboxed to bool, so a null or non-boolean value throws. GetUnpaidSale
                // reads the same setting, so candidate rows carry the kind of key this method
                // later joins on.
                if ((bool)(GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL")))
                {
                    // Current-year rows. Each sale_payment row joins the LEDGER_PAYMENT line whose
                    // PR_KEY_DETAIL equals its FR_KEY, restricted to this account, payment id and
                    // payment key, debit side only, with TRAN_DATE from DayStartOfCurrentYear
                    // through DayEndOfCurrentYear inclusive. There is no GROUP BY, so one output
                    // row comes out for each matching pair of payment row and ledger line. That
                    // line's description and job id fill SALE_DESCRIPTION and SALE_JOB_ID.
                    sql = "select " + TableNameOrig + ".*, LEDGER_PAYMENT.TRAN_ID AS SALE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS SALE_TRAN_NO, LEDGER_PAYMENT.TRAN_DATE AS SALE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS SALE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, LEDGER_PAYMENT.CURRENCY_ID AS SALE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, LEDGER_PAYMENT.DESCRIPTION AS SALE_DESCRIPTION, LEDGER_PAYMENT.JOB_ID AS SALE_JOB_ID, LEDGER_PAYMENT.AMOUNT AS SALE_AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG AS SALE_AMOUNT_ORIG,LEDGER_PAYMENT.AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT,LEDGER_PAYMENT.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT_ORIG "
                        + " from SALE_PAYMENT, LEDGER_PAYMENT WHERE "
                        + " SALE_PAYMENT.FR_KEY=LEDGER_PAYMENT.PR_KEY_DETAIL  AND LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'DEB'  AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // A null Account_ID is bound as an empty string instead of null, and then
                    // matches only ledger rows whose ACCOUNT_ID is empty.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    // The first result set goes through the base load. The balance query below is
                    // loaded into the same DataSet table afterwards.
                    base.LoadDataByCommand(cmd);


                    // Rows that settle opening balances. The join is the same but against
                    // PAYMENT_BALANCE_VIEW, keeping debit rows whose BALANCE_DATE lies after one
                    // year before DayStartOfCurrentYear and at or before DayStartOfCurrentYear. If
                    // the year starts on day S, a balance dated S is included, while one dated
                    // exactly S minus one year is not.
                    sql = "select " + TableNameOrig + ".*, PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS SALE_DESCRIPTION, PAYMENT_BALANCE_VIEW.JOB_ID AS SALE_JOB_ID, PAYMENT_BALANCE_VIEW.AMOUNT AS SALE_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG AS SALE_AMOUNT_ORIG,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA, PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT_ORIG "
                        + " from SALE_PAYMENT, PAYMENT_BALANCE_VIEW WHERE "
                        + " SALE_PAYMENT.FR_KEY=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL  AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'DEB'  AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    // LoadDataSet writes into the DataSet table named TableName, the same table
                    // the first query filled, so the loop below walks the rows of both queries.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                    foreach (DataRow drbalance in DataSet.Tables[TableName].Rows)
                    {
                        // The remaining amounts are computed here because both queries return
                        // zeros for them. REMAIN_AMOUNT = SALE_AMOUNT + ADJUSTED_AMOUNT -
                        // PAYMENT_AMOUNT, so a line of 1000 with 20 adjusted and 300 paid gives
                        // 720. REMAIN_AMOUNT_ORIG = SALE_AMOUNT_ORIG - PAYMENT_AMOUNT_EQUIVALENT,
                        // so 50 original with 15 equivalent gives 35. The decimal casts throw
                        // InvalidCastException if any of these columns is DBNull.
                        drbalance["REMAIN_AMOUNT"] = (decimal)drbalance["SALE_AMOUNT"] + (decimal)drbalance["ADJUSTED_AMOUNT"] - (decimal)drbalance["PAYMENT_AMOUNT"];
                        drbalance["REMAIN_AMOUNT_ORIG"] = (decimal)drbalance["SALE_AMOUNT_ORIG"] - (decimal)drbalance["PAYMENT_AMOUNT_EQUIVALENT"];
                    }
                    // Accepting here keeps the computed remaining amounts from appearing as row
                    // edits. The AcceptChanges at the end of the method runs again after the
                    // currency copy.
                    DataSet.Tables[TableName].AcceptChanges();
                }
                else
                {
                    //Load sale
                    sql = "select " + TableNameOrig + ".*, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID,SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG "
                        + " from SALE , SALE_DETAIL, SALE_PAYMENT, LEDGER WHERE "
                        + " SALE.PR_KEY=SALE_DETAIL.FR_KEY AND SALE.PR_KEY=SALE_PAYMENT.FR_KEY "
                        + " AND SALE.TRAN_ID=LEDGER.TRAN_ID AND SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL  AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND LEDGER.DEBIT_CREDIT = 'DEB'  AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear)
                        + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,SALE.TRAN_ID,SALE.TRAN_NO,SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA, SALE.TRAN_DATE, SALE.PAYMENT_DATE,SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";

                    // Direct sales. These are sale_payment rows whose FR_KEY is a SALE key, with
                    // SALE_AMOUNT summed over this account's current-year debit ledger lines for
                    // that sale's detail lines. The GROUP BY lists every sale_payment column and
                    // the sale header fields, so each payment row gives one output row with its
                    // ledger amounts totalled. For example, a sale whose detail lines post 600 and
                    // 400 yields SALE_AMOUNT 1000.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    // This branch fills four result sets in turn: direct sales through the base
                    // load, then POS sales, opening balances and vouchers, each added into the
                    // same table with LoadDataSet.
                    base.LoadDataByCommand(cmd);

                    // POS sales, built like the SALE query on POS_SALE and POS_SALE_DETAIL. The
                    // query supplies the constant 1 for SALE_EXCHANGE_RATE_EXTRA instead of a
                    // table column and leaves it out of the GROUP BY.
                    sql = "select " + TableNameOrig + ".*, POS_SALE.TRAN_ID AS SALE_TRAN_ID, POS_SALE.TRAN_NO AS SALE_TRAN_NO, POS_SALE.TRAN_DATE AS SALE_TRAN_DATE,POS_SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,POS_SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, POS_SALE.CURRENCY_ID AS SALE_CURRENCY_ID, POS_SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, 1 AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG "
                        + " from POS_SALE , POS_SALE_DETAIL, SALE_PAYMENT, LEDGER WHERE "
                        + " POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY AND POS_SALE.PR_KEY=SALE_PAYMENT.FR_KEY "
                        + " AND POS_SALE.TRAN_ID=LEDGER.TRAN_ID AND POS_SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL  AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND LEDGER.DEBIT_CREDIT = 'DEB'  AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear)
                        + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,POS_SALE.TRAN_ID,POS_SALE.TRAN_NO,POS_SALE.EXCHANGE_RATE, POS_SALE.TRAN_DATE,POS_SALE.PAYMENT_DATE, POS_SALE.VAT_TRAN_NO,POS_SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    // Adds the POS sale rows to the table that the base load filled.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);


                    // Opening balances. These are sale_payment rows whose FR_KEY is a
                    // PAYMENT_BALANCE_VIEW PR_KEY, summed for each payment row over debit balance
                    // rows whose BALANCE_DATE lies in the one-year window ending at
                    // DayStartOfCurrentYear. This branch matches on the view's PR_KEY, while the
                    // detail branch matches on PR_KEY_DETAIL, just as GetUnpaidSaleSum and
                    // GetUnpaidSaleDetail fill FR_KEY from those two columns.
                    sql = "select " + TableNameOrig + ".*, PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, 1 AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(PAYMENT_BALANCE_VIEW.AMOUNT) AS SALE_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG "
                        + " from PAYMENT_BALANCE_VIEW , SALE_PAYMENT WHERE PAYMENT_BALANCE_VIEW.PR_KEY=SALE_PAYMENT.FR_KEY "
                        + " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'DEB'  AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                        + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                    //Load Voucher
                    sql = "select " + TableNameOrig + ".*, VOUCHER.TRAN_ID AS SALE_TRAN_ID, VOUCHER.TRAN_NO AS SALE_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS SALE_PAYMENT_DATE,'' AS SALE_VAT_TRAN_NO, VOUCHER_DETAIL.CURRENCY_ID AS SALE_CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG "
                        + " from VOUCHER , VOUCHER_DETAIL, SALE_PAYMENT, LEDGER WHERE "
                        + " VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND VOUCHER_DETAIL.PR_KEY=SALE_PAYMENT.FR_KEY "
                        + " AND VOUCHER.TRAN_ID=LEDGER.TRAN_ID AND VOUCHER_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL  AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND SALE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT")
                        + " AND LEDGER.DEBIT_CREDIT = 'DEB'  AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear)
                        + " group by SALE_PAYMENT.PR_KEY,SALE_PAYMENT.FR_KEY,SALE_PAYMENT.PR_KEY_PAYMENT, SALE_PAYMENT.TRAN_ID,SALE_PAYMENT.EXCHANGE_RATE,SALE_PAYMENT.PAYMENT_AMOUNT,SALE_PAYMENT.PAYMENT_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA,SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,SALE_PAYMENT.ADJUSTED_AMOUNT,SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,SALE_PAYMENT.IS_BALANCE,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA, VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE,VOUCHER_DETAIL.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE_PAYMENT.ACCOUNT_ID_CONTRA";
                    // Vouchers. FR_KEY is matched to a VOUCHER_DETAIL key, and the currency and
                    // both exchange rates come from the detail line rather than the voucher
                    // header. SALE_VAT_TRAN_NO is returned as an empty string, and ledger amounts
                    // are summed over current-year debit lines of this account.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID ?? string.Empty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);
                    // Adds the voucher rows after those of the three earlier queries, so DataTable
                    // ends up holding all four sets.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                }
            }

            // TT is added after every load so that it covers the rows of all queries. A
            // DefaultValue on a column added to a populated table also fills the rows that already
            // exist.
            DataColumn colTT = new DataColumn("TT", System.Type.GetType("System.Int16"));
            colTT.DefaultValue = 1;
            DataTable.Columns.Add(colTT);

            foreach (DataRow dr in DataTable.Rows)
            {
                // Same main-currency copy as in LoadEmptyData, applied to rows from every branch,
                // including the detail branch rows whose remaining amounts were computed before
                // this copy.
                if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                {
                    dr["sale_amount_orig"] = dr["SALE_AMOUNT"];
                }
            }
            // Leaves all loaded rows Unchanged, so from here on only edits made after loading
            // change row states.
            DataTable.AcceptChanges();
        }
		
		/// <summary>
		/// Appends candidate rows to DataTable for the documents of one account and PR_DETAIL_ID
		/// that still have an amount open; rows already present are left in place. todate is the
		/// date used for cross-currency rate lookups. itemclass1id is used only by the detail
		/// variant. Both variants load nothing when account_id or pr_detail_id is string.Empty.
		/// </summary>
		public void GetUnpaidSale(string account_id, string pr_detail_id, string itemclass1id, string paymentcurrencyid, decimal paymentexchangerate, DateTime todate)
        {
            // The switch is the same PR_PAYMENT_DETAIL setting that LoadData reads, so candidate
            // rows carry the kind of FR_KEY that LoadData later joins on. The unbox throws if the
            // setting is null or not a boolean.
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                GetUnpaidSaleDetail(account_id, pr_detail_id, itemclass1id, paymentcurrencyid, paymentexchangerate, todate);
            }
            else
            {
                GetUnpaidSaleSum(account_id, pr_detail_id, paymentcurrencyid, paymentexchangerate, todate);
            }
        }

        /// <summary>
        /// Builds one row per open document by stacking result sets in a temporary table. Debit
        /// totals of SALE, POS_SALE, VOUCHER and opening balance records enter with positive
        /// SALE_AMOUNT, and earlier payments against the same records enter with negative
        /// SALE_AMOUNT. Grouping then nets them, so each row's SALE_AMOUNT is what is left unpaid.
        /// In every query the payment-side columns are zero, and EXCHANGE_RATE is zero until the
        /// loop after grouping sets it.
        /// </summary>
        private void GetUnpaidSaleSum(string account_id, string pr_detail_id, string paymentcurrencyid, decimal paymentexchangerate, DateTime todate)
        {
            // The TRAN_ID_CLTG setting is read as a string and bound into the queries that use the
            // LEDGER1 subquery. That subquery leaves out ledger rows of that transaction id.
            string tran_id_cltg = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTG").ToString();
            // The organization filter names an unqualified ORGANIZATION_ID. Each query below
            // qualifies it with Replace for the table it reads.
            string org_filter = GetOrganizationFilter();
            // This condition contains no ITEM_ID, so every Replace call below leaves it as " 1=1",
            // and this variant applies no item condition at all.
            string item_filter = " 1=1";

            // Only string.Empty is tested, so null arguments pass this check and are bound as they
            // are. When either id is empty, nothing is loaded and DataTable is untouched.
            if (account_id != string.Empty && pr_detail_id != string.Empty)
            {
                //Load Sale
				string sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, LEDGER.IS_PRODUCT_COST * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, SALE_DETAIL.ITEM_ID AS SALE_ITEM_ID,SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from SALE, SALE_DETAIL, LEDGER WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY " +
                    " AND SALE.TRAN_ID=LEDGER.TRAN_ID AND SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                    " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND " + org_filter.Replace("ORGANIZATION_ID", "SALE.ORGANIZATION_ID") + " AND LEDGER.DEBIT_CREDIT = 'DEB' " +
                    " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + " AND " + item_filter.Replace("ITEM_ID", "SALE_DETAIL.ITEM_ID") +
                    " group by SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE,SALE.PAYMENT_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_DETAIL.ITEM_ID,SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA,LEDGER.IS_PRODUCT_COST";
				
				// Sale debits. These are this account's current-year debit ledger lines for sales
				// whose PR_DETAIL_ID matches, summed per sale header and detail item. IS_BALANCE
				// is LEDGER.IS_PRODUCT_COST * 0, and IS_PRODUCT_COST is also in the GROUP BY, so
				// lines that differ in it produce separate rows.
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				// A fresh DataSet holds the temporary table, so stacking and grouping never touch
				// the object's own DataSet. Its contents are cleared at the end of this block.
				DataSet ds = new DataSet();
                // The first load creates tmpunpaidsale, and every later LoadDataSet call in this
                // method adds to it. All queries use the same column aliases so their rows fit one
                // table.
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
			
				//Load Sale Payment
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from SALE, SALE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER  WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1 WHERE SALE.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                    " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER1.DEBIT_CREDIT='CRD' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "SALE.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND SALE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND SALE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " group by SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE,SALE.PAYMENT_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA,SALE_PAYMENT.IS_BALANCE";
				
				// Payments against sales. Each sale_payment row whose FR_KEY is a current-year
				// sale of this PR_DETAIL_ID, and whose payment links to a LEDGER1 credit line of
				// this account outside the TRAN_ID_CLTG transaction, adds -PAYMENT_AMOUNT +
				// ADJUSTED_AMOUNT to SALE_AMOUNT and -PAYMENT_AMOUNT_EQUIVALENT to
				// SALE_AMOUNT_ORIG. A payment of 300 with 20 adjusted contributes -300 + 20 =
				// -280.
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The TRAN_ID_CLTG value is bound first, in the order its placeholder appears in
                // the text, ahead of ACCOUNT_ID and PR_DETAIL_ID.
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, tran_id_cltg);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

				//Load Sale Payment balance
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE,SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, SALE.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from SALE, SALE_PAYMENT,PAYMENT_BALANCE_VIEW WHERE SALE.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                    " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='CRD' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "SALE.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                    " AND SALE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND SALE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " group by SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE,SALE.PAYMENT_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, SALE.EXCHANGE_RATE,SALE.EXCHANGE_RATE_EXTRA,SALE_PAYMENT.IS_BALANCE";

				// Payments recorded in the balance view (credit side, BALANCE_DATE in the one-year
				// window ending at DayStartOfCurrentYear) against current-year sales, netted the
				// same way. This query reads PAYMENT_BALANCE_VIEW instead of LEDGER1, so it binds
				// no TRAN_ID_CLTG parameter.
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
			
				// Opening debit balances of this account and PR_DETAIL_ID from
				// PAYMENT_BALANCE_VIEW with BALANCE_DATE in the same window. They are summed per
				// balance PR_KEY and item, and that PR_KEY becomes FR_KEY. IS_BALANCE is CAST(0 AS
				// SMALLINT).
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, CAST(0 AS SMALLINT) AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS SALE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(PAYMENT_BALANCE_VIEW.AMOUNT) AS SALE_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from PAYMENT_BALANCE_VIEW WHERE " +
                    "PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND " + org_filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'DEB' " +
                    " AND BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND " + item_filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID") +
                    " group by PAYMENT_BALANCE_VIEW.PR_KEY,PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PAYMENT_BALANCE_VIEW.ITEM_ID,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA";
				
				cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
			
			
				//load Sale Payment
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from PAYMENT_BALANCE_VIEW, SALE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER  WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1 WHERE PAYMENT_BALANCE_VIEW.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                    " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER1.DEBIT_CREDIT='CRD' AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='DEB'  AND " + org_filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND LEDGER1.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER1.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " group by PAYMENT_BALANCE_VIEW.PR_KEY,PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA,SALE_PAYMENT.IS_BALANCE";
				
				// Current-year payments from LEDGER1 credit lines against those opening balances.
				// The balance row's PR_KEY becomes FR_KEY, the same key the previous query used,
				// so the grouping below nets these payments against that balance.
				cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, tran_id_cltg);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
			
			
				//load Sale Payment
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW_DEBIT.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW_DEBIT.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW_DEBIT.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from PAYMENT_BALANCE_VIEW PAYMENT_BALANCE_VIEW_DEBIT, SALE_PAYMENT,PAYMENT_BALANCE_VIEW WHERE PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                    " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW_DEBIT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='CRD' AND PAYMENT_BALANCE_VIEW_DEBIT.DEBIT_CREDIT='DEB' AND " + org_filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW_DEBIT.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND PAYMENT_BALANCE_VIEW_DEBIT.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND PAYMENT_BALANCE_VIEW_DEBIT.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                    " group by PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY,PAYMENT_BALANCE_VIEW_DEBIT.TRAN_ID,PAYMENT_BALANCE_VIEW_DEBIT.TRAN_NO, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_DATE,PAYMENT_BALANCE_VIEW_DEBIT.PAYMENT_DATE, PAYMENT_BALANCE_VIEW_DEBIT.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW_DEBIT.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE_EXTRA,SALE_PAYMENT.IS_BALANCE";
				
				// Payments that are themselves in the balance view, read as credit rows, against
				// opening debit balances, read through the PAYMENT_BALANCE_VIEW_DEBIT alias of the
				// same view. Both sides must have a BALANCE_DATE in the one-year window ending at
				// DayStartOfCurrentYear.
				cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

                //Load POS sale
                sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, LEDGER.IS_PRODUCT_COST * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, POS_SALE_DETAIL.ITEM_ID AS SALE_ITEM_ID,POS_SALE.TRAN_ID AS SALE_TRAN_ID, POS_SALE.TRAN_NO AS SALE_TRAN_NO, POS_SALE.TRAN_DATE AS SALE_TRAN_DATE,POS_SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,POS_SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, POS_SALE.CURRENCY_ID AS SALE_CURRENCY_ID, POS_SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, 1 AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from POS_SALE, POS_SALE_DETAIL, LEDGER WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY " +
                    " AND POS_SALE.TRAN_ID=LEDGER.TRAN_ID AND POS_SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                    " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER.DEBIT_CREDIT = 'DEB' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "POS_SALE.ORGANIZATION_ID") + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + " AND " + item_filter.Replace("ITEM_ID", "POS_SALE_DETAIL.ITEM_ID") +
                    " group by POS_SALE.PR_KEY,POS_SALE.TRAN_ID,POS_SALE.TRAN_NO, POS_SALE.TRAN_DATE,POS_SALE.PAYMENT_DATE, POS_SALE.VAT_TRAN_NO,POS_SALE.CURRENCY_ID,POS_SALE_DETAIL.ITEM_ID,POS_SALE.EXCHANGE_RATE,LEDGER.IS_PRODUCT_COST";

                // POS sale debits, built like the SALE query. SALE_EXCHANGE_RATE_EXTRA is the
                // constant 1, and POS_SALE.EXCHANGE_RATE is the only rate column in the GROUP BY.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

                //Load Sale Payment
                sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, POS_SALE.TRAN_ID AS SALE_TRAN_ID, POS_SALE.TRAN_NO AS SALE_TRAN_NO, POS_SALE.TRAN_DATE AS SALE_TRAN_DATE,POS_SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,POS_SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, POS_SALE.CURRENCY_ID AS SALE_CURRENCY_ID, POS_SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, 1 AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from POS_SALE, SALE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER  WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1 WHERE POS_SALE.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                    " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER1.DEBIT_CREDIT='CRD' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "POS_SALE.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND POS_SALE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND POS_SALE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " group by POS_SALE.PR_KEY,POS_SALE.TRAN_ID,POS_SALE.TRAN_NO, POS_SALE.TRAN_DATE,POS_SALE.PAYMENT_DATE, POS_SALE.VAT_TRAN_NO,POS_SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, POS_SALE.EXCHANGE_RATE,SALE_PAYMENT.IS_BALANCE";

                // Current-year payments from LEDGER1 credit lines against POS sales dated in the
                // current year, netted as for SALE, with TRAN_ID_CLTG bound again for the
                // subquery.
                cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, tran_id_cltg);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

				//Load Sale Payment balance from POS_SALE
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_SALE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_SALE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, POS_SALE.TRAN_ID AS SALE_TRAN_ID, POS_SALE.TRAN_NO AS SALE_TRAN_NO, POS_SALE.TRAN_DATE AS SALE_TRAN_DATE,POS_SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE,POS_SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, POS_SALE.CURRENCY_ID AS SALE_CURRENCY_ID, POS_SALE.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, 1 AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from POS_SALE, SALE_PAYMENT,PAYMENT_BALANCE_VIEW WHERE POS_SALE.PR_KEY=SALE_PAYMENT.FR_KEY " +
                    " AND SALE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                    " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_SALE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='CRD' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "POS_SALE.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "SALE_PAYMENT.SALE_ITEM_ID") +
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                    " AND POS_SALE.TRAN_DATE >= "  + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND POS_SALE.TRAN_DATE <= " +  Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + 
                    " group by POS_SALE.PR_KEY,POS_SALE.TRAN_ID,POS_SALE.TRAN_NO, POS_SALE.TRAN_DATE, POS_SALE.PAYMENT_DATE,POS_SALE.VAT_TRAN_NO,POS_SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, POS_SALE.EXCHANGE_RATE,SALE_PAYMENT.IS_BALANCE";

				// Payments in the balance view against POS sales dated in the current year, the
				// POS counterpart of the earlier balance-payment query on SALE.
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

                //Voucher payment
                sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, VOUCHER_DETAIL.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, VOUCHER_DETAIL.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, 1 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA,  '' AS SALE_ITEM_ID, VOUCHER.TRAN_ID AS SALE_TRAN_ID, VOUCHER.TRAN_NO AS SALE_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS SALE_PAYMENT_DATE,'' AS SALE_VAT_TRAN_NO, VOUCHER_DETAIL.CURRENCY_ID AS SALE_CURRENCY_ID, VOUCHER_DETAIL.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                    "from VOUCHER, VOUCHER_DETAIL, LEDGER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY " +
                    " AND VOUCHER.TRAN_ID=LEDGER.TRAN_ID AND VOUCHER_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                    " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER.DEBIT_CREDIT = 'DEB' " +
                    " AND " + org_filter.Replace("ORGANIZATION_ID", "VOUCHER.ORGANIZATION_ID") + " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + " AND " + item_filter.Replace("ITEM_ID", "LEDGER.ITEM_ID") +
                    " group by VOUCHER_DETAIL.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA";

                // Voucher debits. These are ledger lines of vouchers posted this year to this
                // account and PR_DETAIL_ID, one row per voucher detail line, with FR_KEY set to
                // the detail key. IS_BALANCE is 1 and SALE_ITEM_ID is empty, and the item
                // condition is applied to LEDGER.ITEM_ID.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

                //Load Sale Payment
                sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, VOUCHER_DETAIL.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, VOUCHER_DETAIL.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, SALE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, SALE_PAYMENT.SALE_ITEM_ID, VOUCHER.TRAN_ID AS SALE_TRAN_ID, VOUCHER.TRAN_NO AS SALE_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS SALE_PAYMENT_DATE,'' AS SALE_VAT_TRAN_NO, VOUCHER_DETAIL.CURRENCY_ID AS SALE_CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, '' AS SALE_DESCRIPTION, '' AS SALE_JOB_ID, SUM(SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT) AS SALE_AMOUNT, SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS SALE_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA " +
                              "from VOUCHER INNER JOIN VOUCHER_DETAIL ON VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY INNER JOIN SALE_PAYMENT ON VOUCHER_DETAIL.PR_KEY=SALE_PAYMENT.FR_KEY " +
                              " where VOUCHER_DETAIL.ACCOUNT_ID_DEBIT=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID_DEBIT") + " and VOUCHER_DETAIL.PR_DETAIL_ID_DEBIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_DEBIT") + " AND " + org_filter.Replace("ORGANIZATION_ID", "VOUCHER.ORGANIZATION_ID") + " AND " + item_filter.Replace("ITEM_ID", "VOUCHER_DETAIL.ITEM_ID_DEBIT") +
                               " AND VOUCHER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND VOUCHER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by VOUCHER_DETAIL.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA,SALE_PAYMENT.IS_BALANCE";

                // Payments against voucher lines are found through VOUCHER_DETAIL.ACCOUNT_ID_DEBIT
                // and PR_DETAIL_ID_DEBIT, without a ledger join. The same account_id and
                // pr_detail_id are bound under the _DEBIT parameter names, and only vouchers dated
                // in the current year count.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID_DEBIT", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_DEBIT", DbType.String, pr_detail_id);
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
                				
				// Unless PR_DETAIL_BY_ITEM is set, SALE_ITEM_ID is blanked on every row, so the
				// grouping below merges a document's per-item rows into one row per document. With
				// the setting on, each item of a document keeps its own row and its own open
				// amount.
				if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
				{
					foreach(DataRow dr in ds.Tables["tmpunpaidsale"].Rows)
					{    dr["SALE_ITEM_ID"] = string.Empty;	}
				}

				// The call is given the key column list and SALE_AMOUNT, SALE_AMOUNT_ORIG and
				// SALE_AMOUNT_EXTRA as the amounts to total, and it writes back under the same
				// table name. Rows combine only when every listed key matches, IS_BALANCE and
				// SALE_ITEM_ID included. For example, sale rows of 600 and 400 and a payment row
				// of -280 sharing all keys total 720.
				Functions.GroupTable(ds, "tmpunpaidsale", "tmpunpaidsale", "PR_KEY,FR_KEY,PR_KEY_PAYMENT,TRAN_ID,EXCHANGE_RATE,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG,PAYMENT_AMOUNT_EXTRA,PAYMENT_AMOUNT_EQUIVALENT,ADJUSTED_AMOUNT, ADJUSTED_AMOUNT_EXTRA,IS_BALANCE,ACCOUNT_ID_CONTRA,SALE_TRAN_ID,SALE_TRAN_NO,SALE_TRAN_DATE,SALE_PAYMENT_DATE,SALE_VAT_TRAN_NO,SALE_CURRENCY_ID,SALE_EXCHANGE_RATE,SALE_EXCHANGE_RATE_EXTRA,SALE_DESCRIPTION,SALE_JOB_ID,SALE_ITEM_ID","SALE_AMOUNT,SALE_AMOUNT_ORIG,SALE_AMOUNT_EXTRA");

                DataTable table = ds.Tables["tmpunpaidsale"];
                // TT is added to the grouped temporary table so that its rows carry the column
                // when they are copied into DataTable, matching the column LoadData adds.
                DataColumn colTT = new DataColumn("TT", System.Type.GetType("System.Int16"));
                colTT.DefaultValue = 1;
                table.Columns.Add(colTT);
                foreach (DataRow dr in table.Rows)
                {
                    // Main-currency documents get SALE_AMOUNT_ORIG equal to SALE_AMOUNT before the
                    // positive-amount test below reads it.
                    if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["sale_amount_orig"] = dr["SALE_AMOUNT"];
                    }
                    // EXCHANGE_RATE converts from the document currency to the payment currency,
                    // and the cases are checked in order. The same currency gives 1, a
                    // main-currency document takes paymentexchangerate, and any other pair asks
                    // Dm_Exchange_Rate for the rate at todate. When both the document and the
                    // payment are in the main currency, the first test wins and the rate is 1.
                    if (dr["SALE_CURRENCY_ID"].ToString().Trim() == paymentcurrencyid)
                    {
                        dr["exchange_rate"] = 1;
                    }
                    else if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["exchange_rate"] = paymentexchangerate;
                    }
                    else
                    {
                        decimal exchangeRateTmp;
                        exchangeRateTmp = Dm_Exchange_Rate.GetExchangeRateConversion(GARRERIAMain, dr["SALE_CURRENCY_ID"].ToString(), paymentcurrencyid, todate);
                        // A zero lookup result leaves EXCHANGE_RATE at the zero that the queries
                        // produced.
                        if (exchangeRateTmp != 0)
                        {
                            dr["exchange_rate"] = exchangeRateTmp;
                        }
                    }
                    // Only documents with a positive original-currency remainder become candidate
                    // rows. A fully paid sale nets to 0 and an overpaid one to a negative amount,
                    // and both are skipped. For main-currency rows SALE_AMOUNT_ORIG was just set
                    // to SALE_AMOUNT, so for them this test is effectively on SALE_AMOUNT. The
                    // cast throws if the value is DBNull.
                    if ((decimal)dr["sale_amount_orig"] > 0)
                    {                        
                        DataRow dr2 = DataTable.NewRow();
                        // ItemArray assigns values by position, so the grouped table's columns
                        // must line up in order with DataTable's columns.
                        dr2.ItemArray = (object[])dr.ItemArray.Clone();                        
                        // The remaining amounts start equal to the sale amounts because the copied
                        // PAYMENT_AMOUNT is zero. For example, SALE_AMOUNT 720 gives REMAIN_AMOUNT
                        // 720.
                        dr2["REMAIN_AMOUNT"] = dr2["SALE_AMOUNT"];
                        dr2["REMAIN_AMOUNT_ORIG"] = dr2["SALE_AMOUNT_ORIG"];
                        // No AcceptChanges follows, so these rows stay in the Added state, unlike
                        // the rows LoadData loads.
                        DataTable.Rows.Add(dr2);
                    }
                }
                // Passes the temporary DataSet to Functions.ClearDataSet once its rows have been
                // copied out.
                Functions.ClearDataSet(ds);
            }
        }
				
		/// <summary>
		/// Line-level counterpart of GetUnpaidSaleSum. It reads LEDGER_PAYMENT and
		/// PAYMENT_BALANCE_VIEW lines instead of document headers, uses each line's PR_KEY_DETAIL
		/// as FR_KEY, and can narrow the result to one item class. The queries do no SQL grouping,
		/// so all netting happens in the GroupTable call. Rows with a non-zero remainder of either
		/// sign are kept.
		/// </summary>
		private void GetUnpaidSaleDetail(string account_id, string pr_detail_id, string itemclass1id, string paymentcurrencyid, decimal paymentexchangerate, DateTime todate)
        {
            string org_filter = GetOrganizationFilter();
			
			// With no class given, the condition is an always-true " AND 1=1". Otherwise it
			// compares the unqualified ITEM_CLASS1_ID with a parameter. Neither text contains the
			// substring ITEM_ID, so the Replace calls below leave it unchanged. Every query in
			// this method left-joins DM_ITEM on the item id next to this condition.
			string item_filter = " AND 1=1";
			// A null itemclass1id is not string.Empty, so it takes this branch, and the ?? below
			// then binds it as an empty string.
			if (itemclass1id != string.Empty)
			{
				item_filter = " AND ITEM_CLASS1_ID=" + GARRERIAMain.BuildParameterName("ITEM_CLASS1_ID");
			}

            if (account_id != string.Empty && pr_detail_id != string.Empty)
            {
                //Load Sale
				string sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, LEDGER_PAYMENT.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, LEDGER_PAYMENT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT,LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, LEDGER_PAYMENT.IS_BOOKED * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, LEDGER_PAYMENT.ITEM_ID AS SALE_ITEM_ID,LEDGER_PAYMENT.TRAN_ID AS SALE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS SALE_TRAN_NO, LEDGER_PAYMENT.TRAN_DATE AS SALE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS SALE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, LEDGER_PAYMENT.CURRENCY_ID AS SALE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, LEDGER_PAYMENT.DESCRIPTION AS SALE_DESCRIPTION,LEDGER_PAYMENT.JOB_ID AS SALE_JOB_ID,LEDGER_PAYMENT.AMOUNT AS SALE_AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG AS SALE_AMOUNT_ORIG,LEDGER_PAYMENT.AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA " +
                    "from LEDGER_PAYMENT LEFT JOIN DM_ITEM ON LEDGER_PAYMENT.ITEM_ID=DM_ITEM.ITEM_ID  WHERE LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER_PAYMENT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND " + org_filter + " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'DEB' " +
                    " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + item_filter.Replace("ITEM_ID", "LEDGER_PAYMENT.ITEM_ID");
				
				// Current-year debit lines of LEDGER_PAYMENT for this account and PR_DETAIL_ID.
				// Each line becomes one row with positive amounts and the line's own description,
				// job id and item. The organization filter is used here without a table prefix.
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                // The class parameter is bound only when the condition that names it was built,
                // which keeps each command's parameters in step with its text.
                if (itemclass1id != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id ?? string.Empty);
				DataSet ds = new DataSet();
                GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
				
				
				//Load Sale Payment
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, LEDGER_PAYMENT.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, LEDGER_PAYMENT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT,LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, LEDGER_PAYMENT.IS_BOOKED * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, LEDGER_PAYMENT.ITEM_ID AS SALE_ITEM_ID,LEDGER_PAYMENT.TRAN_ID AS SALE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS SALE_TRAN_NO, LEDGER_PAYMENT.TRAN_DATE AS SALE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS SALE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, LEDGER_PAYMENT.CURRENCY_ID AS SALE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA,LEDGER_PAYMENT.DESCRIPTION AS SALE_DESCRIPTION,LEDGER_PAYMENT.JOB_ID AS SALE_JOB_ID, SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT AS SALE_AMOUNT, SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1) AS SALE_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA " +
                    "from SALE_PAYMENT,LEDGER_PAYMENT LEDGER_PAYMENT_PAYMENT,LEDGER_PAYMENT LEFT JOIN DM_ITEM ON LEDGER_PAYMENT.ITEM_ID = DM_ITEM.ITEM_ID  WHERE SALE_PAYMENT.FR_KEY = LEDGER_PAYMENT.PR_KEY_DETAIL " +
                    " AND LEDGER_PAYMENT_PAYMENT.PR_KEY_DETAIL=SALE_PAYMENT.PR_KEY_PAYMENT " +
                    " AND LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER_PAYMENT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER_PAYMENT_PAYMENT.ACCOUNT_ID=LEDGER_PAYMENT.ACCOUNT_ID " +
                    " and LEDGER_PAYMENT_PAYMENT.PR_DETAIL_ID=LEDGER_PAYMENT.PR_DETAIL_ID AND " + org_filter.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") + " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'DEB' " +
                    " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " AND LEDGER_PAYMENT_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + item_filter.Replace("ITEM_ID", "LEDGER_PAYMENT.ITEM_ID");
				
				// Current-year payments against those lines. A sale_payment row whose FR_KEY is
				// one of those LEDGER_PAYMENT lines contributes -PAYMENT_AMOUNT + ADJUSTED_AMOUNT.
				// Its own payment line, read through the LEDGER_PAYMENT_PAYMENT alias, must share
				// the account and PR_DETAIL_ID and also be dated this year.
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id ?? string.Empty);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

				//Load Sale Payment from opening balance payments
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, LEDGER_PAYMENT.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, LEDGER_PAYMENT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT,LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, LEDGER_PAYMENT.IS_BOOKED * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, LEDGER_PAYMENT.ITEM_ID AS SALE_ITEM_ID,LEDGER_PAYMENT.TRAN_ID AS SALE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS SALE_TRAN_NO, LEDGER_PAYMENT.TRAN_DATE AS SALE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS SALE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, LEDGER_PAYMENT.CURRENCY_ID AS SALE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA,LEDGER_PAYMENT.DESCRIPTION AS SALE_DESCRIPTION,LEDGER_PAYMENT.JOB_ID AS SALE_JOB_ID, SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT AS SALE_AMOUNT, SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1) AS SALE_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA " +
                    "from SALE_PAYMENT,PAYMENT_BALANCE_VIEW,LEDGER_PAYMENT LEFT JOIN DM_ITEM ON LEDGER_PAYMENT.ITEM_ID = DM_ITEM.ITEM_ID  WHERE SALE_PAYMENT.FR_KEY = LEDGER_PAYMENT.PR_KEY_DETAIL " +
                    " AND PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL=SALE_PAYMENT.PR_KEY_PAYMENT " +
                    " AND LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER_PAYMENT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND " + org_filter.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") + " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'DEB' " +
                    " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + item_filter.Replace("ITEM_ID", "LEDGER_PAYMENT.ITEM_ID");

				// Payments recorded in the balance view against current-year lines. The payment
				// side must have a BALANCE_DATE in the one-year window ending at
				// DayStartOfCurrentYear, and the debit line must be dated in the current year.
				cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id ?? string.Empty);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
				
				
				//Load Sale Payment balance from sale
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS SALE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS SALE_DESCRIPTION,PAYMENT_BALANCE_VIEW.JOB_ID AS SALE_JOB_ID,PAYMENT_BALANCE_VIEW.AMOUNT AS SALE_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG AS SALE_AMOUNT_ORIG,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA " +
                    "from PAYMENT_BALANCE_VIEW LEFT JOIN DM_ITEM ON PAYMENT_BALANCE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID  WHERE PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND " + org_filter + 
                    " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'DEB' " +                    
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + item_filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID");
				
				// Opening debit balance lines from PAYMENT_BALANCE_VIEW with BALANCE_DATE in that
				// window, keyed by their PR_KEY_DETAIL, with IS_BALANCE 0.
				cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id ?? string.Empty);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");
				
				
				//Load Sale Payment
				sql = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS SALE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS SALE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS SALE_TRAN_NO, PAYMENT_BALANCE_VIEW.TRAN_DATE AS SALE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS SALE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, PAYMENT_BALANCE_VIEW.CURRENCY_ID AS SALE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS SALE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS SALE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS SALE_DESCRIPTION,PAYMENT_BALANCE_VIEW.JOB_ID AS SALE_JOB_ID,SALE_PAYMENT.PAYMENT_AMOUNT * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT AS SALE_AMOUNT, SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1) AS SALE_AMOUNT_ORIG,SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA AS SALE_AMOUNT_EXTRA " +
                    "from SALE_PAYMENT,LEDGER_PAYMENT,PAYMENT_BALANCE_VIEW  LEFT JOIN DM_ITEM ON PAYMENT_BALANCE_VIEW.ITEM_ID = DM_ITEM.ITEM_ID  WHERE SALE_PAYMENT.FR_KEY = PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                    " AND LEDGER_PAYMENT.PR_KEY_DETAIL=SALE_PAYMENT.PR_KEY_PAYMENT " +
                    " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND LEDGER_PAYMENT.ACCOUNT_ID=PAYMENT_BALANCE_VIEW.ACCOUNT_ID " +
                    " AND LEDGER_PAYMENT.PR_DETAIL_ID=PAYMENT_BALANCE_VIEW.PR_DETAIL_ID  AND " + org_filter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") + " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'DEB' " +
                    " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) + " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                    " AND LEDGER_PAYMENT.DEBIT_CREDIT='CRD' AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) + item_filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID");
				
				// Current-year credit lines in LEDGER_PAYMENT that pay those opening balance
				// lines. The payment line must share the account and PR_DETAIL_ID with the balance
				// line, and its amounts come from the linking sale_payment row.
				cmd = cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id ?? string.Empty);
				GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "tmpunpaidsale");

                // Same item blanking as in the sum variant, so without PR_DETAIL_BY_ITEM each
                // ledger line nets to a single row whatever item ids its rows carried.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
				{
					foreach(DataRow dr in ds.Tables["tmpunpaidsale"].Rows)
					{    dr["SALE_ITEM_ID"] = string.Empty;	}
				}
				
				// Uses the same key list as the sum variant, so each FR_KEY line (and item, when
				// it is kept) nets its debit and its payments into one row.
				Functions.GroupTable(ds, "tmpunpaidsale", "tmpunpaidsale", "PR_KEY,FR_KEY,PR_KEY_PAYMENT,TRAN_ID,EXCHANGE_RATE,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG,PAYMENT_AMOUNT_EXTRA,PAYMENT_AMOUNT_EQUIVALENT,ADJUSTED_AMOUNT, ADJUSTED_AMOUNT_EXTRA,IS_BALANCE,ACCOUNT_ID_CONTRA,SALE_TRAN_ID,SALE_TRAN_NO,SALE_TRAN_DATE,SALE_PAYMENT_DATE,SALE_VAT_TRAN_NO,SALE_CURRENCY_ID,SALE_EXCHANGE_RATE,SALE_EXCHANGE_RATE_EXTRA,SALE_DESCRIPTION,SALE_JOB_ID,SALE_ITEM_ID","SALE_AMOUNT,SALE_AMOUNT_ORIG,SALE_AMOUNT_EXTRA");
                
                DataTable table = ds.Tables["tmpunpaidsale"];
                DataColumn colTT = new DataColumn("TT", System.Type.GetType("System.Int16"));
                colTT.DefaultValue = 1;
                table.Columns.Add(colTT);
                foreach (DataRow dr in table.Rows)
                {
                    // Main-currency lines get SALE_AMOUNT_ORIG equal to SALE_AMOUNT before the
                    // keep test reads it.
                    if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["sale_amount_orig"] = dr["SALE_AMOUNT"];
                    }
                    // Same three-way rate choice as in the sum variant: 1 for the payment
                    // currency, paymentexchangerate for the main currency, and otherwise a lookup
                    // at todate that is ignored when it returns zero.
                    if (dr["SALE_CURRENCY_ID"].ToString().Trim() == paymentcurrencyid)
                    {
                        dr["exchange_rate"] = 1;
                    }
                    else if (dr["SALE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["exchange_rate"] = paymentexchangerate;
                    }
                    else
                    {
                        decimal exchangeRateTmp;
                        exchangeRateTmp = Dm_Exchange_Rate.GetExchangeRateConversion(GARRERIAMain, dr["SALE_CURRENCY_ID"].ToString(), paymentcurrencyid, todate);
                        if (exchangeRateTmp != 0)
                        {
                            dr["exchange_rate"] = exchangeRateTmp;
                        }
                    }
                    // Unlike the sum variant, a row is kept when either SALE_AMOUNT_ORIG or
                    // SALE_AMOUNT is non-zero, negatives included. A line overpaid by 50 stays
                    // with SALE_AMOUNT -50, while one netting to 0 in both amounts is dropped.
                    if ((decimal)dr["sale_amount_orig"] != 0 || (decimal)dr["SALE_AMOUNT"] != 0)
                    {
                        DataRow dr2 = DataTable.NewRow();
                        dr2.ItemArray = (object[])dr.ItemArray.Clone();
                        // The row is added before REMAIN_* are set, so these two assignments
                        // change a row that is already in the table. It ends up in the Added
                        // state, like the sum variant's rows.
                        DataTable.Rows.Add(dr2);
                        dr2["REMAIN_AMOUNT"] = dr2["SALE_AMOUNT"];
                        dr2["REMAIN_AMOUNT_ORIG"] = dr2["SALE_AMOUNT_ORIG"];
                    }
                }
                // Passes the temporary DataSet to Functions.ClearDataSet after the copy loop.
                Functions.ClearDataSet(ds);
            }
        }
        #endregion
		
		///<summary>
		///End edit data before update data to database
		///</summary>
		public override void EndEdit()
		{
			// The base end-edit runs first. Then, only if the object reports changes, every valid
			// row whose pr_key equals Guid.Empty gets a new Guid, and rows that already hold a key
			// keep it. The Guid cast throws if pr_key is DBNull.
			base.EndEdit();
			
			if(this.HasChanged())
			{
				foreach(DataRow dr in DataTable.Rows)
				{
					if(IsValidRow(dr))
					{
						if((Guid)dr["pr_key"] == System.Guid.Empty)
						{
							dr["pr_key"] = System.Guid.NewGuid();
							dr.EndEdit();
						}	
					}
				}
            }
		}

        /// <summary>
        /// Deletes each valid row that carries no payment: one whose tran_id is empty, or whose
        /// four payment amounts are all zero. Candidate rows from GetUnpaidSale come with an empty
        /// TRAN_ID from their queries and are removed here unless TRAN_ID has been set on them
        /// since. A row with tran_id set and all amounts 0 is deleted; one with 0 payment but 5
        /// equivalent is kept.
        /// </summary>
        public virtual void DeleteUnpaidData()
        {
            // Rows are collected first and deleted afterwards, because deleting inside the foreach
            // over DataTable.Rows can change the collection being enumerated and make the loop
            // throw.
            List<DataRow> listDeleteDr = new List<DataRow>();
            foreach(DataRow dr  in DataTable.Rows)
            {
                if(IsValidRow(dr))
                {
                    // The decimal casts throw InvalidCastException if any payment amount is
                    // DBNull. The length test treats a DBNull tran_id as empty, because
                    // DBNull.ToString returns an empty string.
                    if(dr["tran_id"].ToString().Length == 0 || ((decimal)dr["payment_amount"] == 0 && (decimal)dr["payment_amount_orig"] == 0 && (decimal)dr["payment_amount_extra"] == 0 && (decimal)dr["payment_amount_equivalent"] == 0))
                    {
                        listDeleteDr.Add(dr);
                    }
                }
            }
            foreach(DataRow dr  in listDeleteDr)
            {
                // DeleteRow comes from the base and is applied to each collected row in turn.
                DeleteRow(dr);
            }
        }

        /// <summary>
        /// Counts exactly the valid rows that DeleteUnpaidData would keep: tran_id non-empty and at
        /// least one of the four payment amounts non-zero. For example, rows paying 100, 0 and 0,
        /// plus one paying 40 with an empty tran_id, give a count of 1.
        /// </summary>
        public int GetValidRowCount()
        {
            int count = 0;
            foreach(DataRow dr  in DataTable.Rows)
            {
                if(IsValidRow(dr) && dr["tran_id"].ToString().Length != 0)
                {
                    if((decimal)dr["payment_amount"] != 0 || (decimal)dr["payment_amount_orig"] != 0 || (decimal)dr["payment_amount_extra"] != 0 || (decimal)dr["payment_amount_equivalent"] != 0)
                    {
                        count ++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Returns a condition on an unqualified ORGANIZATION_ID column. The unpaid queries either
        /// qualify it with Replace or use it as it is. With PAYMENT_FOR_SUB_ORGANIZATION on, the
        /// base filter is returned; otherwise the list is built from the user's organization.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
            {
                return base.GetOrganizationFilter();
            }
            else
            {
                // DM_ORGANIZATION is loaded into the object's DataSet only when that table is
                // missing there. It holds id, name, parent id and IS_SUB_PR for active rows, and
                // later calls on the same DataSet reuse it.
                if (DataSet.Tables["DM_ORGANIZATION"] == null)
                {
				    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
                }
                // Dm_Organization.GetSubPRChildOrganizationList is given that table and the
                // current user's organization id, and Functions.PopulateString turns its result
                // into the text that follows "in".
                return "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(DataSet.Tables["DM_ORGANIZATION"], GARRERIAMain.UserInfo.OrganizationID));
            }
        }

		#endregion

    }
}
