/*
 * Fills one DataSet with three query results and binds it, with parameter values, to the
 * TransactionOutput report base. The full constructors store their option, then call
 * InitializeComponent, LoadData, SetDataSource and SetParameter in that order, so the data exists
 * before it is bound. LoadData runs a first query keyed by _pr_key. It then passes the
 * Mes_Production_ID values it read, as one comma-separated string, to two more queries.
 * GetParameter answers the names listed by GetPrarameterList, mostly from system variables.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Resources;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using Resources;

namespace GARRERIA.HRMUI.MES
{
	public class Rpt_Mes_Production_Qty : GARRERIA.Base.Forms.TransactionOutput
	{

		/// <summary>
		/// Holds every table LoadData fills: the first result under tablename, plus
		/// Mes_ProductionOrder and Mes_Production; SetDataSource binds the whole set.
		/// </summary>
		private DataSet _dataSource;

		#region Biến nội bộ
		/// <summary>
		/// When true, LoadData takes the production key from string table entry 890035 instead of
		/// the value _pr_key already holds.
		/// </summary>
		private bool _distinct = false;
		/// <summary>
		/// Production key sent to the first query as an Int32 parameter; the constructor taking
		/// distinct leaves it empty.
		/// </summary>
		private string _pr_key = string.Empty;

		private string _groupName = string.Empty;
		private string _masterName = string.Empty;
		private string _embName = string.Empty;
		#endregion

		/// <summary>
		/// Khởi tạo class
		/// </summary>
		public Rpt_Mes_Production_Qty()
		{

			InitializeComponent();
		}

		/// <summary>
		/// Khởi tạo class
		/// </summary>
		/// <param name="garreriaMain">Đối tượng quản lý hệ thống</param>
		/// <param name="tablename">Tên bảng nguồn (kiểu select * from + tên bảng)</param>
		/// <param name="filename">Tên file báo cáo</param>
		/// <param name="numberblank">Số hàng trống cần thêm (để tránh các hàng bị mất dữ liệu)</param>
		public Rpt_Mes_Production_Qty(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			_pr_key = pr_key;
			// The DataSet must exist before LoadData fills it, and SetDataSource binds it
			// afterwards, so these calls depend on this order.
			_dataSource = new System.Data.DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// Khởi tạo class
		/// </summary>
		/// <param name="garreriaMain">Đối tượng quản lý hệ thống</param>
		/// <param name="tablename">Tên bảng nguồn (kiểu select * from + tên bảng)</param>
		/// <param name="filename">Tên file báo cáo</param>
		/// <param name="numberblank">Số hàng trống cần thêm (để tránh các hàng bị mất dữ liệu)</param>
		/// <param name="distinct">Loại bỏ trùng lắp hay không</param>
		public Rpt_Mes_Production_Qty(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			_distinct = distinct;
			_dataSource = new System.Data.DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}
		/// <summary>
		/// Lấy dữ liệu; Gọi sau InitializeComponent và trước DataSetDataSource 
		/// </summary>
		public void LoadData()
		{
			if (_distinct)
			{
				// Overwrites any earlier key, so in this branch the first query always uses the
				// string-table value.
				_pr_key = StringTable.Get(890035);
				string sqlCommand = StringTable.Get(890108);
				DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@" + "Mes_Production_ID", DbType.Int32, _pr_key);
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSource, tablename);

				string sqlCommand1 = StringTable.Get(890452);
				DbCommand dbCommand1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand1);
				// Joins the Mes_Production_ID of every row in the table named by entry 891601,
				// e.g. rows 12 and 15 give "12,15"; no rows give an empty string. That table must
				// already be in _dataSource, or the lookup returns null and AsEnumerable throws.
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand1, StringTable.Get(891580), DbType.String, string.Join(",", _dataSource.Tables[StringTable.Get(891601)].AsEnumerable().Select(x => (x["Mes_Production_ID"].ToString()))));
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand1, _dataSource, "Mes_ProductionOrder");

				string sqlCommand2 = StringTable.Get(891689);

				DbCommand dbCommand2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand2);
				// Rebuilds the same ID list from the same table, so both follow-up queries cover
				// the same productions.
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand2, StringTable.Get(891580), DbType.String, string.Join(",", _dataSource.Tables[StringTable.Get(891601)].AsEnumerable().Select(x => (x["Mes_Production_ID"].ToString()))));
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand2, _dataSource, "Mes_Production");

			}
			else
			{
				// Same three queries as the distinct branch; the only difference is that _pr_key
				// keeps the constructor's value.
				string sqlCommand = StringTable.Get(890108);
				DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "@" + "Mes_Production_ID", DbType.Int32, _pr_key);
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSource, tablename);


				string sqlCommand1 = StringTable.Get(890452);

				DbCommand dbCommand1 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand1);
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand1, StringTable.Get(891580), DbType.String, string.Join(",", _dataSource.Tables[StringTable.Get(891601)].AsEnumerable().Select(x => (x["Mes_Production_ID"].ToString()))));
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand1, _dataSource, "Mes_ProductionOrder");

				string sqlCommand2 = StringTable.Get(891689);

				DbCommand dbCommand2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand2);
				this.GARRERIAMain.DbMain.AddInParameter(dbCommand2, StringTable.Get(891580), DbType.String, string.Join(",", _dataSource.Tables[StringTable.Get(891601)].AsEnumerable().Select(x => (x["Mes_Production_ID"].ToString()))));
				this.GARRERIAMain.DbMain.LoadDataSet(dbCommand2, _dataSource, "Mes_Production");
			}

		}
			public override void SetDataSource()
			{
				// Binds the whole DataSet and selects the first query's table as the main member.
				base.DataSource = _dataSource;
				base.DataMember = tablename;
			}

			/// <summary>
			/// Lấy giá trị của tham số thông qua tên tham số
			/// </summary>
			/// <param name="paraname">Tên tham số</param>
			/// <returns>Giá trị của tham số</returns>
			protected override string GetParameter(string paraname)
			{
				// Each branch matches a name from GetPrarameterList. Several read a different
				// system-variable key than the name they answer, e.g. 19148 reads 19399.
				if (paraname == StringTable.Get(19123))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
				if (paraname == StringTable.Get(19148))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
				if (paraname == StringTable.Get(36343))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
				if (paraname == StringTable.Get(36352))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
				if (paraname == StringTable.Get(19179))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
				if (paraname == StringTable.Get(19206))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
				if (paraname == StringTable.Get(19275))
					return this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
				// Builds the print date from localized labels for day, month and year and today's
				// matching numbers, with separator 4915 between every label and number.
				if (paraname == StringTable.Get(19252))
					return string.Concat(new string[] {  this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)), StringTable.Get(4915), ((System.DateTime)DateTime.Today).Day.ToString(), StringTable.Get(4915), this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)), StringTable.Get(4915), ((System.DateTime)DateTime.Today).Month.ToString(), StringTable.Get(4915), this.GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)), StringTable.Get(4915), ((System.DateTime)DateTime.Today).Year.ToString()});
				// Returns the name of the employee whose code is held in system variable 36402.
				if (paraname == StringTable.Get(36318))
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain,this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim());
				// Uses the same employee code as the previous branch and looks up that employee's
				// position as of today.
				if (paraname == StringTable.Get(36369))
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain,this.GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36402)).ToString().Trim(), DateTime.Today);
				// Any unmatched name returns an empty string, including 19229 and 19322, which
				// GetPrarameterList lists but no branch handles.
				return "";
			}

			/// <summary>
			/// Lists twelve parameter names; any name without a branch in GetParameter gets an
			/// empty string there.
			/// </summary>
			public override ArrayList GetPrarameterList()
			{
				ArrayList parameterNames = new ArrayList();
				parameterNames.Add(StringTable.Get(19123));
				parameterNames.Add(StringTable.Get(19148));
				parameterNames.Add(StringTable.Get(36343));
				parameterNames.Add(StringTable.Get(36352));
				parameterNames.Add(StringTable.Get(19179));
				parameterNames.Add(StringTable.Get(19206));
				parameterNames.Add(StringTable.Get(19275));
				parameterNames.Add(StringTable.Get(19229));
				parameterNames.Add(StringTable.Get(19252));
				parameterNames.Add(StringTable.Get(19322));
				parameterNames.Add(StringTable.Get(36318));
				parameterNames.Add(StringTable.Get(36369));
				return parameterNames;
			}

			#region Mã do designer tạo ra
			private System.ComponentModel.IContainer components = null;

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose(bool disposing)
		{
			// Releases components only on explicit disposal, then lets the base class release its
			// own resources.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Only creates the components container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
