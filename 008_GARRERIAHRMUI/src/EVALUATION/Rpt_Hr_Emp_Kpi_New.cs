/*
 * Builds the data set behind a KPI evaluation report and binds it to the report base class. Both
 * loading constructors call LoadData, SetDataSource and SetParameter in that order, and everything
 * LoadData produces goes into the one shared DataSet in dtbasesource. LoadData first reads an
 * evaluation header row and its detail rows, either by a record key bound as a parameter or by a
 * job id pasted into the SQL text. It then adds candidate tables or employee and department
 * tables, depending on where the evaluation came from. Next come an optional per-customer summary
 * table, a date-windowed query and an optional parent/child tree of detail rows, and the last step
 * adds DataRelations from the header to the other tables. GetParameter and GetPrarameterList map
 * report parameter names to system variables.
 */
using DevExpress.Utils.Extensions;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IntConstants = Resources.IntConstants;
using StringTable = Resources.StringTable;

namespace GARRERIA.HRMUI.EVALUATION
{
    /// <summary>
    /// Report form built on TransactionOutput. Its state is the dtbasesource DataSet plus a few
    /// values read from the header row, and LoadData must fill that DataSet before SetDataSource
    /// hands it to the base class.
    /// </summary>
    public class Rpt_Hr_Emp_Kpi_New : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Holds every table and relation that LoadData builds. The loading constructors create it,
        /// so it stays null after the parameterless constructor.
        /// </summary>
        private DataSet dtbasesource;

        /// <summary>
        /// Chooses the branch in LoadData: true reads the header by _job_tran_id, false reads it by
        /// _pr_key. Only the second constructor sets it, from its distinct argument.
        /// </summary>
        private bool alldelete = false;

        /// <summary>
        /// Container that InitializeComponent creates and Dispose releases.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Bound as a query parameter for both the header and the detail queries in the key-based
        /// branch. It stays empty when the second constructor is used.
        /// </summary>
        private string _pr_key = string.Empty;

        /// <summary>
        /// Starts as the current time. LoadData replaces it with FROM_DATE from the header row, and
        /// it becomes the base of the date window for the final query.
        /// </summary>
        private DateTime _fromdate = DateTime.Now;

        /// <summary>
        /// Replaced by the header row's TO_DATE. The end of the date window is computed from this
        /// month.
        /// </summary>
        private DateTime _todate = DateTime.Now;

        /// <summary>
        /// Raw DEPARTMENT_ID text from the header row. It may hold several ids separated by commas:
        /// the department filtering splits the row value, and the final query gets this whole
        /// string as one parameter.
        /// </summary>
        private string _department_id = string.Empty;

        /// <summary>
        /// Pasted into the header SQL text when alldelete is true. Single quotes are doubled first.
        /// </summary>
        private string _job_tran_id = string.Empty;

