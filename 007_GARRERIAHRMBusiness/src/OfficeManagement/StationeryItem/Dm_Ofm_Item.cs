/*
 * Maps the Dm_Ofm_Item table to an ObjectBase-derived object. It registers the table's twelve
 * columns with their database types, reads every row into the shared DataSet, and can add two
 * lookup tables to that same DataSet. The constructors decide whether rows are read, and every
 * constructor calls LoadFields. Each call to LoadData replaces the loaded rows rather than
 * appending to them.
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
	public class Dm_Ofm_Item : ObjectBase
	{

		#region - DataSetManager (BEGIN)
		public Dm_Ofm_Item(GARRERIAMain ftsmain):base(ftsmain,"Dm_Ofm_Item")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// nodanhmuc is passed to the base class and read back as NoDanhmuc in LoadOtherDm; when
		/// isEmpty is true the database read is skipped, so only the field metadata is set up.
		/// </summary>
		public Dm_Ofm_Item(GARRERIAMain ftsmain, bool nodanhmuc, bool isEmpty) :base(ftsmain,"Dm_Ofm_Item",nodanhmuc)
		{
            if (!isEmpty) LoadData();
        	LoadFields();
		}
		public Dm_Ofm_Item(GARRERIAMain ftsmain, bool isEmpty) :base(ftsmain,"Dm_Ofm_Item")
		{
			if (!isEmpty) LoadData();
		    LoadFields();
		}        
		#endregion
		#region - DataManager (BEGIN)
		public override void LoadFields() {
            // A new list is made on each call, so calling LoadFields again rebuilds the metadata
            // instead of adding duplicate entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Unit_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OOI_Group_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Name", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Description", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Include_Project", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Code_Account", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Code_Supplier_Default", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OFI_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"CPY_Code", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Show", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName,"OIM_Is_Editable", DbType.Int32, false));
			ExcludedFieldList = "OIM_Code";
		}
		#endregion
	
		public override void LoadOtherDm() {
			if (!NoDanhmuc) { 

				// IndexOf returns -1 for a table not yet in the DataSet, so a lookup table loaded
				// by an earlier call is not read a second time.
				if (DataSet.Tables.IndexOf("Dm_Ofm_Item_Group")<0) {
					DataTable tempDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Ofm_Item_Group","FIL_Account", "ACCOUNT_NAME");
				}
				if (DataSet.Tables.IndexOf("Gn_Ofm_Fields")<0) {
					DataTable tempDt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Gn_Ofm_Fields","OFI_Name", "OFI_Name");
				}
				
			}
		}
		public override void LoadData() {
			string sqlString = "SELECT * FROM Dm_Ofm_Item" ;
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(@sqlString);

			// Existing rows are cleared first so the fill below holds only the current database
			// rows, not the old rows plus the new ones.
			if ( !(DataTable == null)) 
			{ 
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd,DataSet,TableName);
            DataTable = DataSet.Tables[TableName];
		    // Marks the freshly loaded rows as unchanged, so later change tracking sees only the
		    // edits made after this load.
		    DataTable.AcceptChanges();
        }
	}
}
