/*
 * Builds the data for a per-employee evaluation detail report. It joins current employee rows with
 * their evaluation results, work title, position and organisation groups into one DataSet table,
 * binds that table as the report source, and answers header parameters. LoadData picks one of four
 * queries: by a single employee key, by a parsed filter string when ReportPeriod is set, by a
 * comma-separated employee list, or a fallback keyed on an empty key. SetSubReport builds the
 * three named sub reports from stored files fetched into temporary files. The full constructor and
 * RunReport both call LoadData, SetDataSource and SetParameter in that order.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMUI.EVALUATION
{
    /// <summary>
    /// Subclass of TransactionOutput that overrides the base report hooks (RunReport, SetSubReport,
    /// SetDataSource, GetParameter, GetPrarameterList) and adds the query logic for this report.
    /// </summary>
    public class Rpt_Evaluation_Personal_Detail : TransactionOutput
    {
        #region =============== Private Members ===============

        /// <summary>
        /// AND-joined filter text that LoadData splits in its ReportPeriod branch; each clause is
        /// sorted by which field name it contains.
        /// </summary>
        private string mFilterString = string.Empty;
        /// <summary>
        /// Comma-separated employee keys, optionally wrapped in single quotes; SplitEmployeeList
        /// turns it into separate query parameters.
        /// </summary>
        private string mlistEmployee = string.Empty;
        /// <summary>
        /// Shared between LoadData, which fills it, and SetDataSource, which binds it; the designer
        /// constructor leaves it null.
        /// </summary>
        private DataSet mDataSource;
        /// <summary>
        /// When non-null with non-empty text, LoadData uses the single-employee query, and
        /// SetSubReport forwards it to each sub report.
        /// </summary>
        private object mpr_key;
        /// <summary>
        /// Period bounds default to today; the key and list queries match them exactly against
        /// er_period_start and er_period_end.
        /// </summary>
        private DateTime mstart_date = DateTime.Today;
        private DateTime mend_date = DateTime.Today;

        #endregion

        #region =============== Constructors ===============
        /// <summary>
        /// Designer constructor: it sets up components only, so mDataSource stays null and no data
        /// is loaded.
        /// </summary>
        public Rpt_Evaluation_Personal_Detail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates an empty DataSet but loads nothing; the caller must call RunReport. With mpr_key
        /// null, LoadData takes the ReportPeriod or list branch.
        /// </summary>
        public Rpt_Evaluation_Personal_Detail(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            mDataSource = new DataSet();
        }

        /// <summary>
        /// The criteria are stored before LoadData runs because LoadData reads them, and
        /// SetDataSource must follow LoadData so the binding points at the filled table.
        /// </summary>
        public Rpt_Evaluation_Personal_Detail(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, object pr_key, string list_employee, DateTime start_date, DateTime end_date)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            mpr_key = pr_key;
            mlistEmployee = list_employee;
            mstart_date = start_date;
            mend_date = end_date;
            mDataSource = new DataSet();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region =============== Public Functions ===============
        /// <summary>
        /// Set by SetSubReport when the matching subreport control is found and its stored file
        /// exists.
        /// </summary>
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_MBO;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_KPI;
        public GARRERIA.Base.Forms.TransactionOutput rpt_subreport_RULE;

        /// <summary>
        /// Reloads with the current criteria; the order matters because SetDataSource binds the
        /// table that LoadData has just filled.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #endregion

        #region =============== Protected Functions ===============
        /// <summary>
        /// Chooses a query from mpr_key, ReportPeriod and mlistEmployee in that order of priority,
        /// fills mDataSource's table named tablename, points DataTable at it, then formats each
        /// row's code.
        /// </summary>
        protected void LoadData()
        {
            try
            {
                // The same DataSet is refilled on every run, so it is cleared first to drop rows
                // from the previous load.
                if (mDataSource != null)
                {
                    mDataSource.Clear();
                }

                string sqlCommand = string.Empty;
                DbCommand dbCommand = null;
                // A key whose text is empty counts as missing and falls through to the other
                // branches.
                if (mpr_key != null && mpr_key.ToString() != "")
                {
                    // Exact period match on both bounds; seniority is computed by fc_DiffYMD from
                    // the join date to @date_from, which is bound to today below.
                    sqlCommand = "SELECT DISTINCT CO_EMPLOYEE_CUR.pr_key, CO_EMPLOYEE_CUR.pr_code, EM_EVALUATION_RESULT.er_id, IIF(WORK.wk_title_id is null, POSITION.wk_title_id, WORK.wk_title_id) as wk_title_id, dbo.fc_DiffYMD(@date_from, co_employee.em_join_date) as seniority, co_employee.em_join_date, co_employee.pr_code + ' ' + co_employee.cl_title as employee_name_with_alt, EM_EVALUATION_RESULT.erf_reason as late_early, EM_EVALUATION_RESULT.erf_evaluation as reason_late_early, CO_EMPLOYEE_CUR.em_dependent, CO_EMPLOYEE_CUR.em_month_work, CO_EMPLOYEE_CUR.em_month_off, CO_EMPLOYEE_CUR.em_place_of_birth, CO_STRUC_GROUP.st_manage_name, st_division.st_manage_name, st_division.st_organize_name, st_team.st_manage_name, st_team.st_organize_name, POSITION.cl_title as position_name, WORK.wk_title as work_name, CO_EMPLOYEE_CUR.pr_key, EM_EVALUATION_RESULT.er_supervisor_id  FROM CO_EMPLOYEE_CUR LEFT OUTER JOIN EM_EVALUATION_RESULT ON EM_EVALUATION_RESULT.er_employee_id = CO_EMPLOYEE_CUR.pr_key LEFT OUTER JOIN CO_WORK WORK ON CO_EMPLOYEE_CUR.ws_work_id = WORK.wk_key LEFT OUTER JOIN VIEW_CO_STRUC_POSITON_CURRENTLY POSITION ON POSITION.stp_id = CO_EMPLOYEE_CUR.nt_posit_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY CO_STRUC_GROUP ON CO_STRUC_GROUP.st_group = CO_EMPLOYEE_CUR.nt_depar_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_division ON st_division.st_group = CO_EMPLOYEE_CUR.nt_departme LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_team ON st_team.st_group = CO_EMPLOYEE_CUR.nt_team_i where (CO_EMPLOYEE_CUR.pr_key = @pr_key or @pr_key is null) and (EM_EVALUATION_RESULT.er_period_start = @start_date AND EM_EVALUATION_RESULT.er_period_end = @end_date)";
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_from", DbType.Date, System.DateTime.Today);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_to", DbType.Date, System.DateTime.Today);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@start_date", DbType.Date, mstart_date);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@end_date", DbType.Date, mend_date);
                    // The key is sent as a string whatever its runtime type.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, "@pr_key", DbType.String, mpr_key.ToString());
                }
                else
                {
                    // get by pr_key null
                    if (ReportPeriod != null)
                    {
                        // Each element is one AND-separated clause of the filter string.
                        string[] filterarray = Functions.ParseStringbySymbol(mFilterString, GARRERIAConstant.ComOperatorConstant.AndOperator);
                        string joinstring_work_department = string.Empty;
                        string joinstring_group_department = string.Empty;
                        string joinstring_sub_group_department = string.Empty;
                        // Clauses go into three buckets by field-name substring: work key,
                        // employee key and evaluation period. A clause containing several of these
                        // names lands in several buckets, and one containing none is dropped.
                        for (int i = 0; i < filterarray.Length; i++)
                        {
                            string str = filterarray[i];
                            // select by filter work_id
                            if (str.IndexOf(CO_WORK_TITLE.WK_KEY.FieldName) > -1)
                            {
                                // Clauses on the same field are ORed together; the trailing OR
                                // operator is cut off after the loop.
                                joinstring_work_department = joinstring_work_department + str + GARRERIAConstant.ComOperatorConstant.OrOperator;
                            }
                            // select by filter employee
                            if (str.IndexOf(CO_EMPLOYEE.PR_KEY.FieldName) > -1)
                            {
                                joinstring_group_department = joinstring_group_department + str + GARRERIAConstant.ComOperatorConstant.OrOperator;
                            }

                            // select by filter evaluation period
                            if (str.IndexOf(EM_EVALUATION_RESULT.ER_PERIOD_ID.FieldName) > -1)
                            {
                                joinstring_sub_group_department = joinstring_sub_group_department + str + GARRERIAConstant.ComOperatorConstant.OrOperator;
                            }
                        }

                        if (joinstring_work_department.Length > 0)
                        {
                            // Removes the trailing OR operator, so "a OR b OR " becomes "a OR b".
                            joinstring_work_department = joinstring_work_department.Substring(0, joinstring_work_department.Length - GARRERIAConstant.ComOperatorConstant.OrOperator.Length);
                        }
                        if (joinstring_group_department.Length > 0)
                        {
                            joinstring_group_department = joinstring_group_department.Substring(0, joinstring_group_department.Length - GARRERIAConstant.ComOperatorConstant.OrOperator.Length);
                            joinstring_group_department = joinstring_group_department.Replace(CO_EMPLOYEE.PR_KEY.FieldName, CO_EMPLOYEE.PR_KEY.FieldName);
                        }
                        if (joinstring_sub_group_department.Length > 0)
                        {
                            joinstring_sub_group_department = joinstring_sub_group_department.Substring(0, joinstring_sub_group_department.Length - GARRERIAConstant.ComOperatorConstant.OrOperator.Length);
                            // Period clauses are rewritten from the EM_EVALUATION_RESULT field
                            // name to ER.ER_PERIOD_ID's field name before going into the query.
                            joinstring_sub_group_department = joinstring_sub_group_department.Replace(EM_EVALUATION_RESULT.ER_PERIOD_ID.FieldName, ER.ER_PERIOD_ID.FieldName);
                        }
                        // An empty bucket becomes the always-false "1<>1", which the following
                        // code uses as a marker meaning "no clause for this field".
                        if (joinstring_work_department == string.Empty)
                        {
                            joinstring_work_department = "1<>1";
                        }
                        if (joinstring_group_department == string.Empty)
                        {
                            joinstring_group_department = "1<>1";
                        }
                        if (joinstring_sub_group_department == string.Empty)
                        {
                            joinstring_sub_group_department = "1<>1";
                        }

                        // Unlike the other branches, this query matches a period range (start on
                        // or after, end on or before) and ends with " AND " so the bucket clauses
                        // can be appended.
                        sqlCommand = @"SELECT DISTINCT CO_EMPLOYEE_CUR.pr_key, CO_EMPLOYEE_CUR.pr_code, EM_EVALUATION_RESULT.er_id, IIF(WORK.wk_title_id is null, POSITION.wk_title_id, WORK.wk_title_id) as wk_title_id, dbo.fc_DiffYMD(@date_to, co_employee.em_join_date) as seniority, co_employee.em_join_date, co_employee.pr_code + ' ' + co_employee.cl_title as employee_name_with_alt, EM_EVALUATION_RESULT.erf_reason as late_early, EM_EVALUATION_RESULT.erf_evaluation as reason_late_early, CO_EMPLOYEE_CUR.em_dependent, CO_EMPLOYEE_CUR.em_month_work, CO_EMPLOYEE_CUR.em_month_off, CO_EMPLOYEE_CUR.em_place_of_birth, CO_STRUC_GROUP.st_manage_name, st_division.st_manage_name, st_division.st_organize_name, st_team.st_manage_name, st_team.st_organize_name, POSITION.cl_title as position_name, WORK.wk_title as work_name, CO_EMPLOYEE_CUR.pr_key, EM_EVALUATION_RESULT.er_supervisor_id    FROM CO_EMPLOYEE_CUR LEFT OUTER JOIN EM_EVALUATION_RESULT ON EM_EVALUATION_RESULT.er_employee_id = CO_EMPLOYEE_CUR.pr_key LEFT OUTER JOIN CO_WORK WORK ON CO_EMPLOYEE_CUR.ws_work_id = WORK.wk_key LEFT OUTER JOIN VIEW_CO_STRUC_POSITON_CURRENTLY POSITION ON POSITION.stp_id = CO_EMPLOYEE_CUR.nt_posit_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY CO_STRUC_GROUP ON CO_STRUC_GROUP.st_group = CO_EMPLOYEE_CUR.nt_depar_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_division ON st_division.st_group = CO_EMPLOYEE_CUR.nt_departme LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_team ON st_team.st_group = CO_EMPLOYEE_CUR.nt_team_i WHERE EM_EVALUATION_RESULT.er_period_start >= @start_date AND EM_EVALUATION_RESULT.er_period_end <= @end_date AND ";

                        // Non-empty buckets are appended in the order employee, work, period, each
                        // followed by " AND ".
                        if (joinstring_group_department != "1<>1")
                        {
                            sqlCommand = sqlCommand + joinstring_group_department + " AND ";
                        }
                        if (joinstring_work_department != "1<>1")
                        {
                            sqlCommand = sqlCommand + joinstring_work_department + " AND ";
                        }
                        if (joinstring_sub_group_department != "1<>1")
                        {
                            sqlCommand = sqlCommand + joinstring_sub_group_department + " AND ";
                        }
                        // With no clause at all, "1<>1" is appended and the query returns no rows.
                        // Otherwise the last " AND " is trimmed; for example, with only "pr_key =
                        // 5", "... AND pr_key = 5 AND " becomes "... AND pr_key = 5".
                        if ((joinstring_group_department == "1<>1") && (joinstring_work_department == "1<>1") && (joinstring_sub_group_department == "1<>1"))
                        {
                            sqlCommand = sqlCommand + "1<>1";
                        }
                        else
                        {
                            sqlCommand = sqlCommand.Substring(0, sqlCommand.Length - " AND ".Length);
                        }
                        // Rows are sorted by employee code only in this branch.
                        sqlCommand = sqlCommand + " ORDER BY co_employee.pr_code";

                        dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

                        // Seniority is measured at the period end, and the period range runs from
                        // DayStart to DayEnd.
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_from", DbType.Date, ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_to", DbType.Date, ReportPeriod.DayEnd);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "@start_date", DbType.Date, ReportPeriod.DayStart);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand, "@end_date", DbType.Date, ReportPeriod.DayEnd);

                    }
                    else
                    {

                        // get by employee_key
                        if (mlistEmployee != null && mlistEmployee != string.Empty)
                        {
                            // Each key gets its own parameter, so "'A1','B2'" becomes "IN
                            // (@list_employee0, @list_employee1)" with the values A1 and B2, and
                            // no key text is placed in the SQL.
                            string[] employeeKeys = SplitEmployeeList(mlistEmployee);
                            string[] employeeParams = new string[employeeKeys.Length];
                            for (int i = 0; i < employeeKeys.Length; i++)
                            {
                                employeeParams[i] = "@list_employee" + i.ToString();
                            }
                            // When the list holds only commas or blanks and yields no keys, "IN
                            // (NULL)" matches no rows.
                            string employeeInList = employeeParams.Length > 0 ? string.Join(", ", employeeParams) : "NULL";
                            sqlCommand = "SELECT DISTINCT CO_EMPLOYEE_CUR.pr_key, CO_EMPLOYEE_CUR.pr_code, EM_EVALUATION_RESULT.er_id, IIF(WORK.wk_title_id is null, POSITION.wk_title_id, WORK.wk_title_id) as wk_title_id, dbo.fc_DiffYMD(@date_to, co_employee.em_join_date) as seniority, co_employee.em_join_date, co_employee.pr_code + ' ' + co_employee.cl_title as employee_name_with_alt, EM_EVALUATION_RESULT.erf_reason as late_early, EM_EVALUATION_RESULT.erf_evaluation as reason_late_early, CO_EMPLOYEE_CUR.em_dependent, CO_EMPLOYEE_CUR.em_month_work, CO_EMPLOYEE_CUR.em_month_off, CO_EMPLOYEE_CUR.em_place_of_birth, CO_STRUC_GROUP.st_manage_name, st_division.st_manage_name, st_division.st_organize_name, st_team.st_manage_name, st_team.st_organize_name, POSITION.cl_title as position_name, WORK.wk_title as work_name, CO_EMPLOYEE_CUR.pr_key, EM_EVALUATION_RESULT.er_supervisor_id  FROM CO_EMPLOYEE_CUR LEFT OUTER JOIN EM_EVALUATION_RESULT ON EM_EVALUATION_RESULT.er_employee_id = CO_EMPLOYEE_CUR.pr_key LEFT OUTER JOIN CO_WORK WORK ON CO_EMPLOYEE_CUR.ws_work_id = WORK.wk_key LEFT OUTER JOIN VIEW_CO_STRUC_POSITON_CURRENTLY POSITION ON POSITION.stp_id = CO_EMPLOYEE_CUR.nt_posit_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY CO_STRUC_GROUP ON CO_STRUC_GROUP.st_group = CO_EMPLOYEE_CUR.nt_depar_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_division ON st_division.st_group = CO_EMPLOYEE_CUR.nt_departme LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_team ON st_team.st_group = CO_EMPLOYEE_CUR.nt_team_i where (EM_EVALUATION_RESULT.er_period_start = @start_date AND EM_EVALUATION_RESULT.er_period_end = @end_date) and CO_EMPLOYEE_CUR.pr_key in (" + employeeInList + ")";
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_from", DbType.Date, System.DateTime.Today);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_to", DbType.Date, System.DateTime.Today);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@start_date", DbType.Date, mstart_date);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@end_date", DbType.Date, mend_date);
                            for (int i = 0; i < employeeKeys.Length; i++)
                            {
                                GARRERIAMain.DbMain.AddInParameter(dbCommand, employeeParams[i], DbType.String, employeeKeys[i]);
                            }
                        }
                        else
                        {
                            // Fallback query with no period filter; @pr_key is bound to an empty
                            // string.
                            sqlCommand = "SELECT DISTINCT CO_EMPLOYEE_CUR.pr_key, CO_EMPLOYEE_CUR.pr_code, EM_EVALUATION_RESULT.er_id, IIF(WORK.wk_title_id is null, POSITION.wk_title_id, WORK.wk_title_id) as wk_title_id, dbo.fc_DiffYMD(@date_to, co_employee.em_join_date) as seniority, co_employee.em_join_date, co_employee.pr_code + ' ' + co_employee.cl_title as employee_name_with_alt, EM_EVALUATION_RESULT.erf_reason as late_early, EM_EVALUATION_RESULT.erf_evaluation as reason_late_early, CO_EMPLOYEE_CUR.em_dependent, CO_EMPLOYEE_CUR.em_month_work, CO_EMPLOYEE_CUR.em_month_off, CO_EMPLOYEE_CUR.em_place_of_birth, CO_STRUC_GROUP.st_manage_name, st_division.st_manage_name, st_division.st_organize_name, st_team.st_manage_name, st_team.st_organize_name, POSITION.cl_title as position_name, WORK.wk_title as work_name, CO_EMPLOYEE_CUR.pr_key, EM_EVALUATION_RESULT.er_supervisor_id  FROM CO_EMPLOYEE_CUR LEFT OUTER JOIN EM_EVALUATION_RESULT ON EM_EVALUATION_RESULT.er_employee_id = CO_EMPLOYEE_CUR.pr_key LEFT OUTER JOIN CO_WORK WORK ON CO_EMPLOYEE_CUR.ws_work_id = WORK.wk_key LEFT OUTER JOIN VIEW_CO_STRUC_POSITON_CURRENTLY POSITION ON POSITION.stp_id = CO_EMPLOYEE_CUR.nt_posit_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY CO_STRUC_GROUP ON CO_STRUC_GROUP.st_group = CO_EMPLOYEE_CUR.nt_depar_id LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_division ON st_division.st_group = CO_EMPLOYEE_CUR.nt_departme LEFT OUTER JOIN VIEW_CO_STRUC_GROUP_CURRENTLY st_team ON st_team.st_group = CO_EMPLOYEE_CUR.nt_team_i where CO_EMPLOYEE_CUR.pr_key = @pr_key";
                            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_from", DbType.Date, System.DateTime.Today);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@date_to", DbType.Date, System.DateTime.Today);
                            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@pr_key", DbType.String, string.Empty);
                        }
                    }
                }

                // The base DataTable reference is cleared before it is replaced by the freshly
                // loaded table.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                // Fills the table named tablename; DataTable is then re-pointed to that table
                // inside mDataSource.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSource, tablename);
                DataTable = mDataSource.Tables[tablename];
                // Rows still in the Added state are skipped. The others get a formatted code and
                // AcceptChanges, so the edit does not leave them marked Modified. The table must
                // already have the PR_CODE_FORMAT column, otherwise the assignment throws.
                foreach (DataRow dr in DataTable.Rows)
                {
                    if (dr.RowState != DataRowState.Added)
                    {
                        dr[FIELD_NAME_CONSTANTS.PR_CODE_FORMAT] = GARRERIAMain.MsgManager.Localize(FIELD_NAME_CONSTANTS.PR_CODE + GARRERIAConstant.SysChar.DoubleQuitation + dr[FIELD_NAME_CONSTANTS.PR_CODE].ToString());
                        // This value replaces the localized one from the line above: the code
                        // trimmed and upper-cased, so " ab12 " becomes "AB12".
                        dr[FIELD_NAME_CONSTANTS.PR_CODE_FORMAT] = dr[FIELD_NAME_CONSTANTS.PR_CODE].ToString().Trim().ToUpper();
                        dr.EndEdit();
                        dr.AcceptChanges();
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows without wrapping, so callers see the original exception and stack.
                throw;
            }
        }

        /// <summary>
        /// Splits on commas, trims each item, removes one pair of surrounding single quotes and
        /// turns doubled quotes into one, then drops empty results. For example, " 'a''b' , 12,,"
        /// gives "a'b" and "12", and "''" gives nothing.
        /// </summary>
        private static string[] SplitEmployeeList(string list)
        {
            ArrayList keys = new ArrayList();
            foreach (string item in list.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string key = item.Trim();
                if (key.Length >= 2 && key.StartsWith("'") && key.EndsWith("'"))
                {
                    key = key.Substring(1, key.Length - 2).Replace("''", "'");
                }
                if (key.Length > 0)
                {
                    keys.Add(key);
                }
            }
            return (string[])keys.ToArray(typeof(string));
        }

        /// <summary>
        /// Reads the file at FilePath and writes its bytes to the stored record with the given key;
        /// if the file does not exist, nothing happens.
        /// </summary>
        private void DownloadFileImage(decimal key, string FilePath)
        {
            if (Functions.FileExists(FilePath))
            {
                // The stream is closed in the finally block even if reading or the update throws;
                // Close on a FileStream may be called more than once.
                FileStream ls = File.OpenRead(FilePath);

                try
                {
                    // The buffer is sized from the stream length cast to int, and a single Read
                    // call fills it.
                    byte[] data = new byte[(int)ls.Length];
                    int count = ls.Read(data, 0, Convert.ToInt32(ls.Length));
                    ls.Close();

                    //Save file to db
                    var _with1 = GARRERIAMain;
                    string strSql = string.Empty;
                    // The UPDATE text is built from a macro prefix plus the image and key
                    // parameter names produced by BuildParameterName.
                    strSql = GARRERIAConstant.MacroConstant.UPDATE_FILE_IMAGE_COMMAND + _with1.DbMain.BuildParameterName(VIEW_DOCUMENT_STORAGE.ds_image.FieldName) + FIELD_NAME_CONSTANTS.WHERE_DS_KEY_IN + _with1.DbMain.BuildParameterName(FIELD_NAME_CONSTANTS.DS_KEY);
                    DbCommand dbcmd = _with1.DbMain.GetSqlStringCommand(strSql);
                    _with1.DbMain.AddInParameter(dbcmd, VIEW_DOCUMENT_STORAGE.ds_image.FieldName, System.Data.DbType.Binary, data);
                    _with1.DbMain.AddInParameter(dbcmd, FIELD_NAME_CONSTANTS.DS_KEY, System.Data.DbType.Decimal, key);
                    int result = _with1.DbMain.ExecuteNonQuery(dbcmd);
                }
                finally
                {
                    ls.Close();
                }
            }
        }

        /// <summary>
        /// Fetches the stored bytes for the key with ExecuteScalar, writes them to a new temporary
        /// file with the image extension, and returns that path. It returns an empty string when
        /// there is no row or the value is NULL.
        /// </summary>
        private string GetFileImage(decimal key)
        {
            string strSql = string.Empty;
            strSql = GARRERIAConstant.MacroConstant.SELECT_FILE_IMAGE_COMMAND + GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME_CONSTANTS.DS_KEY);
            DbCommand dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcmd, FIELD_NAME_CONSTANTS.DS_KEY, DbType.Decimal, key);
            object ob = GARRERIAMain.DbMain.ExecuteScalar(dbcmd);
            if (ob != null)
            {
                if (ob != DBNull.Value)
                {
                    byte[] data = (byte[])ob;
                    var FilePath = Functions.GetTempFilePathWithExtension(GARRERIAConstant.ImageType.EXT);
                    // The stream is closed straight after writing so the file can be opened again
                    // by the sub report and later deleted.
                    FileStream fs = new FileStream(FilePath, FileMode.Create, FileAccess.Write);
                    fs.Write(data, 0, data.Length);
                    fs.Close();
                    return FilePath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Handles one subreport control per call by name; the three blocks differ only in their
        /// fixed key and sub report class. If no record matches the key, the control's ReportSource
        /// is left unchanged.
        /// </summary>
        public override void SetSubReport(DevExpress.XtraReports.UI.XRSubreport subrpt)
        {
            string SQL;
            DbCommand dbCmd = null;
            if (subrpt.Name == "xrSubreport_MBO")
            {
                SQL = string.Empty;
                SQL = GARRERIAConstant.MacroConstant.SELECT_FILE_IMAGE_COMMAND + GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME_CONSTANTS.DS_KEY) + FIELD_NAME_CONSTANTS.WHERE_DS_KEY_IN;
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                // The fixed key is passed as a string with type Decimal, and the same string is
                // used as the loaded table's name.
                GARRERIAMain.DbMain.AddInParameter(dbCmd, FIELD_NAME_CONSTANTS.DS_KEY, System.Data.DbType.Decimal, "33554432");
                DataTable m_Table = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "33554432");
                if (m_Table.Rows.Count > 0)
                {
                    decimal dskey = 0;
                    dskey = Convert.ToDecimal(m_Table.Rows[0][FIELD_NAME_CONSTANTS.DS_KEY]);
                    // The key is read back from the returned row rather than reusing the fixed
                    // value.
                    string FilePath = GetFileImage(dskey);

                    // The write time is taken before the sub report is constructed, so any write
                    // to the file during construction can be detected below.
                    DateTime filecreatetime = System.IO.File.GetLastWriteTimeUtc(FilePath);

                    // With an employee key, the sub report gets that key, an empty employee list
                    // and this report's period; otherwise it uses its shorter constructor.
                    if (mpr_key != null && mpr_key != (object)string.Empty)
                    {
                        rpt_subreport_MBO = new Rpt_Em_Qualification_On_Period(GARRERIAMain, null, "33554432", FilePath, GARRERIAConstant.TransType.UPDATE, mpr_key, string.Empty, mstart_date, mend_date);
                    }
                    else
                    {
                        rpt_subreport_MBO = new Rpt_Em_Qualification_On_Period(GARRERIAMain, null, "33554432", FilePath, GARRERIAConstant.TransType.UPDATE);
                    }

                    // The file is saved back to the database only when its last-write time has
                    // changed.
                    if (DateTime.Compare(filecreatetime, System.IO.File.GetLastWriteTimeUtc(FilePath)) != 0)
                    {
                        DownloadFileImage(dskey, FilePath);
                    }

                    // The temporary file is deleted before the sub report runs, so RunReport works
                    // without it.
                    Functions.FileDelete(FilePath);
                    // The sub report loads its data before being attached as the control's source.
                    rpt_subreport_MBO.RunReport();
                    subrpt.ReportSource = rpt_subreport_MBO;
                }
            }

            // Same steps as the MBO block, with its own fixed key and the KPI sub report class.
            if (subrpt.Name == "xrSubreport_KPI")
            {
                SQL = string.Empty;
                SQL = GARRERIAConstant.MacroConstant.SELECT_FILE_IMAGE_COMMAND + GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME_CONSTANTS.DS_KEY) + FIELD_NAME_CONSTANTS.WHERE_DS_KEY_IN;
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, FIELD_NAME_CONSTANTS.DS_KEY, System.Data.DbType.Decimal, "33554433");
                DataTable m_Table = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "33554433");
                if (m_Table.Rows.Count > 0)
                {
                    decimal dskey = 0;
                    dskey = Convert.ToDecimal(m_Table.Rows[0][FIELD_NAME_CONSTANTS.DS_KEY]);
                    string FilePath = GetFileImage(dskey);

                    DateTime filecreatetime = System.IO.File.GetLastWriteTimeUtc(FilePath);

                    if (mpr_key != null && mpr_key != (object)string.Empty)
                    {
                        rpt_subreport_KPI = new Rpt_Em_KPI_On_Period(GARRERIAMain, null, "33554433", FilePath, GARRERIAConstant.TransType.UPDATE, mpr_key, string.Empty, mstart_date, mend_date);
                    }
                    else
                    {
                        rpt_subreport_KPI = new Rpt_Em_KPI_On_Period(GARRERIAMain, null, "33554433", FilePath, GARRERIAConstant.TransType.UPDATE);

                    }

                    if (DateTime.Compare(filecreatetime, System.IO.File.GetLastWriteTimeUtc(FilePath)) != 0)
                    {
                        DownloadFileImage(dskey, FilePath);
                    }

                    Functions.FileDelete(FilePath);
                    rpt_subreport_KPI.RunReport();
                    subrpt.ReportSource = rpt_subreport_KPI;
                }
            }

            // Same steps as the MBO block, with its own fixed key and the rule sub report class.
            if (subrpt.Name == "xrSubreport_RULE")
            {
                SQL = string.Empty;
                SQL = GARRERIAConstant.MacroConstant.SELECT_FILE_IMAGE_COMMAND + GARRERIAMain.DbMain.BuildParameterName(FIELD_NAME_CONSTANTS.DS_KEY) + FIELD_NAME_CONSTANTS.WHERE_DS_KEY_IN;
                dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(SQL);
                GARRERIAMain.DbMain.AddInParameter(dbCmd, FIELD_NAME_CONSTANTS.DS_KEY, System.Data.DbType.Decimal, "33554434");
                DataTable m_Table = GARRERIAMain.DbMain.LoadDataTable(dbCmd, "33554434");
                if (m_Table.Rows.Count > 0)
                {
                    decimal dskey = 0;
                    dskey = Convert.ToDecimal(m_Table.Rows[0][FIELD_NAME_CONSTANTS.DS_KEY]);
                    string FilePath = GetFileImage(dskey);

                    DateTime filecreatetime = System.IO.File.GetLastWriteTimeUtc(FilePath);

                    if (mpr_key != null && mpr_key != (object)string.Empty)
                    {
                        rpt_subreport_RULE = new Rpt_Em_Rule_On_Period(GARRERIAMain, null, "33554434", FilePath, GARRERIAConstant.TransType.UPDATE, mpr_key, string.Empty, mstart_date, mend_date);
                    }
                    else
                    {
                        rpt_subreport_RULE = new Rpt_Em_Rule_On_Period(GARRERIAMain, null, "33554434", FilePath, GARRERIAConstant.TransType.UPDATE);
                    }

                    if (DateTime.Compare(filecreatetime, System.IO.File.GetLastWriteTimeUtc(FilePath)) != 0)
                    {
                        DownloadFileImage(dskey, FilePath);
                    }

                    Functions.FileDelete(FilePath);
                    rpt_subreport_RULE.RunReport();
                    subrpt.ReportSource = rpt_subreport_RULE;
                }
            }
        }

        /// <summary>
        /// Binds the whole DataSet, and DataMember selects the table that LoadData filled under
        /// tablename.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = mDataSource;
            DataMember = tablename;
        }

        /// <summary>
        /// Takes the text after the '.' in num's ToString output and inserts commas at positions
        /// counted in steps of three from the length of the full text. If the text has no '.', for
        /// example a whole number or a culture that uses another separator, index 1 throws.
        /// </summary>
        public string GetNumber(decimal num)
        {
            string str = num.ToString();
            string str2 = str.Split('.')[1];
            int length = num.ToString().Length;
            for (int i = 3; i < length; i += 3)
            {
                str2 = str2.Insert(length - i, ",");
            }
            return str2;
        }

        /// <summary>
        /// Maps report parameter names to trimmed system variables or localized text; any name not
        /// listed returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "rpt_title":
                    return GARRERIAMain.SystemVars.GetSystemVar("rpt_title").ToString().Trim();
                case "dhhr_test1":
                    return GARRERIAMain.SystemVars.GetSystemVar(FIIManagerConstants.VAR_OFFICE_ADDRESS).ToString().Trim();
                case "vhhr_test1":
                    return GARRERIAMain.SystemVars.GetSystemVar(FIIManagerConstants.VAR_OFFICE_PHONE).ToString().Trim();
                case "vhhr_tel":
                    return GARRERIAMain.SystemVars.GetSystemVar(FIIManagerConstants.VAR_OFFICE_FAX).ToString().Trim();
                case "vhhr_email":
                    return GARRERIAMain.SystemVars.GetSystemVar(FIIManagerConstants.VAR_OFFICE_EMAIL).ToString().Trim();
                case "PR_CODE":
                    return GARRERIAMain.ResourceManager.GetLocalizedText(FIELD_NAME_CONSTANTS.PR_CODE, FIELD_NAME_CONSTANTS.PR_CODE);
                case "DB_DHHR_NAME":
                    // Joins a localized label, day, month label, month, year label and year with
                    // single spaces. Day and month are not zero-padded, so day 5 prints as "5".
                    string[] dh_date = new string[]
					{
						GARRERIAMain.MsgManager.Localize(INFORMATION_CONSTANTS.PRINT_REPORT_Rpt_HR_General),
						" ",
						DateTime.Today.Day.ToString(),
						" ",
						GARRERIAMain.MsgManager.Localize(INFORMATION_CONSTANTS.GLOBAL_DATE_MONTH),
						" ",
						DateTime.Today.Month.ToString(),
						" ",
						GARRERIAMain.MsgManager.Localize(INFORMATION_CONSTANTS.GLOBAL_DATE_YEAR),
						" ",
						DateTime.Today.Year.ToString()
					};
                    return string.Concat(dh_date);
                default:
                    return "";
            }
        }

        /// <summary>
        /// These names must match the cases in GetParameter; a name added here without a case there
        /// yields an empty string.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add("rpt_title");
            parameterNames.Add("dhhr_test1");
            parameterNames.Add("vhhr_test1");
            parameterNames.Add("vhhr_tel");
            parameterNames.Add("vhhr_email");
            parameterNames.Add("PR_CODE");
            parameterNames.Add("DB_DHHR_NAME");

            return parameterNames;
        }

        #endregion

        #region =============== Private Functions ===============

        #region Component Designer generated code
        /// <summary>
        /// Created only by InitializeComponent in the designer constructor; the other constructors
        /// leave it null, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then always lets the base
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
        #endregion
    }
}
