/*
 * Loads the working set of employee insurance rows for one transaction type, season type and
 * period, and also offers static helpers that read salary bases and earlier insurance records.
 * LoadEmptyData reads a list of extra columns from the database and turns it into comma-prefixed
 * SQL fragments kept in four string fields. LoadFields registers the fixed fields plus one Int32
 * field per listed column. LoadData splices those fragments into a query chosen by Si_tran_type,
 * Is_import and Ins_Season_Type, and binds the dates and the period from the properties.
 * LoadOtherDm attaches lookup tables once per DataSet, and Select_Change later rewrites
 * II_TM_TAXABLE on the loaded rows. The fragments must be filled before LoadData runs for the
 * listed columns to appear in its query.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Per-instance state is the query inputs (the properties) plus the SQL fragments that
    /// LoadEmptyData builds and LoadData consumes, so one instance should be configured and loaded
    /// in that order.
    /// </summary>
    public class Si_Ins_Employee_V1:ObjectBase
	{
        #region [ FIELD NAME ] 
        /// <summary>
        /// Only consulted when Si_tran_type is INCREASE, where it picks the import query instead of
        /// the TM/ON season queries.
        /// </summary>
        private bool _is_import;
        private DateTime _day_create;
        /// <summary>
        /// Bound as II_DAY_START in every branch of LoadData.
        /// </summary>
        private DateTime _day_start;
        /// <summary>
        /// Bound as II_DAY_END, and also the source of II_YEAR and II_MONTH, so a Day_End in month
        /// 3 yields II_MONTH 3 whatever Day_Start holds.
        /// </summary>
        private DateTime _day_end;
        /// <summary>
        /// Compared case by case with INCREASE, REDUCTION, ADJ_INCREASE and ADJ_REDUCTION to pick
        /// the query that LoadData builds.
        /// </summary>
        private string _si_tran_type = string.Empty;
        /// <summary>
        /// Bound as the INS_PERIOD_ID parameter in every query branch of LoadData.
        /// </summary>
        private string _ins_period_id = string.Empty;
        private string _organizationid = string.Empty;
        /// <summary>
        /// Chooses the TM or ON variant of the INCREASE query, and is written into the LEAVE_STATUS
        /// column of rows that LoadData finds changed.
        /// </summary>
        private string _ins_season_type = string.Empty;
        /// <summary>
        /// LoadData leaves here the employee_id of the last loaded row that was not Unchanged, and
        /// Select_Change stores the exception text here before rethrowing.
        /// </summary>
        public string error = string.Empty;
        /// <summary>
        /// Built by LoadEmptyData as ", a.COL" for each listed column, and inserted twice into the
        /// LoadData query.
        /// </summary>
        private string _gov_b_select = string.Empty;
        /// <summary>
        /// Built by LoadEmptyData as ", a.COL, b.COL" for each listed column, pairing the same
        /// column from two aliases.
        /// </summary>
        private string _sql_value = string.Empty;
        /// <summary>
        /// Built by LoadEmptyData as ", COL" for each listed column, and used to build the schema
        /// query that shapes the empty table.
        /// </summary>
        private string _ids = string.Empty;
        /// <summary>
        /// Holds ", a.COL_HR" only for listed columns whose IS_SI_REASON matches Leave_Has_Salary,
        /// so it can stay empty when the other fragments are not.
        /// </summary>
        private string _hr_select = string.Empty;
        #endregion
     
        #region [ CONSTRUCTOR ] 
        /// <summary>
        /// Records the given day and registers the field list without loading any rows.
        /// </summary>
        public Si_Ins_Employee_V1(GARRERIAMain garreriaMain, DateTime daystart) : base(garreriaMain, SITableName.SI_INS_EMPLOYEE_V1_TABLE)
		{
			_day_create = daystart;
			this.LoadFields();
		}
		/// <summary>
		/// When isempty is false the rows are loaded first through LoadData, which reads the
		/// fragment fields as they stand at that point; the field list is registered afterwards in
		/// both cases.
		/// </summary>
		public Si_Ins_Employee_V1(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, SITableName.SI_INS_EMPLOYEE_V1_TABLE)
		{
			if(!isempty)
			{
				this.LoadData();
			}
			LoadFields();
		}
		/// <summary>
		/// Registers only the field list; no rows are loaded here.
		/// </summary>
		public Si_Ins_Employee_V1(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, SITableName.SI_INS_EMPLOYEE_V1_TABLE)
		{
			LoadFields();
		}
        #endregion

        #region [ PROPERTIES ] 

        public bool Is_import { get => _is_import; set => _is_import = value; }
        public DateTime Day_Create { get => _day_create; set => _day_create = value; }
        public DateTime Day_Start { get => _day_start; set => _day_start = value; }
        public DateTime Day_End { get => _day_end; set => _day_end = value; }
        public string Si_tran_type { get => _si_tran_type; set => _si_tran_type = value; }
        public string Ins_Period_Id { get => _ins_period_id; set => _ins_period_id = value; }
        public string OrganizationID { get => _organizationid; set => _organizationid = value; }
        public string Ins_Season_Type { get => _ins_season_type; set => _ins_season_type = value;
        }

        #endregion

        #region [ PUBLIC METHOD ] 

        /// <summary>
        /// Rebuilds FieldCollection from scratch, so calling it twice does not duplicate entries.
        /// Besides the fixed fields it reads the column table from DataSet, so that table must
        /// already be loaded (LoadEmptyData loads it) or the loop below has nothing to iterate.
        /// </summary>
        public override void LoadFields()
		{
			this.FieldCollection = new List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_structure_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "company_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "branch_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "department_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "section_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "position_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "form_type", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "labour_type_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "level_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "wage_type", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "class_ins_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "si_reason_type", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "si_tran_type", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_period_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "basic_amt", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_index_amt", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adj_years", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adj_months", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "start_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "end_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "period_year", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "period_month", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ins_select", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "location_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "work_place_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "wage_rank_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "organization_id", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "note", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_by", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "created_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "upd_by", DbType.String, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "upd_date", DbType.DateTime, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_status", DbType.String, true));
			// Each database-listed column becomes an Int32 field in the order the column table
			// returns it, placed between employee_status and the trailing fixed fields.
			foreach (DataRow item in this.DataSet.Tables[SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE].Rows)
			{
				this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, item["Column_Name"].ToString(), DbType.Int32, true));
			}
			// These fields come after the dynamic columns, so their position in FieldCollection
			// shifts with the number of listed columns.
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "not_paid_insurance", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adj_months_minus", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "adj_days_minus", DbType.Decimal, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_special", DbType.Int32, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "wage_type_position", DbType.Int32, true));

		}
		public override void LoadEmptyData()
		{
			// Any exception in this method is caught and discarded, so a failed load leaves the
			// fragments and DataTable in whatever state they reached without telling the caller.
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;
                sql = SITableName.SI_INS_EMPLOYEE_V1_SCHEMA_SQL;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				// Clearing first keeps a reload from adding a second copy of every column row,
				// which would repeat each column in all four fragments.
				if (this.DataSet.Tables[SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE] != null)
				{
					this.DataSet.Tables[SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE].Clear();
				}
				GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE);
				// All four fragments are reset before the loop so that repeated calls rebuild them
				// rather than append to the old text.
				_gov_b_select = string.Empty;
				_sql_value = string.Empty;
				_hr_select = string.Empty;
				_ids = string.Empty;
				// For listed columns A and B, where only B is a Leave_Has_Salary reason, the loop
				// yields _ids ", A , B ", _gov_b_select ", a.A , a.B ", _sql_value ", a.A, b.A ,
				// a.B, b.B " and _hr_select ", a.B_HR ". The leading comma lets each fragment
				// follow an existing select list.
				foreach (DataRow dr in this.DataSet.Tables[SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE].Rows)
				{
					_gov_b_select = _gov_b_select + ", a." + dr["Column_Name"] + " ";
					_ids = _ids + ", " + dr["Column_Name"] + " ";
					_sql_value = _sql_value + ", a." + dr["Column_Name"] + ", b." + dr["Column_Name"] + " ";
					if (GARRERIAFunction.Compare(dr["IS_SI_REASON"].ToString(), Hr_Reason_Type.Leave_Has_Salary))
					{
						_hr_select = _hr_select + ", a." + dr["Column_Name"] + "_HR ";
					}
				}
				// Only the trailing space is removed, and only when at least one column exists;
				// with no rows the fragments stay empty strings, which concatenate to nothing.
				if (this.DataSet.Tables[SITableName.SI_INS_EMPLOYEE_V1_COLUMN_TABLE].Rows.Count > 0)
				{
					_ids = _ids.Remove(_ids.Length - 1);
					_gov_b_select = _gov_b_select.Remove(_gov_b_select.Length - 1);
					_sql_value = _sql_value.Remove(_sql_value.Length - 1);
				}
				// _hr_select is trimmed on its own test because it can be empty even when other
				// columns exist.
				if (_hr_select.Length > 0)
				{
					_hr_select = _hr_select.Remove(_hr_select.Length - 1);
				}
				// Loads the main table using only the column list, which gives the grid its full
				// shape, including the dynamic columns, before LoadData is called.
				sql = string.Concat(SITableName.SI_INS_EMPLOYEE_V1_SELECT, _ids, SITableName.SI_INS_EMPLOYEE_V1_SELECT_END);
				GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
				this.DataTable = this.DataSet.Tables[this.TableName];
				// Lookup tables are attached here as well, so an empty grid already has its
				// reference data.
				this.LoadOtherDm();
			}
			catch (Exception)
			{
			}
		}
		public override void UpdateData()
		{
			
		}
		/// <summary>
		/// Assembles one SQL text from constant pieces and the fragments, adds an organization
		/// filter and a branch-specific tail, binds the parameters that tail names, and reloads the
		/// main table.
		/// </summary>
		public override void LoadData()
		{
			// Only GARRERIAException is handled here; any other exception, including those from
			// data access or the primary key, reaches the caller.
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;
				// _gov_b_select is used twice, once after ADD_NEW_3 and again after ADD_NEW_4, so
				// the listed columns appear in two parts of the query.
				string[] args = {
					SITableName.SI_INS_EMPLOYEE_V1_ADD_NEW,
					_sql_value,
					SITableName.SI_INS_EMPLOYEE_V1_ADD_NEW_2,
					_hr_select,
					SITableName.SI_INS_EMPLOYEE_V1_ADD_NEW_3,
					_gov_b_select,
					SITableName.SI_INS_EMPLOYEE_V1_ADD_NEW_4,
					_gov_b_select,
					SITableName.SI_INS_EMPLOYEE_V1_ADD_NEW_5
				};
				sql = string.Concat(args);
                // The user's organization restriction is applied only when their list is
                // non-empty, with the filter's PR_ORGANIZATION token renamed to the
                // MVIEW_PR_ORGANIZATION source used by this query.
                if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
                {
                    sql = string.Concat(sql, IReportConstant.SQL_AND, this.GetPrOrganizationFilter().Replace(IReportConstant.PR_ORGANIZATION, IReportConstant.MVIEW_PR_ORGANIZATION));
                }

                // Each branch both finishes the SQL text and binds its own parameters, so a
                // parameter added to a tail must be bound in the same branch.
                if (GARRERIAFunction.Compare(Si_tran_type, Si_Tran_Type.INCREASE))
				{
					if (Is_import)
					{
						// In import mode only the TM season type produces a command; the import
						// tail needs the two days plus the year and month derived from Day_End.
						if (GARRERIAFunction.Compare(Ins_Season_Type, Si_Reason_Type.TM))
						{
							sql = string.Concat(sql, SITableName.SI_INS_EMPLOYEE_V1_WHERE_IMPORT);
							cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_START", DbType.DateTime, this.Day_Start);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, this.Day_End);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_YEAR", DbType.Int32, this.Day_End.Year);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_MONTH", DbType.Int32, this.Day_End.Month);
						}
					}
					else
					{
						// TM tail: binds the leave status to Si_Reason_Type.GH, the period, and
						// the default employee status from Hr_Default_Values, besides the date
						// parameters.
						if (GARRERIAFunction.Compare(Ins_Season_Type, Si_Reason_Type.TM))
						{
							string[] tm_args = { sql,
								SITableName.SI_INS_EMPLOYEE_V1_TM_TA_V3_1, GARRERIAMain.BuildParameterName (EmployeeTable.LEAVE_STATUS),
								SITableName.SI_INS_EMPLOYEE_V1_TA_V3_4, GARRERIAMain.BuildParameterName (EmployeeTable.INS_PERIOD_ID),
								SITableName.SI_INS_EMPLOYEE_V1_TA_V3_5, GARRERIAMain.BuildParameterName (EmployeeTable.EMPLOYEE_STATUS) };
							sql = string.Concat(tm_args);
							cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_START", DbType.DateTime, this.Day_Start);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, this.Day_End);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_YEAR", DbType.Int32, this.Day_End.Year);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_MONTH", DbType.Int32, this.Day_End.Month);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.LEAVE_STATUS, DbType.String, Si_Reason_Type.GH);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.INS_PERIOD_ID, DbType.String, Ins_Period_Id);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.EMPLOYEE_STATUS, DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
						}
						else if (GARRERIAFunction.Compare(Ins_Season_Type, Si_Reason_Type.ON))
						{
							// ON tail: like TM but with an extra transfer status bound to
							// Si_Tran_Type.REDUCTION, and with its own first and last fragments.
							string[] on_args = { sql,
							SITableName.SI_INS_EMPLOYEE_V1_ON_TM_TA_V3_1, GARRERIAMain.BuildParameterName(EmployeeTable.TRANSFER_STATUS),
							SITableName.SI_INS_EMPLOYEE_V1_TM_TA_V3_2, GARRERIAMain.BuildParameterName(EmployeeTable.LEAVE_STATUS),
							SITableName.SI_INS_EMPLOYEE_V1_TA_V3_4, GARRERIAMain.BuildParameterName(EmployeeTable.INS_PERIOD_ID),
							SITableName.SI_INS_EMPLOYEE_V1_ON_TA_V3_5, GARRERIAMain.BuildParameterName(EmployeeTable.EMPLOYEE_STATUS) };
							sql = string.Concat(on_args);
							cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, this.Day_End);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_START", DbType.DateTime, this.Day_Start);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_YEAR", DbType.Int32, this.Day_End.Year);
							GARRERIAMain.DbMain.AddInParameter(cmd, "II_MONTH", DbType.Int32, this.Day_End.Month);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.TRANSFER_STATUS, DbType.String, Si_Tran_Type.REDUCTION);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.LEAVE_STATUS, DbType.String, Si_Reason_Type.GH);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.INS_PERIOD_ID, DbType.String, Ins_Period_Id);
							GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.EMPLOYEE_STATUS, DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
						}
					}
				}
				else if (GARRERIAFunction.Compare(Si_tran_type, Si_Tran_Type.REDUCTION))
				{
					// For the M15_GARRENIA_ALL customer the period condition is not added to the
					// text; every other customer gets the INS_PERIOD_ID condition before the
					// common tail.
					if ((int)GARRERIAMain.Customer == Cif_Customer.M15_GARRENIA_ALL)
					{
						sql = string.Concat(sql, SITableName.SI_INS_EMPLOYEE_V1_OTHER_CUST);
					}
					else
					{
						sql = string.Concat(sql, SITableName.SI_INS_EMPLOYEE_V1_OTHER_CUST_PERIOD_ID, GARRERIAMain.BuildParameterName(EmployeeTable.INS_PERIOD_ID), SITableName.SI_INS_EMPLOYEE_V1_OTHER_CUST);
					}
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, this.Day_End);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_START", DbType.DateTime, this.Day_Start);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_YEAR", DbType.Int32, this.Day_End.Year);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_MONTH", DbType.Int32, this.Day_End.Month);
					GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.INS_PERIOD_ID, DbType.String, Ins_Period_Id);
				}
				else if (GARRERIAFunction.Compare(Si_tran_type, Si_Tran_Type.ADJ_INCREASE)
					|| GARRERIAFunction.Compare(Si_tran_type, Si_Tran_Type.ADJ_REDUCTION))
				{
					// Both adjustment types share one query. The three transaction-type names are
					// bound to their constants, and the EMPLOYEE_STATUS parameter name appears
					// twice in the text but is bound once by name.
					string[] new_args ={ sql,
						SITableName.SI_INS_EMPLOYEE_V1_ADJ_1
						,GARRERIAMain.BuildParameterName ("II_INCREASE")
							,SITableName.SI_INS_EMPLOYEE_V1_ADJ_2
							,GARRERIAMain.BuildParameterName("II_ADJ_INCREASE")
							,SITableName.SI_INS_EMPLOYEE_V1_ADJ_2
							,GARRERIAMain.BuildParameterName("II_ADJ_REDUCTION")
							,SITableName.SI_INS_EMPLOYEE_V1_ADJ_3
						,GARRERIAMain.BuildParameterName (EmployeeTable.INS_PERIOD_ID )
						,SITableName.SI_INS_EMPLOYEE_V1_ADJ_4
						,GARRERIAMain.BuildParameterName (EmployeeTable.EMPLOYEE_STATUS)
						,SITableName.SI_INS_EMPLOYEE_V1_ADJ_5
						,GARRERIAMain.BuildParameterName (EmployeeTable.EMPLOYEE_STATUS)
						,SITableName.SI_INS_EMPLOYEE_V1_ADJ_6
						,GARRERIAMain.BuildParameterName ("II_DAY_START")
						,SITableName.SI_INS_EMPLOYEE_V1_ADJ_7
						,GARRERIAMain.BuildParameterName ("II_DAY_END")
						,SITableName.SI_INS_EMPLOYEE_V1_ADJ_8
					};
					sql = string.Concat(new_args);
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_START", DbType.DateTime, this.Day_Start);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, this.Day_End);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_YEAR", DbType.Int32, this.Day_End.Year);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_MONTH", DbType.Int32, this.Day_End.Month);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_INCREASE", DbType.String, Si_Tran_Type.INCREASE);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_ADJ_INCREASE", DbType.String, Si_Tran_Type.ADJ_INCREASE);
					GARRERIAMain.DbMain.AddInParameter(cmd, "II_ADJ_REDUCTION", DbType.String, Si_Tran_Type.ADJ_REDUCTION);
					GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.INS_PERIOD_ID, DbType.String, Ins_Period_Id);
					GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.EMPLOYEE_STATUS, DbType.String, GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
				}

				// Clearing the existing rows before the load keeps rows from a previous period or
				// type from mixing with the new result.
				if (this.DataTable != null)
				{
					this.DataTable.Clear();
				}
				GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
				this.DataTable = this.DataSet.Tables[this.TableName];
				// Keying on employee_id lets rows be found by id, but it requires the loaded
				// employee_id values to be unique, or the DataTable raises an exception.
				this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"] };
				error = string.Empty;
				// Rows whose state is not Unchanged get the current season type in LEAVE_STATUS.
				// EndEdit commits each edit, and error ends up holding the id of the last such
				// row, or empty when there is none.
				foreach (DataRow dr in this.DataTable.Rows)
				{
					if (dr.RowState != DataRowState.Unchanged)
					{
						error = dr["employee_id"].ToString();
						dr[EmployeeTable.LEAVE_STATUS] = Ins_Season_Type;
						dr.EndEdit();
					}

				}
				// Lookup tables are attached after the load so they exist whichever query branch
				// ran.
				this.LoadOtherDm();
			}
			catch (GARRERIAException fex)
			{
				this.GARRERIAMain.ExceptionManager.ProcessException(fex);
			}
		}
		/// <summary>
		/// Chooses which permission set guards this data, using the newer CRUD function when
		/// IsCheckSecurityNew is on and the older function id otherwise.
		/// </summary>
		public override void SetRole()
		{
			if (this.GARRERIAMain.IsCheckSecurityNew)
			{
				this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INS_EMPLOYEE;
			}
			else
			{
				this.GARRERIAFunction = GARRERIAFunctionCollection.HR_INS_EMPLOYEE;
			}
		}
		/// <summary>
		/// Each lookup table is added only when absent from DataSet, so repeated calls from
		/// LoadEmptyData and LoadData do not reload or duplicate them.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (this.DataSet.Tables.IndexOf(PrTableName.PR_HR_ORGANIZATION_TABLE) < 0)
			{
				// The shared organization table is copied because a DataTable can belong to only
				// one DataSet; the copy also keeps local changes away from the shared instance.
				this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
			}
			if (this.DataSet.Tables.IndexOf(INTableName.IN_BRANCH_V2_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, INTableName.IN_BRANCH_V2_TABLE, InColumnName.IN_BRANCH_V2_COLUMN_ALL, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(PrTableName.PR_WORK_PLACE_TABLE) < 0)
			{
				string sql = IReportConstant.PR_WORK_PLACE;
				// Work places come from a fixed SQL command rather than the localized-table
				// loader, keyed by work place code.
				this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, PrTableName.PR_WORK_PLACE_TABLE, InColumnName.IN_BRANCH_V2_COLUMN_ALL, PrColumnName.PR_WORK_PLACE_CODE, sql);
			}
			if (this.DataSet.Tables.IndexOf(PrTableName.PR_LOCATION_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, PrTableName.PR_LOCATION_TABLE, InColumnName.IN_BRANCH_V2_COLUMN_ALL, PrColumnName.PR_LOCATION_CODE);
			}
			if (this.DataSet.Tables.IndexOf(SITableName.SI_WAGE_RANK_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SITableName.SI_WAGE_RANK_TABLE, SIColumnName.SI_WAGE_RANK_COLUMN_ALL, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(HrTableName.HR_POSITION_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_POSITION_TABLE, HrColumnName.HR_POSITION_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(EmployeeTable.EMPLOYEE_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, EmployeeTable.EMPLOYEE_TABLE, EmployeeTable.TEXT, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(HrTableName.HR_DEPARTMENT_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_DEPARTMENT_TABLE, HrColumnName.HR_DEPARTMENT_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(HrTableName.HR_SECTION_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_SECTION_TABLE, HrColumnName.HR_SECTION_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			}
			if (this.DataSet.Tables.IndexOf(SITableName.SI_CLASS_INS_TABLE) < 0)
			{
				this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SITableName.SI_CLASS_INS_TABLE, SIColumnName.SI_CLASS_INS_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			}
		}
		/// <summary>
		/// Reloads the lookups without checking whether they exist. It omits the work place and
		/// location tables that LoadOtherDm adds, and it uses the full department column set; the
		/// returned tables are not used further here.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable cm_organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, PrTableName.PR_HR_ORGANIZATION_TABLE, PrColumnName.PR_HR_ORGANIZATION_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			DataTable in_branch = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, INTableName.IN_BRANCH_V2_TABLE, InColumnName.IN_BRANCH_V2_COLUMN_ALL, EmployeeTable.EMPLOYEE_CODE);
			DataTable si_wage_rank = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SITableName.SI_WAGE_RANK_TABLE, SIColumnName.SI_WAGE_RANK_COLUMN_ALL, EmployeeTable.EMPLOYEE_CODE);
			DataTable hr_position = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_POSITION_TABLE, HrColumnName.HR_POSITION_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			DataTable employee = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, EmployeeTable.EMPLOYEE_TABLE, EmployeeTable.TEXT, EmployeeTable.EMPLOYEE_CODE);
			DataTable hr_department = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_DEPARTMENT_TABLE, HrColumnName.HR_DEPARTMENT_COLUMN_ALL, EmployeeTable.EMPLOYEE_CODE);
			DataTable hr_section = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, HrTableName.HR_SECTION_TABLE, HrColumnName.HR_SECTION_COLUMN, EmployeeTable.EMPLOYEE_CODE);
			DataTable si_class_ins = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SITableName.SI_CLASS_INS_TABLE, SIColumnName.SI_CLASS_INS_COLUMN, EmployeeTable.EMPLOYEE_CODE);
		}
		/// <summary>
		/// Select thay doi ca loai tg
		/// </summary>
		/// <param name="tran_type"></param>
		/// <param name="select"></param>
		public void Select_Change(string tran_type, int select) {
			// For rows recorded today with an increase or adjustment type, compares each loaded
			// grid row with its matching stored row by employee_id and sets II_TM_TAXABLE to
			// select where the stored wage_type is on the side given by tran_type; any other
			// tran_type changes nothing.
			try
			{
				string sql = @" SELECT a.employee_id,a.II_TAS,a.II_TM_TAXABLE FROM si_ins_employee_v1 a WHERE XXX(I_DAY,'DD-MM-YYYY') = XXX(II_DAY, 'DD-MM-YYYY') AND si_tran_type in ( XXX, XXX )
                                 ";
				DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				// DateTime.Today ties the match to the current calendar day, not to Day_Start or
				// Day_End.
				GARRERIAMain.DbMain.AddInParameter(cmd, "II_DAY", DbType.DateTime, DateTime.Today);
				GARRERIAMain.DbMain.AddInParameter(cmd, "II_INCREASE", DbType.String, Si_Tran_Type.INCREASE);
				GARRERIAMain.DbMain.AddInParameter(cmd, "II_ADJ_INCREASE", DbType.String, Si_Tran_Type.ADJ_INCREASE);
				GARRERIAMain.DbMain.AddInParameter(cmd, "II_ADJ_REDUCTION", DbType.String, Si_Tran_Type.ADJ_REDUCTION);
				var dt = GARRERIAMain.DbMain.LoadDataTable(cmd, SITableName.SI_INS_EMPLOYEE_V1_CHANGE_TABLE);
				// The key is what makes Rows.Find by employee_id below possible; grid rows with no
				// match are skipped.
				dt.PrimaryKey = new DataColumn[] { dt.Columns["employee_id"] };
				// ADJ_INCREASE marks rows whose stored wage_type is lower than the grid's, so
				// stored 2 against grid 3 sets II_TM_TAXABLE, while stored 3 against grid 3 leaves
				// the row alone.
				if (GARRERIAFunction.Compare(tran_type, Si_Tran_Type.ADJ_INCREASE))
				{
					foreach (DataRow dr in this.DataTable.Rows)
					{
						DataRow drgroup = dt.Rows.Find(dr["employee_id"]);
						if (drgroup != null)
						{
							if (System.Convert.ToDecimal(drgroup["wage_type"]) < System.Convert.ToDecimal(dr["wage_type"]))
							{
								dr["II_TM_TAXABLE"] = select;
								dr.EndEdit();
							}
						}
					}
				}
				else if (GARRERIAFunction.Compare(tran_type, Si_Tran_Type.ADJ_REDUCTION))
				{
					// ADJ_REDUCTION is the mirror case: stored wage_type 4 against grid 3 is
					// marked, and equal values never are.
					foreach (DataRow dr in this.DataTable.Rows)
					{
						DataRow drgroup = dt.Rows.Find(dr["employee_id"]);
						if (drgroup != null)
						{
							if (System.Convert.ToDecimal(drgroup["wage_type"]) > System.Convert.ToDecimal(dr["wage_type"]))
							{
								dr["II_TM_TAXABLE"] = select;
								dr.EndEdit();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// The text is kept in error for the caller, and the original exception is still
				// rethrown.
				error = ex.ToString();
				throw;
			}
		}
		/// <summary>
		/// Returns the organization_id of the first DEPARTMENT whose id ends in "00", in
		/// organization_code order, or an empty string when none exists.
		/// </summary>
		public static string GetSalaryType_SI(GARRERIAMain ftsmain)
		{
			string sql =@"select organization_id from hr_organization where organization_type='DEPARTMENT' and organization_id like '%00' order by organization_code";
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, HrTableName.HR_ORGANIZATION_TABLE);
			if (tbl.Rows.Count > 0)
			{
				return tbl.Rows[0]["organization_id"].ToString();
			}
			else
			{
				return string.Empty;
			}
		}
		public static bool CheckSalaryType_IsPOA(GARRERIAMain ftsmain)
		{
			// The two columns are joined as text, and Convert.ToBoolean must parse the result, so
			// the joined value has to read as "True" or "False" in any letter case or a
			// FormatException follows.
			string sql = "SELECT I_POA_IS_OR_NO ||  I_ID AS ID FROM HR_ORGANIZATION WHERE I_CODE='SALARY'";
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, HrTableName.HR_ORGANIZATION_TABLE);
			if (tbl.Rows.Count > 0)
			{
				// Only the first row is used when several organizations match.
				return System.Convert.ToBoolean(tbl.Rows[0]["ID"]);
			}
			else
			{
				// No matching row counts as false rather than an error.
				return false;
			}
		}
		/// <summary>
		/// Returns the first row of the employee's records dated on or before end_date in
		/// descending order, or null when there is none, so callers must check for null.
		/// </summary>
		public static DataRow GetLast_Ins_Employee_Info(GARRERIAMain ftsmain, string employee_id, DateTime end_date)
		{
			string[] new_args = {"select * from si_GOV_insurance_v3 where XXX=",
					ftsmain.BuildParameterName (EmployeeTable.EMPLOYEE_ID )
				," and XXX <= ",
					ftsmain.BuildParameterName ("II_DAY_END")
				," order by XXX desc"
			};
			string sql = string.Concat(new_args);
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.EMPLOYEE_ID, DbType.String, employee_id);
			ftsmain.DbMain.AddInParameter(cmd, "II_DAY_END", DbType.DateTime, end_date);
			DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, SITableName.SI_GOV_INSURANCE_V3_TABLE);
			if (tbl.Rows.Count > 0)
			{
				return tbl.Rows[0];
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Resolves the organization the same way as GetSalaryType_SI, then reads the salary basic
		/// row whose effective date is the latest not after effective_date; it returns 0 when
		/// either lookup finds nothing.
		/// </summary>
		public static decimal GetBasicSalary(GARRERIAMain ftsmain, DateTime effective_date)
		{
			string salary_type_id=string.Empty;
			decimal basic_salary = 0;
			string sql =@"select organization_id from hr_organization where organization_type='DEPARTMENT' and organization_id like '%00' order by organization_code";
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			DataTable tbl = ftsmain.DbMain.LoadDataTable(cmd, HrTableName.HR_ORGANIZATION_TABLE);
			if (tbl.Rows.Count > 0)
			{
				salary_type_id = tbl.Rows[0]["organization_id"].ToString();
			}
			// Without an organization id the second query is skipped and the result stays 0.
			if (!string.Empty.Equals(salary_type_id))
			{
				string[] new_args ={"select pr_hr_salary_basic.*  from pr_hr_salary_basic where "
					+ EmployeeTable.ORGANIZATION_ID
					+ " = "
					,ftsmain.BuildParameterName (EmployeeTable.ORGANIZATION_ID )
					," and apply from pr_hr_salary_basic.effective_date=(select max(effective_date) from pr_hr_salary_basic where "
					+ "PR_HR_SALARY_BASIC.EFFECTIVE_DATE"
					+ "<="
						,ftsmain.BuildParameterName (EmployeeTable.EFFECTIVE_DATE )
					,")"
				};
				sql = string.Concat(new_args);
				cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
				ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.ORGANIZATION_ID, DbType.String, salary_type_id);
				ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.EFFECTIVE_DATE, DbType.DateTime, effective_date);
				// ExecuteScalar returns the first column of the first row, so the value comes from
				// whichever column the table lists first, since the query selects all columns.
				object val = ftsmain.DbMain.ExecuteScalar(cmd);
				// Both null (no row) and DBNull (an empty value) leave basic_salary at 0.
				if ((val != null) && (val != System.DBNull.Value))
				{
					basic_salary = System.Convert.ToDecimal(val);
				}
			}
			return basic_salary;
		}
		/// <summary>
		/// Same lookup as GetBasicSalary except that the organization id comes from the
		/// SI_DEFAULT_SALARY_TYPE_ID system variable instead of a query; an empty setting returns
		/// 0.
		/// </summary>
		public static decimal GetBasicSalaryMin(GARRERIAMain ftsmain, DateTime effective_date)
		{  
 			
			string salary_type_id;
			decimal basic_salary = 0;
			try
			{
				salary_type_id = string.Empty;
                // The system variable is read with ToString, so it must be present and non-null
                // for this line to succeed.
                salary_type_id = ftsmain.SystemVars[SysVarColumnName.SI_DEFAULT_SALARY_TYPE_ID].ToString();
				if (!string.Empty.Equals(salary_type_id))
				{
					string[] new_args ={"select pr_hr_salary_basic.*  from pr_hr_salary_basic where "
					+ EmployeeTable.ORGANIZATION_ID
					+ " = "
					,ftsmain.BuildParameterName (EmployeeTable.ORGANIZATION_ID )
					," and apply from pr_hr_salary_basic.effective_date=(select max(effective_date) from pr_hr_salary_basic where "
					+ "PR_HR_SALARY_BASIC.EFFECTIVE_DATE"
					+ "<="
					,ftsmain.BuildParameterName (EmployeeTable.EFFECTIVE_DATE )
					,")"
				};
				string sql = string.Concat(new_args);
					DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
					ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.ORGANIZATION_ID, DbType.String, salary_type_id);
					ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.EFFECTIVE_DATE, DbType.DateTime, effective_date);
					object val = ftsmain.DbMain.ExecuteScalar(cmd);
					if ((val != null) && (val != System.DBNull.Value))
					{
						basic_salary = System.Convert.ToDecimal(val);
					}
				}
				return basic_salary;
			}
			catch (Exception)
			{

				throw;
			}
		}
		/// <summary>
		/// Reads the employee's backup salary basic row with the latest REC_DATE among rows
		/// effective on or before effective_date, returning the scalar's first column, or 0 for no
		/// row or an empty value.
		/// </summary>
		public static decimal GetBasicSalary_Last(GARRERIAMain ftsmain, string mEmployee_id, DateTime effective_date)
		{
			decimal basic_salary = 0;
			string[] new_args ={"select back.*  from pr_hr_salary_basic_back back where back.i_employee_id= "
					,ftsmain.BuildParameterName (EmployeeTable.EMPLOYEE_ID )
					," and back."
					+ EmployeeTable.REC_DATE
					+ " in (select max(back."
					+ EmployeeTable.REC_DATE
					+ ") from pr_hr_salary_basic back where PR_HR_SALARY_BASIC_BACK."
					+ EmployeeTable.EFFECTIVE_DATE
					+ "<="
					,ftsmain.BuildParameterName (EmployeeTable.EFFECTIVE_DATE )
					,")"
				};
			string sql = string.Concat(new_args);
			DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
			ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.EMPLOYEE_ID, DbType.String, mEmployee_id);
			ftsmain.DbMain.AddInParameter(cmd, EmployeeTable.EFFECTIVE_DATE, DbType.DateTime, effective_date);
			object val = ftsmain.DbMain.ExecuteScalar(cmd);
			if (val != null)
			{
				if (val != System.DBNull.Value)
				{
					basic_salary = System.Convert.ToDecimal(val);
				}
			}
			return basic_salary;
		}
		/// <summary>
		/// Loads salary group backup rows for one position and organization at the latest REC_DATE
		/// effective by date_effective, then takes the amount from the first row that
		/// Functions.InListAbsolute accepts for position_id; it returns 0 when no row qualifies.
		/// </summary>
		public decimal GetAmountPosition(string position_id, DateTime date_effective, string salary_type_id, bool poa, bool all)
		{
			decimal money = 0;
			string sql = string.Empty;
			string[] new_args ={ "select back.*  from pr_hr_salary_group_back back where back."
				+ HrColumnName.HR_POSITION_ID
				+ " = "
				,GARRERIAMain.BuildParameterName (HrColumnName.HR_POSITION_ID )
				," and back."
				+ EmployeeTable.ORGANIZATION_ID
				+ " = "
				,GARRERIAMain.BuildParameterName (EmployeeTable.ORGANIZATION_ID )
				," and back."
				+ EmployeeTable.REC_DATE
				+ " in (select max(back."
				+ EmployeeTable.REC_DATE
				+ ") from pr_hr_salary_group_back back where back."
				+ EmployeeTable.EFFECTIVE_DATE
				+ "<="
				,GARRERIAMain.BuildParameterName (EmployeeTable.EFFECTIVE_DATE )
				,")"
			};
			sql = string.Concat(new_args);
			DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd, HrColumnName.HR_POSITION_ID, DbType.String, position_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.ORGANIZATION_ID, DbType.String, salary_type_id);
			GARRERIAMain.DbMain.AddInParameter(cmd, EmployeeTable.EFFECTIVE_DATE, DbType.DateTime, date_effective);
			DataTable tb = GARRERIAMain.DbMain.LoadDataTable(cmd, PrTableName.PR_HR_SALARY_GROUP_BACK_TABLE);
			// Rows are checked in the order returned, and the break below stops at the first
			// accepted one, so later matches are ignored.
			foreach (DataRow dr in tb.Rows)
			{
				if (Functions.InListAbsolute(position_id, dr[HrColumnName.HR_POSITION_ID].ToString()))
				{
					// poa picks the POA columns over the PIT ones, and all adds both ranks to the
					// basic wage. With POA values basic 100, rank2 20 and rank3 5, all=true gives
					// 125 and all=false gives 100.
					if (poa)
					{
						if (all)
						{
							// Convert.ToDecimal throws on DBNull, so each of the columns summed
							// here must hold a value in the matched row.
							money = System.Convert.ToDecimal(dr["I_WAGE_BASIC_POA"]) + System.Convert.ToDecimal(dr["I_WAGE_RANK2_POA"]) + System.Convert.ToDecimal(dr["I_WAGE_RANK3_POA"]);
						}
						else
						{
							money = System.Convert.ToDecimal(dr["I_WAGE_BASIC_POA"]);
						}
					}
					else
					{
						if (all)
						{
							money = System.Convert.ToDecimal(dr["I_WAGE_BASIC_PIT"]) + System.Convert.ToDecimal(dr["I_WAGE_RANK2_PIT"]) + System.Convert.ToDecimal(dr["I_WAGE_RANK3_PIT"]);
						}
						else
						{
							money = System.Convert.ToDecimal(dr["I_WAGE_BASIC_PIT"]);
						}
					}
					break;  
				}
			}
			return money;
		}

		#endregion

	}
}
