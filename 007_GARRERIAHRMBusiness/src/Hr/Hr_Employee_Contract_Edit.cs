/*
 * Loads, defaults, checks and saves the contract rows of the hr_employee_contract table, then
 * writes audit notes and log entries for them. LoadData and LoadDataWeb fill the inherited DataSet
 * and DataTable through SQL. LoadData also sets dtserver, dtNextRecord and dtLastRecord, and
 * AddNew later reads those dates. CheckBusinessRules builds missing CONTRACT_PERIOD_DATE values
 * from a comma-separated template on the matching HR_CONTRACT_TYPE row, so LoadOtherDm or
 * Calculate_ContractPeriod must have put that table into the DataSet first. Both UpdateData
 * overloads stamp edited rows before the base class saves them. The static helpers query an
 * employee's latest contract date, duty rate and contract type straight from the database.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.HR
{    
    /// <summary>
    /// Bound to the table name hr_employee_contract through the base constructor. TableName,
    /// DataSet, DataTable, FieldCollection and GARRERIAMain all come from ObjectBase and are shared
    /// by every method here.
    /// </summary>
    public class Hr_Employee_Contract_Edit : GARRERIA.Base.Classes.ObjectBase
    {
        //declare variable
        private string employee_id = "";
        /// <summary>
        /// Server date taken by LoadData from GetShortDateTimeServer. It is the fallback result of
        /// GetDateTimeLastRecord and the starting value of dtNextRecord.
        /// </summary>
        public DateTime dtserver;
        /// <summary>
        /// Contract date proposed for the next row that AddNew creates. AddNew moves it one day
        /// forward after each row. GetDateTimeNextRecord can overwrite it with the day after the
        /// employee's latest period end.
        /// </summary>
        public DateTime dtNextRecord;
        public DateTime dtLastRecord;
        /// <summary>
        /// Used as contract_date by AddNew instead of the computed next date, but only while
        /// is_detail is true.
        /// </summary>
        private DateTime date_new_detail = default(System.DateTime);
        /// <summary>
        /// Picks which date AddNew uses: true takes date_new_detail, false asks
        /// GetDateTimeNextRecord.
        /// </summary>
        public bool is_detail = false;
        /// <summary>
        /// Both UpdateData overloads set this back to false once the base save returns.
        /// </summary>
        private bool m_is_save_salary = false;
        /// <summary>
        /// When true, CheckBusinessRules throws a GARRERIAException at the first sorted row whose
        /// CONTRACT_ID is empty.
        /// </summary>
        public bool check_businessRule = false;
        private string current_date = string.Empty;
        private string current_time = string.Empty;
        private DateTime server_time;
        /// <summary>
        /// Inclusive bounds used by LoadDataWeb for CONTRACT_DATE and CONTRACT_PERIOD_DATE. Set
        /// both before calling it, because a field that was never assigned stays DateTime.MinValue.
        /// </summary>
        public DateTime Start_Date;
        public DateTime End_Date;

        /// <summary>
        /// The constructor runs LoadData while employee_id is still empty, so the first load takes
        /// every contract row, limited only by the user's organization list.
        /// </summary>
        public Hr_Employee_Contract_Edit(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_employee_contract")
        {
            LoadData();

            LoadFields();
        }

        public DateTime DateNextRecord
        {
            get { return dtNextRecord; }
            set { dtNextRecord = value; }
        }

        public DateTime DateLastRecord
        {
            get { return dtLastRecord; }
            set { dtLastRecord = value; }
        }

        public DateTime DateNew_Detail
        {
            get { return date_new_detail; }
            set { date_new_detail = value; }
        }

        public bool Is_save_salary
        {
            get { return m_is_save_salary; }
            set { m_is_save_salary = value; }
        }

        /// <summary>
        /// Setting this does not reload data. GetDateTimeLastRecord, GetDateTimeNextRecord,
        /// Get_Contract_Period, AddNew and LoadNext/PreviousRecord all read it as the current
        /// employee.
        /// </summary>
        public string EMPLOYEE_ID
        {
            get
            {
                return this.employee_id;
            }
            set
            {
                this.employee_id = value;
            }
        }

        /// <summary>
        /// Registers the 16 editable columns with the field manager, each with the same DbType it
        /// is read as elsewhere in this class.
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt on every call, so calling LoadFields again replaces the fields
            // rather than adding duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.String, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_DATE", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_ID", DbType.String, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REPRESENTATIVE", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POSITION", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_POSITION_ID_OLD", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_POSITION_ID", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE_ID_OLD", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TITLE_ID", DbType.String, true));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PLACE_ID_OLD", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_PLACE_ID", DbType.String, true));
            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_OFFICIAL", DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_OFFICIAL_OLD", DbType.Int16, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_PERIOD", DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CONTRACT_PERIOD_DATE", DbType.DateTime, true));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, true));
            
            // A comma-separated column list handed to the base class next to FieldCollection. It
            // names the key and the audit columns that this class fills itself.
            this.ExcludedFieldList = "hr_employee_contract_id,modified_date,modified_userid,status";
        }

        /// <summary>
        /// Runs the base checks first. Then it walks the rows in CONTRACT_DATE order, fills empty
        /// CONTRACT_PERIOD_DATE values from the contract type's template, optionally requires
        /// CONTRACT_ID, and finally calls CheckEmployeeNow to log the changes. An exception at any
        /// step stops the rest, including the logging.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (this.DataTable.Rows.Count > 0)
            {
                this.server_time = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);

                // Starts at 12 and is replaced by the DEFAULT_EXPIRED_CONTRACT system variable
                // each time a template token parses to zero.
                int intNgayMacDinh = 12;

                int intSoNgay;

                //1. Tính lại ngày hết hạn của hợp đồng
                DataTable.DefaultView.Sort = "CONTRACT_DATE";

                // The view is sorted by CONTRACT_DATE ascending, so count starts at Count and
                // drops by 1 per row: with 3 rows ROW_COUNT yields 3, 2, 1 for rows 0, 1, 2.
                int count = DataTable.DefaultView.Count + 1;

                int j = 0;

                // The loop walks view positions, not DataTable.Rows, so row order follows the
                // sort. Writing CONTRACT_PERIOD_DATE does not change the sort key, so positions
                // stay stable during the loop.
                while (j < DataTable.DefaultView.Count)
                {
                    // Decremented before the row is handled, so the first row already sees Count,
                    // not Count + 1.
                    count -= 1;
                    // Only rows with no period date are filled. A DBNull value prints as an empty
                    // string, so existing values are never rebuilt.
                    if (DataTable.DefaultView[j]["CONTRACT_PERIOD_DATE"].ToString() == string.Empty)
                    {
                        string s = string.Empty;

                        // Rows.Find needs HR_CONTRACT_TYPE in the DataSet with a primary key
                        // defined on it. The lookup key is the row's CONTRACT_ID. If no type
                        // matches, s stays empty and the row is left alone.
                        DataRow row = DataSet.Tables["HR_CONTRACT_TYPE"].Rows.Find(DataTable.DefaultView[j]["CONTRACT_ID"].ToString());

                        if (row != null)
                        {
                            // The template is stored in the contract type's own
                            // CONTRACT_PERIOD_DATE column. Each comma-separated token adds one
                            // piece to s, left to right.
                            string strCount = row["CONTRACT_PERIOD_DATE"].ToString();

                            if (strCount != string.Empty)
                            {
                                string[] range = strCount.Split(new char[] { ',' });

                                for (int i = 0; i < range.Length; i++)
                                {
                                    // Numeric tokens: zero means "format the default value with
                                    // this token as the format string", and any other number is
                                    // copied as written. With DEFAULT_EXPIRED_CONTRACT = 5, the
                                    // token "00" parses to 0 and adds "05", while the token "7"
                                    // adds "7".
                                    if (Int32.TryParse(range[i], out intSoNgay))
                                    {
                                        if (intSoNgay == 0)
                                        {
                                            intNgayMacDinh = Convert.ToInt32(GARRERIA.Base.Utilities.Functions.GetSysVar("DEFAULT_EXPIRED_CONTRACT", (GARRERIAMainBase)this.GARRERIAMain));

                                            s += intNgayMacDinh.ToString(range[i]);
                                        }
                                        else
                                            s += range[i];
                                    }
                                    else
                                    {
                                        // Date tokens are matched without regard to case. They
                                        // read the row's CONTRACT_DATE: YY adds the last two year
                                        // digits, YYYY the full year, MM and DD the zero-padded
                                        // month and day.
                                        if (range[i].ToUpper() == "YY")
                                        {
                                            s += Convert.ToDateTime(DataTable.DefaultView[j]["CONTRACT_DATE"]).Year.ToString().Substring(
                                                Convert.ToDateTime(DataTable.DefaultView[j]["CONTRACT_DATE"]).Year.ToString().Length - 2);
                                        }
                                        else if (range[i].ToUpper() == "YYYY")
                                        {
                                            s += Convert.ToDateTime(DataTable.DefaultView[j]["CONTRACT_DATE"]).Year.ToString();
                                        }
                                        else if (range[i].ToUpper() == "MM")
                                        {
                                            s += Convert.ToDateTime(DataTable.DefaultView[j]["CONTRACT_DATE"]).Month.ToString("00");
                                        }
                                        else if (range[i].ToUpper() == "DD")
                                        {
                                            s += Convert.ToDateTime(DataTable.DefaultView[j]["CONTRACT_DATE"]).Day.ToString("00");
                                        }
                                        else if (range[i].ToUpper() == "EMPLOYEE_ID")
                                        {
                                            s += DataTable.DefaultView[j]["EMPLOYEE_ID"].ToString();
                                        }
                                        else if (range[i].ToUpper() == "CONTRACT_ID")
                                        {
                                            s += DataTable.DefaultView[j]["CONTRACT_ID"].ToString();
                                        }
                                        else if (range[i].ToUpper().StartsWith("FUNC:"))
                                        {
                                            // Tinh toan dong cho cap nhat
                                            try
                                            {
                                                string kk = range[i].Replace("FUNC:", "");

                                                s += this.Get_Contract_Period(DataTable.DefaultView[j]["CONTRACT_ID"].ToString(),
                                                    DataTable.DefaultView[j]["PR_KEY"].ToString()).ToString(kk);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Out of format: " + strCount);
                                            }
                                        }
                                        else if (range[i].ToUpper().StartsWith("ROW_COUNT:"))
                                        {
                                            // Tinh toan dong cho cap nhat
                                            try
                                            {
                                                string kk = range[i].Replace("ROW_COUNT:", "");

                                                s += count.ToString(kk);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Out of format: " + strCount);
                                            }
                                        }
                                        else
                                        {
                                            s += range[i];
                                        }
                                    }
                                }
                            }
                        }

                        //neu cap nhat thi tinh toan va cap nhat lai
                        if (s != string.Empty)
                        {
                            // The built text is written into the DateTime-typed column, so the
                            // column decides whether the text is accepted. EndEdit commits it on
                            // the row.
                            DataTable.DefaultView[j]["CONTRACT_PERIOD_DATE"] = s;
                            DataTable.DefaultView[j].EndEdit();
                        }
                    }

                    // The CONTRACT_ID check runs after the template step, on every sorted row,
                    // including rows that already had a period date.
                    if (check_businessRule)
                    {
                        if (DataTable.DefaultView[j]["CONTRACT_ID"].ToString() == string.Empty)
                        {
                            throw new GARRERIAException(null, "Empty value field ", TableName, "CONTRACT_ID", 1);
                        }
                    }
                    j++;
                }
            }

            // Runs even when the table has no rows, in which case it does nothing.
            CheckEmployeeNow();
        }

        /// <summary>
        /// Returns the 1-based ordinal of a contract among the employee's saved contracts of the
        /// same type, not counting the row with the given PR_KEY. Rows that are only in the
        /// DataTable and not yet saved are not counted.
        /// </summary>
        private int Get_Contract_Period(string contract_id, string pr_key)
        {
            // The SQL already adds 1 to COUNT(*), so an employee with no other contract of this
            // type gets 1. A null or DBNull result also gives 1.
            string strSql = @"SELECT COUNT(*)+1
								FROM HR_EMPLOYEE_CONTRACT
								WHERE UPPER(EMPLOYEE_ID) = " + this.GARRERIAMain.BuildParameterName("EMPLOYEE_ID") + @"
                                    AND UPPER(CONTRACT_ID) = " + this.GARRERIAMain.BuildParameterName("CONTRACT_ID") + @"
                                    AND PR_KEY <> " + this.GARRERIAMain.BuildParameterName("PR_KEY");

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            // Filters on this instance's employee_id field, not the EMPLOYEE_ID of the row being
            // numbered in CheckBusinessRules.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, this.employee_id);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "CONTRACT_ID", DbType.String, contract_id);

            this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.String, pr_key);

            object result = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);

            if (result != null)
            {
                // The count is converted through Int16 and then widened to the int return type.
                if (result != DBNull.Value)
                    return Convert.ToInt16(result);

            }
            return 1;
        }

        #region Override properties

        /// <summary>
        /// Sets one of two permission fields, chosen by the IsCheckSecurityNew flag on
        /// GARRERIAMain.
        /// </summary>
        public override void SetRole()
        {
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_CONTRACT;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_CONTRACT;
            }
        }

        /// <summary>
        /// When NoDanhmuc is false, adds the lookup tables to the DataSet, but only those not
        /// already present by name, so calling this again does not reload anything.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    // Adds a copy of the shared organization table, so changes made here leave
                    // GARRERIAMain's table untouched.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf("HR_CONTRACT_TYPE") < 0)
                {
                    // The returned table is not kept. Later code finds it by name in DataSet, for
                    // example CheckBusinessRules and Calculate_ContractPeriod.
                    DataTable contract_type_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                       this.DataSet, "HR_CONTRACT_TYPE", string.Empty);
                }
                if (this.DataSet.Tables.IndexOf("HR_WORK_PLACE") < 0)
                {
                    DataTable work_place_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                    this.DataSet, "HR_WORK_PLACE", string.Empty);
                }
                if (this.DataSet.Tables.IndexOf("HR_JOB_POSITION") < 0)
                {
                    DataTable job_position_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                    this.DataSet, "HR_JOB_POSITION", string.Empty);
                }
                if (this.DataSet.Tables.IndexOf("HR_JOB_TITLE") < 0)
                {
                    DataTable job_title_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                    this.DataSet, "HR_JOB_TITLE", string.Empty);
                }

            }
        }

        /// <summary>
        /// Reloads the four HR lookup tables whether or not they are present and ignores NoDanhmuc.
        /// PR_ORGANIZATION is not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable contract_type_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                        this.DataSet, "HR_CONTRACT_TYPE", string.Empty);

            DataTable work_place_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                        this.DataSet, "HR_WORK_PLACE", string.Empty);

            DataTable job_position_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
            this.DataSet, "HR_JOB_POSITION", string.Empty);

            DataTable job_title_dt = this.GARRERIAMain.TableManager.LoadTableByFilter(
                        this.DataSet, "HR_JOB_TITLE", string.Empty);
        }

        /// <summary>
        /// Ham nap du lieu cho dieu kien duyet
        /// </summary>
        public override void LoadData()
        {
            // The branch depends on employee_id. Empty loads all rows, newest CONTRACT_DATE first.
            // "new" (any case) loads rows whose EMPLOYEE_ID equals
            // Hr_Default_Values.GetEmployee_Status_Default. Any other value loads all rows with no
            // ORDER BY and no employee filter. Every branch adds the organization filter when the
            // user has organizations, and every branch ends by resetting dtNextRecord and
            // dtLastRecord.
            this.dtserver = Functions.GetShortDateTimeServer(this.GARRERIAMain);

            string strSql = string.Empty;
            DbCommand cmd = null;

            if (this.employee_id == string.Empty)
            {
                strSql = "SELECT * FROM " + this.TableName;

                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    // PopulateString turns the user's organization list into the text of the IN
                    // clause.
                    strSql += " WHERE PR_ORGANIZATION_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
                strSql += " ORDER BY CONTRACT_DATE DESC";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // DataTable.Clear drops every row, including unsaved edits, before the new result
                // is loaded under the same table name.
                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];

            }
            else if (this.employee_id.ToLower() == "new")
            {
                strSql = "SELECT * FROM " + this.TableName
                            + " WHERE EMPLOYEE_ID = " + this.GARRERIAMain.BuildParameterName("EMPLOYEE_ID");

                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    strSql += " AND PR_ORGANIZATION_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
                strSql += " ORDER BY CONTRACT_DATE DESC";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                // The value bound to EMPLOYEE_ID comes from GetEmployee_Status_Default, not from
                // the employee_id field.
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String,
                    Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));//ve lai la dang lam viec


                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // Unlike the other two branches there is no ORDER BY here. GetDateTimeLastRecord's
                // "first matching row" is then whichever row the database returns first.
                strSql = "SELECT * FROM " + this.TableName;

                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
                {
                    strSql += " WHERE PR_ORGANIZATION_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                }

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

                if (this.DataTable != null)
                {
                    this.DataTable.Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            this.dtNextRecord = this.dtserver;

            // Must run after DataTable is assigned, because GetDateTimeLastRecord scans its rows.
            this.dtLastRecord = this.GetDateTimeLastRecord();
        }

        /// <summary>
        /// Ham nap du lieu cho web
        /// </summary>
        public void LoadDataWeb()
        {
            // Loads joined contract rows for web use. Both CONTRACT_DATE and CONTRACT_PERIOD_DATE
            // must fall inside Start_Date..End_Date. Rows with no CONTRACT_PERIOD_DATE are left
            // out, because BETWEEN on NULL is never true.
            string strSql = string.Empty;
            DbCommand cmd = null;

            // The date range is written into the SQL as literal text from Functions.ParseDate
            // instead of parameters.
            string[] strBuffer = new string[] {
                "SELECT a.hr_employee_contract_id, a.modified_date, a.modified_userid, a.status, a.employee_id, a.contract_id"
                    + ", a.contract_date, a.is_official, a.is_official_old,"
                    + " a.job_title_id, a.job_title_id_old, a.job_position_id, a.job_position_id_old, a.position, a.work_place_id, a.work_place_id_old,"
                    + " a.contract_period, a.contract_period_date, a.representative, a.note,"
                    + " b.employee_name, b.employee_join_date, b.employee_resign_date,"
                    + " c.hr_department_name, c.hr_department_id,"
                    + " d.job_title_name,"
                    + " e.job_position_name, e.is_lam_dung_nghiep_vu,"
                    + " f.contract_type_name, f.is_official up, f.is_official uoff, f.inactive, f.norder unorder,"
                    + " g.work_place_name"
                    + " FROM HR_EMPLOYEE_CONTRACT a"
                    + " LEFT JOIN HR_EMPLOYEE_INFORMATION b ON a.employee_id = b.employee_id"
                    + " LEFT JOIN HR_DEPARTMENT c ON b.hr_department_id = c.hr_department_id"
                    + " LEFT JOIN HR_JOB_TITLE d ON a.job_title_id = d.job_title_id"
                    + " LEFT JOIN HR_JOB_POSITION e ON a.job_position_id = e.job_position_id"
                    + " LEFT JOIN HR_CONTRACT_TYPE f ON a.contract_id = f.contract_type_id"
                    + " LEFT JOIN HR_WORK_PLACE g ON a.work_place_id = g.work_place_id"
                    + " WHERE (a.CONTRACT_DATE BETWEEN '",
                Functions.ParseDate(Start_Date),
                "' AND '",
                Functions.ParseDate(End_Date),
                "') AND (a.CONTRACT_PERIOD_DATE BETWEEN '",
                Functions.ParseDate(Start_Date),
                "' AND '",
                Functions.ParseDate(End_Date),
                "')"
            };

            strSql = string.Concat(strBuffer);

            // This filter is on the department alias c. When the user has organizations, contracts
            // whose employee has no department row get NULL there and are excluded.
            if (this.GARRERIAMain.UserInfo.ListPrOrganizationID.Length > 0)
            {
                strSql += " AND c.PR_ORGANIZATION_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
            }

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            // The joined result replaces this.DataTable, so the extra columns from b through g sit
            // next to the contract columns.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// The always-false WHERE returns the table's columns with no rows, giving an empty table
        /// ready for AddNew. Lookup tables are then loaded through LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "SELECT * FROM " + this.TableName + " WHERE 1=2";
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        /// <summary>
        /// Ham nap du lieu theo khoa chinh
        /// </summary>
        /// <param name="idvalue"></param>
        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }

        #endregion

        /// <summary>
        /// Returns the CONTRACT_DATE of the first non-deleted row, in table order, whose
        /// EMPLOYEE_ID equals EMPLOYEE_ID. After the ordered LoadData branches this is the latest
        /// contract. A matching row with a null date, or no match at all, returns dtserver.
        /// </summary>
        public DateTime GetDateTimeLastRecord()
        {
            foreach (DataRow loadrow in this.DataTable.Rows)
            {
                //kiem tra neu trang thai bi delete thi bo qua
                if (loadrow.RowState != DataRowState.Deleted)
                {
                    if (loadrow["EMPLOYEE_ID"].ToString() == this.EMPLOYEE_ID)
                    {
                        if (loadrow["contract_date"] != null)
                        {
                            if (loadrow["contract_date"] != DBNull.Value)
                                return Convert.ToDateTime(loadrow["contract_date"]);
                        }
                        return this.dtserver;
                    }
                }
            }
            //Gan gia tri mac dinh cho bien ngay lam viec cuoi cung
            return this.dtserver;
        }

        /// <summary>
        /// Returns the day after the latest CONTRACT_PERIOD_DATE among the employee's rows. If no
        /// matching row has a period date, it falls back to dtNextRecord. The starting value
        /// doubles as a "nothing found" marker, because every later value is compared with it.
        /// </summary>
        public DateTime GetDateTimeNextRecord(string pr_key)
        {
            DateTime next_date = new DateTime(1900, 1, 1);

            DateTime current_date = next_date;

            string current_pr_key = string.Empty;

            foreach (DataRow currentrow in this.DataTable.Rows)
            {
                if (currentrow.RowState != DataRowState.Deleted)
                {
                    // Because && binds tighter than ||, non-Added rows always qualify. Added rows
                    // qualify only when pr_key is non-empty and differs. Passing a new row's own
                    // pr_key therefore keeps that row out of the scan.
                    if (pr_key != string.Empty && currentrow["pr_key"].ToString().ToUpper() != pr_key.ToUpper()
                        || currentrow.RowState != DataRowState.Added)
                    {
                        if (currentrow["EMPLOYEE_ID"].ToString() == this.EMPLOYEE_ID)
                        {
                            // Holds EMPLOYEE_ID only as a marker that at least one matching row
                            // has been seen.
                            current_pr_key = this.EMPLOYEE_ID;

                            if (currentrow["CONTRACT_PERIOD_DATE"] != null)
                            {
                                if (currentrow["CONTRACT_PERIOD_DATE"] != DBNull.Value)
                                {
                                    if (next_date.CompareTo(Convert.ToDateTime(currentrow["CONTRACT_PERIOD_DATE"])) < 0)
                                    {
                                        // Keeps the maximum. If the employee's periods end on days
                                        // X and Y, with Y later, the result is Y + 1 whatever the
                                        // row order, because each later end date pushes next_date
                                        // past it.
                                        next_date = Convert.ToDateTime(currentrow["CONTRACT_PERIOD_DATE"]).AddDays(1);
                                    }
                                }
                            }
                        }
                        else if (current_pr_key == this.EMPLOYEE_ID)
                        {
                            if (next_date.CompareTo(current_date) != 0)
                            {
                                // Only this early return stores the result into dtNextRecord. The
                                // return at the end of the method leaves the field unchanged.
                                this.dtNextRecord = next_date;
                                return next_date;
                            }
                            else
                            {
                                return this.dtNextRecord;
                            }
                        }
                    }
                }
            }

            if (next_date.CompareTo(current_date) != 0) return next_date;

            return this.dtNextRecord;
        }

        /// <summary>
        /// Fills a new row with the employee, a proposed contract date, the default contract type,
        /// a zero duty rate and a computed period end. It then moves dtNextRecord one day ahead for
        /// the next call.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();

            this.current_date = this.GARRERIAMain.SystemVars["CURRENT_DATE"].ToString();

            this.server_time = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);

            this.current_time = this.GARRERIAMain.SystemVars["CURRENT_TIME"].ToString();

            row["employee_id"] = this.EMPLOYEE_ID;
            try
            {
                if (this.is_detail)
                {
                    row["contract_date"] = this.date_new_detail;
                    this.dtNextRecord = date_new_detail;
                }
                else
                {
                    // The new row's own pr_key is passed so that GetDateTimeNextRecord skips it.
                    this.dtNextRecord = this.GetDateTimeNextRecord(row["pr_key"].ToString());
                    row["contract_date"] = this.dtNextRecord;
                }
            }
            catch
            {
                // Any failure while choosing the date falls back to the previous next date plus
                // one day.
                this.dtNextRecord = this.dtNextRecord.AddDays(1);
                row["contract_date"] = this.dtNextRecord;
            }

            string strIsOfficial = Hr_Default_Values.GetEmployee_Contract_Default(this.GARRERIAMain);
            
            row["contract_id"] = strIsOfficial;

            // Stored as 0, which GetDutyRate returns as 0. Its fallback of 1 applies only when no
            // row or a null value is found.
            row["duty_rate"] = 0;

            // Must come after contract_date and contract_id are set, because
            // Calculate_ContractPeriod reads both to fill contract_period and
            // CONTRACT_PERIOD_DATE.
            this.Calculate_ContractPeriod(row);

            row.EndEdit();

            this.dtNextRecord = this.dtNextRecord.AddDays(1);


            return row;

        }

        /// <summary>
        /// Before the base save, removes the time part from contract dates and stamps modified_date
        /// and note on edited rows. Afterwards it resets m_is_save_salary and passes the affected
        /// employees to Hr_Employee_Infor.Update_EmployeeNow.
        /// </summary>
        public override void UpdateData()
        {
            // Collects the EMPLOYEE_ID of every Added or Modified row as comma-separated text,
            // keeping duplicates: two edited rows of E01 give "E01,E01". If only deletions
            // happened, it stays empty.
            string actual_contract_period_date = string.Empty;

            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState == DataRowState.Added
                        || row.RowState == DataRowState.Modified)
                    {
                        if (actual_contract_period_date == string.Empty)
                        {
                            actual_contract_period_date = row["EMPLOYEE_ID"].ToString();
                        }
                        else
                        {
                            actual_contract_period_date += "," + row["EMPLOYEE_ID"].ToString();
                        }
                    }

                    // Convert.ToDateTime throws InvalidCastException on DBNull, so every
                    // non-deleted row needs a CONTRACT_DATE to be saved.
                    DateTime d1 = Convert.ToDateTime(row["CONTRACT_DATE"]);

                    d1 = d1.Date;

                    // Writing to an Unchanged row makes it Modified. For example, an original time
                    // of 10:30 becomes midnight, but contract_id and the date part still match the
                    // Original values, so the row skips the stamp below and is saved with only the
                    // date truncated.
                    if (d1.CompareTo(Convert.ToDateTime(row["CONTRACT_DATE"])) != 0)
                    {
                        row["CONTRACT_DATE"] = d1.Date;

                        row.EndEdit();
                    }

                    if (row.RowState == DataRowState.Modified)
                    {
                        // Rows whose contract_id and date are unchanged skip the stamp even when
                        // other columns, such as POSITION, were edited. The base save still writes
                        // those edits.
                        if (row["contract_id"].ToString() == row["contract_id", DataRowVersion.Original].ToString())
                        {
                            DateTime d2 = Convert.ToDateTime(row["CONTRACT_DATE", DataRowVersion.Original]);

                            if (d1.CompareTo(d2.Date) == 0)
                            {
                                continue;
                            }
                        }

                        row["modified_date"] = DateTime.Now;

                        // The note becomes UserID, "From:", ClientIP, "From:", ClientMachineName
                        // joined with no spaces, replacing whatever note the row held.
                        string[] strSuaContractType = new string[]{
                            GARRERIAMain.UserInfo.UserID, "From:", GARRERIAMain.UserInfo.ClientIP, "From:", GARRERIAMain.UserInfo.ClientMachineName
                        };

                        string description = string.Concat(strSuaContractType);

                        // Truncated to 2000 characters.
                        row["note"] = description.Length > 2000 ? description.Substring(0, 2000) : description;

                        row.EndEdit();
                    }
                }
            }

            base.UpdateData();

            this.m_is_save_salary = false;

            // Runs after the base save with the employee list built above, which may be an empty
            // string.
            Hr_Employee_Infor.Update_EmployeeNow(
                this.GARRERIAMain,
                actual_contract_period_date,
                false,
                false);
        }

        /// <summary>
        /// Same date truncation as the other overload, but this one stamps the note only when
        /// contract_id changed, so a date change alone is not stamped. It does not call
        /// Update_EmployeeNow.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    //BO SUNG THOI THUC HIEN HOP DONG PHAI BANG NGAY BAT DAU
                    DateTime d1 = Convert.ToDateTime(row["CONTRACT_DATE"]);

                    d1 = d1.Date;

                    if (d1.CompareTo(Convert.ToDateTime(row["CONTRACT_DATE"])) != 0)
                    {
                        row["CONTRACT_DATE"] = d1.Date;

                        row.EndEdit();
                    }

                    if (row.RowState == DataRowState.Modified)
                    {
                        if (row["contract_id"].ToString() != row["contract_id", DataRowVersion.Original].ToString())
                        {
                            row["modified_date"] = DateTime.Now;

                            string[] strSuaContractType = new string[]{
                                GARRERIAMain.UserInfo.UserID, "From:", GARRERIAMain.UserInfo.ClientIP, "From:", GARRERIAMain.UserInfo.ClientMachineName
                            };

                            string description = string.Concat(strSuaContractType);

                            row["note"] = description.Length > 2000 ? description.Substring(0, 2000) : description;
                            
                            row.EndEdit();
                        }
                    }
                }
            }
            base.UpdateData(ds, transaction);
            this.m_is_save_salary = false;
        }

        /// <summary>
        /// Writes one log entry per row. Rows accepted by IsValidRow log ADD when Added and EDIT
        /// with current values when Modified; Unchanged rows log nothing. Rows rejected by
        /// IsValidRow log DELETE with their Original values.
        /// </summary>
        private void CheckEmployeeNow()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (this.IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain,
                                                ActionType.ADD,
                                                string.Concat(new string[]{
                                                this.TableName,
                                                "PR_KEY:",
                                                row["PR_KEY"].ToString(),
                                                "EMPLOYEE_ID:",
                                                row["EMPLOYEE_ID"].ToString(),
                                                "JOB_TITLE_ID:",
                                                row["JOB_TITLE_ID"].ToString(),
                                                "CONTRACT_DATE:",
                                                row["CONTRACT_DATE"].ToString()
                                                }),
                                                false);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            Logging.Log(this.GARRERIAMain,
                                                ActionType.EDIT,
                                                string.Concat(new string[]{
                                                this.TableName,
                                                "PR_KEY:",
                                                row["PR_KEY", DataRowVersion.Current].ToString(),
                                                "EMPLOYEE_ID:",
                                                row["EMPLOYEE_ID", DataRowVersion.Current].ToString(),
                                                "CONTRACT_ID:",
                                                row["CONTRACT_ID", DataRowVersion.Current].ToString(),
                                                "CONTRACT_DATE:",
                                                row["CONTRACT_DATE", DataRowVersion.Current].ToString().Substring(0, 10),
                                                "POSITION:",
                                                row["POSITION", DataRowVersion.Current].ToString(),
                                                "CONTRACT_PERIOD_DATE:",
                                                row["CONTRACT_PERIOD_DATE", DataRowVersion.Current].ToString(),
                                                "DUTY_RATE:",
                                                row["DUTY_RATE", DataRowVersion.Current].ToString(),
                                                "JOB_TITLE_ID:",
                                                row["JOB_TITLE_ID", DataRowVersion.Current].ToString(),
                                                "JOB_POSITION_ID:",
                                                row["JOB_POSITION_ID", DataRowVersion.Current].ToString(),
                                                "WORK_PLACE_ID:",
                                                row["WORK_PLACE_ID", DataRowVersion.Current].ToString(),
                                                "IS_OFFICIAL:",
                                                row["IS_OFFICIAL", DataRowVersion.Current].ToString()
                                                }),
                                                false);

                        }
                    }
                    else
                    {
                        Logging.Log(this.GARRERIAMain,
                                            ActionType.DELETE,
                                            string.Concat(new string[]{
                                            this.TableName,
                                            "PR_KEY:",
                                            row["PR_KEY", DataRowVersion.Original].ToString(),
                                            "EMPLOYEE_ID:",
                                            row["EMPLOYEE_ID", DataRowVersion.Original].ToString(),
                                            "CONTRACT_ID:",
                                            row["CONTRACT_ID", DataRowVersion.Original].ToString(),
                                            "CONTRACT_DATE:",
                                            row["CONTRACT_DATE", DataRowVersion.Original].ToString().Substring(0, 10),
                                            "POSITION:",
                                            row["POSITION", DataRowVersion.Original].ToString(),
                                            "CONTRACT_PERIOD_DATE:",
                                            row["CONTRACT_PERIOD_DATE", DataRowVersion.Original].ToString(),
                                            "DUTY_RATE:",
                                            row["DUTY_RATE", DataRowVersion.Original].ToString(),
                                            "JOB_TITLE_ID:",
                                            row["JOB_TITLE_ID", DataRowVersion.Original].ToString(),
                                            "JOB_POSITION_ID:",
                                            row["JOB_POSITION_ID", DataRowVersion.Original].ToString(),
                                            "WORK_PLACE_ID:",
                                            row["WORK_PLACE_ID", DataRowVersion.Original].ToString(),
                                            "IS_OFFICIAL:",
                                            row["IS_OFFICIAL", DataRowVersion.Original].ToString()
                                            }),
                                            false);
                    }
                }
            }
        }

        /// <summary>
        /// The condition is built as literal SQL text. Single quotes in the ID are doubled and a
        /// null ID becomes an empty string. The same condition is set before each base navigation
        /// call.
        /// </summary>
        public override void LoadNextRecord()
        {
            base.Condittion = "EMPLOYEE_ID = '" + (this.employee_id ?? string.Empty).Replace("'", "''") + "'";
            base.LoadNextRecord();
        }

        public override void LoadPreviousRecord()
        {
            base.Condittion = "EMPLOYEE_ID = '" + (this.employee_id ?? string.Empty).Replace("'", "''") + "'";
            base.LoadPreviousRecord();
        }

        #region  De Custom

        /// <summary>
        /// Returns the CONTRACT_DATE of the employee's latest contract by date, or today when there
        /// is none. A null CONTRACT_DATE on that row makes Convert.ToDateTime throw.
        /// </summary>
        public static void GetStart_Date(GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            start_date = DateTime.Today;

            string strSql = "SELECT * FROM HR_EMPLOYEE_CONTRACT WHERE EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                + " ORDER BY contract_date DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "HR_EMPLOYEE_CONTRACT");

            if (dt.Rows.Count > 0)
            {
                start_date = Convert.ToDateTime(dt.Rows[0]["CONTRACT_DATE"]);
            }
        }

        /// <summary>
        /// Same query as GetStart_Date. Returns true whenever any contract row exists, without
        /// reading the contract type.
        /// </summary>
        public static bool GetStart_Date_IS_OFFICIAL(GARRERIAMain ftsmain, string employee_id, out DateTime start_date)
        {
            start_date = DateTime.Today;

            string strSql = "SELECT * FROM HR_EMPLOYEE_CONTRACT WHERE EMPLOYEE_ID = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                + " ORDER BY contract_date DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "HR_EMPLOYEE_CONTRACT");

            if (dt.Rows.Count > 0)
            {
                start_date = Convert.ToDateTime(dt.Rows[0]["CONTRACT_DATE"]);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the employee's latest contract on or before effectivedate and looks up its type.
        /// start_date and duty_rate come from that contract whenever the type row exists. The
        /// return value is true only when the type's is_official is 1. With no contract or no type
        /// row, the outputs stay today and 1 and the result is false.
        /// </summary>
        public static bool GetStart_Date_IS_OFFICIAL(GARRERIAMain ftsmain, string employee_id, DateTime effectivedate, out DateTime start_date, out decimal duty_rate)
        {
            start_date = DateTime.Today;
            duty_rate = 1;

            string[] strBuffer = new string[] {
                "SELECT contract_date, contract_id, duty_rate FROM hr_employee_contract WHERE EMPLOYEE_ID = ",

                ftsmain.BuildParameterName("EMPLOYEE_ID"),

                " AND CONTRACT_DATE <= ",

                ftsmain.BuildParameterName("CONTRACT_DATE"),

                " ORDER BY CONTRACT_DATE DESC",
                };

            string strSql = string.Concat(strBuffer);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);

            ftsmain.DbMain.AddInParameter(cmd, "CONTRACT_DATE", DbType.Date, effectivedate);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "HR_EMPLOYEE_CONTRACT");

            if (dt.Rows.Count > 0)
            {
                // Holds the contract_id of the latest row and is used as the contract_type_id key.
                string key_contract_date = dt.Rows[0]["contract_id"].ToString();

                strSql = "SELECT * FROM hr_contract_type WHERE contract_type_id = " + ftsmain.BuildParameterName("CONTRACT_ID");

                cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

                ftsmain.DbMain.AddInParameter(cmd, "CONTRACT_ID", DbType.String, key_contract_date);

                DataTable contract_type = ftsmain.DbMain.LoadDataTable(cmd, "HR_CONTRACT_TYPE");

                if (contract_type.Rows.Count > 0)
                {
                    if (Convert.ToInt16(contract_type.Rows[0]["is_official"]) == 1)
                    {
                        start_date = Convert.ToDateTime(dt.Rows[0]["contract_date"]);
                        // Convert.ToDecimal throws on a DBNull duty_rate, so a null rate on the
                        // latest contract stops the call.
                        duty_rate = Convert.ToDecimal(dt.Rows[0]["duty_rate"]);
                        return true;
                    }
                    start_date = Convert.ToDateTime(dt.Rows[0]["contract_date"]);
                    duty_rate = Convert.ToDecimal(dt.Rows[0]["duty_rate"]);
                    return false;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// ExecuteScalar reads duty_rate from the first row, which is the latest contract on or
        /// before effectivedate. No row, or a null rate on that row, returns 1; earlier contracts
        /// are not consulted.
        /// </summary>
        public static decimal GetDutyRate(GARRERIAMain ftsmain, string employee_id, DateTime effectivedate)
        {
            string[] strBuffer = new string[] {
                "SELECT duty_rate FROM hr_employee_contract WHERE EMPLOYEE_ID = ",

                ftsmain.BuildParameterName("EMPLOYEE_ID"),

                " AND CONTRACT_DATE <= ",

                ftsmain.BuildParameterName("CONTRACT_DATE"),

                " ORDER BY CONTRACT_DATE DESC",
            };

            string strSql = string.Concat(strBuffer);

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);

            ftsmain.DbMain.AddInParameter(cmd, "CONTRACT_DATE", DbType.Date, effectivedate);

            object result = ftsmain.DbMain.ExecuteScalar(cmd);

            if (result != null)
            {
                if (result != DBNull.Value)
                    return Convert.ToDecimal(result);

            }
            return 1;

        }

        /// <summary>
        /// Copies contract_period from the matching contract type and sets CONTRACT_PERIOD_DATE to
        /// the last day of the contract. The start date counts as the first day. A null row, a
        /// Deleted row or an unmatched type leaves the row as it is.
        /// </summary>
        public void Calculate_ContractPeriod(DataRow row)
        {
            if (row == null) return;

            if (row.RowState != DataRowState.Deleted)
            {
                if (DataSet.Tables.IndexOf("HR_CONTRACT_TYPE") < 0)
                {
                    // Loaded only when missing; "NORDER" is passed as the third argument of
                    // LoadTableByFilter.
                    DataTable dtctype = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_CONTRACT_TYPE", "NORDER");
                }

                if (DataSet.Tables["HR_CONTRACT_TYPE"] != null)
                {
                    foreach (DataRow rowctype in DataSet.Tables["HR_CONTRACT_TYPE"].Rows)
                    {
                        // The type is matched on the contract_type_id column of HR_CONTRACT_TYPE,
                        // as in the SQL queries.
                        if (rowctype["CONTRACT_TYPE_ID"].ToString() == row["CONTRACT_ID"].ToString())
                        {
                            row["contract_period"] = rowctype["contract_period"];
                            // Convert.ToInt16 throws on DBNull, so a contract type without a
                            // contract_period stops here.
                            int contract_period = Convert.ToInt16(row["contract_period"]);

                            if (contract_period != 0)
                            {
                                if (rowctype["contract_period_data_type"].ToString() == Hr_Contract_Unit_Type.DAY)
                                {
                                    // Day units: for example, 30 days ending on the same day they
                                    // start is impossible, so the end is CONTRACT_DATE + 29 days.
                                    row["CONTRACT_PERIOD_DATE"] = Convert.ToDateTime(row["CONTRACT_DATE"], this.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat).AddDays(contract_period - 1);
                                }
                                else if (rowctype["contract_period_data_type"].ToString() == Hr_Contract_Unit_Type.YEAR)
                                {
                                    // Year units: add the years and step back one day. A 1-year
                                    // contract starting on the 1st of a month ends on the last day
                                    // of the month before.
                                    DateTime dt = Convert.ToDateTime(row["CONTRACT_DATE"], this.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                    dt = dt.AddYears(contract_period);
                                    row["CONTRACT_PERIOD_DATE"] = dt.AddDays(-1);
                                }
                                else
                                {
                                    DateTime dt = Convert.ToDateTime(row["CONTRACT_DATE"], this.GARRERIAMain.GARRERIACultureInfo.DateTimeFormat);
                                    dt = dt.AddMonths(contract_period);
                                    row["CONTRACT_PERIOD_DATE"] = dt.AddDays(-1);
                                }
                            }
                            else
                            {
                                // A period of zero means open-ended, so the end date is cleared.
                                row["CONTRACT_PERIOD_DATE"] = DBNull.Value;
                            }

                            row.EndEdit();

                            // Only the first matching contract type is used.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the contract_type_name of the employee's newest contract by CONTRACT_DATE, or an
        /// empty string when there is none. The loop returns after the first row, and the using
        /// block disposes the reader on that return.
        /// </summary>
        public static void GetContract_Current(GARRERIAMain ftsmain, string employee_id, out string contract_name)
        {
            contract_name = string.Empty;

            string strSql = "SELECT hr_contract_type.* FROM hr_contract_type"
                + " INNER JOIN hr_employee_contract ON hr_contract_type.contract_type_id = hr_employee_contract.contract_id"
                + " WHERE hr_employee_contract.employee_id = " + ftsmain.BuildParameterName("EMPLOYEE_ID")
                + " ORDER BY CONTRACT_DATE DESC";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", DbType.String, employee_id);

            using (IDataReader reader = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (reader.Read())
                {
                    contract_name = reader["contract_type_name"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// Reads IS_OFFICIAL of one contract type through the passed ftsmain rather than
        /// this.GARRERIAMain. A missing row or a null value gives false, and a non-zero number
        /// gives true.
        /// </summary>
        public bool GetContract_Is_Official(GARRERIAMain ftsmain, string contract_type_id)
        {
            string strSql = "SELECT hr_contract_type.IS_OFFICIAL FROM hr_contract_type WHERE hr_contract_type.contract_type_id = "
                + ftsmain.BuildParameterName("CONTRACT_ID");

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);

            ftsmain.DbMain.AddInParameter(cmd, "CONTRACT_ID", DbType.String, contract_type_id);

            object result = ftsmain.DbMain.ExecuteScalar(cmd);

            if (result != null)
            {
                if (result != DBNull.Value)
                    return Convert.ToBoolean(result);

            } return false;
        }

        #endregion
    }
}
