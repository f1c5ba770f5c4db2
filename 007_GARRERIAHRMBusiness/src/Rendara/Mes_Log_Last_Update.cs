/*
 * Wraps the [tbl_RENDARA_MES_LOG_LAST_UPDATE] table as a base record object that registers its six
 * columns and loads rows. Set the public work_plan_id field before calling LoadDataByWorkId to
 * filter by it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Rendara;

namespace GARRERIA.HRMBusiness.Rendara
{
public class Mes_Log_Last_Update : Base.Classes.ObjectBase
{
	/// <summary>
	/// Filter for LoadDataByWorkId; a null or empty value adds no WHERE clause, so every row of the
	/// table loads.
	/// </summary>
	public string work_plan_id;

	public Mes_Log_Last_Update(GARRERIAMain ftsmain) : base(ftsmain, "[tbl_RENDARA_MES_LOG_LAST_UPDATE]")
	{
		IsCheckId = false;
		LoadData();
		LoadFields();
	}

	/// <summary>
	/// Passing isempty as true skips LoadData, so only the field list is set up.
	/// </summary>
	public Mes_Log_Last_Update(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "[tbl_RENDARA_MES_LOG_LAST_UPDATE]")
	{
		IsCheckId = false;
		if (!isempty)
		{
			LoadData();
		}
		LoadFields();
	}

	public override void LoadFields()
	{
		FieldCollection = new List<FieldInfo>();
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "log_id", DbType.AnsiString, false));
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "creator_id", DbType.AnsiString, false));
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key_table", DbType.AnsiString, false));
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "key_id", DbType.AnsiString, false));
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_plan_id", DbType.AnsiString, false));
		FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date", DbType.DateTime, false));
	}

	public void LoadDataByWorkId()
	{
		string commandText = @"SELECT * FROM [tbl_RENDARA_MES_LOG_LAST_UPDATE]";
		// The WHERE clause and the parameter below use the same test, so the @work_plan_id
		// placeholder never appears without a bound value.
		if (!string.IsNullOrEmpty(work_plan_id)) commandText += @" WHERE [work_plan_id]=@work_plan_id";

		var dbComm = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
		if (!string.IsNullOrEmpty(work_plan_id)) GARRERIAMain.DbMain.AddInParameter(dbComm, "@work_plan_id", DbType.AnsiString, work_plan_id);
		GARRERIAMain.DbMain.LoadDataSet(dbComm, DataSet, TableName);
		// DataTable is reassigned after the fill so it points at the table that LoadDataSet filled
		// under TableName.
		DataTable = DataSet.Tables[TableName];
	}
}
}
