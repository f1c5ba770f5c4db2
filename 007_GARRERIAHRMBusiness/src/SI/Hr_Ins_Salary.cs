/*
 * Builds, recalculates and saves per-employee social insurance contribution rows for one period,
 * keyed by employee ID plus period start and end. The constructors record the period and then fill
 * the table from a stored procedure, and LoadOtherDm adds the lookup tables that the change
 * handlers search in the same DataSet. Duty first refuses to run on a locked period. It then loads
 * per-employee rates, fetches the current list of eligible employees and adds, updates or deletes
 * rows to match that list. Finally it computes monthly employee and employer amounts, plus
 * retroactive amounts for changes that take effect from an earlier month. Both UpdateData and Duty
 * go through Check_LockData, which refreshes the lock record through Pr_Sa_Lock before reading the
 * lock status.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data;
using GARRERIA.ShareBusiness.HR;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.SI
{
    /// <summary>
    /// Rows live in DataTable under TableName "HR_INS_SALARY". The lookup tables it reads
    /// (employee, prolonged sick leave, organization, decision type) share the same DataSet.
    /// </summary>
    public class Hr_Ins_Salary : ObjectBase
    {
        #region Methods
        /// <summary>
        /// Holds the result of the last Check_LockData call. UpdateData and Duty call
        /// Check_LockData again and overwrite this value, so setting Is_lock by hand does not stop
        /// or allow a save.
        /// </summary>
        private bool _Is_lock = false;
        /// <summary>
        /// Period bounds, both today by default. They are passed to the stored procedures and form
        /// two of the three key parts Duty uses to find and add rows. Changing them through
        /// Day_Start or Day_End does not reload data.
        /// </summary>
        DateTime _Day_Start = DateTime.Today;
        DateTime _Day_End = DateTime.Today;
        string _ListOrganization = string.Empty;

        /// <summary>
        /// The period is stored before LoadData runs because LoadData binds _Day_Start and _Day_End
        /// as the procedure arguments.
        /// </summary>
        public Hr_Ins_Salary(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "HR_INS_SALARY")
        {
            _Day_Start = day_start;
            _Day_End = day_end;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Same order as the two-date constructor. It also records listOrganization before loading.
        /// </summary>
        public Hr_Ins_Salary(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string listOrganization)
            : base(ftsmain, "HR_INS_SALARY")
        {
            _Day_Start = day_start;
            _Day_End = day_end;
            _ListOrganization = listOrganization;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isempty true only the field list is built and DataTable is not filled. With false,
        /// data loads for the default period, where start and end are both today.
        /// </summary>
        public Hr_Ins_Salary(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HR_INS_SALARY")
        {
            LoadFields();
            if (isempty == false)
            {
                LoadData();
            }
        }

        public Hr_Ins_Salary(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "HR_INS_SALARY")
        {
            LoadFields();
        }

        public bool Is_lock
        {
            set { _Is_lock = value; }
            get { return _Is_lock; }
        }

        public DateTime Day_Start
        {
            get { return _Day_Start; }
            set { _Day_Start = value; }
        }

        public DateTime Day_End
        {
            get { return _Day_End; }
            set { _Day_End = value; }
        }
        #endregion

        /// <summary>
        /// Rebuilds the field metadata list from scratch on each call. The three fields passed true
        /// (EMPLOYEE_ID, DAY_START, DAY_END) are the same three columns LoadData makes the primary
        /// key and ExcludedFieldList names.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_NAME", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_TYPE_NAME", DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_EMPLOYEE_PERCENT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYEE_PERCENT", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYEE_MIN", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYEE_MAX", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYEE_REAL", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_EMPLOYER_PERCENT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYER_PERCENT", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYER_MIN", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYER_MAX", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_EMPLOYER_REAL", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INC_REAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_EMPLOYEE", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_EMPLOYER", DbType.Decimal, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_PAY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INS_TOTAL", DbType.Decimal, false));   
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_INSURANCE_OUTLAY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEDICAL_INSURANCE", DbType.Decimal, false));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECISION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DECISION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_GROUP_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_GROUP_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOIN_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BASIC_SALARY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YRS_SAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WRK_SAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEN_SAL", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SAL_OTHER", DbType.Decimal, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_BASIC_SALARY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_SALARY_OTHER", DbType.Decimal, false));

            ExcludedFieldList = "DAY_START,DAY_END,EMPLOYEE_ID";
        }

        public override void SetRole()
        {
            mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_INS_SALARY;
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet does not hold it yet, so repeated
            // LoadData calls reuse the first copy. RefreshDm is the path that reloads them
            // unconditionally.
            if (DataSet.Tables.IndexOf(M_HR_EMPLOYEE.TableName) < 0)
            {
                DataTable dtm_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, M_HR_EMPLOYEE.TableName, "(SELECT NULL AS EMPLOYEE_ID) TEMP");
            }
            if (DataSet.Tables.IndexOf(Si_Prolong_Sick.TableName) < 0)
            {
                DataTable dtm_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Prolong_Sick.TableName, "(SELECT NULL AS EMPLOYEE_ID) TEMP");
            }
            if (DataSet.Tables.IndexOf(M_HR_ORGANIZATION.TableName) < 0)
            {
                // A DataTable can belong to only one DataSet, so the shared organization table is
                // added as a copy. Adding the original would throw once it already sits in another
                // DataSet.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf(PR_Decision_Type.TableName) < 0)
            {
                // Decision types are loaded as a localized table and restricted by the
                // organization filter.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, PR_Decision_Type.TableName, GetOrganizationFilter(), "(SELECT NULL AS ORGANIZATION_ID) TEMP");
            }            
        }

        public override void LoadData()
        {
            // The two ? markers are the period bounds. When the user has a PR organization list,
            // the text ", '', " (the third argument) is replaced with ", " followed by the
            // organization filter, in which every AND becomes ", ". The last '' stays as it is.
            string strSql = @"exec [sp_HR_BD003_CalculateSocialInsurance_fix] ?,?, '', ''";
            if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
            {
                strSql = strSql.Replace(", '', ", ", " + GetPrOrganizationFilter().Replace("AND", ", "));
            }

            // The ? placeholders are bound by position, so DAY_START must be added before DAY_END.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, _Day_Start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, _Day_End);
            // Existing rows are cleared first so rows of an earlier period do not remain next to
            // the newly loaded ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // Duty's Rows.Find passes three values in this order: employee, start, end. If the
            // procedure returns the same triple twice, this assignment throws ArgumentException.
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["DAY_START"], DataTable.Columns["DAY_END"] };

            // Lookups are loaded after the main table so that the handlers' Rows.Find calls have
            // their tables available.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // Builds dynamic SQL that selects EMPLOYEE_ID first, followed by every other column of
            // the table in bracketed, comma-joined form. STUFF removes the leading comma produced
            // by FOR XML PATH. For example, columns A, EMPLOYEE_ID and B give "SELECT
            // EMPLOYEE_ID,[A],[B] FROM HR_INS_SALARY". There is no WHERE clause.
            string strSql = string.Format(@"DECLARE @SQLString AS VARCHAR(MAX) SELECT @SQLString = {0} FROM SYS.columns WHERE object_id = OBJECT_ID('[dbo].{1}') AND [name] != 'EMPLOYEE_ID' SET @SQLString = 'SELECT EMPLOYEE_ID,' + @SQLString + ' FROM {1}' EXEC(@SQLString)", "STUFF((SELECT ',[' + [name] + ']' FROM sys.[columns] WHERE object_id = OBJECT_ID('[dbo]." + TableName + "') AND [name] != 'EMPLOYEE_ID' FOR XML PATH('')),1,1,'')", TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // No primary key is assigned on this path, whereas Duty's three-value Rows.Find relies
            // on the key that LoadData sets.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads all four lookup tables whether or not they exist.
            // Here the organization table is loaded by filter instead of being copied from the
            // shared table.
            DataTable dtm_employee = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, M_HR_EMPLOYEE.TableName, "(SELECT NULL AS EMPLOYEE_ID) TEMP");
            DataTable dtm_decision_type = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, Si_Prolong_Sick.TableName, "(SELECT NULL AS EMPLOYEE_ID) TEMP");
            DataTable dtm_organization = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, M_HR_ORGANIZATION.TableName, GetOrganizationFilter());
            // Before this load, the filter text "AND ORGANIZATION_ID" becomes "AND
            // A.ORGANIZATION_ID". The rest of the filter is unchanged.
            DataTable dtm_organization_2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, PR_Decision_Type.TableName, GetOrganizationFilter().Replace("AND ORGANIZATION_ID", "AND A.ORGANIZATION_ID"));
        }

        /// <summary>
        /// Fills EMPLOYEE_NAME on the given row after its employee ID changes. Nothing happens
        /// while DataTable is empty, even though the row itself is passed in.
        /// </summary>
        public void Employee_ID_Change(DataRow row)
        {
            if (DataTable.Rows.Count > 0)
            {
                // Searches the Si_Prolong_Sick table using the M_HR_EMPLOYEE column-name
                // constants. Rows.Find throws MissingPrimaryKeyException if that table has no
                // primary key.
                DataRow drm_employee = DataSet.Tables[Si_Prolong_Sick.TableName].Rows.Find(row[M_HR_EMPLOYEE.EMPLOYEE_ID]);
                if (drm_employee != null)
                {
                    row[M_HR_EMPLOYEE.EMPLOYEE_NAME] = drm_employee[M_HR_EMPLOYEE.EMPLOYEE_NAME].ToString();
                }
                // EndEdit runs whether or not a match was found, so the row's pending edit is
                // committed in both cases.
                row.EndEdit();
            }
        }

        public void Print_Organization_ID_Change(DataRow row)
        {
            // The key is reassigned on each call so that the Rows.Find below works even on a
            // freshly loaded PR_ORGANIZATION table.
            DataSet.Tables["PR_ORGANIZATION"].PrimaryKey = new DataColumn[] { DataSet.Tables["PR_ORGANIZATION"].Columns["ORGANIZATION_ID"] };
            if (DataTable.Rows.Count > 0)
            {
                DataRow drm_organization_hr = DataSet.Tables["PR_ORGANIZATION"].Rows.Find(row["ORGANIZATION_ID"]);
                if (drm_organization_hr != null)
                {
                   // The name written is the value returned by Dm_Pr_Organization.GetIdNodeParents
                   // for the row's ORGANIZATION_ID. The matching organization row only serves as
                   // an existence check.
                   row["PR_ORGANIZATION_NAME"] = Dm_Pr_Organization.GetIdNodeParents(GARRERIAMain, row["ORGANIZATION_ID"]);
                }
                row.EndEdit();
            }
        }

        public override void UpdateData()
        {
            // Saves only when Check_LockData reports the period as open. A locked period throws
            // HR_DATALOCK0 and nothing is written.
            if (Check_LockData(_Day_Start) == false)
            {
                base.UpdateData();
            }
            else
            {
                throw new GARRERIAException(VsCode.HR_DATALOCK0);
            }
        }
        
        #region Check_LockData
        /// <summary>
        /// Kiểm trả tính trạng khóa sổ
        /// </summary>
        /// <returns></returns>
        public bool Check_LockData(DateTime day_start)
        {
            try
            {
                //Khóa sổ
                PR.Pr_Sa_Lock pr_sa_lock = new PR.Pr_Sa_Lock(GARRERIAMain, true);
                // The lock record is built from this object's full period and the HR_INS_SA lock
                // type, then loaded.
                pr_sa_lock.Day_Start = _Day_Start;
                pr_sa_lock.Day_End = _Day_End;
                pr_sa_lock.Pr_SaLockType = PR.Pr_Sa_Lock_Type.HR_INS_SA;
                pr_sa_lock.LoadData();
                try
                {
                    // Failures while saving the lock record are swallowed so the status read below
                    // still happens.
                    pr_sa_lock.UpdateData();
                }
                catch
                { }
                // Status is read for the Day_Start property. The result is cached in _Is_lock as
                // well as returned.
                _Is_lock = PR.Pr_Sa_Lock.Check_LockData(this.GARRERIAMain, Day_Start, PR.Pr_Sa_Lock_Type.HR_INS_SA);
                return _Is_lock;
            }
            catch
            {
                // Any exception while building, loading or reading the lock yields false.
                // UpdateData and Duty treat false as unlocked and go on to save or calculate.
                _Is_lock = false;
                return false;
            }
        }
        #endregion

        public void Duty(string list_org, string pEmployee_id, out string cal_status)
        {
            // This check is outside the try block, so the lock exception reaches the caller
            // directly and cal_status is never assigned.
            if (Check_LockData(Day_Start) == true)// Check xem dữ liệu khóa chưa nếu khóa rồi thì out.
            {
                throw new GARRERIAException(VsCode.HR_DATALOCK0);
            }
            // cal_status stays empty on success. It carries the exception ID when a
            // GARRERIAException is raised inside the calculation.
            cal_status = string.Empty;
            try
            {
                // Loads the per-employee rate table for the month of _Day_Start into
                // DAY_IN_DUTY_TEMP, replacing any rows left from an earlier run.
                string sqlString = @"exec [sp_HR_BD002_GetDayInDutyByMonth] ?";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, this._Day_Start);

                if(DataSet.Tables["DAY_IN_DUTY_TEMP"] != null)
                if (DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows.Count > 0)
                    DataSet.Tables["DAY_IN_DUTY_TEMP"].Clear();

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DAY_IN_DUTY_TEMP");
                // Keyed by EMPLOYEE_ID so the calculation loop can find each employee's own rates.
                DataSet.Tables["DAY_IN_DUTY_TEMP"].PrimaryKey = new DataColumn[] { DataSet.Tables["DAY_IN_DUTY_TEMP"].Columns["EMPLOYEE_ID"] };
                // Convert.ToInt16 throws on a non-numeric value or one above 32767. Only
                // GARRERIAException is caught below, so such an error propagates out of Duty.
                int round_step = Convert.ToInt16(GARRERIAMain.SystemVars.GetSystemVar("SYS_HR_ROUND_STEP").ToString());

                // With no rate rows, nothing is synchronised or calculated. On the web the
                // existing rows are still passed to UpdateData.
                if(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows.Count > 0)
                {
                    // Rates from the first row act as fallbacks for employees who have no row of
                    // their own in DAY_IN_DUTY_TEMP.
                    decimal ins_employee_percent = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INS_EMPLOYEE_PERCENT"]);
                    decimal inc_employee_min = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INC_EMPLOYEE_MIN"]);
                    decimal inc_employee_max = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INC_EMPLOYEE_MAX"]);
                    decimal ins_employer_percent = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INS_EMPLOYER_PERCENT"]);
                    decimal inc_employer_min = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INC_EMPLOYER_MIN"]);
                    decimal inc_employer_max = Convert.ToDecimal(DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows[0]["INC_EMPLOYER_MAX"]);
                    // The seven strings are joined with no separator into one value for
                    // @D_ListTypeTran.
                    string[] arrType = new string[] { "T", Si_Tran_Type.INCREASE, "A", Si_Tran_Type.ADJ_INCREASE, "A", Si_Tran_Type.ADJ_REDUCTION, "T" };
                    string decisionFilter = string.Concat(arrType);
                    sqlString = @"exec [sp_HR_BD003_CalculateSocialInsuranceStart_Core_fix] @D_ListTypeTran = '{0}', @DAY_START = ?, @DAY_END = ?, @Month = ?, @INCRESE_TYPE = ?";
                    // Only placeholder {0} exists, so decisionFilter is inserted and the second
                    // argument has no effect.
                    sqlString = string.Format(sqlString, decisionFilter, string.Empty);
                    if (GARRERIAMain.UserInfo.ListPrOrganizationID != "")
                    {
                        sqlString = string.Format(sqlString, ", '', ", this.GetPrOrganizationFilter().Replace("AND", ", "));
                    }

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlString);
                    // Both date parameters and the month come from _Day_End. For example, a period
                    // ending in month 3 passes Month 3.
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, _Day_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_END", DbType.DateTime, _Day_End);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "Month", DbType.Decimal, _Day_End.Month);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "INCRESE_TYPE", DbType.String, Si_Tran_Type.REDUCTION);

                    // dtAll is the current list of eligible employees with their decision, salary
                    // bases, flags and dates. It is loaded as a standalone table, not into
                    // DataSet.
                    DataTable dtAll = GARRERIAMain.DbMain.LoadDataTable(cmd, "DAY_START");

                    // If an employee appears twice in the result, setting this key throws
                    // ArgumentException. That is not a GARRERIAException, so it leaves Duty.
                    dtAll.PrimaryKey = new DataColumn[] { dtAll.Columns["EMPLOYEE_ID"] };

                    // First pass: make sure every eligible employee has a row for this exact
                    // period.
                    foreach (DataRow ro in dtAll.Rows)
                    {
                        if (ro.RowState != DataRowState.Deleted)
                        {
                            // The match requires all three key values, so a row saved with a
                            // different start or end time of day is not found and a new row is
                            // added.
                            DataRow here = this.DataTable.Rows.Find(new object[] { ro["EMPLOYEE_ID"], _Day_Start, _Day_End });
                            if (here == null)
                            {
                                // A new row receives only identity, organization and group columns
                                // here. The amounts are filled in by the second pass.
                                DataRow dr_new = AddNew();
                                dr_new["DAY_START"] = _Day_Start;
                                dr_new["DAY_END"] = _Day_End;
                                dr_new["EMPLOYEE_ID"] = ro["EMPLOYEE_ID"].ToString();
                                dr_new["EMPLOYEE_NAME"] = ro["EMPLOYEE_NAME"].ToString();
                                dr_new["ORGANIZATION_ID"] = ro["ORGANIZATION_ID"].ToString();
                                dr_new["ORGANIZATION_NAME"] = ro["ORGANIZATION_NAME"].ToString();
                                dr_new["EMPLOYEE_GROUP_ID"] = ro["EMPLOYEE_GROUP_ID"].ToString();
                                dr_new["EMPLOYEE_GROUP_NAME"] = ro["EMPLOYEE_GROUP_NAME"].ToString();

                                dr_new.EndEdit();
                            }
                            else
                            {
                                // An existing row is touched only when its organization differs.
                                // Only ORGANIZATION_ID and EMPLOYEE_GROUP_NAME are copied.
                                // ORGANIZATION_NAME and EMPLOYEE_GROUP_ID keep their old values.
                                if (ro["ORGANIZATION_ID"].ToString() != here["ORGANIZATION_ID"].ToString())
                                {
                                    here["ORGANIZATION_ID"] = ro["ORGANIZATION_ID"].ToString();
                                    here["EMPLOYEE_GROUP_NAME"] = ro["EMPLOYEE_GROUP_NAME"].ToString();
                                    here.EndEdit();
                                }
                            }
                        }                        
                    }

                    // Second pass: rows whose employee is no longer eligible are removed, and the
                    // rest are recalculated from the matching dtAll row.
                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            DataRow drfilter = dtAll.Rows.Find(dr["EMPLOYEE_ID"]);
                            // Null here means the employee falls back to the first-row rates read
                            // earlier.
                            DataRow drorganization = DataSet.Tables["DAY_IN_DUTY_TEMP"].Rows.Find(dr["EMPLOYEE_ID"]);
                            if (drfilter == null)
                            {
                                this.DeleteRow(dr);
                            }
                            else
                            {
                                // Decision, type and salary bases are copied from dtAll on every
                                // run, so the values shown always follow the latest decision.
                                dr["TOTAL_PAY"] = 0;
                                dr["DECISION_ID"] = drfilter["DECISION_ID"];
                                dr["DECISION_CODE"] = drfilter["DECISION_CODE"];
                                dr["EMPLOYEE_TYPE_ID"] = drfilter["EMPLOYEE_TYPE_ID"];
                                dr["BASIC_SALARY"] = drfilter["BASIC_SALARY"];
                                dr["YRS_SAL"] = drfilter["YRS_SAL"];
                                dr["WRK_SAL"] = drfilter["WRK_SAL"];

                                // Every amount and retro column is zeroed first. A flag that is
                                // off, or a retro case that does not apply, then leaves 0 instead
                                // of a value from an earlier run.
                                dr["INS_EMPLOYEE_PERCENT"] = 0;
                                dr["INC_EMPLOYEE_MAX"] = 0;
                                dr["INC_EMPLOYER_MIN"] = 0;
                                dr["INC_EMPLOYEE_REAL"] = 0;
                                dr["INS_EMPLOYER"] = 0;
                                dr["INC_EMPLOYER_REAL"] = 0;
                                dr["INC_EMPLOYEE_MIN"] = 0;
                                dr["INS_EMPLOYER_PERCENT"] = 0;
                                dr["INC_EMPLOYER_MAX"] = 0;
                                dr["INC_EMPLOYEE_PERCENT"] = 0;
                                dr["INS_EMPLOYEE"] = 0;
                                dr["INC_EMPLOYER_PERCENT"] = 0;
                                dr["INC_EMPLOYEE_MIN_RETRO"] = 0;
                                dr["INS_EMPLOYER_PERCENT_RETRO"] = 0;
                                dr["INC_EMPLOYER_MAX_RETRO"] = 0;
                                dr["INS_EMPLOYER_RETRO"] = 0;
                                dr["INS_EMPLOYEE_PERCENT_RETRO"] = 0;
                                dr["INC_EMPLOYEE_MAX_RETRO"] = 0;
                                dr["INC_EMPLOYER_MIN_RETRO"] = 0;
                                dr["INS_EMPLOYEE_RETRO"] = 0;
                                dr["INS_TOTAL_RETRO"] = 0;

                                // Convert.ToDecimal throws on DBNull, so each of these three
                                // salary columns must hold a value for every eligible employee.
                                decimal basic_sal = Convert.ToDecimal(drfilter["BASIC_SALARY"]);
                                decimal yrs_sal = Convert.ToDecimal(drfilter["YRS_SAL"]);
                                decimal wrk_sal = Convert.ToDecimal(drfilter["WRK_SAL"]);

                                // Each flag adds one amount to the employee side and one to the
                                // employer side. IS_LABOR fills INS_EMPLOYEE_PERCENT (employee)
                                // and INC_EMPLOYEE_MIN (employer).
                                if (Convert.ToInt16(drfilter["IS_LABOR"]) == 1)
                                {
                                    if (drorganization != null)
                                    {
                                        // Each column stores an amount, salary times rate, rounded
                                        // by MathRoundDecimal with round_step. For example,
                                        // 5,000,000 × 0.08 stores 400,000 before rounding. With
                                        // the employee's own rates the base is always
                                        // BASIC_SALARY.
                                        dr["INS_EMPLOYEE_PERCENT"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INS_EMPLOYEE_PERCENT"]), round_step);
                                        dr["INC_EMPLOYEE_MIN"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INC_EMPLOYEE_MIN"]), round_step);
                                    }
                                    else
                                    {
                                        dr["INS_EMPLOYEE_PERCENT"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * ins_employee_percent, round_step);
                                        dr["INC_EMPLOYEE_MIN"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * inc_employee_min, round_step);
                                    }
                                }
                                // IS_YRS fills INC_EMPLOYEE_MAX (employee) and
                                // INS_EMPLOYER_PERCENT (employer). With fallback rates the base is
                                // YRS_SAL instead of BASIC_SALARY.
                                if (Convert.ToInt16(drfilter["IS_YRS"]) == 1)
                                {
                                    if (drorganization != null)
                                    {
                                        dr["INC_EMPLOYEE_MAX"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INC_EMPLOYEE_MAX"]), round_step);
                                        dr["INS_EMPLOYER_PERCENT"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INS_EMPLOYER_PERCENT"]), round_step);
                                    }
                                    else
                                    {
                                        dr["INC_EMPLOYEE_MAX"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(yrs_sal * inc_employee_max, round_step);
                                        dr["INS_EMPLOYER_PERCENT"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(yrs_sal * ins_employer_percent, round_step);
                                    }
                                }
                                // IS_VERY_DENGEROUS fills INC_EMPLOYER_MIN (employee) and
                                // INC_EMPLOYER_MAX (employer). With fallback rates the base is
                                // WRK_SAL.
                                if (Convert.ToInt16(drfilter["IS_VERY_DENGEROUS"]) == 1)
                                {
                                    if (drorganization != null)
                                    {
                                        dr["INC_EMPLOYER_MIN"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INC_EMPLOYER_MIN"]), round_step);
                                        dr["INC_EMPLOYER_MAX"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(basic_sal * Convert.ToDecimal(drorganization["INC_EMPLOYER_MAX"]), round_step);
                                    }
                                    else
                                    {
                                        dr["INC_EMPLOYER_MIN"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(wrk_sal * inc_employer_min, round_step);
                                        dr["INC_EMPLOYER_MAX"] = GARRERIA.Base.Utilities.Functions.MathRoundDecimal(wrk_sal * inc_employer_max, round_step);
                                    }
                                }

                                // The sums follow the pairing above. For example, with only
                                // IS_LABOR on, rates 0.08 and 0.175 on 5,000,000 give INS_EMPLOYEE
                                // 400,000, INS_EMPLOYER 875,000 and INS_TOTAL 1,275,000.
                                dr["INS_EMPLOYEE"] = Convert.ToDecimal(dr["INS_EMPLOYEE_PERCENT"]) + Convert.ToDecimal(dr["INC_EMPLOYEE_MAX"]) + Convert.ToDecimal(dr["INC_EMPLOYER_MIN"]);
                                dr["INS_EMPLOYER"] = Convert.ToDecimal(dr["INC_EMPLOYEE_MIN"]) + Convert.ToDecimal(dr["INS_EMPLOYER_PERCENT"]) + Convert.ToDecimal(dr["INC_EMPLOYER_MAX"]);
                                dr["INS_TOTAL"] = Convert.ToDecimal(dr["INS_EMPLOYER"]) + Convert.ToDecimal(dr["INS_EMPLOYEE"]);

                                // A row with no positive contribution gets EMPLOYEE_TYPE_ID 0,
                                // overwriting the value copied from the decision.
                                if (Convert.ToDecimal(dr["INS_EMPLOYER"]) + Convert.ToDecimal(dr["INS_EMPLOYEE"]) <= 0)
                                {
                                    dr["EMPLOYEE_TYPE_ID"] = 0;
                                }

                                // Retro applies only when INCRESE_TYPE falls in the month and year
                                // of _Day_End and DAY_BEG is in a different month. A DAY_BEG in
                                // the same month of an earlier year fails the month test and gets
                                // no retro.
                                if (Convert.ToDateTime(drfilter["INCRESE_TYPE"]).Month == _Day_End.Month &&
                                    Convert.ToDateTime(drfilter["INCRESE_TYPE"]).Year == _Day_End.Year &&
                                    Convert.ToDateTime(drfilter["DAY_BEG"]).Month != Convert.ToDateTime(drfilter["INCRESE_TYPE"]).Month)
                                {
                                    // y is the month gap from DAY_BEG to INCRESE_TYPE. For
                                    // example, DAY_BEG in month 11 and INCRESE_TYPE in month 2 of
                                    // the next year gives (2 − 11) + 12 × 1 = 3. If DAY_BEG is
                                    // later, y is negative.
                                    int y = (Convert.ToDateTime(drfilter["INCRESE_TYPE"]).Month - Convert.ToDateTime(drfilter["DAY_BEG"]).Month) + 12 * (Convert.ToDateTime(drfilter["INCRESE_TYPE"]).Year - Convert.ToDateTime(drfilter["DAY_BEG"]).Year);

                                    if (drfilter["DECISION_TYPE_ID"].ToString() == Si_Tran_Type.INCREASE ||
                                            drfilter["DECISION_TYPE_ID"].ToString() == Si_Tran_Type.REDUCTION)
                                    {
                                        // For an increase or reduction, each retro column is the
                                        // current monthly amount times y. For example, INS_TOTAL
                                        // 1,275,000 with y = 3 gives INS_TOTAL_RETRO 3,825,000.
                                        dr["INC_EMPLOYEE_MIN_RETRO"] = Convert.ToDecimal(dr["INC_EMPLOYEE_MIN"]) * y;
                                        dr["INS_EMPLOYER_PERCENT_RETRO"] = Convert.ToDecimal(dr["INS_EMPLOYER_PERCENT"]) * y;
                                        dr["INC_EMPLOYER_MAX_RETRO"] = Convert.ToDecimal(dr["INC_EMPLOYER_MAX"]) * y;
                                        dr["INS_EMPLOYER_RETRO"] = Convert.ToDecimal(dr["INS_EMPLOYER"]) * y;
                                        dr["INS_EMPLOYEE_PERCENT_RETRO"] = Convert.ToDecimal(dr["INS_EMPLOYEE_PERCENT"]) * y;
                                        dr["INC_EMPLOYEE_MAX_RETRO"] = Convert.ToDecimal(dr["INC_EMPLOYEE_MAX"]) * y;
                                        dr["INC_EMPLOYER_MIN_RETRO"] = Convert.ToDecimal(dr["INC_EMPLOYER_MIN"]) * y;
                                        dr["INS_EMPLOYEE_RETRO"] = Convert.ToDecimal(dr["INS_EMPLOYEE"]) * y;
                                        dr["INS_TOTAL_RETRO"] = Convert.ToDecimal(dr["INS_TOTAL"]) * y;

                                        // Retro values are computed before this zeroing. A
                                        // reduction then clears the current month and flips the
                                        // retro sign, so 3,825,000 becomes −3,825,000 and
                                        // INS_TOTAL becomes 0.
                                        if (drfilter["DECISION_TYPE_ID"].ToString() == Si_Tran_Type.REDUCTION)//Giảm tham gia
                                        {
                                            dr["INS_EMPLOYEE_PERCENT"] = 0;
                                            dr["INC_EMPLOYEE_MAX"] = 0;
                                            dr["INC_EMPLOYER_MIN"] = 0;
                                            dr["INC_EMPLOYEE_REAL"] = 0;
                                            dr["INS_EMPLOYER"] = 0;
                                            dr["INC_EMPLOYER_REAL"] = 0;
                                            dr["INC_EMPLOYEE_MIN"] = 0;
                                            dr["INS_EMPLOYER_PERCENT"] = 0;
                                            dr["INC_EMPLOYER_MAX"] = 0;
                                            dr["INC_EMPLOYEE_PERCENT"] = 0;
                                            dr["INS_EMPLOYEE"] = 0;
                                            dr["INC_EMPLOYER_PERCENT"] = 0;
                                            dr["INS_TOTAL"] = 0;
                                            dr["INC_EMPLOYEE_MIN_RETRO"] = -Convert.ToDecimal(dr["INC_EMPLOYEE_MIN_RETRO"]);
                                            dr["INS_EMPLOYER_PERCENT_RETRO"] = -Convert.ToDecimal(dr["INS_EMPLOYER_PERCENT_RETRO"]);
                                            dr["INC_EMPLOYER_MAX_RETRO"] = -Convert.ToDecimal(dr["INC_EMPLOYER_MAX_RETRO"]);
                                            dr["INS_EMPLOYER_RETRO"] = -Convert.ToDecimal(dr["INS_EMPLOYER_RETRO"]);
                                            dr["INS_EMPLOYEE_PERCENT_RETRO"] = -Convert.ToDecimal(dr["INS_EMPLOYEE_PERCENT_RETRO"]);
                                            dr["INC_EMPLOYEE_MAX_RETRO"] = -Convert.ToDecimal(dr["INC_EMPLOYEE_MAX_RETRO"]);
                                            dr["INC_EMPLOYER_MIN_RETRO"] = -Convert.ToDecimal(dr["INC_EMPLOYER_MIN_RETRO"]);
                                            dr["INS_EMPLOYEE_RETRO"] = -Convert.ToDecimal(dr["INS_EMPLOYEE_RETRO"]);
                                            dr["INS_TOTAL_RETRO"] = -Convert.ToDecimal(dr["INS_TOTAL_RETRO"]);
                                        }
                                    }
                                    else if (drfilter["DECISION_TYPE_ID"].ToString() == Si_Tran_Type.ADJ_INCREASE ||
                                            drfilter["DECISION_TYPE_ID"].ToString() == Si_Tran_Type.ADJ_REDUCTION)
                                    {
                                        // The saved row to compare against is the one whose
                                        // DAY_START is the first day of DAY_BEG's month. It is
                                        // found only if that earlier period was stored starting on
                                        // day 1.
                                        DateTime dtadj = Convert.ToDateTime(drfilter["DAY_BEG"]);
                                        dtadj = new DateTime(dtadj.Year, dtadj.Month, 1);

                                        // If no saved row, or more than one, is found, the retro
                                        // columns keep the zeros set above.
                                        DataRow drfilteradj = GetHrDecisionAdjust(dtadj, drfilter["EMPLOYEE_ID"].ToString());
                                        if (drfilteradj != null)
                                        {
                                            // For an adjustment, retro is the change in each
                                            // monthly amount times y. For example, a new INS_TOTAL
                                            // of 1,400,000 against a saved 1,275,000 with y = 2
                                            // gives 250,000.
                                            dr["INC_EMPLOYEE_MIN_RETRO"] = (Convert.ToDecimal(dr["INC_EMPLOYEE_MIN"]) - Convert.ToDecimal(drfilteradj["INC_EMPLOYEE_MIN"])) * y;
                                            dr["INS_EMPLOYER_PERCENT_RETRO"] = (Convert.ToDecimal(dr["INS_EMPLOYER_PERCENT"]) - Convert.ToDecimal(drfilteradj["INS_EMPLOYER_PERCENT"])) * y;
                                            dr["INC_EMPLOYER_MAX_RETRO"] = (Convert.ToDecimal(dr["INC_EMPLOYER_MAX"]) - Convert.ToDecimal(drfilteradj["INC_EMPLOYER_MAX"])) * y;
                                            dr["INS_EMPLOYER_RETRO"] = (Convert.ToDecimal(dr["INS_EMPLOYER"]) - Convert.ToDecimal(drfilteradj["INS_EMPLOYER"])) * y;
                                            dr["INS_EMPLOYEE_PERCENT_RETRO"] = (Convert.ToDecimal(dr["INS_EMPLOYEE_PERCENT"]) - Convert.ToDecimal(drfilteradj["INS_EMPLOYEE_PERCENT"])) * y;
                                            dr["INC_EMPLOYEE_MAX_RETRO"] = (Convert.ToDecimal(dr["INC_EMPLOYEE_MAX"]) - Convert.ToDecimal(drfilteradj["INC_EMPLOYEE_MAX"])) * y;
                                            dr["INC_EMPLOYER_MIN_RETRO"] = (Convert.ToDecimal(dr["INC_EMPLOYER_MIN"]) - Convert.ToDecimal(drfilteradj["INC_EMPLOYER_MIN"])) * y;
                                            dr["INS_EMPLOYEE_RETRO"] = (Convert.ToDecimal(dr["INS_EMPLOYEE"]) - Convert.ToDecimal(drfilteradj["INS_EMPLOYEE"])) * y;
                                            dr["INS_TOTAL_RETRO"] = (Convert.ToDecimal(dr["INS_TOTAL"]) - Convert.ToDecimal(drfilteradj["INS_TOTAL"])) * y;
                                        }
                                    }
                                }
                                dr.EndEdit();
                            }
                        }
                    }
                }

                // Only the web path saves here, and UpdateData re-checks the lock first. Otherwise
                // the recalculated rows stay in DataTable for the caller to save.
                if (GARRERIAMain.IsWeb == true)
                {
                    this.UpdateData();
                }
            }
            catch (GARRERIAException ex)
            {
                // The exception is reported through the background handler and not rethrown, so
                // the caller learns of it only through cal_status.
                cal_status = ex.ExceptionID;
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Reads a previously saved row for one employee and one exact period start. Duty uses it
        /// as the baseline for adjustment retro amounts.
        /// </summary>
        private DataRow GetHrDecisionAdjust(DateTime day_start, string employee_id)
        {
            // Parameter markers come from BuildParameterName, and the values are bound as
            // parameters, not concatenated into the SQL.
            string sql = "SELECT * FROM HR_INS_SALARY WHERE DAY_START = " + GARRERIAMain.BuildParameterName("DAY_START") + " AND EMPLOYEE_ID = " + GARRERIAMain.BuildParameterName("EMPLOYEE_ID");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "DAY_START", DbType.DateTime, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "HR_INS_SALARY");
            if (dt != null)
            {
                // Exactly one row is required. Zero or several matches return null, and Duty then
                // leaves the retro amounts at zero.
                if (dt.Rows.Count == 1)
                {
                    return dt.Rows[0];
                }
            }

            return null;
        }
    }
}
