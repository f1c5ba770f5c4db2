/*
 * Maps the DM_ASSET_NO table into the ObjectBase model, declaring its eight columns for the field
 * manager and loading the DM_ACCOUNT table into the same DataSet as a lookup. Constructors either
 * call LoadData or wrap a caller-supplied DataSet, and then register the fields.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.Acc
{
	public class Dm_Asset_No:ObjectBase
	{
		public Dm_Asset_No(GARRERIAMain ftsmain) : base(ftsmain, Tablename.DM_ASSET_NO)
		{
			LoadData(); 
			LoadFields();
		}

		/// <summary>
		/// LoadData runs only when isempty is true.
		/// </summary>
		public Dm_Asset_No(GARRERIAMain ftsmain,bool isempty) : base(ftsmain, Tablename.DM_ASSET_NO)
		{
			if(isempty) LoadData();
			LoadFields();
		}
		/// <summary>
		/// Uses the caller's DataSet; no data is loaded here.
		/// </summary>
		public Dm_Asset_No(GARRERIAMain ftsmain ,DataSet ds ) : base(ftsmain, ds, Tablename.DM_ASSET_NO)
		{
			LoadFields();
		}

		public override void LoadFields()
		{
			// A fresh list replaces any earlier one, so calling LoadFields again does not
			// duplicate entries.
			this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"asset_no",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"amount",DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"inuse",DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"user_code",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"companyid",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"exchange_rate",DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"yearperiod_id",DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"description",DbType.String, false));
		}

		public override void LoadOtherDm()
		{
           // Fetches the account lookup only if the DataSet has no table of that name, so later
           // calls reuse the one already loaded.
           if (DataSet.Tables.IndexOf(Tablename.DM_ACCOUNT) < 0)
			{
				DataTable dtDM_ACCOUNT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_ACCOUNT,TablekeyInfo.DM_ACCOUNT_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
			}
		}

		public override void RefreshDm()
		{
			// Reloads the account lookup with no presence check.
			DataTable dtDM_ACCOUNT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tablename.DM_ACCOUNT,TablekeyInfo.DM_ACCOUNT_KEY, SystemFields.COMMON_TABLE_DM_FIELD);
		}
	}
}
