/*
 * Loads and holds accessory rows for an asset through the ObjectBase data layer. Constructors set
 * the field list and fill the main table, either with the rows for one asset number or with an
 * empty result. Each fill then adds a lookup table to the same DataSet once, filtered by the
 * user's organisation. GetDataAccessory runs a separate query by asset type and leaves the held
 * DataSet unchanged.
 */
namespace GARRERIA.HRMBusiness.ASSETS
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Collections.Generic;
    using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;

    public class As_Dm_Asset_Accessory : ObjectBase
    {
	    /// <summary>
	    /// Bound as the query parameter in LoadData, so it must be set before LoadData for the
	    /// result to match an asset.
	    /// </summary>
	    public string Assets_no;
	    public string Assets_Type;
        public As_Dm_Asset_Accessory(GARRERIAMain ftsmain) : base(ftsmain, PiSQL.AssetAccessoryTable)
		{
			this.IsCheckId = false;
			LoadFields();
			LoadData();
        }
		public As_Dm_Asset_Accessory(GARRERIAMain ftsmain, bool isEmpty) : base(ftsmain, PiSQL.AssetAccessoryTable)
		{
			this.IsCheckId = false;
			if(isEmpty)LoadEmptyData();
			LoadFields();
			
		}
		public As_Dm_Asset_Accessory(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc) : base(ftsmain, PiSQL.AssetAccessoryTable, NoDanhmuc)
		{
			this.IsCheckId = false;
			if(isEmpty)LoadData();
			LoadFields();
		}
		 
		/// <summary>
		/// Builds a new list on each call, so calling it again replaces the field list rather than
		/// extending it.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PiSQL.AccessoryIdField, DbType.Int32, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PiSQL.AssetsNoField, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PiSQL.AccessoryField3, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PiSQL.AccessoryField4, DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PiSQL.AccessoryField5, DbType.Int32, false));
		}
		
        public override void LoadOtherDm()
        {
			if (!this.NoDanhmuc)
			{
			    // IndexOf returns -1 for a missing table, so the lookup loads only once per
			    // DataSet, however many reloads follow.
			    if(0>this.DataSet.Tables.IndexOf(PiSQL.AccessoryLookupTable))
			    {
				    // Stays empty if reading the system variable throws, and the lookup query is
				    // then formatted with an empty organisation.
				    string userOrg = string.Empty;
				    try
				    {
					    userOrg = GARRERIAMain.SystemVars[PiSQL.UserOrgVarKey].ToString();

				    }
				    catch (Exception ex)
				    {}

				    string sqlDanhmuc = string.Format(PiSQL.AccessoryLookupSqlFormat,userOrg, PiSQL.AccessoryLookupSqlSuffix);
				    DbCommand cmdDanhmuc = GARRERIAMain.DbMain.GetSqlStringCommand(sqlDanhmuc);
				    GARRERIAMain.DbMain.LoadDataSet(cmdDanhmuc, DataSet, PiSQL.AccessoryLookupTable);
			    }
			    
            }
        }
      
        public override void LoadEmptyData()
        {
			string sqlMain = PiSQL.SelectEmptyAccessorySql;
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlMain), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        public override void LoadData()
        {
            string str = string.Format(PiSQL.SelectAccessoryByAssetSqlFormat,GARRERIAMain.BuildParameterName(PiSQL.AssetsNoField));
            var sqlMain = GARRERIAMain.DbMain.GetSqlStringCommand(str);
           GARRERIAMain.DbMain.AddInParameter(sqlMain, PiSQL.AssetsNoField, DbType.String, Assets_no);
            
            // The fill would otherwise add to rows left from an earlier load, so clearing makes a
            // reload replace them.
            if(DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(sqlMain, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public System.Data.DataTable GetDataAccessory(string assetType)
        {
            string str = PiSQL.SelectAccessoryByTypeSql;
            var sqlMain = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            
            GARRERIAMain.DbMain.AddInParameter(sqlMain, PiSQL.AssetTypeParameter, DbType.String, assetType);
            // Returns a new table and does not touch DataSet or DataTable.
            return GARRERIAMain.DbMain.LoadDataTable(sqlMain, TableName);
        }
    }
}
