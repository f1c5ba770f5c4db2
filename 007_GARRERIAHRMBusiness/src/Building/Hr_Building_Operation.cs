/*
 * Wraps the HR_BUILDING_OPERATION table as an ObjectBase data object. Constructors decide whether
 * rows are queried from the database or taken from a supplied DataSet, and then register the
 * column metadata. LoadData and LoadDataByFrkey clear the current table before refilling it
 * through DbMain. AddNew seeds a fresh row from the public fr_key, building_id and building_name
 * fields, so callers set those first.
 */
namespace GARRERIA.HRMBusiness.Building {
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Systems;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Common;
	public class Hr_Building_Operation : ObjectBase {
		/// <summary>
		/// Copied into each row created by AddNew; unset, fr_key stays Guid.Empty.
		/// </summary>
		public Guid fr_key;
		public String building_id = string.Empty;
		public String building_name = string.Empty;

		public Hr_Building_Operation( GARRERIAMain ftsmain) : base( ftsmain, "HR_BUILDING_OPERATION") {
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Passing isempty as true skips the database query, so only field metadata is prepared.
		/// </summary>
		public Hr_Building_Operation( GARRERIAMain ftsmain, bool isempty) : base( ftsmain, "HR_BUILDING_OPERATION") {
			if(!isempty){
				LoadData();
			} 
			LoadFields();
		}

		/// <summary>
		/// Rows come from the caller's DataSet, so no query runs here.
		/// </summary>
		public Hr_Building_Operation( GARRERIAMain ftsmain, DataSet ds): base( ftsmain, ds,"HR_BUILDING_OPERATION") {
			LoadFields();
		}

		public Hr_Building_Operation( GARRERIAMain ftsmain, DataSet ds, string tablename): base( ftsmain, ds, tablename,"HR_BUILDING_OPERATION") {
			LoadFields();

		}	




		public override void LoadFields() {
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUILDING_ID", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUILDING_NAME", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMARK", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_BY", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATE_PROGRAM", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROW_VERSION", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "START_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.DateTime, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPR_BUSINESSUNIT", DbType.String, true));
			// Both names are listed as a single comma-separated string.
			ExcludedFieldList = "FR_KEY,SPR_BUSINESSUNIT";
		}



		public override void LoadData() {
			string selectQry = string.Empty;
			// The subquery is aliased with the table name, so outer clauses such as the FR_KEY
			// filter can qualify columns as TableName.column.
			selectQry = "SELECT * FROM ( SELECT " + TableName + ".* FROM " + TableName + " ) " + TableName + "";
			if (DataTable != null) {
			  // Clearing first leaves only rows from this query in the table.
			  DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(selectQry), DataSet, TableName);
		}

		public override void LoadDataByFrkey(object fr_key) {
			if (DataTable != null) {
			  DataTable.Clear();
			}

		string DataTableAlias = TableName;
		string selectQry = "SELECT * FROM ( SELECT " + TableName + ".* FROM " + TableName + " ) " + TableName + " WHERE " + GARRERIAMain.BuildParameterName("FR_KEY");
			// The extra TableName_ID condition is added only when the loaded table already has a
			// column of that name.
			if (DataTable != null && DataTable.Columns.IndexOf(DataTableAlias + "_ID") >= 0) {
				selectQry = selectQry + " and " + DataTable.TableName + "." + DataTableAlias + "_ID = @" + DataTableAlias + "_ID";
			}
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(selectQry);
			GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", IdFieldType, fr_key);

			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

			// DataTable is reassigned because it may have been null before this first load.
			DataTable = DataSet.Tables[TableName];
		}

		public override void LoadOtherDm() {}



		public override void RefreshDm() {}




		public override void SetRole() {}


		public override void UpdateData() {
			base.UpdateData();
		}

		public override DataRow AddNew()
		{
			DataRow dr = base.AddNew();

			// For example, with building_id "B01" the new row gets BUILDING_ID "B01"; an unset
			// building_name is stored as an empty string.
			dr["FR_KEY"] = fr_key;
			dr["BUILDING_ID"] = building_id;
			dr["BUILDING_NAME"] = building_name;
			dr.EndEdit();
			return dr;
		}


	}
}
