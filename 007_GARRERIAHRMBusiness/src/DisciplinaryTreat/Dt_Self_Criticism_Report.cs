/*
 * Wraps the self-criticism disciplinary records as a data object that shares one DataSet.
 * Constructors may fill it with LoadData and then always build the field list. LoadData and
 * LoadDataByFrkey clear the current table and refill it, the latter narrowing rows to one fr_key
 * and the employee held in employee_id. Lookup tables for employees and punishment status are
 * added once per DataSet, unless NoDanhmuc is set.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Global;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
namespace GARRERIA.HRMBusiness.DisciplinaryTreat
{
	public class Dt_Self_Criticism_Report : ObjectBase
	{
		/// <summary>
		/// Filter for LoadDataByFrkey; set it before that call, and never to null, since ToString
		/// is called on it there.
		/// </summary>
		public string employee_id = string.Empty;
		public Dt_Self_Criticism_Report(GARRERIAMain ftsmain)
			: base(ftsmain, "hrm_dt_self_criticism")
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// Passing true for isempty skips the database query and only builds the field definitions.
		/// </summary>
		public Dt_Self_Criticism_Report(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "hrm_dt_self_criticism")
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}
		/// <summary>
		/// The nodanhmuc flag is forwarded to the base constructor; the rest matches the
		/// two-argument constructor.
		/// </summary>
		public Dt_Self_Criticism_Report(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
			: base(ftsmain, "hrm_dt_self_criticism", nodanhmuc)
		{
			if (!isempty)
				LoadData();
			LoadFields();
		}
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "soquyetdinh", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ngayquyetdinh", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "position_name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tenhinhthuctheodoi", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "lydodanhhgia", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ngayhethieuluc", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ngayketthuc", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "dt_self_criticism_maxtrix_id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_final_result", DbType.Double, true));
			// ngayketthuc is still defined in FieldCollection above, but is named here as
			// excluded.
			ExcludedFieldList = "ngayketthuc";
		}
		public override void LoadData()
		{
			string strSql = ObjectAndString.SpObject("hrm_dt_self_criticism_report_sel", TableName, "");
			// Clearing first keeps a repeated load from appending rows beside those of an earlier
			// fill into the same table.
			if (DataTable != null)
				DataTable.Clear();
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
			LoadOtherDm();
			RefreshDm();
		}
		public override void LoadEmptyData()
		{
			string strSql = ObjectAndString.SpObject("hrm_dt_self_criticism_report_sel_empty", TableName, "");
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSql), DataSet, TableName);
			// DataTable is taken again from the DataSet because the fill may have created the
			// table.
			DataTable = DataSet.Tables[TableName];
			LoadOtherDm();
		}
		public override void LoadDataByFrkey(object fr_key)
		{
			if (DataTable != null)
				DataTable.Clear();
			// Both filters go in as parameters rather than being spliced into the SQL text.
			string strSql = @"select soquyetdinh,ngayquyetdinh,employee_id,position_name,department_name,tenhinhthuctheodoi,lydodanhhgia,ngayhethieuluc,ngayketthuc,fr_key,dt_self_criticism_maxtrix_id,is_final_result from v_hrm_dt_self_criticism where fr_key = @fr_key and employee_id = @employee_id";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", DbType.String, fr_key.ToString());
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, employee_id.ToString());
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}
		public override void LoadOtherDm()
		{
			if (!NoDanhmuc)
			{
				// IndexOf returns -1 when the table is absent; adding a table whose name already
				// exists in a DataSet throws, so each lookup is added only once.
				if (DataSet.Tables.IndexOf("com_employee") == -1)
					GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "com_employee", "employee_id", "full_name,employee_code");
				if (DataSet.Tables.IndexOf("dm_punishment_status") == -1)
					DataSet.Tables.Add(Dt_Statistic.Dm_Punishment_Status(GARRERIAMain));
			}
		}
	}
}
