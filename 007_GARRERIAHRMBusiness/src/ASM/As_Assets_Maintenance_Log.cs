/*
 * Business object for the asset maintenance log table, holding its rows and lookup lists in the
 * shared DataSet. Constructors load the column metadata and, unless asked to start empty, the
 * rows. Every row loader fills the table named TableName inside DataSet and points DataTable at
 * it, so callers always read results through DataTable. StartDate and EndDate default to the
 * construction time and feed both the conditional history query and the supplier lookup filter, so
 * set them before calling LoadData, LoadOtherDm or RefreshDm.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Name: As_Assets_Maintenance_Log
    /// </summary>
    public partial class As_Assets_Maintenance_Log : ObjectBase 
    {
 
        public As_Assets_Maintenance_Log(GARRERIAMain ftsmain)
            : base(ftsmain, ObjectName.As_Assets_Maintenance_Log)
        {
			// Column metadata is loaded before the rows here, whereas the other constructors load
			// rows first.
			LoadFields();
			LoadData();
        }

        public As_Assets_Maintenance_Log(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, ObjectName.As_Assets_Maintenance_Log)
        {
            // Rows are fetched only when isempty is false; the column metadata is loaded
            // afterwards in either case.
            if (!isempty)
            {
                LoadData();
            }
			LoadFields();
        }


        /// <summary>
        /// NoDanhMuc is handed to the base constructor; LoadOtherDm reads a NoDanhmuc flag to
        /// decide whether any lookup tables are loaded at all.
        /// </summary>
        public As_Assets_Maintenance_Log(GARRERIAMain ftsmain, bool isempty, bool NoDanhMuc)
            : base(ftsmain, ObjectName.As_Assets_Maintenance_Log, NoDanhMuc)
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Lower bound of the date range used by LoadData when a condition is set and by the
        /// supplier lookup filter; it starts as the construction time.
        /// </summary>
        private DateTime startDate = DateTime.Now;
        /// <summary>
        /// NgayBatDau
        /// </summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        /// <summary>
        /// Upper bound of the same range; with both defaults the range covers only the instant the
        /// object was created.
        /// </summary>
        private DateTime endDate = DateTime.Now;
        /// <summary>
        /// NgayKetThuc
        /// </summary>
        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
       /// <summary>
        /// Load fields of table
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, pairing every column name with its
            // DbType; day_count is the only Int16 and keyrow the only Int64.
            FieldCollection = new List<FieldInfo>();
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "keyrow", DbType.Int64));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_no", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_name", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "maintenance_date", DbType.DateTime));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_name", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "contents", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "comments", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "type_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "category_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "model_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_site_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "supplier_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "provider_code", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "technician_name", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "provider_name", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_type", DbType.String));
        	FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "day_count", DbType.Int16));
			// Loại trừ các fields có defaul_value
         	ExcludedFieldList = "keyrow";
        }

		public void LoadDataLogByPr_key_Month(string pr_key_month)
		{
			string spname = "up_As_Assets_Maintenance_Log_Month";
			// Existing rows are cleared first so that only the rows returned for this month key
			// remain in the table.
			if (DataTable != null)
			{
				DataTable.Clear();
			}

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key_month", DbType.String, pr_key_month);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public void LoadDataLogByPr_key(string pr_key_month)
		{
			// Same flow as the month loader, but with a different procedure; the value is still
			// bound under the pr_key_month parameter name.
			string spname = "up_As_Assets_Maintenance_Log_keyrow";
			if (DataTable != null)
			{
				DataTable.Clear();
			}

			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "pr_key_month", DbType.String, pr_key_month);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		public void LoadDataLog_ByAssetsNo(string assets_no)
		{
			// Unlike the other loaders, rows already in the table are not cleared before this
			// load.
			string spname = "up_As_Assets_Maintenance_Log_ByAssetsNo";
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "assets_no", DbType.String, assets_no);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		 /// <summary>
        /// Load all rows of table
        /// </summary>
        public override void LoadData()
        { 

			string spname = "";
			// With no condition the procedure name is used as is; otherwise it is passed through
			// GARRERIAParser together with the formatted StartDate and EndDate.
			if (Functions.CheckEmpty(Condittion, string.Empty))
			{
				spname = "up_As_Assets_Maintenance_Log_History";
			}
			else
			{

				string[] v_pPara = new string[] { "Conditions", "condition0", "_Symbol0", GARRERIAMain.GARRERIAParser(Functions.ParseDate(StartDate)), "Condition1", "_Symbol1", GARRERIAMain.GARRERIAParser(Functions.ParseDate(EndDate)), "join","join" };

				spname = GARRERIAMain.GARRERIAParser("up_As_Assets_Maintenance_Log_History", v_pPara);

			}

			// Both branches then go through GARRERIAParser once more with an ordering clause on
			// T4.maintenance_date descending, so the newest maintenance entries come first.
			spname = GARRERIAMain.GARRERIAParser(spname, new string[] { "Orders","ORDER " +
				@"BY                                   
                T4.maintenance_date DESC" });
									  
			if (DataTable != null)
			{
				DataTable.Clear();
			}
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Load an empty row, and load data for DM_list
        /// </summary>
        public override void LoadEmptyData()
        {
            // Loads the empty-row result into the main table and then the lookup lists that the
            // fields on that row refer to.
            string spname = "up_As_Assets_Maintenance_Log_Empty";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

			// load other Dm
			LoadOtherDm();
        }

		/// <summary>
        /// LoadOtherDm: Load other dm 
        /// </summary>
        public override void LoadOtherDm()
        {
			// Each lookup is loaded only when no table with that name is in the DataSet yet, so
			// repeated calls keep what is already there; RefreshDm reloads some of them
			// unconditionally.
			if(NoDanhmuc == false)
			{
				if (DataSet.Tables.IndexOf("E_Organization_Main_DM") < 0)
				{
				   System.Data.DataTable srv = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "E_Organization_Main_DM", "DM", "E_Organization_Main_DM");
				}
			 
				if (DataSet.Tables.IndexOf("As_Assets_Assets_Name_DM") < 0)
				{
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Assets_Name_DM", "DM", "As_Assets_Assets_Name_DM");
				}
				if (DataSet.Tables.IndexOf("As_Assets_Assets_Type_DM") < 0)
				{
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Assets_Type_DM", "DM", "As_Assets_Assets_Type_DM");
				}
				if (DataSet.Tables.IndexOf("As_Assets_Category_DM") < 0)
				{
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Category_DM", "DM", "As_Assets_Category_DM");
				}
				
				if (DataSet.Tables.IndexOf("As_Assets_Model_DM") < 0)
				{
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Model_DM", "DM", "As_Assets_Model_DM");
				}
			 
				if (DataSet.Tables.IndexOf("As_Assets_Work_Site_DM") < 0)
				{
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Work_Site_DM", "DM", "As_Assets_Work_Site_DM");
					}

				if (DataSet.Tables.IndexOf("As_Assets_Supplier_DM") < 0)
				{
					// Keeps suppliers other than the code 'No' that belong to assets whose
					// operation is not 'del' and is either 'new', or 'upd' or 'fix' with
					// update_time (create_date when update_time is null) between StartDate and
					// EndDate, both formatted by Functions.ParseDate and placed in the text.
					string condtion = 	"WHERE " +
										"TableName.supplier_code <>'No' and " +
										"TableName.supplier_code IN (	SELECT " +
																"DISTINCT T5.supplier_code " +
															"FROM " +
																"As_Assets_Assets AS T5 " +
															"WHERE " +
																$"T5.operation<>'del' AND(T5.operation= 'new' OR((T5.operation= 'upd' OR T5.operation= 'fix') AND ISNULL(T5.update_time, T5.create_date) between '{Functions.ParseDate(StartDate)}' and '{Functions.ParseDate(EndDate)}')))";
					System.Data.DataTable poms = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "As_Assets_Supplier_DM", "DM", "", condtion);
				}

				if (DataSet.Tables.IndexOf("Hr_Maintenance_History_DM") < 0)
				{
					// Built in memory instead of queried: three code and name rows for the
					// waiting, cancelled request and finished maintenance states.
					DataTable dt = new System.Data.DataTable("Hr_Maintenance_History_DM");
					dt.Columns.Add(new DataColumn("code", typeof(string)));
					dt.Columns.Add(new DataColumn("name", typeof(string)));
				    dt.Rows.Add(
				        Hr_Maintenance_Status.Wait,
				        "Đang đợi"
				    );
				    dt.Rows.Add(
				        Hr_Maintenance_Status.Cancel,
				        "Hủy yêu cầu"
				    );
				    dt.Rows.Add(
				        Hr_Maintenance_Status.Finish,
				        "Đã hoàn thành"
				    );
				    DataSet.Tables.Add(dt);
				}
						
				if (DataSet.Tables.IndexOf("As_Assets_Provider_DM") < 0)
				{
					// The provider lookup spans the current calendar year, from the first day of
					// month 1 to the last day of month 12.
					DateTime startdate = Functions.DayStartOfMonth(1, DateTime.Today.Year);
					DateTime enddate = Functions.DayEndOfMonth(12, DateTime.Today.Year);

							string spname = "up_As_Maintenance_Assets_Provider_QUERY_TODAY_Dm";
					// The procedure text is first run through GARRERIAParser with the startdate
					// and enddate names, then the values are bound as DateTime parameters under
					// those same names.
					string[] v_pPara = new string[] { "startdate", "[" + GARRERIAMain.GARRERIAParser("startdate") + "]", "enddate", "[" + GARRERIAMain.GARRERIAParser("enddate") + "]" };

					spname = GARRERIAMain.GARRERIAParser(spname, v_pPara);

					DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);

					GARRERIAMain.DbMain.AddInParameter(dbCommand, "startdate", DbType.DateTime, startdate);
					GARRERIAMain.DbMain.AddInParameter(dbCommand, "enddate", DbType.DateTime, enddate);

					GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, "As_Assets_Provider_DM");

				}
			}
        }
 
           /// <summary>
           /// Reloads the supplier, model, category and type lookups without checking whether they
           /// already exist or reading NoDanhmuc, so a changed StartDate or EndDate is applied to
           /// the supplier filter.
           /// </summary>
           public override void RefreshDm()
        {
			// Same supplier filter as in LoadOtherDm, recomputed from the current StartDate and
			// EndDate.
			string condtion = 	"WHERE " +
								"TableName.supplier_code <>'No' and " +
								"TableName.supplier_code IN (	SELECT " +
														"DISTINCT T5.supplier_code " +
													"FROM " +
														"As_Assets_Assets AS T5 " +
													"WHERE " +
														$"T5.operation<>'del' AND(T5.operation= 'new' OR((T5.operation= 'upd' OR T5.operation= 'fix') AND ISNULL(T5.update_time, T5.create_date) between '{Functions.ParseDate(StartDate)}' and '{Functions.ParseDate(EndDate)}')))";
			System.Data.DataTable supplier = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "As_Assets_Supplier_DM", "DM", "", condtion);
			System.Data.DataTable model = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Model_DM", "DM", "");
			System.Data.DataTable category = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Category_DM", "DM", "");
			System.Data.DataTable type = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "As_Assets_Assets_Type_DM", "DM", "");
		}

		/// <summary>
		/// Load a row by ID, and load data for DM_list
		/// </summary>
		/// <param name="idvalue"></param>
		public override void LoadDataByID(object idvalue)
		{
			// The procedure text is built from IdField, and idvalue is bound under that name with
			// IdFieldType, so the key column and its type come from the base object's settings.
			string spname = GARRERIAMain.GARRERIAParser("up_As_Assets_Maintenance_Log_y_id", IdField, this.IdField, GARRERIAMain.GARRERIAParser(IdField)); 
			// Previous rows are cleared so that only the row for this id remains.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(spname);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, IdField, IdFieldType, idvalue);
			GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
			DataTable = DataSet.Tables[TableName];
		}

		/// <summary>
        /// Check BusinessRules: Check Logic business of Object
        /// </summary>
        public override void CheckBusinessRules()
        {
            // No rules specific to this table are added; validation is whatever the base class
            // performs.
            base.CheckBusinessRules();
        }
        
		
        /// <summary>
        /// Check Role: Check Role of user (group) with this Object.
        /// Please Override function SetRole() in case using diffirent with Table name
		/// Overrided when found special roles
        /// </summary>
        public override void SetRole()
        {
            // Ties this object to its CRUD permission entry instead of a role derived from the
            // table name.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ASSETS_MAINTENANCE_LOG;
        }

		#region Bảo trì
		/// <summary>
		/// Returns an empty day type and a zero day count for the asset
		/// </summary>
		/// <param name="Assets_NO"></param>
		/// <param name="Day_Type"></param>
		/// <param name="Day_Count"></param>
		public void GetAssetsInfo(string Assets_NO, out string Day_Type, out int Day_Count)
		{
			Day_Type = string.Empty;
			Day_Count = 0;
		}

		public void UpdateAssetsStatus(DateTime startDate, DateTime endDate, bool isAllTable = false)
		{
		}
		#endregion
    }
}
