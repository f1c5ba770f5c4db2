/*
 * Holds the per-table list of fields that must not be left empty, with a caption and type flags
 * for each field. An instance keeps Dm_Hr_Field_Not_Empty rows in its DataTable, and LoadOtherDm
 * adds the Dm_Hr_Field_Not_Empty_Type lookup table to the same DataSet. Auto_Load_Field reads that
 * lookup table and adds any missing rows through AddNew, so LoadOtherDm must run before it. Two
 * static helpers query the database directly for active rules: one checks a single table and field
 * pair, and the other returns every rule for a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;



namespace GARRERIA.ShareBusiness.HR
{
	//----------------------------------------------------------		
	//select * from Dm_Hr_Field_Not_Empty Description:
	//----------------------------------------------------------
	//- fne_id                      :  Fne_Id.                                              
	//- table_name                  :  Bảng dữ liệu.                                        
	//- field_id                    :  Tên trường.                                          
	//- data_type_id                :  Kiểu dữ liệu.                                        
	//- check_user_create_flag      :  Check user_create để hiển thị dialog đặc biệt.       
	//- field_caption               :  Nhãn trường.                                         
	//- is_number                   :  Trường chỉ cho phép nhập số.                         
	//- is_date                     :  Trường chỉ cho phép nhập ngày và phải nhỏ hơn hoặc ...
	//- is_text                     :  Trường nhập giá trị gần giống giá trị nhập          
	//- length                      :  Độ dài cho phép của trường.                          
	//----------------------------------------------------------
	public class Dm_Hr_Field_Not_Empty : ObjectBase
	{
		public string Find_Table_Name = string.Empty;

		#region Init Object

		public Dm_Hr_Field_Not_Empty(GARRERIAMain ftsmain) : base(ftsmain, "Dm_Hr_Field_Not_Empty")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Hr_Field_Not_Empty(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Hr_Field_Not_Empty")
		{
			if (isempty == false)
			{
				LoadData();
			}
			LoadFields();
		}

		public Dm_Hr_Field_Not_Empty(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dm_Hr_Field_Not_Empty")
		{
			LoadFields();
		}

		public Dm_Hr_Field_Not_Empty(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Dm_Hr_Field_Not_Empty")
		{
			LoadFields();
		}
		#endregion
		#region LoadFields
		/// <summary>
		/// Registers nine columns; fne_id from the header is not among them. Only table_name and
		/// field_id pass false as the last argument.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "table_name", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "field_id", DbType.String, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "data_type_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "check_user_create_flag", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "field_caption", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_number", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_date", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_text", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "length", DbType.Decimal, true));
		}
		#endregion
		#region SetRole

		/// <summary>
		/// Left empty, so unlike the education-type object this one sets no permission entry.
		/// </summary>
		public override void SetRole()
        {
		}
		#endregion
		#region Load_Other_Dm

		public override void LoadOtherDm()
		{
			// Checks for the table first, so repeated calls on one DataSet load the lookup table
			// only once and never create a duplicate table.
			if (DataSet.Tables.IndexOf("Dm_Hr_Field_Not_Empty_Type") < 0)
			{
				string mSqlSelect = "Select * from Dm_Hr_Field_Not_Empty_Type";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(mSqlSelect);
				GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Dm_Hr_Field_Not_Empty_Type");
				// The key spans both data_type_id and data_type_name, so rows are unique only by
				// that pair.
				DataSet.Tables["Dm_Hr_Field_Not_Empty_Type"].PrimaryKey = new DataColumn[] {
				DataSet.Tables["Dm_Hr_Field_Not_Empty_Type"].Columns["data_type_id"],
				DataSet.Tables["Dm_Hr_Field_Not_Empty_Type"].Columns["data_type_name"],
				};
			}
		}
		#endregion
		#region RefreshDM
		public override void RefreshDm()
		{

		}

		/// <summary>
		/// Needs the lookup table from LoadOtherDm already in DataSet; without it the Tables
		/// indexer returns null and the Select call fails.
		/// </summary>
		public void Auto_Load_Field(string table_name)
		{
			try
			{
				// Matches on data_type_name and not on data_type_id. The value is placed inside
				// single quotes in the filter expression.
				DataRow[] MDataRowList = DataSet.Tables["Dm_Hr_Field_Not_Empty_Type"].Select("data_type_name" + " = '" + table_name + "'");
				foreach (DataRow MDataTableRow in MDataRowList)
				{
					if (MDataTableRow != null)
					{
						if (MDataTableRow["data_type_id"] != null &&
							MDataTableRow["data_type_name"] != null)
						{
							// The existing rows are searched with the stored data_type_id and field_id
							// values as a two-part key, so DataTable needs a matching two-column primary key.
							if (DataTable.Rows.Find(new object[]{table_name.ToUpper(),MDataTableRow["data_type_name"].ToString().ToUpper()}) == null)
							{
								// New rows go in through AddNew and are written to the database
								// only when the caller saves. Both key values are upper-cased, so
								// a table_name of "emp" is stored and searched as "EMP".
								DataRow MNewRow = AddNew();
								MNewRow["data_type_id"] = table_name.ToUpper();
								MNewRow["field_id"] = MDataTableRow["data_type_name"].ToString().ToUpper();
								// field_caption is read from the lookup row, so that column must
								// exist in Dm_Hr_Field_Not_Empty_Type or this indexer throws.
								MNewRow["field_caption"] = MDataTableRow["field_caption"].ToString();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		//----------------------------------------------------------
		// Method:	Check_Field_IsNotEmpty
		// Purpose:	Check Field Is Not Empty
		//----------------------------------------------------------
		public static bool Check_Field_IsNotEmpty(GARRERIAMain garreriaMain, string table_name, string field_id)
		{
			// The table_name argument is compared with the data_type_id column, and only rows with
			// is_active = 1 count.
			string sqlStrCommand = "Select * From Dm_Hr_Field_Not_Empty Where " +
				"data_type_id = " + garreriaMain.BuildParameterName("data_type_id") +
				" and field_id = " + garreriaMain.BuildParameterName("field_id") +
				" and is_active = 1";
			DbCommand mSqlCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlStrCommand);
			garreriaMain.DbMain.AddInParameter(mSqlCmd, "data_type_id", DbType.String, table_name);
			garreriaMain.DbMain.AddInParameter(mSqlCmd, "field_id", DbType.String, field_id);
			// ExecuteScalar gives back only the first column of the first matching row, so any
			// number of matches collapses to a single value here.
			object returnValue = garreriaMain.DbMain.ExecuteScalar(mSqlCmd);
			// Returns true when a row exists and its first column is not null. It returns false
			// when no row matches, and also when the first column of the match holds DBNull.
			if (returnValue != null && returnValue != System.DBNull.Value)
			{
				return true;
			}
			else
				return false;
		}
		//----------------------------------------------------------
		// Method:	Load_Dm_Hr_Field_Not_Empty
		// Purpose:	Load Dm_Hr_Field_Not_Empty
		//----------------------------------------------------------
		public static DataTable Load_Dm_Hr_Field_Not_Empty(GARRERIAMain garreriaMain, string table_name)
		{
			try
			{
				DataTable mTable;
				// Like the single-field check, this filters data_type_id by table_name and keeps
				// only active rules.
				string sqlSelect = "Select * From Dm_Hr_Field_Not_Empty Where " + "data_type_id = " + garreriaMain.BuildParameterName("data_type_id") + " and is_active = 1";
				DbCommand mSqlCmd = garreriaMain.DbMain.GetSqlStringCommand(sqlSelect);
				garreriaMain.DbMain.AddInParameter(mSqlCmd, "data_type_id", DbType.String, table_name);
				// The returned DataTable is named after table_name, not after
				// Dm_Hr_Field_Not_Empty.
				mTable = garreriaMain.DbMain.LoadDataTable(mSqlCmd, table_name);
				// Keying on field_id alone lets callers call Rows.Find with just a field name. All
				// rows share one data_type_id, so within the result each field_id is expected to
				// appear once.
				mTable.PrimaryKey = new DataColumn[] { mTable.Columns["field_id"] };
				return mTable;
			}
			catch
			{
				// Any failure, including a database error, comes back as null and not as an
				// exception, so callers must check for null before use.
				return null;
			}
		}

		
		#endregion

	}
}
