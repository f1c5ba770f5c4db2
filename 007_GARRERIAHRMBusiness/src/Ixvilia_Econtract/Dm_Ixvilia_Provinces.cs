/*
 * Reads the provinces table's six columns into a table of the shared DataSet and builds field
 * metadata for them. Construction fills the rows and then the field list, or only the field list
 * when the empty flag is true. LoadEmptyData takes another path: it fetches the column layout with
 * no rows and then loads a separate province lookup table named Dm_Province.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Ixvilia_Econtract
{
	public class Dm_Ixvilia_Provinces : ObjectBase
	{
		#region Public Method

		public Dm_Ixvilia_Provinces(GARRERIAMain ftsmain)
			: base(ftsmain, "Dm_Ixvilia_Provinces")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Ixvilia_Provinces(GARRERIAMain ftsmain, bool isempty):
			base(ftsmain, "Dm_Ixvilia_Provinces")
		{
			// A true flag skips LoadData, so no rows are read and DataTable is not assigned by the
			// constructor.
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			// ProvinceCode is the only field passed true as the fourth argument.
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProvinceCode", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProvinceName", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Orders", DbType.Int32, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateUser", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CreateDate", DbType.DateTime, false));
		}

		public override void LoadEmptyData()
		{
			// The never-true condition 1 = 0 returns no rows, only the column structure of the
			// table.
			string cSql = "select ProvinceCode, ProvinceName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Provinces where 1 = 0";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);
			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string cSql = "select ProvinceCode, ProvinceName, Note, Orders, CreateUser, CreateDate from Dm_Ixvilia_Provinces";
			DbCommand cm =	GARRERIAMain.DbMain.GetSqlStringCommand(cSql);

			// Existing rows are cleared before the fill so that reloading does not keep rows from
			// the previous load.
			if (DataSet.Tables[TableName] != null)
			{
				DataSet.Tables[TableName].Clear();
			}

			GARRERIAMain.DbMain.LoadDataSet(cm, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public override void LoadOtherDm()
		{
			// Dm_Province is a different table name from this class's own table, and it is loaded
			// only when absent from the DataSet.
			if (DataSet.Tables.IndexOf("Dm_Province") < 0)
			{
				DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet,"Dm_Province","ProvinceCode","ProvinceName");
			}
		}
		#endregion
	}
}
