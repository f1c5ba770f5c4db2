/*
 * Loads and edits rows of the HrEmployeePaymentIns table on one DataSet, and computes leave days
 * and insurance amounts for them. LoadData and LoadEmptyData fill the main table through queries
 * built from SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS. Both then call LoadOtherDm, which adds lookup
 * tables to the same DataSet. Calc_Ins_Amount_Recived, Payment_Reason_Type_Id_ComboChange,
 * CalNumDayLeave and IsHoliday read those lookup tables and read and write the first row of
 * DataTable. LoadOtherDm therefore has to run before them, and the reason lookups need the primary
 * key it sets on HrPaymentReasonType.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.SI
{
	public class Hr_Employee_Payment_Ins : ObjectBase
	{
        /// <summary>
        /// Both bounds start at the date the object is built, with no time part, until Day_Start
        /// and Day_End are set.
        /// </summary>
        private DateTime _day_start = DateTime.Today;
        private DateTime _day_end = DateTime.Today;
        /// <summary>
        /// getOrganizationFilter holds the result of GetOrganizationFilter() and is assigned only
        /// at the end of LoadEmptyData.
        /// </summary>
        public string error = string.Empty,getOrganizationFilter=string.Empty;
        /// <summary>
        /// Filled in LoadEmptyData from the work_week_day system variable, with its '|' separators
        /// turned into commas.
        /// </summary>
        public string work_day_list = string.Empty;
        /// <summary>
        /// Runs the main query and the lookup loads right away, then registers the field list.
        /// </summary>
        public Hr_Employee_Payment_Ins(GARRERIAMain ftsmain) : base(ftsmain, SI.TableName.HrEmployeePaymentIns)
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true, LoadData and the lookup loads are skipped, but the field list is
        /// still registered.
        /// </summary>
        public Hr_Employee_Payment_Ins(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, SI.TableName.HrEmployeePaymentIns)
        {
            if (!isempty)
            {
                LoadData();
                
            }
            LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller has already filled, so no query runs here.
        /// </summary>
        public Hr_Employee_Payment_Ins(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, SI.TableName.HrEmployeePaymentIns)
        {
            LoadFields();
        }


        public DateTime Day_Start
        {
            get
            {
                return _day_start;
            }
            set
            {
                _day_start = value;
            }
        }
        public DateTime Day_End
        {
            get
            {
                return _day_end;
            }
            set
            {
                _day_end = value;
            }
        }
       
        /// <summary>
        /// The collection is rebuilt on each call. The last argument to GetFieldInfo is true only
        /// for remark.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_reason_type_id", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "work_type_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "discipline_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_status_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tran_type", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "num_day_leave", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "begin_date_ins", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "end_date_ins", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "create_date_ins", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "num_day_accrued", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "base_salary_ins", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "insurance_amount", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "copay_company", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "copay_personal", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "copay_personal_paid_manual", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "payment_status_decision_no", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "remark", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "psh_payment_status_reg", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "psh_payment_date_reg", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "daily_salary_ins", DbType.Decimal, false));

            // This list names every field added above except remark. A new field has to be added
            // here too if it should be treated like the others.
            ExcludedFieldList = "employee_id,work_type_id,payment_reason_type_id,discipline_id,payment_status_id,tran_type,begin_date_ins,end_date_ins,create_date_ins,num_day_accrued,num_day_leave,base_salary_ins,insurance_amount,copay_company,copay_personal,copay_personal_paid_manual,payment_status_decision_no,psh_payment_status_reg,psh_payment_date_reg,daily_salary_ins";
         

        }

		/// <summary>
		/// Each block runs only when its table is missing from the DataSet, so repeated calls from
		/// LoadData and LoadEmptyData do not reload lookups. A table has to be removed from the
		/// DataSet before it can be refreshed here.
		/// </summary>
		public override void LoadOtherDm()
		{
            string sql;

            if (DataSet.Tables.IndexOf(SI.TableName.HrEmployee) < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(
					DataSet, SI.TableName.HrEmployee,"employee_id","");
			}
            if (DataSet.Tables.IndexOf(SI.TableName.HrEmployeeWorkHistory) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrEmployeeWorkHistory, "employee_id", "");
            }

            if (DataSet.Tables.IndexOf(SI.TableName.HrProfessionalType) < 0)
			{
				GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrProfessionalType, "employee_id", "");
            }
            if (DataSet.Tables.IndexOf(SI.TableName.WorkType) < 0)
            {
				GARRERIAMain.TableManager.LoadTableByFilter(
                    DataSet, SI.TableName.WorkType, "");
            }

            if (DataSet.Tables.IndexOf(SI.TableName.HrEmployeeContract) < 0)
            {
                // The organisation filter comes after "where 1=1 ". It must therefore be empty or
                // start with a conjunction for the nested subquery to stay valid SQL.
                string contract_filter = "employee_id in (select employee_id from hr_employee where 1=1 " + GetOrganizationFilter() + ")";
				GARRERIAMain.TableManager.LoadTableByCommand(
                    DataSet, SI.TableName.HrEmployeeContract, "employee_id", GetOrganizationFilter(), contract_filter);
				// The key on employee_id lets callers use Rows.Find by employee. Setting it fails
				// if the loaded rows repeat an employee_id.
				DataSet.Tables[SI.TableName.HrEmployeeContract].PrimaryKey = new[] { DataSet.Tables[SI.TableName.HrEmployeeContract].Columns["employee_id"] };
            }

            if (DataSet.Tables.IndexOf(SI.TableName.HrEmployPaymentHistory) < 0)
            {
                // The filter 1=0 matches no row, so only the table is set up here.
                // Employee_Id_Change reloads it for one employee at a time.
                GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrEmployPaymentHistory, "employee_id", "1=0");
                DataSet.Tables[SI.TableName.HrEmployPaymentHistory].PrimaryKey = new[] { DataSet.Tables[SI.TableName.HrEmployPaymentHistory].Columns["pr_key"] };
            }

            string organizaton_filter = string.Empty;
            if (DataSet.Tables.IndexOf(SI.TableName.HrVowCodeHistory) < 0)
            {
                // Only a multi-organisation setup where the user's organisation is not "HAT" takes
                // the filtered path. Every other case takes the unfiltered branch below.
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != "HAT")
                {
                    organizaton_filter = GetOrganizationFilter();
                    // The filter is rewritten to the column of the alias a, so it can be appended
                    // to the queries that alias hr_vow_code_history as a.
                    organizaton_filter = organizaton_filter.Replace("to_organization_id", "a.organization_id");
                    // Orders by Vow_ValidDate and keeps one row, so this gives the earliest
                    // Vow_Code for that organisation.
                    sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + "SELECT Vow_Code FROM hr_employee_vow_code where Organization_ID = 'HAT1801' order by Vow_ValidDate limit 1";
                    DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    if (DataSet.Tables[SI.TableName.HrVowCodeHistory] != null)
                    {
                        DataSet.Tables[SI.TableName.HrVowCodeHistory].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, SI.TableName.HrVowCodeHistory);

                    string vow_Code = "";
                    // With no row, vow_Code stays empty before it is bound as the parameter below.
                    if (DataSet.Tables[SI.TableName.HrVowCodeHistory].Rows.Count > 0)
                    {
                        vow_Code = DataSet.Tables[SI.TableName.HrVowCodeHistory].Rows[0]["vow_code"].ToString();

                    }

                    // This result loads into the same table name as the single-column query above.
                    // The rows sit with the row that was read for vow_Code.
                    sql = "select a.* from (select a.* from hr_vow_code_history a where a.Vow_Code >= " + GARRERIAMain.BuildParameterName("vow_code") + ") a where 1=1 " + organizaton_filter;
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    // The code is bound as a parameter rather than joined into the SQL text.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "vow_code", DbType.String, vow_Code);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrVowCodeHistory);

                    // A third load into the same table adds the rows whose To_Organization_ID
                    // matches, with the same organisation filter.
                    sql = "select a.* from hr_vow_code_history a where a.To_Organization_ID = 'HAT1801' " + organizaton_filter + " order by a.Organization_ID, a.Employee_Code";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrVowCodeHistory);
                }
                else
                {
                    // Same first two steps as the filtered branch, without the organisation
                    // filter.
                    sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + "SELECT Vow_Code FROM hr_employee_vow_code where Organization_ID = 'HAT1801' order by Vow_ValidDate limit 1";
                    DbCommand dbCommand1 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    if (DataSet.Tables[SI.TableName.HrVowCodeHistory] != null)
                    {
                        DataSet.Tables[SI.TableName.HrVowCodeHistory].Clear();
                    }
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand1, DataSet, SI.TableName.HrVowCodeHistory);

                    string vow_Code = "";
                    if (DataSet.Tables[SI.TableName.HrVowCodeHistory].Rows.Count > 0)
                    {
                        vow_Code = DataSet.Tables[SI.TableName.HrVowCodeHistory].Rows[0]["vow_code"].ToString();

                    }

                    sql = "select a.* from hr_vow_code_history a where a.Vow_Code >= " + GARRERIAMain.BuildParameterName("vow_code") + " order by a.Organization_ID, a.Employee_Code";
                    DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "vow_code", DbType.String, vow_Code);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrVowCodeHistory);

                    sql = @"select * from(
                                (select 'NH9' as vow_validdate, 'NB02NB05NV02NV05TP01Vow' as vow_code)
                                union all
                                (select 'PK1801' as vow_validdate, 'PHXK7451PHXK7452PHXK7453' as vow_code)
                                ) a order by vow_validdate limit 1";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrVowCodeHistory);

					// Every hr_vow_code_history row is added to the table with no organisation
					// filter, ordered by organisation and employee code.
					sql = @"select a.* from ( select a.* from hr_vow_code_history a) a
								where 1=1
								order by a.Organization_ID, a.Employee_Code";
					dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrVowCodeHistory);
                }
            }

            if (DataSet.Tables.IndexOf(SI.TableName.SiInsOrganization) < 0)
            {
                sql = "select a.* from si_ins_organization a where 1=1";
                // The filter is wrapped in "(1=1 ...)" so that its conditions group together after
                // the existing "where 1=1".
                if (GARRERIAMain.IsMultiOrganization && GARRERIAMain.UserInfo.OrganizationID != "HAT")
                {
                    sql = sql + " and (1=1 " + GetOrganizationFilter() + ")";
                }
                sql = sql + " order by a.ins_organization_id";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.SiInsOrganization);
            }

            if (DataSet.Tables.IndexOf(SI.TableName.HrPaymentReasonType) < 0)
            {
                // Only reasons whose effective_date is on or before the day of loading are kept. A
                // reason that becomes effective later stays absent until this table is removed and
                // loaded again.
                sql = "select a.* from hr_payment_reason_type a where a.effective_date <= " + GARRERIAMain.BuildParameterName("tran_date") + " order by a.payment_reason_type_id";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_date", DbType.DateTime, DateTime.Today);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SI.TableName.HrPaymentReasonType);
                // Calc_Ins_Amount_Recived and Payment_Reason_Type_Id_ComboChange look reasons up
                // through Rows.Find on this key.
                DataSet.Tables[SI.TableName.HrPaymentReasonType].PrimaryKey = new[] { DataSet.Tables[SI.TableName.HrPaymentReasonType].Columns["payment_reason_type_id"] };
            }

            if (DataSet.Tables.IndexOf(SI.TableName.HrEmployeeKind) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrEmployeeKind, "employee_id", "1=1");
            }

            // IsHoliday reads holiday_join_date and holiday_end_date from this table, and
            // CalNumDayLeave uses it through IsHoliday.
            if (DataSet.Tables.IndexOf(SI.TableName.HrHolDays) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrHolDays, "employee_id", "");
            }

            // GetRelation_Name searches this table by relation_id.
            if (DataSet.Tables.IndexOf(SI.TableName.HrRelationship) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(
                    DataSet, SI.TableName.HrRelationship, "relation_code", "");
            }
        }

		
		/// <summary>
		/// Sets up the structure for a new record. Appending "" to the system variable turns a
		/// missing work_week_day into an empty string instead of null.
		/// </summary>
		public override void LoadEmptyData()
        {
			work_day_list = GARRERIAMain.SystemVars["work_week_day"]+"";
            work_day_list = work_day_list.Replace("|", ",");
			// Runs the "LoadEmpty" query on the same prefix to shape the main table before
			// LoadOtherDm adds the lookups.
			string sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + "LoadEmpty";
			DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
            getOrganizationFilter = GetOrganizationFilter();
        }

      
        /// <summary>
        /// The query depends on the organisation. Three listed organisation IDs get the "by
        /// organization" query, with the filter column rewritten to a.organization_id. All other
        /// users, and single-organisation setups, get the "_1" query with the raw filter.
        /// </summary>
        public override void LoadData()
        {
			decimal so_ngay_phep = 0;
			string sql = string.Empty;
			if (GARRERIAMain.IsMultiOrganization)
			{
				if (GARRERIAMain.UserInfo.OrganizationID == "HAT"
					|| GARRERIAMain.UserInfo.OrganizationID == "VEKYWABCPK201211"
					|| GARRERIAMain.UserInfo.OrganizationID == "HAT1801")
				{
					string organizaton_filter = GetOrganizationFilter().Replace("to_organization_id", "a.organization_id");
					sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + @"HRMSITM00004.3-Load_Ham_Payment by organization" + " " + organizaton_filter;


				}
				else
				{
					sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + @"HRMSITM00004.3-Load_Ham_Payment_1" + " " + GetOrganizationFilter();

				}
			}
			else
			{
				sql = SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + @"HRMSITM00004.3-Load_Ham_Payment_1" + " " + GetOrganizationFilter();
			}
			
			DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// Fill adds to an existing table, so the rows are cleared first to avoid duplicates on
			// reload.
			if (DataTable != null)
			{
				DataTable.Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(sqlCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // These three values hold the key of the previous row. so_ngay_phep holds the running
            // total for the current group of consecutive rows.
            string employee_id = string.Empty, role_name = string.Empty;
            int payment_reason_type_id = 0;
            so_ngay_phep = 0m;
			// A row with the same reason, employee and role as the row before it gets its
			// num_day_leave added to the running total. Any other row starts a new total with its
			// own num_day_leave. Only neighbouring rows are grouped, so the result depends on the
			// query's row order. For example, consecutive num_day_leave values 2, 3 and 1 for one
			// key give day_leave_per_quarter 2, 5 and 6.
			foreach (DataRow r in DataTable.Rows)
			{
                // A DBNull payment_reason_type_id or num_day_leave makes these Convert calls
                // throw, which stops the whole load.
                if (Convert.ToInt32(r["payment_reason_type_id"]) == payment_reason_type_id)
                {
                    if (r["employee_id"].ToString() == employee_id)
                    {
                        if (r["role_name"].ToString() == role_name)
                        {
                            r["day_leave_per_quarter"] = Convert.ToDecimal(r["num_day_leave"]) + so_ngay_phep;
                            so_ngay_phep = Convert.ToDecimal(r["day_leave_per_quarter"]);
                            r.EndEdit();
                            continue;
                        }
                    }
                }
                r["day_leave_per_quarter"] = r["num_day_leave"];
                employee_id = r["employee_id"].ToString();
                role_name = r["role_name"].ToString();
                payment_reason_type_id = Convert.ToInt32(r["payment_reason_type_id"]);
            
                so_ngay_phep = Convert.ToDecimal(r["day_leave_per_quarter"]);
                r.EndEdit();
			}

            // Lookups load after the main table, so the organisation filter and DataSet are
            // already in place.
            LoadOtherDm();
		}
		
		public override void SetRole()
		{
			mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_PAYMENT_INS;
        }
        /// <summary>
        /// A new row starts with create_date_ins set to now, num_day_accrued 0 and registration
        /// status WAITING. Calc_Ins_Amount_Recived later reads the 0 in num_day_accrued as 1.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow r = base.AddNew();
            r["create_date_ins"] = DateTime.Now;
            r["num_day_accrued"] = 0;
            r["psh_payment_status_reg"] = Si_Status_Reg.WAITING;

            r.EndEdit();
            return r;
        }
        
        /// <summary>
        /// Runs only when DataTable holds exactly one row. Inputs come from the row argument and
        /// the matching HrPaymentReasonType row. Every result is written to DataTable.Rows[0].
        /// decision_status_reason, psh_payment_date_reg and begin_date_ins have to hold values, or
        /// the conversions throw.
        /// </summary>
        public void Calc_Ins_Amount_Recived(DataRow row)
        {
            DataRow reason;
            decimal luong_bhxh_bhyt_chet_nua = 0, luong_bhxh_bhyt_chet_monthly = 0, so_ngay_17_ngay = 0, base_salary_ins, BHXH_max;
            short status_reg;
            int decision_status_reason, round;
            decimal salary_copay = 0, so_ngay_nghi, so_ngay_huong, so_ngay_dong_bhxh, ty_le_mang_thai, num_day_leave, insurance_amount;

            if (DataTable.Rows.Count == 1)
            {
                reason = DataSet.Tables[SI.TableName.HrPaymentReasonType].Rows.Find(row["payment_reason_type_id"]);
                if (reason != null)
                {
                    if (Convert.ToString(row["employee_id"]) != string.Empty)
                    {
                        decision_status_reason = Convert.ToInt16(row["decision_status_reason"]);
                        base_salary_ins = Si_Ins_Employee.GetBasicSalary_Last(GARRERIAMain, Convert.ToString(row["employee_id"]), Convert.ToDateTime(row["psh_payment_date_reg"]));
                        BHXH_max = Si_Ins_Employee.GetBasicSalaryMin(GARRERIAMain, Convert.ToDateTime(row["begin_date_ins"]));
                        // status_reg is taken from num_day_accrued, not from a status column. It
                        // multiplies both parts of the general formula below.
                        status_reg = Convert.ToInt16(row["num_day_accrued"]);
                        // The number in system variable vong_tinh_bh is passed to
                        // Functions.MathRoundInteger for the final amount.
                        round = Convert.ToInt32(GARRERIAMain.SystemVars["vong_tinh_bh"]);
                        num_day_leave = Convert.ToDecimal(row["num_day_leave"]);

                        so_ngay_nghi = Convert.ToDecimal(reason["num_day_default"]);
                        so_ngay_huong = Convert.ToDecimal(reason["num_day_paid"]);
                        so_ngay_dong_bhxh = Convert.ToDecimal(reason["num_day_paid_ins"]);
                        ty_le_mang_thai = Convert.ToDecimal(reason["multiplier_waiting_pregnant"]);
                        int employee_kind_id = 1;
                        int history_kind = 2;

                        // A num_day_default of 0 counts as 1. Above 1, num_day_paid and
                        // num_day_leave become 1, so the general formula yields salary times
                        // (num_day_default + status_reg − 1) times num_day_paid_ins, plus the
                        // multiplier term. Otherwise status_reg is forced to 1.
                        if (so_ngay_nghi == 0)
                        {
                            so_ngay_nghi = 1;
                        }
                        else if (so_ngay_nghi > 1)
                        {
                            so_ngay_huong = 1;
                            num_day_leave = 1;
                        }
                        else
                        {
                            status_reg = 1;
                        }
                        // so_ngay_huong gets no such default. A num_day_paid of 0, with
                        // num_day_default at most 1, makes the decimal divisions below throw
                        // DivideByZeroException.
                        if (status_reg == 0)
                        {
                            status_reg = 1;
                        }
                        if (so_ngay_dong_bhxh == 0)
                        {
                            so_ngay_dong_bhxh = 1;
                        }

                        // The salary basis is chosen by the first flag that is true, in the order
                        // 2016, 2021, 2012. In the 2016 and 2021 branches GetInsuranceHistory is
                        // not called, so num_month_condition and avg_salary_ins are written as 0.
                        if (Convert.ToBoolean(reason["base_salary_2016"]))
                        {
                            salary_copay = BHXH_max;
                        }
                        else if (Convert.ToBoolean(reason["base_salary_2021"]))
                        {
                            salary_copay = base_salary_ins;
                        }
                        else if (Convert.ToBoolean(reason["base_salary_2012"]))
                        {
                            // Passes 12 where the default branch passes 6. When the returned
                            // so_ngay_17_ngay equals 17, num_day_leave is zeroed, so the general
                            // formula below yields 0.
                            Hr_Insurance_History_Company.GetInsuranceHistory(GARRERIAMain, (int)so_ngay_nghi, employee_kind_id, 12, history_kind, out so_ngay_17_ngay, out luong_bhxh_bhyt_chet_monthly, out luong_bhxh_bhyt_chet_nua, Convert.ToString(row["employee_id"]), Convert.ToDateTime(row["begin_date_ins"]));
                            salary_copay = luong_bhxh_bhyt_chet_monthly;
                            if (so_ngay_17_ngay == new decimal(17))
                            {
                                num_day_leave = 0;
                            }
                        }
                        else
                        {
                            Hr_Insurance_History_Company.GetInsuranceHistory(GARRERIAMain, (int)so_ngay_nghi, employee_kind_id, 6, history_kind, out so_ngay_17_ngay, out luong_bhxh_bhyt_chet_monthly, out luong_bhxh_bhyt_chet_nua, Convert.ToString(row["employee_id"]), Convert.ToDateTime(row["begin_date_ins"]));
                            salary_copay = luong_bhxh_bhyt_chet_monthly;
                        }

                        decimal num_year;
                        // Reason 10301 with a positive decision_status_reason uses a
                        // month-by-month calculation instead of the general formula.
                        if (Convert.ToString(row["payment_reason_type_id"]) == "10301" && decision_status_reason > 0)
                        {
                            int num_month_full = 0;
                            int num_day_rest = 0;
                            int num_day_sum = 0;
                            DateTime begin_date = Convert.ToDateTime(row["begin_date_ins"]);
                            DateTime end_date = Convert.ToDateTime(row["end_date_ins"]);
                            DateTime period_start = begin_date;
                            // Each pass adds the days from the previous period end to the day
                            // before the next monthly anniversary of begin_date. The loop stops
                            // once the total reaches 180 or that day is on or after end_date.
                            // num_month_full is then the number of months before the stopping one.
                            for (int month = 1; month <= 12; month++)
                            {
                                TimeSpan span = begin_date.AddMonths(month).AddDays(-1) - period_start;
                                period_start = begin_date.AddMonths(month).AddDays(-1);
                                num_day_sum += span.Days;
                                if (num_day_sum < 180)
                                {
                                    if (begin_date.AddMonths(month).AddDays(-1).CompareTo(end_date) < 0)
                                    {
                                        continue;
                                    }
                                }
                                num_month_full = month - 1;
                                // With num_month_full 0, the span is −1 day, so num_day_rest works
                                // out to num_day_leave, truncated, or to 30 when num_day_leave is
                                // 30 or more. For example, 12 leave days and no full months give
                                // num_day_rest 12.
                                span = begin_date.AddMonths(num_month_full).AddDays(-1) - begin_date;
                                if (num_day_leave >= 30)
                                {
                                    num_day_rest = 30 - span.Days - 1;
                                    break;
                                }
                                num_day_rest = (int)num_day_leave - span.Days - 1;
                                break;
                            }
                            // Full months pay salary_copay times num_day_paid_ins each. Remaining
                            // days pay a daily share. With salary_copay 6,000,000, num_day_paid
                            // 24, num_day_paid_ins 1 and 12 rest days, the result is 3,000,000.
                            insurance_amount = salary_copay * num_month_full * so_ngay_dong_bhxh + salary_copay * num_day_rest * so_ngay_dong_bhxh / so_ngay_huong;
                            // Days past 30 are added at a rate picked by decision_status_reason:
                            // 50% for 1, 75% for 2 or 3, and 100% above. For example, 40 days at
                            // reason 1, with salary 6,000,000 and num_day_paid 24, add 6,000,000 ×
                            // 10 × 0.5 / 24 = 1,250,000.
                            if (num_day_leave > 30)
                            {
                                decimal rate = 100;
                                if (decision_status_reason < 2)
                                {
                                    rate = 50;
                                }
                                else if (decision_status_reason <= 3)
                                {
                                    rate = 75;
                                }
                                insurance_amount = insurance_amount + salary_copay * (num_day_leave - 30) * (rate / 100) / so_ngay_huong;
                            }
                        }
                        else
                        {
                            // Worked case: salary_copay 6,000,000, num_day_default 1, status_reg
                            // 1, num_day_paid 24, num_day_paid_ins 1, multiplier 0 and 5 leave
                            // days give 6,000,000 / 24 × 5 = 1,250,000.
                            insurance_amount = (salary_copay * (so_ngay_nghi + status_reg - 1) / so_ngay_huong * so_ngay_dong_bhxh + ty_le_mang_thai * status_reg * BHXH_max) * num_day_leave;
                        }

                        DataTable.Rows[0]["num_month_condition"] = so_ngay_17_ngay;
                        DataTable.Rows[0]["avg_salary_ins"] = luong_bhxh_bhyt_chet_monthly;
                        DataTable.Rows[0]["base_salary_ins"] = base_salary_ins;
                        // The daily salary is filled only when num_day_default came out as 1 after
                        // the defaults above. Every other reason stores 0.
                        if (so_ngay_nghi == 1)
                        {
                            DataTable.Rows[0]["daily_salary_ins"] = salary_copay / so_ngay_huong;
                        }
                        else
                        {
                            DataTable.Rows[0]["daily_salary_ins"] = 0;
                        }
                        DataTable.Rows[0]["num_day_paid_ins"] = so_ngay_dong_bhxh;
                        DataTable.Rows[0]["insurance_amount"] = Functions.MathRoundInteger(insurance_amount, round);

                        // Passes 0 this time and reuses the same out variables.
                        // num_month_condition and avg_salary_ins were already written from the
                        // earlier call and keep those values.
                        Hr_Insurance_History_Company.GetInsuranceHistory(GARRERIAMain, (int)so_ngay_nghi, employee_kind_id, 0, history_kind, out so_ngay_17_ngay, out luong_bhxh_bhyt_chet_monthly, out luong_bhxh_bhyt_chet_nua, Convert.ToString(row["employee_id"]), Convert.ToDateTime(row["begin_date_ins"]));
                        // luong_bhxh_bhyt_chet_nua is split into whole years and leftover months.
                        // For example, 43 gives num_year_ins 3 and num_month_ins 43 − 36 = 7.
                        num_year = luong_bhxh_bhyt_chet_nua / 12;
                        DataTable.Rows[0]["num_year_ins"] = (int)num_year;
                        DataTable.Rows[0]["num_month_ins"] = luong_bhxh_bhyt_chet_nua - (int)num_year * 12;

                        // ins_time is filled only when it is empty, so running the calculation
                        // again keeps an existing value. Clear the column to have it rebuilt.
                        if (DataTable.Rows[0]["ins_time"].ToString() == string.Empty)
                        {
                            short insTimePart;
                            if (DataTable.Rows[0]["embt_name_ref"].ToString() == Si_Pay_Tran_Type.MATERNITY)
                            {
                                insTimePart = Convert.ToInt16(DataTable.Rows[0]["num_month_condition"]);
                                DataTable.Rows[0]["ins_time"] = insTimePart.ToString("0");
                            }
                            else if (Convert.ToString(row["payment_reason_type_id"]) == "10301")
                            {
                                if (Convert.ToInt16(DataTable.Rows[0]["num_year_ins"]) >= 30)
                                {
                                    DataTable.Rows[0]["ins_time"] = "30+";
                                }
                                else if (Convert.ToInt16(DataTable.Rows[0]["num_year_ins"]) >= 20)
                                {
                                    DataTable.Rows[0]["ins_time"] = "20+";
                                }
                                else
                                {
                                    DataTable.Rows[0]["ins_time"] = "";
                                }
                            }
                            else if (Convert.ToInt16(DataTable.Rows[0]["num_year_ins"]) > 0)
                            {
                                insTimePart = Convert.ToInt16(DataTable.Rows[0]["num_year_ins"]);
                                string years = insTimePart.ToString("0");
                                insTimePart = Convert.ToInt16(DataTable.Rows[0]["num_month_ins"]);
                                DataTable.Rows[0]["ins_time"] = years + "/" + insTimePart.ToString("0");
                            }
                            else
                            {
                                insTimePart = Convert.ToInt16(DataTable.Rows[0]["num_month_ins"]);
                                DataTable.Rows[0]["ins_time"] = insTimePart.ToString("0");
                            }
                        }
                    }
                }
                // Reached even when the reason or employee_id is missing, so the edit on Rows[0]
                // is closed with nothing recalculated.
                DataTable.Rows[0].EndEdit();
            }
        }

        /// <summary>
        /// Acts only on an attached first row. An unknown id changes nothing except ending the
        /// edit.
        /// </summary>
        public void Payment_Reason_Type_Id_ComboChange(string payment_reason_type_id)
         {
            if (DataTable.Rows.Count > 0)
            {
                if (DataTable.Rows[0].RowState != DataRowState.Detached)
                {
                    DataRow r = DataSet.Tables[SI.TableName.HrPaymentReasonType].Rows.Find(payment_reason_type_id);
                    if (r != null)
                    {
                        DataTable.Rows[0]["embt_name_ref"] = r["embt_name"];
                        // The id must be stored before CalNumDayLeave runs, because that method
                        // reads payment_reason_type_id back from Rows[0] to pick the working days.
                        DataTable.Rows[0]["payment_reason_type_id"] = payment_reason_type_id;
                        DataTable.Rows[0]["num_day_leave"] = CalNumDayLeave(Convert.ToDateTime(DataTable.Rows[0]["begin_date_ins"]), Convert.ToDateTime(DataTable.Rows[0]["end_date_ins"]));
                    }
                    DataTable.Rows[0].EndEdit();
                }
            }
        }
        /// <summary>
        /// Clears the payment history and reloads the rows for one employee. Single quotes in the
        /// id are doubled before it is joined into the filter text.
        /// </summary>
        public void Employee_Id_Change(string employee_id)
        {
            if (employee_id != string.Empty)
            {
                if (DataSet.Tables.IndexOf(SI.TableName.HrEmployPaymentHistory) > 0)
                {
                    DataSet.Tables[SI.TableName.HrEmployPaymentHistory].Clear();
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SI.TableName.HrEmployPaymentHistory, "employee_id", "employee_id = '" + employee_id.Replace("'", "''") + "'");
                }
            }
        }
        /// <summary>
        /// Matches rows by comparing pr_key as strings and only ends their edit. A null pr_key
        /// throws on ToString.
        /// </summary>
        public void Contact_Name_Change(object pr_key)
        {
            if (DataTable.Rows.Count > 0)
            {
                foreach (DataRow r in DataTable.Rows)
                {
                    if (pr_key.ToString() == r["pr_key"].ToString())
                    {
                        r.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Gives 0 unless allowed_shift_work_weekly_holidays equals 1 and
        /// shift_work_weekly_holidays is not empty. In that case the prefixed procedure runs with
        /// the date range, that setting and the employee, and its scalar result is converted to an
        /// integer.
        /// </summary>
        public Decimal GetCount_Shift_Weekly_Holiday(string employee_id, DateTime day_start, DateTime day_end)
        {
            if (Convert.ToInt16(GARRERIAMain.SystemVars["allowed_shift_work_weekly_holidays"]) == 1)
            {
                if (GARRERIAMain.SystemVars["shift_work_weekly_holidays"].ToString() != string.Empty)
                {
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS + "GET_SHIFT_WEEKLY_HOLIDAY");
                    cmd.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pi_cs_begin_date", DbType.DateTime, day_start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "pi_cs_end_date", DbType.DateTime, day_end);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "shift_work_weekly_holidays", DbType.String, GARRERIAMain.SystemVars["shift_work_weekly_holidays"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.AnsiString, employee_id);

                    object o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                    if (o != null)
                    {
                        return Convert.ToInt32(o);
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// Counts the days from day_start through day_end, inclusive, whose English DayOfWeek name,
        /// such as "Monday", is in the working-day list. Holidays are skipped unless the reason
        /// counts them. An empty reason id, an end before the start, no rows or any exception gives
        /// 0.
        /// </summary>
        public decimal CalNumDayLeave(DateTime day_start, DateTime day_end)
		{
			try
			{
				if (DataTable.Rows.Count > 0)
				{
					decimal numday = 0;
					string payment_reason_type_id = DataTable.Rows[0]["payment_reason_type_id"].ToString();
					string workingDays = string.Empty;
					if (payment_reason_type_id.Length > 0)
					{
						bool count_holiday = false;
						// The reason may supply its own working days and sets count_holiday. When
						// its list is empty, the work_week_day system variable is used instead.
						workingDays = Dm_Hr_Payment_Reason_Type.GetList_Working_Day(GARRERIAMain, payment_reason_type_id, ref count_holiday);
						if (workingDays == string.Empty)
						{
							workingDays = GARRERIAMain.SystemVars["work_week_day"].ToString();
						}
						workingDays = workingDays.Replace("|", ",");
						// For example, seven days with five listed weekdays, one of which falls in
						// a HrHolDays range, give 4 when count_holiday is false and 5 when it is
						// true.
						for (DateTime d = day_start; d <= day_end; d = d.AddDays(1))
						{
							if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(d.DayOfWeek.ToString(), workingDays))
							{
								continue;
							}
							else if (this.IsHoliday(d) && !count_holiday)
							{
								continue;
							}
							numday++;
						}
					}
					return numday;
				}
				else
				{
					return 0;
				}
			}
			catch
			{
				return 0;
			}
		}
        /// <summary>
        /// True when the date falls within any HrHolDays row, counting both holiday_join_date and
        /// holiday_end_date. The comparison includes any time part of the values. With no HrHolDays
        /// table, the result is false.
        /// </summary>
        public bool IsHoliday(DateTime date_holiday)
        {
            if (DataSet.Tables.IndexOf(SI.TableName.HrHolDays) >= 0)
            {
                if (DataSet.Tables[SI.TableName.HrHolDays] != null)
                {
                    foreach (DataRow r in DataSet.Tables[SI.TableName.HrHolDays].Rows)
                    {
                        if (Convert.ToDateTime(r["holiday_join_date"]) <= date_holiday)
                        {
                            if (Convert.ToDateTime(r["holiday_end_date"]) >= date_holiday)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the description of the first row whose relation_id matches, or an empty string
        /// when none matches or the table is absent.
        /// </summary>
        public string GetRelation_Name(string relation_id)
        {
            if (DataSet.Tables.IndexOf(SI.TableName.HrRelationship) >= 0)
            {
                if (DataSet.Tables[SI.TableName.HrRelationship] != null)
                {
                    foreach (DataRow r in DataSet.Tables[SI.TableName.HrRelationship].Rows)
                    {
                        if (r["relation_id"].ToString() == relation_id)
                        {
                            return r["description"].ToString();
                        }
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// The out dates default to today. They are overwritten with draw_date_from, draw_date_to
        /// and create_date from the first row of the period query, which is built through
        /// SQLManager.AddSQLID with the organisation filter appended. The result is true only when
        /// that query returns a row.
        /// </summary>
        public bool Check_Ins_Period(string Ins_Period_id, out DateTime day_start, out DateTime day_end, out DateTime date_create)
        {
            bool result=false;
            day_start = DateTime.Today;
            day_end = DateTime.Today;
            date_create = DateTime.Today;
            string p = GARRERIAMain.SQLManager.AddSQLID(SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS, SQLINSP.CHECK_INS_PERIOD, SQLPID.SIPID001, GARRERIAMain.IsLocal) + GetOrganizationFilter();
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(p);
            GARRERIAMain.DbMain.AddInParameter(cmd, "ins_period_id", DbType.String,Ins_Period_id);
            DataTable c = GARRERIAMain.DbMain.LoadDataTable(cmd, SQLConstant.P_SI_EMPLOYEE_PAYMENT_INS+"AGAIN");
            if (c.Rows.Count == 0)
            {
                result = false;

            }
            else
            {
                day_start = Convert.ToDateTime(c.Rows[0]["draw_date_from"]);
                day_end = Convert.ToDateTime(c.Rows[0]["draw_date_to"]);
                date_create = Convert.ToDateTime(c.Rows[0]["create_date"]);
                result = true;
            }

            return result;
        }
    }
}
