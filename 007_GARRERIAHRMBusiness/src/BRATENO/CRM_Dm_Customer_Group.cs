/*
 * Wraps the Crm_Dm_Customer_Group table in an ObjectBase record. The constructor chosen decides
 * whether IsCheckId is set and whether rows load at once, LoadFields declares the column list, and
 * both load methods fill DataSet under TableName and point DataTable at the result. LoadEmptyData
 * fetches only the schema and then calls LoadOtherDm for lookup tables, while LoadData fetches
 * every row without loading lookups.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.BRATENO
{
	public class Crm_Dm_Customer_Group : ObjectBase
	{
		public Crm_Dm_Customer_Group(GARRERIAMain ftsmain)
			: base(ftsmain, "Crm_Dm_Customer_Group")
		{
			// Only this constructor turns on IsCheckId, and it builds the field list before
			// loading every row.
			IsCheckId = true;
		
			LoadFields();
			LoadData();
		}

		public Crm_Dm_Customer_Group(GARRERIAMain ftsmain, bool isEmpty)
			: base(ftsmain, "Crm_Dm_Customer_Group")
		{
			IsCheckId = false;
			// With isEmpty true no query runs here, so DataTable is whatever the base left until a
			// load method is called.
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		public Crm_Dm_Customer_Group(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
			: base(ftsmain, "Crm_Dm_Customer_Group", NoDanhmuc)
		{
			// NoDanhmuc is handed to the base, and LoadOtherDm reads it to decide whether lookup
			// tables are loaded.
			IsCheckId = false;
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
			FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			// Customer_Group_Code is the only column passed true as the last argument; the other
			// four pass false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Group_Code", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Customer_Group_Name", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Is_Active", DbType.Boolean, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, false));
		}

		public override  void LoadOtherDm()
		{
			// Lookup tables are added to the same DataSet through the table manager, only when
			// NoDanhmuc is false.
			if (!NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf("Sys_Dm_User") < 1)
				{
					DataTable tbl1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Sys_Dm_User", "UserID", "Full_name");
				}
				if (DataSet.Tables.IndexOf("Crm_Dm_Customer_Status") < 2)
				{
					DataTable tbl1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Crm_Dm_Customer_Status", "UserID", "Full_name");
				}
			}
		}

		#region  Methods.

		string GetCommandText()
		{
			return "SELECT * FROM  Crm_Dm_Customer_Group ";
		}

		public override void LoadEmptyData()
		{
			// The always-false condition gives, for example, SELECT * FROM  Crm_Dm_Customer_Group
			// WHERE 1=2, which returns the columns with zero rows.
			string sql = string.Format("{0} WHERE {1}", GetCommandText(),"1=2");
			DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (DataTable != null)
			{
				// Old rows are removed so the reload does not add to them.
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string sql = string.Format("{0} ", GetCommandText());
			DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// The table is looked up in the DataSet, not through DataTable, so an existing table
			// of this name is emptied even when DataTable was never assigned.
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(dbcmd, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

	
		#endregion
	}
}
