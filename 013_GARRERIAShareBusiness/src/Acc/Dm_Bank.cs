/*
 * Maps the DM_BANK table into the ObjectBase model and picks the security function that guards it.
 * LoadOtherDm fills the shared DataSet with account and object lookups from the table manager. It
 * also builds two in-memory ItemId/Name tables from the transaction-type and bank-payment-type
 * combo lists. Each table is added only if the DataSet lacks a table of that name.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.ShareBusiness.Acc
{
	
	public class Dm_Bank:ObjectBase
	{
		public Dm_Bank(GARRERIAMain ftsmain) : base(ftsmain, Tablename.DM_BANK)
		{
			LoadData();
			LoadFields();
		}

		public Dm_Bank(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, Tablename.DM_BANK)
		{
			// LoadData runs only when isempty is true.
			if(isempty) LoadData();
			LoadFields();
		}
		public Dm_Bank(GARRERIAMain ftsmain ,DataSet ds ) : base(ftsmain, ds, Tablename.DM_BANK)
		{
			LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"org_name",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"bank_name",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"swift_code",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"acct_cntrl",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"company_id",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"memo",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"created_dt",DbType.DateTime,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"addr",DbType.String,false));

		}

		public override void SetRole()
		{
			// IsCheckSecurityNew selects which of two security schemes applies, and only one of
			// the two fields is assigned per call.
			if(GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction= MIRORIAFunctionCollection.CRUD_DM_BANK;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.DM_BANK;
			}
		}

		public override void LoadOtherDm()
		{
			if(DataSet.Tables.IndexOf(Tablename.DM_ACCOUNT) < 0)
			{
				DataTable dtDM_ACCOUNT=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Tablename.DM_ACCOUNT,TablekeyInfo.DM_ACCOUNT_KEY,SystemFields.COMMON_TABLE_DM_FIELD);
			}
			if(DataSet.Tables.IndexOf(Tablename.DM_OBJECT) < 0)
			{
				DataTable dtDM_OBJECT=GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,Tablename.DM_OBJECT,TablekeyInfo.DM_OBJECT_KEY ,SystemFields.COMMON_TABLE_DM_FIELD);
			}
			// Built by hand rather than queried; adding it to the DataSet at the end makes this
			// IndexOf check skip the rebuild on later calls.
			if(DataSet.Tables.IndexOf(GeneralTable.ListTransactionType) < 0)
			{
				List<ItemCombobox> transactionTypes = HR.TransactionType.GetComBoListTransactionType(GARRERIAMain);

				DataTable dtTransactionTypes = new DataTable();
				dtTransactionTypes.TableName = GeneralTable.ListTransactionType;
				dtTransactionTypes.Clear();
				// Columns added by name only get the default string type, so each Id is stored as
				// text.
				DataColumn dtItemId = dtTransactionTypes.Columns.Add("ItemId");
				DataColumn dtName = dtTransactionTypes.Columns.Add("Name");

				foreach (var transactionType in transactionTypes)
				{
					DataRow drTransactionType = dtTransactionTypes.NewRow();
					drTransactionType["ItemId"] = transactionType.Id;
					// Each name gets a " - " prefix, so an item named Cash becomes " - Cash".
					drTransactionType["Name"] = " - " + transactionType.Name;
					dtTransactionTypes.Rows.Add(drTransactionType);
				}
				DataSet.Tables.Add(dtTransactionTypes);
			}
			// Same construction as the transaction-type table, using the bank payment type list.
			if (DataSet.Tables.IndexOf(GeneralTable.ListBankPaymentType) < 0)
			{
				List<ItemCombobox> bankPaymentTypes = BankPaymentType.GetComBoListBankPaymentType(GARRERIAMain);

				DataTable dtBankPaymentType = new DataTable();
				dtBankPaymentType.TableName = GeneralTable.ListBankPaymentType;
				dtBankPaymentType.Clear();
				DataColumn dtItemId = dtBankPaymentType.Columns.Add("ItemId");
				DataColumn dtName = dtBankPaymentType.Columns.Add("Name");

				foreach (var bankPaymentType in bankPaymentTypes)
				{
					DataRow dtRowBankPaymentType = dtBankPaymentType.NewRow();
					dtRowBankPaymentType["ItemId"] = bankPaymentType.Id;
					dtRowBankPaymentType["Name"] = " - " + bankPaymentType.Name;
					dtBankPaymentType.Rows.Add(dtRowBankPaymentType);
				}
				// An empty list still yields a table with both columns and no rows, and that table
				// is added too.
				DataSet.Tables.Add(dtBankPaymentType);
			}
		}
	}
}
