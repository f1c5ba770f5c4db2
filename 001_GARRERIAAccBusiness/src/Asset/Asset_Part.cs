/*
 * Holds the parts of one asset, ASSET_PART rows tied to it through FR_KEY, each with its
 * department, use and liquidation dates, status, values, unit, quantity and frequency. Rows are
 * read by a parameterized query on FR_KEY that also returns two empty text columns, PART_LOCATION
 * and LOCATION_STATUS, which are registered as fields and also listed in ExcludedFieldList. The
 * key used by LoadData and AddNew comes from Set, so Set should be called before those to bind
 * reads and new rows to the right asset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Asset
{
    public class Asset_Part : ObjectBase
    {
        /// <summary>
        /// Asset key used as FR_KEY by LoadData and AddNew; only Set changes it.
        /// </summary>
        private Guid mPr_Key;

        /// <summary>
        /// Works on a DataSet passed in by the caller and loads no rows; LoadDataByFrkey or
        /// LoadData fills it later.
        /// </summary>
        public Asset_Part(GARRERIAMain esoftmain, DataSet ds)
            : base(esoftmain, ds, "Asset_Part", true)
        {
            LoadFields();
        }

        public Asset_Part(GARRERIAMain esoftmain)
            : base(esoftmain, "Asset_Part")
        {
            // LoadData runs here before any call to Set, so mPr_Key still holds its default; call
            // Set and then LoadData again to read a given asset's parts.
            LoadFields();
            LoadData();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
          
            // The two '' columns are produced by the query rather than read from ASSET_PART,
            // giving the table the extra text columns named in LoadFields and ExcludedFieldList.
            var sql = "select " + TableNameOrig + ".*,'' AS PART_LOCATION,'' AS LOCATION_STATUS from ASSET_PART where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key goes in as a Guid parameter; this method does not change mPr_Key, so AddNew
            // still uses the key from Set.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(dbCommand);
        }

        public void Set(Guid mFr_key)
        {
            mPr_Key = mFr_key;
      
        }

        public override void LoadData()
        {
            var sql = "select " + TableNameOrig + ".*,'' AS PART_LOCATION,'' AS LOCATION_STATUS from ASSET_PART where fr_key=" + GARRERIAMain.BuildParameterName("fr_key");

            var dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.Guid, mPr_Key );
            base.LoadDataByCommand(dbCommand);
        }
        public override DataRow AddNew()
        {
            var row = base.AddNew();
            row["FR_KEY"] = this.mPr_Key;
			// A new part starts with no liquidation date.
			row["LIQUID_DATE"] = DBNull.Value;
			
			return row;
        } 

        public override void LoadOtherDm()
        {
            // Lookups are loaded only when the DataSet lacks them, so a shared DataSet keeps the
            // tables already there.
            if (DataSet.Tables.IndexOf("DM_DEPARTMENT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DEPARTMENT", "DEPARTMENT_ID,DEPARTMENT_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_FA_STATUS") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_STATUS", "ACTIVE=1");
            }
			
			if (DataSet.Tables.IndexOf("DM_FA_ASSET_STATUS") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_STATUS_ASSET", "ACTIVE=1");
            }
			
			if (DataSet.Tables.IndexOf("DM_FA_FREQUENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_FREQUENCY", "ACTIVE=1");
            }
        }

        public override void RefreshDm()
        {
            // Reloads all four lookups unconditionally.
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_DEPARTMENT", "DEPARTMENT_ID,DEPARTMENT_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_STATUS", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_STATUS_ASSET", "ACTIVE=1");
			GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_FA_FREQUENCY", "ACTIVE=1");

		}

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_PART_NAME", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_STATUS_ASSET_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUID_DATE", DbType.Date, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_ORIG", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VALUE_ORIG_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FA_FREQUENCY_ID", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PART_LOCATION", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_STATUS", DbType.String, false));
			// Names the two columns that the query produces rather than ones stored in ASSET_PART.
			ExcludedFieldList = "PART_LOCATION,LOCATION_STATUS";
		}

        public override void CheckBusinessRules()
        {
            // No rules beyond those of the base class.
            base.CheckBusinessRules();
        }
    }
}
