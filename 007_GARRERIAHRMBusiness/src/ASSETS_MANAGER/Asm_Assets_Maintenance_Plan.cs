/*
 * Loads and holds asset maintenance plan rows in a shared DataSet, along with the lookup tables
 * that go with them. Each constructor calls LoadFields first, and most then call LoadData, which
 * picks one of three queries from is_month, StartDate and EndDate and finishes by calling
 * LoadOtherDm. LoadOtherDm adds lookup tables to the same DataSet, but only those not already
 * present, so repeated loads leave existing lookups in place. The other loaders refill the table
 * named by TableName with different filters, and most of them clear DataTable before the fill.
 * StartDate and EndDate are plain fields read at query time, so set them before LoadData,
 * LoadOtherDm or RefreshDm runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets_Maintenance_Plan : ObjectBase
    {
        /// <summary>
        /// Both dates start at DateTime.Now, time of day included, so a constructor that loads at
        /// once queries with the creation moment as both bounds.
        /// </summary>
        DateTime pstart_date = DateTime.Now;
        DateTime pend_date = DateTime.Now;
        /// <summary>
        /// The mode flag is a public field as well as the is_month property, so either one can
        /// switch LoadData between its date-range query and its month queries.
        /// </summary>
        public bool pis_month = false;
		#region Properties
        public DateTime StartDate
        {
            get { return pstart_date; }
            set { pstart_date = value; }
        }
        public DateTime EndDate
        {
            get { return pend_date; }
            set { pend_date = value; }
        }
        public bool is_month
        {
            get { return pis_month; }
            set { pis_month = value; }
        }
		#endregion
		#region Constructors
		/// <summary>
		/// Passing isempty as true registers the fields without running any query, which leaves
		/// time to set StartDate, EndDate and is_month before calling LoadData.
		/// </summary>
		public Asm_Assets_Maintenance_Plan(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Asm_Assets_Maintenance_Plan")
		{
		    LoadFields();
			if(!isempty) LoadData();
		}
		/// <summary>
		/// This constructor always queries right away, so it uses the default DateTime.Now bounds
		/// and is_month false.
		/// </summary>
		public Asm_Assets_Maintenance_Plan(GARRERIAMain ftsmain, string tableName) : base(ftsmain, tableName)
		{
			this.LoadFields();
			this.LoadData();
		}
        public Asm_Assets_Maintenance_Plan(GARRERIAMain ftsmain, string tableName, bool isempty)
            : base(ftsmain, tableName)
        {
            this.LoadFields();
            if (!isempty) this.LoadData();
        }
		/// <summary>
		/// This constructor works on a DataSet supplied by the caller and runs no query; only the
		/// field list is built.
		/// </summary>
		public Asm_Assets_Maintenance_Plan(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Asm_Assets_Maintenance_Plan")
		{
            LoadFields();
		}
		#endregion
		#region Methods
        #region GARRERIAObject Members
		/// <summary>
		/// Rebuilds the field list from scratch on each call, and the type given for each column is
		/// what the FieldManager lookup receives.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "auto_id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "frequency_id", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "assets_no", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pr_key_month", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status_month", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "equipment_month", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_user_id_month", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date_month", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_edited_user_id_month", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "last_edited_date_month", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "exec_date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "exec_person", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_by", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "executor_department", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description_of_asset_condition", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "approved_department", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mnt_period", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_disable_month", DbType.Boolean, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "interactive", DbType.Int32, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "comment_month", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "content", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "mfg_date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "cal_date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "tolerance", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "certificate", DbType.String, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "init_date", DbType.DateTime, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "hm_price", DbType.Decimal, true));
			this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ref", DbType.Int32, true));
			// "id" is not among the fields registered above; it is set as the excluded list for
			// the base class to use.
			this.ExcludedFieldList = "id";
		}
		/// <summary>
		/// Each block below is guarded by a table-name check, so a lookup that is already in the
		/// DataSet keeps its current rows and is not fetched again.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (this.DataSet.Tables.IndexOf("Asm_Assets_Log") < 0)
			{
				// Joins each log row to v_maxid on auto_id and keeps only rows whose status equals
				// the parameter below. The result is stored under the name Asm_Assets_Log.
				string PSubSql = "SELECT Asm_Assets_Log.assets_no,Asm_Assets_Log.equipment_no,Asm_Assets_Log.afterrepair_status,Asm_Assets_Log.start_date,Asm_Assets_Log.created_user_id FROM Asm_Assets_Log,v_maxid WHERE Asm_Assets_Log.auto_id = v_maxid.maxid AND Asm_Assets_Log.status=@status";
				DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(PSubSql);
				cmdCus.CommandType = CommandType.Text;
                this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "@frequency_id", DbType.Int32, "");
                this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "@status", DbType.String, Asm_Rotation_Manager.As_Status_Liquidation);
				this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, "Asm_Assets_Log");
			}
			if (this.DataSet.Tables.IndexOf("Asm_Assets_Catalog") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Assets_Catalog", "auto_id", "Asm_Assets_Catalog.auto_id");
			}
			if (this.DataSet.Tables.IndexOf("Asm_FrequencyType") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_FrequencyType", "frequency_id", "frequency_name");
			}
			if (this.DataSet.Tables.IndexOf("Asm_Categories") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Categories", "id", "Asm_Categories.id");
			}
			if (this.DataSet.Tables.IndexOf("Asm_Assets") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Assets", "assets_no", "Asm_Assets.assets_no");
			}
			if (this.DataSet.Tables.IndexOf("Asm_Assets_Log") < 0)
			{
				DataTable _DataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Assets_Log", "auto_id", "Asm_Assets_Log.auto_id");
			}
			if (this.DataSet.Tables.IndexOf("Hrm_Human_Profile") < 0)
			{
				DataTable _DataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hrm_Human_Profile", "hrm_id", "Hrm_Human_Profile.hrm_id");
			}
            if (base.DataSet.Tables.IndexOf("Asm_Maintenance_Tools_Info") < 0)
            {
                DataTable _DataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Maintenance_Tools_Info", "auto_id", "Asm_Maintenance_Tools_Info.auto_id");
            }
            if (base.DataSet.Tables.IndexOf("Asm_Assets_Maintenance_Tools") < 0)
            {
                DataTable _DataTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Assets_Maintenance_Tools", "apmID", "apmID");
            }
			// This builds the same statement that RefreshDm runs, but RefreshDm reloads tbl40_2
			// without this guard.
			if (base.DataSet.Tables.IndexOf("tbl40_2") < 0)
			{
				// The dates are written into the SQL text as literals in
				// GARRERIAConstant.DateFormatSql format. StartDate and EndDate must be set before
				// this call.
				string[] strArr = { "SELECT * FROM Asm_Assets_Log WHERE start_date >= '", this.StartDate.ToString(GARRERIAConstant.DateFormatSql), "' AND '", this.EndDate.ToString(GARRERIAConstant.DateFormatSql), "' >= end_date UNION SELECT * FROM Asm_Assets_Log WHERE start_date >= '", this.StartDate.ToString(GARRERIAConstant.DateFormatSql), "' AND '", this.EndDate.ToString(GARRERIAConstant.DateFormatSql), "' >= end_date" };
				string Join = String.Concat(strArr);
				DataTable _DataTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "tbl40_2", "assets_no", "Asm_Assets_List.assets_no", Join);
			}
            // The status lookup is built in memory and is not read from the database.
            if (this.DataSet.Tables.IndexOf("status_month") < 0)
            {
                DataTable dtStatus = new DataTable();
                dtStatus.TableName = "status_month";
                dtStatus.Columns.Add("id", typeof(string));
                dtStatus.Columns.Add("name", typeof(string));
                dtStatus.Rows.Add(new object[] { "0", "Not started" });
                dtStatus.Rows.Add(new object[] { "1", "In progress" });
                dtStatus.Rows.Add(new object[] { "2", "Completed" });
                // AcceptChanges marks the three rows as Unchanged, so they do not show up as
                // pending inserts in the DataSet.
                dtStatus.AcceptChanges();
                // The primary key on id lets code look rows up by their string code, for example
                // Rows.Find("1") returns the "In progress" row.
                dtStatus.PrimaryKey = new DataColumn[] { dtStatus.Columns["id"] };
                this.DataSet.Tables.Add(dtStatus);
            }
			if (this.DataSet.Tables.IndexOf("Asm_Assets") < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Asm_Assets", "assets_no", "assets_name");
			}
            if (DataSet.Tables.IndexOf("Asm_Check_Level") < 0)
            {

                string _sqlstring = "SELECT * FROM Asm_Check_Level";
                DataTable _DataTable = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "Asm_Check_Level", "id", "Asm_Check_Level.id", _sqlstring);

            }
		}
        /// <summary>
        /// Chooses the SQL from is_month and the two dates, merges Condittion and the hr_del filter
        /// into it, fills TableName, then loads the lookups.
        /// </summary>
        public override void LoadData()
        {
            string strSql = "";
            if (!is_month)
            {
                // In non-month mode the range is bound as parameters: rows need end_date up to
                // EndDate and exec_date from StartDate on, and ref must not equal 1.
                string[] pstr = { "SELECT * FROM v_Asm_Maintenance_Plan WHERE end_date <= ", this.GARRERIAMain.DbMain.BuildParameterName("end_date"), " AND ", this.GARRERIAMain.DbMain.BuildParameterName("start_date"), " <= exec_date AND ref <> 1" };
                strSql = String.Concat(pstr);
            }
            else
            {
                // In month mode, the frequency_id IS NOT NULL query runs only when both dates are
                // on or before today's midnight. With the default DateTime.Now values the time of
                // day makes StartDate later than Today, so the exec_date IS NULL query is chosen.
                strSql = (StartDate <= DateTime.Today && EndDate <= DateTime.Today) ? "SELECT * FROM v_Asm_Maintenance_Plan WHERE frequency_id IS NOT NULL" : "SELECT * FROM v_Asm_Maintenance_Plan WHERE exec_date IS NULL";
            }
            // Condittion is merged only when it is non-empty. The base filter hr_del = 0 is then
            // always joined, and the result is kept in this.strSql.
            if (this.Condittion.Length != 0) strSql = GARRERIAToolkit.JoinWhereClause(strSql, "", this.Condittion);
            this.strSql = GARRERIAToolkit.JoinWhereClause(strSql, "hr_del = 0");
            // The existing rows are cleared so that the fill below does not add to rows from an
            // earlier load.
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand cmdCus = GARRERIAMain.DbMain.GetSqlStringCommand(this.strSql);
            // This test is the exact opposite of the frequency_id branch above, so the two date
            // parameters are bound in every case except that one. For example, with is_month true
            // and EndDate tomorrow, the exec_date IS NULL query runs with both parameters
            // attached.
            if (!is_month || StartDate > DateTime.Today || EndDate > DateTime.Today)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "end_date", DbType.DateTime, EndDate);
                this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "start_date", DbType.DateTime, StartDate);
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
            // Lookups are loaded after the main table, so a lookup that is already present is
            // reused and not fetched again.
            this.LoadOtherDm();
        }
		/// <summary>
		/// Always reloads tbl40_2 from the current StartDate and EndDate, skipping the presence
		/// check that LoadOtherDm uses, so call it after changing the date range.
		/// </summary>
		public override void RefreshDm()
		{
			string[] pstr = {"SELECT * FROM Asm_Assets_Log WHERE start_date >= '",StartDate.ToString(GARRERIAConstant.DateFormatSql),"' AND '", EndDate.ToString(GARRERIAConstant.DateFormatSql),"' >= end_date UNION SELECT * FROM Asm_Assets_Log WHERE start_date >= '",StartDate.ToString(GARRERIAConstant.DateFormatSql),"' AND '",EndDate.ToString(GARRERIAConstant.DateFormatSql),"' >= end_date"};
			string strSql = String.Concat(pstr);
			GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "tbl40_2", "assets_no", "Asm_Assets_List.assets_no", strSql);
		}
		public override void SetRole()
		{
			// Ties this object to the permission function for maintenance plan create, read,
			// update and delete.
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_MAINTENANCE_PLAN;
		}
        /// <summary>
        /// Fills TableName with the view's status=0 rows and then loads the lookups. DataTable is
        /// not cleared first.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "SELECT * FROM v_Asm_Maintenance_Plan WHERE status=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        
        #endregion
        /// <summary>
        /// Loads the status=0 plan rows for one asset number and catalog id, binding both values as
        /// string parameters. Unlike LoadData, it does not call LoadOtherDm, so lookups exist only
        /// if an earlier load added them.
        /// </summary>
        public void LoadDataCus(string assets_no,string assets_catalog_id)
        {
            string strSql = "";
            string[] pstr = { "SELECT v_Asm_Maintenance_Plan.* ", 
                                "FROM v_Asm_Maintenance_Plan ",
                                "WHERE assets_no=", this.GARRERIAMain.DbMain.BuildParameterName("assets_no") , 
                                " AND assets_catalog_id=" , this.GARRERIAMain.DbMain.BuildParameterName("assets_catalog_id") ,  
                                " AND status=0"
                            };
            strSql = String.Concat(pstr);
            if (DataTable != null) DataTable.Clear();
            DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "assets_no", DbType.String, assets_no);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "assets_catalog_id", DbType.String, assets_catalog_id);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Same as LoadDataCus, but it also keeps only rows whose frequency_id is NULL.
        /// </summary>
        public void LoadDataYearCus(string assets_no, string assets_catalog_id)
        {
            string strSql = "";
            string[] pstr = { "SELECT v_Asm_Maintenance_Plan.* ", 
                                "FROM v_Asm_Maintenance_Plan ",
                                "WHERE assets_no=", this.GARRERIAMain.DbMain.BuildParameterName("assets_no") , 
                                " AND assets_catalog_id=" , this.GARRERIAMain.DbMain.BuildParameterName("assets_catalog_id") , 
                                " AND frequency_id IS NULL",
                                " AND status=0"
                            };
            strSql = String.Concat(pstr);
            if (DataTable != null) DataTable.Clear();
            DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "assets_no", DbType.String, assets_no);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "assets_catalog_id", DbType.String, assets_catalog_id);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// The key column name and its DbType come from the base class IdField and IdFieldType, and
        /// the id value is bound as a parameter under that same name.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            this.strSql = GARRERIAToolkit.JoinColumnsValueClause(this.IdField, GARRERIAMain.BuildParameterName(this.IdField),"=");
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(this.strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, this.IdField, IdFieldType, idvalue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName]; 
            this.LoadOtherDm();
        }
        /// <summary>
        /// Fills this object's table with Asm_Assets_Log rows joined to Asm_Assets_List through
        /// aaID, keeping rows for one asset that start on or after start_date, newest auto_id
        /// first. Unlike most loaders here, DataTable is not cleared before the fill.
        /// </summary>
        public void LoadDataByAssets_No_Log(string assets_no,DateTime start_date)
        {
            string _sqlString = "SELECT Asm_Assets_Log.* FROM Asm_Assets_Log,Asm_Assets_List WHERE Asm_Assets_Log.aaID=Asm_Assets_List.aaID AND assets_no= @assets_no AND start_date >= @start_date  ORDER BY Asm_Assets_Log.auto_id DESC";
            DbCommand command = this.GARRERIAMain.DbMain.GetSqlStringCommand(_sqlString);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@assets_no", DbType.String, assets_no);
            this.GARRERIAMain.DbMain.AddInParameter(command, "@start_date", DbType.DateTime, start_date);
            this.GARRERIAMain.DbMain.LoadDataSet(command, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];

        }
        /// <summary>
        /// Reads from the dbo.GetTableData table-valued function with the two dates as parameters,
        /// then adds a frequency_id IS NULL filter on top.
        /// </summary>
        public void LoadDataByYear(DateTime start_date, DateTime endDate)
        {
            string[] pstrCus = { "SELECT * FROM dbo.GetTableData(", this.GARRERIAMain.DbMain.BuildParameterName("start_date"), ",", this.GARRERIAMain.DbMain.BuildParameterName("end_date"), ")" };
            string sqlstring = String.Concat(pstrCus);
            sqlstring = GARRERIAToolkit.JoinWhereClause(sqlstring, "frequency_id IS NULL");
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "start_date", DbType.DateTime, start_date);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "end_date", DbType.DateTime, endDate);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName]; 
        }
        /// <summary>
        /// Fills this object's table from Asm_Maintenance_Log, binding pr_key_month as a string
        /// parameter after clearing the existing rows.
        /// </summary>
        public void LoadDataLogByPr_key(string pr_key_month)
        {
            string strSql = GARRERIAToolkit.JoinWhereClause("SELECT * FROM Asm_Maintenance_Log", GARRERIAMain.BuildParameterName("pr_key_month"));
            if (this.DataTable != null) this.DataTable.Clear();
            DbCommand cmdCus = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmdCus, "pr_key_month", DbType.String, pr_key_month);
            this.GARRERIAMain.DbMain.LoadDataSet(cmdCus, this.DataSet, this.TableName);
            this.DataTable = DataSet.Tables[this.TableName];
        }
		#endregion
    }
}
