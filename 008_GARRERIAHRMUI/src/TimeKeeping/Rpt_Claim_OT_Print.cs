/*
 * Prints an overtime claim report. A loading constructor stores either an employee id with a date
 * range or a flag for a status list, and LoadData fills the report's DataSet under the base table
 * name. LoadData then looks up one header row from the overtime view for that employee and end
 * date and keeps it in a field. GetParameter answers report parameter names from that row, from
 * system variables and from localized text, and GetPrarameterList names the same twelve keys.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public class Rpt_Claim_OT_Print : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Fields
        #region Private

        /// <summary>
        /// Employee id used by both queries; when empty after the first query runs, LoadData fills
        /// it from the first loaded row.
        /// </summary>
        private string recipientFilter = string.Empty;
        private DateTime _start;
        /// <summary>
        /// End of the claim range; LoadData may replace it with a value read from the loaded data
        /// before the header query.
        /// </summary>
        private DateTime _end;
        private DataSet _dataSet;
        private DbCommand _dbCommand;
        /// <summary>
        /// When true, LoadData runs the status list query instead of the employee claim query.
        /// </summary>
        private bool _distinct;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Public
        public string mOrganizationFilter = Filter.NormalOrganizationFilter;
        /// <summary>
        /// First row of the header query, or null when LoadData found nothing; the employee-related
        /// parameters return empty strings while it is null.
        /// </summary>
        DataRow row;
        #endregion
        #endregion

        #region Init
        /// <summary>
        /// Only sets up the component container; no data is loaded, so the row-based parameters
        /// return empty strings.
        /// </summary>
        public Rpt_Claim_OT_Print()
        {
            InitializeComponent();
        }
        public Rpt_Claim_OT_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string employee_id, DateTime Start, DateTime End)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // These fields must be set before LoadData runs, because it reads them to build and
            // bind the query.
            recipientFilter = employee_id;
            _start = Start;
            _end = End;
            _dataSet = new DataSet();
            InitializeComponent();
            // LoadData runs before SetDataSource and SetParameter, because the dataset and the
            // header row must exist before they are bound and read.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Claim_OT_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
           : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _distinct = distinct;
            _dataSet = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Load Data
        /// <summary>
        /// The first query fills the report table; the second query fetches only a header row into
        /// the row field.
        /// </summary>
        public void LoadData()
        {
            string strSQL = string.Empty;
            if (!string.IsNullOrEmpty(recipientFilter))
            {
                // Reads confirmed, paid claim details for one employee, inclusive of both range
                // ends, excluding the listed overtime types. A MONTH closing date is stored as
                // YYYYMM and parsed to a date. The name column prefixes a language message and
                // builds the name from its parts when full_name is empty.
                strSQL = "select e.employee_id as refid,ismnp.message message,ismnp.message || ' : ' || CASE e.full_name WHEN NULL THEN e.first_name || ' ' || e.middle_name || ' ' || e.last_name WHEN '' THEN e.first_name || ' ' || e.middle_name || ' ' || e.last_name ELSE e.full_name END AS name, dt.name position,date(ocd.start) over_time_start,case od.class when 'MONTH' THEN to_date(od.date::varchar,'YYYYMM') ELSE od.date END as date_closing, od.class salary_type from timekeeping.over_time_claim_details ocd  left join timekeeping.over_time_claim o on ocd.over_time_claim_id = o.over_time_claim_id left join core.employee e on e.root_id = o.employee_id left join core.duty_title dt on dt.duty_title_id = e.duty_title_id  left join timekeeping.over_time_register h on ocd.over_time_register_id = h.over_time_register_id left join core.organization_day_off code on h.day_off_code_id = code.day_off_code_id left join payroll.occupy_salary_detail od on od.occupy_date = ocd.start inner join core.minimum_message_payroll_lang ismnp  on 'LANG_08' = ismnp.lang_id where e.root_id::text = :employee_id and date(ocd.start) >= :start_date  and date(ocd.start) <= :end_date and is_no_pay = false and ocd.approve_status = 'CONFIRMED' and code.over_time_type NOT IN('symp','smn','S45','S50','ST47','STH47')  ORDER BY name,date(o.start)";
            }
            // Checked after the employee query, so the status list query replaces it when both
            // apply.
            if (_distinct)
            {
                strSQL = "SELECT DISTINCT over_time_status FROM timekeeping.cvw_overtime WHERE over_time_status IS NOT NULL";
            }

            _dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            // Parameters are bound only for the employee query, because the status query has no
            // placeholders.
            if (!_distinct && !string.IsNullOrEmpty(recipientFilter))
            {
                AddParameter(_dbCommand, "employee_id", DbType.String, recipientFilter);
                // Time of day is dropped, so a start at 14:30 compares as midnight of that day
                // against date(ocd.start).
                AddParameter(_dbCommand, "start_date", DbType.Date, _start.Date);
                AddParameter(_dbCommand, "end_date", DbType.Date, _end.Date);
            }
            GARRERIAMain.DbMain.LoadDataSet(_dbCommand, _dataSet, tablename);

            if (_dataSet.Tables[tablename].Rows.Count > 0)
            {
                // With no employee id given, the id and end date come from columns of the first
                // loaded row.
                if (string.IsNullOrEmpty(recipientFilter))
                {
                    recipientFilter = _dataSet.Tables[tablename].Rows[0]["employee_id"].ToString();
                    _end = Convert.ToDateTime(_dataSet.Tables[tablename].Rows[0]["end_month"]);
                    // A minimum date in end_month means no end month, so start_month is used
                    // instead.
                    if (_end == DateTime.MinValue.Date)
                    {
                        _end = Convert.ToDateTime(_dataSet.Tables[tablename].Rows[0]["start_month"]);
                    }
                }

                // Keeps view rows for the employee only when :end_date is among the confirmed SMS
                // entries with pay cycle 2 in that employee's salary details. It also compares
                // :end_date with the day after the latest such entry on or before it.
                strSQL = "SELECT * FROM timekeeping.cvw_overtime WHERE employee_id::text=:employee_id AND :end_date IN (CASE COALESCE((SELECT date FROM Payroll.occupy_salary_detail WHERE current_salary_id IN (SELECT current_salary_id FROM Payroll.salary_detail WHERE employee_id::text=:employee_id) AND pay_cycle_id=2 AND class ='SMS' AND status='CONFIRM' AND date<= :end_date ORDER BY date DESC LIMIT 1),NULL) WHEN NULL THEN '19000101' ELSE (SELECT date FROM Payroll.occupy_salary_detail WHERE current_salary_id IN (SELECT current_salary_id FROM Payroll.salary_detail WHERE employee_id::text=:employee_id) AND pay_cycle_id=2 AND class ='SMS' AND status='CONFIRM' AND date<= :end_date ORDER BY date DESC LIMIT 1)+1 END) AND :end_date IN (SELECT date FROM Payroll.occupy_salary_detail WHERE current_salary_id IN (SELECT current_salary_id FROM Payroll.salary_detail WHERE employee_id::text=:employee_id) AND pay_cycle_id=2 AND class='SMS' AND status='CONFIRM')";
                DbCommand command = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                // Each name is added once, but the SQL uses it several times; every :employee_id
                // and :end_date placeholder binds to the same value.
                AddParameter(command, "employee_id", DbType.String, recipientFilter);
                AddParameter(command, "end_date", DbType.Date, _end.Date);
                DataTable tb = GARRERIAMain.DbMain.LoadDataTable(command, "TimeSheet");

                if (tb.Rows.Count > 0)
                {
                    row = tb.Rows[0];
                }
            }
        }

        /// <summary>
        /// Builds a provider-neutral parameter, so the same code works with whatever DbCommand the
        /// database object returns; the name has no prefix and matches the :name placeholders.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, DbType type, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = type;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Sets the data source of the report.
        /// </summary>
        public override void SetDataSource()
        {
            // Binds the whole DataSet; DataMember picks the table that LoadData filled under the
            // same name.
            this.DataSource = _dataSet;
            this.DataMember = tablename;
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Unknown names return an empty string rather than failing; a value missing from
        /// SystemVars is not guarded here.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "company":
                    return GARRERIAMain.SystemVars["company"].ToString().Trim();

                case "into":
                    return GARRERIAMain.SystemVars["company_address"].ToString().Trim();

                case "company_kh":
                    return GARRERIAMain.SystemVars["khmer_company_name"].ToString().Trim();

                case "address_kh":
                    return GARRERIAMain.SystemVars["khmer_company_address"].ToString().Trim();

                case "begin_date":
                    return GARRERIAMain.SystemVars["payroll_begin_date"].ToString().Trim();

                case "current_day":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("CURRENT_DAY", "CURRENT_DAY");

                case "request_date":
                    // Joins localized labels with today's day, month and year, separated by
                    // spaces. For example, on day 5 of month 3 the result is the day label, then
                    // 5, the month label, then 3, then the year label and the year.
                    string[] sqlpara = { GARRERIAMain.MsgManager["label_dayrequest"], " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager["label_monthrequest"], " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager["label_yearrequest"], " ", DateTime.Today.Year.ToString() };
                    return string.Concat(sqlpara);

                case "employee_id":
                    if (row != null)
                    {
                        return row["employee_id"].ToString();
                    }
                    return string.Empty;

                case "name":
                    if (row != null)
                    {
                        return row["name"].ToString();
                    }
                    return string.Empty;

                case "position":
                    if (row != null)
                    {
                        return row["position"].ToString();
                    }
                    return string.Empty;

                case "department":
                    if (row != null)
                    {
                        return row["department"].ToString();
                    }
                    return string.Empty;

                case "signaturedate":
                    if (row != null)
                    {
                        return row["signaturedate"].ToString();
                    }
                    return string.Empty;

                default: return "";
            }
        }

        /// <summary>
        /// Lists exactly the twelve names handled by GetParameter's cases, so a new parameter needs
        /// an entry in both places.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterlist = new ArrayList();
            parameterlist.Add("company");
            parameterlist.Add("into");
            parameterlist.Add("company_kh");
            parameterlist.Add("address_kh");
            parameterlist.Add("begin_date");
            parameterlist.Add("current_day");
            parameterlist.Add("request_date");
            parameterlist.Add("employee_id");
            parameterlist.Add("name");
            parameterlist.Add("position");
            parameterlist.Add("department");
            parameterlist.Add("signaturedate");
            return parameterlist;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Disposes the component container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }

}
