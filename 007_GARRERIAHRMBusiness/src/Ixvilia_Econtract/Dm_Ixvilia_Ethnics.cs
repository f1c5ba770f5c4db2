/*
 * Reads the ethnics table's six columns into a table of the shared DataSet and builds matching
 * field metadata. Construction loads the rows first and the field list second. With the empty flag
 * set, only the field list is built. LoadEmptyData instead fetches the columns with no rows and
 * then adds the users lookup table.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
	public class Dm_Ixvilia_Ethnics : ObjectBase
	{
		#region Public Method

		public Dm_Ixvilia_Ethnics(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Ixvilia_Ethnics")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Ixvilia_Ethnics(GARRERIAMain ftsmain, bool isempty):
			base(ftsmain, "Dm_Ixvilia_Ethnics")
		{
			// Passing true skips the query, so DataTable stays unset until a load method runs; the
			// field list is built either way.
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			// Only the code column gets true as the fourth argument; the other five columns get
			// false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EthnicsCode", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EthnicsName", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orders", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUser", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, false));
		}

		public override void LoadEmptyData()
		{
			// The condition 1 = 0 matches no row, so this load yields the table's column layout
			// with zero rows.
			string cSql = "select EthnicsCode, EthnicsName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Ethnics where 1 = 0";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);
			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string cSql = "select EthnicsCode, EthnicsName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Ethnics";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);

			// Existing rows are cleared first so that a second LoadData call replaces them rather
			// than keeping rows from the earlier load.
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public override void LoadOtherDm()
		{
			// The users table is added only when the DataSet does not already hold it, so repeated
			// calls keep one copy.
			if (DataSet.Tables.IndexOf("Dm_Users") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Users","UserCode","UserName");
			}
		}
		#endregion
	}
}
