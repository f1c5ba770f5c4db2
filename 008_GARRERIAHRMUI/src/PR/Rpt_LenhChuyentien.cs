/*
 * Builds the data table for a report form by running one of several SQL texts and exposes the
 * report's parameter values. LoadData picks a query by isSalaryNew, isBankDefault and dataType. It
 * splices the organization list and a filter condition into the text, binds the date (and
 * sometimes bank) parameters and fills reportDataSet under tablename. SetDataSource then binds
 * that table, and GetParameter turns system variables, dates, row counts and a column total into
 * text. Both the full constructor and RunReport run the same LoadData, SetDataSource, SetParameter
 * sequence, so every call rebuilds the table from the current field values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.PR
{
    /// <summary>
    /// Lệnh Chuyển tiền / Payment commands
    /// </summary>
    public class Rpt_LenhChuyentien : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Field

        /// <summary>
        /// Start of the report range: bound as the StringTable.Get(93145) parameter in every query,
        /// and its month feeds the period text in GetParameter.
        /// </summary>
        private DateTime reportOptionTwo;
        /// <summary>
        /// End of the report range: bound as the StringTable.Get(93164) parameter, and its year
        /// (not reportOptionTwo's) feeds the period text.
        /// </summary>
        private DateTime reportPeriodDate;
        /// <summary>
        /// Bound as the StringTable.Get(81594) parameter, but only in the queries built when
        /// isBankDefault is false.
        /// </summary>
        private string bankId;
        /// <summary>
        /// Spliced straight into the SQL text rather than bound as a parameter; LoadData does
        /// nothing unless its length exceeds the threshold from IntConstants.
        /// </summary>
        private string organizationList;
        /// <summary>
        /// Created on the first LoadData call and reused afterwards, so the same DataSet object
        /// stays bound across reloads.
        /// </summary>
        private DataSet reportDataSet;
        /// <summary>
        /// When true, LoadData rewrites one column of every loaded row through
        /// Functions.ConvertStringVNtoEN.
        /// </summary>
        public bool mNoSign;
        /// <summary>
        /// Compared with two StringTable values to choose one of three query templates; any other
        /// value, including empty, takes the third template.
        /// </summary>
        private string dataType;
        private string salaryTypeList;
        /// <summary>
        /// Chooses between the query family with two date parameters (true) and the one that also
        /// filters by bankId (false).
        /// </summary>
        private bool isBankDefault;
        /// <summary>
        /// Extra SQL filter text; LoadData writes its replacements and appended salary-type clause
        /// back into this field, so a later call starts from the already-changed text.
        /// </summary>
        private string condition;
        /// <summary>
        /// Selects which of the two SQL families LoadData uses; defaults to false when the full
        /// constructor's optional argument is omitted.
        /// </summary>
        private bool isSalaryNew;
        private IContainer components;

        #endregion

        #region Contructor

        /// <summary>
        /// Parameterless constructor: fills the fields with defaults (the two flags come from
        /// IntConstants) and creates the component container, but loads no data.
        /// </summary>
        public Rpt_LenhChuyentien()
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            bankId = string.Empty;
            organizationList = string.Empty;
            mNoSign = IntConstants.Get(192580) != 0;
            dataType = string.Empty;
            salaryTypeList = string.Empty;
            isBankDefault = IntConstants.Get(192584) != 0;
            condition = string.Empty;
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor: hands the table, table name, file name and blank-row count to the base
        /// form with a null second argument, stores the report options and builds the report at
        /// once.
        /// </summary>
        public Rpt_LenhChuyentien(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, bool is_bank_default, string bankid, string Organizationlist, string salary_type_list, DateTime daystart, DateTime dayend, bool nosign, string typdata, string _condittion, bool isSalaryNew = false)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            reportOptionTwo = DateTime.Today;
            reportPeriodDate = DateTime.Today;
            bankId = string.Empty;
            organizationList = string.Empty;
            mNoSign = IntConstants.Get(192588) != 0;
            dataType = string.Empty;
            salaryTypeList = string.Empty;
            isBankDefault = IntConstants.Get(192592) != 0;
            condition = string.Empty;
            // The arguments overwrite the defaults assigned just above, so only the argument
            // values take effect.
            reportOptionTwo = daystart;
            reportPeriodDate = dayend;
            bankId = bankid;
            mNoSign = nosign;
            isBankDefault = is_bank_default;
            dataType = typdata;
            organizationList = Organizationlist;
            salaryTypeList = salary_type_list;
            condition = _condittion;
            this.isSalaryNew = isSalaryNew;
            // LoadData must run first: SetDataSource binds reportDataSet, which LoadData creates,
            // and GetParameter reads base.DataTable, which LoadData replaces.
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region Method

        /// <summary>
        /// Points the form at the shared DataSet and selects the table LoadData filled under the
        /// same tablename.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = reportDataSet;
            DataMember = tablename;
        }

        /// <summary>
        /// Rebuilds the report from the current field values; any exception in loading, binding or
        /// parameter setup goes to the exception manager instead of propagating to the caller.
        /// </summary>
        public override void RunReport()
        {
            try
            {
                LoadData();
                SetDataSource();
                SetParameter();
            }
            catch (Exception exception)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(exception);
            }
        }

        /// <summary>
        /// Runs the chosen query into reportDataSet.Tables[tablename] and makes that table
        /// base.DataTable. The two isSalaryNew branches share the same shape and differ only in the
        /// SQL fragments and in how the salary-type clause is added. Inside each branch,
        /// isBankDefault and dataType select one of six templates in all.
        /// </summary>
        public void LoadData()
        {
            GARRERIAMainBase main = base.GARRERIAMain;
            if (isSalaryNew)
            {
                // Lazily creates the DataSet once; later calls keep the same object so the binding
                // from SetDataSource stays valid.
                if (reportDataSet == null)
                {
                    reportDataSet = new System.Data.DataSet(StringTable.Get(379269));
                }

                // Rewrites the inherited filter string in place; repeated calls apply the same
                // replacement again to the already-rewritten text.
                mFilterString = mFilterString.Replace(StringTable.Get(4996), StringTable.Get(260960));

                string sql = string.Empty;
                // When the organization list is not longer than the threshold, nothing is queried
                // and base.DataTable keeps whatever it held before.
                if (organizationList.Length > IntConstants.Get(191844))
                {
                    System.Data.Common.DbCommand command;
                    // Adjusts the caller's condition text with two replacements before it is
                    // spliced into the query.
                    condition = condition.Replace(StringTable.Get(3162), StringTable.Get(459842));
                    condition = condition.Replace(StringTable.Get(4996), StringTable.Get(459925));

                    // In this branch the salary-type clause is appended only when a list was
                    // supplied; an empty condition stays empty.
                    if (salaryTypeList != string.Empty)
                    {
                        condition = condition + StringTable.Get(459994) + salaryTypeList + StringTable.Get(6511);
                    }

                    // Bank-default queries bind only the two dates; the else branch also binds
                    // bankId.
                    if (isBankDefault)
                    {
                        if (dataType == StringTable.Get(439711))
                        {
                            // Array size and slot indexes come from IntConstants. The text is
                            // assembled in order: a leading fragment, the start-date parameter
                            // name from BuildParameterName, a fragment, the end-date parameter
                            // name, a fragment, the organization list, a fragment, the condition
                            // and a closing fragment.
                            string[] parts = new string[IntConstants.Get(191848)];
                            parts[IntConstants.Get(191852)] = StringTable.Get(460091);
                            parts[IntConstants.Get(191856)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(191860)] = StringTable.Get(462855);
                            parts[IntConstants.Get(191864)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(191868)] = StringTable.Get(462930);
                            parts[IntConstants.Get(191872)] = organizationList;
                            parts[IntConstants.Get(191876)] = StringTable.Get(329969);
                            parts[IntConstants.Get(191880)] = condition;
                            parts[IntConstants.Get(191884)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        else if (dataType == StringTable.Get(439734))
                        {
                            string[] parts = new string[IntConstants.Get(191888)];
                            parts[IntConstants.Get(191892)] = StringTable.Get(463122);
                            parts[IntConstants.Get(191896)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(191900)] = StringTable.Get(462855);
                            parts[IntConstants.Get(191904)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(191908)] = StringTable.Get(462930);
                            parts[IntConstants.Get(191912)] = organizationList;
                            parts[IntConstants.Get(191916)] = StringTable.Get(329969);
                            parts[IntConstants.Get(191920)] = condition;
                            parts[IntConstants.Get(191924)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        else
                        {
                            string[] parts = new string[IntConstants.Get(191928)];
                            parts[IntConstants.Get(191932)] = StringTable.Get(465884);
                            parts[IntConstants.Get(191936)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(191940)] = StringTable.Get(462855);
                            parts[IntConstants.Get(191944)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(191948)] = StringTable.Get(462930);
                            parts[IntConstants.Get(191952)] = organizationList;
                            parts[IntConstants.Get(191956)] = StringTable.Get(329969);
                            parts[IntConstants.Get(191960)] = condition;
                            parts[IntConstants.Get(191964)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        // The parameter names given here must match the ones passed to
                        // BuildParameterName above, or the placeholders in the text stay unbound.
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(191968), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(191972), reportPeriodDate);
                    }
                    else
                    {
                        if (dataType == StringTable.Get(439711))
                        {
                            string[] parts = new string[IntConstants.Get(191976)];
                            parts[IntConstants.Get(191980)] = StringTable.Get(468566);
                            parts[IntConstants.Get(191984)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(191988)] = StringTable.Get(462855);
                            parts[IntConstants.Get(191992)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(191996)] = StringTable.Get(462930);
                            parts[IntConstants.Get(192000)] = organizationList;
                            // After the organization list come a fragment, the bank parameter name
                            // and a further fragment before the condition.
                            parts[IntConstants.Get(192004)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192008)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192012)] = StringTable.Get(471803);
                            parts[IntConstants.Get(192016)] = condition;
                            parts[IntConstants.Get(192020)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        else if (dataType == StringTable.Get(439734))
                        {
                            // Same layout for the second dataType value, with a different leading
                            // fragment and a different fragment after the bank parameter.
                            string[] parts = new string[IntConstants.Get(192024)];
                            parts[IntConstants.Get(192028)] = StringTable.Get(471896);
                            parts[IntConstants.Get(192032)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192036)] = StringTable.Get(462855);
                            parts[IntConstants.Get(192040)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192044)] = StringTable.Get(462930);
                            parts[IntConstants.Get(192048)] = organizationList;
                            parts[IntConstants.Get(192052)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192056)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192060)] = StringTable.Get(475046);
                            parts[IntConstants.Get(192064)] = condition;
                            parts[IntConstants.Get(192068)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        else
                        {
                            string[] parts = new string[IntConstants.Get(192072)];
                            parts[IntConstants.Get(192076)] = StringTable.Get(475137);
                            parts[IntConstants.Get(192080)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192084)] = StringTable.Get(462855);
                            parts[IntConstants.Get(192088)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192092)] = StringTable.Get(462930);
                            parts[IntConstants.Get(192096)] = organizationList;
                            parts[IntConstants.Get(192100)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192104)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192108)] = condition;
                            parts[IntConstants.Get(192112)] = StringTable.Get(463033);
                            sql = string.Concat(parts);
                        }
                        // Three parameters are bound here: start date, end date and bankId.
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(192116), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(192120), reportPeriodDate);
                        main.DbMain.AddInParameter(command, StringTable.Get(81594), (DbType)IntConstants.Get(192124), bankId);
                    }

                    // If the assembled text came out empty, a fixed query with only the two date
                    // parameters replaces the command built above.
                    if (sql.Length == 0)
                    {
                        sql = StringTable.Get(478289);
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(192128), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(192132), reportPeriodDate);
                    }

                    // Clears rows left from an earlier LoadData call before the fill, so the table
                    // holds only this run's results.
                    if (reportDataSet.Tables[tablename] != null)
                    {
                        reportDataSet.Tables[tablename].Clear();
                    }
                    main.DbMain.LoadDataSet(command, reportDataSet, tablename);
                    // base.DataTable is replaced with the filled table; GetParameter's counts and
                    // totals read from it.
                    base.DataTable = reportDataSet.Tables[tablename];

                    foreach (System.Data.DataRow row in base.DataTable.Rows)
                    {
                        // Rows whose RowState equals the value from IntConstants are skipped; each
                        // other row gets the optional column rewrite and then EndEdit.
                        if ((int)row.RowState != IntConstants.Get(192136))
                        {
                            if (mNoSign)
                            {
                                // Reads the column as text, converts it and writes it back,
                                // replacing the loaded value in the table.
                                row[StringTable.Get(1110)] = Functions.ConvertStringVNtoEN(row[StringTable.Get(1110)].ToString());
                            }
                            row.EndEdit();
                        }
                    }
                }
            }
            else
            {
                // Older-salary path: same steps as above, but with its own SQL fragments and its
                // own handling of the salary-type clause.
                if (reportDataSet == null)
                {
                    reportDataSet = new System.Data.DataSet(StringTable.Get(379269));
                }

                mFilterString = mFilterString.Replace(StringTable.Get(4996), StringTable.Get(260960));

                string sql = string.Empty;
                if (organizationList.Length > IntConstants.Get(192140))
                {
                    System.Data.Common.DbCommand command;
                    // Same two-step rewrite as the other branch, but with different replacement
                    // strings.
                    condition = condition.Replace(StringTable.Get(3162), StringTable.Get(480979));
                    condition = condition.Replace(StringTable.Get(4996), StringTable.Get(481054));

                    // Unlike the other branch, an empty condition is always replaced by the
                    // salary-type clause, even when salaryTypeList is empty; a non-empty condition
                    // gets the clause appended only when a list was given.
                    if (condition == string.Empty)
                    {
                        condition = StringTable.Get(481115) + salaryTypeList + StringTable.Get(6511);
                    }
                    else if (salaryTypeList != string.Empty)
                    {
                        condition = condition + StringTable.Get(481115) + salaryTypeList + StringTable.Get(6511);
                    }

                    if (isBankDefault)
                    {
                        if (dataType == StringTable.Get(439711))
                        {
                            // Same part order as the bank-default templates above, with this
                            // branch's own fragments around the dates and at the end.
                            string[] parts = new string[IntConstants.Get(192144)];
                            parts[IntConstants.Get(192148)] = StringTable.Get(481204);
                            parts[IntConstants.Get(192152)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192156)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192160)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192164)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192168)] = organizationList;
                            parts[IntConstants.Get(192172)] = StringTable.Get(329969);
                            parts[IntConstants.Get(192176)] = condition;
                            parts[IntConstants.Get(192180)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        else if (dataType == StringTable.Get(439734))
                        {
                            string[] parts = new string[IntConstants.Get(192184)];
                            parts[IntConstants.Get(192188)] = StringTable.Get(483944);
                            parts[IntConstants.Get(192192)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192196)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192200)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192204)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192208)] = organizationList;
                            parts[IntConstants.Get(192212)] = StringTable.Get(329969);
                            parts[IntConstants.Get(192216)] = condition;
                            parts[IntConstants.Get(192220)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        else
                        {
                            // Fallback template for any dataType other than the two checked
                            // values.
                            string[] parts = new string[IntConstants.Get(192224)];
                            parts[IntConstants.Get(192228)] = StringTable.Get(486532);
                            parts[IntConstants.Get(192232)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192236)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192240)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192244)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192248)] = organizationList;
                            parts[IntConstants.Get(192252)] = StringTable.Get(329969);
                            parts[IntConstants.Get(192256)] = condition;
                            parts[IntConstants.Get(192260)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(192264), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(192268), reportPeriodDate);
                    }
                    else
                    {
                        // Non-default-bank variants: the organization list is followed by the bank
                        // parameter, and bankId is bound below.
                        if (dataType == StringTable.Get(439711))
                        {
                            string[] parts = new string[IntConstants.Get(192272)];
                            parts[IntConstants.Get(192276)] = StringTable.Get(489042);
                            parts[IntConstants.Get(192280)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192284)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192288)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192292)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192296)] = organizationList;
                            parts[IntConstants.Get(192300)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192304)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192308)] = StringTable.Get(471803);
                            parts[IntConstants.Get(192312)] = condition;
                            parts[IntConstants.Get(192316)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        else if (dataType == StringTable.Get(439734))
                        {
                            string[] parts = new string[IntConstants.Get(192320)];
                            parts[IntConstants.Get(192324)] = StringTable.Get(492018);
                            parts[IntConstants.Get(192328)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192332)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192336)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192340)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192344)] = organizationList;
                            parts[IntConstants.Get(192348)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192352)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192356)] = StringTable.Get(475046);
                            parts[IntConstants.Get(192360)] = condition;
                            parts[IntConstants.Get(192364)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        else
                        {
                            // As in the other branch, this template places the condition straight
                            // after the bank parameter name.
                            string[] parts = new string[IntConstants.Get(192368)];
                            parts[IntConstants.Get(192372)] = StringTable.Get(494988);
                            parts[IntConstants.Get(192376)] = main.BuildParameterName(StringTable.Get(93145));
                            parts[IntConstants.Get(192380)] = StringTable.Get(483796);
                            parts[IntConstants.Get(192384)] = main.BuildParameterName(StringTable.Get(93164));
                            parts[IntConstants.Get(192388)] = StringTable.Get(435541);
                            parts[IntConstants.Get(192392)] = organizationList;
                            parts[IntConstants.Get(192396)] = StringTable.Get(471722);
                            parts[IntConstants.Get(192400)] = main.BuildParameterName(StringTable.Get(81594));
                            parts[IntConstants.Get(192404)] = condition;
                            parts[IntConstants.Get(192408)] = StringTable.Get(483863);
                            sql = string.Concat(parts);
                        }
                        // The bankId binding is required here because all three templates in this
                        // branch reference the bank parameter name.
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(192412), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(192416), reportPeriodDate);
                        main.DbMain.AddInParameter(command, StringTable.Get(81594), (DbType)IntConstants.Get(192420), bankId);
                    }

                    // Same empty-text fallback as above, using this branch's fixed query and the
                    // two date parameters.
                    if (sql.Length == 0)
                    {
                        sql = StringTable.Get(497960);
                        command = main.DbMain.GetSqlStringCommand(sql);
                        main.DbMain.AddInParameter(command, StringTable.Get(93145), (DbType)IntConstants.Get(192424), reportOptionTwo);
                        main.DbMain.AddInParameter(command, StringTable.Get(93164), (DbType)IntConstants.Get(192428), reportPeriodDate);
                    }

                    // Clears rows from any earlier load of this table name before the fill.
                    if (reportDataSet.Tables[tablename] != null)
                    {
                        reportDataSet.Tables[tablename].Clear();
                    }
                    main.DbMain.LoadDataSet(command, reportDataSet, tablename);
                    base.DataTable = reportDataSet.Tables[tablename];

                    // Same row pass as in the other branch: rows in the skipped state are left
                    // untouched, and the rest get the optional conversion and EndEdit.
                    foreach (System.Data.DataRow row in base.DataTable.Rows)
                    {
                        if ((int)row.RowState != IntConstants.Get(192432))
                        {
                            if (mNoSign)
                            {
                                row[StringTable.Get(1110)] = Functions.ConvertStringVNtoEN(row[StringTable.Get(1110)].ToString());
                            }
                            row.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps each report parameter name to its text value; an unknown name returns an empty
        /// string. The names handled here are exactly the eleven listed by GetPrarameterList.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            GARRERIAMainBase main = base.GARRERIAMain;
            if (paraname == StringTable.Get(19123))
                return main.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            if (paraname == StringTable.Get(82242))
                return main.SystemVars.GetSystemVar(StringTable.Get(82242)).ToString().Trim();
            // For this parameter and the three below, the system variable read has a different key
            // from the parameter name.
            if (paraname == StringTable.Get(19148))
                return main.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return main.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return main.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return main.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            // Date line: a system variable, a separator, then localized labels each followed by
            // today's day and month (left-padded using the width and character from IntConstants)
            // and the year, joined with StringTable.Get(4915).
            if (paraname == StringTable.Get(329943))
            {
                string[] parts = new string[IntConstants.Get(192472)];
                parts[IntConstants.Get(192476)] = main.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                parts[IntConstants.Get(192480)] = StringTable.Get(244480);
                parts[IntConstants.Get(192484)] = main.MsgManager.Localize(StringTable.Get(19532));
                parts[IntConstants.Get(192488)] = StringTable.Get(4915);
                // Uses DateTime.Today, not the report range, so the printed date is the day the
                // report is built.
                parts[IntConstants.Get(192492)] = DateTime.Today.Day.ToString().PadLeft(IntConstants.Get(192496), (char)IntConstants.Get(192500));
                parts[IntConstants.Get(192504)] = StringTable.Get(4915);
                parts[IntConstants.Get(192508)] = main.MsgManager.Localize(StringTable.Get(19547));
                parts[IntConstants.Get(192512)] = StringTable.Get(4915);
                parts[IntConstants.Get(192516)] = DateTime.Today.Month.ToString().PadLeft(IntConstants.Get(192520), (char)IntConstants.Get(192524));
                parts[IntConstants.Get(192528)] = StringTable.Get(4915);
                parts[IntConstants.Get(192532)] = main.MsgManager.Localize(StringTable.Get(19566));
                parts[IntConstants.Get(192536)] = StringTable.Get(4915);
                parts[IntConstants.Get(192540)] = DateTime.Today.Year.ToString();
                return string.Concat(parts);
            }
            // Period text takes its month from reportOptionTwo (start) and its year from
            // reportPeriodDate (end); if the range spans years, the two come from different dates.
            if (paraname == StringTable.Get(329920))
            {
                string[] parts = new string[IntConstants.Get(192544)];
                parts[IntConstants.Get(192548)] = main.MsgManager.Localize(StringTable.Get(19547));
                parts[IntConstants.Get(192552)] = StringTable.Get(4915);
                parts[IntConstants.Get(192556)] = reportOptionTwo.Month.ToString();
                parts[IntConstants.Get(192560)] = StringTable.Get(93624);
                parts[IntConstants.Get(192564)] = reportPeriodDate.Year.ToString();
                return string.Concat(parts);
            }
            // Row count of the loaded table, including any rows skipped by LoadData's row-state
            // check.
            if (paraname == StringTable.Get(500532))
                return base.DataTable.Rows.Count.ToString();
            // The column to total is named by a system variable. Its sum from SumColumn is turned
            // into words by DocRenbevan, and a null result becomes an empty string.
            if (paraname == StringTable.Get(500478))
                return new GARRERIAReadNumberVN().DocRenbevan(SumColumn(main.SystemVars.GetSystemVar(StringTable.Get(91096)).ToString().Trim()), StringTable.Get(500545), IntConstants.Get(192568)) ?? "";
            // Puts the row count into words and then applies one text replacement to the result.
            if (paraname == StringTable.Get(500505))
                return new GARRERIAReadNumberVN().DocRenbevan((decimal)base.DataTable.Rows.Count, StringTable.Get(500545), IntConstants.Get(192572)).Replace(StringTable.Get(500552), StringTable.Get(500561));
            return string.Empty;
        }

        /// <summary>
        /// Adds up one column of base.DataTable; a name not longer than the IntConstants threshold
        /// gives 0.
        /// </summary>
        private decimal SumColumn(string columnName)
        {
            decimal total = default(decimal);
            if (columnName.Length > IntConstants.Get(192576))
            {
                foreach (System.Data.DataRow row in base.DataTable.Rows)
                {
                    try
                    {
                        // A value that cannot be converted is skipped by the empty catch. For
                        // example, values 1000, DBNull and 2500 total 3500, because
                        // Convert.ToDecimal throws on DBNull.
                        total = total + System.Convert.ToDecimal(row[columnName]);
                    }
                    catch
                    {
                    }
                }
                return total;
            }
            return 0m;
        }

        /// <summary>
        /// Returns the same eleven names GetParameter recognizes, so adding a parameter means
        /// changing both methods.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList parameterNames = new System.Collections.ArrayList();
            parameterNames.Add(StringTable.Get(82242));
            parameterNames.Add(StringTable.Get(19123));
            parameterNames.Add(StringTable.Get(19148));
            parameterNames.Add(StringTable.Get(19179));
            parameterNames.Add(StringTable.Get(19206));
            parameterNames.Add(StringTable.Get(19275));
            parameterNames.Add(StringTable.Get(329943));
            parameterNames.Add(StringTable.Get(329920));
            parameterNames.Add(StringTable.Get(500532));
            parameterNames.Add(StringTable.Get(500478));
            parameterNames.Add(StringTable.Get(500505));
            return parameterNames;
        }

        /// <summary>
        /// Standard dispose pattern: managed components are released only on an explicit Dispose,
        /// then the base form cleans up.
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

        /// <summary>
        /// Only creates the container that Dispose releases; the parameterless constructor calls
        /// it, but the main constructor does not.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
