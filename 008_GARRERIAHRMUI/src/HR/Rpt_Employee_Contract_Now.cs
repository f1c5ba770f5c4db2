/*
 * Builds the data for an employee report from the database and gives it to the report base class,
 * which binds it and asks this class for parameter values. Each data constructor runs
 * InitializeComponent, then ProccessData to fill the shared DataSet _dsParentEmp, then
 * SetDataSource to bind that DataSet, then SetParameter. The DataSet must be created before
 * ProccessData runs and filled before SetDataSource binds it. ProccessData either runs one query
 * built from the employee id list text or, for a supplied table, runs a date lookup and a main
 * query for each row. GetParameter answers report parameters, mostly from system variables, and
 * GetAmountAndMultipleRate combines salary lookups with GetAmountPosition into an amount times a
 * rate.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMUI.HR
{
    
    /// <summary>
    /// Summary description for Rpt_Employee_Contract_Now.
    /// </summary>
    public class Rpt_Employee_Contract_Now : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Set only by the id-list constructor and read only by the null-table branch of
        /// ProccessData, where its text is spliced directly into the query string rather than
        /// passed as a parameter.
        /// </summary>
        string _list_employee_id;

        /// <summary>
        /// Receives every table that ProccessData loads and is handed whole to the report in
        /// SetDataSource, so anything loaded here is visible to the report.
        /// </summary>
        DataSet _dsParentEmp;
        /// <summary>
        /// The caller's table from the table constructor; stays null on the id-list path.
        /// </summary>
        DataTable _dtbParentEmp;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Loads no data: _dsParentEmp stays null here, and SetDataSource is never called.
        /// </summary>
        public Rpt_Employee_Contract_Now()
        {
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }

        /// <summary>
        /// Each row of tblcontract supplies an employee id and a date that drive one pass of the
        /// per-row queries in ProccessData.
        /// </summary>
        public Rpt_Employee_Contract_Now(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblcontract)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must exist before ProccessData, which loads tables into it.
            _dsParentEmp = new DataSet();
            _dtbParentEmp = tblcontract;
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
            // A null tblcontract falls into the id-list branch while _list_employee_id is still
            // unset, and concatenating a null string adds nothing to the query text.
            ProccessData(_dtbParentEmp);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// The id list arrives as ready-made query text rather than as a table of rows.
        /// </summary>
        public Rpt_Employee_Contract_Now(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string _list_employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be assigned before ProccessData, whose null-table branch reads it.
            this._list_employee_id = _list_employee_id;
            _dsParentEmp = new DataSet();
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
            // Passing null forces the id-list branch.
            ProccessData(null);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// The parameter shadows the field of the same name, so only the argument decides the
        /// branch. On a non-null table with zero rows nothing is loaded at all, and the report is
        /// bound to an empty DataSet.
        /// </summary>
        private void ProccessData(DataTable _dtbParentEmp)
        {
            string sqlcommand = string.Empty;
            DbCommand dbCommand = null;

            // Id-list path: a single query whose filter is the raw id list text, loaded once into
            // the result table.
            if (_dtbParentEmp == null)
            {
                sqlcommand = Lookups.StringLookup.Get(1911328);
                sqlcommand = sqlcommand + Lookups.StringLookup.Get(1917478) + this._list_employee_id + Lookups.StringLookup.Get(32813);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dsParentEmp, Lookups.StringLookup.Get(179587));
            }
            else
            {
                // Per-row path: for each row, a helper query may replace the row's date, and then
                // the main query runs with that date and the row's employee id.
                if (_dtbParentEmp.Rows.Count > 0)
                {
                    foreach (DataRow drowemp in _dtbParentEmp.Rows)
                    {
                        // ToString turns a DBNull id into an empty string. Convert.ToDateTime on
                        // the next line throws for a DBNull date, because DBNull cannot convert to
                        // DateTime.
                        string _employeeId = drowemp[Lookups.StringLookup.Get(4996)].ToString();
                        // Default filter date, kept unless the helper lookup below returns a row.
                        DateTime dtefilter = Convert.ToDateTime(drowemp[Lookups.StringLookup.Get(1210)]);
                        //-----------------------------------------
                        sqlcommand = Lookups.StringLookup.Get(1920492) + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(5781)) + Lookups.StringLookup.Get(1920656);
                        // Helper query with one parameter. Its value comes from a different column
                        // than the employee id read above.
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand) ;
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(5781), DbType.String, drowemp[Lookups.StringLookup.Get(4761)].ToString());

                        // The DataTableCollection indexer returns null for a missing name, so the
                        // first pass skips the clear.
                        if (_dsParentEmp.Tables[Lookups.StringLookup.Get(1523324)] != null)
                        {
                            // Clearing keeps Rows[0] below tied to this row's lookup. Without it,
                            // a stale row from an earlier employee could supply the date.
                            _dsParentEmp.Tables[Lookups.StringLookup.Get(1523324)].Clear();
                        }
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dsParentEmp, Lookups.StringLookup.Get(1523324));
                        // If the helper query finds nothing, the row's own date from above is
                        // used.
                        if (_dsParentEmp.Tables[Lookups.StringLookup.Get(1523324)].Rows.Count > 0)
                        {
                            // Only the first returned row counts, so if there are several, the
                            // query's own ordering decides which date wins.
                            dtefilter = Convert.ToDateTime(_dsParentEmp.Tables[Lookups.StringLookup.Get(1523324)].Rows[0][Lookups.StringLookup.Get(24457)]);
                        }
                        // Main query: the date and employee placeholders appear four times each,
                        // plus the employee placeholder once more at the end, yet only one
                        // parameter object per name is added below.
                        sqlcommand = Lookups.StringLookup.Get(1911328);
                        sqlcommand = sqlcommand
                            + Lookups.StringLookup.Get(1920719)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                            + Lookups.StringLookup.Get(266636)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                            + Lookups.StringLookup.Get(1920911)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                            + Lookups.StringLookup.Get(266636)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                            + Lookups.StringLookup.Get(1921307)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                            + Lookups.StringLookup.Get(266636)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                            + Lookups.StringLookup.Get(1921679)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                            + Lookups.StringLookup.Get(266636)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                            + Lookups.StringLookup.Get(1922031)
                            + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996));
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(1210), DbType.DateTime, dtefilter);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(4996), DbType.String, _employeeId);
                        // The result table is loaded under the same name on every pass and, unlike
                        // the helper table, is never cleared first.
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dsParentEmp, Lookups.StringLookup.Get(179587));
                    }
                }
            }
        }
        #region Base class implementation
        /// <summary>
        /// This method is called to set the datasource for the report.
        /// </summary>
        public override void SetDataSource()
        {
            // Binds the whole DataSet, so every loaded table, including the helper one, is
            // reachable by the report.
            this.DataSource = _dsParentEmp;
            // The report reads the table named by the base class's tablename, not necessarily the
            // one ProccessData filled.
            this.DataMember = tablename;
        }

        #endregion
        /// <summary>
        /// get amount multiplied by rate
        /// </summary>
        /// <param name="employee_id"></param>
        /// <param name="position_id"></param>
        /// <param name="pr_organization_id"></param>
        /// <param name="salary_type_id"></param>
        /// <param name="poa"></param>
        /// <param name="date_effective"></param>
        /// <returns></returns>
        private decimal GetAmountAndMultipleRate(string employee_id, string position_id, string pr_organization_id, string salary_type_id, bool poa, DateTime date_effective)
        {
            // Result is baseAmount times rate. The first query gives a salary-type amount that
            // also seeds baseAmount, and the poa flag decides which factor comes from employee
            // lookups. With poa true and a first amount of 1000, an employee rate of 1.5 gives
            // 1500. If both employee queries return nothing, rate falls back to the position
            // amount: a position amount of 2 gives 2000.
            string sqlCommand = "";
            DbCommand dbCommand = null;
            object scalarResult = null;
            decimal amount = 0;
            decimal baseAmount = 0;
            sqlCommand = Lookups.StringLookup.Get(1923858)
                + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(292464))
                + Lookups.StringLookup.Get(1924000)
                + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(24457))
                + Lookups.StringLookup.Get(1924047);
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(292464), DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(24457), DbType.DateTime, date_effective);
            // A null or DBNull scalar leaves amount at 0.
            scalarResult = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
            if (scalarResult != null && scalarResult != DBNull.Value)
            {
                amount = Convert.ToDecimal(scalarResult);
            }
            decimal rate = 0;
            baseAmount = amount;
            // all is true, so the position amount sums three columns (see GetAmountPosition).
            decimal positionAmount = GetAmountPosition(position_id, pr_organization_id, date_effective, salary_type_id, poa, true);
            // The poa branch keeps the first-query amount as the base and looks up a multiplier. A
            // returned 0 is accepted and makes the final result 0.
            if (poa)
            {
                rate = positionAmount;
                // Employee-specific lookup by employee, salary type and effective date. Its
                // scalar, when present, overrides the position amount as rate.
                sqlCommand = Lookups.StringLookup.Get(1924106)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                    + Lookups.StringLookup.Get(1924242)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(292464))
                    + Lookups.StringLookup.Get(1924000)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(24457))
                    + Lookups.StringLookup.Get(1924047);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(4996), DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(292464), DbType.String, salary_type_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(24457), DbType.DateTime, date_effective);
                scalarResult = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (scalarResult != null && scalarResult != DBNull.Value)
                {
                    rate = Convert.ToDecimal(scalarResult);
                }
                else
                {
                    // Fallback lookup by employee and date only, tried when the first employee
                    // query returns no value.
                    sqlCommand = Lookups.StringLookup.Get(1924287)
                        + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                        + Lookups.StringLookup.Get(1607141)
                        + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                        + Lookups.StringLookup.Get(1924437);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(4996), DbType.String, employee_id);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(1210), DbType.DateTime, date_effective);
                    scalarResult = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (scalarResult != null && scalarResult != DBNull.Value)
                    {
                        rate = Convert.ToDecimal(scalarResult);
                    }
                }
            }
            else
            {
                // The non-poa branch fixes the rate at 1 and instead looks up the base. Example:
                // first amount 1000 and position amount 800, with no employee value found, gives
                // baseAmount 1000 and a result of 1000.
                rate = decimal.One;
                // From here, amount holds the position amount, which the zero check below uses as
                // the fallback base.
                amount = positionAmount;
                // Same filters as the poa lookup, but a value found here replaces baseAmount
                // instead of rate.
                sqlCommand = Lookups.StringLookup.Get(1924488)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                    + Lookups.StringLookup.Get(1924242)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(292464))
                    + Lookups.StringLookup.Get(1924000)
                    + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(24457))
                    + Lookups.StringLookup.Get(1924047);
                dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(4996), DbType.String, employee_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(292464), DbType.String, salary_type_id);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(24457), DbType.DateTime, date_effective);
                scalarResult = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                if (scalarResult != null && scalarResult != DBNull.Value)
                {
                    baseAmount = Convert.ToDecimal(scalarResult);
                }
                else
                {
                    // Fallback by employee and date when the previous query returns no value.
                    sqlCommand = Lookups.StringLookup.Get(1924628)
                        + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(4996))
                        + Lookups.StringLookup.Get(1607141)
                        + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(1210))
                        + Lookups.StringLookup.Get(1924437);
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(4996), DbType.String, employee_id);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(1210), DbType.DateTime, date_effective);
                    scalarResult = this.GARRERIAMain.DbMain.ExecuteScalar(dbCommand);
                    if (scalarResult != null && scalarResult != DBNull.Value)
                    {
                        baseAmount = Convert.ToDecimal(scalarResult);
                    }
                }
            }
            // A base of zero, whether from no rows or a stored 0, is replaced by amount. Example:
            // with a first amount of 0 and no employee value, poa false yields position amount 800
            // times 1, which is 800.
            if (baseAmount == decimal.Zero)
            {
                baseAmount = amount;
            }
            return baseAmount * rate;
        }
        //------
        /// <summary>
        /// get amount of a position
        /// </summary>
        /// <param name="position_id"></param>
        /// <param name="pr_organization_id"></param>
        /// <param name="date_effective"></param>
        /// <param name="salary_type_id"></param>
        /// <param name="poa"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        public decimal GetAmountPosition(string position_id, string pr_organization_id, DateTime date_effective, string salary_type_id, bool poa, bool all)
        {
            // Returns 0 unless a row matches. position_id is embedded in the query text with each
            // single quote doubled, and null becomes empty. Salary type and date go in as
            // parameters.
            decimal amount = 0;
            string sqlCommand = Lookups.StringLookup.Get(1924778)
                                + (position_id ?? string.Empty).Replace("'", "''")
                                + Lookups.StringLookup.Get(1925292)
                                + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(292464))
                                + Lookups.StringLookup.Get(1925375)
                                + this.GARRERIAMain.BuildParameterName(Lookups.StringLookup.Get(24457))
                                + Lookups.StringLookup.Get(1925456);

            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(292464), DbType.String, salary_type_id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Lookups.StringLookup.Get(24457), DbType.DateTime, date_effective);
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, Lookups.StringLookup.Get(1925549));

            // Scans rows in query order, and the first row where both InListAbsolute checks pass
            // supplies the amount.
            foreach (DataRow item in dt.Rows)
            {
                string _pr_organization_ids = item[Lookups.StringLookup.Get(1485543)].ToString();
                // Every occurrence of the looked-up string is removed from the organization list
                // before the membership test.
                _pr_organization_ids = _pr_organization_ids.Replace(Lookups.StringLookup.Get(6511), "");
                // Both the position and the organization must pass InListAbsolute against the
                // row's list columns.
                if (Functions.InListAbsolute(position_id, item[Lookups.StringLookup.Get(3463)].ToString()) && Functions.InListAbsolute(pr_organization_id, _pr_organization_ids))
                {
                    // poa picks one group of three columns and the other flag picks the other
                    // group. all sums the group: with values 100, 20 and 5 it yields 125,
                    // otherwise just 100. A DBNull in any summed column makes Convert.ToDecimal
                    // throw.
                    if (poa)
                    {
                        if (all)
                            amount = Convert.ToDecimal(item[Lookups.StringLookup.Get(1925574)]) + Convert.ToDecimal(item[Lookups.StringLookup.Get(1925613)]) + Convert.ToDecimal(item[Lookups.StringLookup.Get(1925652)]);
                        else
                            amount = Convert.ToDecimal(item[Lookups.StringLookup.Get(1925574)]);
                        // First match wins, and later rows are never read.
                        break;
                    }
                    else
                    {
                        if (all)
                            amount = Convert.ToDecimal(item[Lookups.StringLookup.Get(1925691)]) + Convert.ToDecimal(item[Lookups.StringLookup.Get(1925732)]) + Convert.ToDecimal(item[Lookups.StringLookup.Get(1925773)]);
                        else
                            amount = Convert.ToDecimal(item[Lookups.StringLookup.Get(1925691)]);
                        // Same first-match rule for the non-poa column group.
                        break;
                    }

                }
            }
            // Still 0 when no row matched or the query returned no rows.
            return amount;
        }

        #region Base class override
        /// <summary>
        /// Get value for the parameter, this method is called from the Component class.
        /// A report has its own list of parameters, this has to be overrided to return value.
        /// </summary>
        /// <param name="paraname"></param>
        /// <returns></returns>
        protected override string GetParameter(string paraname)
        {
            // A null name gets an empty string rather than an exception.
            if (paraname == null)
            {
                return "";
            }
            // Some parameter names read a system variable under the same name, others under a
            // different key, as the pairs below show.
            if (paraname == Lookups.StringLookup.Get(19123))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(19123))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19148))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(19399))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19179))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(19414))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19206))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(19439))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(36343))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(36343))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(36352))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(36352))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19275))
                return (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(19446))).ToString().Trim();
            // Builds today's date as localized labels, each followed by a separator and the day,
            // month or year. Day and month share one format string, and the year uses another.
            if (paraname == Lookups.StringLookup.Get(19252))
            {
                return this.GARRERIAMain.MsgManager.Localize(Lookups.StringLookup.Get(19532)) + Lookups.StringLookup.Get(4915) + DateTime.Today.Day.ToString(Lookups.StringLookup.Get(29728)) + Lookups.StringLookup.Get(4915)
                    + this.GARRERIAMain.MsgManager.Localize(Lookups.StringLookup.Get(19547)) + Lookups.StringLookup.Get(4915) + DateTime.Today.Month.ToString(Lookups.StringLookup.Get(29728)) + Lookups.StringLookup.Get(4915)
                    + this.GARRERIAMain.MsgManager.Localize(Lookups.StringLookup.Get(19566)) + Lookups.StringLookup.Get(4915) + DateTime.Today.Year.ToString(Lookups.StringLookup.Get(78811));
            }
            // Both this branch and the next resolve the same system variable to an employee id,
            // then look up that employee's name here, or the current position as of today below.
            if (paraname == Lookups.StringLookup.Get(36318))
            {
                return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(36402))).ToString().Trim());
            }
            if (paraname == Lookups.StringLookup.Get(36369))
            {
                return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, (this.GARRERIAMain.SystemVars.GetSystemVar(Lookups.StringLookup.Get(36402))).ToString().Trim(), DateTime.Today);
            }
            // Any unmatched name, including two names that GetPrarameterList lists without a
            // branch here, gets an empty string.
            return "";
        }
        /// <summary>
        /// A report has its own list of parameters.
        /// The Preview Window retrieves these parameters when the report form is loaded, this method is called
        /// from the Component Class for that purpose.
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {
            // The list order differs from the branch order in GetParameter, and each listed name
            // is later passed back to GetParameter for its value.
            ArrayList paralist = new ArrayList();
            paralist.Add(Lookups.StringLookup.Get(19123));
            paralist.Add(Lookups.StringLookup.Get(19148));
            paralist.Add(Lookups.StringLookup.Get(36343));
            paralist.Add(Lookups.StringLookup.Get(36352));
            paralist.Add(Lookups.StringLookup.Get(19179));
            paralist.Add(Lookups.StringLookup.Get(19206));
            paralist.Add(Lookups.StringLookup.Get(19275));
            paralist.Add(Lookups.StringLookup.Get(19229));
            paralist.Add(Lookups.StringLookup.Get(19252));
            paralist.Add(Lookups.StringLookup.Get(19322));
            paralist.Add(Lookups.StringLookup.Get(36318));
            paralist.Add(Lookups.StringLookup.Get(36369));
            return paralist;
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then always defers to the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
