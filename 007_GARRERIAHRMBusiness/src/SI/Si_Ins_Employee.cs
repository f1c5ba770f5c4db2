/*
 * Builds and loads per-employee insurance contribution rows for the SI_INS_EMPLOYEE table, plus
 * static helpers that read salary types, base salary values and position allowances. LoadEmptyData
 * reads the insurance table and turns its codes into SQL fragments kept in private string fields.
 * LoadData splices those fragments into one large query, chooses extra filters from Si_tran_type,
 * Ins_Season_Type and Is_import, and then fills share columns and totals row by row. LoadFields
 * builds the field list and adds one decimal field per row of the insurance table, so that table
 * must already be in the DataSet. LoadOtherDm adds any lookup table that is not yet present, and
 * RefreshDm reloads them all.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;

using GARRERIA.HRMBusiness.HR;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Passes SI_INS_EMPLOYEE to ObjectBase as the table name. The private fields below carry state
    /// from one load call to the next, so the same instance must run LoadEmptyData before LoadData.
    /// </summary>
    public class Si_Ins_Employee : ObjectBase
    {
        /// <summary>
        /// When true and Si_tran_type is INCREASE, LoadData takes the import branch instead of the
        /// TM or ON branches.
        /// </summary>
        bool mIs_import = false;
        DateTime mDay_Create;
        DateTime mDay_Start;
        DateTime mDay_End;
        string mSi_tran_type = string.Empty;
        string mIns_Period_Id = string.Empty;
        string mOrganizationID = string.Empty;
        string mIns_Season_Type = string.Empty;
        /// <summary>
        /// Public and overwritten in several places: LoadData sets it to a message key, then clears
        /// it and writes each row's employee id, and Select_Change stores the full exception text
        /// in it.
        /// </summary>
        public string error = string.Empty;
        /// <summary>
        /// Comma-separated N'code' literals, one for each insurance row, built by LoadEmptyData and
        /// used in the two IN (...) filters of LoadData.
        /// </summary>
        string mEmployee_id_list = string.Empty;
        /// <summary>
        /// Comma-separated REASON_TYPE_ID and rounded CompanyShare pairs joined with an underscore,
        /// built by LoadEmptyData; LoadData treats an empty value as having no insured person.
        /// </summary>
        string mEmployee_id = string.Empty;
        /// <summary>
        /// Bracketed insurance codes, only for rows whose Leave_Has_Salary matches
        /// Hr_Reason_Type.Leave_Has_Salary; LoadData writes the list as a literal string column.
        /// </summary>
        string mEmployee_id_report = string.Empty;
        /// <summary>
        /// One SUM(CASE ...) column expression per insurance code, so the LoadData query gets one
        /// allowance total column named after each code.
        /// </summary>
        string mEmployee_id_allow = string.Empty;
        /// <summary>
        /// The same codes as mEmployee_id_list but with plain quotes; LoadEmptyData uses it for the
        /// department IN filter.
        /// </summary>
        string mdepartment_id = string.Empty;

       /// <summary>
       /// Stores the creation day and builds the field list without running any query, so callers
       /// must load data themselves.
       /// </summary>
       public Si_Ins_Employee(GARRERIAMain garreriaMain, DateTime daystart)
            : base(garreriaMain, "SI_INS_EMPLOYEE")
        {
            mDay_Create = daystart;
            LoadFields();
        }
        /// <summary>
        /// LoadData runs before LoadFields, and LoadData ends with LoadOtherDm, which adds the
        /// CP_Insurance.INSURANCE_ID table when it is absent; LoadFields then loops over that
        /// table.
        /// </summary>
        public Si_Ins_Employee(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SI_INS_EMPLOYEE")
        {
            if (!isempty) LoadData();
            LoadFields();
        }
        public Si_Ins_Employee(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "SI_INS_EMPLOYEE")
        {
            LoadFields();
        }

        /// <summary>
        /// Read by LoadData only when Si_tran_type is INCREASE.
        /// </summary>
        public bool Is_import
        {
            get
            {
                return mIs_import;
            }
            set
            {
                mIs_import = value;
            }
        }
        public DateTime Day_Create
        {
            get
            {
                return mDay_Create;
            }
            set
            {
                mDay_Create = value;
            }
        }
        /// <summary>
        /// Bound as the Date_Start parameter in LoadData, and as the lower bound of the season
        /// detail date range.
        /// </summary>
        public DateTime Day_Start
        {
            get
            {
                return mDay_Start;
            }
            set
            {
                mDay_Start = value;
            }
        }
        /// <summary>
        /// Supplies Date_End, the Year and Month parameters, and the day count that LoadData
        /// multiplies into BasicActualSalary.
        /// </summary>
        public DateTime Day_End
        {
            get
            {
                return mDay_End;
            }
            set
            {
                mDay_End = value;
            }
        }
        /// <summary>
        /// Chooses which filter branch LoadData appends; LoadData only assigns its command for
        /// INCREASE, REDUCTION, ADJ_INCREASE and ADJ_REDUCTION.
        /// </summary>
        public string Si_tran_type
        {
            get
            {
                return mSi_tran_type;
            }
            set
            {
                mSi_tran_type = value;
            }
        }
        /// <summary>
        /// Bound as the Ins_Period_Id parameter in every LoadData branch that names it.
        /// </summary>
        public string Ins_Period_Id
        {
            get
            {
                return mIns_Period_Id;
            }
            set
            {
                mIns_Period_Id = value;
            }
        }
        public string OrganizationID
        {
            get
            {
                return mOrganizationID;
            }
            set
            {
                mOrganizationID = value;
            }
        }
        /// <summary>
        /// Compared with Si_Reason_Type.TM and ON in the INCREASE branch, and written into the
        /// SI_REASON_TYPE_ID column of every loaded row.
        /// </summary>
        public string Ins_Season_Type
        {
            get
            {
                return mIns_Season_Type;
            }
            set
            {
                mIns_Season_Type = value;
            }
        }
        /// <summary>
        /// The trailing index comments give each field's position in FieldCollection; code that
        /// reads fields by position depends on this exact order.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String, true));//0
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CP_Insurance.INSURANCE_ID, DbType.String, true));//1
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Si_tran_type", DbType.Int16, true));//2
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ins_Period_Id", DbType.String, true));//3
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ins_Season_Type", DbType.String, true));//4
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "salary", DbType.Decimal, true));//5
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_other_insurance", DbType.Decimal, true));//6
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Salary_Hour", DbType.Decimal, true));//7
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Amount", DbType.Decimal, true));//8
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CompanySharePer", DbType.Decimal, true));//9
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CompanyShare", DbType.Decimal, true));//10
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeSharePer", DbType.Decimal, true));//11
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeShare", DbType.Decimal, true));//12
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "description", DbType.String, true));//13
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ins_Season_Status", DbType.Int32, true));//14
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Iscontinue", DbType.Boolean, true));//15
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Create", DbType.DateTime, true));//16
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Isauto", DbType.Boolean, false));//17
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_adjust", DbType.DateTime, false));//18
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_effect", DbType.DateTime, false));//19
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Month_obligatory", DbType.Int16, false));//20
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Year_obligatory", DbType.Int16, false));//21
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "pay_amount", DbType.Int16, false));//22
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BasicActualSalary", DbType.Decimal, false));//23
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BasicActualSalaryCP", DbType.Decimal, false));//24
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ins_Season_Period", DbType.Int32, false));//25
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.DateTime, false));//26
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.DateTime, false));//27
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "amount_manual", DbType.Decimal, false));//28
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.String, false));//29
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Leave_Has_Salary", DbType.String, false));//30
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARKS", DbType.String, false));//31
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Label", DbType.Int16, false));//32
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Isprocessed", DbType.Int16, false));//33
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Is_Org_Manual", DbType.Boolean, false));//34
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Off", DbType.Decimal, false));//35
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, CP_Insurance.INSURANCE_ID, DbType.String, false));//36

            // Adds one decimal field per insurance row, named by its code, to match the per-code
            // columns produced by mEmployee_id_allow. If the table is absent, the indexer returns
            // null and the loop throws a NullReferenceException.
            foreach (DataRow dr in this.DataSet.Tables[CP_Insurance.INSURANCE_ID].Rows)
            {
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, dr[CP_Insurance.INSURANCE_ID_CODE].ToString(), DbType.Decimal, false));
            }
        }
        /// <summary>
        /// Reads the insurance and reason-type data, builds the SQL fragment fields, then loads
        /// employees whose DEPARTMENT_ID is among the insurance codes. Every exception is
        /// swallowed, so a failure ends the method quietly and keeps whichever fields were already
        /// built.
        /// </summary>
        public override void LoadEmptyData()
        {
            try
            {
                string sql = string.Empty;
                DbCommand cmd = null;

                sql = " Select * from " + CP_Insurance.INSURANCE_ID;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Clearing the table first stops a repeated call from adding the same insurance
                // rows a second time.
                if (this.DataSet.Tables[CP_Insurance.INSURANCE_ID] != null) this.DataSet.Tables[CP_Insurance.INSURANCE_ID].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, CP_Insurance.INSURANCE_ID);

                mEmployee_id_list = string.Empty;
                mEmployee_id_allow = string.Empty;
                mEmployee_id_report = string.Empty;
                mdepartment_id = string.Empty;
                // Each row appends to all four lists with a trailing ", ". For codes A and B this
                // gives "N'A', N'B', " before trimming.
                foreach (DataRow dr in this.DataSet.Tables[CP_Insurance.INSURANCE_ID].Rows)
                {
                    mEmployee_id_list = mEmployee_id_list + "N'" + dr[CP_Insurance.INSURANCE_ID_CODE].ToString() + "', ";
                    mdepartment_id = mdepartment_id + "'" + dr[CP_Insurance.INSURANCE_ID_CODE].ToString() + "', ";
                    mEmployee_id_allow = mEmployee_id_allow + "SUM(CASE WHEN HR_Insurance_Allow." + CP_Insurance.INSURANCE_ID + " = '" + dr[CP_Insurance.INSURANCE_ID_CODE].ToString()
                        + "' THEN HR_Insurance_Allow.Amount ELSE 0 END) as [" + dr[CP_Insurance.INSURANCE_ID_CODE].ToString() + "], ";

                    // Only rows whose Leave_Has_Salary equals Hr_Reason_Type.Leave_Has_Salary
                    // enter mEmployee_id_report, so that list can be shorter than the others or
                    // empty.
                    if (dr["Leave_Has_Salary"].ToString() == Hr_Reason_Type.Leave_Has_Salary)
                    {
                        mEmployee_id_report = mEmployee_id_report + "[" + dr[CP_Insurance.INSURANCE_ID_CODE].ToString() + "], ";
                    }
                }
                // The Rows.Count guard keeps Remove(Length - 2) away from empty strings. With rows
                // present, each list ends in ", ", so removing the last two characters leaves
                // "N'A', N'B'".
                if (this.DataSet.Tables[CP_Insurance.INSURANCE_ID].Rows.Count > 0)
                {
                    mdepartment_id = mdepartment_id.Remove(mdepartment_id.Length - 2);
                    mEmployee_id_list = mEmployee_id_list.Remove(mEmployee_id_list.Length - 2);
                    mEmployee_id_allow = mEmployee_id_allow.Remove(mEmployee_id_allow.Length - 2);
                }
                // The report list is trimmed separately because it can stay empty even when the
                // insurance table has rows.
                if (mEmployee_id_report.Length > 0) mEmployee_id_report = mEmployee_id_report.Remove(mEmployee_id_report.Length - 2);

                // Comma joins with WHERE conditions produce the distinct CompanyShare and
                // REASON_TYPE_ID pairs, ordered by reason type, so mEmployee_id keeps a stable
                // order.
                sql = "Select distinct Ins_Season.CompanyShare," + Hr_Reason_Type.HR_REASON_TYPE + ".REASON_TYPE_ID"
                        + " from " + CP_Insurance.INSURANCE_ID + ", Ins_Season_Employee,Ins_Perior_Employee, Ins_Season, " + Hr_Reason_Type.HR_REASON_TYPE
                        + " where " + CP_Insurance.INSURANCE_ID + "." 
                        + CP_Insurance.INSURANCE_ID_CODE + "= Ins_Season_Employee." + CP_Insurance.INSURANCE_ID_CODE
                        + " AND Ins_Season_Employee.Insurance_Season_Id= Ins_Season.Insurance_Season_Id"
                        + " AND Ins_Season.Ins_Season_Type= " + Hr_Reason_Type.HR_REASON_TYPE + ".REASON_TYPE_ID"
                        + " AND Ins_Season.Ins_Period_Id = Ins_Perior_Employee.Ins_Period_Id"
                        + " order by " + Hr_Reason_Type.HR_REASON_TYPE + ".REASON_TYPE_ID ";

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                if (this.DataSet.Tables["table"] != null) this.DataSet.Tables["table"].Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, "table");

                mEmployee_id = string.Empty;

                // Rows with an empty REASON_TYPE_ID are skipped. CompanyShare passes through
                // Convert.ToInt32, which rounds to the nearest integer, so reason R1 with share
                // 17.4 gives "R1_17".
                foreach (DataRow dr in this.DataSet.Tables["table"].Rows)
                {
                    if (dr[Hr_Reason_Type.REASON_TYPE_ID].ToString() != string.Empty)
                    {
                        mEmployee_id = mEmployee_id + dr[Hr_Reason_Type.REASON_TYPE_ID].ToString() + "_" + Convert.ToInt32(dr["CompanyShare"]).ToString() + ", ";
                    }
                }
                // Substring drops the final ", " only when something was appended, so "R1_17,
                // R2_8, " becomes "R1_17, R2_8".
                if (mEmployee_id.Length > 0) mEmployee_id = mEmployee_id.Substring(0, mEmployee_id.Length - 2);

                // mdepartment_id goes straight into the IN list; when the insurance table is empty
                // the list is "in ()", the command fails, and the catch swallows the error.
                sql = " Select " + CP_Insurance.INSURANCE_ID_CODE + ", " + Hr_Employee.EMPLOYEE_ID + ",BasicActualSalary,OrderIndex"
                        + " from " + Hr_Employee.HR_EMPLOYEE
                        + " where  " + Hr_Employee.DEPARTMENT_ID + "  in (" + mdepartment_id + ")";

                // Loads into this.TableName and points DataTable at it, so LoadEmptyData and
                // LoadData fill the same table.
                GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                LoadOtherDm();
            }
            catch (Exception) { }
        }
        public override void UpdateData()
        {
        }
        /// <summary>
        /// Loads the rows for the current Si_tran_type and Ins_Season_Type. Then it fills the
        /// shares from the season detail table and computes totals per row. Only GARRERIAException
        /// is caught; other exceptions reach the caller.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // Sets the message key but does not return, so the query still runs; the key is
                // later replaced once the row loop at the end begins.
                if (mEmployee_id.Trim().Length == 0)
                {
                    error = "No_Person_Insurance";
                }

                string sql = string.Empty;
                DbCommand cmd = null;

                // The fixed columns set defaults for the later steps: CompanyShare, EmployeeShare,
                // Other and OtherShare start at 0, and the season detail loop and total loop below
                // overwrite them. The four fragment fields from LoadEmptyData are spliced into the
                // text here.
                sql = " Select "
                       + " '0' as Is_import ,"
                      + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee.ACTUAL_SUPERANNUATION + " as actual_superanuation ,"
                      + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee.BASIC_ACTUAL_SALARY + ","
                      + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee.ACTUALSALARY + " as BasicActualSalaryCP, "
                      + "  EmployeeSharePer= CAST(CAST(Ins_Season.EmployeeShare as decimal)*100 as NVARCHAR) + N'%' ,"
                      + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee.EMPLOYEE_ID + ""
                      + " , " + CP_Insurance.INSURANCE_ID + "." + CP_Insurance.INSURANCE_ID_CODE + " , "
                      + mEmployee_id_allow
                      + " , Leave_Has_Salary = '" + mEmployee_id_report + "'"
                      + " , Ins_Season_Type = '" + mEmployee_id + "'"
                      + " , salary= CAST(Ins_Season.Salary as decimal)"
                      + ", Salary_other_insurance= CAST(Ins_Season.Salary as decimal)"
                      + ", Salary_Hour= CAST(Ins_Season.Salary as decimal)"
                      + ", CompanySharePer= CAST(CAST(Ins_Season.CompanyShare as decimal)*100 as NVARCHAR) + N'%'"
                      + " , 0 CompanyShare"
                      + " , EmployeeShare = 0"
                      + " , Other = 0 , OtherShare = 0"
                      + ",  description = ''"
                      + " ,Ins_Season_Status= 0"
                      + ", Isauto= CAST(0 as bit) ,Day_Create= Ins_Perior_Employee.Ins_Period_Id"
                      + " , Day_adjust = GETDATE()"
                      + ", Day_Effect=GETDATE()  ,Month_obligatory= Month(GETDATE()) ,Year_obligatory= YEAR(GETDATE())"
                      + ", BasicActualSalary=  0 ,Ins_Season_Period= Ins_Perior_Employee.Ins_Repeat_period"
                      + ", amount_manual=0"
                      + " FROM " + Hr_Employee.HR_EMPLOYEE
                      + " JOIN " + CP_Insurance.INSURANCE_ID + " ON HR_EMPLOYEE.EmployeeId=CP_Insurance.EmployeeId"
                      + " LEFT JOIN Ins_Season_Employee ON Ins_Season_Employee." + CP_Insurance.INSURANCE_ID_CODE + " = " + CP_Insurance.INSURANCE_ID + "." + CP_Insurance.INSURANCE_ID_CODE
                      + " LEFT JOIN " + Ins_Season.INS_SEASON + " ON " + Ins_Season.INS_SEASON + "." + Ins_Season.INSURANCE_SEASON_ID + " = Ins_Season_Employee." + Ins_Season.INSURANCE_SEASON_ID
                      + " LEFT JOIN Ins_Perior_Employee ON Ins_Perior_Employee.Ins_Period_Id = " + Ins_Season.INS_SEASON + "." + Ins_Season.INS_PERIOD_ID
                      + " JOIN " + Hr_Reason_Type.HR_REASON_TYPE + " ON " + Hr_Reason_Type.HR_REASON_TYPE + "." + Hr_Reason_Type.REASON_TYPE_ID + " = " + Ins_Season.INS_SEASON + "." + Ins_Season.INS_SEASON_TYPE
                      + " where (CP_Insurance.IsInActive=0)"
                      + " and " + CP_Insurance.INSURANCE_ID + "." + CP_Insurance.INSURANCE_ID_CODE + " in (" + mEmployee_id_list + ")"
                      + " and Ins_Season_Employee." + CP_Insurance.INSURANCE_ID_CODE + " in (" + mEmployee_id_list + ")";

                DataRow drFound;
                string lastEmployeeId, filter;
                // In multi-organization mode, only a non-empty user organization adds a filter;
                // otherwise employees from all organizations stay in the result.
                if (GARRERIAMain.IsMultiOrganization)
                {
                    if (GARRERIAMain.UserInfo.OrganizationID != string.Empty)
                    {
                        filter = this.GetOrganizationFilter();
                        // The organization filter names a bare Organization_Id, and the query
                        // joins several tables, so the column is qualified to mean the employee's
                        // organization.
                        filter = filter.Replace("Organization_Id", "HR_EMPLOYEE.Organization_Id");
                        sql = sql + " and " + filter + " ";
                    }
                }

                // cmd is assigned only inside the branches below. For an unlisted Si_tran_type, or
                // for an import whose Ins_Season_Type is not TM, it reaches LoadDataSet still
                // null, so callers must set these properties first.
                if (Si_tran_type == Si_Tran_Type.INCREASE)
                {
                    // The import path adds only the condition on Si_Ins_Discontinue.Employee_Id
                    // and the four date parameters, with no period or status filter.
                    if (mIs_import)
                    {
                        if (Ins_Season_Type == Si_Reason_Type.TM)
                        {
                            sql = sql + " and Si_Ins_Discontinue.Employee_Id is null";
                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "Year", DbType.Int32, mDay_End.Year);
                            GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Int32, mDay_End.Month);
                        }
                    }
                    else if (Ins_Season_Type == Si_Reason_Type.TM) // Tang Moi
                    {
                        // Keeps regular-group rows for reason type GH in the chosen period and the
                        // default employee status, and drops employees that already have an
                        // si_ins_employee row for that period.
                        sql = sql + " and si_ins_season_employee.is_Normal = 'true'" // - Kiểm tra xem có phải nhóm bảo hiểm Chính Quy Không
                            + " and Ins_Season_Employee." + Si_Reason_Type.SI_REASON_TYPE_ID + " = " + GARRERIAMain.BuildParameterName(Si_Reason_Type.SI_REASON_TYPE_ID)
                            + " and Ins_Perior_Employee.Ins_Period_Id = " + GARRERIAMain.BuildParameterName("Ins_Period_Id")
                            + " and " + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee.EMPLOYEE_ID + " not in (select distinct si_ins_employee.Employee_Id from si_ins_employee"
                            + " where si_ins_employee.Ins_Period_Id = Ins_Perior_Employee.Ins_Period_Id)"
                            + " and " + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee_Status.EMPLOYEE_STATUS_ID + " = " + GARRERIAMain.BuildParameterName(Hr_Employee_Status.EMPLOYEE_STATUS_ID);

                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Year", DbType.Int32, mDay_End.Year);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Int32, mDay_End.Month);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Si_Reason_Type.SI_REASON_TYPE_ID, DbType.String, Si_Reason_Type.GH);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Ins_Period_Id", DbType.String, Ins_Period_Id);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status.EMPLOYEE_STATUS_ID, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                    }
                    else if (Ins_Season_Type == Si_Reason_Type.ON) // Tham Gia GH
                    {
                        // Like the TM branch, but instead of excluding existing rows it keeps only
                        // codes that already have an si_ins_employee row with tran type REDUCTION.
                        sql = sql + " and si_ins_season_employee.is_Normal = 'true'" // - Kiểm tra xem có phải nhóm bảo hiểm Chính Quy Không
                            + " and si_ins_season_employee." + CP_Insurance.INSURANCE_ID + " IN (SELECT " + CP_Insurance.INSURANCE_ID + " FROM si_ins_employee"
                            + " WHERE si_ins_employee.Si_tran_type = " + GARRERIAMain.BuildParameterName(Si_Tran_Type.SI_TRAN_TYPE_ID)
                            + ") and Ins_Season_Employee." + Si_Reason_Type.SI_REASON_TYPE_ID + " = " + GARRERIAMain.BuildParameterName(Si_Reason_Type.SI_REASON_TYPE_ID)
                            + " and Ins_Perior_Employee.Ins_Period_Id = " + GARRERIAMain.BuildParameterName("Ins_Period_Id")
                            + " and " + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee_Status.EMPLOYEE_STATUS_ID + " = " + GARRERIAMain.BuildParameterName(Hr_Employee_Status.EMPLOYEE_STATUS_ID);

                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Year", DbType.Int32, mDay_End.Year);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Int32, mDay_End.Month);
                        // The tran-type parameter is fixed to REDUCTION, not to the current
                        // Si_tran_type, because this branch finds earlier reductions.
                        GARRERIAMain.DbMain.AddInParameter(cmd, Si_Tran_Type.SI_TRAN_TYPE_ID, DbType.String, Si_Tran_Type.REDUCTION);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Si_Reason_Type.SI_REASON_TYPE_ID, DbType.String, Si_Reason_Type.GH);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "Ins_Period_Id", DbType.String, Ins_Period_Id);
                        GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status.EMPLOYEE_STATUS_ID, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                    }
                }
                else if (Si_tran_type == Si_Tran_Type.REDUCTION)
                {
                    // For CUSTOMER_TELRIVAN the period condition is left out, so reductions are
                    // not limited to Ins_Period_Id. The Ins_Period_Id parameter is still added
                    // below.
                    if (GARRERIAMain.Customer == Si_Base_Object.CUSTOMER_TELRIVAN)
                    {
                        sql = sql + " and si_ins_season_employee.is_Normal = 'true'"; // - Kiểm tra xem có phải nhóm bảo hiểm Chính Quy Không
                    }
                    else
                    {
                        // Every other customer limits reductions to the selected Ins_Period_Id,
                        // and both paths keep only regular-group rows.
                        sql = sql + " and Ins_Perior_Employee.Ins_Period_Id = " + GARRERIAMain.BuildParameterName("Ins_Period_Id")
                            + " and si_ins_season_employee.is_Normal = 'true'";
                    }

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Year", DbType.Int32, mDay_End.Year);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Int32, mDay_End.Month);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Ins_Period_Id", DbType.String, Ins_Period_Id);
                }
                else if (Si_tran_type == Si_Tran_Type.ADJ_INCREASE || Si_tran_type == Si_Tran_Type.ADJ_REDUCTION)
                {
                    // Adjustments draw from existing INCREASE, ADJ_INCREASE and ADJ_REDUCTION rows
                    // of the same period and the default employee status, whichever of the two
                    // adjustment types is active.
                    sql = sql + " and si_ins_employee.Si_tran_type in (" + GARRERIAMain.BuildParameterName("Tran_Type_Increase")
                        + "," + GARRERIAMain.BuildParameterName("Tran_Type_Adj_Increase")
                        + "," + GARRERIAMain.BuildParameterName("Tran_Type_Adj_Reduction")
                        + ") and si_ins_employee.Ins_Period_Id = " + GARRERIAMain.BuildParameterName("Ins_Period_Id")
                        + " and " + Hr_Employee.HR_EMPLOYEE + "." + Hr_Employee_Status.EMPLOYEE_STATUS_ID + " = " + GARRERIAMain.BuildParameterName(Hr_Employee_Status.EMPLOYEE_STATUS_ID);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Year", DbType.Int32, mDay_End.Year);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Int32, mDay_End.Month);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Increase", DbType.String, Si_Tran_Type.INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Adj_Increase", DbType.String, Si_Tran_Type.ADJ_INCREASE);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Adj_Reduction", DbType.String, Si_Tran_Type.ADJ_REDUCTION);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Ins_Period_Id", DbType.String, Ins_Period_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Employee_Status.EMPLOYEE_STATUS_ID, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                }

                // Clearing before LoadDataSet stops the reload from stacking a second set of rows
                // onto the previous result.
                if (this.DataTable != null) this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];
                // Rows.Find below needs this key. Setting it throws if two loaded rows share an
                // EMPLOYEE_ID, and the catch does not handle that exception.
                this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns[Hr_Employee.EMPLOYEE_ID] };

                // Reads the season detail results whose start date falls between Day_Start and
                // Day_End, ordered by employee so the loop below can cache lookups.
                sql = "SELECT " + Hr_Employee.EMPLOYEE_ID + ", " + Ins_Season_DM.INCOME_ID + ", " + Ins_Season_DM.RESULT + " FROM " + Ins_Season_DM.INS_SEASON_DM
                    + " WHERE " + Ins_Period_Employee.DATE_START + " between " + GARRERIAMain.BuildParameterName("Date_Start")
                    + " and " + GARRERIAMain.BuildParameterName("Date_End")
                    + " order by " + Hr_Employee.EMPLOYEE_ID;
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Date_Start", DbType.DateTime, mDay_Start);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, mDay_End);
                GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, Si_Ins_Season_DM.SI_INS_SEASON_DM);

                drFound = null;
                lastEmployeeId = string.Empty;
                // Because rows arrive sorted by employee, Find runs only when the id changes.
                // Detail rows E1, E1, E2 need two lookups, and rows for employees absent from the
                // main table are skipped because drFound is null.
                foreach (DataRow dr in this.DataSet.Tables[Si_Ins_Season_DM.SI_INS_SEASON_DM].Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        if (lastEmployeeId != dr[Hr_Employee.EMPLOYEE_ID].ToString())
                        {
                            lastEmployeeId = dr[Hr_Employee.EMPLOYEE_ID].ToString();
                            drFound = this.DataSet.Tables[this.TableName].Rows.Find(new object[] { dr[Hr_Employee.EMPLOYEE_ID] });
                        }
                        if (drFound != null)
                        {
                            // INCOME_ID 1 fills CompanyShare and any other income id fills
                            // OtherShare. If one employee has several such rows, the last one read
                            // wins.
                            if (Convert.ToInt16(dr[Ins_Season_DM.INCOME_ID]) == 1)
                            {
                                drFound[Ins_Season.CompanyShare] = dr[Ins_Season_DM.RESULT];
                            }
                            else
                            {
                                drFound["OtherShare"] = dr[Ins_Season_DM.RESULT];
                            }
                            drFound.EndEdit();
                        }
                    }
                }

                // After this loop, error holds the id of the last non-deleted row, or stays empty
                // when no rows were loaded.
                error = string.Empty;
                foreach (DataRow dr in this.DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {
                        error = dr[Hr_Employee.EMPLOYEE_ID].ToString();
                        dr[Si_Reason_Type.SI_REASON_TYPE_ID] = mIns_Season_Type;
                        // The total is CompanyShare plus EmployeeShare plus Other. With 1.5, 0.5
                        // and 0 the column gets 2.
                        dr[Hr_Default_Values.DESCRIPTION] = Convert.ToDecimal(dr[Ins_Season.CompanyShare]) + Convert.ToDecimal(dr[Ins_Season.EmployeeShare]) + Convert.ToDecimal(dr["Other"]);
                        // Multiplies that total by the day of the month of Day_End. A Day_End on
                        // the 30th with a total of 2 gives BasicActualSalary 60.
                        dr["BasicActualSalary"] = mDay_End.Day * Convert.ToDecimal(dr[Hr_Default_Values.DESCRIPTION]);
                        dr.EndEdit();
                    }
                }
                // Runs only when no exception occurred, and adds lookup tables without replacing
                // ones already loaded.
                LoadOtherDm();
            }
            catch (GARRERIAException ex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }
        /// <summary>
        /// Exactly one permission field is set: the new security scheme sets mMIRORIAFunction and
        /// returns early; otherwise GARRERIAFunction is set.
        /// </summary>
        public override void SetRole()
        {
            if (base.GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_INS_EMPLOYEE;
                return;
            }
            base.GARRERIAFunction = GARRERIAFunctionCollection.HR_INS_EMPLOYEE;
        }
        /// <summary>
        /// Each table is added only when no table of that name exists yet, so repeated calls do not
        /// reload data. RefreshDm is the method that reloads every table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf(Hr_Reason_Type.HR_REASON_TYPE) == -1)
            {
                base.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            };
            if (base.DataSet.Tables.IndexOf(CP_Insurance.INSURANCE_ID) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, CP_Insurance.INSURANCE_ID, CP_Insurance.INSURANCE_ID_CODE, Hr_Employee.HR_EMPLOYEE);
            }
            // Employees are loaded with the IsInActive=0 filter, so inactive employees have no
            // entry in this lookup.
            if (base.DataSet.Tables.IndexOf(Hr_Employee.HR_EMPLOYEE) == -1)
            {
                string filter = "IsInActive=0";
                GARRERIAMain.TableManager.LoadTableByCommand(base.DataSet, Hr_Employee.HR_EMPLOYEE, Hr_Employee.EMPLOYEE_ID, Hr_Employee.FULL_NAME, filter);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Employee_Status.HR_EMPLOYEE_STATUS) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Employee_Status.HR_EMPLOYEE_STATUS, Hr_Employee_Status.EMPLOYEE_STATUS_ID, Hr_Employee_Status.EMPLOYEE_STATUS_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Position.HR_POSITION) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Position.HR_POSITION, Hr_Position.POSITION_ID, Hr_Position.POSITION_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Ins_Period_Employee.INS_PERIOD_EMPLOYEE) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Ins_Period_Employee.INS_PERIOD_EMPLOYEE, Ins_Period_Employee.INS_REPEAT_PERIOD, Ins_Period_Employee.INS_PERIOD_ID);
            }
            if (base.DataSet.Tables.IndexOf(Ins_Season.INS_SEASON) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Ins_Season.INS_SEASON, Ins_Season.INSURANCE_SEASON_ID, Ins_Season.INS_SEASON);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Department.HR_DEPARTMENT) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Department.HR_DEPARTMENT, Hr_Department.DEPARTMENT_ID, Hr_Department.DEPARTMENT_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Si_Ins_Season.SI_INS_SEASON) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Si_Ins_Season.SI_INS_SEASON, Si_Ins_Season.INS_SEASON_ID, Si_Ins_Season.INS_SEASON_NAME);
            }
            if (base.DataSet.Tables.IndexOf(Hr_Insurance_Allow.HR_INSURANCE_ALLOW) == -1)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, Hr_Insurance_Allow.HR_INSURANCE_ALLOW, Hr_Insurance_Allow.INSURANCE_ALLOW_ID, Hr_Insurance_Allow.INSURANCE_ALLOW_NAME);
            }
        }
        /// <summary>
        /// Calls LoadLocalizedTable for each lookup table without checking whether it is present,
        /// unlike LoadOtherDm. The returned tables are kept only in local variables, so the
        /// method's effect is whatever LoadLocalizedTable does to this.DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dtOrgs = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Reason_Type.HR_REASON_TYPE
                                                                                , Organization.ORGANIZATION_ID
                                                                                , Organization.ORGANIZATION_NAME);
            DataTable dtEmployees = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, CP_Insurance.INSURANCE_ID, CP_Insurance.INSURANCE_ID_CODE, Hr_Employee.HR_EMPLOYEE);
            DataTable dtPositions = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Position.HR_POSITION
                                                                                    , Hr_Position.POSITION_ID
                                                                                    , Hr_Position.POSITION_NAME);
            DataTable Periodemployees = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Ins_Period_Employee.INS_PERIOD_EMPLOYEE,
                                                                                            Ins_Period_Employee.INS_REPEAT_PERIOD,
                                                                                            Ins_Period_Employee.INS_PERIOD_ID);
            DataTable dtInsseasons = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Ins_Season.INS_SEASON
                                                                                    , Ins_Season.INSURANCE_SEASON_ID
                                                                                    , Ins_Season.INS_SEASON);
            DataTable dtDepartments = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Department.HR_DEPARTMENT
                                                                                    , Hr_Employee.DEPARTMENT_ID
                                                                                    , Hr_Department.DEPARTMENT_NAME);
            DataTable dtSiInsseasons = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Si_Ins_Season.SI_INS_SEASON
                                                                                    , Si_Ins_Season.INS_SEASON_ID
                                                                                    , Si_Ins_Season.INS_SEASON_NAME);
            DataTable dtInsuranceAllows = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, Hr_Insurance_Allow.HR_INSURANCE_ALLOW
                                                                                    , Hr_Insurance_Allow.INSURANCE_ALLOW_ID
                                                                                    , Hr_Insurance_Allow.INSURANCE_ALLOW_NAME);
        }
        /// <summary>
        /// Compares each loaded row with the employee's base record and, for adjustments in the
        /// matching direction, writes select into Salary_other_insurance. Rows without a base
        /// record, rows with equal salaries, and any other tran_type are left unchanged.
        /// </summary>
        public void Select_Change(string tran_type, int select)
        {
            try
            {
                string sql = string.Empty;
                // Base records are employees whose LeaveEffectiveDate is after today and whose
                // tran type is INCREASE, ADJ_INCREASE or ADJ_REDUCTION.
                sql = " Select Employee_Id,Insurance_Id,Salary from  Hr_Employee Where LeaveEffectiveDate>" + GARRERIAMain.BuildParameterName("LeaveEffectiveDate")
                    + " and " + Si_Tran_Type.SI_TRAN_TYPE_ID + " in (" + GARRERIAMain.BuildParameterName("Tran_Type_Increase")
                    + "," + GARRERIAMain.BuildParameterName("Tran_Type_Adj_Increase")
                    + "," + GARRERIAMain.BuildParameterName("Tran_Type_Adj_Reduction") + ")";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, "LeaveEffectiveDate", DbType.DateTime, DateTime.Today);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Increase", DbType.String, Si_Tran_Type.INCREASE);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Adj_Increase", DbType.String, Si_Tran_Type.ADJ_INCREASE);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Tran_Type_Adj_Reduction", DbType.String, Si_Tran_Type.ADJ_REDUCTION);
                DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, Si_Org_Employee.PR_HR_SI_INSURANCE);
                // The key on EMPLOYEE_ID lets Rows.Find match each row of this.DataTable by id.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[Hr_Employee.EMPLOYEE_ID] };

                if (tran_type == Si_Tran_Type.ADJ_INCREASE)
                {
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        DataRow dr_Base = dt.Rows.Find(dr[Hr_Employee.EMPLOYEE_ID]);
                        if (dr_Base != null)
                        {
                            // An increase is marked when the current salary is above the base one.
                            // For example, a base of 5,000,000 against a row of 5,500,000 gets the
                            // select value.
                            if (Convert.ToDecimal(dr_Base["salary"]) < Convert.ToDecimal(dr["salary"]))
                            {
                                dr["Salary_other_insurance"] = select;
                                dr.EndEdit();
                            }
                        }
                    }
                }
                else if (tran_type == Si_Tran_Type.ADJ_REDUCTION)
                {
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        DataRow dr_Base = dt.Rows.Find(dr[Hr_Employee.EMPLOYEE_ID]);
                        if (dr_Base != null)
                        {
                            // A reduction is the mirror case: only rows whose salary is now below
                            // the base salary are marked.
                            if (Convert.ToDecimal(dr_Base["salary"]) > Convert.ToDecimal(dr["salary"]))
                            {
                                dr["Salary_other_insurance"] = select;
                                dr.EndEdit();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the full exception text for the caller, and the bare throw keeps the
                // original stack trace.
                this.error = ex.ToString();
                throw;
            }
        }
        /// <summary>
        /// Returns the Salary_type_id of the first TableInfo row as text, or an empty string when
        /// TableInfo has no rows. A DBNull value also becomes an empty string through ToString.
        /// </summary>
        public static string GetSalaryType_SI(GARRERIAMain ftsmain)
        {

            string sql = "select TableInfo.Salary_type_id from TableInfo";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, CP_Salary_Type.CP_SALARY_TYPE);
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["Salary_type_id"].ToString();
            return string.Empty;
        }
        /// <summary>
        /// Returns false only when TableInfo has no rows; otherwise it converts the first row's
        /// CheckPoa to bool.
        /// </summary>
        public static bool CheckSalaryType_IsPOA(GARRERIAMain ftsmain)
        {

            string sql = "select TableInfo.CheckPoa from TableInfo";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, CP_Salary_Type.CP_SALARY_TYPE);
            if (dt.Rows.Count > 0)
                return Convert.ToBoolean(dt.Rows[0]["CheckPoa"]);
            return false;
        }
        /// <summary>
        /// Returns the first Ins_Season_Employee row for the employee created on or before
        /// end_date, or null. A missing Day_Create counts as the current time. Rows sort by year
        /// first and then by month.
        /// </summary>
        public static DataRow GetLast_Ins_Employee_Info(GARRERIAMain ftsmain, string employee_id, DateTime end_date)
        {
            // Because of the sort, year Y+1 month 1 comes before year Y month 12, so the returned
            // row is the latest obligation period.
            string sql = "select * from Ins_Season_Employee where " + Hr_Employee.EMPLOYEE_ID + "=" + ftsmain.BuildParameterName(Hr_Employee.EMPLOYEE_ID)
                + " and isnull(Day_Create,getdate())<=" + ftsmain.BuildParameterName("Date_End")
                + " order by Year_obligatory desc, Month_obligatory desc";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee.EMPLOYEE_ID, DbType.String, employee_id);
            ftsmain.DbMain.AddInParameter(cmd, "Date_End", DbType.DateTime, end_date);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, Si_Ins_Season_DM.SI_INS_SEASON_DM);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0];
            }
            return null;
        }
        /// <summary>
        /// Two steps: it reads the salary type from TableInfo, then reads L1 for the range that
        /// holds effective_date. The result is 0 when no type is set, no range matches, or L1 is
        /// DBNull.
        /// </summary>
        public static decimal GetBasicSalary(GARRERIAMain ftsmain, DateTime effective_date)
        {
            DbCommand cmd;
            string salarytype = string.Empty;
            decimal result = 0;
            string sql = "select TableInfo.Salary_type_id from TableInfo";
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, CP_Salary_Type.CP_SALARY_TYPE);
            if (dt.Rows.Count > 0)
                salarytype = dt.Rows[0]["Salary_type_id"].ToString();
            if (salarytype != string.Empty)
            {
                // An open DateExpired is replaced by a far-future bound, so a range with no end
                // still matches any later date. With no ORDER BY, the database decides which row
                // ExecuteScalar returns when several match.
                sql = "select L1 from Cp_Salary_Type_Value where " + CP_Salary_Type.SALARY_TYPE_ID + "=" + ftsmain.BuildParameterName("Salary_type_id")
                    + " and " + ftsmain.BuildParameterName(Ins_Period_Employee.DATE_START)
                    + " between DateEffective and isnull(DateExpired,'2999-01-01')";
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "Salary_type_id", DbType.String, salarytype);
                ftsmain.DbMain.AddInParameter(cmd, Ins_Period_Employee.DATE_START, DbType.DateTime, effective_date);
                object basicSalary = ftsmain.DbMain.ExecuteScalar(cmd);
                if (basicSalary != null && basicSalary != DBNull.Value)
                {
                    result = Convert.ToDecimal(basicSalary);
                }
            }
            return result;
        }
        /// <summary>
        /// Same lookup as GetBasicSalary, but the salary type comes from the SALARY_TYPE_ID_MIN
        /// system variable, not from TableInfo. The catch rethrows, so exceptions reach the caller
        /// unchanged.
        /// </summary>
        public static decimal GetBasicSalaryMin(GARRERIAMain ftsmain, DateTime effective_date)
        {
            string salarytype;
            decimal result = 0;
            try
            {
                salarytype = string.Empty;
                result = 0;
                // An empty system value skips the query and returns 0.
                salarytype = ftsmain.SystemVars[CP_Salary_Type.SALARY_TYPE_ID_MIN].ToString();
                if (salarytype != string.Empty)
                {
                    string sql = "select L1 from Cp_Salary_Type_Value where " + CP_Salary_Type.SALARY_TYPE_ID + "=" + ftsmain.BuildParameterName("Salary_type_id")
                        + " and " + ftsmain.BuildParameterName(Ins_Period_Employee.DATE_START)
                        + " between DateEffective and isnull(DateExpired,'2999-01-01')";
                    DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(cmd, "Salary_type_id", DbType.String, salarytype);
                    ftsmain.DbMain.AddInParameter(cmd, Ins_Period_Employee.DATE_START, DbType.DateTime, effective_date);
                    object basicSalary = ftsmain.DbMain.ExecuteScalar(cmd);
                    if (basicSalary != null && basicSalary != DBNull.Value)
                    {
                        result = Convert.ToDecimal(basicSalary);
                    }
                }
                return result;
            }
            catch (Exception) { throw; }

        }
        /// <summary>
        /// ExecuteScalar returns the first column of the first row. The query orders by start date
        /// descending, so when several rows match, the latest income is returned. The result is 0
        /// when no row or a DBNull matches.
        /// </summary>
        public static decimal GetBasicSalary_Last(GARRERIAMain ftsmain, String mEmployee_id, DateTime effective_date)
        {
            DbCommand cmd;
            decimal result = 0;
            // A missing start date is treated as the current time, both in the filter and in the
            // sort. Rows starting at days 1 and 15 with effective_date at day 20 return the day 15
            // income.
            string sql = "SELECT " + Ins_Season_DM.INCOME + " FROM " + Ins_Season_DM.INS_SEASON_DM
                    + " WHERE " + Hr_Employee.EMPLOYEE_ID + " = " + ftsmain.BuildParameterName(Hr_Employee.EMPLOYEE_ID)
                    + " and isnull(" + Ins_Period_Employee.DATE_START + ",getdate())<=" + ftsmain.BuildParameterName(Ins_Period_Employee.DATE_START)
                    + " order by isnull(" + Ins_Period_Employee.DATE_START + ",getdate()) desc";
            cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, Hr_Employee.EMPLOYEE_ID, DbType.String, mEmployee_id);
            ftsmain.DbMain.AddInParameter(cmd, Ins_Period_Employee.DATE_START, DbType.DateTime, effective_date);
            object income = ftsmain.DbMain.ExecuteScalar(cmd);
            if (income != null)
            {
                if (income != DBNull.Value)
                {
                    result = Convert.ToDecimal(income);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the allowance of the first matching Cp_Position_Allow row in force on
        /// date_effective for the given salary type, or 0 when no row matches.
        /// </summary>
        public decimal GetAmountPosition(string position_id, DateTime date_effective, string salary_type_id, bool poa, bool all)
        {
            string sql = string.Empty;
            decimal amount = 0;
            // The subquery cuts the position_id parameter to the length of every Hr_Position id.
            // For "ABC12" and an id of length 3 it yields "ABC", so an allowance row for "ABC"
            // passes the IN filter.
            sql = "select * from Cp_Position_Allow where " + Hr_Position.POSITION_ID
                + " in  (select substring(" + GARRERIAMain.BuildParameterName(Hr_Position.POSITION_ID) + ",1,len(" + Hr_Position.POSITION_ID + ")) from " + Hr_Position.HR_POSITION + ")"
                + " and " + CP_Salary_Type.SALARY_TYPE_ID + "=" + GARRERIAMain.BuildParameterName("Salary_type_id")
                + " and " + GARRERIAMain.BuildParameterName(Ins_Period_Employee.DATE_START)
                + " between DateEffective and isnull(DateExpired,'2999-01-01')";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_Position.POSITION_ID, DbType.String, position_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Salary_type_id", DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, Ins_Period_Employee.DATE_START, DbType.DateTime, date_effective);
            foreach (DataRow dr in GARRERIAMain.DbMain.LoadDataTable(cmd, Position_Allow.CP_POSITION_ALLOW).Rows)
            {
                // The loop takes only the first row for which InListAbsolute is true, even when
                // several rows passed the SQL filter.
                if (Functions.InListAbsolute(position_id, dr[Hr_Position.POSITION_ID].ToString()))
                {
                    // poa picks the L columns over the allow columns, and all adds the first three
                    // of them. For example, poa and all with L1 100, L2 20 and L3 5 return 125.
                    if (poa)
                    {
                        if (all)
                        {
                            amount = Convert.ToDecimal(dr["L1"]) + Convert.ToDecimal(dr["L2"]) + Convert.ToDecimal(dr["L3"]);
                        }
                        else
                        {
                            amount = Convert.ToDecimal(dr["L1"]);
                        }
                    }
                    else
                    {
                        if (all)
                        {
                            amount = Convert.ToDecimal(dr["allow1"]) + Convert.ToDecimal(dr["allow2"]) + Convert.ToDecimal(dr["allow3"]);
                        }
                        else
                        {
                            amount = Convert.ToDecimal(dr["allow1"]);
                        }
                    }
                    // Stopping at the first match means later rows never replace the amount.
                    break;
                }
            }
            return amount;
        }
    }
}
