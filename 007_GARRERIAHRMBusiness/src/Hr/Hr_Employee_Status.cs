/*
 * Loads, edits, validates and saves the employment-status history of employees through the view
 * hr_employee_status.View_Employee_Status, on top of ObjectBase. The constructor runs LoadData,
 * which picks one of four queries from pEmployee_ID and isLoadPeriodData and then derives
 * dtNextRecord and dtLastRecord from the loaded rows. AddNew reads and moves dtNextRecord back
 * each time it builds a default row. CheckBusinessRules checks rows, fills empty descriptions from
 * the status's syntax_contract_no pattern and then logs through CheckLog. The UpdateData overloads
 * cut date_effect to a date and stamp audit columns before the base save; static helpers query an
 * employee's latest status up to a given day.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Common;
using Newtonsoft.Json.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Status : ObjectBase
    {

        #region Properties
        /// <summary>
        /// Backing field of EMPLOYEE_ID. It chooses the LoadData branch, is written into rows made
        /// by AddNew, is matched by GetDateTimeLastRecord/NextRecord and scopes record navigation
        /// and ReLoadAsset.
        /// </summary>
        public string pEmployee_ID;
        /// <summary>
        /// dtserver is the server date taken at the start of each LoadData. dtNextRecord is the
        /// date_effect the next AddNew will use, and dtLastRecord is the newest date_effect found,
        /// which START_DATE_CHANGE compares against.
        /// </summary>
        public DateTime dtserver, dtNextRecord, dtLastRecord;
        /// <summary>
        /// When true, CheckBusinessRules rejects any non-deleted row whose employee_status_id is
        /// blank.
        /// </summary>
        public bool check_businessRule = false;

        public DateTime DateNextRecord { get { return dtNextRecord; } set { dtNextRecord = value; } }
        public DateTime DateLastRecord { get { return dtLastRecord; } set { dtLastRecord = value; } }

        public string EMPLOYEE_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }
        /// <summary>
        /// Backing field of DateNew_Detail; it starts as default(DateTime).
        /// </summary>
        private DateTime pDateNew = new DateTime();
        public bool is_detail = false;
        public DateTime DateNew_Detail
        {
            get { return pDateNew; }
            set { pDateNew = value; }
        }
        /// <summary>
        /// Backing field of Employee_status_id; it starts empty rather than null.
        /// </summary>
        private string pEmployee_status_id = string.Empty;
        /// <summary>
        /// trang thai 
        /// dùng bên máy chấm công - nếu là Working => thiết lập nhấn máy
        /// </summary>
        public bool is_leave_reason;
        public string Employee_status_id { get { return pEmployee_status_id; } set { pEmployee_status_id = value; } }
        /// <summary>
        /// Status id that AddNew stamps into new rows. It is filled by LoadEmptyData through
        /// Dm_Employee_Status and stays null until then.
        /// </summary>
        public string Status_Is_Working;

        /// <summary>
        /// Parent organization id. LoadData fills it from the employee's active position when both
        /// organization ids are empty, and the PR_ORGANIZATION_ID token of the description pattern
        /// resolves it to a short name.
        /// </summary>
        private string pPR_OGRANIZATION_ID = string.Empty;
        public string PR_OGRANIZATION_ID { get { return pPR_OGRANIZATION_ID; } set { pPR_OGRANIZATION_ID = value; } }


        /// <summary>
        /// Organization id, filled together with PR_OGRANIZATION_ID in LoadData. It feeds the
        /// organization-based queries and the ORGANIZATION_ID token in CheckBusinessRules.
        /// </summary>
        private string pOGRANIZATION_ID = string.Empty;
        public string OGRANIZATION_ID { get { return pOGRANIZATION_ID; } set { pOGRANIZATION_ID = value; } }

       
        /// <summary>
        /// When true, the parameterless UpdateData writes the object into Json_Data storage instead
        /// of saving through the base class.
        /// </summary>
        public bool IsLoadFromJsonData = false;
        /// <summary>
        /// Key of this object's JSON record. The first JSON save generates a Guid here, and every
        /// later save updates the record under the same key.
        /// </summary>
        public string Fr_Key_JsonData = string.Empty;
        /// <summary>
        /// Step number passed to UpdateJsonDataFromObjectBase on JSON updates after the first.
        /// </summary>
        public int step_ID = 1;
        /// <summary>
        /// Date bounds for the period branch of LoadData; loadStatus decides which of them take
        /// part in the filter.
        /// </summary>
        public DateTime Start_day, End_day;
        /// <summary>
        /// Selects the period load when pEmployee_ID is neither all letters nor all digits.
        /// </summary>
        public bool isLoadPeriodData = false;
        /// <summary>
        /// Compared against two exact strings, including their leading and trailing spaces. Any
        /// other value adds no date condition to the period query.
        /// </summary>
        public string loadStatus;
        /// <summary>
        /// Scratch buffer in which CheckBusinessRules builds one row's description; it is reset for
        /// each row that has an empty description.
        /// </summary>
        private string noteAddRecord = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// Passes the view name to the base as the table name, then loads the rows before the field
        /// list. LoadData therefore runs with whatever pEmployee_ID holds at construction.
        /// </summary>
        public Hr_Employee_Status(GARRERIAMain ftsmain) : base(ftsmain, "hr_employee_status.View_Employee_Status")
		{
            this.LoadData();
            this.LoadFields();
		}
        #endregion

        #region Public methods
        /// <summary>
        /// Registers seven fields with their DbTypes through the FieldManager. It also sets
        /// ExcludedFieldList to the organization, description and audit columns, for the base class
        /// to use.
        /// </summary>
        public override void LoadFields()
        {
            //---Mã nhân viên
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_detail", DbType.Int32),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_id", DbType.String),
                this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ngay_thang", DbType.DateTime)

                , this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "date_effect", DbType.DateTime)
                , this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "status", DbType.String)
                , this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "employee_status_id", DbType.String)
                , this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "timesheet_lock_day", DbType.DateTime)
            };
            this.ExcludedFieldList = " hr_organization_id, organization_id, description, user_create, datetime_create, user_modified, datetime_modified ";
        }

        public override void LoadData()
        {
            // Taken first, because the date helpers fall back to this value and AddNew uses it as
            // the lower bound for new dates.
            this.dtserver = GARRERIA.Base.Utilities.Functions.GetShortDateTimeServer(this.GARRERIAMain);
            string cmd = string.Empty;
            DbCommand dbCommand = null;

            #region Load trang thai
            // Single-employee branch, used when the id is all letters and longer than
            // Variant.VAR_TRUE. Rows come back newest date_effect first, so the first row is the
            // current status, which GetDateTimeLastRecord and GetDateTimeNextRecord rely on.
            if (this.pEmployee_ID.Length > Variant.VAR_TRUE && this.pEmployee_ID.IsLetter())
            {
                cmd = StringProcess.AddString(this.GetSelectCommand(), this.TableName, " where q.employee_id=@employee_id");
                // For this customer, datetime_create is added as a third sort key, so several
                // entries on the same day and status come back newest-created first.
                if (GARRERIAMain.Customer == Customers.OBMEVO)
                    cmd = StringProcess.AddString(cmd, " order by q.date_effect desc, q.status desc, datetime_create desc");
                else
                    cmd = StringProcess.AddString(cmd, " order by q.date_effect desc, q.status desc");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, pEmployee_ID);

                // Clears the old rows first so LoadDataSet does not merge them with the new
                // result.
                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
                // An employee with no history gets one default row. dtNextRecord still holds its
                // earlier value at this point, so AddNew clamps it to today's server date when it
                // is older.
                if (this.DataTable.Rows.Count == 0)
                {
                    DataRow row = AddNew();
                }

                // Looks up the organization only when neither id is set. It joins the employee's
                // active ('A') detail row to its position, and top 1 leaves at most one row to
                // read.
                if (OGRANIZATION_ID.Length == 0 && PR_OGRANIZATION_ID.Length == 0)
                {
                    cmd = StringProcess.AddString(@"
                        select top 1 b.hr_organization_id, b.organization_id from hr_employee_detail a 
                        inner join hr_position b on a.position_id = b.position_id
                        where a.status = 'A' and a.", GARRERIAMain.GetFieldName("employee_id"), " = @employee_id");
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "employee_id", DbType.String, pEmployee_ID);
                    using (IDataReader dr = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
                    {
                        while (dr.Read())
                        {
                            OGRANIZATION_ID = dr[1].ToString();
                            PR_OGRANIZATION_ID = dr[0].ToString();
                        }
                    }
                }
            }
            else if (this.pEmployee_ID.IsNumber())
            {
                // All-digits branch. It uses the same employee filter but no order by, so the date
                // helpers take whichever matching row the database returns first.
                cmd = StringProcess.AddString(this.GetSelectCommand(), this.TableName, " where q.employee_id=@employee_id");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else if (this.isLoadPeriodData)
            {
                // Period branch. It appends the organization filter with its column rewritten to
                // the pos alias, then narrows date_effect to Start_day..End_day or to on/before
                // End_day, depending on loadStatus.
                cmd = StringProcess.AddString(this.GetSelectCommand(), this.GetPrOrganizationFilter().Replace("q.hr_organization_id", "pos.hr_organization_id"));
                if (loadStatus == " Getdata.Get_data ")
                {
                    cmd = StringProcess.AddString(cmd, " and [date_effect]>=@Start_day and [date_effect]<=@End_day ");
                }
                else if (loadStatus == " Getdata_two.Get_data ")
                {
                    cmd = StringProcess.AddString(cmd, " and [date_effect]<=@End_day");
                }
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                // All three parameters are always added, whichever date condition was appended.
                // The lock day comes from the system variables as a string.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "Start_day", DbType.DateTime, Start_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "End_day", DbType.DateTime, End_day);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "timesheet_lock_day", DbType.DateTime, GARRERIAMain.SystemVars[Variant.SYSTEM_CLOSE_TIMESHEET_DATE].ToString());
                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            else
            {
                // Fallback branch: loads every row of the view, newest date_effect first.
                cmd = StringProcess.AddString(this.GetSelectCommand(), this.TableName, " order by q.date_effect desc");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
                if (this.DataTable != null)
                    this.DataTable.Clear();
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                this.DataTable = this.DataSet.Tables[this.TableName];
            }

            #endregion
            // Example: if the first row for EMPLOYEE_ID took effect on day 10, the next date
            // becomes day 11 and the last date day 10. With no such row, both fall back to
            // dtserver.
            this.dtNextRecord = this.GetDateTimeNextRecord();
            this.dtLastRecord = this.GetDateTimeLastRecord();
        }

        /// <summary>
        /// Loads the view's columns filtered to employee_id '-1', sets the table key, loads the
        /// lookup tables and works out the default working status.
        /// </summary>
        public override void LoadEmptyData()
        {
            string cmd = StringProcess.AddString(this.GetSelectCommand(), this.TableName, " where employee_id = '-1'");
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Composite key of employee, effective date and creation time. Adding a row that
            // repeats all three raises a ConstraintException, and Rows.Find needs all three
            // values.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["employee_id"], this.DataTable.Columns["date_effect"], this.DataTable.Columns["datetime_create"] };

            // LoadOtherDm loads Hr_Employee_Status when it is missing, unless NoDanhmuc is set. So
            // the working status is normally resolved from the loaded lookup table, and from the
            // database only when that table is absent.
            LoadOtherDm();
            if (this.DataSet.Tables.IndexOf("Hr_Employee_Status") < Variant.VAR_ZERO)
                this.Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain);
            else
                this.Status_Is_Working = Dm_Employee_Status.GetEmployee_Status_IsWorking(this.GARRERIAMain, this.DataSet.Tables["Hr_Employee_Status"]);
        }

        /// <summary>
        /// Builds a default row dated dtNextRecord, but never earlier than today's server date,
        /// then moves dtNextRecord back one day. Example: latest day 10 and today day 5 gives day
        /// 11, then day 10 on the next call. If today is day 20, every call gives day 20.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            if (dtNextRecord.CompareTo(dtserver.Date) < 0)
            {
                dtNextRecord = dtserver.Date;
            }

            dr["date_effect"] = dtNextRecord;
            dr["employee_id"] = pEmployee_ID;
            // New rows get status "1", today as timesheet lock day and an empty description, which
            // lets CheckBusinessRules generate the description later.
            dr["status"] = "1";
            dr["employee_status_id"] = this.Status_Is_Working;
            dr["timesheet_lock_day"] = dtserver.Date;
            dr["description"] = string.Empty;
            dr.EndEdit();
            // Moves the next default date back one day after this row has taken it.
            dtNextRecord = dtNextRecord.AddDays(-1.0);
            return dr;
        }

        /// <summary>
        /// Chooses which permission function guards this object, depending on the security mode in
        /// use.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_STATUS;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_STATUS;
            }

        }

        /// <summary>
        /// Runs the base checks, then the optional mandatory-status check, then fills descriptions,
        /// and logs the pending changes last.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            #region CheckBusinessRules
            if ((this.check_businessRule == true))
            {
                int acou2 = 1;
                foreach (System.Data.DataRow objrow in this.DataTable.Rows)
                {
                    if ((objrow.RowState != System.Data.DataRowState.Deleted))
                    {
                        // Any blank or whitespace-only status id throws and stops validation, so
                        // no description is generated and nothing is logged.
                        if (objrow["employee_status_id"].ToString().Trim() == "")
                        {
                            throw new GARRERIAException(null
                                                   , "Thiếu thông tin bắt buộc, hãy kiểm tra lại."
                                                   , this.TableName, "employee_status_id", acou2);
                        }
                    }
                }
            }
            #endregion

            // Descriptions are generated only when the table has more than Variant.VAR_TRUE rows.
            if (this.DataTable.Rows.Count > Variant.VAR_TRUE)
            {
                DateTime currentSer = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(this.GARRERIAMain);
                int origanizationID = int.MinValue;
                int tmp = int.MinValue;
                // The loop walks the DefaultView, not the table, so rows are visited grouped by
                // employee and newest first.
                this.DataTable.DefaultView.Sort = "employee_id asc, date_effect desc";
                int IndexAddRecord = this.DataTable.DefaultView.Count + Variant.VAR_TRUE;

                // Makes sure the Hr_Employee_Status lookup exists; the HR_ORGANIZATION_TABLE
                // overload loads that same table.
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Status") < Variant.VAR_ZERO)
                    this.LoadOtherDm(GARRERIA.HRMBusiness.HR.TableName.HR_ORGANIZATION_TABLE);
                bool useNumberOnly = false;
                try
                {
                    // Reads the "digits only" switch for the employee token. A missing or
                    // non-boolean system value is swallowed and leaves it false.
                    useNumberOnly = Convert.ToBoolean(this.GARRERIAMain.SystemVars[Variant.SYSTEM_AUTO_CONTRACT_NO_LOAD_ALL]);
                }
                catch { }
                for (int jj = 0; jj < this.DataTable.DefaultView.Count; jj++)
                {

                    IndexAddRecord -= 1;
                    // Only rows whose description is empty are filled; existing descriptions are
                    // never overwritten.
                    if (this.DataTable.DefaultView[jj]["description"].ToString() == string.Empty)
                    {
                        this.noteAddRecord = string.Empty;
                        // Finds the row's status in the lookup table by its key. An unknown status
                        // leaves noteAddRecord empty, so the row's description stays untouched.
                        DataRow rowOld = this.DataSet.Tables["Hr_Employee_Status"].Rows.Find(this.DataTable.DefaultView[jj]["employee_status_id"].ToString());
                        if (rowOld != null)
                        {

                            string codeSplit = rowOld["syntax_contract_no"].ToString();
                            string typeContract = rowOld["auto_generate_contract_no"].ToString();
                            string year = Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Year.ToString();
                            string month = Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Month.ToString("00");
                            // The pattern is split on ';' and each token appends one piece, in
                            // order. Example: a year token, a literal "-" and the employee token
                            // give the year, then "-", then the employee id.
                            if (string.Empty != codeSplit)
                            {
                                string[] stringarray = codeSplit.Split(';');
                                for (int ii = 0; ii < stringarray.Length; ii++)
                                {
                                    // Numeric tokens are handled first. A token that parses to 0,
                                    // such as "000", is a number format for an organization
                                    // number; any other number is copied as it is.
                                    if (int.TryParse(stringarray[ii], out tmp))
                                    {
                                        if (tmp == 0)
                                        {
                                            // The contract type picks which query variant produces
                                            // the number. Any other type leaves origanizationID as
                                            // it was, which is int.MinValue or the value from an
                                            // earlier token.
                                            if (typeContract == string.Empty || typeContract == Hr_Contract_AutoContractNo_Type.ALL)
                                            {
                                                if (GARRERIAMain.Customer == Customers.OBMEVO)
                                                {
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                          StringProcess.AddString(
                                                            "select coalesce(dbo.Fn_GET_BIG_ORGANIZATION_ID('",
                                                            OGRANIZATION_ID
                                                             )
                                                     ));
                                                }
                                                else
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                        "select HR_ORGANIZATION_ID from Hr_Organization where ORGANIZATION_ID = '"));
                                            }
                                            else if (typeContract == Hr_Contract_AutoContractNo_Type.YEAR)
                                            {
                                                if (GARRERIAMain.Customer == Customers.OBMEVO)
                                                {
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                        StringProcess.AddString(
                                                            "select coalesce(dbo.Fn_GET_BIG_ORGANIZATION_ID('",
                                                            OGRANIZATION_ID, "', '", year)));
                                                }
                                                else
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                        StringProcess.AddString(
                                                            "select HR_ORGANIZATION_ID from Hr_Organization where ORGANIZATION_ID = '", year)));
                                            }
                                            else if (typeContract == Hr_Contract_AutoContractNo_Type.MONTH)
                                            {
                                                if (GARRERIAMain.Customer == Customers.OBMEVO)
                                                {
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                    StringProcess.AddString(
                                                        "select coalesce(dbo.Fn_GET_BIG_ORGANIZATION_ID('",
                                                        OGRANIZATION_ID, "', '", month)));
                                                }
                                                else
                                                    origanizationID = Convert.ToInt32(GARRERIAMain.GetObjectValueFromDb(
                                                    StringProcess.AddString(
                                                        "select HR_ORGANIZATION_ID from Hr_Organization where ORGANIZATION_ID = '", month)));
                                            }
                                            // The token is the format string for the number.
                                            // Example: id 7 with token "000" gives "007", and id
                                            // 45 with "0000" gives "0045".
                                            this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, origanizationID.ToString(stringarray[ii]));
                                        }
                                        else
                                        {
                                            this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, stringarray[ii]);
                                        }
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.YEAR_YYYY)
                                    {
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Year.ToString());
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.YEAR_YY)
                                    {
                                        // Keeps the last two digits of the year, so 2025 gives
                                        // "25".
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Year.ToString().Substring(Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Year.ToString().Length - 2));
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.MONTH_MM)
                                    {
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Month.ToString("00"));
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.DAY_DD)
                                    {
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, Convert.ToDateTime(this.DataTable.DefaultView[jj]["date_effect"]).Day.ToString("00"));
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.EMPLOYEE_ID)
                                    {
                                        if (useNumberOnly)
                                        {
                                            // Digits-only mode drops every non-digit character, so
                                            // "NV0123" becomes "0123".
                                            this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, new string(this.DataTable.DefaultView[jj]["employee_id"].ToString().Where(char.IsDigit).ToArray()));
                                        }
                                        else
                                        {
                                            this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, this.DataTable.DefaultView[jj]["employee_id"].ToString());
                                        }
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.PR_ORGANIZATION_ID)
                                    {
                                        // Resolved to a short name through the loaded organization
                                        // table; an unknown id adds an empty string.
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, this.GetPrOrganizationShortName(this.PR_OGRANIZATION_ID));
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.ORGANIZATION_ID)
                                    {
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, this.GetOrganizationShortName(this.OGRANIZATION_ID));
                                    }
                                    else if (stringarray[ii].ToUpper() == Hr_Contract_AutoContractNo_SyntaxType.EMPLOYEE_STATUS_ID)
                                    {
                                        this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, this.DataTable.DefaultView[jj]["employee_status_id"].ToString());
                                    }
                                    else if (!stringarray[ii].ToUpper().StartsWith(Hr_Contract_AutoContractNo_SyntaxType.COUNTER))
                                    {
                                        if (!stringarray[ii].ToUpper().StartsWith(Hr_Contract_AutoContractNo_SyntaxType.CHARACTER))
                                        {
                                            this.noteAddRecord = StringProcess.AddString(this.noteAddRecord, stringarray[ii]);
                                        }
                                    }
                                }
                            }
                        }

                        // The description is written only when the pattern produced text, so a
                        // missing status or an empty pattern leaves the row as it was.
                        if (this.noteAddRecord != string.Empty)
                        {
                            this.DataTable.DefaultView[jj]["description"] = this.noteAddRecord;
                            this.DataTable.DefaultView[jj].EndEdit();
                        }

                    }
                }
            }
            // Logging runs only after all checks have passed, because any earlier exception skips
            // it.
            CheckLog();
        }

        /// <summary>
        /// Loads each lookup table only if the DataSet lacks it, so repeated calls do not reload.
        /// Nothing is loaded when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.NoDanhmuc != true)
            {
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Status") < Variant.VAR_ZERO)
                {
                    System.Data.DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status", Variant.sValues, "employee_status_id");
                }
                if (this.DataSet.Tables.IndexOf("Hr_Employee_Status_Dtl") < Variant.VAR_ZERO)
                {
                    System.Data.DataTable dt1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status_Dtl", Variant.sValues, "Reason_not_in_action");
                }
                if (this.DataSet.Tables.IndexOf("Hr_TypeEmployee") < Variant.VAR_ZERO)
                {
                    System.Data.DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_TypeEmployee", Variant.sValues, "Reason_not_in_action");
                }
                if (this.DataSet.Tables.IndexOf("Pr_Organization") < Variant.VAR_ZERO)
                {
                    // Adds a copy of the shared organization table, so edits here do not change
                    // the instance held by GARRERIAMain.
                    this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
                }
                if (this.DataSet.Tables.IndexOf(GARRERIA.HRMBusiness.HR.TableName.PR_ORGANIZATION_TABLE) < Variant.VAR_ZERO)
                {
                    // Keeps organizations that are not stopped, or whose status is 'A'.
                    string filter = " (COALESCE(is_stopped, 0) = 0 OR status = 'A') ";
                    DataTable dt = this.GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, GARRERIA.HRMBusiness.HR.TableName.PR_ORGANIZATION_TABLE, Variant.sValues, "hr_organization_id", filter);
                    DataTable prTable = this.DataSet.Tables[GARRERIA.HRMBusiness.HR.TableName.PR_ORGANIZATION_TABLE];
                    prTable.PrimaryKey = new DataColumn[] { prTable.Columns["employee_id"] };
                }
            }
        }

        /// <summary>
        /// Both named cases load into the Hr_Employee_Status table; the first filters it on
        /// is_leave_reason as 0 or 1. Any other name does nothing.
        /// </summary>
        public override void LoadOtherDm(string tablename)
        {
            if (tablename == "Hr_Employee_Status")
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status", Variant.sValues, "is_leave_reason = " + Convert.ToInt16(is_leave_reason));
            }
            else if (tablename == GARRERIA.HRMBusiness.HR.TableName.HR_ORGANIZATION_TABLE)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status", Variant.sValues, "Reason_not_in_action");
            }
        }

        /// <summary>
        /// Reloads the three lookup tables without checking whether they are already present,
        /// unlike LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_Employee_Status", Variant.sValues
                    , "Reason_not_in_action");
            DataTable dt1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Hr_TypeEmployee", Variant.sValues
                , "Reason_not_in_action");
            DataTable dt2 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Organization", Variant.sValues, "Reason_not_in_action");
        }
        #endregion

        #region other methods
        /// <summary>
        /// Get Pr_Organization_ShortName from pOrganizationId
        /// </summary>
        /// <param name="pOrganizationId"></param>
        /// <returns></returns>
        public string GetPrOrganizationShortName(string pOrganizationId)
        {
            // Rows.Find needs a primary key on Pr_Organization and throws
            // MissingPrimaryKeyException without one. An id that is not found gives an empty
            // string.
            DataRow row = this.DataSet.Tables["Pr_Organization"].Rows.Find(pOrganizationId);
            if (row != null)
                return row["Pr_Organization_ShortName"].ToString();
            return string.Empty;
        }
        /// <summary>
        /// Get Hr_Organization_ShortName from pOrganizationId
        /// </summary>
        /// <param name="pOrganizationId"></param>
        /// <returns></returns>
        public string GetOrganizationShortName(string pOrganizationId)
        {
            // Looks the id up in the loaded Hr_TypeEmployee table and returns its
            // Hr_Organization_ShortName column, or an empty string when no row matches.
            DataRow row = this.DataSet.Tables["Hr_TypeEmployee"].Rows.Find(pOrganizationId);
            if (row != null)
                return row["Hr_Organization_ShortName"].ToString();
            return string.Empty;
        }
        /// <summary>
        /// Get last record date
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateTimeLastRecord()
        {
            // Returns the date_effect of the first non-deleted row for EMPLOYEE_ID in table order,
            // which the letter-branch load sorts newest first. A null date or a missing row
            // returns dtserver.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["employee_id"].ToString() == EMPLOYEE_ID)
                {
                    if (dr["date_effect"] != null)
                        if (dr["date_effect"] != DBNull.Value)
                            return Convert.ToDateTime(dr["date_effect"]);
                    return dtserver;
                }
            }
            return dtserver;
        }
        /// <summary>
        /// Get next record
        /// </summary>
        /// <returns></returns>
        public DateTime GetDateTimeNextRecord()
        {
            // Same scan as GetDateTimeLastRecord, plus one day: a newest row on day 10 gives day
            // 11. A null date or a missing row returns dtserver without the extra day.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Deleted)
                    continue;
                if (dr["employee_id"].ToString() == EMPLOYEE_ID)
                {
                    if (dr["date_effect"] != null)
                        if (dr["date_effect"] != DBNull.Value)
                            return Convert.ToDateTime(dr["date_effect"]).AddDays(1);
                    return dtserver;
                }
            }
            return dtserver;
        }
        /// <summary>
        /// Load Next Record
        /// </summary>
        public override void LoadNextRecord()
        {
            // Builds the base navigation condition from pEmployee_ID, excluding rows whose
            // is_detail is 1, then lets the base class move.
            this.Condittion = pEmployee_ID.StringFormatSQL("employee_id  = ?", "'", " and is_detail != 1");
            base.LoadNextRecord();
        }
        /// <summary>
        /// Load Previous Record
        /// </summary>
        public override void LoadPreviousRecord()
        {
            // Same condition as LoadNextRecord, so moving backwards stays on this employee's
            // non-detail rows.
            this.Condittion = pEmployee_ID.StringFormatSQL("employee_id  = ?", "'", " and is_detail != 1");
            base.LoadPreviousRecord();
        }

        /// <summary>
        /// Returns the status id and name of the first view row whose employee column matches;
        /// there is no order by, so it is whichever row comes first. When nothing matches, both are
        /// empty.
        /// </summary>
        public static string GetCurrent_StatusID(GARRERIAMain garreriaMain, string Employee_ID, out string employee_status_name)
        {
            employee_status_name = string.Empty;
            string query = StringProcess.AddString(" select top 1 employee_status_id, Employee_Status_Name from hr_employee_status.View_Employee_Status where @employee_id = ",
                                    garreriaMain.GetFieldName("employee_id"));
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(query);
            garreriaMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, Employee_ID);
            using (IDataReader idr = garreriaMain.DbMain.ExecuteReader(cmd))
            {
                while (idr.Read())
                {
                    employee_status_name = idr["Employee_Status_Name"].ToString();
                    return idr["employee_status_id"].ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Hàm Dùng để Check Employee_Status 
        /// </summary>
        /// <param name="mEmployee_ID"></param>
        /// <param name="day_start"></param>
        /// <returns></returns>
        public static bool IS_Employee_Status_DLV(GARRERIAMain ftsmain, string mEmployee_ID, DateTime day_start)
        {
            // Takes the latest status on or before day_start, ordered by date_effect and then
            // datetime_create. It reads the first flag column, falling back to the second; the
            // result is true only when it is 1, and false for 0, NULL or no row.
            string cmd = string.Concat(
                "select top 1 case ", "isnull(Is_day_off_or_maternity_or_without_permission,Is_leave_reason)", " when 1 then 1 when 0 then 0 end ",
                " from Hr_Employee_Status where ",
                ftsmain.GetFieldName("employee_id"),
                " = @employee_id and ", ftsmain.GetFieldName("date_effect"), "<=@date_effect order by date_effect desc, datetime_create desc ");
            DbCommand dbm = ftsmain.DbMain.GetSqlStringCommand(cmd);
            ftsmain.DbMain.AddInParameter(dbm, "employee_id", DbType.String, mEmployee_ID);
            ftsmain.DbMain.AddInParameter(dbm, "date_effect", DbType.DateTime, day_start);
            object trang_thai = ftsmain.DbMain.ExecuteScalar(dbm);
            if (trang_thai != null && trang_thai != System.DBNull.Value)
                return Convert.ToBoolean(trang_thai) == true;
            return false;
        }
        /// <summary>
        /// Hàm dùng check chấm công trươc ngày B
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="mEmployee_ID"></param>
        /// <param name="day_end"></param>
        /// <param name="employee_status">trạng thái = 'A'</param>
        /// <returns></returns>
        public static bool IS_Employee_Status_WorkOff(GARRERIAMain ftsmain, string mEmployee_ID, DateTime day_end, string employee_status)
        {
            // Returns true when the latest status id on or before day_end equals employee_status
            // exactly; the comparison is ordinal and case-sensitive. No row or NULL returns false.
            string cmd = string.Concat(
                "select top 1 employee_status_id from Hr_Employee_Status where ", ftsmain.GetFieldName("employee_id"),
                " = @employee_id and ", ftsmain.GetFieldName("date_effect"),
                "<=@date_effect order by date_effect desc, datetime_create desc ");
            DbCommand dbm = ftsmain.DbMain.GetSqlStringCommand(cmd);
            ftsmain.DbMain.AddInParameter(dbm, "employee_id", DbType.String, mEmployee_ID);
            ftsmain.DbMain.AddInParameter(dbm, "date_effect", DbType.DateTime, day_end);
            object trang_thai = ftsmain.DbMain.ExecuteScalar(dbm);
            if (trang_thai != null && trang_thai != System.DBNull.Value)
                if (trang_thai.ToString() == employee_status)
                    return true;
            return false;
        }

        /// <summary>
        /// Prepares changed rows, then either saves through the base class and refreshes employees'
        /// current info, or stores the object as JSON.
        /// </summary>
        public override void UpdateData()
        {
            string empCodeChanged = string.Empty;
            foreach (DataRow objrow in this.DataTable.Rows)
            {

                if (objrow.RowState != DataRowState.Unchanged)
                {
                    // Drops the time part of date_effect, so 10:30 on a day is stored as that day
                    // at midnight. It only assigns when a time part exists.
                    DateTime dt = Convert.ToDateTime(objrow["date_effect"]);
                    dt = dt.Date;
                    if (dt.CompareTo(Convert.ToDateTime(objrow["date_effect"])) != 0)
                    {
                        objrow["date_effect"] = Convert.ToDateTime(objrow["date_effect"]).Date;
                        objrow.EndEdit();
                    }

                    if (objrow.RowState == DataRowState.Modified)
                    {
                        // A changed status id stamps date_update and EXECUTION_MACHINE. The latter
                        // is the user id, IP and machine name joined with '' pieces (null slots
                        // add nothing), cut to 3000 characters.
                        if (string.Compare(objrow["employee_status_id"].ToString(), objrow["employee_status_id", DataRowVersion.Original].ToString()) != Variant.VAR_ZERO)
                        {
                            //có sửa TT
                            objrow["date_update"] = DateTime.Now;
                            string[] formControls = new string[12];
                            formControls[Variant.VAR_ZERO] = GARRERIAMain.UserInfo.UserID;
                            formControls[Variant.VAR_TRUE] = "''";
                            formControls[Variant.VAR_TWO] = GARRERIAMain.UserInfo.ClientIP;
                            formControls[3] = "''";
                            formControls[4] = GARRERIAMain.UserInfo.ClientMachineName;
                            string sltmp = string.Concat(formControls);

                            objrow["EXECUTION_MACHINE"] = sltmp.Length > 3000 ? sltmp.Substring(0, 3000) : sltmp;
                            objrow.EndEdit();
                        }
                    }
                    // Collects the employee ids of added and modified rows into a ';' list,
                    // keeping duplicates: two rows of E1 give "E1;E1".
                    if (objrow.RowState == DataRowState.Added
                        || objrow.RowState == DataRowState.Modified) // Ds kiện lọc đưa ra DS kiểm tra EMployee checkworking
                    {
                        if (string.IsNullOrEmpty(empCodeChanged))
                        {
                            empCodeChanged = objrow["employee_id"].ToString();
                        }
                        else
                        {
                            empCodeChanged = StringProcess.AddString(empCodeChanged, ";", objrow["employee_id"].ToString());
                        }
                        objrow["date_update"] = DateTime.Now;
                        objrow.EndEdit();
                    }
                }
            }
            if (!IsLoadFromJsonData)
            {
                // The base save runs first, so Update_EmployeeNow sees the saved statuses of the
                // listed employees.
                base.UpdateData();
                GARRERIA.HRMBusiness.HR.Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, empCodeChanged);
            }
            else
            {
                Json_Data jsonData = new Json_Data(this.GARRERIAMain, true);
                // The first JSON save creates the key and adds a new record; later saves update
                // that record at step_ID.
                if (string.IsNullOrEmpty(this.Fr_Key_JsonData))
                {
                    this.Fr_Key_JsonData = Guid.NewGuid().ToString();
                    jsonData.AddToTable(this, "", "", Guid.Parse(this.Fr_Key_JsonData));
                }
                else
                {
                    jsonData.UpdateJsonDataFromObjectBase(this, this.Fr_Key_JsonData, step_ID);
                }
            }
        }

        /// <summary>
        /// Transactional save. It stamps date_update on every changed row, cuts dates to midnight
        /// and audits status changes, then calls Update_EmployeeNow with an empty code list before
        /// the base save in the same transaction.
        /// </summary>
        public override void UpdateData(DbTransaction tran)
        {
            string empCodeChanged = string.Empty;

            #region Update
            foreach (System.Data.DataRow objrow in this.DataTable.Rows)
            {
                if (objrow.RowState != System.Data.DataRowState.Unchanged)
                {
                    objrow["date_update"] = DateTime.Now;

                    DateTime dt = Convert.ToDateTime(objrow["date_effect"]);
                    dt = dt.Date;
                    if (dt.CompareTo(Convert.ToDateTime(objrow["date_effect"])) != 0)
                    {
                        objrow["date_effect"] = Convert.ToDateTime(objrow["date_effect"]).Date;
                        objrow.EndEdit();
                    }

                    if (objrow.RowState == System.Data.DataRowState.Modified)
                    {
                        if (string.Compare(objrow["employee_status_id"].ToString(), objrow["employee_status_id", DataRowVersion.Original].ToString()) != Variant.VAR_ZERO)
                        {
                            //có sửa TT
                            objrow["date_update"] = DateTime.Now;
                            string[] formControls = new string[12];
                            formControls[Variant.VAR_ZERO] = GARRERIAMain.UserInfo.UserID;
                            formControls[Variant.VAR_TRUE] = "''";
                            formControls[Variant.VAR_TWO] = GARRERIAMain.UserInfo.ClientIP;
                            formControls[3] = "''";
                            formControls[4] = GARRERIAMain.UserInfo.ClientMachineName;
                            string sltmp = string.Concat(formControls);

                            objrow["EXECUTION_MACHINE"] = sltmp.Length > 3000 ? sltmp.Substring(0, 3000) : sltmp;
                            objrow.EndEdit();
                        }
                    }
                    if (objrow.RowState == System.Data.DataRowState.Added
                        || objrow.RowState == System.Data.DataRowState.Modified
                        ) // Ds kiện lọc đưa ra DS kiểm tra EMployee checkworking
                    {
                        if (String.IsNullOrEmpty(empCodeChanged))
                        {
                            empCodeChanged = objrow["employee_id"].ToString();
                        }
                        else
                        {
                            empCodeChanged = StringProcess.AddString(empCodeChanged, ";", objrow["employee_id"].ToString());
                        }
                    }
                }
            }

            GARRERIA.HRMBusiness.HR.Hr_Employee_Infor.Update_EmployeeNow(GARRERIAMain, tran, "");
            #endregion
            base.UpdateData(tran);
        }

        /// <summary>
        /// DataSet and transaction save. It only cuts dates and audits status changes, with no
        /// date_update on added rows and no refresh of employee info, then defers to the base save.
        /// </summary>
        public override void UpdateData(DataSet ds, DbTransaction transaction)
        {
            #region Update
            foreach (System.Data.DataRow objrow in this.DataTable.Rows)
            {
                if (objrow.RowState != System.Data.DataRowState.Unchanged)
                {
                    DateTime dt = Convert.ToDateTime(objrow["date_effect"]);
                    dt = dt.Date;
                    if (dt.CompareTo(Convert.ToDateTime(objrow["date_effect"])) != 0)
                    {
                        objrow["date_effect"] = Convert.ToDateTime(objrow["date_effect"]).Date;
                        objrow.EndEdit();
                    }
                }
                if (objrow.RowState == DataRowState.Modified)
                {
                    if (string.Compare(objrow["employee_status_id"].ToString(), objrow["employee_status_id", DataRowVersion.Original].ToString()) != Variant.VAR_ZERO)
                    {
                        //có sửa TT
                        objrow["date_update"] = DateTime.Now;
                        string[] formControls = new string[12];
                        formControls[Variant.VAR_ZERO] = GARRERIAMain.UserInfo.UserID;
                        formControls[Variant.VAR_TRUE] = "''";
                        formControls[Variant.VAR_TWO] = GARRERIAMain.UserInfo.ClientIP;
                        formControls[3] = "''";
                        formControls[4] = GARRERIAMain.UserInfo.ClientMachineName;
                        string sltmp = string.Concat(formControls);

                        objrow["EXECUTION_MACHINE"] = sltmp.Length > 3000 ? sltmp.Substring(0, 3000) : sltmp;
                        objrow.EndEdit();
                    }
                }
            }

            #endregion
            
            base.UpdateData(ds, transaction);
        }
        #endregion

        #region ===CheckLog ===
        /// <summary>
        /// Logs pending changes only when the table has more than Variant.VAR_TRUE rows. Valid
        /// added rows log ADD and valid modified rows log EDIT with their original values; rows
        /// IsValidRow rejects log DELETE from their original values.
        /// </summary>
        private void CheckLog()
        {
            #region Add Log
            if (this.DataTable.Rows.Count > Variant.VAR_TRUE)
            {
                foreach (DataRow objrow in this.DataTable.Rows)
                {
                    if (this.IsValidRow(objrow))
                    {
                        if (objrow.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, new string[]{
                                this.TableName, Hr_Employee_Column.EMPLOYEE_ID, objrow["employee_id"].ToString(), "DateLog", objrow["date_effect"].ToString(), Hr_Employee_Column.EMPLOYEE_STATUS_ID
                                , objrow["employee_status_id"].ToString() }, LoggingConstant.SAVE_ONCE);
                        }
                        else if (objrow.RowState == DataRowState.Modified)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, new string[]{
                                this.TableName,Hr_Employee_Column.EMPLOYEE_ID, objrow["employee_id", DataRowVersion.Original].ToString(), "DateLog Old", objrow["date_effect", DataRowVersion.Original].ToString()
                                , "DateLog New", objrow["date_effect", DataRowVersion.Original].ToString().Substring(0, 4), Hr_Employee_Column.EMPLOYEE_STATUS_ID, objrow["employee_status_id", DataRowVersion.Original].ToString()
                                , Hr_Employee_Column.EMPLOYEE_STATUS_ID, objrow["employee_status_id", DataRowVersion.Original].ToString() }, LoggingConstant.SAVE_ONCE);
                        }
                    }
                    else
                    {
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, new string[]{
                            this.TableName, Hr_Employee_Column.EMPLOYEE_ID, objrow["employee_id", DataRowVersion.Original].ToString(), "DateLog Old", objrow["date_effect", DataRowVersion.Original].ToString()
                                ,objrow["date_effect", DataRowVersion.Original].ToString().Substring(0, 4).ToString(), Hr_Employee_Column.EMPLOYEE_STATUS_ID, objrow["employee_status_id", DataRowVersion.Original].ToString() }, LoggingConstant.SAVE_ONCE);
                    }
                }
            }
            #endregion
        }
        #endregion

    
        #region Others
        /// <summary>
        /// Returns Variant.BOOL_TRUE when the table has more than Variant.VAR_TRUE rows and dtvalue
        /// is earlier than dtLastRecord, and Variant.BOOL_FALSE otherwise.
        /// </summary>
        public bool START_DATE_CHANGE(DateTime dtvalue)
        {
            if (this.DataTable.Rows.Count > Variant.VAR_TRUE)
            {
                if ((DateTime.Compare(dtvalue, dtLastRecord) < Variant.VAR_ZERO))
                    return Variant.BOOL_TRUE;
            }
            return Variant.BOOL_FALSE;
        }
        /// <summary>
        /// Reloads the Hr_Asset rows of pEmployee_ID into the DataSet, clearing any existing
        /// Hr_Asset table first so the old and new rows are not merged.
        /// </summary>
        public void ReLoadAsset()
        {
            string cmd = StringProcess.AddString("select * from Hr_Asset where @employee_id = ",
                                    GARRERIAMain.GetFieldName("employee_id"));
            DbCommand dbm = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmd);
            this.GARRERIAMain.DbMain.AddInParameter(dbm, "employee_id", DbType.String, pEmployee_ID);
            if (this.DataSet.Tables.IndexOf("Hr_Asset") >= Variant.VAR_ZERO)
            {
                this.DataSet.Tables["Hr_Asset"].Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(dbm, this.DataSet, "Hr_Asset");
        }
        #endregion
    }
}
