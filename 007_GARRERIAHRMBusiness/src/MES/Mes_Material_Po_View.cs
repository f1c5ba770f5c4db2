/*
 * Loads rows from the query template named Mes_Material_Po_Detail into a DataSet table named after
 * this object, and registers the column metadata the base class works with. The constructor loads
 * data unless told to stay empty, then builds the field list in either case. LoadEmptyData fetches
 * the empty template's result and then calls LoadOtherDm, which fills lookup tables but skips any
 * already present in the DataSet. The two key filters are read from public string fields, so set
 * them before calling LoadData again; the constructor's own LoadData call always sees them empty.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace GARRERIA.HRMBusiness.MES
{
	public class Mes_Material_Po_View : ObjectBase
	{
		public bool isView;

		public DateTime DayStart = System.DateTime.Now;

		public DateTime DayEnd = System.DateTime.Now;

		public string Po_Detail_Key = string.Empty;

		public string Po_Detail_Attr_Key = string.Empty;

		public string TableNameTmp = "";

		public DataTable DataTableTmp;

		/// <summary>
		/// The base receives the name Mes_Material_Po_View, which becomes TableName. With isEmpty
		/// false, LoadData runs before any filter can be set, so it returns the unfiltered, ordered
		/// result.
		/// </summary>
		public Mes_Material_Po_View(GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc) : base(garreriaMain, "Mes_Material_Po_View", NoDanhMuc)
		{
			if (!isEmpty)
			{
				LoadData();
			}
			LoadFields();
		}

		public override void LoadFields()
		{
			string tableName = base.TableName;
			// A fresh list replaces any earlier one, so repeated calls do not duplicate fields.
			base.FieldCollection = new List<FieldInfo>();
			// Each column is described by name and DbType, and every field gets the same true
			// flag; keys are Guid, dates DateTime, and the rest String.
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_detail_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_detail_attr_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "cun_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_attr_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "emp_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "de_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "mtct_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_detail_publicdate", System.Data.DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "mtl_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_number", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_date", System.Data.DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_note", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_status", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "de_name", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_employee", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "mtct_code", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "mtct_name", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_menu_key", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "ord_number", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "wstp_key", System.Data.DbType.Guid, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "wstp_order", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "cun_note", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "cun_number", System.Data.DbType.String, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "po_publicdate", System.Data.DbType.DateTime, true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(tableName, "ord_key", System.Data.DbType.Guid, true));
		}

		public override void LoadOtherDm()
		{
			// When NoDanhmuc is set, none of the lookup tables are loaded.
			if (base.NoDanhmuc)
			{
				return;
			}
			// IndexOf returns -1 for a missing name, so each lookup is loaded at most once per
			// DataSet and repeated calls only fill the gaps.
			if (base.DataSet.Tables.IndexOf("vi_list_po_with_mtl") < 0)
			{
				DataTable poWithMaterialTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "vi_list_po_with_mtl", "po_with_mtl_key", "po_with_mtl_order");
			}
			if (base.DataSet.Tables.IndexOf("vi_list_wo_for_mtl") < 0)
			{
				DataTable woForMaterialTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "vi_list_wo_for_mtl", "wo_mtrs_key", "mtcate_order");
			}
			if (base.DataSet.Tables.IndexOf("Mes_Material_Po") < 0)
			{
				// A row labelled 'All' is unioned ahead of the material master rows, giving a
				// choice that stands for every material; union all keeps master rows as they are,
				// duplicates included.
				string strSql = "select '00000000-0000-0000-0000-000000000000' as mtl_key,'All' as mtl_code,'All' as mtl_name union all select ord_mtl_key as mtl_key,ord_mtl_code as mtl_code,ord_mtl_name as mtl_name from Mes_Material_Master";
				DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				// The result lands in the DataSet under Mes_Material_Po, the name the check above
				// looks for.
				base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, "Mes_Material_Po");
			}
			if (base.DataSet.Tables.IndexOf("Mes_Group_Po") < 0)
			{
				DataTable materialGroupTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Mes_Group_Po", "mtct_key", "mtcate_order");
			}
			if (base.DataSet.Tables.IndexOf("Mes_Department_Po") < 0)
			{
				DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Mes_Department_Po", "mtcate_key", "mtcate_order");
			}
			if (base.DataSet.Tables.IndexOf("Mes_Worder") < 0)
			{
				DataTable workOrderTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Mes_Worder", "wo_key", "mtcate_order");
			}
			if (base.DataSet.Tables.IndexOf("vi_list_wo_stage") < 0)
			{
				DataTable woStageTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "vi_list_wo_stage", "wstp_key", "mtcate_order");
			}
			if (base.DataSet.Tables.IndexOf("Mes_Tag_Po") < 0)
			{
				DataTable tagTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "Mes_Tag_Po", "po_with_mtl_key", "mtcate_order");
			}
		}

		public override void LoadEmptyData()
		{
			// The table_name alias in the named template is replaced by TableName, so the result's
			// table name matches this object.
			string strSql = StringExecute.ExecuteAlias("table_name", base.TableName, "Mes_Material_Po_Empty_Maseter");
			DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
			// DataTable is pointed at the table just filled, replacing any earlier reference.
			base.DataTable = base.DataSet.Tables[base.TableName];
			// Lookups load only on this empty path; LoadData does not call LoadOtherDm.
			LoadOtherDm();
		}

		public override void LoadData()
		{
			string sqlText = StringExecute.ExecuteAlias("table_name", base.TableName, "Mes_Material_Po_Detail");
			// Each appended filter begins with and, so it extends conditions already in the
			// template; an empty key adds no condition.
			if (!UCInt.EqStr(Po_Detail_Key, string.Empty))
			{
				sqlText = sqlText.TextAppend("and d.po_detail_key = @po_detail_key");
			}
			if (!UCInt.EqStr(Po_Detail_Attr_Key, string.Empty))
			{
				sqlText = sqlText.TextAppend("and da.po_detail_attr_key = @po_detail_attr_key");
			}
			// The ordering is appended after any filters so it stays the last clause; rows come
			// out by descending po_key.
			sqlText = sqlText.TextAppend("order by p.po_key desc");
			DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sqlText);
			// Parameters are added under the same tests as the clauses, so each placeholder gets a
			// value. For example, Po_Detail_Key set and Po_Detail_Attr_Key empty gives one clause
			// and one parameter.
			if (!UCInt.EqStr(Po_Detail_Key, string.Empty))
			{
				// Guid.Parse throws FormatException when the key text is not a valid Guid, so a
				// non-empty key must hold Guid text.
				base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "po_detail_key", System.Data.DbType.Guid, System.Guid.Parse(Po_Detail_Key));
			}
			if (!UCInt.EqStr(Po_Detail_Attr_Key, string.Empty))
			{
				base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "po_detail_attr_key", System.Data.DbType.Guid, System.Guid.Parse(Po_Detail_Attr_Key));
			}
			// Rows are loaded into the DataSet table named TableName, the same table LoadEmptyData
			// fills.
			base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
			base.DataTable = base.DataSet.Tables[base.TableName];
		}
	}
}
