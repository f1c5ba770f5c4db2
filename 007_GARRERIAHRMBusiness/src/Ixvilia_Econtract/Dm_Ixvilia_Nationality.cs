/*
 * Reads the nationality table's six columns into a table of the shared DataSet and describes them
 * as field metadata. Construction loads the rows and then the field list. When the empty flag is
 * true, only the field list is built. LoadEmptyData fetches the same columns with no rows and then
 * makes sure the countries lookup table is present.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
	public class Dm_Ixvilia_Nationality : ObjectBase
	{
		#region Public Method

		public Dm_Ixvilia_Nationality(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Ixvilia_Nationality")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Ixvilia_Nationality(GARRERIAMain ftsmain, bool isempty):
			base(ftsmain, "Dm_Ixvilia_Nationality")
		{
			// With isempty true no query runs here and DataTable is left unset, while LoadFields
			// still runs so the field metadata is always ready.
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			// NationalityCode is the only column passed true as the fourth argument; every other
			// column passes false.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NationalityCode", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NationalityName", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orders", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUser", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, false));
		}

		public override void LoadEmptyData()
		{
			// Because 1 = 0 is never true, the query returns the columns with zero rows, giving an
			// empty table of the right shape.
			string cSql = "select NationalityCode, NationalityName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Nationality where 1 = 0";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);
			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string cSql = "select NationalityCode, NationalityName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Nationality";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);

			// Clearing the rows before refilling keeps a repeated LoadData call from mixing old
			// rows with the new result.
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public override void LoadOtherDm()
		{
			// The countries table, keyed by CountryCode with CountryName, is loaded only if the
			// DataSet does not already contain it.
			if (DataSet.Tables.IndexOf("Dm_Countries") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Countries","CountryCode","CountryName");
			}
		}
		#endregion
	}
}
