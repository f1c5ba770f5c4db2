/*
 * Builds the data for a payroll salary-base report and supplies the text for its header and footer
 * parameters. The constructor stores the payroll key, the single employee id and the employee
 * list, then fills the data set, binds it and sets the parameters. LoadData has two paths: a list
 * of employees, which loads salary rows, insurance and contract rows, and language captions and
 * then merges them row by row; or one employee with a payroll key, which runs a stored-procedure
 * batch and, if exactly one row comes back, loads that employee's print date. GetParameter maps
 * short parameter names to system settings and localized labels.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.HRMUI.PR {
    /// <summary>
    /// Report form whose data set is filled once in the full constructor and then handed to the
    /// base output form as its data source.
    /// </summary>
    public class Rpt_Pr_Employee_Salary_Base_NS : Base.Forms.TransactionOutput {
        /// <summary>
        /// Shared by LoadData and SetDataSource, and created only on the first LoadData call.
        /// </summary>
        private DataSet ds;
        private IContainer components = null;
        /// <summary>
        /// Both default to empty, and LoadData uses empty to mean "not given" when it picks a
        /// branch.
        /// </summary>
        private string _pr_key = string.Empty, _employee_id = string.Empty;
        /// <summary>
        /// Comma-delimited employee ids. The SQL matches ids with like '%,'+id+',%', so the list
        /// needs a comma at each end: ",E01,E02," matches E01 and E02, but "E01,E02" matches
        /// neither.
        /// </summary>
        private string list_employee_id = string.Empty;

        /// <summary>
        /// Parameterless constructor that only builds the designer container and loads no data.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base_NS() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The report name "Rpt_Pr_Employee_Salary_Base" goes to the base form, and LoadData must
        /// run before SetDataSource so that the data set exists when it is bound.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base_NS(GARRERIAMain garreriaMain, string filename, int numberblank, string _pr_key, string _employee_id, string list_employee_id)
            : base(garreriaMain, null, null, "Rpt_Pr_Employee_Salary_Base", filename, numberblank) {
            this._pr_key = _pr_key;
            this._employee_id = _employee_id;
            this.list_employee_id = list_employee_id;

            this.LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Binds the report to the table named by the inherited tablename field inside ds.
        /// </summary>
        public override void SetDataSource() {
            DataSource = this.ds;
            DataMember = this.tablename;
        }

        /// <summary>
        /// Fills ds according to which inputs were given. A non-empty employee list takes
        /// precedence over the payroll key. If both the list and the key are empty, or the key is
        /// set but the employee id is empty, nothing is queried.
        /// </summary>
        public void LoadData() {
            string sql = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            // ds is kept across calls, so later loads reuse the same tables.
            if (this.ds == null) {
                this.ds = new DataSet("Rpt_Pr_Employee_Salary_Base");
            }

            if (this.list_employee_id != String.Empty) {
                // Joins each payroll salary row for the key and the listed employees to the
                // employee and department tables. It derives tot_work_day2 from work days plus
                // leave and holiday totals minus seniority absence allowance, and shows 'DH' as
                // the position for employee type '10'.
                sql = " SELECT emp.emp_ID, emp.employee_name, emp.emp_name, setup.TOT_WORK_DAY + setup.COM_LEAVE_TOT + GENERAL_HOLIDAY_TOT - EMP_SENIORITY_ABSENT_ALLOW as tot_work_day2, " +
                      "  TOT_WORKDAY_STANDARD, isnull(COM_LEAVE_TOT,0) as COM_LEAVE_TOT, isnull(GENERAL_HOLIDAY_TOT,0) as GENERAL_HOLIDAY_TOT, TOT_OTHER_ABSENT_ALLOW, EMP_SENIORITY_ABSENT_ALLOW,dept.name dept_name, " +
                      "  case when emp.md_employee_type_id='10' then 'DH' else emp.position_name end position_name,emp.employee_type_name, setup.ghi_chu_cong_them " +
                      " FROM  " +
                      "       (SELECT * FROM (SELECT * FROM PR_Employee_Salary WHERE PR_key = @PR_key) PR_Employee_Salary  " +
                      "        WHERE (# " + this.GARRERIAMain.BuildParameterName("list_employee_id") + " like '%,'+ltrim(rtrim(EMPLOYEE_ID))+',%')) setup " +
                   "    left Join HRM_Employee emp on setup.employee_id=emp.employee_id  " +
                   "    Left Join SYS_Dept dept On dept.Dept_ID = emp.Dept_ID";

                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "list_employee_id", DbType.String, this.list_employee_id);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_key", DbType.String, this._pr_key);
                // Clears the report table first so rows from an earlier load are dropped before
                // the reload.
                if (this.ds.Tables[this.tablename] != null) {
                    this.ds.Tables[this.tablename].Clear();
                }
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, this.tablename);

                // Loads employee contract and insurance details for the same employee list and
                // payroll key into "DataSource_Createdate", which the merge loop below compares
                // against.
                sql = ";select setup.employee_id, setup.full_name, setup.pob, setup.officer_type_id, bh.ins_no_union, " +
                        " setup.contract_type_id, setup.ins_salary, setup.contract_date, setup.contract_to_date, " +
                        " setup.employee_type_id, setup.effective_date " +
                        " from HRM_Employee setup " +
                        " left join PR_Employee_Insurance bh on setup.employee_id=bh.employee_id " +
                        " where bh.pr_key=@PR_key and (# " + this.GARRERIAMain.BuildParameterName("list_employee_id") + " like '%,'+ltrim(rtrim(setup.employee_id))+',%');";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "list_employee_id", DbType.String, this.list_employee_id);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "PR_key", DbType.String, this._pr_key);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, "DataSource_Createdate");

                string _md_lang_id;
                // Chooses the caption language: MD001 for English, MD002 for every other language.
                if (this.GARRERIAMain.Language == Language.EN) {
                    _md_lang_id = "MD001";
                } else {
                    _md_lang_id = "MD002";
                }

                sql = "select pr_type_id, caption_name from Sys_Lang_Object where md_lang_id = " + "? TableName! ?" + _md_lang_id + "? ? order by id ? ";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, "Sys_Lang_Object");

                // Keys the caption table on pr_type_id, which requires each pr_type_id to be
                // unique in the loaded rows.
                DataColumn[] keys = new DataColumn[1];
                keys[0] = this.ds.Tables["Sys_Lang_Object"].Columns["pr_type_id"];
                this.ds.Tables["Sys_Lang_Object"].PrimaryKey = keys;
                // Merges data into each non-deleted report row. The inner loop looks for the first
                // DataSource_Createdate row with the same employee_id and an earlier
                // effective_date. From that row it copies every column named by a caption
                // pr_type_id into the report column of the same name with an "M" prefix. For
                // example, pr_type_id "X01" copies column X01 into MX01, but only when both
                // columns exist.
                foreach (DataRow dr in this.ds.Tables[this.tablename].Rows) {
                    if (dr.RowState != DataRowState.Deleted) {
                        try {
                            foreach (DataRow dr_1 in this.ds.Tables["DataSource_Createdate"].Rows) {
                                if (dr["employee_id"].ToString() == dr_1["employee_id"].ToString()) {
                                    DateTime dt_1 = Convert.ToDateTime(dr["effective_date"]);
                                    // The break sits inside this check, so rows whose date is not
                                    // earlier are skipped and the search goes on.
                                    if (dt_1.CompareTo(Convert.ToDateTime(dr_1["effective_date"])) > 0) {
                                        foreach (DataRow dr_2 in this.ds.Tables["Sys_Lang_Object"].Rows) {
                                            if (dr.Table.Columns.Contains("M" + dr_2["pr_type_id"].ToString())) {
                                                if (dr_1.Table.Columns.Contains(dr_2["pr_type_id"].ToString())) {
                                                    dr["M" + dr_2["pr_type_id"].ToString()] = dr_1[dr_2["pr_type_id"].ToString()];
                                                }

                                            }
                                        }
                                        break;
                                    }
                                }
                            }

                            // Fills COMPANY_LOGO with the localized text keyed by the employee id,
                            // and only for rows whose id is not blank.
                            if (dr["employee_id"].ToString() != string.Empty) {

                                dr["COMPANY_LOGO"] = GARRERIAMain.MsgManager.Localize("!/Report/Rpt_Pr_Employee_Salary_Base/" + dr["employee_id"].ToString());
                            }
                            dr.EndEdit();
                        }
                        catch (Exception ex) {
                            GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                        }
                    }
                }
            } else if (this._pr_key != String.Empty) {
                if (this._employee_id != String.Empty) {
                    // Builds one SQL batch. It declares table variables, stores the payroll key,
                    // fills @Tablehscc from PR_GET_LIST_TABLE_HSCC with the employee id, the
                    // payroll key and 0, and then selects that employee's rows joined to pr_type
                    // and PR_Employee_Salary_Remove. BuildParameterName produces the provider's
                    // parameter names, and the two values are bound below.
                    string[] arr = new string[6];
                    arr[0] = "declare   @Tablepr table (pr_key nvarchar(20)); " +
                             " declare   @Tablehscc table (hscc_key nvarchar(20), " +
                             " description_no nvarchar(20), " +
                             " start_date datetime, description nvarchar(max)) " +
                             " insert into @Tablepr values(@pr_key) " +
                             " insert into @Tablehscc exec PR_GET_LIST_TABLE_HSCC ";
                    arr[1] = this.GARRERIAMain.BuildParameterName("employee_id");
                    arr[2] = ", ";
                    arr[3] = this.GARRERIAMain.BuildParameterName("pr_key");
                    arr[4] = ",0; " +
                             "select pr_key, A.employee_id, start_date, description, hscc_key from @Tablepr C " +
                             " inner join(select * from @Tablehscc where employee_id = @employee_id) A on A.pr_key = C.pr_key " +
                             " left join pr_type pr on pr.pr_type_id = A.description " +
                             "left join ( select * from (SELECT  PR_key,PR.employee_id pr_Employee_id, PR.start_date as PR_DATE from PR_Employee_Salary_Remove PR) b) B " +
                             " ON B.pr_key = A.pr_key AND B.PR_Employee_id = A.employee_id " +
                             " where (B.PR_DATE >= A.start_date or A.start_date is not null) and C.pr_key = ";
                    arr[5] = this.GARRERIAMain.BuildParameterName("pr_key");

                    sql = string.Concat(arr);
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, this._pr_key);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this._employee_id);

                    if (this.ds.Tables[this.tablename] != null) {
                        this.ds.Tables[this.tablename].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, this.tablename);

                    // The print-date lookup runs only when exactly one row is returned, because it
                    // uses that row's effective_date.
                    if (this.ds.Tables[tablename].Rows.Count == 1) {
                        DateTime printPeriod = Convert.ToDateTime(this.ds.Tables[tablename].Rows[0]["effective_date"]);
                        string[] sql1 = new string[5];
                        // Queries PR_Print_Payslip for the employee, binding the row's
                        // effective_date as a DateTime value.
                        sql1[0] = "select print_date from PR_Print_Payslip where employee_id = ";
                        sql1[1] = this.GARRERIAMain.BuildParameterName("employee_id");
                        sql1[2] = " and pr_key = ";
                        sql1[3] = this.GARRERIAMain.BuildParameterName("effective_date");
                        sql1[4] = " ";
                        sql = string.Concat(sql1);
                        cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, printPeriod);
                        this.GARRERIAMain.DbMain.AddInParameter(cmd, "employee_id", DbType.String, this._employee_id);

                        // Clears earlier print-date rows before the reload, as is done for the
                        // report table.
                        if (this.ds.Tables["PR_Print_Payslip1"] != null) {
                            this.ds.Tables["PR_Print_Payslip1"].Clear();
                        }
                        this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.ds, "PR_Print_Payslip1");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the text for a report parameter name, mostly trimmed system settings. Any name
        /// not listed returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname) {
            switch (paraname) {
                case "t1":
                    return this.GARRERIAMain.SystemVars[VariableName.ReportFooterSign].ToString().Trim();
                case "t2":
                    return this.GARRERIAMain.SystemVars[VariableName.ReportFooterSign2].ToString().Trim();
                case "m1":
                    return this.GARRERIAMain.SystemVars[VariableName.ReportAddress].ToString().Trim();
                case "m2":
                    return this.GARRERIAMain.SystemVars[VariableName.ReportAddress2].ToString().Trim();
                case "m3":
                    return this.GARRERIAMain.SystemVars[VariableName.ReportAddress3].ToString().Trim();
                case "m4":
                    // Joins the web address, the localized email label with the email, and the
                    // localized phone label with the phone, separated by " - " and spaces.
                    string[] ar = new string[9];
                    ar[0] = this.GARRERIAMain.SystemVars[VariableName.WebAdress].ToString().Trim();
                    ar[1] = " - ";
                    ar[2] = this.GARRERIAMain.MsgManager.Localize("+Report.Email");
                    ar[3] = " ";
                    ar[4] = this.GARRERIAMain.SystemVars[VariableName.ReportEmail].ToString().Trim();
                    ar[5] = " ";
                    ar[6] = this.GARRERIAMain.MsgManager.Localize("+Report.Tel");
                    ar[7] = " ";
                    ar[8] = this.GARRERIAMain.SystemVars[VariableName.ReportPhone].ToString().Trim();
                    return string.Concat(ar);
                case "m6":
                    // Same layout as m4, but uses the second email and phone settings.
                    string[] as1 = new string[9];
                    as1[0] = this.GARRERIAMain.SystemVars[VariableName.WebAdress].ToString().Trim();
                    as1[1] = " - ";
                    as1[2] = this.GARRERIAMain.MsgManager.Localize("+Report.Email");
                    as1[3] = " ";
                    as1[4] = this.GARRERIAMain.SystemVars[VariableName.ReportEmail2].ToString().Trim();
                    as1[5] = " ";
                    as1[6] = this.GARRERIAMain.MsgManager.Localize("+Report.Tel");
                    as1[7] = " ";
                    as1[8] = this.GARRERIAMain.SystemVars[VariableName.ReportPhone2].ToString().Trim();
                    return string.Concat(as1);
                case "m7":
                    // Today's date with localized labels. Day and month are padded to two digits,
                    // so day 5 of month 3 gives "<Date> 05 <Month> 03 <Year>" followed by the
                    // four-digit year.
                    string[] ts = new string[11];
                    ts[0] = this.GARRERIAMain.MsgManager.Localize("+Report.Date");
                    ts[1] = " ";
                    int datePart = DateTime.Today.Day;
                    ts[2] = datePart.ToString().PadLeft(2, '0');
                    ts[3] = " ";
                    ts[4] = this.GARRERIAMain.MsgManager.Localize("+Report.Month");
                    ts[5] = " ";
                    datePart = DateTime.Today.Month;
                    ts[6] = datePart.ToString().PadLeft(2, '0');
                    ts[7] = " ";
                    ts[8] = this.GARRERIAMain.MsgManager.Localize("+Report.Year");
                    ts[9] = " ";
                    datePart = DateTime.Today.Year;
                    ts[10] = datePart.ToString();
                    return string.Concat(ts);
                case "Beginmonth":
                    // Month and year of the report period start. Unlike m7, the month is not
                    // padded, and two spaces come before the year.
                    string[] tu = new string[5];
                    tu[0] = this.GARRERIAMain.MsgManager.Localize("+Report.Month");
                    tu[1] = " ";
                    datePart = this.ReportPeriod.DayStart.Month;
                    tu[2] = datePart.ToString();
                    tu[3] = "  ";
                    datePart = this.ReportPeriod.DayStart.Year;
                    tu[4] = datePart.ToString();
                    return string.Concat(tu);
                default:
                    return "";
            }
        }

        /// <summary>
        /// The parameter names the base form asks GetParameter for. Each one must match a case
        /// there, or it gets an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList() {
            return new ArrayList
            {
                 "m7",
                 "t1",
                 "t2",
                 "m1",
                 "m2",
                 "m3",
                 "m4",
                 "m6"
            };
        }

        /// <summary>
        /// Frees the designer container when the form is disposed explicitly, then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
