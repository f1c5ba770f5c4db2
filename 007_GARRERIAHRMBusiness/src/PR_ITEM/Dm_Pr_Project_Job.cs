/*
 * Wraps the DM_PR_PROJECT_JOB table for the base object framework. The constructors either load
 * rows or leave the object empty, and LoadFields declares the column metadata. Each Load method
 * fills the shared DataSet under TableName and ends by calling LoadOtherDm, which makes sure an
 * employee lookup table is present. LoadData filters on ProjectJobIdList and ProjectTypeId, so
 * those must be set before it is called. CheckBusinessRules fills blank descriptions from
 * JOB_DESC.
 */
namespace GARRERIA.HRMBusiness.PR_ITEM
{
	#region << Using >>
	using System;
	using System.Collections.Generic;
	
	using System.Data;
	using System.Data.Common;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	#endregion
	/// <summary>		
	/// Dm_Pr_Project_Job
	/// </summary>
	public partial class Dm_Pr_Project_Job : ObjectBase
	{
		#region << Constructors >>
		/// <summary>
		/// Class constructor
		/// </summary>
		public Dm_Pr_Project_Job(GARRERIAMain ftsmain, DataSet ds, string tablename)
			: base(ftsmain, ds, tablename, "Dm_Pr_Project_Job")
		{
			LoadFields();
		}		
		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="ftsmain">global access variable</param>
		/// <param name="isempty">true :Don't Load Data and empty record / false :Load Data</param>
		public Dm_Pr_Project_Job(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "Dm_Pr_Project_Job")
		{
			// When isempty is true, no query runs at all; the object has field metadata but no
			// loaded rows.
			if (!isempty)
				LoadData();
			LoadFields();
		}

		/// <summary>
		/// Class constructor
		/// </summary>
		public Dm_Pr_Project_Job(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Pr_Project_Job")
		{
			// The filter properties are still empty at this point, so this first load is not
			// filtered by job list or project type.
			LoadData();
			LoadFields();
		}

		#endregion
	
		#region << Properties >>
		private string mProjectTypeId = String.Empty;
		/// <summary>
		/// ProjectTypeId
		/// </summary>
		public string ProjectTypeId
		{
			get { return mProjectTypeId; }
			set { mProjectTypeId = value; }
		}
		private string mProjectJobIdList = String.Empty;
		/// <summary>
		/// ProjectJobIdList
		/// </summary>
		public string ProjectJobIdList
		{
			get { return mProjectJobIdList; }
			set { mProjectJobIdList = value; }
		}
		#endregion
	
		#region << Methods >>
		/// <summary>
		/// LoadFields
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			// Every column used by this object is listed here with its database type; JOB_ID is
			// then excluded through ExcludedFieldList below.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_DESC", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TITLE_ID", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_SALARY", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MIN_SALARY", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MAX_SALARY", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_ID", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_TYPE_ID", DbType.Decimal, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Project_Unit", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PROJECT_JOB_IS_END", DbType.Decimal, true));
			ExcludedFieldList = "JOB_ID";
		}
		/// <summary>
		/// SetRole
		/// </summary>
		public override void SetRole()
		{
			mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_PR_PROJECT_JOB;
		}

		/// <summary>
		/// LoadData
		/// </summary>
		public override void LoadData()
		{
			string sql = "SELECT * FROM DM_PR_PROJECT_JOB WHERE 1=1 ";
			// Commas are wrapped around both the list and the id so that only whole ids match. For
			// example, list "3,12" becomes ",3,12,". JOB_ID 12 gives ",12,", which is found, while
			// JOB_ID 1 gives ",1,", which is not.
			if (!string.IsNullOrEmpty(ProjectJobIdList))
				sql = sql + " AND instr(',' || @PROJECT_JOB_ID_LIST || ',' , ',' || JOB_ID || ',')>0 ";

			if (!String.IsNullOrEmpty(ProjectTypeId))
				sql += " AND PROJECT_TYPE_ID=@PROJECT_TYPE_ID";
			sql += " ORDER BY JOB_ID";
			
			// Existing rows are cleared first, so a reload with new filters replaces the old rows
			// instead of adding to them.
			if (DataTable != null)
				DataTable.Clear();
			// The list parameter is added only when the list clause was appended above, which
			// keeps the parameters in line with the SQL text.
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (!string.IsNullOrEmpty(ProjectJobIdList))
				GARRERIAMain.DbMain.AddInParameter(dbCommand, "PROJECT_JOB_ID_LIST", DbType.String, ProjectJobIdList);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "PROJECT_TYPE_ID", DbType.Decimal, ProjectTypeId);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			LoadOtherDm();
		}

		/// <summary>
		/// LoadEmptyData
		/// </summary>
		public override void LoadEmptyData()
		{
			// The condition 1=0 returns no rows but still brings back the table's columns, giving
			// an empty table with the right schema for new records.
			string sql = "SELECT * FROM DM_PR_PROJECT_JOB WHERE 1=0 ORDER BY JOB_ID";
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// LoadDataByID
		/// </summary>
		public override void LoadDataByID(object idvalue)
		{
			// The key column name comes from IdField, while the id value itself is bound as a
			// parameter.
			string sql = "SELECT * FROM DM_PR_PROJECT_JOB  WHERE " +
				IdField + "=@" + IdField;
			if (DataTable != null)
				DataTable.Clear();
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		/// <summary>
		/// LoadOtherDm
		/// </summary>
		public override void LoadOtherDm()
		{
			// The employee lookup is loaded only when the DataSet lacks it, so repeated loads
			// reuse the same table; RefreshDm reloads it unconditionally.
			if (DataSet.Tables.IndexOf("SHR_EMPLOYEE") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SHR_EMPLOYEE", "FULL_NAME", "ID");
		}

		/// <summary>
		/// RefreshDm
		/// </summary>
		public override void RefreshDm()
		{
			DataTable employeeTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SHR_EMPLOYEE", "FULL_NAME", "ID"); ;
		}

		/// <summary>
		/// CheckBusinessRules
		/// </summary>
		public override void CheckBusinessRules()		
		{
			// Base rules run before the description defaulting below.
			base.CheckBusinessRules();
			int indexRow = 1;
			foreach (DataRow r in DataTable.Rows)
			{
				// Deleted rows are skipped because reading their column values raises an
				// exception.
				if (r.RowState != DataRowState.Deleted)
				{
			      // A description made only of spaces counts as empty after Trim, so it is
			      // replaced with the row's JOB_DESC.
			      if (r["DESCRIPTION"].ToString().Trim().Equals(string.Empty))
			           r["DESCRIPTION"] = r["JOB_DESC"];
				}
				indexRow = indexRow + 1;
			}
		}
		#endregion
	}
}
