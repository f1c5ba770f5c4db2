/*
 * Builds the fixed-asset listing from asset_view, limited to unlocked rows and, when several
 * organizations are in use and the user belongs to one, to the organizations that user may see.
 * The constructor registers the column metadata and then runs LoadData, whose query includes 1=0,
 * so the table starts with the view's columns and no rows. ReLoadData later fills it with the rows
 * of one transaction. Both loaders build the same organization clause and differ only in the
 * transaction condition, while LoadOtherDm fills the DataSet with the lookup tables that the
 * listing's code columns refer to.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Data.SqlTypes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Asset
{
	/// <summary>
	/// Listing object bound to asset_view; the view name given to the base is the TableName used by
	/// every GetFieldInfo call below.
	/// </summary>
	public class Asset_Listing:ObjectBase
	{
		public Asset_Listing(GARRERIAMain ftsmain): base(ftsmain, "asset_view")
		{
            LoadFields();
            // Runs the query that returns no rows, leaving an empty table shaped like asset_view
            // until ReLoadData is called.
            LoadData();
        }

		public override void LoadData()
		{
            // The 1=0 term makes the result empty whatever asset_view holds, so only the column
            // layout is loaded.
            string sqlstr = "select * from asset_view where locked=0 and 1=0";
            // The organization clause is added only when multi-organization mode is on and the
            // user's organization ID is non-empty; in every other case no organization restriction
            // applies.
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                DataTable dmOrganization;
                // An organization table already in the DataSet, such as the one LoadOtherDm puts
                // there, is reused; otherwise one limited to active organizations is fetched to
                // build the filter.
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    dmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");
                else
                    dmOrganization = DataSet.Tables["DM_ORGANIZATION"];
                // The returned condition is appended after AND, so it must be a complete boolean
                // expression that stands on its own after the existing terms.
                sqlstr += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, dmOrganization);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            LoadDataByCommand(cmd);
		}

        /// <summary>
        /// Replaces the listing's content with the unlocked rows of one transaction, under the same
        /// organization restriction that LoadData uses.
        /// </summary>
        public void ReLoadData(string tranid)
        {
            // The transaction ID goes in as a parameter rather than being spliced into the SQL
            // text.
            string sqlstr = "select * from asset_view where locked=0 and tran_id=@TRAN_ID";
            if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != string.Empty)
            {
                DataTable dmOrganization;
                // This is the same reuse-or-fetch of the organization table as in LoadData; the
                // two branches must stay in step so both queries apply one restriction.
                if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    dmOrganization = GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE =1");
                else
                    dmOrganization = DataSet.Tables["DM_ORGANIZATION"];
                sqlstr += " AND " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, dmOrganization);
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);
            // A null tranid becomes an empty string, so the query still runs and matches only rows
            // whose TRAN_ID is empty.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TRAN_ID", DbType.String, tranid ?? string.Empty);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Declares the column metadata for asset_view in a fixed order; PR_KEY is the only field
        /// whose last argument is true, and each *_EXTRA money column mirrors a base value column
        /// of the same name.
        /// </summary>
        public override void LoadFields()
		{
			// A new list replaces any earlier one, so calling this again does not duplicate
			// entries.
			FieldCollection = new List<FieldInfo>();
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_CTU", DbType.Guid, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_NO", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_NO", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_CLASS_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_YEAR", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_COUNTRY", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", DbType.String, false));
				// QUANTITY is declared as Currency here, while the location table declares its
				// QUANTITY as Decimal.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUID_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_CEASE_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CANCEL_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_METHOD_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_LENGTH", DbType.Int32, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_ACCOUNT_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_ACCOUNT_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ACCOUNT_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_OPERATION_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_SOURCE_ID", DbType.String, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.Date, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_ORIG", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_PREVIOUS", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_INCREASE", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_PREVIOUS", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_INCREASE", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_ORIG", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_ACCU", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_CURRENT", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VALUE_ORIG", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VALUE_CURRENT", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_RATE", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_ORIG_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_PREVIOUS_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_INCREASE_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_PREVIOUS_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_INCREASE_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_ORIG_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_ACCU_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_VALUE_CURRENT_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VALUE_ORIG_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_VALUE_CURRENT_EXTRA", DbType.Currency, false));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEP_RATE_EXTRA", DbType.Currency, false));
				// LOCKED is registered even though both queries already restrict it to 0.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCKED", DbType.Boolean, false));
		}

        /// <summary>
        /// Loads every lookup table without first checking whether the DataSet already holds it.
        /// </summary>
        public override void LoadOtherDm()
        {
            // The 0=1 filter brings in the partner table's columns but no rows.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER", "0=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_SOURCE", "FA_SOURCE_ID,FA_SOURCE_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_CLASS", "FA_CLASS_ID,FA_CLASS_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_OPERATION", "FA_OPERATION_ID,FA_OPERATION_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_FA_STATUS", "FA_STATUS_ID,FA_STATUS_NAME", "ACTIVE=1");
            // Only active accounts with IS_PARENT=0 are loaded, so parent accounts never appear in
            // this lookup.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            // The currency and job tables use the plain filtered load, which takes no column list.
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_CURRENCY", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_JOB", "ACTIVE=1");
            // This load keeps only active organizations, the same rows that LoadData and
            // ReLoadData fetch when the table is absent.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
    }
}
