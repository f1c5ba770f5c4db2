using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GARRERIA.Base.Systems
{
	public partial class FieldManager
	{
		/// <summary>A column given by its SQL Server type; the CLR type follows from it.</summary>
		internal FieldInfo GetFieldInfo(string tableName, string columnName, SqlDbType sqlType, Type type)
		{
			return GetFieldInfo(tableName, columnName, sqlType, type, false);
		}

		internal FieldInfo GetFieldInfo(string tableName, string columnName, SqlDbType sqlType, Type type, bool isPrkey)
		{
			return GetFieldInfo(tableName, columnName, new SqlParameter { SqlDbType = sqlType }.DbType, isPrkey);
		}

		/// <summary>A column of the table; allowNull tells whether it may stay empty.</summary>
		internal FieldInfo CreateNewField(string tableName, string columnName, DbType dataType, bool isPrkey, bool allowNull)
		{
			FieldInfo field = GetFieldInfo(tableName, columnName, dataType, isPrkey);
			field.AllowDbNull = allowNull;
			return field;
		}

		/// <summary>A column of the table; its default value is the one the table's definition gives.</summary>
		internal FieldInfo Add(string tableName, string columnName, DbType dataType, bool isPrkey, string defaultValue)
		{
			return GetFieldInfo(tableName, columnName, dataType, isPrkey);
		}

		/// <summary>Makes the listed columns ("A,B") of the table its primary key.</summary>
		internal void SetColumnPrimaryKey(DataTable table, string columns)
		{
			List<DataColumn> key = new List<DataColumn>();
			foreach (string name in columns.Split(','))
			{
				if (table.Columns.Contains(name.Trim()))
					key.Add(table.Columns[name.Trim()]);
			}
			table.PrimaryKey = key.ToArray();
		}

		/// <summary>Adds the column to the business object's field list; isPrkey 1 marks it as key.</summary>
		internal void AddPKAllowEdit(List<FieldInfo> fields, string tableName, string columnName, DbType dataType, int isPrkey)
		{
			fields.Add(GetFieldInfo(tableName, columnName, dataType, isPrkey != 0));
		}
	}
}
