/*
 * Binds ObjectBase to the PR_DM_SALARY_LEVEL table. Each constructor either queries the database
 * or wraps a supplied DataSet, then calls LoadFields to declare the column metadata. LoadData and
 * LoadEmptyData share one pattern: clear the current DataTable, fill the DataSet under TableName,
 * re-read DataTable from it, then call LoadOtherDm.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
	public class Pr_Dm_Salary_Level : ObjectBase
	{
		public Pr_Dm_Salary_Level(GARRERIAMain ftsmain)
			: base(ftsmain, "PR_DM_SALARY_LEVEL")
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// Passing isempty as true skips the query, so DataTable stays as the base constructor left
		/// it, but the fields are still declared.
		/// </summary>
		public Pr_Dm_Salary_Level(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "PR_DM_SALARY_LEVEL")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// The ds argument is passed to the base using the default table name.
		/// </summary>
		public Pr_Dm_Salary_Level(GARRERIAMain ftsmain, DataSet ds) :
			base(ftsmain, ds, "PR_DM_SALARY_LEVEL", "PR_DM_SALARY_LEVEL")
		{
			LoadFields();
		}

		/// <summary>
		/// The caller's tablename goes first to the base, and the fixed PR_DM_SALARY_LEVEL goes
		/// second.
		/// </summary>
		public Pr_Dm_Salary_Level(GARRERIAMain ftsmain, DataSet ds, string tablename) :
			base(ftsmain, ds, tablename, "PR_DM_SALARY_LEVEL")
		{
			LoadFields();
		}
	    public override void LoadFields()
		{
			//create fields
			FieldCollection = new List<FieldInfo>();
			// The expression true == true evaluates to true, so every column except the ID gets
			// true as its fourth argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_LEVEL_CODE", DbType.String, true == true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SALARY_LEVEL_NAME", DbType.String, true == true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, true == true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DM_SALARY_LEVEL_ID", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TENANT_ID", DbType.String, true == true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_ID", DbType.String, true == true));

			ExcludedFieldList = "PR_DM_SALARY_LEVEL_ID";
		}

		public override void LoadData()
		{
			string sqlstr = string.Empty;
			// Rows are returned in ascending PR_DM_SALARY_LEVEL_ID order.
			sqlstr = string.Format("SELECT * FROM {0} ORDER BY PR_DM_SALARY_LEVEL_ID", TableName);

			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);

			// Clearing first stops a reload from appending rows onto the ones already held.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			// The reference is taken after the fill because the table may only exist once
			// LoadDataSet has created it.
			DataTable = DataSet.Tables[TableName];

			LoadOtherDm();
		}
		public override void LoadEmptyData()
		{
			string sqlstr = string.Empty;
			// The WHERE condition is meant to match no rows, so the table gets the column layout
			// with no records.
			sqlstr = string.Format("SELECT * FROM {0} WHERE {1}", TableName, StandardSystemService.DAO_Where_No_Record);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstr);

			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];

			LoadOtherDm();
		}

		public override void SetRole()
		{

		}

	}
}
