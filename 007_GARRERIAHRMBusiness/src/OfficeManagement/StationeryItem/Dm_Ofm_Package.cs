/*
 * Maps the Dm_Ofm_Package table to an ObjectBase-derived object with nine registered columns,
 * among them OIM_Code, OIM_Quantity and the decimal ICT_RevenContribution. It follows the same
 * pattern as the item class. The constructors register fields and optionally read all rows, and
 * LoadOtherDm adds the package type and item lookup tables to the shared DataSet, once each. It
 * also overrides LoadEmptyData to get the table's column layout without any rows.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.OfficeManagement.StationeryItem
{
	public class Dm_Ofm_Package : ObjectBase
	{

		#region - DataSetManager (BEGIN)
		public Dm_Ofm_Package(GARRERIAMain ftsmain):base(ftsmain,"Dm_Ofm_Package")
		{
			LoadFields();
			LoadData();
		}
		public Dm_Ofm_Package(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) :base(ftsmain,"Dm_Ofm_Package",nodanhmuc)
		{
            if (!isEmpty) LoadData();
        	LoadFields();
		}
		public Dm_Ofm_Package(GARRERIAMain ftsmain, bool isEmpty) :base(ftsmain,"Dm_Ofm_Package")
		{
			if (!isEmpty) LoadData();
		    LoadFields();
		}        
		#endregion
		#region - DataManager (BEGIN)
		public override void LoadFields() {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ICT_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ICT_Main_Type", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ICT_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ICT_Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Quantity", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"ICT_RevenContribution", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CPY_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Type_Employee", DbType.Int32, false));
			ExcludedFieldList = "ICT_Code";
		}
		#endregion
	
		public override void LoadOtherDm() {
			if (!NoDanhmuc) { 

				// Each lookup is loaded only if it is absent, so repeated calls leave the tables
				// already in the DataSet untouched.
				if (DataSet.Tables.IndexOf("Dm_Ofm_Package_Type")<0) {
					DataTable tempDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Ofm_Package_Type","ICT_Name", "ICT_Name");
				}
				if (DataSet.Tables.IndexOf("Dm_Ofm_Item")<0) {
					DataTable tempDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Ofm_Item","OIM_Name", "OIM_Name");
				}
				
			}
		}
		
		public override void LoadEmptyData() {
			// Under standard SQL null handling, a comparison with NULL using = is never true, so
			// this query returns zero rows but still supplies the result's columns.
			string sqlString = "select * from Dm_Ofm_Package where ICT_Code=" + " NULL";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(@sqlString);
			GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
			DataTable = DataSet.Tables[TableName];
			// LoadData does not call LoadOtherDm, so this is the path where the empty table gets
			// its lookup tables.
			LoadOtherDm();
		}

		public override void LoadData() {
			string sqlString = "SELECT * FROM Dm_Ofm_Package" ;
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(@sqlString);

			// Clearing before the fill keeps a reload from stacking new rows on top of old ones,
			// and AcceptChanges then marks all loaded rows unchanged.
			if ( !(DataTable == null)) 
			{ 
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
            DataTable = DataSet.Tables[TableName];
		    DataTable.AcceptChanges();
        }
	}
}
