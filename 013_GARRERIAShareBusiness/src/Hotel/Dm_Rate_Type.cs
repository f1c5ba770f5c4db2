/*
 * Maps the DM_RATE_TYPE table into an ObjectBase entity and offers static lookups of rate types by
 * id, hour count or day count. The constructors decide whether rows are loaded, and each then
 * builds the field list through LoadFields. CheckBusinessRules requires every added or edited row
 * to be either hourly or daily, never both and never neither. Each static helper runs its own
 * query through ftsmain.DbMain and returns an empty string or zero when nothing matches.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
namespace GARRERIA.ShareBusiness.Hotel
{
	public class Dm_Rate_Type : GARRERIA.Base.Classes.ObjectBase
	{
		public Dm_Rate_Type(GARRERIAMain ftsmain ): base(ftsmain, "DM_RATE_TYPE")
		{
			LoadData();
			LoadFields();
		}
		/// <summary>
		/// When isempty is true no rows are loaded, which gives an empty entity whose field list is
		/// still built.
		/// </summary>
		public Dm_Rate_Type(GARRERIAMain ftsmain, bool isempty ): base(ftsmain, "DM_RATE_TYPE")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Wraps a DataSet supplied by the caller instead of querying the database, so only the
		/// field list is set up here.
		/// </summary>
		public Dm_Rate_Type(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds) : base(ftsmain, ds, "DM_RATE_TYPE")
		{
			LoadFields();
		}
	
		/// <summary>
		/// Rebuilds the list on each call. Only RATE_TYPE_ID passes true as the last argument;
		/// every other column passes false.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE_TYPE_ID",System.Data.DbType.String,true));
		        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RATE_TYPE_NAME",System.Data.DbType.String,false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAYS",System.Data.DbType.Int16,false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOURS", System.Data.DbType.Int16, false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE",System.Data.DbType.Boolean,false));
		        this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID",System.Data.DbType.String,false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_DAY",System.Data.DbType.Boolean,false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_HOUR", System.Data.DbType.Boolean, false));
		} 
		public override void SetRole()
		{
		   this.GARRERIAFunction = GARRERIAFunctionCollection.DM_RATE_TYPE;
		}
		
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
			// count advances for every row, including unchanged and deleted ones, so the index in
			// the exception matches the row's position in DataTable.Rows.
			int count = 0;
			foreach( DataRow drow in this.DataTable.Rows)
			{
				if ( drow.RowState == DataRowState.Added || drow.RowState == DataRowState.Modified)
				{
					// Boolean values convert to 0 or 1. This branch rejects a row marked neither
					// hourly nor daily, and the next check rejects one marked both, so exactly one
					// flag must be set.
					if(Convert.ToInt16(drow["IS_HOUR"]) ==0 &&Convert.ToInt16(drow["IS_DAY"]) == 0)
					{
						throw new GARRERIAException(null, "MSG_INVALID_IS_DAY", this.TableName, "IS_DAY", count);
					}
					else
					{
						if (Convert.ToInt16(drow["IS_HOUR"]) == 1 && Convert.ToInt16(drow["IS_DAY"]) == 1)
						{
							throw new GARRERIAException(null, "MSG_INVALID_IS_HOUR", this.TableName, "IS_HOUR", count);
						}
					}
				}
				count++;
			}
		}

		public static string GetName(string Id, GARRERIAMain ftsmain)
		{
			string s = string.Empty;
			try
			{
				string sql;
				// The id is bound as a parameter rather than concatenated into the SQL.
				sql = "SELECT * FROM DM_RATE_TYPE WHERE RATE_TYPE_ID = " + ftsmain.BuildParameterName("RATE_TYPE_ID");
				DbCommand dbcmd;
				dbcmd = ftsmain.DbMain.GetSqlStringCommand(sql);
				ftsmain.DbMain.AddInParameter(dbcmd, "RATE_TYPE_ID", DbType.String, Id);
				DataTable dt;
				dt = ftsmain.DbMain.LoadDataTable(dbcmd, "DM_RATE_TYPE");
				if (dt.Rows.Count > 0)
					s = dt.Rows[0]["RATE_TYPE_NAME"].ToString();
			}
			catch
			{
				// Any failure during the query is swallowed and reported as an empty name, which
				// is the same result an unknown id gives.
				s = string.Empty;
			}
			return s;
		}

		/// <summary>
		/// Lay ID theo so gio
		/// </summary>
		public static string GetRateTypeByHour(GARRERIAMain ftsmain, int hours)
		{
			// Only an exact HOURS match among hourly types counts. ExecuteScalar takes the first
			// column of the first row, and no match yields an empty string.
			string sql = "SELECT RATE_TYPE_ID FROM DM_RATE_TYPE WHERE IS_HOUR = 1 AND HOURS = " + hours;
			DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
			object result = ftsmain.DbMain.ExecuteScalar(dbCommand);
			if (result != null && result != DBNull.Value)
				return result.ToString();
			return string.Empty;
		}

		/// <summary>
		/// Lay RateType theo so ngay
		/// </summary>
		public static string GetRateTypeByDay(GARRERIAMain ftsmain, int days)
		{
			// Picks the daily type with the largest nonzero DAYS that does not exceed the
			// requested count. With types of 1, 7 and 30 days, days = 10 gives the 7-day type,
			// while days = 0 finds nothing and returns an empty string.
			string sql = "SELECT TOP 1 RATE_TYPE_ID FROM DM_RATE_TYPE WHERE IS_DAY = 1 AND DAYS <> 0 AND DAYS <= " + days + " ORDER BY DAYS DESC";
			DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
			object result = ftsmain.DbMain.ExecuteScalar(dbCommand);
			if (result != null && result != DBNull.Value)
				return result.ToString();
			return string.Empty;
		}

		/// <summary>
		/// Lay so ngay cua RateType theo so ngay
		/// </summary>
		public static int GetDayRateTypeByDay(GARRERIAMain ftsmain, int days)
		{
			// Uses the same filter and order as GetRateTypeByDay but returns the DAYS value
			// itself. With types of 1, 7 and 30 days, days = 10 yields 7, and the result is 0 when
			// no type qualifies.
			string sql = "SELECT TOP 1 DAYS FROM DM_RATE_TYPE WHERE IS_DAY = 1 AND DAYS <> 0 AND DAYS <= " + days + " ORDER BY DAYS DESC";
			DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
			object result = ftsmain.DbMain.ExecuteScalar(dbCommand);
			if (result != null && result != DBNull.Value)
				return Convert.ToInt32(result);
			return 0;
		}

		/// <summary>
		/// Lay RateType theo No day, (No show)
		/// </summary>
		public static string GetRateTypeByNoDay(GARRERIAMain ftsmain)
		{
			// Finds the daily type with DAYS = 0, which GetRateTypeByDay and GetDayRateTypeByDay
			// both exclude.
			string sql = "SELECT RATE_TYPE_ID FROM DM_RATE_TYPE WHERE IS_DAY = 1 AND DAYS = 0 ";
			DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(sql);
			object result = ftsmain.DbMain.ExecuteScalar(dbCommand);
			if (result != null && result != DBNull.Value)
				return result.ToString();
			return string.Empty;
		}
	}
}