        /// <summary>
        /// Only creates the component container. No data is loaded and dtbasesource stays null, so
        /// this instance has nothing to bind.
        /// </summary>
        public Rpt_Hr_Emp_Kpi_New()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads the report by record key. The DataSet must exist before LoadData adds tables to
        /// it, and LoadData must finish before SetDataSource binds the result.
        /// </summary>
        public Rpt_Hr_Emp_Kpi_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.InitializeComponent();
            this.dtbasesource = new DataSet();
            this._pr_key = pr_key;
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// job_tran_id defaults to "EVALUATION_KPI". If distinct is false, LoadData takes the
        /// key-based branch with _pr_key still empty.
        /// </summary>
        public Rpt_Hr_Emp_Kpi_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct, string job_tran_id = "EVALUATION_KPI")
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.InitializeComponent();
            this.alldelete = distinct;
            this.dtbasesource = new DataSet();
            this._job_tran_id = job_tran_id;
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }


        /// <summary>
        /// Fills dtbasesource in a fixed order: header, detail, source-dependent tables, an
        /// optional customer summary, the date-windowed table, an optional tree table, and finally
        /// the relations. The relations refer to the header and detail tables by name, so those two
        /// must always be loaded. Most table names and SQL texts come from StringTable lookups.
        /// </summary>
        public void LoadData()
        {
            string str = string.Empty;
            DbCommand sqlStringCommand = null;
            if (this.alldelete)
            {
                // The header SQL is the job id, with each single quote doubled, placed between two
                // fixed text fragments from StringTable.
                str = string.Concat(StringTable.Get(1405536), (this._job_tran_id ?? string.Empty).Replace("'", "''"), StringTable.Get(1414576));
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(907429));
                // Needs at least one header row, because Rows[0] throws IndexOutOfRangeException
                // on an empty result. Only the first row is used, and its dates and department ids
                // set the fields used later in LoadData.
                DataRow dr = dtbasesource.Tables[StringTable.Get(907429)].Rows[0];
                _fromdate = Convert.ToDateTime(dr["FROM_DATE"]);
                _todate = Convert.ToDateTime(dr["TO_DATE"]);
                _department_id = dr["DEPARTMENT_ID"].ToString();
                // The detail query is formatted with the header row's key column value, quotes
                // doubled again, and loaded into the detail table. The tree and the
                // header-to-detail relation both use this table.
                str = string.Format(StringTable.Get(1414615), Convert.ToString(dtbasesource.Tables[StringTable.Get(907429)].Rows[0][StringTable.Get(4761)]).Replace("'", "''"));
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(1273169));
                // The EVALUATION_FROM value chooses the data: if it matches either of two
                // StringTable values, candidate tables are loaded; any other value loads employee
                // and department tables.
                if (dr["EVALUATION_FROM"].ToString().Equals(StringTable.Get(906303))
                || dr["EVALUATION_FROM"].ToString().Equals(StringTable.Get(905822)))
                {
                    // Guid.Parse throws FormatException when POSITION_ID is empty or is not a
                    // GUID. The candidate path therefore needs a valid position id on the header
                    // row.
                    var objHr_Candidates_Position_View = new Hr_Candidates_Position_View(base.GARRERIAMain, IntConstants.Get(472604) != 0, IntConstants.Get(472608) != 0);
                    objHr_Candidates_Position_View.LoadDataByID(Guid.Parse(dr["POSITION_ID"].ToString()));
                    var objHr_Candidates_Info = new Hr_Candidates_Info_New(base.GARRERIAMain, IntConstants.Get(472612) != 0, IntConstants.Get(472616) != 0);
                    objHr_Candidates_Info.LoadDataByID(dr["Candidates_id"]);
                    var objHr_Candidates_Education = new Hr_Candidates_Education(base.GARRERIAMain, IntConstants.Get(472620) != 0);
                    // Education rows are filtered by the candidate id set as a property before
                    // LoadData. The order matters: setting the id after the load would leave the
                    // table unfiltered.
                    objHr_Candidates_Education.Candidates_id = dr["Candidates_id"].ToString();
                    objHr_Candidates_Education.LoadData();
                    // Copy() is needed because a DataTable can belong to only one DataSet, and
                    // Tables.Add throws ArgumentException for a table that already belongs to
                    // another. The relations at the end look for these tables by name.
                    this.dtbasesource.Tables.Add(objHr_Candidates_Position_View.DataTable.Copy());
                    this.dtbasesource.Tables.Add(objHr_Candidates_Info.DataTable.Copy());
                    this.dtbasesource.Tables.Add(objHr_Candidates_Education.DataTable.Copy());
                }
                else
                {
                    // The employee query is put together from fixed StringTable fragments
                    // alternating with localized fragments from the ResourceManager. The array
                    // size and the slot indexes all come from IntConstants.
                    string[] p = new string[IntConstants.Get(472624)];
                    p[IntConstants.Get(472628)] = StringTable.Get(1419158);
                    p[IntConstants.Get(472632)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099));
                    p[IntConstants.Get(472636)] = StringTable.Get(1419822);
                    p[IntConstants.Get(472640)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367));
                    p[IntConstants.Get(472644)] = StringTable.Get(1420010);
                    p[IntConstants.Get(472648)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637));
                    p[IntConstants.Get(472652)] = StringTable.Get(1420198);
                    p[IntConstants.Get(472656)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909));
                    p[IntConstants.Get(472660)] = StringTable.Get(1420392);
                    str = string.Concat(p);
                    sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    // The header row's EMPLOYEE_ID is bound as an Int32 parameter, so it must
                    // convert to an integer when the command runs.
                    base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "EMPLOYEE_ID", DbType.Int32, dtbasesource.Tables[StringTable.Get(907429)].Rows[0]["EMPLOYEE_ID"]);
                    base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(1272889));
                    // IndexOf returns -1 when the DataSet has no table of that name. That result
                    // is compared with an IntConstants value to decide whether the department
                    // table must be loaded through TableManager.
                    if (this.dtbasesource.Tables.IndexOf(StringTable.Get(285635)) < IntConstants.Get(472668))
                    {
                        DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.dtbasesource, StringTable.Get(285635), StringTable.Get(1421864), StringTable.Get(8117));
                        DataTable expr_16C = this.dtbasesource.Tables[StringTable.Get(285635)];
                        DataColumn[] arg_177_0 = new DataColumn[IntConstants.Get(472672)];
                        arg_177_0[IntConstants.Get(472676)] = this.dtbasesource.Tables[StringTable.Get(285635)].Columns["DEPARTMENT_ID"];
                        // Sets a primary key on DEPARTMENT_ID so that Rows.Find below can look up
                        // ids. Find throws MissingPrimaryKeyException on a table without a key.
                        expr_16C.PrimaryKey = arg_177_0;
                    }
                    // Clone copies only the schema, with no rows. The rename is needed because
                    // table names must be unique within one DataSet.
                    DataTable selectedDepartmentTable = this.dtbasesource.Tables[StringTable.Get(285635)].Clone();
                    selectedDepartmentTable.TableName = StringTable.Get(1344354);
                    // DEPARTMENT_ID may list several ids separated by commas. For example, "3,7,9"
                    // gives three lookups, and any id missing from the department table is
                    // skipped.
                    string s = dr["DEPARTMENT_ID"].ToString();
                    char[] arg_27F_0 = new char[IntConstants.Get(472680)];
                    arg_27F_0[IntConstants.Get(472684)] = ',';
                    var expr = s.Split(arg_27F_0);

                    for (int i = IntConstants.Get(472692); i < expr.Count(); i += IntConstants.Get(472696))
                    {
                        var e = expr[i];
                        var drFindId = dtbasesource.Tables[StringTable.Get(285635)].Rows.Find(e);
                        if (drFindId != null)
                        {
                            // ImportRow copies the found row into the selected table and leaves
                            // the source department table unchanged.
                            selectedDepartmentTable.ImportRow(drFindId);
                        }
                    }

                    this.dtbasesource.Tables.Add(selectedDepartmentTable);
                }
            }
            else
            {
                // Mirrors the branch above, but the header and detail SQL are fixed StringTable
                // texts. Both queries bind _pr_key as a parameter whose DbType comes from
                // IntConstants.
                str = StringTable.Get(1422158);

                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(4761), (DbType)IntConstants.Get(472700), this._pr_key);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(907429));
                // Same precondition as the other branch: the header query must return at least one
                // row, or Rows[0] throws.
                DataRow dr = dtbasesource.Tables[StringTable.Get(907429)].Rows[0];
                _fromdate = Convert.ToDateTime(dr["FROM_DATE"]);
                _todate = Convert.ToDateTime(dr["TO_DATE"]);
                _department_id = dr["DEPARTMENT_ID"].ToString();
                str = StringTable.Get(1431302);
                sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, StringTable.Get(4761), (DbType)IntConstants.Get(472708), this._pr_key);
                base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(1273169));
                // Same choice between candidate data and employee data as in the job-id branch,
                // and it adds tables with the same names.
                if (dr["EVALUATION_FROM"].ToString().Equals(StringTable.Get(906303))
                || dr["EVALUATION_FROM"].ToString().Equals(StringTable.Get(905822)))
                {
                    var objHr_Candidates_Position_View = new Hr_Candidates_Position_View(base.GARRERIAMain, IntConstants.Get(472712) != 0, IntConstants.Get(472716) != 0);
                    objHr_Candidates_Position_View.LoadDataByID(Guid.Parse(dr["POSITION_ID"].ToString()));
                    var objHr_Candidates_Info = new Hr_Candidates_Info_New(base.GARRERIAMain, IntConstants.Get(472720) != 0, IntConstants.Get(472724) != 0);
                    objHr_Candidates_Info.LoadDataByID(dr["Candidates_id"]);
                    var objHr_Candidates_Education = new Hr_Candidates_Education(base.GARRERIAMain, IntConstants.Get(472728) != 0);
                    objHr_Candidates_Education.Candidates_id = dr["Candidates_id"].ToString();
                    objHr_Candidates_Education.LoadData();
                    this.dtbasesource.Tables.Add(objHr_Candidates_Position_View.DataTable.Copy());
                    this.dtbasesource.Tables.Add(objHr_Candidates_Info.DataTable.Copy());
                    this.dtbasesource.Tables.Add(objHr_Candidates_Education.DataTable.Copy());
                }
                else
                {
                    string[] p = new string[IntConstants.Get(472732)];
                    p[IntConstants.Get(472736)] = StringTable.Get(1419158);
                    p[IntConstants.Get(472740)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270052), StringTable.Get(1270099));
                    p[IntConstants.Get(472744)] = StringTable.Get(1419822);
                    p[IntConstants.Get(472748)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270320), StringTable.Get(1270367));
                    p[IntConstants.Get(472752)] = StringTable.Get(1420010);
                    p[IntConstants.Get(472756)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270590), StringTable.Get(1270637));
                    p[IntConstants.Get(472760)] = StringTable.Get(1420198);
                    p[IntConstants.Get(472764)] = base.GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1270856), StringTable.Get(1270909));
                    p[IntConstants.Get(472768)] = StringTable.Get(1420392);
                    str = string.Concat(p);
                    sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
                    base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "EMPLOYEE_ID", DbType.Int32, dtbasesource.Tables[StringTable.Get(907429)].Rows[0]["EMPLOYEE_ID"]);
                    base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(1272889));
                    // The department table is loaded only when IndexOf shows it is absent. It may
                    // already be in the DataSet when LoadData runs a second time on the same
                    // instance.
                    if (this.dtbasesource.Tables.IndexOf(StringTable.Get(285635)) < IntConstants.Get(472776))
                    {
                        DataTable departmentTable = base.GARRERIAMain.TableManager.LoadLocalizedTable(this.dtbasesource, StringTable.Get(285635), StringTable.Get(1421864), StringTable.Get(8117));
                        DataTable expr_16C = this.dtbasesource.Tables[StringTable.Get(285635)];
                        DataColumn[] arg_177_0 = new DataColumn[IntConstants.Get(472780)];
                        arg_177_0[IntConstants.Get(472784)] = this.dtbasesource.Tables[StringTable.Get(285635)].Columns["DEPARTMENT_ID"];
                        expr_16C.PrimaryKey = arg_177_0;
                    }
                    DataTable selectedDepartmentTable = this.dtbasesource.Tables[StringTable.Get(285635)].Clone();
                    selectedDepartmentTable.TableName = StringTable.Get(1344354);
                    // The comma-separated department ids are split and looked up exactly as in the
                    // job-id branch.
                    string s = dr["DEPARTMENT_ID"].ToString();
                    char[] arg_27F_0 = new char[IntConstants.Get(472788)];
                    arg_27F_0[IntConstants.Get(472792)] = ',';
                    var expr = s.Split(arg_27F_0);

                    for (int i = IntConstants.Get(472800); i < expr.Count(); i += IntConstants.Get(472804))
                    {
                        var e = expr[i];
                        var drFindId = dtbasesource.Tables[StringTable.Get(285635)].Rows.Find(e);
                        if (drFindId != null)
                        {
                            selectedDepartmentTable.ImportRow(drFindId);
                        }
                    }
                    this.dtbasesource.Tables.Add(selectedDepartmentTable);
                }
            }


            // The summary table is built only for the customer whose enum value equals the
            // IntConstants value. It holds one row per group value and joins the names and both
            // scores of every detail row in that group.
            if ((int)base.GARRERIAMain.Customer == IntConstants.Get(472808))
            {
                var dtConcat = new DataTable(StringTable.Get(1435928));
                DataColumn column = dtConcat.Columns.Add(StringTable.Get(5781));
                DataColumn groupColumn = dtConcat.Columns.Add(StringTable.Get(1251248));
                DataColumn column3 = dtConcat.Columns.Add(StringTable.Get(1079540));
                DataColumn nameColumn = dtConcat.Columns.Add(StringTable.Get(1252095));
                DataColumn firstScoreColumn = dtConcat.Columns.Add(StringTable.Get(1251346));
                DataColumn secondScoreColumn = dtConcat.Columns.Add(StringTable.Get(1265421));
                DataColumn sortColumn = dtConcat.Columns.Add(StringTable.Get(1435981));
                // Detail rows are sorted by the sort column as decimals, so each group's first row
                // fills the group fields and the sort value, and later rows are appended in sort
                // order. Convert.ToDecimal throws on DBNull or on text that is not a number.
                this.dtbasesource.Tables[StringTable.Get(1273169)].AsEnumerable().OrderBy((DataRow x) => Convert.ToDecimal(x[StringTable.Get(1435981)])).ToList().ForEach(delegate (DataRow x)
                {
                    // Select with the formatted group filter decides whether this group already
                    // has a summary row. A new group creates exactly one row, so later lookups
                    // normally match one row.
                    if (dtConcat.Select(string.Format(StringTable.Get(2420519), x[StringTable.Get(1251248)])).Length == 0)
                    {
                        DataRow summaryRow = dtConcat.NewRow();
                        summaryRow[StringTable.Get(1251248)] = x[StringTable.Get(1251248)];
                        summaryRow[StringTable.Get(1079540)] = x[StringTable.Get(1079540)];
                        // When the column read by StringTable.Get(1251295) is DBNull, the name
                        // alone goes into the outer format. Otherwise both values are combined by
                        // an inner format first.
                        summaryRow[StringTable.Get(1252095)] = string.Format(StringTable.Get(2420582), x[StringTable.Get(1251295)] == DBNull.Value ? x[StringTable.Get(1252095)] : string.Format(StringTable.Get(2420589), x[StringTable.Get(1251295)], x[StringTable.Get(1252095)]));
                        decimal firstScore;
                        // One character is replaced by another before the invariant-culture parse.
                        // A value that parses is rewritten with a fixed format string. A value
                        // that does not parse keeps only the text before the first of two
                        // separator characters.
                        if (decimal.TryParse(x[StringTable.Get(1251346)].ToString().Replace((char)IntConstants.Get(749368), (char)IntConstants.Get(749372)), NumberStyles.Float, CultureInfo.InvariantCulture, out firstScore))
                        {
                            string firstScoreText = firstScore.ToString(StringTable.Get(2420612), CultureInfo.InvariantCulture);
                            summaryRow[StringTable.Get(1251346)] = firstScoreText;
                        }
                        else
                        {
                            char[] firstScoreSeparators = new char[IntConstants.Get(749380)];
                            firstScoreSeparators[IntConstants.Get(749384)] = (char)IntConstants.Get(749388);
                            firstScoreSeparators[IntConstants.Get(749392)] = (char)IntConstants.Get(749396);
                            summaryRow[StringTable.Get(1251346)] = x[StringTable.Get(1251346)].ToString().Split(firstScoreSeparators)[IntConstants.Get(749400)];
                        }
                        decimal secondScore;
                        // The second score follows the same parse-or-truncate rule as the first.
                        if (decimal.TryParse(x[StringTable.Get(1265421)].ToString().Replace((char)IntConstants.Get(749404), (char)IntConstants.Get(749408)), NumberStyles.Float, CultureInfo.InvariantCulture, out secondScore))
                        {
                            string secondScoreText = secondScore.ToString(StringTable.Get(2420612), CultureInfo.InvariantCulture);
                            summaryRow[StringTable.Get(1265421)] = secondScoreText;
                        }
                        else
                        {
                            char[] secondScoreSeparators = new char[IntConstants.Get(749416)];
                            secondScoreSeparators[IntConstants.Get(749420)] = (char)IntConstants.Get(749424);
                            secondScoreSeparators[IntConstants.Get(749428)] = (char)IntConstants.Get(749432);
                            summaryRow[StringTable.Get(1265421)] = x[StringTable.Get(1265421)].ToString().Split(secondScoreSeparators)[IntConstants.Get(749436)];
                        }
                        // The sort value is copied only from the group's first row, which is the
                        // smallest after the sort above.
                        summaryRow[StringTable.Get(1435981)] = x[StringTable.Get(1435981)];
                        dtConcat.Rows.Add(summaryRow);
                    }
                    else
                    {
                        // For a group that already exists, the name and both score texts are
                        // appended to the existing row, each score after the
                        // StringTable.Get(2420638) separator.
                        dtConcat.Select(string.Format(StringTable.Get(2420519), x[StringTable.Get(1251248)])).ToList().ForEach(delegate (DataRow y)
                        {
                            // Later rows in a group use a different inner format that takes only
                            // the name. The value from column 1251295 is not included for them.
                            y[StringTable.Get(1252095)] = string.Concat(y[StringTable.Get(1252095)]?.ToString(), string.Format(StringTable.Get(2420582), x[StringTable.Get(1251295)] == DBNull.Value ? x[StringTable.Get(1252095)] : string.Format(StringTable.Get(2420621), x[StringTable.Get(1252095)])));
                            decimal firstScore;
                            if (decimal.TryParse(x[StringTable.Get(1251346)].ToString().Replace((char)IntConstants.Get(749440), (char)IntConstants.Get(749444)), NumberStyles.Float, CultureInfo.InvariantCulture, out firstScore))
                            {
                                string firstScoreText = firstScore.ToString(StringTable.Get(2420612), CultureInfo.InvariantCulture);
                                y[StringTable.Get(1251346)] = string.Concat(y[StringTable.Get(1251346)].ToString(), StringTable.Get(2420638), firstScoreText);
                            }
                            else
                            {
                                char[] firstScoreSeparators = new char[IntConstants.Get(749452)];
                                firstScoreSeparators[IntConstants.Get(749456)] = (char)IntConstants.Get(749460);
                                firstScoreSeparators[IntConstants.Get(749464)] = (char)IntConstants.Get(749468);
                                y[StringTable.Get(1251346)] = string.Concat(y[StringTable.Get(1251346)].ToString(), StringTable.Get(2420638), x[StringTable.Get(1251346)].ToString().Split(firstScoreSeparators)[IntConstants.Get(749472)]);
                            }
                            decimal secondScore;
                            // Appends the second score with the same parse-or-truncate rule, so
                            // both score columns grow by one entry for each row in the group.
                            if (decimal.TryParse(x[StringTable.Get(1265421)].ToString().Replace((char)IntConstants.Get(749476), (char)IntConstants.Get(749480)), NumberStyles.Float, CultureInfo.InvariantCulture, out secondScore))
                            {
                                string secondScoreText = secondScore.ToString(StringTable.Get(2420612), CultureInfo.InvariantCulture);
                                y[StringTable.Get(1265421)] = string.Concat(y[StringTable.Get(1265421)].ToString(), StringTable.Get(2420638), secondScoreText);
                            }
                            else
                            {
                                char[] secondScoreSeparators = new char[IntConstants.Get(749488)];
                                secondScoreSeparators[IntConstants.Get(749492)] = (char)IntConstants.Get(749496);
                                secondScoreSeparators[IntConstants.Get(749500)] = (char)IntConstants.Get(749504);
                                y[StringTable.Get(1265421)] = string.Concat(y[StringTable.Get(1265421)].ToString(), StringTable.Get(2420638), x[StringTable.Get(1265421)].ToString().Split(secondScoreSeparators)[IntConstants.Get(749508)]);
                            }
                        });
                    }
                });
                // The summary table is added only after every detail row has been merged into it.
                this.dtbasesource.Tables.Add(dtConcat);
            }

            // The window starts as the header dates and is changed only when the configured day
            // differs from the IntConstants value.
            DateTime fromDate = this._fromdate;
            DateTime toDate = this._todate;
            int day = IntConstants.Get(472812);
            try
            {
                // Any exception while reading or converting this system variable falls back to an
                // IntConstants value. Convert.ToInt32 on a null object returns 0 without throwing.
                day = Convert.ToInt32(base.GARRERIAMain.SystemVars[StringTable.Get(90721)]);
            }
            catch (Exception)
            {
                day = IntConstants.Get(472816);
            }
            if (day != IntConstants.Get(472920))
            {
                // Builds a window from the given day of the month before the start date to an
                // offset from that day in the end month. A day past the end of a shorter month,
                // e.g. 31 for April, uses that month's last day.
                DateTime previousMonth = this._fromdate.AddMonths(-IntConstants.Get(472924));
                // Math.Min keeps the day valid. With day 25 and a previous month of February in a
                // non-leap year, the start is the 25th. With day 30 in that month, the start is
                // the 28th.
                fromDate = new DateTime(previousMonth.Year, previousMonth.Month, Math.Min(day, DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month)));
                DateTime endDate = new DateTime(this._todate.Year, this._todate.Month, Math.Min(day, DateTime.DaysInMonth(this._todate.Year, this._todate.Month)));
                // The end is the clamped day in the end month, moved by a whole number of days
                // read with IntConstants.GetDouble.
                toDate = endDate.AddDays(IntConstants.GetDouble(472928));
            }
            // The department string and both window dates are bound as parameters, and the result
            // is loaded into its own table.
            str = StringTable.Get(1436002);
            sqlStringCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "DEPARTMENT_ID", (DbType)IntConstants.Get(472936), this._department_id);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "FROM_DATE", (DbType)IntConstants.Get(472940), fromDate);
            base.GARRERIAMain.DbMain.AddInParameter(sqlStringCommand, "TO_DATE", (DbType)IntConstants.Get(472944), toDate);
            base.GARRERIAMain.DbMain.LoadDataSet(sqlStringCommand, this.dtbasesource, StringTable.Get(140138));

            // Any exception in this block is discarded by the empty catch. The tree table is then
            // not added, and the relations below are still built.
            try
            {
                // The tree is built only when this system variable converts to true. A value that
                // cannot be converted throws and ends up in the catch.
                if (Convert.ToBoolean(base.GARRERIAMain.SystemVars[StringTable.Get(1436280)]))
                {
                    // Edit_ParentPrKey is given the detail table itself and the key column name,
                    // and it runs before any parent links are read below.
                    new Hr_Position_Kpi(base.GARRERIAMain, IntConstants.Get(472948) != 0, IntConstants.Get(472952) != 0).Edit_ParentPrKey(this.dtbasesource.Tables[StringTable.Get(1273169)], StringTable.Get(4761));
                    // Clone gives the tree table the detail schema with no rows, under its own
                    // name.
                    DataTable resultTable = this.dtbasesource.Tables[StringTable.Get(1273169)].Clone();
                    resultTable.TableName = StringTable.Get(1436311);
                    // Roots are detail rows whose parent column is empty text, and a DBNull parent
                    // also gives empty text. Each root is copied column by column, then its
                    // descendants are appended depth-first, so resultTable ends up in pre-order:
                    // root, child, grandchild, and so on.
                    this.dtbasesource.Tables[StringTable.Get(1273169)].AsEnumerable()
                        .OrderBy((DataRow x) => x[StringTable.Get(1435981)])
                        .Where((DataRow x) => x[StringTable.Get(1378640)].ToString() == string.Empty)
                        .ToList().ForEach(delegate (DataRow x)
                        {
                            DataRow treeRow = resultTable.NewRow();
                            foreach (DataColumn dataColumn in resultTable.Columns)
                            {
                                treeRow[dataColumn.ColumnName] = x[dataColumn.ColumnName];
                            }
                            resultTable.Rows.Add(treeRow);

                            EnumerableRowCollection<DataRow> enumerableRowCollection = dtbasesource.Tables[StringTable.Get(1273169)].AsEnumerable()
                                        .OrderBy((DataRow y) => y[StringTable.Get(1435981)])
                                        .Where((DataRow y) => y[StringTable.Get(1378640)].ToString() == x[StringTable.Get(4761)].ToString());
                            // Recursion starts only when the root's child count exceeds the
                            // IntConstants value.
                            if (enumerableRowCollection.Count() > IntConstants.Get(749364))
                            {
                                this.CreateRpt_Info_Evaluation_KpivsPolicy3(resultTable, enumerableRowCollection.CopyToDataTable());
                            }
                        });

                    // Second pass: every row with children gets the distinct keys of its direct
                    // children, joined with StringTable.Get(11829), and then Policy2 extends that
                    // list with deeper descendants. Only cell values change during the loop, never
                    // the row collection.
                    foreach (DataRow row in resultTable.Rows)
                    {
                        EnumerableRowCollection<DataRow> children = resultTable.AsEnumerable()
                            .Where((DataRow y) => y[StringTable.Get(1378640)].ToString() == row[StringTable.Get(4761)].ToString());
                        if (children.Count() > IntConstants.Get(472956))
                        {
                            row[StringTable.Get(1379341)] = string.Join(StringTable.Get(11829), children.Select((DataRow y) => y[StringTable.Get(4761)]).Distinct());
                            this.CreateRpt_Info_Evaluation_KpivsPolicy2(row, resultTable, children.CopyToDataTable());
                        }
                    }

                    // The key column becomes the primary key so that Rows.Find works below.
                    // Setting it throws ConstraintException if two tree rows share a key, and that
                    // exception goes to the catch.
                    DataColumn[] keys = new DataColumn[IntConstants.Get(472960)];
                    keys[IntConstants.Get(472964)] = resultTable.Columns[StringTable.Get(4761)];
                    resultTable.PrimaryKey = keys;

                    // For each filtered row that has a descendant list, the list is rebuilt
                    // without descendants whose three count columns are all zero. Convert.ToInt32
                    // throws on DBNull.
                    DataRow[] rows = resultTable.Select(StringTable.Get(1436372));
                    for (int i = IntConstants.Get(472968); i < rows.Length; i += IntConstants.Get(472996))
                    {
                        DataRow filteredRow = rows[i];
                        if (filteredRow[StringTable.Get(1379341)].ToString() != string.Empty)
                        {
                            char[] arg_687_0 = new char[IntConstants.Get(472972)];
                            arg_687_0[IntConstants.Get(472976)] = (char)IntConstants.Get(472980);
                            // keptKeys is a separate copy, so removing from it while looping over a
                            // fresh split is allowed.
                            List<string> keptKeys = filteredRow[StringTable.Get(1379341)].ToString().Split(arg_687_0).ToList();
                            char[] arg_63C_1 = new char[IntConstants.Get(472984)];
                            arg_63C_1[IntConstants.Get(472988)] = (char)IntConstants.Get(472992);
                            foreach (string childKey in filteredRow[StringTable.Get(1379341)].ToString().Split(arg_63C_1).ToList())
                            {
                                // Rows.Find returns null for a key missing from resultTable.
                                // Reading a column of that null row throws, and the catch takes
                                // it.
                                DataRow childRow = resultTable.Rows.Find(childKey);
                                if (Convert.ToInt32(childRow[StringTable.Get(203436)]) == 0
                                    && Convert.ToInt32(childRow[StringTable.Get(203447)]) == 0
                                    && Convert.ToInt32(childRow[StringTable.Get(203458)]) == 0)
                                {
                                    keptKeys.Remove(childKey);
                                }
                            }
                            // The surviving keys are joined again with the same separator that
                            // builds the lists.
                            filteredRow[StringTable.Get(1379341)] = string.Join(StringTable.Get(11829), keptKeys);
                        }
                    }
                    // The tree table is added only if every step above succeeded.
                    this.dtbasesource.Tables.Add(resultTable);
                }
            }
            catch { }

            // Links each header key to the detail column. By default Relations.Add also adds
            // constraints, so header key values must be unique and each non-null detail value must
            // match a header key, otherwise Add throws.
            DataRelation relation = new DataRelation(StringTable.Get(1436427), dtbasesource.Tables[StringTable.Get(907429)].Columns[StringTable.Get(4761)], dtbasesource.Tables[StringTable.Get(1273169)].Columns[StringTable.Get(5781)]);
            this.dtbasesource.Relations.Add(relation);
            // The position and candidate relations are added only when their tables exist. Those
            // tables come only from the candidate path, and IndexOf is compared with IntConstants
            // values.
            if (this.dtbasesource.Tables.IndexOf(StringTable.Get(908101)) >= IntConstants.Get(473000))
            {
                relation = new DataRelation(StringTable.Get(1436476), dtbasesource.Tables[StringTable.Get(907429)].Columns["POSITION_ID"], dtbasesource.Tables[StringTable.Get(908101)].Columns[StringTable.Get(4761)]);
                this.dtbasesource.Relations.Add(relation);
            }
            if (this.dtbasesource.Tables.IndexOf(StringTable.Get(146297)) >= IntConstants.Get(473004))
            {
                // Both candidate relations join on Candidates_id, so the header row and the
                // candidate tables must have that column with compatible types.
                relation = new DataRelation(StringTable.Get(1046457), dtbasesource.Tables[StringTable.Get(907429)].Columns["Candidates_id"], dtbasesource.Tables[StringTable.Get(146297)].Columns["Candidates_id"]);
                this.dtbasesource.Relations.Add(relation);
            }
            if (this.dtbasesource.Tables.IndexOf(StringTable.Get(146794)) >= IntConstants.Get(473008))
            {
                relation = new DataRelation(StringTable.Get(1008842), dtbasesource.Tables[StringTable.Get(907429)].Columns["Candidates_id"], dtbasesource.Tables[StringTable.Get(146794)].Columns["Candidates_id"]);
                this.dtbasesource.Relations.Add(relation);
            }
        }

        /// <summary>
        /// Appends a subtree to dtConcat depth-first. Each row of dtTable is copied by column name,
        /// then its children in the detail table, ordered by the sort column, are appended through
        /// recursion. The recursion stops only at rows without children, so parent links must not
        /// form a cycle.
        /// </summary>
        private void CreateRpt_Info_Evaluation_KpivsPolicy3(DataTable dtConcat, DataTable dtTable)
        {
            // This enumerator with Dispose in finally is the long form of a foreach loop over the
            // rows.
            IEnumerator rowEnumerator = dtTable.Rows.GetEnumerator();
            try
            {
                while (rowEnumerator.MoveNext())
                {
                    DataRow x = (DataRow)rowEnumerator.Current;
                    DataRow newRow = dtConcat.NewRow();
                    foreach (DataColumn dataColumn in dtConcat.Columns)
                    {
                        // Every column of dtConcat must also exist in dtTable, because values are
                        // copied by name. That holds here because both tables come from the detail
                        // schema.
                        newRow[dataColumn.ColumnName] = x[dataColumn.ColumnName];
                    }
                    dtConcat.Rows.Add(newRow);

                    // The detail table is searched again for each row, so the cost grows with rows
                    // times depth. Both OrderBy calls use the same key, so the second one decides
                    // the order.
                    EnumerableRowCollection<DataRow> enumerableRowCollection = dtbasesource.Tables[StringTable.Get(1273169)].AsEnumerable()
                        .OrderBy((DataRow y) => y[StringTable.Get(1435981)])
                        .Where((DataRow y) => y[StringTable.Get(1378640)].ToString() == x[StringTable.Get(4761)].ToString())
                        .OrderBy((DataRow y) => y[StringTable.Get(1435981)]);
                    if (enumerableRowCollection.Count() > IntConstants.Get(473012))
                    {
                        this.CreateRpt_Info_Evaluation_KpivsPolicy3(dtConcat, enumerableRowCollection.CopyToDataTable());
                    }
                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Gathers descendant keys into dataRowPar. Each row in dtTable comes from CopyToDataTable,
        /// so writes to x change the copy. Only the outermost dataRowPar, a real resultTable row,
        /// keeps the final list. For example, with root A having child B, and B having children C
        /// and D, A's list becomes "B" sep "C" sep "D".
        /// </summary>
        private void CreateRpt_Info_Evaluation_KpivsPolicy2(DataRow dataRowPar, DataTable dtConcat, DataTable dtTable)
        {
            IEnumerator rowEnumerator = dtTable.Rows.GetEnumerator();
            try
            {
                while (rowEnumerator.MoveNext())
                {
                    DataRow x = (DataRow)rowEnumerator.Current;
                    EnumerableRowCollection<DataRow> enumerableRowCollection = dtConcat.AsEnumerable()
                        .Where((DataRow y) => y[StringTable.Get(1378640)].ToString() == x[StringTable.Get(4761)].ToString());
                    if (enumerableRowCollection.Count() > IntConstants.Get(473016))
                    {
                        // x gets its direct children first, and the recursive call then extends
                        // x's list with deeper keys before that list is appended to the parent.
                        x[StringTable.Get(1379341)] = string.Join(StringTable.Get(11829), enumerableRowCollection.Select((DataRow y) => y[StringTable.Get(4761)]).Distinct());
                        this.CreateRpt_Info_Evaluation_KpivsPolicy2(x, dtConcat, enumerableRowCollection.CopyToDataTable());
                        DataRow expr_128 = dataRowPar;
                        // Null-conditional ToString turns a missing value into empty text, and the
                        // separator is always inserted before the child's list.
                        expr_128[StringTable.Get(1379341)] = string.Concat(expr_128[StringTable.Get(1379341)]?.ToString(), StringTable.Get(11829), x[StringTable.Get(1379341)].ToString());
                    }
                }
            }
            finally
            {
                IDisposable disposable = rowEnumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// The same DataSet goes to both DataSource and DataSet, and the member table is the table
        /// name given to the constructor. LoadData must already have created a table with that
        /// name.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dtbasesource;
            this.DataSet = dtbasesource;
            base.DataMember = this.tablename;
        }
        /// <summary>
        /// Each of seven known parameter names returns the trimmed text of a system variable. Some
        /// names read a variable with a different name. A null or unknown name returns an empty
        /// string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            string parameterValue = string.Empty;
            if (paraname != null)
            {
                if (paraname == StringTable.Get(19123))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();
                }
                if (paraname == StringTable.Get(19148))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
                }
                if (paraname == StringTable.Get(19179))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
                }
                if (paraname == StringTable.Get(19206))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
                }
                if (paraname == StringTable.Get(36343))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(36343)].ToString().Trim();
                }
                if (paraname == StringTable.Get(36352))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
                }
                if (paraname == StringTable.Get(19275))
                {
                    return base.GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
                }
            }
            return parameterValue;
        }
        /// <summary>
        /// Lists the same seven names that GetParameter handles, in a different order. A name added
        /// to one method needs a matching entry in the other.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList
			{
				StringTable.Get(19123),
				StringTable.Get(19148),
				StringTable.Get(36343),
				StringTable.Get(36352),
				StringTable.Get(19179),
				StringTable.Get(19206),
				StringTable.Get(19275)
			};
        }
        /// <summary>
        /// The component container is released only when disposing is true, and base.Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Only creates the component container, which Dispose releases later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
