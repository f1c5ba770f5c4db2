/*
 * Reads the em rows, joined with da and Dm_type, whose type is in the configured leaveDays list
 * and whose da dates fall in dayStart..dayEnd, into this object's DataSet. LoadData first copies
 * several SystemVars values into shared fields. It then picks one of two SQL texts depending on
 * whether the server date is past dayEnd, adds optional organization and employee filters, and
 * fills DataTable. After that it keys the table, keeps a renamed copy and calls UpdateListEm.
 * LoadEmptyData gives the same table em's columns with no rows, and both methods end with
 * LoadOtherDm.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
namespace GARRERIA.IIBusiness.HR
{
	public partial class Dm_Timesheet_Year_Sabbatical:GARRERIA.Base.Classes.ObjectBase
	{
		#region IObject Members

		public override void LoadData()
        {
			// CompareTo returns 0 only when both DateTime values are identical, time part
			// included, so an equal start and end skips the query and only LoadOtherDm runs.
			if (dayStart.CompareTo(dayEnd) != 0)
			{
				// The server clock is used rather than the local one; .Date drops the time of day
				// so currentDate can be bound as a DbType.Date parameter.
				currentTime = Functions.GetShortDateTimeServer(GARRERIAMain);
				currentDate = currentTime.Date;
				firstPeriodLimit = System.Convert.ToDecimal(GARRERIAMain.SystemVars["com_hour_per_day"]);
				carryAmount = System.Convert.ToDecimal(GARRERIAMain.SystemVars["com_weekdayoffhour"]);
				configValueText = GARRERIAMain.SystemVars["com_weekend"].ToString();
				// Doubling each single quote lets the text sit inside a SQL string literal.
				configValueText = configValueText.Replace("'", "''");
				// A value longer than two characters loses its first and last character, e.g.
				// "[x]" becomes "x"; values of two characters or fewer are kept unchanged.
				if (configValueText.Length > 2) configValueText = configValueText.Substring(1, configValueText.Length - 2);
				// These are unboxing casts, so a SystemVars entry that is not a boxed int throws
				// InvalidCastException here.
				baseYears = (int)GARRERIAMain.SystemVars["bl_sn_default"];
				minYears = (int)GARRERIAMain.SystemVars["bl_sn_lv"];
				periodLength = (int)GARRERIAMain.SystemVars["bl_sn_y_lv"];
				columnIndex = (int)GARRERIAMain.SystemVars["sn_EA_1_1"];
				leaveDays = (int)GARRERIAMain.SystemVars["sn_EA_2"];
				monthCount = (int)GARRERIAMain.SystemVars["sn_HE_A"];

				isLoaded = System.Convert.ToBoolean(GARRERIAMain.SystemVars["view_vacation_hoursaved"]);
				isModified = System.Convert.ToBoolean(GARRERIAMain.SystemVars["dws_em_current"]);
				isValid = System.Convert.ToBoolean(GARRERIAMain.SystemVars["is_ot_absent"]);
				string strSql = String.Empty;
				DbCommand cmd = null;
				// When today is already after dayEnd, Today is clamped to dayEnd and this query
				// also requires the a and da date columns to be on or before that date.
				if (currentDate.CompareTo(dayEnd) > 0)
				{
					currentDate = dayEnd;
					// leaveDays is concatenated into the IN list as a single integer; every other
					// value is passed as a parameter.
					strSql = "Select a.sn_em, a.secode as [em_id], a.em_name, a.num_id, dw.org_name, ep.ep_name, HE.ep_name as ep_name_hr, dw.se_no, ty.ty_name, " +
						"ty.ty_name + CASE WHEN da.qty_ty_co <> 0 THEN ' - ' + convert(varchar, da.qty_ty_co)+ ' Year(s)' + " +
						"CASE WHEN da.qty_ty_day <> 0 THEN ' '+ convert(varchar, da.qty_ty_day) + ' Day(s)' + CASE WHEN da.qty_ty_hr <> 0 THEN ' '+ convert(varchar, da.qty_ty_hr) +' Hour(s)' ELSE '' END " +
						"ELSE CASE WHEN da.qty_ty_day <> 0 THEN ' - '+ convert(varchar, da.qty_ty_day) + ' Day(s)' + CASE WHEN da.qty_ty_hr <> 0 THEN ' - '+ convert(varchar, da.qty_ty_hr) +' Hour(s)' ELSE '' END " +
						"END as vacation, qty_ty, qty_ty_co, qty_ty_day, qty_ty_hr from em a left join dws on (a.sn_dws = dws.sn_dws) " +
						"left join da on (a.sn_em = da.sn_em) " +
						"left join Dm_type ty on (da.sn_ty = ty.sn_ty) " +
						"left join dw on (a.sn_dw = dw.sn_dw) " +
						"left join ep on (a.sn_ep = ep.sn_ep) " +
						"left join ep HE on (a.sn_ep_hr = HE.sn_ep) where ty.sn_ty in (" + leaveDays.ToString() +
						") and a.ca6b6f57fbba42428c843b238fef1383 = " + GARRERIAMain.BuildParameterName("Today") +
						" and a.ca6b6f57fbba42428c843b238fef1383 <= " + GARRERIAMain.BuildParameterName("Today") +
						" and da.ca6b6f57fbba42428c843b238fef1383 <= " + GARRERIAMain.BuildParameterName("Today") +
						" and da.ca6b6f57fbba42428c843b238fef1383 between " + GARRERIAMain.BuildParameterName("date1") +
						" and " + GARRERIAMain.BuildParameterName("date2");

					// The filter text has " and" replaced by "and" and is then joined with a
					// single space.
					if (GARRERIAMain.UserInfo.OrganizationID != "VV")
						strSql = strSql + " " + GetOrganizationFilter().Replace(" and", "and");

					if (employeeFilter != string.Empty)
						strSql = strSql + " and a.sn_em = " + GARRERIAMain.BuildParameterName("sn_em");

					// The sort keeps each organization's rows together, ordered by num_id.
					strSql = strSql + " Order By dw.org_name, a.num_id";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
					// The names must match those passed to BuildParameterName above, or the
					// placeholders stay unbound.
					GARRERIAMain.DbMain.AddInParameter(cmd, "Today", DbType.Date, currentDate);
					GARRERIAMain.DbMain.AddInParameter(cmd, "date1", DbType.Date, this.dayStart);
					GARRERIAMain.DbMain.AddInParameter(cmd, "date2", DbType.Date, this.dayEnd);
				}
				else
				{
					// Here currentDate is on or before dayEnd, so Today stays the server date and
					// the two "<= Today" conditions are left out.
					strSql = "Select a.sn_em, a.secode as [em_id], a.em_name, a.num_id, dw.org_name, ep.ep_name, HE.ep_name as ep_name_hr, dw.se_no, ty.ty_name, " +
						"ty.ty_name + CASE WHEN da.qty_ty_co <> 0 THEN ' - ' + convert(varchar, da.qty_ty_co)+ ' Year(s)' + " +
						"CASE WHEN da.qty_ty_day <> 0 THEN ' - '+ convert(varchar, da.qty_ty_day) + ' Day(s)' + CASE WHEN da.qty_ty_hr <> 0 THEN ' - '+ convert(varchar, da.qty_ty_hr) +' Hour(s)' ELSE '' END " +
						"ELSE CASE WHEN da.qty_ty_day <> 0 THEN ' - '+ convert(varchar, da.qty_ty_day) + ' Day(s)' + CASE WHEN da.qty_ty_hr <> 0 THEN ' - '+ convert(varchar, da.qty_ty_hr) +' Hour(s)' ELSE '' END " +
						"END as vacation, qty_ty,qty_ty_co, qty_ty_day, qty_ty_hr from em a left join dws on (a.sn_dws = dws.sn_dws) " +
						"left join da on (a.sn_em = da.sn_em) " +
						"left join Dm_type ty on (da.sn_ty = ty.sn_ty) " +
						"left join dw on (a.sn_dw = dw.sn_dw) " +
						"left join ep on (a.sn_ep = ep.sn_ep) " +
						"left join ep HE on (a.sn_ep_hr = HE.sn_ep) where ty.sn_ty in (" + leaveDays.ToString() +
						") and a.ca6b6f57fbba42428c843b238fef1383 = " + GARRERIAMain.BuildParameterName("Today") +
						" and da.ca6b6f57fbba42428c843b238fef1383 between " + GARRERIAMain.BuildParameterName("date1") +
						" and " + GARRERIAMain.BuildParameterName("date2");

					if (GARRERIAMain.UserInfo.OrganizationID != "VV")
						strSql = strSql + " " + GetOrganizationFilter().Replace(" and", "and");

					if (employeeFilter != string.Empty)
						strSql = strSql + " and a.sn_em = " + GARRERIAMain.BuildParameterName("sn_em");

					strSql = strSql + " Order By dw.org_name, a.num_id";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
					GARRERIAMain.DbMain.AddInParameter(cmd, "Today", DbType.Date, currentDate);
					GARRERIAMain.DbMain.AddInParameter(cmd, "date1", DbType.Date, this.dayStart);
					GARRERIAMain.DbMain.AddInParameter(cmd, "date2", DbType.Date, this.dayEnd);
				}
				// Rows from an earlier call are cleared first so they are not kept alongside the
				// newly loaded ones.
				if (this.DataTable != null)
					DataTable.Clear();
				// The sn_em parameter is added only when employeeFilter is non-empty, the same
				// condition under which both SQL branches add the sn_em clause.
				if (employeeFilter != string.Empty)
					GARRERIAMain.DbMain.AddInParameter(cmd, "sn_em", DbType.String, employeeFilter);
				GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

				this.DataTable = this.DataSet.Tables[TableName];
				// Setting this key throws if the loaded rows hold duplicates or nulls in sn_em,
				// ty_name or qty_ty.
				this.DataTable.PrimaryKey = new DataColumn[3] { this.DataTable.Columns["sn_em"], this.DataTable.Columns["ty_name"], this.DataTable.Columns["qty_ty"] };
				// Copy takes both schema and rows, so the renamed table is independent of later
				// edits to DataTable.
				dataTable = DataTable.Copy();
				dataTable.TableName = "DmSo_Month_Query";
				var isok = UpdateListEm();
				Calc_by_column_config = Convert.ToBoolean(GARRERIAMain.SystemVars["Calc_by_column_config"]);
			}
			// This runs whether or not the date range produced a query.
			LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
			// 1 = 2 is never true, so the query returns em's columns with zero rows.
			string strSql = "Select * from em where 1 = 2";
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[TableName];
			LoadOtherDm();
		}
		#endregion
	}
}
