/*
 * Builds an employee salary report: it fills a DataSet from several SQL queries and hands it, with
 * header values, to the TransactionOutput base. Each data-loading constructor stores the report
 * type, date range, employee list, single employee, key list and quarter flag, then calls
 * LoadData, SetDataSource and SetParameter in that order. LoadData builds each query from
 * StringTable pieces plus quote-escaped filter values, binds three named parameters, fills the
 * main table and a second table, and copies leave figures from Calc_Sabbatical into the main rows
 * for each month of the year up to the end month. In quarter mode it also loads two tables for the
 * two preceding months.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using Resources;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.PR
{
    public class Rpt_Pr_Employee_Salary : TransactionOutput
    {
        /// <summary>
        /// Created by LoadData on first use and reused on later calls; each target table is cleared
        /// before it is refilled rather than the DataSet being replaced.
        /// </summary>
        DataSet dtReport = null;
        /// <summary>
        /// When true, LoadData also fills dm_report_6_2 and dm_report_6_3_1 with the same query
        /// shifted back two months and one month.
        /// </summary>
        bool q_quarter = false;
        private IContainer components = null;
        /// <summary>
        /// Start date, bound to the datestart parameter of every query.
        /// </summary>
        private DateTime reportOptionTwo = DateTime.Today;
        /// <summary>
        /// End date, bound to dayend; its Month also sets how many months of leave data LoadData
        /// merges.
        /// </summary>
        private DateTime reportPeriodDate = DateTime.Today;
        /// <summary>
        /// Bound to the type parameter; it stays empty when the DataTable constructor is used.
        /// </summary>
        private string reportOptionOne = string.Empty;
        /// <summary>
        /// Filter strings default to empty, so their Trim().Length checks in LoadData fall through
        /// when a constructor does not set them.
        /// </summary>
        private string q_EmployeeListID = string.Empty;
        private string q_employee_id = string.Empty;
        private string q_pr_key = string.Empty;
        /// <summary>
        /// Loads no data, so dtReport stays null here.
        /// </summary>
        public Rpt_Pr_Employee_Salary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's table name and DataTable; the type, single employee and key list stay
        /// empty, so only the employee list can narrow the queries.
        /// </summary>
        public Rpt_Pr_Employee_Salary(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string List_Employee_id, DateTime daystart, DateTime dayend, bool isquarter)
                   : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            reportOptionTwo = daystart;
            reportPeriodDate = dayend;
            q_EmployeeListID = List_Employee_id;
            q_quarter = isquarter;
            // LoadData must run before SetDataSource, because dtReport is null until LoadData
            // creates it.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Fixes the table name to Tables.p_pr_employee_salary and adds a report type and a single
        /// employee id.
        /// </summary>
        public Rpt_Pr_Employee_Salary(GARRERIAMain garreriaMain, string filename, int numberblank, string type_data,
          string List_Employee_id, string employee_id,
          DateTime daystart, DateTime dayend, bool isquarter)
            : base(garreriaMain, null, null, Tables.p_pr_employee_salary, filename, numberblank)
        {
            reportOptionOne = type_data;
            reportOptionTwo = daystart;
            reportPeriodDate = dayend;
            q_EmployeeListID = List_Employee_id;
            q_quarter = isquarter;
            q_employee_id = employee_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Like the previous constructor, plus a key list that, when not blank, takes precedence
        /// over the employee list in the two main queries.
        /// </summary>
        public Rpt_Pr_Employee_Salary(GARRERIAMain garreriaMain, string filename, int numberblank, string type_data,
         string List_Employee_id, string employee_id,
         DateTime daystart, DateTime dayend, bool isquarter,
         string list_pr_key)
            : base(garreriaMain, null, null, Tables.p_pr_employee_salary, filename, numberblank)
        {
            reportOptionOne = type_data;
            reportOptionTwo = daystart;
            reportPeriodDate = dayend;
            q_EmployeeListID = List_Employee_id;
            q_quarter = isquarter;
            q_employee_id = employee_id;
            q_pr_key = list_pr_key;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// The table named by tablename, filled by the first main query, becomes the report's data
        /// member.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dtReport;
            this.DataMember = tablename;
        }

        public void LoadData()
        {
             if (dtReport == null)
            {
                dtReport = new DataSet(Tables.p_pr_employee_salary);

            }
            string sql = String.Empty;

            sql = SQLStore.PR.ReportStore.Rpt_Pr_Employee_Salary_Workday;

            System.Data.Common.DbCommand dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // This result is used only to build listemployee below.
            DataTable dtemployee = GARRERIAMain.DbMain.LoadDataTable(dbcom, "EmployeeList");

            string listemployee = String.Empty;


            // Each row adds a comma, a quote, the id and a quote, so the text always starts with a
            // comma: ids A and B give ",'A','B'", and no rows give an empty string.
            foreach (DataRow row in dtemployee.Rows)
            {
                string[] sType2 = { listemployee, ",'", row["employee_id"].ToString(), "'" };

                listemployee = String.Concat(sType2);
            }
            // listemployee is spliced into the text as built, while the dates and type go in as
            // named placeholders from BuildParameterName, so they match the names given to
            // AddInParameter below.
            string[] sType3 = {StringTable.Get(501501), listemployee, StringTable.Get(504903),
                                             GARRERIAMain.BuildParameterName(Fields.datestart), StringTable.Get(505059),
                                             GARRERIAMain.BuildParameterName(Fields.dayend), StringTable.Get(505090),
                                             GARRERIAMain.BuildParameterName(Fields.type), StringTable.Get(506090),
                                             GARRERIAMain.BuildParameterName(Fields.type), StringTable.Get(506181),
                                             GARRERIAMain.BuildParameterName(Fields.datestart), StringTable.Get(435397),
                                             GARRERIAMain.BuildParameterName(Fields.dayend), StringTable.Get(435466)
                                              };
            sql = String.Concat(sType3);

            // Filter choice: a non-blank key list wins, with the single employee added when
            // present; otherwise the employee list, then the single employee. A key list of only
            // spaces is blank for the first test but is not String.Empty, so it also skips the
            // list branch and falls to the single-employee branch.
            if (q_pr_key.Trim().Length > Numeral.ZERO)
            {
                if (q_employee_id.Trim().Length > Numeral.ZERO)
                {
                    // Replace doubles each single quote, so a quote inside a value is written as
                    // two quotes within the SQL literal.
                    sql += StringTable.Get(506254) + q_pr_key.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(6511);
                    sql += StringTable.Get(506404);
                }
                else
                {
                    sql += StringTable.Get(506254) + q_pr_key.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506404);
                }
            }
            else
            {
                if (q_pr_key == String.Empty && q_EmployeeListID.Trim().Length > Numeral.ZERO)
                {
                    sql += StringTable.Get(506712) + q_EmployeeListID.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506404);
                }
                else if (q_employee_id.Trim().Length > Numeral.ZERO)
                {
                    sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(6511);
                }
            }
            // A fresh command replaces the employee-list one; type, start and end dates come from
            // the fields set by the constructor.
            dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.type, DbType.String, reportOptionOne);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.datestart, DbType.Date, reportOptionTwo);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.dayend, DbType.Date, reportPeriodDate);
            // Clearing first means the table holds only this call's rows when LoadData runs again
            // on the reused DataSet.
            if (dtReport.Tables[tablename] != null)
                dtReport.Tables[tablename].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbcom, this.dtReport, tablename);

            // Second query, with the same filter text appended, filled into the table named by
            // StringTable.Get(509992).
            string[] sType4 = {StringTable.Get(506793), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509601), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509642), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509886), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509931), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(506090), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(506181), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(435397), GARRERIAMain.BuildParameterName(Fields.dayend)
                                              };
            sql = String.Concat(sType4);

            if (q_pr_key.Trim().Length > Numeral.ZERO)
            {
                if (q_employee_id.Trim().Length > Numeral.ZERO)
                {
                    sql += StringTable.Get(506254) + q_pr_key.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(6511);
                    sql += StringTable.Get(506404);
                }
                else
                {
                    sql += StringTable.Get(506254) + q_pr_key.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506404);
                }
            }
            else
            {
                if (q_pr_key == String.Empty && q_EmployeeListID.Trim().Length > Numeral.ZERO)
                {
                    sql += StringTable.Get(506712) + q_EmployeeListID.Replace("'", "''") + StringTable.Get(329969);
                    sql += StringTable.Get(506404);
                }
                else if (q_employee_id.Trim().Length > Numeral.ZERO)
                {
                    sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(6511);
                }
            }
            dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.type, DbType.String, reportOptionOne);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.datestart, DbType.Date, reportOptionTwo);
            GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.dayend, DbType.Date, reportPeriodDate);
            if (dtReport.Tables[StringTable.Get(509992)] != null)
                dtReport.Tables[StringTable.Get(509992)].Clear();

            GARRERIAMain.DbMain.LoadDataSet(dbcom, this.dtReport, StringTable.Get(509992));
            // ghep bang ngay phep
            DataRow foundRow = null;
            try
            {
                int month = reportPeriodDate.Month;
                // i advances by one, so every month from the end month back to January is
                // visited. For an end month of 5, i is 0 to 4, which gives the end month and
                // each of the four months before it.
                for (int i = 0; i < month; i++)
                {
                    // AddMonths keeps the day when it can and otherwise clamps it: from day 31 of
                    // month 5, i = 1 gives day 30 of month 4.
                    DateTime ReportingDate = reportPeriodDate.AddMonths(-i);
                    // A null or empty result skips that month, and its rows keep whatever leave
                    // values they already had.
                    DataTable dt = GARRERIA.HRMBusiness.HR.Dm_Timesheet_Year_Sabbatical.Calc_Sabbatical(ReportingDate, this.GARRERIAMain, string.Empty);
                    if (dt != null)
                        if (dt.Rows.Count > 0)
                        {
                            // Every month rescans all main rows, but the dates visited are all
                            // different, so a row takes values from at most the one month whose
                            // date equals its workday_end.
                            foreach (DataRow data in dtReport.Tables[tablename].Rows)
                            {
                                // Rows whose state is Deleted are skipped, so every loaded
                                // row can receive leave values.
                                if (data.RowState != DataRowState.Deleted)
                                {
                                    // DataRowCollection.Find needs a primary key on the returned
                                    // table; the lookup uses the row's employee_id as the whole
                                    // key.
                                    foundRow = dt.Rows.Find(new object[] { data["employee_id"] });
                                    if (foundRow != null)
                                    {
                                        // The comparison is on the full DateTime, time included,
                                        // so a workday_end on another day of the month never
                                        // matches. Convert.ToDateTime throws on a DBNull
                                        // workday_end.
                                        if (ReportingDate == Convert.ToDateTime(data["workday_end"]))
                                        {
                                            data["sabbaticald"] = foundRow["sabbaticald"];
                                            data["sabbaticalm"] = foundRow["sabbaticalm"];
                                            // This column name comes from StringTable; the other
                                            // assignments copy same-named columns.
                                            data["sabbaticalvd"] = foundRow[StringTable.Get(510140)];
                                            data["sabbaticalt"] = foundRow["sabbaticalt"];
                                            data["sabbatical_saving"] = foundRow["sabbatical_saving"];
                                            data["sabbatical_extended"] = foundRow["sabbatical_extended"];
                                            data["sabbatical_pv"] = foundRow["sabbatical_pv"];
                                            data["absmnoy"] = foundRow["absmnoy"];
                                            data["absdnoy"] = foundRow["absdnoy"];
                                            data["d02noy"] = foundRow["d02noy"];
                                        }
                                    }
                                    // Runs for every non-deleted row, whether or not a value was
                                    // copied into it.
                                    data.EndEdit();
                                }
                            }
                        }
                }
                // Quarter mode loads two extra tables for the earlier months of the quarter.
                if (q_quarter == true)
                {
                    string[] sType5 = {StringTable.Get(506793), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509601), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509642), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509886), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509931), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(510364), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(506181), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(435397), GARRERIAMain.BuildParameterName(Fields.dayend)
                                              };
                    sql = String.Concat(sType5);

                    // Here the employee list takes precedence over the single employee, and the
                    // key list is not used.
                    if (q_EmployeeListID.Trim().Length > Numeral.ZERO)
                    {
                        sql += StringTable.Get(435541) + q_EmployeeListID.Replace("'", "''") + StringTable.Get(510524);
                    }
                    else if (q_employee_id.Trim().Length > Numeral.ZERO)
                    {
                        sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(510862);
                    }

                    dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.type, DbType.String, reportOptionOne);
                    // Both dates move back two months, so an end in month 6 queries month 4.
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.datestart, DbType.Date, reportOptionTwo.AddMonths(-2));
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.dayend, DbType.Date, reportPeriodDate.AddMonths(-2));

                    // Cleared for the same reason as the main table: the DataSet is reused across
                    // calls.
                    if (dtReport.Tables["dm_report_6_2"] != null)
                        dtReport.Tables["dm_report_6_2"].Clear();

                    GARRERIAMain.DbMain.LoadDataSet(dbcom, this.dtReport, "dm_report_6_2");

                    // Same text as the previous query; only the date shift and the target table
                    // differ.
                    string[] sType6 = {StringTable.Get(506793), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509601), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509642), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(509886), GARRERIAMain.BuildParameterName(Fields.dayend),
                                             StringTable.Get(509931), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(510364), GARRERIAMain.BuildParameterName(Fields.type),
                                             StringTable.Get(506181), GARRERIAMain.BuildParameterName(Fields.datestart),
                                             StringTable.Get(435397), GARRERIAMain.BuildParameterName(Fields.dayend)
                                              };
                    sql = String.Concat(sType6);

                    if (q_EmployeeListID.Trim().Length > Numeral.ZERO)
                    {
                        sql += StringTable.Get(435541) + q_EmployeeListID.Replace("'", "''") + StringTable.Get(510524);
                    }
                    else if (q_employee_id.Trim().Length > Numeral.ZERO)
                    {
                        sql += StringTable.Get(506325) + q_employee_id.Replace("'", "''") + StringTable.Get(510862);
                    }

                    dbcom = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.type, DbType.String, reportOptionOne);
                    // Both dates move back one month, covering the middle month of the quarter.
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.datestart, DbType.Date, reportOptionTwo.AddMonths(-1));
                    GARRERIAMain.DbMain.AddInParameter(dbcom, Fields.dayend, DbType.Date, reportPeriodDate.AddMonths(-1));

                    if (dtReport.Tables["dm_report_6_3_1"] != null)
                        dtReport.Tables["dm_report_6_3_1"].Clear();

                    GARRERIAMain.DbMain.LoadDataSet(dbcom, this.dtReport, "dm_report_6_3_1");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The first five cases cast a ReportHolder entry to string and trim it, so a missing entry
        /// throws NullReferenceException and a non-string entry throws InvalidCastException.
        /// </summary>
        protected override string GetParameter(String paraname)
        {
            switch (paraname)
            {
                case Fields.department_id: return ((string)GARRERIAMain.SystemVars.ReportHolder[Fields.department_id]).Trim();
                case Fields.empoyee_id: return ((string)GARRERIAMain.SystemVars.ReportHolder[Fields.empoyee_id]).Trim();
                case Fields.department_name: return ((string)GARRERIAMain.SystemVars.ReportHolder[Fields.department_name]).Trim();
                case Fields.employee_name: return ((string)GARRERIAMain.SystemVars.ReportHolder[Fields.employee_name]).Trim();
                case Fields.type: return ((string)GARRERIAMain.SystemVars.ReportHolder[Fields.type]).Trim();
                // Today's date, not the report dates: a localized label, a colon, the day padded
                // with Characters.NUM_ZERO to Numeral.TWO characters, then the month label and
                // padded month, then the year label and year.
                case Fields.date1: return GARRERIAMain.MsgManager.Localize(Executes.Datetime) + Strings.COLON + DateTime.Today.Day.ToString().PadLeft(Numeral.TWO, Characters.NUM_ZERO) +
                                           Strings.COMMA + GARRERIAMain.MsgManager.Localize(Messages.Month) + DateTime.Today.Month.ToString().PadLeft(Numeral.TWO, Characters.NUM_ZERO) +
                                            Strings.COMMA + GARRERIAMain.MsgManager.Localize(Messages.Year) + DateTime.Today.Year.ToString();
                // Uses the base class ReportPeriod.DayStart rather than the dates passed to the
                // constructor, and leaves the month unpadded.
                case Fields.reportperiod: return GARRERIAMain.MsgManager.Localize(Messages.ReportPeriod) + Strings.COLON + base.ReportPeriod.DayStart.Month.ToString() + Strings.FORWARD_SLASH +
                                                  base.ReportPeriod.DayStart.Year.ToString();
                // Unrecognized names give Strings.EMPTY instead of throwing.
                default: return Strings.EMPTY;
            }
        }
        /// <summary>
        /// Names of the header values the report asks for; each one is resolved through
        /// GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList aReturn = new ArrayList();
            aReturn.Add(Fields.empoyee_id);
            aReturn.Add(Fields.department_id);
            aReturn.Add(Fields.department_name);
            aReturn.Add(Fields.employee_name);
            aReturn.Add(Fields.type);
            aReturn.Add(StringTable.Get(19275));
            aReturn.Add(Fields.date1);
            aReturn.Add(Fields.reportperiod);
            return aReturn;
        }

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the component container; this is the whole of the parameterless
        /// constructor's setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
