/*
 * Holds the account master table together with its lookup data and its validation rules. The
 * constructors either load data through the base class or take a DataSet the caller supplies, and
 * each one then builds the field list. The account-type and currency lookup tables are loaded into
 * the same DataSet, and the currency table gets an entry with an empty id and name.
 * CheckBusinessRules goes through pending rows and stops at the first broken rule. The static
 * helpers ask the database about one account id, doubling its single quotes.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Acc
{
	public partial class Dm_Account : ObjectBase
	{
		public Dm_Account(GARRERIAMain ftsmain)
			: base(ftsmain, Resource.ACCOUNT)
		{
			// Data is loaded first, then the field list is built from the table name the base
			// constructor set.
			this.LoadData();
			this.LoadFields();
		}

        public Dm_Account(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, Resource.ACCOUNT)
        {
            // LoadData runs only when the flag is true, while LoadFields runs in both cases.
            if (isempty)
                this.LoadData();
            this.LoadFields();
        }

		/// <summary>
		/// No LoadData call here, so the rows are the ones already in the supplied DataSet.
		/// </summary>
		public Dm_Account(GARRERIAMain ftsmain, DataSet ds)
			: base(ftsmain, ds, Resource.ACCOUNT)
		{
			this.LoadFields();
		}

		public Dm_Account(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, Resource.ACCOUNT)
		{
			this.LoadFields();
		}

		public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling this again does not add duplicate
			// fields.
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.ACCOUNT_ID, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.ACCOUNT_NAME, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.ACCOUNT_NAME2, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.BALANCE_TYPE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.OOB_TYPE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.CURRENCY_ID, DbType.String, true));
			// This is the only field that does not pass true as the fourth argument.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.ACCOUNT_TYPE, DbType.String));
			// IS_PARENT is the one Int16 field, and IsParentAccount reads its stored flag with
			// Convert.ToInt16.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_PARENT, DbType.Int16, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.PARENT_ID, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_INVNO, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_OTHER, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_PERSONAL, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_TAX_REVENUE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_BANK, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_CASH, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_STORE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_STORE_ACCOUNT, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.STORE_ID, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_TEMPLATE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_DEBT, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_CUSTOMER, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.IS_SUPPLIER, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.COST_METHOD, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.CREATED_BY, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.CREATED_DATE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.UPDATED_BY, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.UPDATED_DATE, DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Resource.ACCOUNT_CODE, DbType.String, true));
		}

		public override void SetRole()
		{
			// Only one of the two function fields is set, depending on which security mode is on.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_ACCOUNT;
			}
			else
			{
				this.GARRERIAFunction = GARRERIAFunctionCollection.DM_ACCOUNT;
			}
		}

		public void SetBalanceType(string debitcredit)
		{
			this.SetValue(Resource.BALANCE_TYPE,debitcredit);
		}

		public string GetBalanceType()
		{ 
			// Reads the value held by this object, while the static overload below queries the
			// database instead.
			return this.GetValue(Resource.BALANCE_TYPE).ToString();
		}

		public override void LoadOtherDm()
		{
			// Each lookup table is loaded only if the DataSet does not hold it yet, so repeated
			// calls keep the tables already there.
			if (this.DataSet.Tables.IndexOf(Resource.DM_ACCOUNT_TYPE) < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resource.DM_ACCOUNT_TYPE, Resource.ACCOUNT_TYPE_ID, Resource.FK_DISPLAY_FIELD);
			if (this.DataSet.Tables.IndexOf(Resource.DM_CURRENCY) < 0)
            {
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resource.DM_CURRENCY, Resource.CURRENCY_FK_ID, Resource.FK_DISPLAY_FIELD);
				DataTable dt = this.DataSet.Tables[Resource.DM_CURRENCY];

                // Adds the empty-id currency row only if Find on the empty key returns nothing, so
                // the row is never added twice.
                if (dt.Rows.Find(string.Empty) == null)
                {
                    DataRow dr = dt.NewRow();
                    dr[Resource.CURRENCY_ID] = string.Empty;
                    dr[Resource.CURRENCY_NAME] = string.Empty;
                    dt.Rows.Add(dr);
                    // AcceptChanges marks the new row Unchanged, so it is not left as a pending
                    // insert.
                    dt.AcceptChanges();
                }
            }
		}

		public override void RefreshDm()
		{
			// Unlike LoadOtherDm, both lookups are reloaded on every call, and the empty currency
			// row is checked again afterwards.
			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resource.DM_ACCOUNT_TYPE, Resource.ACCOUNT_TYPE_ID, Resource.FK_DISPLAY_FIELD);

			GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Resource.DM_CURRENCY, Resource.CURRENCY_FK_ID, Resource.FK_DISPLAY_FIELD);
			DataTable dt2 = this.DataSet.Tables[Resource.DM_CURRENCY];

            if (dt2.Rows.Find(string.Empty) == null)
            {
                DataRow dr = dt2.NewRow();
                dr[Resource.CURRENCY_ID] = string.Empty;
                dr[Resource.CURRENCY_NAME] = string.Empty;
                dt2.Rows.Add(dr);
                dt2.AcceptChanges();
            }
		}

		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();

			// New rows default to the main currency, a debit balance and the BQ cost method.
			dr[Resource.CURRENCY_ID] = GARRERIAMain.MainCurrency;
			dr[Resource.BALANCE_TYPE] = DebitCredit.DEB;
			dr[Resource.COST_METHOD] = CostMethod.BQ;

			// EndEdit commits the default values set above on the new row.
			dr.EndEdit();

			return dr;
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			// rid starts at 1 and goes up for every row, including unchanged and deleted ones, so
			// it is the row's place in the whole table. For example, an unchanged row followed by
			// an added row with no id reports row 2.
			int rid = 1;

			foreach (DataRow dr in this.DataTable.Rows)
			{
				// Only added or modified rows are checked, which also keeps deleted rows, whose
				// values cannot be read, out of the checks.
				if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
				{
					// The checks run in this order: id, currency, name, balance type. Because of
					// the else-if chain, at most one exception is thrown per row.
					if (dr[Resource.ACCOUNT_ID].ToString()==string.Empty)
					{
						throw new GARRERIAException(null, Resource.ErrMsgVNEmptyAccountID, this.TableName, Resource.ACCOUNT_ID, rid);
					}
					else if (dr[Resource.CURRENCY_ID].ToString()!=string.Empty && this.DataSet.Tables[Resource.DM_CURRENCY].Rows.Find(dr[Resource.CURRENCY_ID])==null)
					{
						throw new GARRERIAException(null, Resource.ErrMsgVNCurrencyNotExist, this.TableName, Resource.CURRENCY_ID, rid);
					}
					else if (dr[Resource.ACCOUNT_NAME].ToString()==string.Empty)
					{
						throw new GARRERIAException(null, Resource.ErrMsgVNEmptyAccountName, this.TableName, Resource.ACCOUNT_NAME, rid);
					}
					else if (dr[Resource.BALANCE_TYPE].ToString()==string.Empty)
					{
						throw new GARRERIAException(null, Resource.ErrMsgVNEmptyBalanceType, this.TableName, Resource.BALANCE_TYPE, rid);
					}
					else if (dr[Resource.ACCOUNT_TYPE].ToString()!=string.Empty && this.GetDm(Resource.DM_ACCOUNT_TYPE).Rows.Find(dr[Resource.ACCOUNT_TYPE]) == null)
					{
						dr[Resource.ACCOUNT_TYPE] = string.Empty;
					}
				}
				
				rid+=1;
			}
		}

        public static string GetAccountType(GARRERIAMain ftsmain, string account_id)
        {
            
            // The id is put into the SQL text with its single quotes doubled, so an id such as
            // O'Neil becomes O''Neil. Resource.GARRERIA_BUSSDATE is appended after the id in every
            // lookup.
            string sql = Resource.Q_DM_ACCOUNT_GETACCOUNTTYPE + EscapeQuotes(account_id) + Resource.GARRERIA_BUSSDATE;

            DataTable dt = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(sql),Resource.QTABLE_1);

                // Only the first row is used, and when nothing matches an empty string is
                // returned.
                if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Resource.ACCOUNT_TYPE].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public static bool IsOOB(GARRERIAMain ftsmain, string account_id)
        {
            
            string sql = Resource.Q_DM_ACCOUNT_ISOOB + EscapeQuotes(account_id) + Resource.GARRERIA_BUSSDATE;

            // The query result is read as a single scalar value.
            object oobFlag = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(sql));

            // A null or DBNull result counts as not OOB. Otherwise the value is turned into one
            // character, so "Y" gives true and "N" gives false.
            if (oobFlag != null && oobFlag != DBNull.Value)
            {
                return Convert.ToChar(oobFlag) == 'Y';
            }
            else
                return false;
        }

        public static string GetCurrency(GARRERIAMain ftsmain, string account_id)
        {
            
            string sql = Resource.Q_DM_ACCOUNT_GETCURRENCY + EscapeQuotes(account_id) + Resource.GARRERIA_BUSSDATE;

            DataTable dt = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(sql),Resource.QTABLE_1);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Resource.CURRENCY_ID].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetBalanceType(GARRERIAMain ftsmain, string account_id)
        {
            
            // Uses the same query text as GetAccountType but reads the BALANCE_TYPE column from
            // the result.
            string sql = Resource.Q_DM_ACCOUNT_GETACCOUNTTYPE + EscapeQuotes(account_id) + Resource.GARRERIA_BUSSDATE;

            DataTable dt = ftsmain.DbMain.LoadDataTable(ftsmain.DbMain.GetSqlStringCommand(sql),Resource.QTABLE_1);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][Resource.BALANCE_TYPE].ToString();
            }
            else
            {
                // When no row matches, the method returns a debit balance, the same default AddNew
                // uses.
                return DebitCredit.DEB;
            }
        }

        private bool IsExistsAccountNameInLocalDatatable(string account_name)
        {
            // The name is put inside a quoted filter expression, so its quotes are doubled.
            // CurrentRows already leaves out deleted rows.
            DataView dv = new DataView(this.DataTable, Resource.ACCOUNT_NAME + " = '" + EscapeQuotes(account_name) + "'", "", DataViewRowState.CurrentRows);
            foreach (DataRowView dr in dv)
            {
                if (dr.Row.RowState != DataRowState.Deleted)
                {
                    // The stored name is trimmed but the argument is not, so an argument with
                    // leading or trailing spaces never matches.
                    if (dr[Resource.ACCOUNT_NAME].ToString().Trim() == account_name)
                        return true;
                }
            }

            return false;
        }

        public static bool IsParentAccount(GARRERIAMain ftsmain, string account_id)
        {
            
            string sql = Resource.Q_DM_ACCOUNT_ISPARENTACCOUNT + EscapeQuotes(account_id) + Resource.GARRERIA_BUSSDATE;

            object parentFlag = ftsmain.DbMain.ExecuteScalar(ftsmain.DbMain.GetSqlStringCommand(sql));

            // A null or DBNull result returns true, so an account the query does not find is
            // treated as a parent.
            if (parentFlag != null && parentFlag != DBNull.Value)
            {
                // A stored 1 gives true and any other number gives false.
                return (Convert.ToInt16(parentFlag) == 1);
            }
            else
                return true;
        }

        private static string EscapeQuotes(string value)
        {
            // A null value is returned as null, so concatenating it puts nothing between the query
            // text and the date resource.
            return value == null ? value : value.Replace("'", "''");
        }
	}
}
