/*
 * Loads event rows from tbl_event into the shared DataSet to feed a chart, and adds a readable
 * time_line value to each row. Callers set the public filter fields first (Start, End, Line_Id,
 * Shift_Id, Product_Code, assets_id) and then call LoadData, LoadRunning or LoadTimeLine. Each of
 * these builds its own SELECT, clears the current DataTable, refills it under TableName, and
 * converts time_pro seconds to hh:mm:ss text in time_line. LoadFields describes the column
 * mapping. LoadEmptyData and LoadOtherDm give an empty table with the PR_PR and QKSKH lookup
 * tables.
 */
namespace GARRERIA.HRMBusiness.Rendara
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;

	/// <summary>
	/// Class Mes_Event.
	/// Xử lý lấy dữ liệu cho biểu đồ máy cao su
	/// </summary>
	public class Mes_Event : ObjectBase
	{

		/// <summary>
		/// Start and End bound work_date. Both must be on or after a method-specific cut-off for
		/// the date clause to be added, so an unset DateTime (DateTime.MinValue) leaves the query
		/// with no date range.
		/// </summary>
		public DateTime Start; 
		public DateTime End;
		/// <summary>
		/// Bound to the machine_id column. LoadData skips this filter only when the value equals
		/// the empty string.
		/// </summary>
		public string Line_Id;
		public string Shift_Id;
		public string Product_Code;
		public string Pr_Org_Id;
		public string Factory_Id;
		/// <summary>
		/// Read only by LoadTimeLine, where it filters the assets_id column.
		/// </summary>
		public string assets_id;
		//Khởi tạo
		public Mes_Event(GARRERIAMain ftsmain)
			: base(ftsmain, "tbl_event")
		{
			this.IsCheckId = false;

			this.LoadFields();
			// LoadData runs as soon as the object is built, while the filter fields are still at
			// their defaults. Set them and call a load method again to get a filtered result.
			this.LoadData();
		}

		public Mes_Event(GARRERIAMain ftsmain, bool isEmpty)
			: base(ftsmain, "tbl_event")
		{
			this.IsCheckId = false;

			// A true isEmpty runs LoadData here before LoadFields, the reverse of the order in the
			// one-argument constructor. False leaves the table unloaded.
			if (isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}

		/// <summary>
		/// Same as the two-argument form, but NoDanhmuc is passed to the base. LoadOtherDm reads
		/// that flag to decide whether to fetch the lookup tables.
		/// </summary>
		public Mes_Event(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
			: base(ftsmain, "tbl_event", NoDanhmuc)
		{
			this.IsCheckId = false;
			if (isEmpty)
			{
				this.LoadData();
			}
			this.LoadFields();
		}
		#region " Init Data "
		/// <summary>
		/// Đưa các trường trên DB vào để mapping dữ liệu
		/// </summary>
		public override void LoadFields()
		{
			// The list is rebuilt from scratch on each call, so calling this again does not
			// duplicate entries. Each column is looked up through FieldManager by table name and
			// column name, together with its DbType.
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "m_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "machine_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hc_user", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_org_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_date", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "order_code", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "loai_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nguyen_do", DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "xlod_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "xlod_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "code", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_stop", DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "t_s_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_pro", DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "q_p_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hsx", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_pr_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "qkskh_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "shift_id", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "q_name", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "nguyen_don", DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "product_code", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cong_suat", DbType.Decimal, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "reset_time", DbType.String, false));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "time_line", DbType.Decimal, false));

			// Semicolon-separated with a trailing semicolon. It names 27 of the 29 registered
			// columns and leaves only work_date and shift_id off the list.
			this.ExcludedFieldList = "machine_id;m_name;name;hc_user;status;pr_org_id;product_code;order_code;shift_name;loai_id;nguyen_do;xlod_id;xlod_name;code;time_stop;t_s_name;time_pro;q_p_name;hsx;pr_pr_id;pr_name;qkskh_id;q_name;nguyen_don;time_line;cong_suat;reset_time;";
		}
		#endregion

		#region " Load data "
		public override void LoadEmptyData()
		{
			// The always-false WHERE 1 = 0 returns the column schema with no rows, which gives an
			// empty table to add rows to.
			string sql = string.Format(@"SELECT TBL.* FROM {0} TBL WHERE 1 = 0", this.TableName);
			var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (this.DataTable != null)
			{
				// The table is cleared before LoadDataSet refills the same table name, so rows
				// from an earlier load are not kept alongside the new result.
				this.DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}

		public override void LoadOtherDm()
		{
			// PR_PR and QKSKH are fetched at most once per DataSet, because the IndexOf check
			// skips any table already present. Nothing is fetched when NoDanhmuc is set.
			if (!this.NoDanhmuc)
			{
				if (this.DataSet.Tables.IndexOf("PR_PR") < 0)
				{
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_PR", "PR_PR", this.TableName);
				}
				if (this.DataSet.Tables.IndexOf("QKSKH") < 0)
				{
					DataTable dm = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "QKSKH", "QKSKH", this.TableName);
				}

			}
		}


		/// <summary>
		/// Lấy dữ liệu
		/// Start và End xác định thời gian tìm kiếm
		/// </summary>
		public override void LoadData()
		{
			string sqlCommand = "SELECT TBL.* FROM tbl_event TBL";
			// The date range applies only when both Start and End pass the cut-off. An unset value
			// on either side drops the whole date clause.
			if (Start >= new DateTime(1960, 1, 1) && End >= new DateTime(1960, 1, 1))
			{
				string[] lstParam = new string[6];
				lstParam[0] = sqlCommand;
				lstParam[1] = " WHERE work_date >= ";
				lstParam[2] = this.GARRERIAMain.BuildParameterName("Datefrom");
				lstParam[3] = " AND work_date <= ";
				lstParam[4] = this.GARRERIAMain.BuildParameterName("Dateto");
				lstParam[5] = " ";
				sqlCommand = string.Concat(lstParam);
			}
			if (!string.Equals(this.Line_Id, string.Empty))
			{
				sqlCommand = string.Concat(sqlCommand, " AND machine_id = ", this.GARRERIAMain.BuildParameterName("machine_id"));
			}
			if (!string.IsNullOrEmpty(this.Shift_Id))
			{
				sqlCommand = string.Concat(sqlCommand, " AND shift_id = ", this.GARRERIAMain.BuildParameterName("shift_id"));
			}
			if (!string.IsNullOrEmpty(this.Product_Code))
			{
				sqlCommand = string.Concat(sqlCommand, " AND product_code = ", this.GARRERIAMain.BuildParameterName("product_code"));
			}
			// Every LoadData result is limited to rows whose reset_time is the string '0'.
			sqlCommand = string.Concat(sqlCommand, " And reset_time = '0'");
			var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			// All five parameters are added whether or not their clause was appended. Dates are
			// sent as text in day/abbreviated-month/year form, and the month abbreviation comes
			// from the current culture.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Datefrom", DbType.DateTime, Start.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Dateto", DbType.DateTime, End.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "machine_id", DbType.String, Line_Id);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "shift_id", DbType.String, Shift_Id);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "product_code", DbType.String, Product_Code);
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			foreach (DataRow row in this.DataTable.Rows)
			{
				// time_pro holds seconds as a decimal. It is rounded with banker's rounding (2.5
				// becomes 2, 3.5 becomes 4), converted to int and formatted into time_line. A
				// DBNull time_pro makes Convert.ToDecimal throw.
				row["time_line"] = this.ConvertSecToTimeSpan(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["time_pro"]), 0)));
			}
			// AcceptChanges marks every row Unchanged, so the computed time_line values are not
			// left as pending edits on the table.
			this.DataTable.AcceptChanges();
		}

		public void LoadRunning()
		{
			// Unlike LoadData, this query has no reset_time, shift or product filter. Its date
			// cut-offs are later, and End's cut-off is a year after Start's.
			string sqlCommand = string.Format("SELECT TBL.* FROM {0} TBL vw_getrunning ", TableName);
			if (Start >= new DateTime(2005, 8, 30) && End >= new DateTime(2006, 8, 30))
			{
				string[] lstParam = new string[6];
				lstParam[0] = sqlCommand;
				lstParam[1] = " WHERE work_date >= ";
				lstParam[2] = this.GARRERIAMain.BuildParameterName("Datefrom");
				lstParam[3] = " AND work_date <= ";
				lstParam[4] = this.GARRERIAMain.BuildParameterName("Dateto");
				lstParam[5] = " ";
				sqlCommand = string.Concat(lstParam);
			}
			var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Datefrom", DbType.DateTime, Start.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Dateto", DbType.DateTime, End.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "machine_id", DbType.String, Line_Id);
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			foreach (DataRow row in this.DataTable.Rows)
			{
				// Same time_line derivation as in LoadData, so the same rounding and DBNull
				// behaviour apply.
				row["time_line"] = this.ConvertSecToTimeSpan(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["time_pro"]), 0)));
			}
			this.DataTable.AcceptChanges();
		}

		public void LoadTimeLine()
		{
			// Rows whose reset_time equals today's server date are excluded, using SQL Server
			// CONVERT style 3 (dd/mm/yy) for the comparison.
			string sqlCommand = string.Format("SELECT TBL.* FROM {0} TBL where CONVERT(VARCHAR,GETDATE(),3) != reset_time", TableName);
			if (Start >= new DateTime(2005, 8, 30) && End >= new DateTime(2006, 8, 30))
			{
				string[] lstParam = new string[6];
				lstParam[0] = sqlCommand;
				lstParam[1] = " WHERE work_date >= ";
				lstParam[2] = this.GARRERIAMain.BuildParameterName("Datefrom");
				lstParam[3] = " AND work_date <= ";
				lstParam[4] = this.GARRERIAMain.BuildParameterName("Dateto");
				lstParam[5] = " ";
				sqlCommand = string.Concat(lstParam);
			}
			// Only an empty assets_id skips this filter. Here the parameter is written as
			// @assets_id directly rather than built through BuildParameterName as in the other
			// clauses.
			if (!string.Equals(this.assets_id, string.Empty))
			{
				sqlCommand = string.Concat(sqlCommand, " And assets_id = @assets_id");
			}
			// Rows come back ordered by port and then by wifi, both ascending.
			sqlCommand = string.Concat(sqlCommand, " order by port, wifi asc");
			var dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Datefrom", DbType.DateTime, Start.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Dateto", DbType.DateTime, End.ToString("dd/MMM/yyyy"));
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "assets_id", DbType.String, this.assets_id);
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
			this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
			this.DataTable = this.DataSet.Tables[this.TableName];
			foreach (DataRow row in this.DataTable.Rows)
			{
				row["time_line"] = this.ConvertSecToTimeSpan(Convert.ToInt32(Math.Round(Convert.ToDecimal(row["time_pro"]), 0)));
			}
			this.DataTable.AcceptChanges();
		}

		/// <summary>
		/// Formats a whole number of seconds as hh:mm:ss; for example, 3726 gives 01:02:06. The hh
		/// part is only the hours component, so days are dropped: 90000 seconds (25 hours) gives
		/// 01:00:00. A negative input also loses its sign in this format.
		/// </summary>
		private string ConvertSecToTimeSpan(int Seconds)
		{
			TimeSpan ts = TimeSpan.FromSeconds(Seconds);
			return ts.ToString("hh':'mm':'ss");
		}

		#endregion

	}
}
