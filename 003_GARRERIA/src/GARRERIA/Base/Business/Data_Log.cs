/*
 * Reads and writes rows of the Data_Log table through the ObjectBase data layer. The constructor
 * resets the log ID to 0 and then calls LoadData and LoadFields, so a new instance loads the whole
 * data source rather than a single row. The two static InsertDataLog overloads build the same
 * parameterized INSERT. Each stores the given object as XML passed through Functions.Zip, stamps
 * it with the current time, status 1 and the current user, and adds a link string whose length
 * depends on the #SystemSerial# system variable. One overload runs the command on its own; the
 * other runs it inside a caller-supplied transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlClient;
using GARRERIA.Global;
using GARRERIA.Global.Utilities;

namespace GARRERIA.Base.Business
{
	public partial class Data_Log : GARRERIA.Base.Classes.ObjectBase
	{
		private int intLogID = 4503;

		/// <summary>
		/// Khởi tạo: Owner class, tablename
		/// </summary>
		public Data_Log(GARRERIAMain ftsmain)
			: base(ftsmain, "Data_Log")
		{
			try
			{
				// Setting the ID to 0 before LoadData sends it down the branch that loads the full
				// data source instead of one row by ID.
				intLogID = 0;
				LoadData();
				LoadFields();
			}
			catch (GARRERIAException) { throw; }
			catch (Exception er) { throw new GARRERIAException(er); }
		}

		public override void LoadFields()
		{
			try
			{
				// The list is rebuilt on each call, so repeated calls replace the field
				// definitions instead of appending to them. Only the key field passes
				// TableKey_AutoInc as its last argument; every other field passes true.
				FieldCollection = new List<FieldInfo>();
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableKey, DbType.Int32, TableKey_AutoInc));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_TABLENAME, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_LOGDATE, DbType.DateTime, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_VALUE, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_REMARK, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_USER_CODE, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_STATUS, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_USER_ID, DbType.Int32, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_USER_CODE, DbType.String, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_URGENT, DbType.Boolean, true));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ProcessData", DbType.String, true));
			}
			catch (GARRERIAException) { throw; }
			catch (Exception er) { throw new GARRERIAException(er); }
		}

		/// <summary>
		/// Lấy Data từ database
		/// </summary>
		public override void LoadData()
		{
			string str_Sql = string.Empty;
			DbCommand cmd_Sql;

			// A positive ID selects one row by placing the ID between the by-ID select text and
			// the data-source suffix; an ID of zero or less loads everything.
			if (intLogID > 0)
			{
				str_Sql = string.Concat(SqlData_Log.SqlSelect_GetData_Log_ByID, intLogID.ToString(), SqlData_Log.SqlDataSource);
				cmd_Sql = GARRERIAMain.DbMain.GetSqlStringCommand(str_Sql);
				LoadDataByCommand(cmd_Sql);
			}
			else
			{
				str_Sql = SqlData_Log.SqlSelect_GetData_Log_DataSource;
				cmd_Sql = GARRERIAMain.DbMain.GetSqlStringCommand(str_Sql);
				LoadDataByCommand(cmd_Sql);
			}
		}

		public static void InsertDataLog(GARRERIAMain ftsmain, string tablename, object objectvalue)
		{
			// The INSERT text is the SqlData_Log prefix, then six parameter names from
			// BuildParameterName separated by commas, then the SqlData_Log suffix. The parameters
			// added below use the same field names, so they bind to these placeholders.
			string[] withBlock = { 
				SqlData_Log.SqlInsert_Data_Log_SetData1, 
				ftsmain.BuildParameterName(FIELD_TABLENAME), 
				", ", 
				ftsmain.BuildParameterName(FIELD_LOGDATE), 
				", ", 
				ftsmain.BuildParameterName(FIELD_VALUE), 
				", ", 
				ftsmain.BuildParameterName(FIELD_STATUS), 
				", ", 
				ftsmain.BuildParameterName(FIELD_USER_ID), 
				", ", 
				ftsmain.BuildParameterName(FIELD_URGENT), 
				SqlData_Log.SqlInsert_Data_Log_Value1
			};
			string strSql = string.Concat(withBlock);
			DbCommand cmdSql = ftsmain.DbMain.GetSqlStringCommand(strSql);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_TABLENAME, DbType.String, tablename);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_LOGDATE, DbType.DateTime, DateTime.Now);
			// The object is serialized with Functions.ToXml and the result is passed through
			// Functions.Zip, so anything reading FIELD_VALUE must reverse both steps.
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_VALUE, DbType.String, Functions.Zip(Functions.ToXml(objectvalue)));
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_STATUS, DbType.Int32, 1);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_USER_ID, DbType.Int32, ftsmain.UserInfo.UserID);
			string tablelinks = string.Empty;
			// On a child site the link string stays empty. Otherwise it gets one character per
			// index from 1 up to one less than #SystemSerial#: a serial value of 4 runs idx
			// through 1, 2 and 3 and yields three characters. The check depends only on tablename,
			// not on idx, so every character is the same: '|' when Check_AppWeb or Check_AppSVC
			// accepts the table, '_' otherwise. A serial value of 1 or less yields an empty
			// string.
			if (!ftsmain.IsChildSite)
			{
				string str_Link = string.Empty;
				int syssize = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("#SystemSerial#"));
				for (int idx = 1; idx < syssize; idx++)
				{
					if (ftsmain.CommunicateManager.Check_AppWeb(tablename) || ftsmain.CommunicateManager.Check_AppSVC(tablename))
					{
						str_Link = string.Concat(str_Link, "|");
					}
					else
					{
						str_Link = string.Concat(str_Link, "_");
					}
				}
				tablelinks = str_Link;
			}
			else
			{
				tablelinks = string.Empty;
			}

			// The link string is bound to the FIELD_URGENT parameter as a string.
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_URGENT, DbType.String, tablelinks);

			int intResult = ftsmain.DbMain.ExecuteNonQuery(cmdSql);
		}

		/// <summary>
		/// Identical to the overload above except that the command executes within tran, so the log
		/// row commits or rolls back together with the caller's work.
		/// </summary>
		public static void InsertDataLog(GARRERIAMain ftsmain, string tablename, object objectvalue, DbTransaction tran)
		{
			string[] withBlock = { 
				SqlData_Log.SqlInsert_Data_Log_SetData1, 
				ftsmain.BuildParameterName(FIELD_TABLENAME), 
				", ", 
				ftsmain.BuildParameterName(FIELD_LOGDATE), 
				", ", 
				ftsmain.BuildParameterName(FIELD_VALUE), 
				", ", 
				ftsmain.BuildParameterName(FIELD_STATUS), 
				", ", 
				ftsmain.BuildParameterName(FIELD_USER_ID), 
				", ", 
				ftsmain.BuildParameterName(FIELD_URGENT), 
				SqlData_Log.SqlInsert_Data_Log_Value1
			};
			string strSql = string.Concat(withBlock);
			DbCommand cmdSql = ftsmain.DbMain.GetSqlStringCommand(strSql);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_TABLENAME, DbType.String, tablename);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_LOGDATE, DbType.DateTime, DateTime.Now);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_VALUE, DbType.String, Functions.Zip(Functions.ToXml(objectvalue)));
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_STATUS, DbType.Int32, 1);
			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_USER_ID, DbType.Int32, ftsmain.UserInfo.UserID);
			string tablelinks = string.Empty;
			if (!ftsmain.IsChildSite)
			{
				string str_Link = string.Empty;
				int syssize = Convert.ToInt32(ftsmain.SystemVars.GetSystemVar("#SystemSerial#"));
				for (int idx = 1; idx < syssize; idx++)
				{
					if (ftsmain.CommunicateManager.Check_AppWeb(tablename) || ftsmain.CommunicateManager.Check_AppSVC(tablename))
					{
						str_Link = string.Concat(str_Link, "|");
					}
					else
					{
						str_Link = string.Concat(str_Link, "_");
					}
				}
				tablelinks = str_Link;
			}

			else
			{
				tablelinks = string.Empty;
			}

			ftsmain.DbMain.AddInParameter(cmdSql, FIELD_URGENT, DbType.String, tablelinks);

			int intResult = ftsmain.DbMain.ExecuteNonQuery(cmdSql, tran);
		}
	}
}
