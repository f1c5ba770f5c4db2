/*
 * Loads staff asset records into a shared DataSet table and describes their columns for the
 * ObjectBase framework. Each loading method builds a command for the same stored procedure, clears
 * the current rows, fills the DataSet under TableName and rebinds DataTable, so DataTable always
 * points at the freshly filled table. After that, lookup tables for staff profiles and folder
 * resources are added to the same DataSet. LoadEmptyData gives a table with columns but no rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
	/// <summary>
	/// Quan Ly Tai San CBNV
	/// </summary>
	public  class Hr_Staff_Assets : ObjectBase
	{

		public bool is_select;
		public Guid fr_key = Guid.Empty;
		/// <summary>
		/// Filter value for LoadDataByEmployeeId; set it before calling that method, because the
		/// parameter is read from this field at call time.
		/// </summary>
		public string EMPLOYEE_ID = string.Empty;
		/// <summary>
		/// Constructor
		/// </summary>
		public Hr_Staff_Assets(GARRERIAMain ftsmain) : base(ftsmain ,"Hr_Staff_Assets")
		{
			// Rows are loaded before the field list is built, so one constructor call yields a
			// ready-to-use object.
			LoadData();
			LoadFields();

		}

		public Hr_Staff_Assets(GARRERIAMain ftsmain, bool isempty) : base(ftsmain,"Hr_Staff_Assets")
		{
			// Passing true skips the database query; only the field list is built.
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		/// <summary>
		/// Works on a DataSet supplied by the caller and runs no query, so existing rows are kept.
		/// </summary>
		public Hr_Staff_Assets(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain,ds, "Hr_Staff_Assets")
		{
			LoadFields();
		}

		public Hr_Staff_Assets(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain,ds, tablename, "Hr_Staff_Assets")
		{
			LoadFields();
		}
		public override void LoadFields()
		{
			// Replaces any earlier list, so calling this again does not add duplicate fields.
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STAFF_ASSETS_TYPE",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_CODE",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NUMBER",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NAME",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EFFECTIVE_DATE",DbType.DateTime, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WARRANTY",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INVENTORY_CODE_NO",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PROGRESS",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SUPPLIERS",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CSN",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS_PRINT",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE",DbType.String, false));
			// FR_KEY is the only field registered with true as the last argument; the other
			// eighteen use false.
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY",DbType.Guid, true));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID",DbType.String, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENTRY_DATE",DbType.DateTime, false));
			FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATE_DATE",DbType.DateTime, false));

			ExcludedFieldList = "";
		}

		/// <summary>
		/// Bo sung procedure chon du lieu
		/// </summary>
		public override void LoadData()
		{
			string sql = @"[rpt_HRM10Q90Process]";

			DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			// Clearing before the fill keeps old rows from mixing with the new result set.
			if (DataTable != null)
				DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];

			// Loads the lookup tables only after the main table has been filled.
			LoadOtherDm();
		}

		public void LoadDataByEmployeeId()
		{
			string sql = @"[rpt_HRM10Q90Process]";

			DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			// The only difference from LoadData: the procedure receives @EMPLOYEE_ID, taken from
			// the EMPLOYEE_ID field.
			this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@EMPLOYEE_ID", DbType.String, this.EMPLOYEE_ID);

			if (DataTable != null)
				DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];

			LoadOtherDm();
		}

		/// <summary>
		/// load other table!
		/// </summary>

		public override void LoadOtherDm()
		{
			// Loads the table only when IndexOf returns less than 1; a table already at index 1 or
			// higher is reused and not queried again.
			if (DataSet.Tables.IndexOf("Hr_Staff_Profile") < 1)
			{
				string sql = @"[Rpt_HRM10Q90Process]";
				DataTable Hr_Staff_Profile = this.GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, "Hr_Staff_Profile", "ID", "EMPLOYEE_ID", sql);
			}

			if (DataSet.Tables.IndexOf("Adm_Forder_Resource") < 1)
			{
				// Adds a localized lookup that maps FR_KEY values to FR_NAME.
				DataTable Adm_Forder_Resource = this.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Adm_Forder_Resource", "FR_KEY", "FR_NAME");
			}
		}
		/// <summary>
		/// Load DataRow
		/// </summary>
		public override void LoadEmptyData()
		{
			// The condition 1=2 is never true, so the query returns the table schema with zero
			// rows, ready for new rows to be added.
			string sql = @"select * from HR_STAFF_ASSETS WHERE 1=2";

			DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			if (DataTable != null)
				DataTable.Clear();
			this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
		}

	}
}
