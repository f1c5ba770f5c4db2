/*
 * Defines the POS_SALE header business object: which columns it holds, how a new sale row gets its
 * defaults, and how rows are checked before saving. The constructor stores the sale manager and
 * the transaction id, then registers the columns. AddNew fills a new row from the user context and
 * from the manager's config values. For e-invoices it also looks up a default print template.
 * EndEdit copies PR_DETAIL_ID into REC_PR_DETAIL_ID when the latter is blank. CheckBusinessRules
 * checks every live row against the manager's lookup tables and throws on the first failure.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.POSBusiness;
namespace GARRERIA.POSBusiness.Sale
{
	[Serializable]
	public class Pos_Sale : ObjectBase
	{
		/// <summary>
		/// Supplies config values (GetConfigValue) and cached lookup tables (GetDm) to AddNew and
		/// CheckBusinessRules, so it must be set before either of them runs.
		/// </summary>
		private Pos_SaleManager mPos_SaleManager;
		
		/// <summary>
		/// Stamped into TRAN_ID of each new row and used as the TRAN_ID pattern when AddNew
		/// searches for a default print template.
		/// </summary>
		private string mTranId = string.Empty;
		
		//--------------------------------------------------------------
		public Pos_Sale(GARRERIAMain ftsmain, DataSet dataset, string tran_id,
							Pos_SaleManager pos_SaleManager)
							: base(ftsmain, dataset, "POS_SALE",true)
		{
			// Assigned first because every later method reads the manager without a null check.
			mPos_SaleManager = pos_SaleManager;
			TranId = tran_id;
			// Runs after the base constructor, so the column list is rebuilt with this class's
			// fields.
			this.LoadFields();
		}

		public string TranId
		{
			get{return mTranId;}
			set{mTranId = value;}
		}

		public override void LoadFields()
		{
			// A new list is built on each call, so calling LoadFields twice replaces the columns
			// instead of doubling them.
			FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
			// PR_KEY is the only field registered with the last argument true; every other field
			// passes false.
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_DATE", DbType.Date, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_HOUR", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_MINUTE", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POS_SHIFT_PR_KEY", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_ADDRESS_PR_KEY", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_DATE", DbType.Date, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_HOUR", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SO_TRAN_MINUTE", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_SO", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_SERIE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_DATE", DbType.Date, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TRAN_SERIE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_PURCHASE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_OP_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID_RECEIVE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_OFFICE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IMPLEMENTED_EMPLOYEE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MARKET_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REC_PR_DETAIL_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTACT_PERSON", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_FILE_NUMBER", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_METHOD_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_TERM_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_DATE", DbType.Date, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_EXTRA", DbType.Currency, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GET_AMOUNT", DbType.Currency, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RETURN_AMOUNT", DbType.Currency, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_TYPE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS2", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VEHICLE_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SHIPPING_METHOD_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME_DRIVER", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_PHONE", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_ORDER", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ATTACH_TAX", DbType.Boolean, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_PR_KEY", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_TYPE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VERIFICATION_CODE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINT_TIMES", DbType.Int32, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRINTS_ID", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCEL_NOTE", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REPLACE_PR_KEY", DbType.Guid, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_TRAN_NO", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMON_TEXT1", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DELIVERY_NO", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_RELATIONSHIP_ID", DbType.String, false));
		}//LoadFields
		
		//---------------------------------------------------------
		public override DataRow AddNew()
		{
			// Checked before base.AddNew, so no row is created when the user has no POS shift key
			// (Guid.Empty).
			if (GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
			{
				throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
			}
			// TRAN_DATE must already hold a DateTime in the row returned here, because the
			// exchange-rate lookup below casts it directly and a DBNull would make that cast
			// throw.
			DataRow _newRow = base.AddNew();
			_newRow["TRAN_ID"] = TranId;
			// With foreign currency enabled, a currency the base row already carries is kept and
			// only a blank one is replaced. Without it, the main currency is always forced.
			if (this.GARRERIAMain.UseForeignCurrency)
			{
				if(_newRow["CURRENCY_ID"].ToString().Trim().Length==0)
					_newRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
			}
			else
			{
				_newRow["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
			}
			// Runs after CURRENCY_ID is settled so the rate matches the final currency and the
			// row's TRAN_DATE.
			_newRow["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(this.GARRERIAMain, 
                                                                       _newRow["CURRENCY_ID"].ToString(),
                                                                       (DateTime)_newRow["TRAN_DATE"]);

			// The organization, shift and employee always come from the logged-in user, whatever
			// the base row held.
			_newRow["ORGANIZATION_ID"] = this.GARRERIAMain.UserInfo.OrganizationID;
			_newRow["POS_SHIFT_PR_KEY"] = this.GARRERIAMain.UserInfo.POSShiftKey;
			_newRow["EMPLOYEE_ID"] = this.GARRERIAMain.UserInfo.EmployeeId;
			// Status is picked in priority order. DRAFT_STATUS_ON_NEW wins. Otherwise CHECKED
			// needs both IS_ADD_RELEASE_TOGETHER and USE_EINVOICE, and anything else gives POSTED.
			// For example, false, true, false gives POSTED. Each value is cast to bool, so a
			// missing or non-boolean setting throws.
			if ((bool)this.mPos_SaleManager.GetConfigValue("DRAFT_STATUS_ON_NEW"))
			{
				_newRow["status"] = "DRAFT";
			}
			else if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("IS_ADD_RELEASE_TOGETHER") &&
                (bool)this.mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
			{
				_newRow["status"] = "CHECKED";
			}
			else
			{
				_newRow["status"] = "POSTED";
			}

			// E-invoice sales get a print template: first a PRINTS_ID, then the serie and template
			// fields read from DM_PRINTS.
			if ((bool)this.mPos_SaleManager.GetConfigValue("USE_EINVOICE"))
			{
                // PRINTS_ID is searched for only when the working year is above 2023; for other
                // years it keeps whatever base.AddNew put there.
                if (this.GARRERIAMain.WorkingYear > 2023)
				{
					string sql = string.Empty;
					if (this.GARRERIAMain.WorkingYear > 2023)
					{
						// The first attempt needs an exact organization match and a TRAN_ID that
						// contains the current TranId. With an empty TranId the pattern becomes
						// '%%', which matches any non-null TRAN_ID.
						sql = "SELECT TOP 1 DM_PRINTS_DEFAULT.PRINTS_ID FROM DM_PRINTS_DEFAULT" +
							" LEFT JOIN DM_PRINTS ON DM_PRINTS_DEFAULT.PRINTS_ID = DM_PRINTS.PRINTS_ID " +
							" WHERE DM_PRINTS.ORGANIZATION_ID = " + this.GARRERIAMain.BuildParameterName("ORGANIZATION_ID") +
							" AND TRAN_ID LIKE '%' + " + this.GARRERIAMain.BuildParameterName("TRAN_ID") + " + '%'";

						if (this.GARRERIAMain.WorkingYear > 2023)
						{
							// The year is added as literal text, not as a parameter, so the same
							// command text changes with the working year.
							sql = sql + " AND PRINTS_YEAR = '" + this.GARRERIAMain.WorkingYear.ToString() + "'"; 
						}
						DbCommand _cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
						// Null organization or transaction ids are sent as empty strings instead
						// of DBNull.
						this.GARRERIAMain.DbMain.AddInParameter(_cmd, "ORGANIZATION_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID ?? string.Empty);
						this.GARRERIAMain.DbMain.AddInParameter(_cmd, "TRAN_ID", DbType.String, TranId ?? string.Empty);
						// ExecuteScalar returns the first column of the first row, or null when
						// nothing matches; both null and DBNull count as no hit.
						object _o = this.GARRERIAMain.DbMain.ExecuteScalar(_cmd);
						if (_o != null && _o != System.DBNull.Value)
						{
							_newRow["PRINTS_ID"] = _o.ToString();
						}
						else
						{
							// The fallback query matches the organization as a substring. For
							// example, organization "A1" also matches templates of "A10".
							sql = "SELECT TOP 1 DM_PRINTS_DEFAULT.PRINTS_ID FROM DM_PRINTS_DEFAULT" +
								" LEFT JOIN DM_PRINTS ON DM_PRINTS_DEFAULT.PRINTS_ID = DM_PRINTS.PRINTS_ID " +
								" WHERE DM_PRINTS.ORGANIZATION_ID LIKE '%' + " + this.GARRERIAMain.BuildParameterName("ORGANIZATION_ID") + " + '%'" +
								" AND TRAN_ID LIKE '%' + " + this.GARRERIAMain.BuildParameterName("TRAN_ID") + " + '%'";
							if (this.GARRERIAMain.WorkingYear > 2023)
							{
								sql = sql + " AND PRINTS_YEAR = '" + this.GARRERIAMain.WorkingYear.ToString() + "'"; 
							}
							_cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
							this.GARRERIAMain.DbMain.AddInParameter(_cmd, "ORGANIZATION_ID", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID ?? string.Empty);
							this.GARRERIAMain.DbMain.AddInParameter(_cmd, "TRAN_ID", DbType.String, TranId ?? string.Empty);
							// If the fallback also finds nothing, PRINTS_ID keeps the value
							// base.AddNew gave it.
							_o = this.GARRERIAMain.DbMain.ExecuteScalar(_cmd);
							if (_o != null && _o != System.DBNull.Value)
							{
								_newRow["PRINTS_ID"] = _o.ToString();
							}
						}
					}
				}
				// Runs for every e-invoice sale, whatever the working year. A PRINTS_ID with no
				// DM_PRINTS row clears both VAT_TRAN_SERIE and TEMPLATE_SERIE to empty strings.
				string prints_id = _newRow["PRINTS_ID"].ToString();
				DataRow _data = ObjectBase.GetRowByID(this.GARRERIAMain, "DM_PRINTS", "PRINTS_ID", prints_id);
				if (_data != null)
				{
					_newRow["VAT_TRAN_SERIE"] = _data["PRINTS_SERIE"];
					_newRow["TEMPLATE_SERIE"] = _data["TEMPLATE_PRINTS"];
				}
				else
				{
					_newRow["VAT_TRAN_SERIE"] = string.Empty;
					_newRow["TEMPLATE_SERIE"] = string.Empty;
				}

			}

            // Commits the edits made above before the row is returned.
            _newRow.EndEdit();
			return _newRow;
		}// AddNew
		//--------------------------------------------------
		public override void EndEdit()
		{
			// Base processing runs first; the receiver default is applied afterwards to every row
			// in the table, not just the current one.
			base.EndEdit();
			foreach (DataRow row in DataTable.Rows)
			{
				// Deleted rows are skipped because reading their fields throws
				// DeletedRowInaccessibleException.
				if (row.RowState != DataRowState.Deleted)
				{
					// ToString turns DBNull into an empty string, so a null receiver counts as
					// blank. For example, PR_DETAIL_ID "K01" with an empty REC_PR_DETAIL_ID sets
					// the receiver to "K01", while an existing "K02" is left alone.
					if (row["REC_PR_DETAIL_ID"].ToString() == string.Empty
						 && row["PR_DETAIL_ID"].ToString() != string.Empty)
					{
						row["REC_PR_DETAIL_ID"] = row["PR_DETAIL_ID"];
                        // Commits the copied value on that row.
                        row.EndEdit();
					}
				}
			}
		}

        //--------------------------------------------------
        public override void CheckBusinessRules()
        {
            // Base rules run first. Then each live row is checked field by field, and the first
            // failing check throws, so later fields are not reported. Rows.Find needs a primary
            // key on each lookup table returned by GetDm.
            base.CheckBusinessRules();
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // Check CURRENCY_ID
                    if (mPos_SaleManager.GetDm("DM_CURRENCY").Rows.Find(row["CURRENCY_ID"]) == null)
                    {
                        // Currency is the only cached lookup checked even when blank, so an empty
                        // CURRENCY_ID fails unless the currency table's key holds an empty value.
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", 0);
                    }


                    // Check WAREHOUSE_ID
                    if (row["WAREHOUSE_ID"].ToString().Trim() != string.Empty
                           && mPos_SaleManager.GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID"]) == null)
                    {
                        // This and the checks that follow skip blank (or whitespace-only) ids and
                        // validate only ids that were filled in.
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID", TableName, "WAREHOUSE_ID", 0);
                    }

                    // Check WAREHOUSE_ID_RECEIVE
                    if (row["WAREHOUSE_ID_RECEIVE"].ToString().Trim() != string.Empty
                           && mPos_SaleManager.GetDm("DM_WAREHOUSE").Rows.Find(row["WAREHOUSE_ID_RECEIVE"]) == null)
                    {
                        // The receiving warehouse is checked against the same DM_WAREHOUSE table
                        // as the issuing one.
                        throw new GARRERIAException(null, "MSG_INVALID_WAREHOUSE_ID_RECEIVE", TableName, "WAREHOUSE_ID_RECEIVE", 0);
                    }

                    // Check MARKET_ID
                    if (row["MARKET_ID"].ToString().Trim() != string.Empty
                        && mPos_SaleManager.GetDm("DM_MARKET").Rows.Find(row["MARKET_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_MARKET_ID", TableName, "MARKET_ID", 0);
                    }

                    // Check TAX_OFFICE_ID
                    if (row["TAX_OFFICE_ID"].ToString().Trim() != string.Empty
                           && mPos_SaleManager.GetDm("DM_TAX_OFFICE").Rows.Find(row["TAX_OFFICE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_TAX_OFFICE_ID", TableName, "TAX_OFFICE_ID", 0);
                    }

                    // Check ITEM_OP_ID
                    if (row["ITEM_OP_ID"].ToString().Trim() != string.Empty
                        && mPos_SaleManager.GetDm("DM_ITEM_OP").Rows.Find(row["ITEM_OP_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_OP_ID", TableName, "ITEM_OP_ID", 0);
                    }

                    // Check ITEM_SOURCE_ID
                    if (row["ITEM_SOURCE_ID"].ToString().Trim() != string.Empty
                           && mPos_SaleManager.GetDm("DM_ITEM_SOURCE").Rows.Find(row["ITEM_SOURCE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ITEM_SOURCE_ID", TableName, "ITEM_SOURCE_ID", 0);
                    }

                    // Check DM_PR_DETAIL
                    if (row["PR_DETAIL_ID"].ToString().Trim() != string.Empty
                           && !this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1",
                                                            row["PR_DETAIL_ID"].ToString()))
                    {
                        // Customer ids are checked through TableManager.IsValidID with the filter
                        // "1=1" rather than through a cached GetDm table.
                        throw new GARRERIAException(null, "MSG_INVALID_PR_DETAIL_ID", TableName, "PR_DETAIL_ID", 0);
                    }

                    // Check DM_PR_DETAIL
                    if (row["REC_PR_DETAIL_ID"].ToString().Trim() != string.Empty
                           && !this.GARRERIAMain.TableManager.IsValidID(null, "DM_PR_DETAIL", "1=1",
                                                            row["REC_PR_DETAIL_ID"].ToString()))
                    {
                        // The receiver uses the same DM_PR_DETAIL check, so a value copied from
                        // PR_DETAIL_ID by EndEdit passes whenever PR_DETAIL_ID does.
                        throw new GARRERIAException(null, "MSG_INVALID_REC_PR_DETAIL_ID", TableName, "REC_PR_DETAIL_ID", 0);
                    }

                    // Check VAT_PURCHASE_ID
                    if (row["VAT_PURCHASE_ID"].ToString().Trim() != string.Empty
                       && mPos_SaleManager.GetDm("DM_VAT_PURCHASE").Rows.Find(row["VAT_PURCHASE_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_VAT_PURCHASE_ID", TableName, "VAT_PURCHASE_ID", 0);
                    }

					// Check PAYMENT_METHOD_ID
					if (row["PAYMENT_METHOD_ID"].ToString().Trim() != string.Empty
                        && mPos_SaleManager.GetDm("DM_PAYMENT_METHOD").Rows.Find(row["PAYMENT_METHOD_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PAYMENT_METHOD_ID", TableName, "PAYMENT_METHOD_ID", 0);
                    }

                    // Check PAYMENT_TERM_ID
                    if (row["PAYMENT_TERM_ID"].ToString().Trim() != string.Empty
                           && mPos_SaleManager.GetDm("DM_PAYMENT_TERM").Rows.Find(row["PAYMENT_TERM_ID"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_PAYMENT_TERM_ID", TableName, "PAYMENT_TERM_ID", 0);
                    }

                    // Check ORGANIZATION
                    if (mPos_SaleManager.GetDm("DM_ORGANIZATION").Rows.Find(row["ORGANIZATION_ID"]) == null && this.GARRERIAMain.IsMultiOrganization)
                    {
                        // The lookup is evaluated first, but the error is raised only in
                        // multi-organization mode; in single-organization mode any ORGANIZATION_ID
                        // passes.
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, "ORGANIZATION_ID", 0);
                    }
                    //----------------------
                    //Kiểm tra vat_tran_no
                    if (row["VAT_TRAN_NO"].ToString().Trim() != string.Empty)
                    {
                        try
                        {
                            // The value only has to parse as an Int32. For example, "0001234"
                            // passes, while "12A" or "99999999999" (overflow) throws and is
                            // reported as an invalid VAT_TRAN_NO.
                            Convert.ToInt32(row["VAT_TRAN_NO"].ToString().Trim());
                        }
                        catch (Exception)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_VAT_TRAN_NO", TableName, "VAT_TRAN_NO", 0);
                        }
                    }
                    #region Gas
                    // Gas-only rules: the customer's manager must match the sale's employee, and
                    // TRAN_DATE may not be too far ahead of the server date.
                    if (GARRERIAMain.IsGas)
                    {
                        // The manager check runs only when both the customer and the employee are
                        // set.
                        if (row["PR_DETAIL_ID"].ToString().Trim() != string.Empty && row["EMPLOYEE_ID"].ToString().Trim() != string.Empty)
                        {
                            try
                            {
                                // Compares the first six characters, ignoring case. EMPLOYEE_ID is
                                // trimmed first and PR_DETAIL_ID is not. An id shorter than six
                                // characters makes Substring throw, which the catch below reports
                                // as a mismatch.
                                if (row["PR_DETAIL_ID"].ToString().Substring(0, 6).ToUpper() != row["EMPLOYEE_ID"].ToString().Trim().Substring(0, 6).ToUpper())
                                {
                                    throw new GARRERIAException(null, "Người quản lý khách hàng không đúng. Quay lại danh mục đối tượng để cập nhật.", TableName, "PR_DETAIL_ID", 0);
                                }
                                else if (CheckNQL(row["PR_DETAIL_ID"].ToString()).ToUpper() != row["EMPLOYEE_ID"].ToString().ToUpper())
                                {
                                    throw new GARRERIAException(null, "Người quản lý khách hàng không đúng. Chọn lại khách hàng để cập nhật người quản lý.", TableName, "PR_DETAIL_ID", 0);
                                }
                            }
                            catch (Exception)
                            {
                                // This catch also catches the exceptions thrown inside the try, so
                                // every failure in this block, including the one at 350, ends with
                                // this first message.
                                throw new GARRERIAException(null, "Người quản lý khách hàng không đúng. Quay lại danh mục đối tượng để cập nhật.", TableName, "PR_DETAIL_ID", 0);
                            }
                        }
                        // DATE_BEFORE_POS_SALE is the number of days ahead of the server date a
                        // sale may be dated; a missing or non-numeric value makes Convert.ToInt32
                        // throw.
                        int DateBeforePosSale = Convert.ToInt32(this.GARRERIAMain.SystemVars.GetSystemVar("DATE_BEFORE_POS_SALE"));
                        DateTime currentDateTime = Functions.GetShortDateTimeServer(this.GARRERIAMain);
                        // Rejects a TRAN_DATE later than server time plus N days. For example, on
                        // server day 10 with N = 3, day 13 passes (equal compares as 0) and day 14
                        // is rejected.
                        if (currentDateTime.AddDays(DateBeforePosSale).CompareTo(Convert.ToDateTime(row["TRAN_DATE"])) < 0)
                        {
                            throw new GARRERIAException(null, "Bạn không thể lập hóa đơn trước " + DateBeforePosSale.ToString() + " ngày", TableName, "TRAN_DATE", 0);
                        }
                    }
                    #endregion
                    //----------------------
                } // Deleted
            } // Foreach
        }
        #region Gas
        /// <summary>
        /// Returns the EMPLOYEE_ID of the active HR employee linked to the given DM_PR_DETAIL row.
        /// It returns an empty string when there is no such row, no active employee, or any error.
        /// </summary>
        private string CheckNQL(string pr_detail_id)
        {
            try
            {
                // The inner join with ACTIVE = 1 drops customers whose manager is inactive, so
                // they give no result.
                string sql = @"SELECT HR_EMPLOYEE_INFO.EMPLOYEE_ID FROM DM_PR_DETAIL
INNER JOIN HR_EMPLOYEE_INFO ON DM_PR_DETAIL.EMPLOYEE_ID = HR_EMPLOYEE_INFO.EMPLOYEE_ID AND HR_EMPLOYEE_INFO.ACTIVE = 1
WHERE PR_DETAIL_ID =" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID");
                DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(_cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                object _result = GARRERIAMain.DbMain.ExecuteScalar(_cmd);
                // Both null (no rows) and DBNull come back as an empty string, so callers cannot
                // tell a missing customer from an unassigned one.
                if (_result != null && _result != DBNull.Value)
                    return _result.ToString();
                else
                    return string.Empty;
            }
            catch (Exception)
            {
                // Database errors are swallowed here and surface to CheckBusinessRules only as a
                // manager mismatch.
                return string.Empty;            
            }
        }
        #endregion
    }
}
